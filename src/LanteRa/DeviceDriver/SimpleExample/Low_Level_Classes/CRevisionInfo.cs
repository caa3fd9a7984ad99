namespace LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes
{
    /// <summary>
    /// Hardware and firmware identification values as plain fields. A missing XML element leaves a
    /// field at zero.
    /// </summary>
    public class CRevisionInfo
    {
        // Die Daten dienen zur Identifikation der Kamerahardware und -firmware
        public int s32Size;             // Größe der Struktur in Bytes = sizeof(UEYE_REVISON_INFO)
        public int s32Sensor;           // Sensor-PCB
        public int s32Cypress;          // Cypress-PCB
        public long s64Blackfin;        // Blackfin-DSP
        public int s32DspFirmware;      // uEye Firmware-Release-Datum in der Form: TagMonatJahr4Nibbles,z.B. 2008 09 19 -> 0x08091349
        public int s32USB_Board;
        public int s32Sensor_Board;
        public int s32Processing_Board;
        public int s32Memory_Board;
        public int s32Housing;
        public int s32Filter;
        public int s32Timing_Board;
        public int s32Product;
    }
}
