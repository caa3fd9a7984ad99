using System;

namespace uEye1.Defines
{
	[Flags]
	public enum AutoAbilityMode
	{
		// Shutter control active
		Shutter = 0x00000001,

		// Gain control active
		Gain = 0x00000002,

		// Whitebalance control active
		Whitebalance = 0x00000004,

		// Red channel whitebalance control active
		WbRedChannel = 0x00000008,

		// Green channel whitebalance control active
		WbGreenChannel = 0x00000010,

		// Blue channel whitebalance control active
		WbBlueChannel = 0x00000020,

		// Framerate control active
		Framerate = 0x00000040,

		// Sensor Shutter control active
		SensorShutter = 0x00000080,

		// Sensor Gain control active
		SensorGain = 0x00000100,

		// Sensor Autogain Shutter active ( deprecated in 4.20 )
		SensorGainShutter = 0x00000200,

		// Sensor Frame rate control active
		SensorFramerate = 0x00000400,

		// Sensor Whitebalance control active
		SensorWhitebalance = 0x00000800,

		// Sensor Autoshutter reference
		SensorAutoReference = 0x00001000,

		// Sensor Autoshutter/Autogain speed	
		SensorAutoSpeed = 0x00002000,

		// Sensor Autoshutter/Autogain hysteresis
		SensorAutoHysteresis = 0x00004000,

		// Sensor Autoshutter/Autogain skip frames
		SensorAutoSkipFrames = 0x00008000,

		/// <summary>
		/// These three have no comment; they continue the single-bit sequence so they can be
		/// combined with the others.
		/// </summary>
		SensorAutoContrastCorrection = 0x00010000,

		SensorAutoContrastFdtAoi = 0x00020000,

		SensorAutoBlacklightComp = 0x00040000
	}
}
