using System;

namespace uEye1.Defines
{
	// Color Modes
	[Flags]
	public enum SensorColorMode
	{
		// invalid
		Invalid			= 0x00000000,

		// monochrome
		Monochrome		= 0x00000001,

		// bayer pattern
		Bayer			= 0x00000002,

		// cbycry pattern
		CBYCRY			= 0x00000004,

		/// <summary>
		/// Next single-bit format after CBYCRY, combinable with the other capability bits.
		/// </summary>
		Jpeg = 0x00000008
	}
}
