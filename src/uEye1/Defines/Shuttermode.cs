using System;

namespace uEye1.Defines
{
	// Shutter modes
	[Flags]
	public enum Shuttermode
	{
		// shutter type: rolling shutter
		Rolling				= 0x00000001,

		// shutter type: global shutter
		Global				= 0x00000002,

		// can be used in addition with rolling shutter
		RollingGlobalStart  = 0x00000040,

		// alternative timing setting for imx249 global shutter cameras
		GlobalAlternativeTiming = 0x00000080
	}
}
