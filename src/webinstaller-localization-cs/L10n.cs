/*
 * Replaces the visible text of a Windows Forms control tree with strings from the application's
 * embedded resources. For each text it finds, it builds a key from a prefix, an underscore and the
 * current text. It swaps in the resource value only when that value is non-empty, so untranslated
 * text stays as it is. Tab pages, panels, split containers and group boxes are walked recursively
 * with the same prefix. Every lookup goes through GetString, which swallows resource errors and
 * falls back to a default.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace WebInstaller.Localization
{
	public static class L10n
	{
		/// <summary>
		/// With prefix "Main", a button showing "Cancel" is looked up as "Main_Cancel". Because
		/// keys come from the current text, a second call looks up keys built from already
		/// translated text.
		/// </summary>
		public static void InizializeControl(Control.ControlCollection controls, string keyPrefix)
		{
			// The title is handled only when the owner is a Form, so recursive calls, whose owner
			// is a tab page or container, skip it.
			if (controls.Owner is Form && !String.IsNullOrEmpty(controls.Owner.Text))
			{
				string sFormTitle = GetString(keyPrefix + "_" + controls.Owner.Text);
				if (!String.IsNullOrEmpty(sFormTitle)) { controls.Owner.Text = sFormTitle; }
			}

			foreach (Control nextControl in controls)
			{
				if (!String.IsNullOrEmpty(nextControl.Text))
				{
					string text = GetString(keyPrefix + "_" + nextControl.Text);
					if (!String.IsNullOrEmpty(text)) { nextControl.Text = text; }
				}

				#region Tools
				if (nextControl is ToolStrip)
				{
					foreach (object o in (nextControl as ToolStrip).Items)
					{
						if(o is ToolStripSplitButton)
						{
							// Drop-down entries of split buttons are translated here, before the
							// button's own text and tooltip below.
							for (int n = 0; n < (o as ToolStripSplitButton).DropDownItems.Count; n++)
							{
								string s = GetString(keyPrefix + "_" + (o as ToolStripSplitButton).DropDownItems[n].Text);
								if (!String.IsNullOrEmpty(s)) { (o as ToolStripSplitButton).DropDownItems[n].Text = s; }
							}
						}
						
						if (o is ToolStripButton || o is ToolStripSplitButton || o is ToolStripDropDownButton)
						{
							if (!String.IsNullOrEmpty((o as ToolStripItem).Text))
							{
								string text = GetString(keyPrefix + "_" + (o as ToolStripItem).Text);
								if (!String.IsNullOrEmpty(text)) { (o as ToolStripItem).Text = text; }
							}
							// Tooltips get their own key built from the tooltip text, separate
							// from the key for the item's text.
							if (!String.IsNullOrEmpty((o as ToolStripItem).ToolTipText))
							{
								string text = GetString(keyPrefix + "_" + (o as ToolStripItem).ToolTipText);
								if (!String.IsNullOrEmpty(text)) { (o as ToolStripItem).ToolTipText = text; }
							}
						}
					}
				}
				#endregion

				#region Lists
				if (nextControl is ListView)
				{
					for (int n = 0; n < (nextControl as ListView).Columns.Count; n++)
					{
						if (!String.IsNullOrEmpty((nextControl as ListView).Columns[n].Text))
						{
							string s = GetString(keyPrefix + "_" + (nextControl as ListView).Columns[n].Text);
							if (!String.IsNullOrEmpty(s)) { (nextControl as ListView).Columns[n].Text = s; }
						}
					}
					// Group headers use the same prefix as column headers, so equal texts share
					// one resource entry.
					for (int n = 0; n < (nextControl as ListView).Groups.Count; n++)
					{
						if (!String.IsNullOrEmpty((nextControl as ListView).Groups[n].Header))
						{
							string s = GetString(keyPrefix + "_" + (nextControl as ListView).Groups[n].Header);
							if (!String.IsNullOrEmpty(s)) { (nextControl as ListView).Groups[n].Header = s; }
						}
					}
				}
				else if (nextControl is DataGridView)
				{
					for (int n = 0; n < (nextControl as DataGridView).Columns.Count; n++)
					{
						if (!String.IsNullOrEmpty((nextControl as DataGridView).Columns[n].HeaderText))
						{
							string s = GetString(keyPrefix + "_" + (nextControl as DataGridView).Columns[n].HeaderText);
							if (!String.IsNullOrEmpty(s)) { (nextControl as DataGridView).Columns[n].HeaderText = s; }
						}
					}
				}
				#endregion

				#region Containers with other e.generic controls
				if (nextControl is TabControl)
				{
					foreach (TabPage tp in (nextControl as TabControl).TabPages)
					{
						if (!String.IsNullOrEmpty(tp.Text))
						{
							string text = GetString(keyPrefix + "_" + tp.Text);
							if (!String.IsNullOrEmpty(text)) { tp.Text = text; }
						}
						// Nested controls reuse the caller's prefix, so one key space covers the
						// whole form.
						InizializeControl(tp.Controls, keyPrefix);
					}
				}
				else if (nextControl is Panel || nextControl is SplitContainer || nextControl is GroupBox)
				{
					InizializeControl(nextControl.Controls, keyPrefix);
				}
				#endregion
			}
		}

		#region core resources operations
		public static string GetString(string resid)
		{
			return GetString(resid, String.Empty);
		}

		public static string GetString(string resid, string defaultValue)
		{
			string resource = null;

			try
			{
				resource = Properties.Resources.ResourceManager.GetString(resid);
			}
			catch { }

			// A missing key gives null and a lookup failure is swallowed, so both return
			// defaultValue. The one-argument overload passes String.Empty, which is why callers
			// test IsNullOrEmpty.
			return resource ?? defaultValue;
		}

		public static object Get(string resid)
		{
			try
			{
				return Properties.Resources.ResourceManager.GetObject(resid);
			}
			catch
			{ return null; }
		}
		#endregion
		
		public static CultureInfo GetCultureInfo()
		{
			var culture = GetString("_LanguageID");
            if (!String.IsNullOrEmpty(culture))
            {
				try
				{
				   var cis = CultureInfo.GetCultures(CultureTypes.AllCultures);
					foreach(CultureInfo ci in cis)
					{
						// The culture matches if its name ends with the upper-cased ID, so "DE"
						// matches "de-DE", or if it equals the ID ignoring case. The first culture
						// in enumeration order wins.
						if (ci.Name.EndsWith(culture.ToUpperInvariant()) || String.Equals(ci.Name, culture, StringComparison.OrdinalIgnoreCase))
							return ci;
					}
				}
				catch
				{
				}
			}
			
			// Used when the ID resource is empty, nothing matches, or enumeration fails.
			return CultureInfo.CurrentCulture;
		}
	}
}
