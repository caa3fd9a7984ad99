using System;

namespace uEye1.Defines
{
	// Hotpixel Correction Modes
	[Flags]
	public enum HotpixelCorrectionMode
	{
		// disable
		Disabled			= 0x00000000,

		// correct sensor hotpixels
		SensorCorrection	= 0x00000001,

		// correct camera hotpixels
		CameraCorrection	= 0x00000002,

		// correct software hotpixels
		SoftwareCorrection	= 0x00000004
	}
}
