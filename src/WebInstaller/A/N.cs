namespace A
{
  using System;

  /// <summary>
  /// The update notifier: records in the installer log and the telemetry how an update runs and how it ends.
  /// </summary>
  public sealed class N : IDisposable
  {
    private readonly CT context;
    private readonly V telemetry;
    private string running;
    private int reported;

    /// <summary>
    /// Initializes a new instance of the <see cref="N"/> class.
    /// </summary>
    /// <param name="context">
    /// The install context (edition, version and language of the update).
    /// </param>
    /// <param name="telemetry">
    /// The service that records timings and events.
    /// </param>
    public N(CT context, V telemetry)
    {
      this.context = context;
      this.telemetry = telemetry;
    }

    /// <summary>
    /// An update stage starts ("download", "verification").
    /// </summary>
    public void G(string stage)
    {
      this.running = stage;
      this.reported = -10;
      Utils.Log("Update " + stage + " of " + this.context.EditionName + " " + this.context.VersionNumber + " (" + this.context.Language + ") started");
    }

    /// <summary>
    /// Progress of the running stage, logged every 10 percent.
    /// </summary>
    public void T(int percentage)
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
    public void G(bool success, string message)
    {
      string text = message ?? string.Empty;
      Utils.Log("Update " + (success ? "succeeded" : "failed") + (text.Length == 0 ? string.Empty : ": " + text));
      if (!success)
      {
        this.telemetry.G(new Exception("/update-failed " + text.Substring(0, Math.Min(text.Length, 100))), false);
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
        this.G(false, "interrupted during " + this.running);
      }
    }
  }
}
