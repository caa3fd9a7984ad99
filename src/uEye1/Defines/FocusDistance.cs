using System;

namespace uEye1.Defines
{
	// Focus Distances
	[Flags]
	public enum FocusDistance
	{
		/// <summary>
		/// no TI communication
		/// </summary>
		None	= 0,

		/// <summary>
		/// focus on near lens
		/// </summary>
		Near	= 0x00000001,

		/// <summary>
		/// focus on far lens
		/// </summary>
		Far		= 0x00000002,

		/// <summary>
		/// focus mode on macro positon
		/// </summary>
		Macro	= 0x00000004
	}
}
