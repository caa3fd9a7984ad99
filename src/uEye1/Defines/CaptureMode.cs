using System;

namespace uEye1.Defines
{
	// Capture Types
	[Flags]
	public enum CaptureMode
	{
		// free running
		Freerun					= 0x00000001,

		// trigger and stop
		Single					= 0x00000002,

		// software trigger and stop
		TriggerSoftwareSingle	= 0x00000010,

		// software trigger and live
		TriggerSoftwareContinuous = 0x00000020,

		// hardware trigger and stop
		TriggerHardwareSingle	= 0x00000100,

		// hardware trigger and live
		TriggerHardwareContinuous = 0x00000200,
	}
}
