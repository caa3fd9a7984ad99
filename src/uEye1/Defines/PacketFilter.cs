namespace uEye1.Defines
{
	/// <summary>
	/// Sequential codes from most permissive to most restrictive; do not combine them.
	/// </summary>
	public enum PacketFilter
	{
		// pass all packets 
		PassAll = 0x00,

		// block all ueye packets 
		BlockUEGET = 0x01,

		// block all packets 
		BlockAll = 0x02,
	}
}
