using System;

namespace uEye1.Defines
{
	// Render Operation Effect Modes
	[Flags]
	public enum RopEffectMode
	{
		// no effect
		MirrorNone					= 0x00000000,

		// up down
		UpDown						= 0x00000008,

		// up down odd
		UpDown_Odd					= 0x00000010,

		// up down even
		UpDown_Even					= 0x00000020,

		// left right
		LeftRight					= 0x00000040
	}
}
