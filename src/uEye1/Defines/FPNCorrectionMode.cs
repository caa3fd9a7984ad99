namespace uEye1.Defines
{
	// Fixed Pattern Noise Correction Modes
	public enum FPNCorrectionMode
	{
		// disable FPN correction
		Off		= 0x00,

		// enable FPN correction
		Hardware	= 0x01,
	}
}
