namespace uEye1.Defines
{
	// LUT Modes
	public enum LutMode
	{
		// factory default
		Default		= 0,

		// force hardware implementation
		ForceHardware	= 1,

		// force software implementation
		ForceSoftware	= 2,
	}
}
