namespace uEye1.Defines
{
	// Auto Feature "do activate" flags ( deprecated )
	public enum ActivateMode
	{
		// disable
		Disable = 0,

		// enable
		Enable = 1,

		// enable once
		Once = 2,
	}
}
