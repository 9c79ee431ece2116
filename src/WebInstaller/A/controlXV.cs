namespace A
{
	public delegate void WizardEventHandler(object sender, TT e);
}
