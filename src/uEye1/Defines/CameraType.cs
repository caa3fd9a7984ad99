namespace uEye1.Defines
{
	// Camera Types
	public enum CameraType
	{
		// generic Usb
		Usb				= 0x40,// CAMERA_TYPE_USB_UI12x0x,

		// Usb 1220x-SE
		Usb_SE			= 0x40, // CAMERA_TYPE_USB_UI12SE_RE,

		// Usb 1220x-RE
		Usb_RE			= 0x40, // CAMERA_TYPE_USB_UI12SE_RE,

		// Usb 1220x-ME
		Usb_ME			= 0x41, // CAMERA_TYPE_USB_UI15ME,

		// Usb 1220x-LE
		Usb_LE			= 0x42, // CAMERA_TYPE_USB_UI15LE,

		// Usb 1220x-ML
		Usb_ML			= 0x45, // CAMERA_TYPE_USB_UI15_ML,

		// Usb 6xx5
		Usb3_CP		= 0x64, // CAMERA_TYPE_USB3_U3105_UI31XXCP

		// Usb 3105-MN
		Usb3_ML		= 0x65, // CAMERA_TYPE_USB3_U3105_UI31xxML

		// Usb 3105-LE
		Usb3_LE		= 0x62, // CAMERA_TYPE_USB3_UI33LE

		// generic Ethernet
		Eth			= 0x80, // CAMERA_TYPE_ETH_UI122x_UI154x,

		// Ethernet 122xx-HE
		Eth_HE		= 0x80,	// CAMERA_TYPE_ETH_UI122x_UI154x,

		// Ethernet 1x8x-SE
		Eth_SE		= 0x81, // CAMERA_TYPE_ETH_UI148x_SE,

		/// <summary>
		/// Duplicate of Eth_SE's value; comparisons cannot tell them apart.
		/// </summary>
		Eth_RE		= 0x81, // CAMERA_TYPE_ETH_UI148x_SE,

		// Ethernet 12xx-CP
		Eth_CP		= 0x84, // CAMERA_TYPE_ETH_UI12xx_CP,

		// Ethernet 3177-x8xx-CP
		Eth_SEP		= 0x86, // CAMERA_TYPE_ETH_UI31_UI52,

		/// <summary>
		/// Duplicate of Eth_SEP's value.
		/// </summary>
		Eth_REP		= 0x86, // CAMERA_TYPE_ETH_UI31_UI52,

		// Ethernet 3088
		Eth_LEET	= 0x87, // CAMERA_TYPE_ETH_UI308x

		// Ethernet
		Eth_TE      = 0x88
	}
}
