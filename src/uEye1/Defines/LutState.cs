namespace uEye1.Defines
{
	// LUT States
	public enum LutState
	{
		// inactive
		Inactive			= 0,

		// not supported
		NotSupported		= 1,

		// hardware LUT
		HardwareLut			= 0x0200 | 0x0010,

		// hardware gamma
		HardwareGamma		= 0x0100 | 0x0010,

		// hardware LUT and gamma
		HardwareLutAndGamma	= 0x0200 | 0x0010 | 0x0100,

		// software LUT
		SoftwareLut			= 0x0200 | 0x0020,

		// software gamma
		SoftwareGamma		= 0x0100 | 0x0020,

		// software LUT and gamma
		SoftwareLutAndGamma	= 0x0200 | 0x0020 | 0x0100
	}
}
