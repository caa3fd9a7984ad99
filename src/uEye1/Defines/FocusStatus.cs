using System;

namespace uEye1.Defines
{
	/// <summary>
	/// Status bits; Focused, Focusing, Timeout and Cancel are separate bits, so test each with a
	/// mask.
	/// </summary>
	[Flags]
	public enum FocusStatus
	{
		/// <summary>
		/// An error has occurred during the automatic focus
		/// </summary>
		Error	= 0x00000001,

		/// <summary>
		/// The focus operation is finished successfully.
		/// </summary>
		Focused	= 0x00000002,

		/// <summary>
		/// The automatic focus operation is currently running
		/// </summary>
		Focusing = 0x00000004,

		/// <summary>
		/// The automatic focus operation was terminated due to a timeout
		/// </summary>
		Timeout	= 0x00000008,

		/// <summary>
		/// The automatic focus operation was terminated by the user.
		/// </summary>
		Cancel	= 0x00000010
	}
}
