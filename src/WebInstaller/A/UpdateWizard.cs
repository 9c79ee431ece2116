namespace A
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.IO;
  using System.Net;
  using System.Threading;
  using System.Windows.Forms;
  using ixbeVel;
  using WebInstaller;
    using WebInstaller.Localization;

    /// <summary>
    /// The Update wizard panel (/reinstall): downloads the product installer of the install context and verifies it.
    /// </summary>
    public sealed class UpdateWizard : WizardView
  {
    private readonly Dictionary<WizardView.WizPanel, Panel> panels;
    private readonly UpdateNotifier notifier;
    private readonly Telemetry telemetry;
    private readonly Action saveLicence;
    private readonly Action closeForm;
    private WizardView.WizPanel currentPanel;
    private volatile UpdateFile updateFile;
    private AbortableWebClient checksumClient;
    private string target;
    private string shaResult;

    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateWizard"/> class.
    /// </summary>
    /// <param name="form">The setup wizard.</param>
    /// <param name="licence">The licence.</param>
    /// <param name="client">The licence/account client.</param>
    /// <param name="context">The install context: installer URL, version and language of the update.</param>
    /// <param name="notifier">The update notifier.</param>
    /// <param name="telemetry">The service that records timings and events.</param>
    /// <param name="saveLicence">Saves the licence once the update is verified.</param>
    /// <param name="closeForm">Closes the installer.</param>
    public UpdateWizard(IWizardForm form, Licence licence, UserManager client, IInstallationContext context, UpdateNotifier notifier, Telemetry telemetry, Action saveLicence, Action closeForm)
      : base(form)
    {
      this.Licence = licence;
      this.UserManager = client;
      this.Context = context;
      this.notifier = notifier;
      this.telemetry = telemetry;
      this.saveLicence = saveLicence;
      this.closeForm = closeForm;
      this.panels = form.GetPanels();
      this.currentPanel = WizardView.WizPanel.NullPanel;
    }

    /// <summary>
    /// Next: shows the Update panel first, then starts the update; a failure panel retries.
    /// </summary>
    /// <returns>Always true: the wizard ends through closeForm once the update is verified.</returns>
    public override bool Next()
    {
      switch (this.currentPanel)
      {
        case WizardView.WizPanel.NullPanel:
          this.ShowPanel(WizardView.WizPanel.Update);
          break;
        case WizardView.WizPanel.Update:
          this.StartUpdate();
          break;
        case WizardView.WizPanel.Prepare:
        case WizardView.WizPanel.Parameters:
          this.Retry();
          break;
      }

      return true;
    }

    /// <summary>
    /// Back: cancels a running update and returns to the Update panel.
    /// </summary>
    public override bool Back()
    {
      switch (this.currentPanel)
      {
        case WizardView.WizPanel.Completed:
          this.Stop();
          this.notifier.EndUpdate(false, "cancelled by the user");
          this.ShowPanel(WizardView.WizPanel.Update);
          break;
        case WizardView.WizPanel.Prepare:
        case WizardView.WizPanel.Parameters:
        case WizardView.WizPanel.StopService:
          this.ShowPanel(WizardView.WizPanel.Update);
          break;
      }

      return true;
    }

    /// <summary>
    /// Check (btnPrepareCheck, btnParametersCheck): retries the update from a failure panel.
    /// </summary>
    public override void Retry()
    {
      if (this.currentPanel == WizardView.WizPanel.Prepare || this.currentPanel == WizardView.WizPanel.Parameters)
      {
        this.StartUpdate();
      }
    }

    public override void Dispose()
    {
      this.Stop();
    }

    public override WizardView.WizPanel CurrentPanel
    {
      get
      {
        return this.currentPanel;
      }
    }

    private void StartUpdate()
    {
      this.Stop();
      this.shaResult = null;
      this.Form.GetProgressBar("prgCompleted").Value = 0;
      this.Form.GetLabel("lblCompletedMessage").Text = L10n.GetString("register_lblDownloadDescr");
      this.ShowPanel(WizardView.WizPanel.Completed);
      this.notifier.BeginStage("download");

      UpdatePackage package = new UpdatePackage { Url = this.Context.InstallerURL, Version = this.Context.VersionNumber, Language = this.Context.Language };
      UpdateFile update = null;
      try
      {
        if (string.IsNullOrEmpty(package.Url))
        {
          throw new InvalidOperationException("no installer URL for " + this.Context.EditionName + " " + this.Context.VersionNumber);
        }

        this.target = Path.Combine(Utils.DownloadFolder, Path.GetFileName(new Uri(package.Url).AbsolutePath));
        this.checksumClient = new AbortableWebClient();
        update = new UpdateFile(package, this.telemetry, this.checksumClient, this.target);
        update.ProgressChanged += this.OnProgressChanged;
        update.Completed += this.OnDownloadCompleted;
        update.Download_Aborted += this.OnDownloadAborted;
        update.SHA_Computation_Completed += this.OnShaComputed;
        update.Verification_Completed += this.OnVerificationCompleted;
        this.updateFile = update;
      }
      catch (Exception e)
      {
        this.Fail(WizardView.WizPanel.Parameters, e.Message);
        return;
      }

      // Start reads the published checksums (up to 30 s) while it pumps window messages with DoEvents. It runs on its own
      // thread: the window stays responsive, and a window closed meanwhile is closed by Application.Run's own loop (on Mono
      // a main window closed inside DoEvents loses its quit message and the program never ends).
      Thread thread = new Thread(() => this.Run(update));
      thread.IsBackground = true;
      thread.Name = "UpdateFile.Start";
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
    }

    private void Run(UpdateFile update)
    {
      try
      {
        update.Start();
      }
      catch (Exception e)
      {
        this.Post(update, () => this.Fail(WizardView.WizPanel.Parameters, e.Message));
      }

      // Back or Close stopped this update while Start ran: a download it started meanwhile stops too.
      if (this.updateFile != update)
      {
        update.Dispose();
      }
    }

    private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      this.Post(sender, () =>
      {
        this.Form.GetProgressBar("prgCompleted").Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
        this.notifier.ReportProgress(e.ProgressPercentage);
      });
    }

    private void OnDownloadCompleted(object sender, AsyncCompletedEventArgs e)
    {
      this.Post(sender, () =>
      {
        this.Form.GetProgressBar("prgCompleted").Value = 0;
        this.Form.GetLabel("lblCompletedMessage").Text = "내려받은 설치 파일을 확인하는 중입니다. 잠시 기다려 주십시오.";
        this.notifier.BeginStage("verification");
        try
        {
          this.WriteReference();
        }
        catch (Exception error)
        {
          this.Fail(WizardView.WizPanel.StopService, error.Message);
          return;
        }

        this.updateFile.Verify();
      });
    }

    private void OnDownloadAborted(object sender, AsyncCompletedEventArgs e)
    {
      this.Post(sender, () =>
      {
        if (e.Cancelled)
        {
          return;
        }

        WebException error = e.Error as WebException;
        bool offline = error != null && error.Response == null;
        this.Fail(offline ? WizardView.WizPanel.Prepare : WizardView.WizPanel.Parameters, e.Error == null ? "download failed" : e.Error.Message);
      });
    }

    private void OnShaComputed(object sender, ShaComputingCompletedEventArgs e)
    {
      this.Post(sender, () => this.shaResult = e.Result);
    }

    private void OnVerificationCompleted(object sender, AsyncCompletedEventArgs e)
    {
      this.Post(sender, () =>
      {
        if (e.Error != null || !StringComparer.OrdinalIgnoreCase.Equals(this.shaResult, "OK"))
        {
          this.Fail(WizardView.WizPanel.StopService, e.Error != null ? e.Error.Message : this.shaResult);
          return;
        }

        this.Stop();
        this.notifier.EndUpdate(true, this.Context.InstallerURL);
        this.saveLicence();
        this.closeForm();
      });
    }

    /// <summary>
    /// The verification checks the installer against the reference file "reference_(language).sha256" beside it (FileChecker);
    /// that reference is the checksum published in SHA256SUMS, which UpdateFile keeps as "(installer).sha256" once the
    /// download or the file found matches it. Written afresh each time, so that a reference left by an earlier version
    /// does not refuse the new one.
    /// </summary>
    private void WriteReference()
    {
      string published = File.ReadAllText(this.target + ".sha256").Trim();
      File.WriteAllText(Path.Combine(Path.GetDirectoryName(this.target), "reference_" + this.Context.Language + ".sha256"), published);
    }

    /// <summary>
    /// Shows a failure panel: Prepare (no connection) and Parameters (download failed) retry, StopService offers to send the logs.
    /// </summary>
    private void Fail(WizardView.WizPanel panel, string message)
    {
      this.Stop();
      this.notifier.EndUpdate(false, message);
      if (panel == WizardView.WizPanel.Parameters)
      {
        this.Form.GetLabel("lblParametersCheck").Text = L10n.GetString("webinstaller_NoInternetWiDownloadFail");
        this.Form.GetLabel("lblParameter").Text = L10n.GetString("register_lblNoInternetWiDescrDownloadFail");
      }
      else if (panel == WizardView.WizPanel.StopService)
      {
        this.Form.GetLabel("lblStopServiceIntroduction").Text = "업데이트 실패";
        this.Form.GetLabel("lblStopServiceInstruction").Text = "내려받은 설치 파일을 확인하지 못했습니다. [로그 보내기]를 클릭해 로그를 보내 주세요.";
        this.Form.GetLabel("lblStopServiceStatus").Text = message;
        this.Form.GetButton("btnSendLogs").Enabled = true;
      }

      this.ShowPanel(panel);
    }

    /// <summary>
    /// Runs a handler of the update on the UI thread, unless the update it comes from was stopped meanwhile.
    /// </summary>
    private void Post(object sender, Action action)
    {
      Action guarded = () =>
      {
        if (sender != null && sender == this.updateFile)
        {
          action();
        }
      };
      Form form = this.Form.GetForm();
      if (!form.InvokeRequired)
      {
        guarded();
        return;
      }

      try
      {
        form.BeginInvoke(guarded);
      }
      catch (InvalidOperationException)
      {
        // The window is gone: nothing to show any more.
      }
    }

    private void Stop()
    {
      UpdateFile update = this.updateFile;
      this.updateFile = null;
      if (update == null)
      {
        return;
      }

      update.ProgressChanged -= this.OnProgressChanged;
      update.Completed -= this.OnDownloadCompleted;
      update.Download_Aborted -= this.OnDownloadAborted;
      update.SHA_Computation_Completed -= this.OnShaComputed;
      update.Verification_Completed -= this.OnVerificationCompleted;
      this.checksumClient.Abort();
      update.Dispose();
    }

    /// <summary>
    /// Shows a wizard panel and hides the others.
    /// </summary>
    private void ShowPanel(WizardView.WizPanel panel)
    {
      foreach (KeyValuePair<WizardView.WizPanel, Panel> entry in this.panels)
      {
        entry.Value.Visible = entry.Key == panel;
      }

      this.panels[panel].BringToFront();
      this.currentPanel = panel;
    }
  }
}
