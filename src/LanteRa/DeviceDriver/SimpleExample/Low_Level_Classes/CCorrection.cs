/*
 * Holds the hot-pixel correction mode as a single integer setting.
 */
using uEye = MelleVan.IDS.uEye.NET;

namespace LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes
{
    public class CCorrection
    {
        public int s32HotpixelMode;
    }
}
