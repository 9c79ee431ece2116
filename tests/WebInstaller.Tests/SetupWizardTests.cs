using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using A;
using LicenceServer;
using WebInstaller.Localization;
using Xunit;

namespace WebInstaller.Tests
{
    /// <summary>The setup wizard's steps on the main window as a user runs them, against the stand-in server.</summary>
    [Collection("server")]
    public class SetupWizardTests
    {
        private const string Password = "secret1";
        private static readonly string[] Key = { "AAAA", "BBBB", "CCCC", "DDDD" };
        private readonly Server server;

        public SetupWizardTests(Server server)
        {
            this.server = server;
        }

        // ---- in the program's process ----

        private static string Mail => Environment.GetEnvironmentVariable("WI_MAIL");

        private static void Next(MainForm form, string step, string button = "btnNext")
        {
            Gui.Click(form, button);
            Gui.Report(step, Gui.Shown(form));
        }

        /// <summary>From the welcome panel: fills the key panel, ticks its agreement and presses Next.</summary>
        private static void EnterKey(MainForm form, string step, string[] parts, string mail)
        {
            if (Gui.Shown(form) == "pnlWelcome")
            {
                Gui.Click(form, "btnNext");
            }

            for (int i = 0; i < 4; i++)
            {
                form.GetTextBox("txtProductKey" + (i + 1)).Text = parts[i];
            }

            form.GetTextBox("txtCustomerId").Text = mail;
            form.GetCheckBox("chkProductKeyAgree").Checked = true;
            Next(form, step);
        }

        private static void Refusal(MainForm form, string step)
        {
            Gui.Report(step, Gui.Shown(form) + " " + form.GetLabel("lblFinalIntroduction").Text);
        }

        private static void Mark(MainForm form, string step, string box)
        {
            Gui.Report(step, form.GetErrorProvider().GetError(form.GetTextBox(box)));
        }

        /// <summary>Raises a control's own event method (a user's click); message boxes meanwhile are reported and closed.</summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, a) => typeof(Gui).GetMethod("CloseMessageBoxes", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            timer.Start();
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
            timer.Stop();
            timer.Dispose();
        }

        private static void HelpLink(MainForm form)
        {
            LinkLabel help = form.GetLinkLabel("lklPrepareMSUpdate");
            Raise(help, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(help.Links[0]));
        }

        private static void OpenValidationLink(string mail)
        {
            using (WebClient web = new WebClient())
            {
                string pending = web.DownloadString("http://localhost:" + Server.Port + "/api/account/v1.0/pending-validations");
                web.DownloadString(new JavaScriptSerializer().Deserialize<List<Dictionary<string, string>>>(pending).Single(a => a["customer_id"] == mail)["link"]);
            }
        }

        // ---- in the test ----

        private static string Text(string key) => L10n.GetString(key);

        /// <summary>An account of the stand-in, registered (and validated) as the registration panel does it.</summary>
        private string Account(bool validated)
        {
            string mail = Server.NewEmail();
            string[] before = this.server.Stand.PendingValidationLinks();
            using (WebClient web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                web.UploadString(this.server.Stand.BaseUrl + "api/account/v1.0/register", "customer_id=" + Uri.EscapeDataString(mail) + "&password=" + Password);
                if (validated)
                {
                    web.DownloadString(this.server.Stand.PendingValidationLinks().Except(before).Single());
                }
            }

            return mail;
        }

        private Dictionary<string, string> Run(string scenario, string mail, Gui gui = null, params string[] args)
        {
            gui = gui ?? Gui.Prepare().Development();
            gui.Environment["WI_MAIL"] = mail;
            return gui.Run(typeof(SetupWizardTests), scenario, new[] { "/ed=Ess", "/ver=7.1" }.Concat(args).ToArray());
        }

        /// <summary>Runs with the fixture's server stopped (no internet), then starts it again.</summary>
        private Dictionary<string, string> Offline(string scenario, params string[] args)
        {
            Gui gui = Gui.Prepare().Development();
            gui.Environment["PATH"] = "/nonexistent"; // no browser opener: OpenUrl shows the address
            this.server.Stand.Stop();
            try
            {
                return this.Run(scenario, Server.NewEmail(), gui, args);
            }
            finally
            {
                this.server.Stand.Start();
            }
        }

        private static void KeyRefused(MainForm form)
        {
            EnterKey(form, "empty part", new[] { "AAAA", string.Empty, "CCCC", "DDDD" }, Mail);
            Mark(form, "empty part mark", "txtProductKey4");
            EnterKey(form, "short part", new[] { "AAAA", "BBB", "CCCC", "DDDD" }, Mail);
            EnterKey(form, "bad mail", Key, "user@mail");
            Mark(form, "bad mail mark", "txtCustomerId");
            EnterKey(form, "key", Key, Mail);
            form.GetTextBox("txtPreinstallValue").Text = Password;
            Gui.Click(form, "btnNext");
            Refusal(form, "refused");
            Next(form, "back", "btnPrevious");
        }

        [Fact]
        public void KeyPanelRefusesBadPartsAndMailsThenTheServerRefusesTheKeyAndBackReturnsToTheKeyPanel()
        {
            Dictionary<string, string> run = this.Run(nameof(KeyRefused), this.Account(true));

            Assert.Equal(string.Join("|", Text("cmn_MsgMissingData"), Text("cmn_MsgMissingData"), Text("cmn_MsgInvalidEmail")), run["message"]);
            Assert.Equal("pnlProductKey", run["empty part"]);
            Assert.Equal("pnlProductKey", run["short part"]);
            Assert.Equal("pnlProductKey", run["bad mail"]);
            Assert.Equal(Text("cmn_MsgMandatoryData"), run["empty part mark"]);
            Assert.Equal(Text("cmn_MsgInvalidEmail"), run["bad mail mark"]);
            Assert.Equal("pnlPreinstall", run["key"]);
            Assert.Equal("pnlFinal " + Text("register_Error_LicenceKey_DoesntExist"), run["refused"]);
            Assert.Equal("pnlProductKey", run["back"]);
        }

        private static void NoInternet(MainForm form)
        {
            EnterKey(form, "offline", Key, Mail);
            HelpLink(form);

            // The server starts (a fresh one on the same port: the mail is unknown to it), then the user presses Check.
            using (StandInServer stand = new StandInServer(Server.Port, Path.Combine(Environment.GetEnvironmentVariable("HOME"), "server"), null, "x", TextWriter.Null))
            {
                stand.Start();
                Next(form, "check", "btnPrepareCheck");
            }
        }

        [Fact]
        public void WithoutTheServerNextShowsTheNoInternetPanelAndCheckRetriesOnceItRuns()
        {
            Dictionary<string, string> run = this.Offline(nameof(NoInternet));

            Assert.Equal("pnlPrepare", run["offline"]);
            Assert.Contains("https://support.example/help/nointernet.htm", run["message"]);
            Assert.Equal("pnlUnattended", run["check"]);
        }

        private static void Referrer(MainForm form)
        {
            Next(form, "start");
            form.GetCheckBox("chkUpdateAgree").Checked = false;
            form.GetTextBox("txtUpdateServiceID").Text = Mail;
            Next(form, "not agreed");
            form.GetCheckBox("chkUpdateAgree").Checked = true;
            form.GetTextBox("txtUpdateServiceID").Text = "user.mail.example";
            Next(form, "bad mail");
            Mark(form, "bad mail mark", "txtUpdateServiceID");
            form.GetTextBox("txtUpdateServiceID").Text = Mail;
            Next(form, "no key");
            Gui.Report("key mail", form.GetTextBox("txtCustomerId").Text);
        }

        [Fact]
        public void ReferrerPanelNeedsTheAgreementAndAValidMailThenTheServerGivesNoKeyAndTheKeyPanelHasTheMail()
        {
            string mail = Server.NewEmail();
            Dictionary<string, string> run = this.Run(nameof(Referrer), mail, null, "/ref=acme");

            Assert.Equal("pnlUpdate", run["start"]);
            Assert.Equal("pnlUpdate", run["not agreed"]);
            Assert.Equal("pnlUpdate", run["bad mail"]);
            Assert.Equal(Text("cmn_MsgInvalidEmail"), run["message"]);
            Assert.Equal(Text("cmn_MsgInvalidEmail"), run["bad mail mark"]);
            Assert.Equal("pnlProductKey", run["no key"]);
            Assert.Equal(mail, run["key mail"]);
        }

        private static void Registration(MainForm form)
        {
            EnterKey(form, "unknown", Key, Mail);
            form.GetCheckBox("chkMigrationLogs").Checked = true;
            Next(form, "form");
            form.GetComboBox("cboCountry").SelectedIndex = 0;
            Next(form, "missing");
            form.GetTextBox("txtOptionsValue1").Text = "Min";
            form.GetTextBox("txtOptionsValue2").Text = "Kim";
            form.GetComboBox("cboCountry").SelectedIndex = 5;
            form.GetTextBox("txtOptionsValue3").Text = form.GetTextBox("txtOptionsValue4").Text = "abc";
            Next(form, "short");
            form.GetTextBox("txtOptionsValue3").Text = Password;
            Next(form, "differ");
            form.GetTextBox("txtOptionsValue4").Text = Password;
            Next(form, "registered");
            Gui.Click(form, "btnNext");
            Refusal(form, "not validated");
            Next(form, "back", "btnPrevious");
            OpenValidationLink(Mail);
            Gui.Click(form, "btnNext");
            Refusal(form, "validated");
        }

        [Fact]
        public void UnknownMailRegistersThroughTheCheckedFormThenValidationGatesActivationWhichIsRefused()
        {
            Dictionary<string, string> run = this.Run(nameof(Registration), Server.NewEmail());

            Assert.Equal("pnlUnattended", run["unknown"]);
            Assert.Equal("pnlOptions", run["form"]);
            Assert.Equal("pnlOptions", run["missing"]);
            Assert.Equal("pnlOptions", run["short"]);
            Assert.Equal("pnlOptions", run["differ"]);
            Assert.Equal(string.Join("|", Text("cmn_MsgMissingData"), Text("register_InvalidPasswordLenght"), Text("register_InvalidPassword")), run["message"]);
            Assert.Equal("pnlStopService", run["registered"]);
            Assert.Equal("pnlFinal " + Text("register_Error_UserNotValidated"), run["not validated"]);
            Assert.Equal("pnlStopService", run["back"]);
            Assert.Equal("pnlFinal " + Text("register_Error_LicenceKey_DoesntExist"), run["validated"]);
        }

        private static void Login(MainForm form)
        {
            EnterKey(form, "key", Key, Mail);
            Gui.Report("login mail", form.GetTextBox("txtServiceID").Text);
            form.GetTextBox("txtPreinstallValue").Text = "wrong1";
            Gui.Click(form, "btnNext");
            Refusal(form, "wrong");
            Next(form, "back", "btnPrevious");
            Next(form, "again");
            form.GetTextBox("txtPreinstallValue").Text = Password;
            Gui.Click(form, "btnNext");
            Refusal(form, "right");
        }

        [Fact]
        public void ExistingAccountSignsInRefusingAWrongPasswordThenActivationIsRefused()
        {
            string mail = this.Account(true);
            Dictionary<string, string> run = this.Run(nameof(Login), mail);

            Assert.Equal("pnlPreinstall", run["key"]);
            Assert.Equal(mail, run["login mail"]);
            Assert.Equal("pnlFinal " + Text("register_Error_InvalidLoginData"), run["wrong"]);
            Assert.Equal("pnlProductKey", run["back"]);
            Assert.Equal("pnlPreinstall", run["again"]);
            Assert.Equal("pnlFinal " + Text("register_Error_LicenceKey_DoesntExist"), run["right"]);
        }

        private static void SendLogs(MainForm form)
        {
            EnterKey(form, "key", Key, Mail);
            form.GetTextBox("txtPreinstallValue").Text = Password;
            Next(form, "validation");
            Gui.Click(form, "btnSendLogs");
        }

        [Fact]
        public void SendLogsOnTheValidationPanelUploadsTheTelemetryLogWhichTheServerStores()
        {
            string logs = Path.Combine(this.server.Stand.DataFolder, "logs");
            string[] before = Directory.Exists(logs) ? Directory.GetFiles(logs) : new string[0];
            Gui gui = Gui.Prepare().Development();
            Dictionary<string, string> run = this.Run(nameof(SendLogs), this.Account(false), gui);

            Assert.Equal("pnlStopService", run["validation"]);
            string stored = File.ReadAllText(Directory.GetFiles(logs).Except(before).Single());
            Assert.Contains("session\tstart", stored);
            Assert.Contains("UserInput\tSendLogs\t" + (int)WizardView.WizPanel.Validation, stored);
            Assert.StartsWith(stored, File.ReadAllText(gui.Data("Logs", "telemetry.log")));
        }

        private static void Links(MainForm form)
        {
            Gui.Click(form, "btnNext");
            form.GetCheckBox("chkUpdateAgree").Checked = true;
            form.GetTextBox("txtUpdateServiceID").Text = Mail;
            Next(form, "offline");
            HelpLink(form);
            foreach (string label in new[] { "lblUninstall", "lblPreinstallLink", "lblOptionsTerms" })
            {
                Raise(form.GetLabel(label), "OnClick", EventArgs.Empty);
            }
        }

        [Fact]
        public void HelpAndSupportLinksShowTheirAddressWhenNoBrowserOpensAndHelpCarriesTheReferrer()
        {
            Dictionary<string, string> run = this.Offline(nameof(Links), "/ref=acme");

            Assert.Equal("pnlPrepare", run["offline"]);
            string[] messages = run["message"].Split('|');
            Assert.Equal(4, messages.Length);
            string[] urls = { "https://support.example/help/nointernet_acme.htm", "https://support.example/uninstall", "https://support.example/preinstall", "https://support.example/terms" };
            for (int i = 0; i < urls.Length; i++)
            {
                Assert.StartsWith(urls[i] + " ", messages[i]);
            }
        }

        private static void KeyThenClose(MainForm form)
        {
            EnterKey(form, "key", Key, Mail);
            if (Environment.GetEnvironmentVariable("WI_FORGE") != null)
            {
                // A complete licence as an activation would leave it; its service key is no signature (the server never gives one).
                Licence licence = (Licence)typeof(MainForm).GetField("licence", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                licence.ServiceKey = Convert.ToBase64String(new byte[256]);
                licence.Edition = "Essential";
            }

            Gui.Report("file", Path.Combine(InstallationContext.FromCommandLine(new[] { "/ed=Ess", "/ver=7.1" }).InstallLocation, "serviceAgent.json"));
        }

        private static void Start(MainForm form)
        {
            Gui.Report("shown", Gui.Shown(form));
        }

        [Fact]
        public void OnCloseOnlyACompleteLicenceIsSavedAndAtTheNextStartOneThatIsNotValidStartsTheWizardAgain()
        {
            Gui gui = Gui.Prepare().Development();
            string file = this.Run(nameof(KeyThenClose), Server.NewEmail(), gui)["file"];
            Assert.False(File.Exists(file));

            gui.Environment["WI_FORGE"] = "1";
            this.Run(nameof(KeyThenClose), Server.NewEmail(), gui);
            Licence saved = Licence.Load(file);
            Assert.Equal("AAAA-BBBB-CCCC-DDDD", saved.ProductKey);

            gui.Environment.Remove("WI_FORGE");
            Assert.Equal("pnlWelcome", this.Run(nameof(Start), string.Empty, gui)["shown"]);
            Assert.False(File.Exists(Path.Combine(gui.AppDir, "ServiceAgent.log")));
        }
    }
}
