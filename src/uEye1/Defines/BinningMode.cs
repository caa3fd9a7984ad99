using System;

namespace uEye1.Defines
{
	// Binning flags
	[Flags]
	public enum BinningMode
	{
		// vertical, binning factor 2
		Vertical2X		= 0x00000001,

		// horizontal, binning factor 2
		Horizontal2X	= 0x00000002,

		// vertical, binning factor 4
		Vertical4X		= 0x00000004,

		// horizontal, binning factor 4
		Horizontal4X	= 0x00000008,

		// vertical, binning factor 3
		Vertical3X		= 0x00000010,

		// horizontal, binning factor 3
		Horizontal3X	= 0x00000020,

		// vertical, binning factor 5
		Vertical5X		= 0x00000040,

		// horizontal, binning factor 5
		Horizontal5X	= 0x00000080,

		// vertical, binning factor 6
		Vertical6X		= 0x00000100,

		// horizontal, binning factor 6
		Horizontal6X	= 0x00000200,

		// vertical, binning factor 8
		Vertical8X		= 0x00000400,

		// horizontal, binning factor 8
		Horizontal8X	= 0x00000800,

		// vertical, binning factor 16
		Vertical16X		= 0x00001000,

		// horizontal, binning factor 16
		Horizontal16X	= 0x00002000,

		// disable binning
		Disable			= 0x00000000,

		// (internal use only)
		Color			= 0x00000001,

		// (internal use only)
		Mono			= 0x00000002
	}
}
