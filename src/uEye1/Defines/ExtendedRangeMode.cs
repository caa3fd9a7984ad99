using System;

namespace uEye1.Defines
{
	// Extended Range modes
	public enum ExtendedRangeMode
	{
		// disable
		Off = 0,

		// enable 16 bit
		On = 1, 
	}
}
