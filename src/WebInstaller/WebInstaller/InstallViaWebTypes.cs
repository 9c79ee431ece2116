using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using A;
using WebInstaller.Localization;

// The types that WebInstaller.Wizard (InstallViaWeb.cs) is written against, joined to the program's own parts:
// the main window through A.IWizardForm (MainForm), texts through L10n, the install step through the setup wizard A.SetupWizard.
namespace WebInstaller
{
    /// <summary>
    /// The steps of the web-install wizard.
    /// </summary>
    public enum WizPanel
    {
        None,
        Install,
        Update,
        Entry,
        License,
        Finish
    }

    /// <summary>
    /// What an install step does.
    /// </summary>
    public enum InstallerType
    {
        Install,
        Uninstall
    }

    /// <summary>
    /// Ids of the names and texts the web-install wizard reads through <see cref="Lang"/>.
    /// The <c>wiz_*</c> ids name controls of the main window, the others are texts.
    /// </summary>
    public enum LangID
    {
        Installing,
        Uninstalling,
        wiz_btnnext_Name,
        wiz_btnback_name,
        wiz_bottompanel_name,
        wiz_lblwiz_name,
        wiz_lbltitle_name,
        wiz_lbldescription_name,
        Network,
        Finish,
        Install
    }

    /// <summary>
    /// The web-install wizard's names and texts: control names of the main window (MainForm) and texts of the shipped
    /// localization (L10n).
    /// </summary>
    public sealed class Lang
    {
        // Control names in the main window's designer (MainForm.cs).
        // The bottom panel: the button strip grpButtons is a GroupBox, not a Panel, and IWizardForm.GetPanel would return null for it;
        // pnlIntroduction is the one Panel of MainForm that is neither a wizard page nor the body, and it is hidden already.
        // The step label: MainForm has no label shared by all pages; lblCompletedIntro heads the page of prgCompleted,
        // the bar ProgressManager moves. Title and description: the welcome page's, the page of the Install step.
        private static readonly Dictionary<LangID, string> ControlNames = new Dictionary<LangID, string>
        {
            { LangID.wiz_btnnext_Name, "btnNext" },
            { LangID.wiz_btnback_name, "btnPrevious" },
            { LangID.wiz_bottompanel_name, "pnlIntroduction" },
            { LangID.wiz_lblwiz_name, "lblCompletedIntro" },
            { LangID.wiz_lbltitle_name, "lblWelcomeTitle" },
            { LangID.wiz_lbldescription_name, "lblWelcomeMessage" }
        };

        // Keys of the localization resources (Properties/Resources.cs). Uninstalling has no shipped text.
        private static readonly Dictionary<LangID, string> TextKeys = new Dictionary<LangID, string>
        {
            { LangID.Installing, "webinstaller_Installer_Installing" },
            { LangID.Network, "webinstaller_Download" },
            { LangID.Finish, "register_btnExit" },
            { LangID.Install, "webinstaller_Install" }
        };

        /// <summary>
        /// The control name or the localized text of an id. An id without a shipped text gives its own name.
        /// </summary>
        public string GetText(LangID id)
        {
            string value;
            if (ControlNames.TryGetValue(id, out value))
            {
                return value;
            }

            if (TextKeys.TryGetValue(id, out value))
            {
                return L10n.GetString(value, id.ToString());
            }

            return id.ToString();
        }
    }

    /// <summary>
    /// The main window's controls, looked up by the names <see cref="Lang"/> gives (not <see cref="A.Utils"/>).
    /// </summary>
    public sealed class Utils
    {
        private readonly IWizardForm form;
        private readonly Lang lang;

        public Utils(IWizardForm form, Lang lang)
        {
            this.form = form;
            this.lang = lang;
        }

        public Button GetButton(LangID id)
        {
            return form.GetButton(lang.GetText(id));
        }

        public Panel GetPanel(LangID id)
        {
            return form.GetPanel(lang.GetText(id));
        }

        public Label GetLabel(LangID id)
        {
            return form.GetLabel(lang.GetText(id));
        }

        public ErrorProvider GetErrorProvider()
        {
            return form.GetErrorProvider();
        }
    }

    /// <summary>
    /// What the web-install wizard installs, and where: the main window, the install context, and the server client
    /// and telemetry its install step (the setup wizard <see cref="SetupWizard"/>) needs.
    /// </summary>
    public sealed class SetInfo
    {
        private readonly IWizardForm form;
        private readonly IInstallationContext context;
        private readonly UserManager client;
        private readonly Telemetry telemetry;

        public SetInfo(IWizardForm form, IInstallationContext context, UserManager client, Telemetry telemetry)
        {
            this.form = form;
            this.context = context;
            this.client = client;
            this.telemetry = telemetry;
        }

        public string InstallPath { get; set; }

        internal IWizardForm Form
        {
            get { return form; }
        }

        internal IInstallationContext Context
        {
            get { return context; }
        }

        internal UserManager Client
        {
            get { return client; }
        }

        internal Telemetry Telemetry
        {
            get { return telemetry; }
        }

        /// <summary>
        /// The wizard's steps on the main window's panels (MainForm fills them when it loads).
        /// </summary>
        public Dictionary<WizPanel, Panel> GetPanels()
        {
            Dictionary<WizardView.WizPanel, Panel> formPanels = form.GetPanels();
            Dictionary<WizPanel, Panel> panels = new Dictionary<WizPanel, Panel>();
            foreach (WizPanel id in Enum.GetValues(typeof(WizPanel)))
            {
                if (id == WizPanel.None)
                {
                    continue;
                }

                panels.Add(id, formPanels[Installer.ToSetupPanel(id)]);
            }

            return panels;
        }

        public string GetDefaultPath()
        {
            return context.InstallLocation;
        }

        public string GetName()
        {
            return context.EditionName;
        }
    }

    /// <summary>
    /// Shows the wizard's step on the main window's progress bar.
    /// </summary>
    public sealed class ProgressManager
    {
        private readonly IWizardForm form;

        public ProgressManager(IWizardForm form)
        {
            this.form = form;
        }

        /// <summary>
        /// Moves the bar to the step of <paramref name="panel"/>; <paramref name="completed"/> fills it.
        /// </summary>
        public void SwitchPanel(WizPanel panel, bool completed)
        {
            ProgressBar bar = form.GetProgressBar("prgCompleted");
            bar.Minimum = 0;
            bar.Maximum = (int)WizPanel.Finish;
            bar.Value = completed ? bar.Maximum : (int)panel;
        }
    }

    /// <summary>
    /// The base of the web-install wizard (the counterpart of <see cref="WizardView"/>: Next, Back, retry, Dispose, current panel).
    /// </summary>
    public abstract class Base : IDisposable
    {
        protected Licence licence;
        protected Utils utils;
        protected Lang lang;
        protected SetInfo setinfo;

        protected Base(SetInfo setinfo)
        {
            this.setinfo = setinfo;
        }

        /// <summary>
        /// The main window's title.
        /// </summary>
        public string Text
        {
            get { return setinfo.Form.GetForm().Text; }
            set { setinfo.Form.GetForm().Text = value; }
        }

        public abstract bool Next();

        public abstract bool Back();

        public abstract void PrevSwitchPanel();

        public abstract void Dispose();

        public abstract WizPanel CurrentPanel { get; }

        /// <summary>
        /// True when the install folder already holds a licence file (an earlier install).
        /// </summary>
        public bool IsUpdate()
        {
            return File.Exists(setinfo.Context.LicenceFile);
        }
    }

    /// <summary>
    /// The install step of the web-install wizard: it runs the setup wizard <see cref="SetupWizard"/> on the same main window.
    /// Next returns true while the setup wizard goes on, false when it has finished; Back returns false when it goes
    /// back before the setup wizard's first step. The controls and texts are the setup wizard's own (utils and lang are
    /// taken for the shape of the call and not kept).
    /// </summary>
    public sealed class Installer : IDisposable
    {
        private readonly SetInfo setinfo;
        private readonly Licence licence;
        private readonly ProgressManager progressManager;
        private readonly bool optionFlag;
        private readonly WizardView.WizPanel startPanel;
        private readonly bool noInternet;
        private SetupWizard setup;

        public Installer(Utils utils, SetInfo setinfo, Licence licence, Lang lang, ProgressManager progressManager, bool optionFlag, WizPanel startPanel, bool noInternet)
        {
            this.setinfo = setinfo;
            this.licence = licence;
            this.progressManager = progressManager;
            this.optionFlag = optionFlag;
            this.startPanel = ToSetupPanel(startPanel);
            this.noInternet = noInternet;
        }

        public InstallerType Type
        {
            get { return InstallerType.Install; }
        }

        public WizPanel CurrentPanel
        {
            get { return setup == null ? FromSetupPanel(startPanel) : FromSetupPanel(setup.CurrentPanel); }
        }

        public bool Next()
        {
            if (setup == null)
            {
                setup = new SetupWizard(setinfo.Form, licence, setinfo.Client, setinfo.Context, setinfo.Telemetry, optionFlag, startPanel, noInternet);
            }

            bool goesOn = setup.Next();
            if (goesOn)
            {
                ShowProgress();
            }
            else
            {
                HidePanel(setup.CurrentPanel);
            }

            return goesOn;
        }

        public bool Back()
        {
            if (setup == null)
            {
                return false;
            }

            WizardView.WizPanel shown = setup.CurrentPanel;
            setup.Back();
            if (setup.CurrentPanel == WizardView.WizPanel.NullPanel || setup.CurrentPanel == WizardView.WizPanel.Start)
            {
                // Back before the setup wizard's first step: the web-install wizard shows its Install panel again.
                HidePanel(shown);
                return false;
            }

            ShowProgress();
            return true;
        }

        /// <summary>
        /// Switches back to the panel before the setup wizard's "no internet" panel and tries again (SetupWizard.Retry).
        /// </summary>
        public void PrevSwitchPanel()
        {
            if (setup != null)
            {
                setup.Retry();
                ShowProgress();
            }
        }

        public void Dispose()
        {
            if (setup != null)
            {
                setup.Dispose();
                setup = null;
            }
        }

        // Wizard's steps and the setup wizard's panels share the main window's panels:
        // Install = Welcome (Start), Update = Update (Referrer), License = ProductKey (LicenceKey),
        // Finish = Finished (Completed_wi), Entry = Preinstall (Login, the first of the account entries).
        internal static WizardView.WizPanel ToSetupPanel(WizPanel id)
        {
            switch (id)
            {
                case WizPanel.Install:
                    return WizardView.WizPanel.Welcome;
                case WizPanel.Update:
                    return WizardView.WizPanel.Update;
                case WizPanel.License:
                    return WizardView.WizPanel.ProductKey;
                case WizPanel.Finish:
                    return WizardView.WizPanel.Finished;
                case WizPanel.Entry:
                    return WizardView.WizPanel.Preinstall;
                default:
                    return WizardView.WizPanel.NullPanel;
            }
        }

        internal static WizPanel FromSetupPanel(WizardView.WizPanel panel)
        {
            switch (panel)
            {
                case WizardView.WizPanel.NullPanel:
                case WizardView.WizPanel.Start:
                    return WizPanel.Install;
                case WizardView.WizPanel.LicenceKey:
                    return WizPanel.License;
                case WizardView.WizPanel.Referrer:
                    return WizPanel.Update;
                case WizardView.WizPanel.Completed_wi:
                    return WizPanel.Finish;
                default:
                    return WizPanel.Entry;
            }
        }

        private void ShowProgress()
        {
            if (progressManager != null)
            {
                progressManager.SwitchPanel(CurrentPanel, false);
            }
        }

        private void HidePanel(WizardView.WizPanel panel)
        {
            Panel shown;
            if (setinfo.Form.GetPanels().TryGetValue(panel, out shown))
            {
                shown.Visible = false;
            }
        }
    }
}
