using System.Collections.Generic;
using System.Windows.Forms;

namespace A
{
	public interface WT
	{
		TextBox G(string name);

		Label T(string name);

		CheckBox V(string name);

		Button S(string name);

		Panel E(string name);

		ComboBox Y(string name);

		ProgressBar K(string name);

		LinkLabel Q(string name);

		WebBrowser R(string name);

		ErrorProvider I();

		Dictionary<W.WizPanel, Panel> A();

		string M(string name);

		Form U();
	}
}
