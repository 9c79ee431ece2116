namespace A
{
  using System;

  /// <summary>
  /// The update notifier: records in the installer log and the telemetry how an update runs and how it ends.
  /// </summary>
  public sealed class UpdateNotifier : IDisposable
  {
    private readonly IInstallationContext context;
    private readonly Telemetry telemetry;
    private string running;
    private int reported;

    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateNotifier"/> class.
    /// </summary>
    /// <param name="context">
    /// The install context (edition, version and language of the update).
    /// </param>
    /// <param name="telemetry">
    /// The service that records timings and events.
    /// </param>
    public UpdateNotifier(IInstallationContext context, Telemetry telemetry)
    {
      this.context = context;
      this.telemetry = telemetry;
    }

    /// <summary>
    /// An update stage starts ("download", "verification").
    /// </summary>
    public void BeginStage(string stage)
    {
      this.running = stage;
      this.reported = -10;
      Utils.Log("Update " + stage + " of " + this.context.EditionName + " " + this.context.VersionNumber + " (" + this.context.Language + ") started");
    }

    /// <summary>
    /// Progress of the running stage, logged every 10 percent.
    /// </summary>
    public void ReportProgress(int percentage)
    {
      if (this.running != null && percentage / 10 != this.reported / 10)
      {
        this.reported = percentage;
        Utils.Log("Update " + this.running + ": " + percentage + "%");
      }
    }

    /// <summary>
    /// The update ended; a failure is also recorded in the telemetry.
    /// </summary>
    public void EndUpdate(bool success, string message)
    {
      string text = message ?? string.Empty;
      Utils.Log("Update " + (success ? "succeeded" : "failed") + (text.Length == 0 ? string.Empty : ": " + text));
      if (!success)
      {
        this.telemetry.WriteEvent(new Exception("/update-failed " + text.Substring(0, Math.Min(text.Length, 100))), false);
      }

      this.running = null;
    }

    /// <summary>
    /// An update still running when the installer closes was interrupted: that is recorded too.
    /// </summary>
    public void Dispose()
    {
      if (this.running != null)
      {
        this.EndUpdate(false, "interrupted during " + this.running);
      }
    }
  }
}
