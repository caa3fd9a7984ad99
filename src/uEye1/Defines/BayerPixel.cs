namespace uEye1.Defines
{
	// pixels in raw bayer mode
	public enum BayerPixel
	{
		// R
		Red = 0,

		// G
		Green = 1,

		// B
		Blue = 2,
	}
}
