namespace ixbeVel.localization
{
	/// <summary>
	/// Fixed texts of the installer's utilities.
	/// </summary>
	public static class UtilityTexts
	{
		public const string Error = "Error: ";

		public const string Hyphen = "-";

		public const string HardwareKey = "x4";

		public const string SolroTo = "SolroTo";

		public const string ctp = "ctp";
	}
}
