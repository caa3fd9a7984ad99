using System;

namespace uEye1.Defines
{
	// Sensor Bit Depths
	[Flags]
	public enum SensorBitDepth
	{
		// invalid
		Auto			= 0x00000000,

		// 8 bit sensor
		Bit8			= 0x00000001,

		// 10 bit sensor
		Bit10			= 0x00000002,

		// 12 bit sensor
		Bit12			= 0x00000004,
	}
}
