using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using A;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebInstaller.Tests
{
    /// <summary>
    /// Runs a scenario on the real main window in a child process started from a copy of the program's folder, so that
    /// Application.StartupPath holds WebInstaller.exe and its dlls as it does for a user (the check in MainForm_Load).
    /// The scenario is a static method of the test class: Scenario(MainForm form, Gui gui), run once the window is shown.
    /// </summary>
    public sealed class Gui
    {
        private readonly List<string> lines = new List<string>();

        public string Home { get; private set; }

        public string AppDir { get; private set; }

        public int ExitCode { get; private set; }

        public string Output { get; private set; }

        /// <summary>Environment variables of the run (e.g. http_proxy).</summary>
        public Dictionary<string, string> Environment { get; } = new Dictionary<string, string>();

        /// <summary>A fresh program folder and user home for one run.</summary>
        public static Gui Prepare()
        {
            string root = Path.Combine(Path.GetTempPath(), "wi-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Gui gui = new Gui { Home = Path.Combine(root, "home"), AppDir = Path.Combine(root, "app") };
            Directory.CreateDirectory(gui.Home);
            Directory.CreateDirectory(gui.AppDir);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(gui.AppDir, Path.GetFileName(file)));
            }

            return gui;
        }

        /// <summary>Points the program at the stand-in server, as a user does with debug.json.</summary>
        public Gui Development()
        {
            File.WriteAllText(Path.Combine(this.AppDir, "debug.json"), "{\"Environment\":\"development\"}");
            return this;
        }

        public string Data(params string[] parts)
        {
            return Path.Combine(new[] { this.Home, ".config", "SolroTo", "ctp" }.Concat(parts).ToArray());
        }

        /// <summary>Starts the program with the scenario and its command line; returns the values the scenario reported.</summary>
        public Dictionary<string, string> Run(Type type, string scenario, params string[] args)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(this.AppDir, "WebInstaller.Tests.exe") + "\" " + type.FullName + " " + scenario + " " + string.Join(" ", args.Select(a => "\"" + a + "\"")));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            start.StandardOutputEncoding = Encoding.UTF8;
            start.EnvironmentVariables["HOME"] = this.Home;
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(this.Home, ".config");
            start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(this.Home, ".local", "share");
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            foreach (KeyValuePair<string, string> variable in this.Environment)
            {
                start.EnvironmentVariables[variable.Key] = variable.Value;
            }
            using (Process process = Process.Start(start))
            {
                StringBuilder output = new StringBuilder();
                process.OutputDataReceived += (s, e) => { lock (output) output.Append(e.Data).Append('\n'); };
                process.ErrorDataReceived += (s, e) => { lock (output) output.Append(e.Data).Append('\n'); };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                bool ended = process.WaitForExit(120000);
                if (!ended)
                {
                    process.Kill();
                }

                process.WaitForExit();
                this.Output = output.ToString();
                Assert.True(ended, "the program did not end: " + this.Output);
                this.ExitCode = process.ExitCode;
            }

            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in this.Output.Split('\n').Where(l => l.StartsWith("@")))
            {
                int tab = line.IndexOf('\t');
                string key = line.Substring(1, tab - 1);
                values[key] = values.ContainsKey(key) ? values[key] + "|" + line.Substring(tab + 1) : line.Substring(tab + 1);
            }

            Assert.False(values.ContainsKey("error"), this.Output);
            return values;
        }

        // ---- in the child process ----

        /// <summary>Reports a value to the test.</summary>
        public static void Report(string key, object value)
        {
            Console.WriteLine("@" + key + "\t" + Convert.ToString(value).Replace("\r", " ").Replace("\n", " "));
        }

        /// <summary>Clicks a button of the window; message boxes it shows are reported and closed.</summary>
        public static void Click(MainForm form, string button)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => CloseMessageBoxes();
            timer.Start();
            form.GetButton(button).PerformClick();
            timer.Stop();
            timer.Dispose();
        }

        /// <summary>The panel of the window that is shown.</summary>
        public static string Shown(MainForm form)
        {
            return string.Join(",", form.GetPanels().Where(p => p.Value.Visible).Select(p => p.Value.Name));
        }

        private static void CloseMessageBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Report("message", text == null ? box.Text : text.GetValue(box));
                box.Close();
            }
        }

        [STAThread]
        public static int Main(string[] args)
        {
            MethodInfo scenario = Type.GetType(args[0]).GetMethod(args[1], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            string[] programArgs = args.Skip(2).ToArray();
            Console.OutputEncoding = new UTF8Encoding(false);
            try
            {
                Pools.Initialize();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                IInstallationContext context = InstallationContext.FromCommandLine(programArgs);
                Report("context", context == null ? "null" : context.EditionName + " " + context.VersionNumber);
                if (context == null)
                {
                    return 0;
                }

                MainForm form = new MainForm(programArgs, context);
                form.Shown += (s, e) => form.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        scenario.Invoke(null, new object[] { form });
                    }
                    catch (Exception ex)
                    {
                        Report("error", ex.InnerException ?? ex);
                    }

                    if (!form.IsDisposed)
                    {
                        form.Close();
                    }

                    // On Mono the quit message of a window closed inside a DoEvents loop can be lost: end here.
                    Report("closed", form.IsDisposed);
                    System.Environment.Exit(0);
                }));
                Application.Run(form);
                Report("closed", form.IsDisposed);
            }
            catch (Exception ex)
            {
                Report("error", ex);
            }

            return 0;
        }
    }
}
