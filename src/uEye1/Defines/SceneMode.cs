using System;

namespace uEye1.Defines
{
    // Scene Modes
    [Flags]
    public enum SceneMode
    {
        /// <summary>
        /// Invalid is zero; the gap at 32 is intentional numbering, so values are not contiguous.
        /// </summary>
        Invalid = 0,

        // Auto mode
        Automatic = 1,

        // Portait mode
        Portrait = 2,

        // Sunny mode
        Sunny = 4,

        // Entertainment mode
        Entertainment = 8,

        // Night mode
        Night = 16,

        // Sports mode
        Sports = 64,

        // Landscape mode
        Landscape = 128
    }
}
