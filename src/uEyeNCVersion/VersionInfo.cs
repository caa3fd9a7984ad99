// Version information for x64 uEye device driver
namespace uEyeNCVersion
{
	/// <summary>
	/// All members are compile-time constants, so any assembly that reads them keeps the values
	/// from its own build and must be rebuilt to see changes here.
	/// </summary>
	public static class VersionInfo {
		public const string sBeta = "";
		public const string sArch = "x64";
		public const string sIuEyeVersion = "0";
		public const string sProductVersion = "6.1.8.0";
		public const string sCompileTimeApi = "4.95.1.0";

		public const string sFileVersion = "4.95.1.0";
		public const string sProductName = "x64 uEyeNC 6 Device Driver ";
		public const string sTitle = "NC 6.1 device driver for uEye Cameras";
		public const string sCopyright = "Copyright " + "\u00a9" + " 2011 - 2022 Example Camera Works";
		public const string sTrademark = "uEye" + "\u00ae" + " is a registered trademark of Example Camera Works";
		public const string sCompany = "Example Camera Works";
		public const string sDescription = "This dll implements an interface for PELRIMEX uEye cameras";
		public const string sConfiguration = "";
		public const string sCulture = "";
        /// <summary>
        /// Follows sCompileTimeApi whenever that constant changes.
        /// </summary>
        public const string sDigitalDeviceDriver = "uEye device driver " + sCompileTimeApi;
	}
}
