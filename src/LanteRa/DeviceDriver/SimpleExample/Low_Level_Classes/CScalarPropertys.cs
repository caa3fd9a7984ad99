/*
 * Image-adjustment values such as channel gains, black level, gamma and colour temperature, stored
 * as plain integers with no defaults, so unset fields read 0.
 */
namespace LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes
{
    public class CScalarPropertys
    {
        public int s32MasterGain;
        public int s32RedGain;
        public int s32GreenGain;
        public int s32BlueGain;

        public int s32GainBoost;                        // pic745IE
        public int s32BlacklevelOffset;                 // pic640
        public int s32BlacklevelMode;                   // pic745IE
        public int s32WhiteBalance;

        public int s32Gamma;
        public int s32EdgeEnhancement;
        public int s32Farbtemperatur;                   // pic745IE
    }
}
