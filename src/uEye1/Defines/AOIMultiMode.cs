namespace uEye1.Defines
{
    // AOI Multi Mode flags
    public enum AOIMultiMode
    {
        // enable AOI Multi Mode for X- and Y-axes
        MultiModeAxes = 1,
    }
}
