/*
 * Flash output settings held as plain fields, each tagged with the flash parameter it mirrors.
 */
namespace LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes
{
    public class CIO
    {
        public uint u32FlashMode;                   // IS_GET_FLASH_MODE
        public int u32CurrentFlashDelay;            // IS_FLASH_DELAY
        public uint u32CurrentFlashDuration;        // IS_FLASH_DURATION
        public int u32CurrentFlashDurationAuto;     // IS_FLASH_DURATION_AUTO
    }
}
