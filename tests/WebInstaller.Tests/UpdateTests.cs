using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using A;
using ixbeVel;
using Xunit;

namespace WebInstaller.Tests
{
    /// <summary>
    /// The update wizard (/reinstall): UpdateWizard downloads Setup_Essential.exe (edition Ess, version 7.1) from the stand-in through
    /// http_proxy, UpdateFile checks it against the published SHA256SUMS, and the licence is saved.
    /// </summary>
    [Collection("server")]
    public class UpdateTests
    {
        private const string Installer = "Setup_Essential.exe";
        private static readonly string[] Update = { "/reinstall", "/ed=Ess", "/ver=7.1" };
        private readonly Server server;

        public UpdateTests(Server server)
        {
            this.server = server;
        }

        private static Gui Prepare()
        {
            Gui gui = Gui.Prepare();
            gui.Environment["http_proxy"] = "http://127.0.0.1:" + Server.Port + "/";
            return gui;
        }

        private byte[] Publish(int size, int seed)
        {
            byte[] bytes = new byte[size];
            new Random(seed).NextBytes(bytes);
            File.WriteAllBytes(Path.Combine(this.server.Updates, Installer), bytes);
            return bytes;
        }

        // Runs with the stand-in sending the installer 64 KB every 100 ms, so that a download can be watched.
        private T Slowly<T>(Func<T> action)
        {
            this.server.Stand.UpdateChunkDelay = 100;
            try
            {
                return action();
            }
            finally
            {
                this.server.Stand.UpdateChunkDelay = 0;
            }
        }

        private static string Sha(byte[] bytes)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(bytes).Select(b => b.ToString("x2")));
            }
        }

        private static string Log(Gui gui)
        {
            return string.Concat(Directory.GetFiles(gui.Data(), "log.txt*").Select(File.ReadAllText));
        }

        // Pumps the window until it is closed, until is true or a minute has passed; returns the highest progress seen.
        private static int Wait(MainForm form, Func<bool> until)
        {
            int progress = 0;
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!form.IsDisposed && !until() && DateTime.Now < end)
            {
                progress = Math.Max(progress, form.GetProgressBar("prgCompleted").Value);
                Application.DoEvents();
                Thread.Sleep(50);
            }

            return progress;
        }

        // The last step of a scenario that waited: on Mono the quit message of a window closed during DoEvents is lost
        // (and cannot be posted again once the window is disposed), so Application.Run would wait for ever.
        private static void End(MainForm form)
        {
            Gui.Report("ended", form.IsDisposed ? "closed" : Gui.Shown(form));
            if (form.IsDisposed)
            {
                Environment.Exit(0);
            }
        }

        private static bool Failed(MainForm form)
        {
            return new[] { "pnlPrepare", "pnlParameters", "pnlStopService" }.Contains(Gui.Shown(form));
        }

        private static void Agree(MainForm form)
        {
            Gui.Report("title", form.Text);
            Gui.Report("shown", Gui.Shown(form));
            Gui.Click(form, "btnNext");
            Gui.Report("without agreement", Gui.Shown(form));
            form.GetCheckBox("chkUpdateAgree").Checked = true;
            Gui.Click(form, "btnNext");
            Gui.Report("running", Gui.Shown(form));
            Gui.Report("progress", Wait(form, () => Failed(form)));
            End(form);
        }

        [Fact]
        public void ReinstallDownloadsTheInstallerAfterTheAgreementChecksItAndSavesTheLicence()
        {
            Gui gui = Prepare();
            string install = Path.Combine(gui.Home, ".local", "share", "ExampleCo", "ExampleApp - Essential");
            Directory.CreateDirectory(install);
            Directory.CreateDirectory(gui.Data());
            File.WriteAllText(gui.Data("licence.json"), "{\"ProductKey\":\"AB12-CD34-EF56-GH78\",\"CustomerId\":\"" + Server.NewEmail() + "\"}");
            byte[] published = this.Publish(600 * 1024, 1);
            Dictionary<string, string> run = this.Slowly(() => gui.Run(typeof(UpdateTests), nameof(Agree), Update));

            Assert.Contains("업데이트", run["title"]);
            Assert.Equal("pnlUpdate", run["shown"]);
            Assert.Equal("pnlUpdate", run["without agreement"]);
            Assert.Equal("pnlCompleted", run["running"]);
            Assert.InRange(int.Parse(run["progress"]), 1, 100);
            Assert.Equal("closed", run["ended"]);
            Assert.Equal(published, File.ReadAllBytes(gui.Data("Download", Installer)));
            Assert.Contains("Update succeeded", Log(gui));
            Assert.Contains("UPDATE_FILE_SHA_VALID", File.ReadAllText(gui.Data("Logs", "telemetry.log")));
            Assert.Contains("AB12-CD34-EF56-GH78", File.ReadAllText(Path.Combine(install, "serviceAgent.json")));
        }

        [Fact]
        public void ASecondRunFindsTheInstallerUpToDateAndDownloadsItAfreshOnceItsChecksumDiffers()
        {
            Gui gui = Prepare();
            byte[] published = this.Publish(300 * 1024, 2);
            string download = gui.Data("Download", Installer);
            int downloads = this.server.Stand.UpdateDownloads;
            Assert.Equal("closed", gui.Run(typeof(UpdateTests), nameof(Agree), Update)["ended"]);
            Assert.Equal(downloads + 1, this.server.Stand.UpdateDownloads);

            Assert.Equal("closed", gui.Run(typeof(UpdateTests), nameof(Agree), Update)["ended"]);
            Assert.Equal(downloads + 1, this.server.Stand.UpdateDownloads);
            Assert.Contains("Update file is up to date", Log(gui));

            published = this.Publish(300 * 1024, 5);
            Assert.Equal("closed", gui.Run(typeof(UpdateTests), nameof(Agree), Update)["ended"]);
            Assert.Equal(downloads + 2, this.server.Stand.UpdateDownloads);
            Assert.Contains("Stored checksum differs from the published checksum, downloading update file", Log(gui));
            Assert.Equal(published, File.ReadAllBytes(download));
        }

        private static void FailRetryCancel(MainForm form)
        {
            string part = Path.Combine(A.Utils.DownloadFolder, Installer + ".part");
            form.GetCheckBox("chkUpdateAgree").Checked = true;
            Gui.Click(form, "btnNext");
            Wait(form, () => Failed(form));
            Gui.Report("failed", Gui.Shown(form));
            Gui.Report("says", form.GetLabel("lblParameter").Text);
            Gui.Report("part kept", File.Exists(part));
            Gui.Click(form, "btnParametersCheck");
            Wait(form, () => form.GetProgressBar("prgCompleted").Value > 0 || Failed(form));
            Gui.Report("retrying", Gui.Shown(form));
            Gui.Click(form, "btnPrevious");
            Gui.Report("after back", Gui.Shown(form));
            Gui.Report("part after back", new FileInfo(part).Length);
            Thread.Sleep(1000);
            Gui.Report("part a second later", new FileInfo(part).Length);
            End(form);
        }

        [Fact]
        public void AFailedDownloadIsRemovedAndOffersARetryAndBackStopsARunningDownload()
        {
            Gui gui = Prepare();
            byte[] published = this.Publish(1024 * 1024, 4);
            string download = gui.Data("Download", Installer);
            Directory.CreateDirectory(Path.GetDirectoryName(download));
            File.WriteAllBytes(download + ".part", new byte[960 * 1024]);
            File.WriteAllText(download + ".sha256", Sha(published));
            Dictionary<string, string> run = this.Slowly(() => gui.Run(typeof(UpdateTests), nameof(FailRetryCancel), Update));

            Assert.Equal("pnlParameters", run["failed"]);
            Assert.Contains("설치 파일을 내려받지 못했습니다", run["says"]);
            Assert.Equal("False", run["part kept"]);
            Assert.Equal("pnlCompleted", run["retrying"]);
            Assert.Equal("pnlUpdate", run["after back"]);
            Assert.Equal(run["part after back"], run["part a second later"]);
            Assert.InRange(long.Parse(run["part after back"]), 1, published.Length - 1);
            Assert.False(File.Exists(download));
            Assert.Contains("Download of update file cancelled", Log(gui));

            gui.Environment["http_proxy"] = "http://127.0.0.1:1/";
            Assert.Equal("pnlPrepare", gui.Run(typeof(UpdateTests), nameof(Agree), Update)["ended"]);
        }

        private static void BackWhileChecking(MainForm form)
        {
            DateTime start = DateTime.Now;
            form.GetCheckBox("chkUpdateAgree").Checked = true;
            Gui.Click(form, "btnNext");
            Gui.Click(form, "btnPrevious");
            Gui.Report("back after", (int)(DateTime.Now - start).TotalSeconds);
            Gui.Report("shown", Gui.Shown(form));
            Gui.Click(form, "btnCancel");
        }

        [Fact]
        public void TheWindowAnswersBackAndCancelWhileTheChecksumListIsStillLoading()
        {
            // A proxy that takes the request and never answers: UpdateFile waits up to 30 s for SHA256SUMS.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            Gui gui = Gui.Prepare();
            gui.Environment["http_proxy"] = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/";
            DateTime start = DateTime.Now;
            Dictionary<string, string> run = gui.Run(typeof(UpdateTests), nameof(BackWhileChecking), Update);
            silent.Stop();

            Assert.InRange(int.Parse(run["back after"]), 0, 10);
            Assert.Equal("pnlUpdate", run["shown"]);
            Assert.Equal("True", run["closed"]);
            Assert.InRange((DateTime.Now - start).TotalSeconds, 0, 20);
        }

        private static void Parameters(MainForm form)
        {
            IInstallationContext context = (IInstallationContext)typeof(MainForm).GetField("context", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            Gui.Report("referrer", context.InstallationConfiguration.Value);
            Gui.Report("shown", Gui.Shown(form));
        }

        [Fact]
        public void TheParametersFileGivesEditionVersionAndReferrerAndStartsTheUpdateUnlessItIsUnreadable()
        {
            Gui gui = Prepare();
            string file = Path.Combine(gui.AppDir, "wiParameters.json");
            StartTests.WriteParameters(file, new WiParameters { Edition = "Ess", Version = "7.1", Referrer = "partner-42" });
            Dictionary<string, string> run = gui.Run(typeof(UpdateTests), nameof(Parameters));
            Assert.Equal("Essential 7.1.0.0", run["context"]);
            Assert.Equal("partner-42", run["referrer"]);
            Assert.Equal("pnlUpdate", run["shown"]);

            File.WriteAllText(file, "no cipher text");
            run = gui.Run(typeof(UpdateTests), nameof(Parameters), "/ed=Pro", "/ver=6.2");
            Assert.Equal("Professional 6.2.0.0", run["context"]);
            Assert.Equal("pnlWelcome", run["shown"]);
            Assert.Contains("Error: System.", Log(gui));
            Assert.Contains("A.Utils.LoadParameters", Log(gui));
        }

        // ---- the rules, in this process (UpdateFile pumps WinForms messages: the tests run under xvfb) ----

        private static string Folder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "wi-update-" + Guid.NewGuid().ToString("N").Substring(0, 8))).FullName;
        }

        private static UpdateFile NewUpdate(string target)
        {
            UpdatePackage package = new UpdatePackage { Url = "http://localhost:" + Server.Port + "/updates/" + Installer, Version = new Version(7, 1, 0, 0), Language = "ko" };
            return new UpdateFile(package, new Telemetry(null, "Logs", true, Telemetry.LogFormatVersion.v1_0), target);
        }

        private static string Verify(string file)
        {
            string result = null;
            UpdateFile update = NewUpdate(file);
            update.SHA_Computation_Completed += (s, e) => result = e.Result;
            update.Verify();
            Assert.True(SpinWait.SpinUntil(() => result != null, 10000));
            return result;
        }

        [Fact]
        public void TheInstallerIsVerifiedAgainstTheReferenceChecksumBesideIt()
        {
            string file = Path.Combine(Folder(), Installer);
            File.WriteAllText(file, "abc");
            string abc = "ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad";
            Assert.Equal(abc, A.Utils.ComputeFileSha256(file));
            Assert.Equal(string.Empty, A.Utils.ComputeFileSha256(file + ".missing"));

            string reference = Path.Combine(Path.GetDirectoryName(file), "reference_ko.sha256");
            File.WriteAllText(reference, abc.ToUpperInvariant() + "\n");
            Assert.Equal("OK", Verify(file));
            File.WriteAllText(reference, Sha(new byte[] { 1 }));
            Assert.Contains("does not match", Verify(file));
        }

        private static string Download(string target)
        {
            string result = null;
            UpdateFile update = NewUpdate(target);
            update.Completed += (s, e) => result = "completed";
            update.Download_Aborted += (s, e) => result = e.Error == null ? "cancelled" : e.Error.GetType().Name;
            update.Start();
            Assert.True(SpinWait.SpinUntil(() => result != null, 30000));
            return result;
        }

        [Fact]
        public void APartFileIsResumedWithARangeRequestWhileThePublishedChecksumIsUnchangedElseDownloadedAfresh()
        {
            byte[] published = this.Publish(256 * 1024, 3);
            string target = Path.Combine(Folder(), Installer);
            File.WriteAllBytes(target + ".part", new byte[200 * 1024]);
            AutoResetEvent done = new AutoResetEvent(false);
            FileDownloader downloader = new FileDownloader(new Uri("http://localhost:" + Server.Port + "/updates/" + Installer), target + ".part");
            downloader.Completed += (s, e) => done.Set();
            downloader.Start();
            Assert.True(done.WaitOne(30000));
            Assert.Equal(new byte[200 * 1024].Concat(published.Skip(200 * 1024)), File.ReadAllBytes(target + ".part"));

            File.WriteAllBytes(target + ".part", published.Take(200 * 1024).ToArray());
            File.WriteAllText(target + ".sha256", Sha(published));
            Assert.Equal("completed", Download(target));
            Assert.Equal(published, File.ReadAllBytes(target));

            File.Delete(target);
            File.WriteAllBytes(target + ".part", new byte[200 * 1024]);
            File.WriteAllText(target + ".sha256", "checksum of an earlier version");
            Assert.Equal("completed", Download(target));
            Assert.Equal(published, File.ReadAllBytes(target));
            Assert.Equal(Sha(published), File.ReadAllText(target + ".sha256"));
        }

        [Fact]
        public void TheParametersFileIsDecryptedAndAnUnreadableParametersOrLicenceFileGivesEmptyOnes()
        {
            string folder = Folder();
            string file = Path.Combine(folder, "wiParameters.json");
            StartTests.WriteParameters(file, new WiParameters { Edition = "Pro", Version = "6.2", Referrer = "partner-42", WebInstallerMode = true });
            WiParameters read = A.Utils.LoadParameters(file);
            Assert.Equal(("Pro", "6.2", "partner-42", true), (read.Edition, read.Version, read.Referrer, read.WebInstallerMode));
            Assert.True(A.Utils.IsReady(read));

            File.WriteAllBytes(file, Enumerable.Range(0, 64).Select(i => (byte)i).ToArray());
            WiParameters empty = A.Utils.LoadParameters(file);
            Assert.Equal((null, null, null), (empty.Edition, empty.Version, empty.Referrer));
            Assert.False(A.Utils.IsReady(empty));

            Licence licence = A.Utils.ReadLicenseFile(Path.Combine(folder, "serviceAgent.json"), "AB12-CD34-EF56-GH78");
            Assert.Equal((null, null, null), (licence.ProductKey, licence.CustomerId, licence.ServiceKey));
        }
    }
}
