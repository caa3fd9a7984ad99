using uEye = MelleVan.IDS.uEye.NET;

namespace LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes
{
    /// <summary>
    /// The timeout is in milliseconds but the trigger delay is in microseconds.
    /// </summary>
    public class CTrigger
    {
        public int s32Timeout;              // Software-Trigger Kamera nach s32_Timeout Millisekunden > 0, 0 = aus    
        public int s32ExternalTrigger;      // External Trigger Mode IS_SET_TRIGGER_HI_LO etc.
        public int s32TriggerDelay;         // Verzögerungszeit beim External Trigger in &#181;s
    }
}
