using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using A;
using Xunit;

namespace WebInstaller.Tests
{
    public class StartTests
    {
        /// <summary>Writes wiParameters.json the way Utils.LoadParameters reads it: JSON, GZip, then the cipher of Utils.ParametersCipher.</summary>
        internal static void WriteParameters(string path, WiParameters parameters)
        {
            using (FileStream file = File.Create(path))
            using (CryptoStream crypto = new CryptoStream(file, A.Utils.ParametersCipher.CreateAlgorithm().CreateEncryptor(), CryptoStreamMode.Write))
            using (GZipStream zip = new GZipStream(crypto, CompressionMode.Compress))
            {
                byte[] json = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(parameters));
                zip.Write(json, 0, json.Length);
            }
        }

        private static void Start(MainForm form)
        {
            Gui.Report("title", form.Text);
            List<Control> all = new List<Control>();
            Action<Control> walk = null;
            walk = c => { all.Add(c); foreach (Control child in c.Controls) walk(child); };
            walk(form);
            Gui.Report("placeholders", string.Join(",", all.Where(c => all.Any(o => o.Name == c.Text) || Regex.IsMatch(c.Text, "^(btn|lbl|chk|lkl|lnk|txt)[A-Z]")).Select(c => c.Name)));
            Gui.Report("shown", Gui.Shown(form));
            Gui.Click(form, "btnNext");
            Gui.Report("next", Gui.Shown(form));
            Gui.Click(form, "btnCancel");
            Gui.Report("closed by cancel", form.IsDisposed);
        }

        [Fact]
        public void StartShowsTheTranslatedWelcomePanelThenTheKeyPanelAndCancelWritesTelemetry()
        {
            Gui gui = Gui.Prepare();
            Dictionary<string, string> run = gui.Run(typeof(StartTests), nameof(Start), "/ed=Ess", "/ver=7.1");

            Assert.Equal("Essential 7.1.0.0", run["context"]);
            Assert.Contains("프로그램 설치", run["title"]);
            Assert.Equal(string.Empty, run["placeholders"]);
            Assert.Equal("pnlWelcome", run["shown"]);
            Assert.Equal("pnlProductKey", run["next"]);
            Assert.Equal("True", run["closed by cancel"]);
            string telemetry = File.ReadAllText(gui.Data("Logs", "telemetry.log"));
            Assert.Contains("UserInput\tCancel\t" + (int)WizardView.WizPanel.LicenceKey, telemetry);
            Assert.Contains("session\tend", telemetry);
        }

        private static void Nothing(MainForm form)
        {
        }

        [Fact]
        public void WithoutSwitchesOrParametersTheProgramEndsWithoutAWindowElseItReadsTheParametersFile()
        {
            Gui gui = Gui.Prepare();
            Assert.Equal("null", gui.Run(typeof(StartTests), nameof(Nothing))["context"]);

            WriteParameters(Path.Combine(gui.AppDir, "wiParameters.json"), new WiParameters { Edition = "Pro", Version = "6.2" });
            Assert.Equal("Professional 6.2.0.0", gui.Run(typeof(StartTests), nameof(Nothing))["context"]);
        }

        private static void KeyBoxes(MainForm form)
        {
            Gui.Click(form, "btnNext");
            TextBox first = form.GetTextBox("txtProductKey1");
            first.Text = "ABCD";
            Gui.Report("focus after 4", form.ActiveControl.Name);
            first.Text = "AAAA-BBBB-CCCC-DDDD";
            Gui.Report("boxes", string.Join("|", new[] { 1, 2, 3, 4 }.Select(i => form.GetTextBox("txtProductKey" + i).Text)));
            foreach (Keys key in new[] { Keys.Space, Keys.OemMinus, Keys.Subtract, Keys.A })
            {
                KeyEventArgs e = new KeyEventArgs(key);
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form.GetTextBox("txtProductKey2"), new object[] { e });
                Gui.Report("refused " + key, e.SuppressKeyPress);
            }
        }

        [Fact]
        public void KeyBoxesMoveOnAfterFourCharactersSplitAPastedKeyAndRefuseSpaceAndMinus()
        {
            Dictionary<string, string> run = Gui.Prepare().Run(typeof(StartTests), nameof(KeyBoxes), "/ed=Ess", "/ver=7.1");

            Assert.Equal("txtProductKey2", run["focus after 4"]);
            Assert.Equal("AAAA|BBBB|CCCC|DDDD", run["boxes"]);
            Assert.Equal("True", run["refused Space"]);
            Assert.Equal("True", run["refused OemMinus"]);
            Assert.Equal("True", run["refused Subtract"]);
            Assert.Equal("False", run["refused A"]);
        }
    }
}
