using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using A;
using WebInstaller.Localization;
using Xunit;

namespace WebInstaller.Tests
{
    /// <summary>The parts that work through their callers: web-install wizard, API verification, serial lookup, Utils, L10n, MainForm.ShowSaveFileDialog.</summary>
    [Collection("server")]
    public class PartsTests
    {
        private readonly Server server;

        public PartsTests(Server server)
        {
            this.server = server;
        }

        private static void WebInstall(MainForm form)
        {
            IInstallationContext context = InstallationContext.FromCommandLine(new[] { "/ed=Ess", "/ver=7.1" });
            string email = Server.NewEmail();
            Gui.Report("registered", new UserManager(context).Register(email, "secret1", "Min", "Kim", "KR", "ko", "", "", "", "").GetStatus());

            var lang = new Lang();
            var wizard = new Wizard(
                new SetInfo(form, context, new UserManager(context), new Telemetry(context, "Logs", false, Telemetry.LogFormatVersion.v1_0)),
                new Licence { Language = context.Language },
                new WebInstaller.Utils(form, lang),
                lang,
                new ProgressManager(form));
            Action<string> step = name => Gui.Report(name, wizard.CurrentPanel + " " + Gui.Shown(form) + " " + form.GetProgressBar("prgCompleted").Value);
            Gui.Report("title", form.Text);
            wizard.Next();
            step("start");
            wizard.Next();
            step("setup");
            wizard.Back();
            step("back");
            wizard.Next();
            form.GetTextBox("txtCustomerId").Text = email;
            for (int i = 1; i <= 4; i++)
            {
                form.GetTextBox("txtProductKey" + i).Text = "AAAA";
            }

            wizard.Next();
            step("key");
            form.GetTextBox("txtPreinstallValue").Text = "secret1";
            wizard.Next();
            step("login");
            string pending = new WebClient().DownloadString(context.BaseUrl + "api/account/v1.0/pending-validations");
            var link = new JavaScriptSerializer().Deserialize<List<Dictionary<string, string>>>(pending).Single(a => a["customer_id"] == email)["link"];
            new WebClient().DownloadString(link);
            wizard.Next();
            step("refused");
        }

        [Fact]
        public void WebInstallWizardRunsInstallThenTheSetupWizardWithBackUntilTheLicenceServerRefuses()
        {
            Dictionary<string, string> run = Gui.Prepare().Development().Run(typeof(PartsTests), nameof(WebInstall), "/ed=Ess", "/ver=7.1");

            Assert.Equal("UserNotValidated", run["registered"]);
            Assert.Equal("설치하는 중...", run["title"]);
            Assert.Equal("Install pnlWelcome 1", run["start"]);
            Assert.Equal("License pnlProductKey 4", run["setup"]);
            Assert.Equal("Install pnlWelcome 1", run["back"]);
            Assert.Equal("Entry pnlPreinstall 3", run["key"]);
            Assert.Equal("Entry pnlStopService 3", run["login"]);
            // The licence server refuses every key, so the wizard stays on the error panel instead of reaching Finish.
            Assert.Equal("Entry pnlFinal 3", run["refused"]);
        }

        [Fact]
        public void VerificationSignsTheClientIdRefreshesTheMacTokenAndRefusesAWrongSecretWhileTokenRemovalTakesItOff()
        {
            string url = "http://localhost:" + Server.Port + "/";
            var identity = new ClientIdentity("webinstaller");
            var verification = new Verification(new ActionRunner(url), url, ".", new ClientSigner("test-client-secret"), identity);
            var request = new ApiRequest("api/status", WebInstaller.Helpers.HttpMethod.GET, ContentFormat.FormUrlEncoded) { AppContentHash = null };

            verification.Execute(request);
            string first = verification.Token, refresh = verification.RefreshToken;
            Assert.False(string.IsNullOrEmpty(first));
            Assert.Equal("MAC token=" + first, request.Parameters["Verification.Token"]);
            verification.Execute(request);
            Assert.Equal(first, verification.Token);

            // Expired: the refresh token gets a new token and a new refresh token; the used one is spent.
            typeof(Verification).GetProperty("Expires").SetValue(verification, DateTime.Now.AddSeconds(-1));
            verification.Execute(request);
            Assert.NotEqual(first, verification.Token);
            Assert.NotEqual(refresh, verification.RefreshToken);
            Assert.Equal("MAC token=" + verification.Token, request.Parameters["Verification.Token"]);
            typeof(Verification).GetProperty("Expires").SetValue(verification, DateTime.Now.AddSeconds(-1));
            typeof(Verification).GetProperty("RefreshToken").SetValue(verification, refresh);
            Assert.Equal("invalid_grant", Assert.Throws<AuthenticationException>(() => verification.Execute(request)).Error);

            new TokenRemoval().Execute(request);
            Assert.False(request.Parameters.ContainsKey("Verification.Token"));

            var wrong = new Verification(new ActionRunner(url), url, ".", new ClientSigner("wrong-secret"), identity);
            AuthenticationException refused = Assert.Throws<AuthenticationException>(() => wrong.Execute(request));
            Assert.Equal("invalid_client", refused.Error);
            Assert.Equal(400, refused.Response.StatusCode);
            Assert.Equal(string.Empty, wrong.Token);
        }

        [Fact]
        public void SerialLookupReturnsTheServersAnswerThroughTheWrapper()
        {
            IHttpResponse answer = new HttpGetClient("http://localhost:" + Server.Port + "//").Get("/api/status");
            Assert.Equal(200, answer.StatusCode);
            Assert.StartsWith("application/json", answer.Headers["Content-Type"]);
            using (var reader = new StreamReader(answer.GetStream()))
            {
                Assert.Contains("\"Ok\"", reader.ReadToEnd());
            }

            answer.Close();

            var unknown = Assert.Throws<WebException>(() => new HttpGetClient("http://localhost:" + Server.Port).Get("NO-SUCH-SERIAL"));
            var response = (HttpWebResponse)unknown.Response;
            Assert.Equal(404, new HttpWebResponseWrapper(response).StatusCode);
            Assert.EndsWith("/NO-SUCH-SERIAL", response.ResponseUri.AbsolutePath);
            Assert.Contains("not_found", new StreamReader(response.GetResponseStream()).ReadToEnd());
        }

        [Fact]
        public void UtilsHelpersComputeKeysHashesAndTextsAndLogThroughLoggerIntoTheDataFolder()
        {
            string key = A.Utils.GenerateKey();
            string[] groups = key.Split('-');
            Assert.Equal(5, groups.Length);
            Assert.Matches("^[0-9a-f]{32}$", groups[0] + groups[1] + groups[2] + groups[3].Substring(4) + groups[4]);
            int check = Convert.ToInt32(groups[0].Substring(4, 2), 16);
            check -= check >= 19 ? 10 : 0;
            check -= check >= 27 ? 27 : 0;
            Assert.Equal((check + 7777).ToString("x4"), groups[3].Substring(0, 4));
            Assert.Matches("^[a-z0-9]{40}$", A.Utils.GenerateRandomString(40));

            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", A.Utils.GetMd5Hash("abc"));
            string root = Path.Combine(Path.GetTempPath(), "wi-utils-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(root);
            File.WriteAllText(Path.Combine(root, "abc.txt"), "abc");
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", A.Utils.GetFileMd5Hash(Path.Combine(root, "abc.txt")));
            Assert.Equal("7ZWc6riA", A.Utils.ToBase64("한글"));
            Assert.Equal("한글", A.Utils.FromBase64("7ZWc6riA"));
            Assert.Equal("cba", A.Utils.Reverse("abc"));
            Assert.Equal("licence_key_id", A.Utils.ToSnakeCase("LicenceKeyId"));

            var lines = new List<string>();
            var logger = new Logger(Path.Combine(root, "own"));
            logger.OnLog += (s, e) => lines.Add(e.Line);
            logger.Add("first");
            logger.Exception(new InvalidOperationException("second"));
            Assert.Equal(2, lines.Count);
            Assert.EndsWith("]first" + Environment.NewLine, lines[0]);
            Assert.Contains("Exception: System.InvalidOperationException: second", lines[1]);
            Assert.Equal("Start - " + Environment.NewLine + string.Concat(lines), File.ReadAllText(Directory.GetFiles(root, "own*").Single()));

            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
            try
            {
                Assert.Equal(Path.Combine(root, "SolroTo", "ctp"), A.Utils.DataFolder);
                A.Utils.Log("marker line");
                Assert.Equal(string.Empty, A.Utils.GetFileMd5Hash(Path.Combine(root, "missing.txt")));
                string log = File.ReadAllText(Directory.GetFiles(A.Utils.DataFolder, "log.txt*").Single());
                Assert.Contains("]marker line", log);
                Assert.Contains("missing.txt", log);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            }
        }

        [Fact]
        public void L10nTranslatesAFormsControlsAndGivesTheShippedStringsAndKoreanCulture()
        {
            using (var form = new Form { Text = "Form1" })
            {
                var panel = new Panel();
                panel.Controls.Add(new Button { Text = "btnNext" });
                form.Controls.Add(panel);
                form.Controls.Add(new Label { Text = "no such text" });
                L10n.InizializeControl(form.Controls, "WebInstaller");

                Assert.Equal("다음 >", panel.Controls[0].Text);
                Assert.Equal("no such text", form.Controls[1].Text);
            }

            Assert.Equal("다음 >", L10n.GetString("WebInstaller_btnNext"));
            Assert.Equal("fallback", L10n.GetString("no_such_key", "fallback"));
            Assert.Equal("ko", L10n.Get("_LanguageID"));
            Assert.Null(L10n.Get("no_such_key"));
            Assert.Equal("ko", L10n.GetCultureInfo().TwoLetterISOLanguageName);
        }

        private static void SaveDialog(MainForm form)
        {
            string path = Path.Combine(Path.GetTempPath(), "wi-save-" + Guid.NewGuid().ToString("N") + ".txt");
            bool accept = true;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    Gui.Report("dialog", dialog.Text);
                    ComboBox name = dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "report.txt");
                    if (accept)
                    {
                        name.Text = path;
                        ((Button)dialog.AcceptButton).PerformClick();
                    }
                    else
                    {
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            timer.Start();
            Gui.Report("saved", MainForm.ShowSaveFileDialog("report.txt", "Text|*.txt") == path);
            accept = false;
            Gui.Report("cancelled", MainForm.ShowSaveFileDialog("report.txt", "Text|*.txt") ?? "null");
            timer.Stop();
        }

        [Fact]
        public void SaveFileDialogShowsTheTranslatedTitleWithTheGivenNameAndReturnsTheChosenPathOrNullWhenCancelled()
        {
            Dictionary<string, string> run = Gui.Prepare().Run(typeof(PartsTests), nameof(SaveDialog), "/ed=Ess", "/ver=7.1");

            Assert.Equal("파일 저장|파일 저장", run["dialog"]);
            Assert.Equal("True", run["saved"]);
            Assert.Equal("null", run["cancelled"]);
        }
    }
}
