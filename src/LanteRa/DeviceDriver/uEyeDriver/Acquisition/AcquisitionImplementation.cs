namespace LanteRa.DeviceDriver.uEyeDriver.Acquisition
{
	/// <summary>
	/// Represents the available acquisition implementations
	/// </summary>
	public enum AcquisitionImplementation
	{
		/// <summary>
		/// Use the old <see cref="Deprecated"/> if you want to use the old implementation
		/// </summary>
		Deprecated,

		/// <summary>
		/// Use the <see cref="Default"/> if you want to use the blocking (and thus single threaded)
		/// implementation which was the case for connections which were connected in Freerun instead if Trigger mode
		/// </summary>
		Default
	}
}
