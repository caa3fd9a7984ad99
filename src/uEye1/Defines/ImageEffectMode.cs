namespace uEye1.Defines
{
    // Image Effect Modes
    public enum ImageEffectMode
    {
        // disable
        Disable = 0x00,

        // enable sepia effect
        Sepia = 0x01,

        // enable monochrome effect
        Monochrome = 0x02,

        // enable negative effect
        Negative = 0x03,

        // enable crosshair effect
        Crosshair = 0x04,
    }
}
