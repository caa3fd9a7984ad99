namespace uEye1.Defines
{
    // Log Modes
    public enum LogMode
    {
        //log mode factory setting
        Factory = 0,

        // log off
        Off = 1,

        //log manual linear 0-100
        Manual = 2,

        //log auto
        Auto = 3,
    }
}
