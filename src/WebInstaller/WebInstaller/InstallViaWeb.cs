/*
 * Logger appends timestamped lines to a size-capped log file and raises OnLog with each written
 * line. Wizard moves through its own panels until the Install step, then hands control to an
 * Installer object. While the bInstaller flag is set, Next, Back and CurrentPanel are forwarded to
 * that Installer. When the Installer's Next or Back returns false, the flag is cleared and the
 * wizard shows the Finish panel or the Install panel again.
 */
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Net.Sockets;
using System;
using System.Threading;
using System.Security.Principal;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Media;
using System.Management;
using Microsoft.WindowsAPICodePack.Dialogs;
using Microsoft.WindowsAPICodePack.Taskbar;
using Microsoft.WindowsAPICodePack.Shell;

namespace WebInstaller
{
    sealed class Logger
    {
        public sealed class LogEventArgs : EventArgs
        {
            public LogEventArgs(string line) { Line = line; }
            string _Line;
            public string Line
            {
                get { return _Line; }
                private set { _Line = value; }
            }
        }

        public delegate void LogEventHandler(object sender, LogEventArgs e);
        private LogEventHandler _OnLog;
        private string path;
        /// <summary>
        /// Each accessor reads the current delegate, builds the combined or reduced one, and swaps
        /// it in with CompareExchange. If another thread changed _OnLog in between, the loop
        /// retries, so concurrent subscriptions are not lost.
        /// </summary>
        public event LogEventHandler OnLog
        {
            add
            {
                LogEventHandler oldHandler;
                LogEventHandler initialHandler = _OnLog;
                do
                {
                    oldHandler = initialHandler;
                    var newHandler = (LogEventHandler)Delegate.Combine(oldHandler, value);
                    initialHandler = System.Threading.Interlocked.CompareExchange(ref _OnLog, newHandler, oldHandler);
                }
                while ((object)initialHandler != (object)oldHandler);
            }
            remove
            {
                LogEventHandler oldHandler;
                LogEventHandler initialHandler = _OnLog;
                do
                {
                    oldHandler = initialHandler;
                    var newHandler = (LogEventHandler)Delegate.Remove(oldHandler, value);
                    initialHandler = System.Threading.Interlocked.CompareExchange(ref _OnLog, newHandler, oldHandler);
                }
                while ((object)initialHandler != (object)oldHandler);
            }
        }
        public Logger(string file)
        {
            var PrevDate = DateTime.Now;
            // The name so far is the folder prefix plus "log_" and the current date with a ".log"
            // suffix. A "log<n>.txt" suffix is appended below to give the actual file name.
            path = file + string.Format("log_{0:yyyy_MM_dd}.log", PrevDate);
            int index = 0;
            // This finds the first index whose file is missing or at most 1048576 bytes. For
            // example, if log0.txt holds 2 MB and log1.txt does not exist, index stops at 1.
            while (File.Exists(path + "log" + index + ".txt") && (new FileInfo(path + "log" + index + ".txt")).Length > 1048576)//1Mb
            {
                index++;
            }
            path = path + "log" + index + ".txt";
            // The "Start - " header is written only when a fresh file is created, not when an
            // existing small file is reused.
            if (!File.Exists(path))
            {
                File.AppendAllText(path, "Start - " + Environment.NewLine);
            }
        }
        public void Exception(Exception ex)
        {
            Add("Exception: " + ex.ToString());
        }
        /// <summary>
        /// Builds "&gt;" + long time + ":" + milliseconds + "]" + msg + newline, for example
        /// "&gt;10:15:30:42]text". When msg itself contains a newline, a newline is inserted after
        /// "]" so the multi-line text starts on its own line.
        /// </summary>
        public void Add(string msg)
        {
            bool pend = msg.Contains(Environment.NewLine);
            string[] array = new string[8];
            array[0] = ">";
            array[1] = DateTime.Now.ToLongTimeString();
            array[2] = ":";
            array[3] = DateTime.Now.Millisecond.ToString();
            array[4] = "]";
            array[5] = pend ? Environment.NewLine : string.Empty;
            array[6] = msg;
            array[7] = Environment.NewLine;
            msg = String.Concat(array);
            // Write failures and exceptions from OnLog handlers are both swallowed. Handlers run
            // only after the append succeeds, and they receive the fully formatted line.
            try
            {
                File.AppendAllText(path, msg);
                if (_OnLog != null) _OnLog(this, new LogEventArgs(msg));
            }
            catch (Exception)
            {
            }
        }
    }

    public sealed class Wizard : Base
    {
        public Installer installer;
        private Dictionary<WizPanel, Panel> panels;
        /// <summary>
        /// When true, navigation is delegated to installer. It is set after the first Install step
        /// and cleared when installer.Next or installer.Back returns false.
        /// </summary>
        private bool bInstaller;
        private WizPanel currPanel;
        private ProgressManager progressManager;
        public Wizard(SetInfo setinfo, WebInstaller.Licence licence, Utils utils, Lang lang, ProgressManager _progressManager) : base(setinfo)
        {
            this.licence = licence;
            this.utils = utils;
            this.lang = lang;
            this.progressManager = _progressManager;
            this.Text = lang.GetText(LangID.Installing);
            panels = setinfo.GetPanels();
            bInstaller = false;
        }
        /// <summary>
        /// Returns true only on the Entry panel, which stops navigation. Every other path returns
        /// false.
        /// </summary>
        public override bool Next()
        {
            ErrorProvider errorProvider = utils.GetErrorProvider();
            errorProvider.Clear();
            errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            if (bInstaller)
            {
                // Assignment and test in one step: a false result from installer.Next ends
                // delegation and shows the Finish panel.
                if (!(bInstaller = installer.Next()))
                {
                    SwitchPanel(WizPanel.Finish);
                }
                this.Text = lang.GetText(installer.Type == InstallerType.Install ? LangID.Installing : LangID.Uninstalling);
            }
            else
            {
                switch (currPanel)
                {
                    case WizPanel.None:
                        {
                            SwitchPanel(WizPanel.Install);
                            break;
                        }
                    case WizPanel.Install:
                        {
                            WizPanel NewPanel = WizPanel.Install;
                            // Falls back to the default path so the Installer always receives a
                            // non-empty InstallPath.
                            if (string.IsNullOrEmpty(setinfo.InstallPath)) setinfo.InstallPath = setinfo.GetDefaultPath();
                            if (IsUpdate()) NewPanel = WizPanel.Update;
                            // The Installer is created only once, so returning to the Install
                            // panel reuses the same instance and its state.
                            if (installer == null)
                                installer = new Installer(this.utils, setinfo, licence, this.lang, progressManager, false, currPanel, false);
                            installer.Next();
                            // currPanel changes to Update or stays Install without calling
                            // SwitchPanel, because the Installer now controls what is displayed.
                            currPanel = NewPanel;
                            bInstaller = true;
                            break;
                        }
                    case WizPanel.Entry:
                        {
                            return true; //stop
                        }
                }
            }
            return false;
        }
        /// <summary>
        /// Always returns true. When installer.Back returns false, delegation ends and the Install
        /// panel is shown again.
        /// </summary>
        public override bool Back()
        {
            if (bInstaller)
            {
                this.Text = lang.GetText(installer.Type == InstallerType.Install ? LangID.Installing : LangID.Uninstalling);
                if (!(bInstaller = installer.Back()))
                {
                    SwitchPanel(WizPanel.Install);
                }
            }
            return true;
        }
        /// <summary>
        /// Hides the Next and Back buttons and the bottom panel, updates the labels, and shows the
        /// target panel. The previous panel is hidden unless it is the same panel or None.
        /// panels[id] throws if id has no entry in the dictionary.
        /// </summary>
        public void SwitchPanel(WizPanel id)
        {
            Button btnNext = utils.GetButton(LangID.wiz_btnnext_Name);
            Button btnBack = utils.GetButton(LangID.wiz_btnback_name);
            Panel bottompanel = utils.GetPanel(LangID.wiz_bottompanel_name);
            Label lblWiz = utils.GetLabel(LangID.wiz_lblwiz_name);
            Label lblTitle = utils.GetLabel(LangID.wiz_lbltitle_name);
            Label lblDescription = utils.GetLabel(LangID.wiz_lbldescription_name);
            btnNext.Visible = false;
            btnBack.Visible = false;
            bottompanel.Visible = false;
            if (id == WizPanel.License)
            {
                lblTitle.Text = (lang.GetText(LangID.Network) + " " + setinfo.GetName());
                lblDescription.Text = (lang.GetText(LangID.Network) + " " + setinfo.GetName());
            }
            if (id == WizPanel.Finish)
            {
                // On the Finish panel the Back button is relabelled as Finish.
                btnBack.Text = lang.GetText(LangID.Finish);
            }
            lblWiz.Text = lang.GetText(LangID.Install) + " " + id.ToString();
            panels[id].BringToFront();
            panels[id].Visible = true;
            if (id != currPanel && currPanel != WizPanel.None) panels[currPanel].Visible = false;
            currPanel = id;
            // The Finish panel is not reported to progressManager.
            if (id != WizPanel.Finish)
                progressManager.SwitchPanel(currPanel, false);
        }

        public override void PrevSwitchPanel()
        {
            installer.PrevSwitchPanel();
        }

        /// <summary>
        /// Only the Installer is disposed here.
        /// </summary>
        public override void Dispose()
        {
            if (installer != null)
                installer.Dispose();
        }

        /// <summary>
        /// While delegating, this reports the Installer's panel instead of currPanel.
        /// </summary>
        public override WizPanel CurrentPanel
        {
            get
            {
                if (bInstaller)
                    return installer.CurrentPanel;

                return currPanel;
            }
        }
    }
}
