namespace LanteRa.DeviceDriver.uEyeDriver.Acquisition
{
	/// <summary>
	/// Represents the possible states of the asynchronous acquisition
	/// </summary>
	public enum AsyncStatus
	{
		/// <summary>
		/// image data is valid for use
		/// </summary>
		IMAGE_DATA_IS_VALID,

		/// <summary>
		/// transfer is running
		/// </summary>
		PENDING,

		/// <summary>
		/// there is no transfer running
		/// </summary>
		IDLE,

		/// <summary>
		/// the last transfer was aborted, the image data may be corrupt
		/// </summary>
		INVALID
	}
}
