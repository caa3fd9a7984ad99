namespace uEye1.Defines
{
	/// <summary>
	/// Sequential codes, not bits; Off is zero.
	/// </summary>
	public enum MultiIntegrationMode
	{
		Off             = 0x00,

		// Software, no external hardware control
		Software        = 0x01,

		// Hardware, controlled by GPIO1
		Gpio1           = 0x02,

		// Hardware, controlled by GPIO2
		Gpio2           = 0x03
	}
}
