using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanteRa.BaseTypes.DeviceDriver;
using LanteRa.DeviceDriver.uEyeDriver;
using Xunit;

// The driver is one static instance with a static device table: the tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace uEyeDriver.Tests
{
    /// <summary>
    /// Joins the driver as the host does: the class marked [NcDeviceDriverFactory] in the driver
    /// assembly creates it, and everything else goes through INcDeviceDriver.
    /// </summary>
    internal static class Host
    {
        public const string ColorAlias = "Sim_Cam_1280_C_4103000001";
        public const string MonoAlias = "Sim_Cam_640_M_4103000002";

        public static readonly Type FactoryType = typeof(uEyeDeviceDriverFactory).Assembly.GetTypes()
            .Single(t => t.GetCustomAttributes(typeof(NcDeviceDriverFactoryAttribute), false).Length > 0);

        public static readonly INcDeviceDriver Driver =
            (INcDeviceDriver)FactoryType.GetMethod("CreateInstance").Invoke(Activator.CreateInstance(FactoryType), null);

        /// <summary>Opens the camera and hands it its settings back, as the host does before acquiring.</summary>
        public static int Open(string alias)
        {
            int id;
            Assert.True(Driver.OpenDevice(alias, out id), LastError());
            Device(id, NcDeviceControlSelectionCodeInfo.ncdcSetCameraParameter, Device(id, NcDeviceControlSelectionCodeInfo.ncdcGetDefaultSettingsXmlDocumentString, ""));
            return id;
        }

        public static object Device(int id, NcDeviceControlSelectionCodeInfo code, object data = null)
        {
            object dataEx = null;
            Assert.True(Driver.ControlDevice(id, code, ref data, ref dataEx), LastError());
            return data;
        }

        public static object Property(int id, NcDeviceControlSelectionCodeInfo code, string name, object value = null)
        {
            object data = name;
            object dataEx = value;
            Assert.True(Driver.ControlDevice(id, code, ref data, ref dataEx), LastError());
            return dataEx;
        }

        public static string LastError()
        {
            NcDeviceDriverError error;
            string message;
            Driver.GetLastError(out error, out message);
            return error + ": " + message;
        }

        public static NcDeviceDriverError LastErrorCode()
        {
            NcDeviceDriverError error;
            string message;
            Driver.GetLastError(out error, out message);
            return error;
        }

        /// <summary>The camera behind an open device, as the camera stand-in holds it.</summary>
        public static uEye Camera(int id)
        {
            return uEyeDeviceDriver.Devices[id].Get_uEyeObject();
        }

        public static byte[] Frame(int id)
        {
            int x = (int)Device(id, NcDeviceControlSelectionCodeInfo.ncdcGetFrameSizeX);
            int y = (int)Device(id, NcDeviceControlSelectionCodeInfo.ncdcGetFrameSizeY);
            return new byte[x * y * 3];
        }
    }

    /// <summary>The host's event log and PnP listener: they keep what they get.</summary>
    internal class HostListener : INcDeviceEventLogAccess, INcDevicePnPNotifications
    {
        public readonly List<string> Lines = new List<string>();

        public void AddDebugMessage(object sender, string message) { lock (Lines) Lines.Add("debug " + message); }
        public void AddWarning(object sender, string message) { lock (Lines) Lines.Add("warning " + message); }
        public void PnPEventInProgress(object sender, string eventHint, string[] affectedDevicesAlias) { lock (Lines) Lines.Add("progress " + eventHint); }
        public void PnPEventProcessed(object sender, NcDeviceDriverPnPEventIdentifier identifier, string deviceAlias) { lock (Lines) Lines.Add("processed " + identifier + " " + deviceAlias); }
    }
}
