using System;

namespace uEye1.Defines
{
	/// <summary>
	/// High bits meant to be ORed onto a device ID; with 0x8000 the ID must stay below that bit to
	/// avoid a clash.
	/// </summary>
	[Flags]
	public enum DeviceEnumeration
	{
		/// <summary>
		/// the current camera will be used for opening
		/// </summary>
		UseDeviceID			= 0x8000,

		/// <summary>
		/// a camera in starter firmware state will be used/upload it
		/// </summary>
		AllowStarterFwUpload = 0x10000
	}
}
