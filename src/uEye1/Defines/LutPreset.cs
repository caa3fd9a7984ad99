namespace uEye1.Defines
{
	// LUT Modes
	public enum LutPreset
	{
		// no change
		Identity = 0,

		// invert
		Negative = 1,

		// glow 1
		Glow1 = 2,

		// glow 2
		Glow2 = 3,

		// astro 1
		Astro1 = 4,

		// rainbow 1
		Rainbow1 = 5,

		// basic 
		Map1 = 6,

		// hot
		Hot = 7,

		// sepic
		Sepic = 8,

		// only red
		OnlyRed = 9,

		// only green
		OnlyGreen = 10,

		// only blue
		OnlyBlue = 11
	}
}
