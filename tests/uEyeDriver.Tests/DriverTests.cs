/*
 * Exercises the driver only through INcDeviceDriver, the way the host calls it: driver-wide
 * queries go through ControlDriver, and device queries go through ControlDevice after Host.Open.
 * Results are checked in two ways: by the data the driver hands back, and by reading the uEye
 * camera object behind an open device. Each device test closes its cameras in finally, so the
 * shared static device table is free for the next test. Failures are checked by the boolean result
 * plus the code GetLastError reports, so each error check must follow straight after the failing
 * call.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using LanteRa.BaseTypes.DeviceDriver;
using Xunit;
using static uEyeDriver.Tests.Host;
using Code = LanteRa.BaseTypes.DeviceDriver.NcDeviceControlSelectionCodeInfo;
using DriverCode = LanteRa.BaseTypes.DeviceDriver.NcDeviceDriverControlSelectionCodeInfo;

namespace uEyeDriver.Tests
{
    /// <summary>The driver's jobs as the host calls them, on the simulated cameras.</summary>
    public class DriverTests
    {
        /// <summary>
        /// Calls ControlDriver with a fresh null dataEx and returns data as the ref call left it.
        /// Callers pass an input object in data for setter codes. A false result fails the test,
        /// with the last error text as the message.
        /// </summary>
        private static object Control(DriverCode code, object data = null)
        {
            object dataEx = null;
            Assert.True(Driver.ControlDriver(code, ref data, ref dataEx), LastError());
            return data;
        }

        /// <summary>
        /// Host picks the factory with Single over the types carrying
        /// NcDeviceDriverFactoryAttribute. A second marked type would therefore make Host's static
        /// setup throw and fail every test, not only this one.
        /// </summary>
        [Fact]
        public void FactoryFoundByAttributeCreatesTheDriver()
        {
            Assert.Equal("uEyeDeviceDriverFactory", FactoryType.Name);
            Assert.NotNull(Driver);
        }

        /// <summary>
        /// Each getter returns its value through data. The setter codes without payload, and the
        /// codes 9001 through 9005, only have to report success.
        /// </summary>
        [Fact]
        public void ControlDriverGivesTheDriverInformation()
        {
            Assert.Equal(new Version("4.95.1.0"), Control(DriverCode.ncdcGetDriverVersion));
            Assert.IsAssignableFrom<Image>(Control(DriverCode.ncdcGetDriverLogo));
            Assert.IsAssignableFrom<Image>(Control(DriverCode.ncdcGetDriverBillboard));
            Assert.Equal("DeviceDriverName.chm", Control(DriverCode.ncdcGetDriverHelpfileName));
            // The index, filter strings and default extensions are compared as separate values and
            // arrays, so the order of the two filters matters.
            Assert.Equal(2, Control(DriverCode.ncdcGetFileFilterIndex));
            Assert.Equal(new[] { "Ini-File(*ini)", "XML-Document(*chrx)" }, Control(DriverCode.ncdcGetFileFilter));
            Assert.Equal(new[] { "INI", "CHRX" }, Control(DriverCode.ncdcGetFileFilterDefaultExt));
            Control(DriverCode.ncdcGetDriverAboutDialogSupport);
            Control(DriverCode.ncdcSetMessageNotification);
            Control(DriverCode.ncdcGetDeviceSubDevicesThroughDeviceDriver);
            // A HostListener serves as the PnP sink here; this test reads none of its lines.
            Control(DriverCode.ncdcSetPnPEventNotification, new HostListener());
            for (int code = 9001; code <= 9005; code++)
                Control((DriverCode)code);
        }

        /// <summary>
        /// Order matters: the event log is set first, so that the rejected code 9006 leaves a
        /// warning in it. Only afterwards is a wrong object type passed, which affects the calls
        /// after it.
        /// </summary>
        [Fact]
        public void ControlDriverRejectsWrongEventLogAndUnsupportedCodes()
        {
            var log = new HostListener();
            Control(DriverCode.ncdcSetLibraryEventLogAccess, log);
            // The boxed Int32 42 in data serves twice: as an ignored payload for the unknown code,
            // and as the wrong object type for the event-log setter.
            object data = 42, dataEx = null;
            Assert.False(Driver.ControlDriver((DriverCode)9006, ref data, ref dataEx));
            Assert.Equal(NcDeviceDriverError.ncDrvNotCompatible, LastErrorCode());
            // The warning is matched by the prefix HostListener.AddWarning writes and by the code
            // number in its text, not by exact wording.
            Assert.Contains(log.Lines, l => l.StartsWith("warning ") && l.Contains("9006"));

            Assert.False(Driver.ControlDriver(DriverCode.ncdcSetLibraryEventLogAccess, ref data, ref dataEx));
            NcDeviceDriverError error;
            string message;
            // GetLastError itself returns true, and the message names the type it received, Int32.
            Assert.True(Driver.GetLastError(out error, out message));
            Assert.Equal(NcDeviceDriverError.ncDrvWrongObjectType, error);
            Assert.Contains("Int32", message);
            int before = log.Lines.Count;
            Control(DriverCode.ncdcGetDriverVersion);
            Assert.Equal(before, log.Lines.Count);   // the wrong object switched logging off
        }

        /// <summary>
        /// The expected values show the alias as name plus serial with spaces replaced by
        /// underscores. For example, Sim Cam 1280 C and 4103000001 give Sim_Cam_1280_C_4103000001.
        /// Index 0 is the color camera and index 1 the mono camera.
        /// </summary>
        [Fact]
        public void DevicesAreListedWithTheirAliases()
        {
            int count;
            Assert.True(Driver.GetDeviceCount(out count));
            Assert.Equal(2, count);
            string alias, name, serial;
            Assert.True(Driver.GetDeviceInfo(0, out alias, out name, out serial));
            Assert.Equal(new[] { ColorAlias, "Sim Cam 1280 C", "4103000001" }, new[] { alias, name, serial });
            Assert.True(Driver.GetDeviceInfo(1, out alias, out name, out serial));
            Assert.Equal(MonoAlias, alias);
        }

        /// <summary>
        /// The width 640 confirms the alias reached the mono camera. A second CloseDevice on the
        /// same id must then fail with ncDrvDeviceCloseFailed.
        /// </summary>
        [Fact]
        public void OpenByAliasAndClose()
        {
            int id = Open(MonoAlias);
            Assert.Equal(640, Device(id, Code.ncdcGetFrameSizeX));
            Assert.True(Driver.CloseDevice(id), LastError());
            Assert.False(Driver.CloseDevice(id));
            Assert.Equal(NcDeviceDriverError.ncDrvDeviceCloseFailed, LastErrorCode());
        }

        /// <summary>
        /// Checks that a failed open disturbs neither the result code nor an already open camera.
        /// It also checks that repeated failures do not fill the device table: after the loop, a
        /// valid alias still opens and reaches the mono camera.
        /// </summary>
        [Fact]
        public void UnknownAliasFailsAlsoAfterAnotherCameraOpened()
        {
            int id;
            Assert.False(Driver.OpenDevice("No_Such_Camera_1", out id));
            Assert.Equal(NcDeviceDriverError.ncDrvDeviceOpenFailed, LastErrorCode());

            int opened = Open(ColorAlias);
            Assert.False(Driver.OpenDevice("No_Such_Camera_2", out id));
            Assert.Equal(NcDeviceDriverError.ncDrvDeviceOpenFailed, LastErrorCode());
            // The open color device still answers with its own width of 1280 after the failed
            // open.
            Assert.Equal(1280, Device(opened, Code.ncdcGetFrameSizeX));
            Driver.CloseDevice(opened);

            for (int attempt = 0; attempt < 24; attempt++)          // as many as the device table holds
                Assert.False(Driver.OpenDevice("No_Such_Camera_3", out id));
            int again = Open(MonoAlias);
            Assert.Equal(640, Device(again, Code.ncdcGetFrameSizeX));
            Driver.CloseDevice(again);
        }

        /// <summary>
        /// Round trip through the settings XML and an INI file. Each step is checked by reading
        /// gamma straight from the camera object, not through the driver.
        /// </summary>
        [Fact]
        public void SettingsXmlResetExportAndImport()
        {
            int id = Open(ColorAlias);
            try
            {
                string xml = (string)Device(id, Code.ncdcGetDefaultSettingsXmlDocumentString, "");
                Assert.Contains("<CCameraParameters", xml);

                // Between takes the text after <s32Gamma> up to the next '<', so the replace swaps
                // the whole current value. For example, <s32Gamma>100</s32Gamma> becomes
                // <s32Gamma>160</s32Gamma>.
                Device(id, Code.ncdcSetCameraParameter, xml.Replace("<s32Gamma>" + Between(xml, "<s32Gamma>", "<"), "<s32Gamma>160"));
                Assert.Equal(160, Camera(id).SetGamma((int)uEye.IS_GET_CMD.IS_GET_GAMMA));

                // ncdcSetSimulationParameters must move gamma away from the 160 just set, so an
                // inequality check is enough.
                Device(id, Code.ncdcSetSimulationParameters);
                Assert.NotEqual(160, Camera(id).SetGamma((int)uEye.IS_GET_CMD.IS_GET_GAMMA));

                string file = Path.Combine(Path.GetTempPath(), "uEyeDriverTests.ini");
                Camera(id).SetGamma(150);
                Device(id, Code.ncdcExportSettingsAsFile, file);
                // Gamma is changed to 110 between export and import, so reading 150 afterwards
                // proves the value came from the file.
                Camera(id).SetGamma(110);
                Device(id, Code.ncdcImportSettingsFromFile, file);
                Assert.Equal(150, Camera(id).SetGamma((int)uEye.IS_GET_CMD.IS_GET_GAMMA));
                // The file is deleted only when every check before this passes; a failed run
                // leaves it in the temp folder.
                File.Delete(file);
            }
            finally { Driver.CloseDevice(id); }
        }

        /// <summary>
        /// Returns the text between the first start marker and the next end marker after it. For
        /// example, Between("&lt;a&gt;5&lt;", "&lt;a&gt;", "&lt;") gives "5".
        /// </summary>
        private static string Between(string text, string start, string end)
        {
            int from = text.IndexOf(start) + start.Length;
            return text.Substring(from, text.IndexOf(end, from) - from);
        }

        /// <summary>
        /// Opens both cameras at once so that color and mono answers can be compared in one test.
        /// finally closes both even when an assertion fails.
        /// </summary>
        [Fact]
        public void CameraFormat()
        {
            int color = Open(ColorAlias), mono = Open(MonoAlias);
            try
            {
                Assert.Equal(NcCameraDeviceColorTypeInfo.Color, Device(color, Code.ncdcGetFormatColor));
                Assert.Equal(NcCameraDeviceColorTypeInfo.Monochrome, Device(mono, Code.ncdcGetFormatColor));
                Assert.Equal(NcCameraDevicePixelDataTypeInfo.BitDepth08, Device(mono, Code.ncdcGetFormatData));
                // The sizes are boxed and compared as an object array, so the driver must return
                // Int32 values; 640 as a long would not match.
                Assert.Equal(new object[] { 640, 480 }, new[] { Device(mono, Code.ncdcGetFrameSizeX), Device(mono, Code.ncdcGetFrameSizeY) });
                Assert.Equal(NcCameraDeviceScanTypeInfo.Misc, Device(color, Code.ncdcGetScanType));
                Assert.Equal(NcCameraDeviceBusTypeInfo.Misc, Device(color, Code.ncdcGetBusYpe));
                Assert.Equal(1, Device(color, Code.ncdcGetAvailableBufferCount));
                Assert.Equal(true, Device(color, Code.ncdcGetDefectPixelsSupport));
                Assert.Equal(string.Empty, Device(color, Code.ncdcSetDefectPixelJsonDocumentString, "{}"));
                Assert.Equal(string.Empty, Device(color, Code.ncdcConvertDeviceImageData, new byte[1]));
            }
            finally { Driver.CloseDevice(mono); Driver.CloseDevice(color); }
        }

        /// <summary>
        /// Runs once per acquisition mode. finally sets the mode back to Default before closing.
        /// </summary>
        [Theory]
        [InlineData("Default")]
        [InlineData("Deprecated")]
        public void AcquireSynchronouslyAndAsynchronously(string mode)
        {
            int id = Open(ColorAlias);
            try
            {
                Property(id, Code.ncdcSetDevicePropertyValue, "AcquisitionMode", mode);
                Assert.Equal(mode, Property(id, Code.ncdcGetDevicePropertyCurrentValue, "AcquisitionMode"));

                // Frame sizes the buffer as width times height times 3 bytes; a 640 x 480 camera,
                // for example, needs 921600 bytes. A non-zero byte afterwards shows a frame was
                // copied in.
                byte[] image = Frame(id);
                Device(id, Code.ncdcDigitizeSynchronous);
                Device(id, Code.ncdcGetImageFrame, image);
                Assert.Contains(image, b => b != 0);

                byte[] async = Frame(id);
                Device(id, Code.ncdcBeginDigitizeAsynchronous);
                // The state is read straight after Begin and must already be IMAGE_DATA_IS_VALID,
                // so the driver must have a frame by the time this query returns.
                Assert.Equal(NcCameraDeviceDigitizeAsynchronousStateInfo.IMAGE_DATA_IS_VALID, Device(id, Code.ncdcGetDigitizeAsynchronousState));
                Device(id, Code.ncdcGetImageFrame, async);
                Device(id, Code.ncdcCompleteDigitizeAsynchronous);
                Assert.Contains(async, b => b != 0);

                // An abort straight after a begin must leave live video stopped, which
                // HasVideoStarted reports as 0.
                Device(id, Code.ncdcBeginDigitizeAsynchronous);
                Device(id, Code.ncdcAbortDigitizeAsynchronous);
                int started = 0;
                Camera(id).HasVideoStarted(ref started);
                Assert.Equal(0, started);
            }
            finally
            {
                Property(id, Code.ncdcSetDevicePropertyValue, "AcquisitionMode", "Default");
                Driver.CloseDevice(id);
            }
        }

        /// <summary>
        /// The color camera waits for a trigger while the mono camera delivers frames live. The
        /// color camera's state must stay INVALID, so frames from the other camera must not count
        /// for it.
        /// </summary>
        [Fact]
        public void AsynchronousStateWaitsForAFrameOfItsOwnCamera()
        {
            int color = Open(ColorAlias), mono = Open(MonoAlias);
            try
            {
                Property(color, Code.ncdcSetDevicePropertyValue, "AcquisitionMode", "Deprecated");
                Camera(mono).CaptureVideo((int)uEye.IS_WAIT_CMD.IS_WAIT);  // the other camera runs live
                Camera(color).SetExternalTrigger(0x1001);                   // no trigger comes: no frame
                Camera(color).SetTimeout(0, 10);
                Device(color, Code.ncdcBeginDigitizeAsynchronous);
                Assert.Equal(NcCameraDeviceDigitizeAsynchronousStateInfo.INVALID, Device(color, Code.ncdcGetDigitizeAsynchronousState));
                Device(color, Code.ncdcAbortDigitizeAsynchronous);
            }
            finally
            {
                Property(color, Code.ncdcSetDevicePropertyValue, "AcquisitionMode", "Default");
                Driver.CloseDevice(mono);
                Driver.CloseDevice(color);
            }
        }

        /// <summary>
        /// Checks property metadata, then sets values through the driver and reads them back from
        /// the camera object. A driver that only stored values without passing them on would fail.
        /// </summary>
        [Fact]
        public void DevicePropertiesAreListedReadAndSet()
        {
            int id = Open(ColorAlias);
            try
            {
                string[] names = (string[])Device(id, Code.ncdcGetDevicePropertyList);
                Assert.Equal(10, names.Length);
                Assert.Equal(NcDevicePropertyTypeInfo.ncdcProperty_Bool, Property(id, Code.ncdcGetDevicePropertyType, "GainBoost"));
                Assert.Equal(NcDevicePropertyTypeInfo.ncdcProperty_Interval, Property(id, Code.ncdcGetDevicePropertyType, "Current_Exposure"));
                Assert.Equal(NcDevicePropertyTypeInfo.ncdcProperty_List, Property(id, Code.ncdcGetDevicePropertyType, "AcquisitionMode"));
                Assert.Equal(100, Property(id, Code.ncdcGetDevicePropertyUpperLimit, "Master_Gain"));
                Assert.Equal(220, Property(id, Code.ncdcGetDevicePropertyUpperLimit, "Gamma"));
                Assert.Equal(0, Property(id, Code.ncdcGetDevicePropertyLowerLimit, "Gamma"));
                Assert.Equal(new[] { "Deprecated", "Default" }, Property(id, Code.ncdcGetDevicePropertyItemList, "AcquisitionMode"));

                // Limits come back as double. The midpoint is rounded, so min 0.1 and max 99.9
                // would give 50. It is then compared to one decimal place.
                double min = (double)Property(id, Code.ncdcGetDevicePropertyLowerLimit, "Current_Exposure");
                double max = (double)Property(id, Code.ncdcGetDevicePropertyUpperLimit, "Current_Exposure");
                Assert.True(0 < min && min < max);
                double wanted = Math.Round((min + max) / 2);
                Property(id, Code.ncdcSetDevicePropertyValue, "Current_Exposure", wanted);
                Assert.Equal(wanted, (double)Property(id, Code.ncdcGetDevicePropertyCurrentValue, "Current_Exposure"), 1);
                // New_Exposure must report the same value as Current_Exposure after the set.
                Assert.Equal(wanted, (double)Property(id, Code.ncdcGetDevicePropertyCurrentValue, "New_Exposure"), 1);

                Property(id, Code.ncdcSetDevicePropertyValue, "Master_Gain", 40);
                Property(id, Code.ncdcSetDevicePropertyValue, "Red_Gain", 41);
                Property(id, Code.ncdcSetDevicePropertyValue, "Green_Gain", 42);
                Property(id, Code.ncdcSetDevicePropertyValue, "Blue_Gain", 43);
                Property(id, Code.ncdcSetDevicePropertyValue, "GainBoost", true);
                Property(id, Code.ncdcSetDevicePropertyValue, "Gamma", 180);
                Property(id, Code.ncdcSetDevicePropertyValue, "EdgeEnhancement", 2);
                uEye camera = Camera(id);
                // Reads the four hardware gains back with the get values shown, passing -1 for the
                // other arguments. The order must match master, red, green and blue as set above.
                Assert.Equal(new[] { 40, 41, 42, 43 }, new[] { 0x8000, 0x8001, 0x8002, 0x8003 }.Select(get => camera.SetHardwareGain(get, -1, -1, -1)));
                Assert.Equal(uEye.IS_SET_GAINBOOST_ON, camera.SetGainBoost((int)uEye.IS_GET_CMD.IS_GET_GAINBOOST));
                Assert.Equal(180, camera.SetGamma((int)uEye.IS_GET_CMD.IS_GET_GAMMA));
                Assert.Equal(2, EdgeEnhancement(camera));
            }
            finally { Driver.CloseDevice(id); }
        }

        /// <summary>
        /// unsafe because EdgeEnhancement is given the address and size of a local uint. The call
        /// writes the current value there, and it is returned as int.
        /// </summary>
        private static unsafe int EdgeEnhancement(uEye camera)
        {
            uint value = 0;
            camera.EdgeEnhancement((uint)uEye.IS_EDGE_ENHANCEMENT_CMD.IS_EDGE_ENHANCEMENT_CMD_GET, (IntPtr)(&value), sizeof(uint));
            return (int)value;
        }

        /// <summary>
        /// Covers property writes and codes that the driver refuses or ignores. Every error check
        /// reads LastErrorCode straight after its own call.
        /// </summary>
        [Fact]
        public void PropertyErrors()
        {
            int id = Open(ColorAlias);
            try
            {
                Property(id, Code.ncdcSetDevicePropertyValue, "Gamma", 120);
                Property(id, Code.ncdcSetDevicePropertyValue, "Gamma", 5000);   // out of range: the camera keeps its value
                // The out-of-range set above still reported success, yet the camera kept 120.
                Assert.Equal(120, Camera(id).SetGamma((int)uEye.IS_GET_CMD.IS_GET_GAMMA));

                // The property name goes in data and the value in dataEx, as in Host.Property. A
                // string stands where a number is expected, which fails with ncDrvError.
                object data = "Gamma", dataEx = "high";
                Assert.False(Driver.ControlDevice(id, Code.ncdcSetDevicePropertyValue, ref data, ref dataEx));
                Assert.Equal(NcDeviceDriverError.ncDrvError, LastErrorCode());

                data = null;
                Assert.False(Driver.ControlDevice(id, (Code)9100, ref data, ref dataEx));
                Assert.Equal(NcDeviceDriverError.ncDrvNotCompatible, LastErrorCode());
                // Code 9003 is accepted on a device with null data, unlike 9100.
                Assert.True(Driver.ControlDevice(id, (Code)9003, ref data, ref dataEx));

                // Id 99 is not an open device, so the call fails with ncDrvDeviceNotAvailable.
                Assert.False(Driver.ControlDevice(99, Code.ncdcGetFrameSizeX, ref data, ref dataEx));
                Assert.Equal(NcDeviceDriverError.ncDrvDeviceNotAvailable, LastErrorCode());
            }
            finally { Driver.CloseDevice(id); }
        }

        /// <summary>
        /// GetActSeqBuf fills the sequence number and the active and last buffer pointers. Only the
        /// last one is returned, to see whether a new frame arrived.
        /// </summary>
        private static IntPtr LastBuffer(int id)
        {
            int number = 0;
            IntPtr active = IntPtr.Zero, last = IntPtr.Zero;
            Camera(id).GetActSeqBuf(ref number, ref active, ref last);
            return last;
        }

        /// <summary>
        /// Runs the action before the result. DeviceActions relies on this: C# evaluates the first
        /// LastBuffer argument before calling Do, so the assertion compares the pointer before and
        /// after ForceTrigger.
        /// </summary>
        private static T Do<T>(Action action, Func<T> result)
        {
            action();
            return result();
        }

        [Fact]
        public void DeviceActions()
        {
            int id = Open(ColorAlias);
            try
            {
                Assert.Equal(new[] { "PropertyPage()", "UnlockAllBuffers()", "ForceTrigger", "ForceVideoStop" }, Device(id, Code.ncdcGetDeviceActionList));
                Assert.NotEqual(LastBuffer(id), Do(() => Device(id, Code.ncdcExecuteDeviceAction, "ForceTrigger"), () => LastBuffer(id)));

                Camera(id).CaptureVideo((int)uEye.IS_WAIT_CMD.IS_WAIT);
                Device(id, Code.ncdcExecuteDeviceAction, "ForceVideoStop");
                // started begins at 1, so reading 0 shows HasVideoStarted actually wrote it.
                int started = 1;
                Camera(id).HasVideoStarted(ref started);
                Assert.Equal(0, started);
                // UnlockAllBuffers() only has to succeed; nothing is read back.
                Device(id, Code.ncdcExecuteDeviceAction, "UnlockAllBuffers()");
            }
            finally { Driver.CloseDevice(id); }
        }

        /// <summary>
        /// Dispose on the shared static driver must leave it usable, because the other tests use
        /// the same Driver. Afterwards the last error is ncDrvSuccessful and device counting still
        /// works.
        /// </summary>
        [Fact]
        public void SubDevicesAreNotSupportedAndDisposeLeavesTheDriverUsable()
        {
            object data = null, dataEx = null;
            Assert.False(Driver.ControlSubDevice(0, 0, Code.ncdcGetFrameSizeX, ref data, ref dataEx));
            Assert.Equal(NcDeviceDriverError.ncDrvNotImplemented, LastErrorCode());
            ((IDisposable)Driver).Dispose();
            Assert.Equal(NcDeviceDriverError.ncDrvSuccessful, LastErrorCode());
            int count;
            Assert.True(Driver.GetDeviceCount(out count));
        }
    }
}
