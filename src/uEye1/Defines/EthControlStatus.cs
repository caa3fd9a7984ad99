using System;

namespace uEye1.Defines
{
	/// <summary>
	/// Backed by uint because ToBeRemoved uses the top bit, which would not fit in a signed int.
	/// </summary>
	[Flags]
	public enum EthControlStatus : uint
	{
		/// <summary>
		/// there is a control channel available
		/// </summary>
		Available = 0x1,

		/// <summary>
		/// control channel accessible by the current nic (but probably not in the same subnet)
		/// </summary>
		Accessible1 = 0x2,

		/// <summary>
		/// control channel is in the same subnet than the current nic
		/// </summary>
		Accessible2 = 0x4,

		/// <summary>
		/// control channel is using the persistent ip configuration
		/// </summary>
		PersistentIpUsed = 0x10,

		/// <summary>
		/// device is compatible to nic (speed, duplex etc.)
		/// </summary>
		Compatible = 0x20,

		/// <summary>
		/// the nic is running its dhcp client because there is no dhcp server available
		/// </summary>
		AdapterOnDhcp = 0x40,

		/// <summary>
		/// set if all flags Available, Accessible2, Compatible and PersistentIPUsed are set
		/// </summary>
		SetupOk = 0x80,

		/// <summary>
		/// device is about going to be unpaired
		/// </summary>
		UnpairingInProgress = 0x100,

		/// <summary>
		/// device is about going to be paired
		/// </summary>
		ParingInProgress = 0x200,

		/// <summary>
		/// the control connection is established and a data stream is opened
		/// </summary>
		Paired = 0x1000,

		/// <summary>
		/// this host is controlling the device
		/// </summary>
		Opened = 0x4000,

		/// <summary>
		/// device is ready for firmware upload (starter firmware)
		/// </summary>
		FirmwareUploadStarter = 0x00010000,

		/// <summary>
		/// device is ready for firmware upload (runtime firmware)
		/// </summary>
		FirmwareUploadRuntime = 0x00020000,

		/// <summary>
		/// device is booting after firmware upload
		/// </summary>
		Rebooting = 0x00100000,

		/// <summary>
		/// device is saying it is ready for booting
		/// </summary>
		BootBoostEnabled = 0x01000000,

		/// <summary>
		/// device is really ready for booting
		/// </summary>
		BootBoostActive = 0x02000000,

		/// <summary>
		/// device is initialized
		/// </summary>
		Initialized	= 0x08000000,

		/// <summary>
		/// device is going to be deleted (removed from device list on GD_UpdateDeviceList())
		/// </summary>
		ToBeDeleted = 0x40000000,

		/// <summary>
		/// device is going to be emoved (RemoveFromList() call pending)
		/// </summary>
		ToBeRemoved = 0x80000000
	}
}
