namespace uEye1.Defines
{
	// Camera status entries
	public enum CameraStatus
	{
		// number of external trigger events
		ExternTriggerEventCount	= 0,

		// number of FIFO overruns
		FiFoOverrunCount		= 1,

		// number of sequences
		SequenceCount			= 2,

		// size of a sequence
		SequenceSize			= 4,

		// external reference voltage mode
		ExternalVrefMode		= 18,

		// wait timeout
		WaitTimeout				= 19,

		// missed triggers
		TriggerMissed			= 20,

		// last capture error
		LastCaptureError		= 21,

		// parameter set 1
		ParameterSet1			= 22,

		// parameter set 2
		ParameterSet2			= 23,

		// standby
		Standby					= 24,

		// standby supported
		StandbySupported		= 25,

		// number of queued image events
		QueuedImageEventCount	= 26,

		// extended parameter
		ParameterExt			= 27
	}
}
