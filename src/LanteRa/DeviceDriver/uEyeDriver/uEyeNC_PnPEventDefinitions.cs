using MelleVan.IDS.uEye.NET;

namespace LanteRa.DeviceDriver.uEyeDriver
{
    /// <summary>
    /// The camera events that the message page hands to uEyeDeviceDriver.PnP_ConnectionMode.
    /// </summary>
    public static class uEyeNC_PnPEventDefinitions
    {
        public const int ncuNEW_DEVICE = (int)IS.EVENT.NEW_DEVICE;
        public const int ncuRECONNECT_DEVICE = (int)IS.EVENT.DEVICE_RECONNECTED;
        public const int ncuREMOVED_NOT_YET = (int)IS.EVENT.DEVICE_REMOVAL;
        public const int ncuREMOVE_DEVICE = (int)IS.EVENT.DEVICE_REMOVED;
    }
}
