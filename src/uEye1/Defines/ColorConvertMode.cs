using System;

namespace uEye1.Defines
{
	/// <summary>
	/// None is zero, so HasFlag(None) is always true; compare with None directly instead.
	/// </summary>
	[Flags]
	public enum ColorConvertMode
	{
		// No conversion
		None			= 0x00, //IS_CONV_MODE_NONE,

		// Software conversion
		Software		= 0x01, //IS_CONV_MODE_SOFTWARE,

		// 3x3 Software conversion
		Software3X3		= 0x02, //IS_CONV_MODE_SOFTWARE_3X3,

		// 5x5 Software conversion
		Software5X5		= 0x04, //IS_CONV_MODE_SOFTWARE_5X5,

		// DirectX conversion
		Hardware3X3		= 0x08, //IS_CONV_MODE_HARDWARE_3X3

		//IS_CONV_MODE_HARDWARE_5X5 is NOT supportet

		// OpenCL 3x3 conversion
		OpenCL3X3       = 0x20, //IS_CONV_MODE_OPENCL_3X3

		// OpenCL 5x5 conversion
		OpenCL5X5       = 0x40, //IS_CONV_MODE_OPENCL_5X5

		// JPEG decoding
		Jpeg			= 0x100, //IS_CONV_MODE_JPEG
	}
}
