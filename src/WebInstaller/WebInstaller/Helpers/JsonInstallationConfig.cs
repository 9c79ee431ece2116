/*
 * Holds installer configuration values as six public string properties that any caller can read or
 * set.
 */
using System;

namespace WebInstaller.Helpers
{
	public class JsonInstallationConfig
	{
		/// <summary>
		/// Every property starts as an empty string, so a new instance holds no nulls until a
		/// caller assigns one.
		/// </summary>
		public JsonInstallationConfig()
		{
			this.Version = string.Empty;
			this.Circuit = string.Empty;
			this.Referrer = string.Empty;
			this.GACID = string.Empty;
			this.InitLicenceKey = string.Empty;
			this.InitEmail = string.Empty;
		}

		public string Version { get; set; }

		public string Circuit { get; set; }

		public string Referrer { get; set; }

		public string GACID { get; set; }

		public string InitLicenceKey { get; set; }

		public string InitEmail { get; set; }
	}
}
