using uEye = MelleVan.IDS.uEye.NET;

namespace LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes
{
    /// <summary>
    /// The ranges in the comments are not enforced here. Mode, type and kelvin are unsigned, so a
    /// negative number in the XML makes CreateInstance return null.
    /// </summary>
    public class CWhitebalance
    {
        public int s32RedOffset;        // red offset (lens)
        public int s32BlueOffset;       // blue offset (lens)
        public int s32MinimumGain;      // minimum gain
        public int s32MaximumGain;      // maximum gain
        public int s32Speed;            // regulation speed 1 - slow, 100 - fast
        public int s32Hysteresis;       // hysteresis 0 .. 25
        public int s32Skipframes;       // skipframes between each correction step 0..10 
        public uint u32Mode;            // Mode

        public uint u32Type;            // Typ des Modus
        public uint u32Kelvin;          // Farbtemperatur
    }
}
