namespace uEye1.Defines
{
	// Scaler Modes
	public enum SensorScalerMode
	{
		/// <summary>
		/// Available and Enable both equal 0x0001, so one name stands for capability when queried
		/// and for the switch when set.
		/// </summary>
		None			= 0,

		// available flag
		Available		= 0x0001,

		// enable scaling
		Enable			= 0x0001,

		// enable anti aliasing
		AntiAliasing	= 0x0002
	}
}
