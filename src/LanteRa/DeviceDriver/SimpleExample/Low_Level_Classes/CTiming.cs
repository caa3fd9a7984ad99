/*
 * Current value plus allowed minimum and maximum for pixel clock, exposure and frame rate; nothing
 * here keeps the current value inside its range.
 */
using uEye = MelleVan.IDS.uEye.NET;

namespace LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes
{
    public class CTiming
    {
        // Pixelclock
        public int s32Pixelclock ;
        public int s32MinPixelclock;
        public int s32MaxPixelclock;

        // Exposure (belichtungszeit)
        public double f64Exposure;
        public double f64MinExposure;
        public double f64MaxExposure;

        // Framerate
        public double f64Framerate;
        public double f64MinFramerate;
        public double f64MaxFramerate;
    }
}
