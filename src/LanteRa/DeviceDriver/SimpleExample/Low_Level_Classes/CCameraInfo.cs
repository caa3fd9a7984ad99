using uEye = MelleVan.IDS.uEye.NET;

namespace LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes
{
    /// <summary>
    /// Its fields are public, so XmlSerializer uses each field name as the XML element name.
    /// Renaming a field makes older settings strings leave that field at its default.
    /// </summary>
    public class CCameraInfo
    {
        // Infos von der Kamera (UEye_CAMINFO)
        public string strSerialNumber;          // Seriennummer der Kamera.
        public string strTypeName;              // Type der Kamera.
        public int    s32FrameSizeX;            // Vollbreite des Kamerachips.
        public int    s32FrameSizeY;            // Vollhöhe des Kamerachips.
        public long   s64uEyeCameraID;          // uEye ID der Kamera(Nummer im Computer obwohl mehrere Kameras angeschlossen sind)
        public long   s64uEyeSensorID;          // uEye Sensor-ID der Kamera.
        public long   s64uEyeDeviceID;          // uEye Device-ID der Kamera.
        public int    s32Hersteller;            // 1: IDS -> IDSInsterfaces.dll
                                                // 2: SUWA -> IDSInterfaces.dll, falls Greenline GT1290
                                                // 3: sonstige -> GrabberInterfaces.dll, falls Greenline GT1290
        public bool   bShutterType;             // {GLOBAL, ROLLING}
    }
}
