using System;

namespace uEye1.Defines
{
	/// <summary>
	/// Enable and EnableNormal share bit 0x1, and Disable is zero, so test Disable by equality.
	/// </summary>
	[Flags]
	public enum ColorCorrectionMode
	{
		// disable
		Disable				= 0x00000000,

		// enable
		Enable				= 0x00000001,

		// same as "is_EnableColorCorrection() = TRUE"
		EnableNormal		= 0x00000001,

		// enable with blue/green boost in low range
		EnableBG40Enhanced	= 0x00000002,

		// enhanced hq mode, saturation is increased linear
		EnableHqEnhanced	= 0x00000004,

		// enable visible light machine for ir cameras
		IrAutomatic			= 0x00000080
	}
}
