/*
 * Names RGB color spaces with their white points, each on its own bit.
 */
using System;

namespace uEye1.Defines
{
	/// <summary>
	/// Flags lets members combine with bitwise OR.
	/// </summary>
	[Flags]
	public enum ColorTemperatureRgbMode
	{
		// sRGB/D50
		SRGB_D50		= 0x00000001,

		// sRGB/D65
		SRGB_D65		= 0x00000002,

		// CIE-RGB/E
		CIE_RGB_E		= 0x00000004,

		// ECI-RGB/D50
		ECI_RGB_D50		= 0x00000008,

		// AdobeRGB/D65
		ADOBE_RGB_D65	= 0x00000010    
	}
}
