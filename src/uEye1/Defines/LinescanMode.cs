using System;

namespace uEye1.Defines
{
	// Linescan/Precision Timing modes
	[Flags]
	public enum LinescanMode
	{
		// divides the minimal frame time by 2
		Fast	= 0x00000004,

		// recalculates the number of timer ticks to those of the current frame rate
		Number	= 0x00000008
	}
}
