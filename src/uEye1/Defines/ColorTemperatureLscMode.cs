using System;

namespace uEye1.Defines
{
	/// <summary>
	/// Each illuminant is a separate bit, so a capabilities value can list several at once.
	/// </summary>
	[Flags]
	public enum ColorTemperatureLscMode
	{
		// AGL (corresponds to 2800 kelvin)
		AGL			= 0x00000001,

		// TL84 (corresponds to 4000 kelvin)
		TL84		= 0x00000002,

		// D50 (corresponds to 5000 kelvin)
		D50			= 0x00000004,

		// D65 (corresponds to 6500 kelvin)
		D65			= 0x00000008,
	}
}
