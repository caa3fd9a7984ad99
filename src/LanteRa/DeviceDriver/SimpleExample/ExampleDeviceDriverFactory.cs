/*
 * Provides an attribute-marked factory whose one method returns a new device driver built by
 * ExampleDeviceDriver.
 */
namespace LanteRa.DeviceDriver.SimpleExample
{
    using LanteRa.BaseTypes.DeviceDriver;
    [NcDeviceDriverFactoryAttribute()]
    public class ExampleDeviceDriverFactory
    {
       public INcDeviceDriver CreateInstance()
        {
            try
            {
                // Any exception from creation is rethrown to the caller, not handled here.
                return ExampleDeviceDriver.CreateInstance(); 
            }
            catch (System.Exception exception)
            {
                throw exception;
            }
        }
    }
}
