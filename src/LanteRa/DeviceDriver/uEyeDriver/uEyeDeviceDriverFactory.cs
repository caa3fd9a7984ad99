/*
 * Supplies driver instances by returning the result of uEyeDeviceDriver.CreateInstance as an
 * INcDeviceDriver.
 */
using LanteRa.BaseTypes.DeviceDriver;
using System;

namespace LanteRa.DeviceDriver.uEyeDriver
{
    [NcDeviceDriverFactory]
    public class uEyeDeviceDriverFactory
    {
        public INcDeviceDriver CreateInstance()
        {
            // Any exception from creation is rethrown to the caller rather than handled here.
            try
            {
                return uEyeDriver.uEyeDeviceDriver.CreateInstance();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
