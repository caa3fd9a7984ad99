/*
 * Acquisition state flags that the message page updates when frames or connection events arrive.
 */
namespace LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes
{
    public class CAquisitionMode
    {
        public bool bFreeRun = false;
        public bool bFrame_Ready = false;
        public int s32ConnectionState = (int)IS.INIT;
        public int s32Frame_Error = 0;
    }
}
