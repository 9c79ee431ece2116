using System;
using System.IO;

namespace A
{
	/// <summary>
	/// The service that records the installer's events and timings in its log folder.
	/// </summary>
	public sealed class Telemetry : IDisposable
	{
		private readonly IInstallationContext context;
		private readonly bool reinstall;
		private readonly LogFormatVersion version;
		private readonly string logFile;

		public Telemetry(IInstallationContext context, string folder, bool reinstall, LogFormatVersion version)
		{
			this.context = context;
			this.reinstall = reinstall;
			this.version = version;
			this.logFile = LogFileIn(folder);
		}

		public enum LogFormatVersion
		{
			v1_0
		}

		public enum TimingCategory
		{
			InitializeToTotalFinalize,
			ActivationToService,
			RegistrationToValidation,
			UPDATE_FILE_DOWNLOAD,
			UPDATE_FILE_VERIFICATION
		}

		public enum EventCategory
		{
			UserInput,
			Activation,
			Validation,
			Registration,
			UPDATE
		}

		public enum EventAction
		{
			Next,
			Previous,
			Cancel,
			Uninstall,
			Help,
			Preinstall,
			Check,
			Details,
			SendLogs,
			UPDATE_FILE_UP_TO_DATE,
			UPDATE_FILE_DOWNLOAD_START,
			UPDATE_FILE_DOWNLOAD_CANCELLED,
			UPDATE_FILE_DOWNLOAD_ERROR,
			UPDATE_FILE_DOWNLOAD_COMPLETE,
			UPDATE_FILE_VERIFICATION_START,
			UPDATE_FILE_VERIFICATION_ERROR,
			UPDATE_FILE_VERIFICATION_COMPLETE,
			UPDATE_FILE_SHA_VALID,
			UPDATE_FILE_SHA_INVALID,
			UPDATE_FILE_CREATION_COMPLETE
		}

		/// <summary>
		/// The telemetry log in a folder of the data folder.
		/// </summary>
		public static string LogFileIn(string folder)
		{
			return Path.Combine(Utils.DataFolder, folder, "telemetry.log");
		}

		/// <summary>
		/// The file the records are written to.
		/// </summary>
		public string LogFile
		{
			get { return this.logFile; }
		}

		/// <summary>
		/// Records the start (false) or the end (true) of a session.
		/// </summary>
		public void RecordSession(bool closing)
		{
			if (closing)
			{
				this.Write("session", "end");
				return;
			}

			this.Write("session", "start", this.version, this.reinstall ? "reinstall" : "install", this.context.EditionName, this.context.VersionNumber, this.context.Language);
		}

		public TimingEntry StartTimingEvent(TimingCategory category)
		{
			return new TimingEntry(category, DateTime.Now);
		}

		/// <summary>
		/// Records how long a timing ran; a timing that was never started is ignored.
		/// </summary>
		public void EndTimingEvent(TimingEntry timing)
		{
			if (timing != null)
			{
				this.Write("timing", timing.Category, (long)(DateTime.Now - timing.StartTime).TotalMilliseconds + " ms");
			}
		}

		public void WriteEvent(EventCategory category, EventAction action, WizardView.WizPanel panel)
		{
			this.Write("event", category, action, (int)panel);
		}

		public void WriteEvent(EventCategory category, ServerAnswer.StatusCode status, WizardView.WizPanel panel)
		{
			this.Write("event", category, status, (int)panel);
		}

		public void WriteEvent(Exception error, bool important)
		{
			this.Write(important ? "error!" : "error", error.Message);
		}

		public static Exception BuildLogEntry(string message)
		{
			return new Exception(message);
		}

		public void Dispose()
		{
			this.RecordSession(true);
		}

		private void Write(params object[] parts)
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(this.logFile));
				File.AppendAllText(this.logFile, DateTime.Now.ToString("s") + "\t" + string.Join("\t", parts) + Environment.NewLine);
			}
			catch (Exception ex)
			{
				Utils.Log("Telemetry not written: " + ex.Message);
			}
		}
	}
}
