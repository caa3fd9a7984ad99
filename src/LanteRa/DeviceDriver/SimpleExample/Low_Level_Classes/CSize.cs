using uEye = MelleVan.IDS.uEye.NET;

namespace LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes
{
    /// <summary>
    /// The _Horizontal and _Vertikal fields hold counts of available modes, while the _Mode fields
    /// hold the one currently chosen. Keep the two apart.
    /// </summary>
    public class CSize
    {
        public int s32XPosAOI;
        public int s32YPosAOI;
        public int s32WidthAOI;
        public int s32HeightAOI;

        public int s32Subsampling_Horizontal;   // Das ist die Anzahl der Horizontalen subsampling Modes.
        public int s32Subsampling_Vertikal;     // Einzahl der vertikalen subsampling Modes.
        public int s32Subsampling_Mode;         // Das ist der aktuell eingestellte Subsampling Mode

        public int s32Binning_Horizontal;       // Das ist die Anzahl der Horizontalen Binning Modes.
        public int s32Binning_Vertikal;         // Einzahl der vertikalen Binning Modes.
        public int s32Binning_Mode;             // Das ist der aktuell eingestellte Binning Mode
    }
}
