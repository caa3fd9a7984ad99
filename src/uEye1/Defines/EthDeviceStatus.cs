using System;

namespace uEye1.Defines
{
	/// <summary>
	/// Unsigned backing is needed for RuntimeFirmwareError at 0x80000000.
	/// </summary>
	[Flags]
	public enum EthDeviceStatus : uint
	{
		/// <summary>
		/// device is ready to operate
		/// </summary>
		ReadyToOperate			= 0x00000001,

		/// <summary>
		/// there is no compatible nic for current ip testing (manual or by loaded ip config from one of the ip config sources) 
		/// </summary>
		TestingIpCurrent		= 0x00000002,

		/// <summary>
		/// there is no adapter with compatible subnet for current ip
		/// </summary>
		TestingIpPersistent		= 0x00000004,

		/// <summary>
		/// if there is no nic in the range populated by auto ip
		/// </summary>
		TestingIpRange			= 0x00000008,

		/// <summary>
		/// current ip is inapplicable
		/// </summary>
		InapplicableIpCurrent	= 0x00000010,

		/// <summary>
		/// persistent ip is inapplicable
		/// </summary>
		InapplicableIpPersistent= 0x00000020,

		/// <summary>
		/// ip settings of auto ip range are inapplicable
		/// </summary>
		InapplicableIpRange		= 0x00000040,

		/// <summary>
		/// device not paired
		/// </summary>
		Unpaired				= 0x00000100,

		/// <summary>
		/// device is paring or getting paired
		/// </summary>
		PairingInProgress		= 0x00000200,

		/// <summary>
		/// device is paired 
		/// </summary>
		Paired					= 0x00000400,

		/// <summary>
		/// device is running at 100Mbps only
		/// </summary>
		Force100MBPS			= 0x00001000,

		/// <summary>
		/// device has no control channel (no comport)
		/// </summary>
		NoComport				= 0x00002000,

		/// <summary>
		/// starter firmware is currently beeing uploaded
		/// </summary>
		ReceivingFirmwareStarter= 0x00010000,

		/// <summary>
		/// runtime firmware is currently beeing uploaded
		/// </summary>
		ReceivingFirmwareRuntime= 0x00020000,

		/// <summary>
		/// device is not supporting the local runtime firmware
		/// </summary>
		InapplicableFirmwareRuntime= 0x00040000,

		/// <summary>
		/// device is not supporting the local starter firmware
		/// </summary>
		InapplicableFirmwareStarter= 0x00080000,

		/// <summary>
		/// device is rebooting currently with runtime firmware
		/// </summary>
		RebootingFirmwareRuntime= 0x00100000,

		/// <summary>
		/// device is rebooting currently with starter firmware
		/// </summary>
		RebootingFirmwareStarter= 0x00200000,

		/// <summary>
		/// device is rebooting currently with failsafe firmware
		/// </summary>
		RebootingFirmwareFailsafe= 0x00400000,

		/// <summary>
		/// the cameras runtime firmware reports an error
		/// </summary>
		RuntimeFirmwareError		= 0x80000000
	}
}
