using System;

namespace uEye1.Defines
{
	/// <summary>
	/// Display modes are bits; Mono and Bayer are modifiers combined with a base mode such as DiB.
	/// </summary>
	[Flags]
	public enum DisplayMode
	{
		// offscreen DIB
		DiB		= 0x00000001,

		// Direct3D - Direct3D 5.0 or higher required
		Direct3D	= 0x00000004,

		// OpenGL
		OpenGL		= 0x00000008,

		// offscreen mono mode
		Mono		= 0x00000800,

		// offscreen Bayer mode
		Bayer		= 0x00001000,
	}
}
