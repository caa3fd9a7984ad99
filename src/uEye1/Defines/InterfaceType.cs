namespace uEye1.Defines
{
	// Connection Types
	public enum InterfaceType
	{
		// Usb
		Usb				= uEye1.Defines.CameraType.Usb,

		// Usb 3.0
		Usb3				= 0x60,

		// Ethernet
		Eth				= uEye1.Defines.CameraType.Eth
	}
}
