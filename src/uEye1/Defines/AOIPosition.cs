using System;

namespace uEye1.Defines
{
    /// <summary>
    /// Flags for position
    /// </summary>
    public enum AOIPosition
    {
        //Uses absolute position values. This is the default flag
        Absolute = 0x10000000
    }
}
