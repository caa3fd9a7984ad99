using System;

namespace uEye1.Defines
{
	// AOI sequence modes
	[Flags]
	public enum AOISequenceMode
	{
		// index the AOI sequence list
		IndexAoi_1 = 0x00000000,
		/// <summary>
		/// The first index is zero and the others are single bits, so combining them with OR
		/// selects several list entries, but the first cannot be tested as a bit.
		/// </summary>
		IndexAoi_2 = 0x00000001,
		IndexAoi_3 = 0x00000002,
		IndexAoi_4 = 0x00000004,
	}
}
