namespace uEye1.Defines
{
	/// <summary>
	/// Not flags-marked, but Force is a distinct bit meant to be ORed with Wait or DontWait;
	/// DontWait is zero.
	/// </summary>
	public enum DeviceParameter
	{
		/// <summary>
		/// wait until command has been sent
		/// </summary>
		Wait			= 0x0001,

		/// <summary>
		/// send command immediately
		/// </summary>
		DontWait		= 0x0000,

		/// <summary>
		/// force driver to bypass PELRIMEX camera manager
		/// </summary>
		Force			= 0x4000
	}
}
