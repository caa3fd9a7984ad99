namespace uEye1.Defines
{
	// Board Types
	public enum BoardType
	{
		/// <summary>
		/// Falcon
		/// </summary>
		FALCON = 1,

		// Eagle
		EAGLE	= 2,

		// Falcon2
		FALCON2 = 3,

		// Falcon (equals to FALCON2 )
		FALCON_PLUS = 7,

		// Falcon Quattro 
		FALCON_QUATTRO = 9,

		// Falcon Dual
		FALCON_DUO = 10,

		// Eagle Quattro
		EAGLE_QUATTRO = 11,

		// Eagle Dual 
		EAGLE_DUO	= 12,

		// Usb (defaults to Usb_ME)
		Usb = 0x40, // CAMERA_TYPE_USB_UI12x0x,

		// Usb 1220x-SE/RE
		Usb_SE = 0x40, // CAMERA_TYPE_USB_UI12SE_RE,

		// Usb 1220x-SE/RE
		Usb_RE = 0x40, // CAMERA_TYPE_USB_UI12SE_RE,

		// Usb 1550-ME
		Usb_ME = 0x41, // CAMERA_TYPE_USB_UI15ME,

		// Usb 1510-LE
		Usb_LE = 0x42, // CAMERA_TYPE_USB_UI15LE,

		// Usb 5240/5340-XS
		Usb_XS = 0x43, // CAMERA_TYPE_USB_UI53xx_XS,

		// Usb 155x-ML
		Usb_ML = 0x45, // CAMERA_TYPE_USB_UI15_ML,

		// Usb 3105-LE
		Usb3_LE = 0x62, // CAMERA_TYPE_USB3_UI33LE,

		// Usb 3105-CP
		Usb3_CP = 0x64,  // CAMERA_TYPE_USB3_U3105_UI31XXCP,

		// Usb 3105-ML
		Usb3_ML = 0x65, // CAMERA_TYPE_USB3_U3105_UI31xxML

		// Ethernet (defaults to Eth_HE)
		Eth				= 0x80, // CAMERA_TYPE_ETH_UI122x_UI154x,

		// Ethernet 122xx-HE
		Eth_HE			= 0x80,	// CAMERA_TYPE_ETH_UI122x_UI154x,

		// Ethernet 154xx-HE
        Eth_SE          = 0x81, // CAMERA_TYPE_ETH_UI148x_SE,

		/// <summary>
		/// Shares 0x81 with Eth_SE, so the two names are indistinguishable at run time and ToString
		/// returns either.
		/// </summary>
		Eth_RE			= 0x81, // CAMERA_TYPE_ETH_UI148x_SE,

		// Ethernet 12xx-CP
		Eth_CP			= 0x84, // CAMERA_TYPE_ETH_UI12xx_CP,

		// Ethernet 3180-CP8
		Eth_SEP			= 0x86, // CAMERA_TYPE_ETH_UI31_UI52,

		/// <summary>
		/// Shares 0x86 with Eth_SEP; a switch cannot have separate cases for both.
		/// </summary>
		Eth_REP			= 0x86, // CAMERA_TYPE_ETH_UI31_UI52,

		// Ethernet 3088
		Eth_LEET		= 0x87, // CAMERA_TYPE_ETH_UI308x

		// Ethernet
		Eth_TE			= 0x88
	}
}
