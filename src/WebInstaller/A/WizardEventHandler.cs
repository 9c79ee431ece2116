namespace A
{
	public delegate void WizardEventHandler(object sender, WizardEventArgs e);
}
