using System;
using System.IO;
using System.Web.Script.Serialization;

namespace A
{
	/// <summary>
	/// The run-time installation context.
	/// </summary>
	public interface IInstallationContext : IDisposable
	{
		string Referrer { get; }

		string InstallLocation { get; }

		string Language { get; }

		string LicenceFile { get; }

		string LicenceKey { get; }

		string HelpUrl { get; }

		Settings Settings { get; }

		Version VersionNumber { get; }

		InstallationConfiguration InstallationConfiguration { get; }

		string EditionName { get; }

		string BaseUrl { get; }

		string InstallerURL { get; }
	}

	/// <summary>
	/// The installation configuration (referrer) given on the command line or in the parameters file.
	/// </summary>
	public sealed class InstallationConfiguration
	{
		private string value = string.Empty;

		public void SetValue(string configuration)
		{
			this.value = configuration ?? string.Empty;
		}

		public string Value
		{
			get { return this.value; }
		}

		// How a configuration splits into a prefix and a suffix cannot be read from the code: both stay empty.
		public string Prefix
		{
			get { return string.Empty; }
		}

		public string Suffix
		{
			get { return string.Empty; }
		}
	}

	/// <summary>
	/// Keys of the context's string table.
	/// </summary>
	public enum ContextStringKey
	{
	}

	public sealed class WizardEventArgs : EventArgs
	{
	}

	/// <summary>
	/// The service agent's settings, kept beside its licence in the installation folder.
	/// </summary>
	public sealed class Settings
	{
		private readonly string path;

		public Settings()
		{
		}

		public Settings(string path)
		{
			this.path = path;
			try
			{
				if (File.Exists(path))
				{
					Settings saved = new JavaScriptSerializer().Deserialize<Settings>(File.ReadAllText(path));
					this.ProductKey = saved.ProductKey;
					this.CustomerId = saved.CustomerId;
					this.ServiceId = saved.ServiceId;
					this.Directory = saved.Directory;
				}
			}
			catch (Exception ex)
			{
				Utils.Log("Settings not loaded: " + ex.Message);
			}
		}

		public string ProductKey { get; set; }

		public string CustomerId { get; set; }

		public string ServiceId { get; set; }

		public string Directory { get; set; }

		public void SaveServiceId(string serviceId)
		{
			this.ServiceId = serviceId;
			this.Save();
		}

		public void SaveDirectory(string directory)
		{
			this.Directory = directory;
			this.Save();
		}

		private void Save()
		{
			try
			{
				File.WriteAllText(this.path, new JavaScriptSerializer().Serialize(this));
			}
			catch (Exception ex)
			{
				Utils.Log("Settings not saved: " + ex.Message);
			}
		}
	}
}

// Namespaces that InstallationContext.cs imports and that hold nothing it uses.
namespace imBuilder
{
}

namespace ixbeVel.WebInstaller
{
}

namespace WebInstaller.Theme
{
}
