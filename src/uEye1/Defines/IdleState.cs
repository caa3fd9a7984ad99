using System;

namespace uEye1.Defines
{
    /// <summary>
    /// AC and DC are separate bits; None is zero.
    /// </summary>
    [Flags]
    public enum IdleState
    {
        None = 0,

        AC = 0x0001,
        DC = 0x0002
    }
}
