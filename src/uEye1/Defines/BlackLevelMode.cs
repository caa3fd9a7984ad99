namespace uEye1.Defines
{
	// black level modes
	public enum BlackLevelMode
	{
		// black level settings invalid
		Invalid		= 0,

		// black level enabled
		Enable		= 1,

		// BlackLevelOffset is used
		Offset		= 32
	}
}
