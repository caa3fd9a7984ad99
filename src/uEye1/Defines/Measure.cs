namespace uEye1.Defines
{
	// Measure Information
	public enum Measure
	{
		// AOI measure preset 1 
		AoiPreset1 = 1,
	}
}
