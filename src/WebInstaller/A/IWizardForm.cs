using System.Collections.Generic;
using System.Windows.Forms;

namespace A
{
	public interface IWizardForm
	{
		TextBox GetTextBox(string name);

		Label GetLabel(string name);

		CheckBox GetCheckBox(string name);

		Button GetButton(string name);

		Panel GetPanel(string name);

		ComboBox GetComboBox(string name);

		ProgressBar GetProgressBar(string name);

		LinkLabel GetLinkLabel(string name);

		WebBrowser GetWebBrowser(string name);

		ErrorProvider GetErrorProvider();

		Dictionary<WizardView.WizPanel, Panel> GetPanels();

		string GetCountryCode(string countryName);

		Form GetForm();
	}
}
