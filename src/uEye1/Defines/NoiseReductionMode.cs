namespace uEye1.Defines
{
	// Noise Reduction Modes
	public enum NoiseReductionMode
	{
		// disable noise reduction
		Off = 0x00,

		// enable adaptive noise reduction
		Adaptive = 0x01
	}
}
