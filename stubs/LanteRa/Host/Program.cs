// Stand-in for the host vision application. The real host is not part of this project; this program
// does only the host's part: it loads the driver assembly, finds the class marked
// [NcDeviceDriverFactory], calls its CreateInstance, hands the driver an event log and a
// plug-and-play listener that print what they get, and runs the commands typed one a line on
// standard input (see Help below), printing each result.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using LanteRa.BaseTypes.DeviceDriver;

namespace LanteRa.Host
{
    /// <summary>The host's event log: prints every message it gets.</summary>
    class ConsoleEventLog : INcDeviceEventLogAccess
    {
        public void AddDebugMessage(object sender, string message) { Console.WriteLine("log debug: " + message); }
        public void AddWarning(object sender, string message) { Console.WriteLine("log warning: " + message); }
    }

    /// <summary>The host's plug-and-play listener: prints every event it gets.</summary>
    class ConsolePnPListener : INcDevicePnPNotifications
    {
        public void PnPEventInProgress(object sender, string eventHint, string[] affectedDevicesAlias)
        {
            Console.WriteLine("pnp in progress: " + eventHint + " [" + (affectedDevicesAlias == null ? "" : string.Join(", ", affectedDevicesAlias)) + "]");
        }

        public void PnPEventProcessed(object sender, NcDeviceDriverPnPEventIdentifier identifier, string deviceAlias)
        {
            Console.WriteLine("pnp processed: " + identifier + " " + deviceAlias);
        }
    }

    /// <summary>A mistyped command line.</summary>
    class UsageException : Exception
    {
        public UsageException(string message) : base(message) { }
    }

    static class Program
    {
        const string Help =
            "commands: list | open ALIAS | close ID | driver CODE [VALUE] | device ID CODE [VALUE [VALUEEX]] |\n" +
            "  sync ID FILE | async ID FILE | props ID | test ID | about | subdevice ID | error | dispose | quit\n" +
            "CODE: a selection code name or number; VALUE: int, double, true/false, @FILE (the file's text), else string\n" +
            "FILE: .bmp gives a BMP, else a PGM (mono) or PPM (colour); open also hands the camera the default settings";
        const int AsyncPolls = 100;

        static INcDeviceDriver driver;
        static object lastData;     // data of the last ControlDevice call
        static readonly ConsoleEventLog eventLog = new ConsoleEventLog();
        static readonly ConsolePnPListener pnpListener = new ConsolePnPListener();

        [STAThread]
        static int Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LanteRa.DeviceDriver.uEyeDriver.dll");
            Type factoryType = Assembly.LoadFrom(path).GetTypes().FirstOrDefault(t => t.IsDefined(typeof(NcDeviceDriverFactoryAttribute), false));
            if (factoryType == null)
            {
                Console.WriteLine("no class marked [NcDeviceDriverFactory] in " + path);
                return 1;
            }
            object factory = Activator.CreateInstance(factoryType);
            driver = (INcDeviceDriver)factoryType.GetMethod("CreateInstance").Invoke(factory, null);
            Console.WriteLine("loaded " + path + ": " + factoryType.FullName + ".CreateInstance() gave " + driver.GetType().FullName);
            Driver(NcDeviceDriverControlSelectionCodeInfo.ncdcSetLibraryEventLogAccess, eventLog);
            Driver(NcDeviceDriverControlSelectionCodeInfo.ncdcSetPnPEventNotification, pnpListener);
            Console.WriteLine(Help);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] w = line.Split(new[] { ' ', '\t' }, 5, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0)
                    continue;
                if (w[0] == "quit")
                    break;
                Console.WriteLine("> " + line.Trim());
                try
                {
                    Run(w);
                }
                catch (Exception e)
                {
                    Exception inner = e is TargetInvocationException ? e.InnerException : e;
                    Console.WriteLine(inner is UsageException ? inner.Message : "exception: " + inner);
                }
            }
            // The host's end ends the driver's threads too (its message page runs on one).
            Environment.Exit(0);
            return 0;
        }

        static void Run(string[] w)
        {
            int id;
            bool ok;
            switch (w[0])
            {
                case "list":
                    int count;
                    ok = driver.GetDeviceCount(out count);
                    Console.WriteLine("GetDeviceCount: " + ok + ", count " + count);
                    for (int i = 0; i < count; i++)
                    {
                        string alias, name, serial;
                        ok = driver.GetDeviceInfo(i, out alias, out name, out serial);
                        Console.WriteLine("GetDeviceInfo(" + i + "): " + ok + ", alias " + alias + ", name " + name + ", serial " + serial);
                    }
                    break;
                case "open":
                    ok = driver.OpenDevice(Arg(w, 1), out id);
                    Console.WriteLine("OpenDevice: " + ok + ", id " + id);
                    if (!ok)
                        break;
                    // As the host does after opening: hand the camera its settings (here the
                    // driver's defaults, as a new host project has no stored ones).
                    object xml = null, none = null;
                    ok = driver.ControlDevice(id, NcDeviceControlSelectionCodeInfo.ncdcGetDefaultSettingsXmlDocumentString, ref xml, ref none);
                    Console.WriteLine("ControlDevice ncdcGetDefaultSettingsXmlDocumentString: " + ok + ", " + (xml == null ? 0 : xml.ToString().Length) + " characters");
                    if (ok)
                        Console.WriteLine("ControlDevice ncdcSetCameraParameter: " + driver.ControlDevice(id, NcDeviceControlSelectionCodeInfo.ncdcSetCameraParameter, ref xml, ref none));
                    break;
                case "close":
                    Console.WriteLine("CloseDevice: " + driver.CloseDevice(Id(w)));
                    break;
                case "driver":
                    NcDeviceDriverControlSelectionCodeInfo driverCode;
                    if (!Enum.TryParse(Arg(w, 1), out driverCode))
                    {
                        Console.WriteLine("unknown driver code: " + w[1]);
                        break;
                    }
                    // Without a value the two set-up codes get the host's own log and listener.
                    object value = w.Length > 2 ? Value(w[2])
                        : driverCode == NcDeviceDriverControlSelectionCodeInfo.ncdcSetLibraryEventLogAccess ? eventLog
                        : driverCode == NcDeviceDriverControlSelectionCodeInfo.ncdcSetPnPEventNotification ? (object)pnpListener : null;
                    Driver(driverCode, value);
                    break;
                case "device":
                    NcDeviceControlSelectionCodeInfo code;
                    id = Id(w);
                    if (!Enum.TryParse(Arg(w, 2), out code))
                    {
                        Console.WriteLine("unknown device code: " + w[2]);
                        break;
                    }
                    Device(id, code, w.Length > 3 ? Value(w[3]) : null, w.Length > 4 ? Value(w[4]) : null);
                    break;
                case "sync":
                    id = Id(w);
                    if (Device(id, NcDeviceControlSelectionCodeInfo.ncdcDigitizeSynchronous, null, null))
                        SaveFrame(id, Arg(w, 2));
                    break;
                case "async":
                    id = Id(w);
                    if (!Device(id, NcDeviceControlSelectionCodeInfo.ncdcBeginDigitizeAsynchronous, null, null))
                        break;
                    object state = null;
                    int polls = 0;
                    while (!IsValid(state) && polls++ < AsyncPolls)
                    {
                        object dataEx = null;
                        if (polls > 1)
                            Thread.Sleep(50);
                        driver.ControlDevice(id, NcDeviceControlSelectionCodeInfo.ncdcGetDigitizeAsynchronousState, ref state, ref dataEx);
                    }
                    Console.WriteLine("state after " + Math.Min(polls, AsyncPolls) + " polls: " + state);
                    if (!IsValid(state))
                    {
                        Device(id, NcDeviceControlSelectionCodeInfo.ncdcAbortDigitizeAsynchronous, null, null);
                        break;
                    }
                    // The frame is taken before the capture is completed: completing ends it.
                    SaveFrame(id, Arg(w, 2));
                    Device(id, NcDeviceControlSelectionCodeInfo.ncdcCompleteDigitizeAsynchronous, null, null);
                    break;
                case "props":
                    bool cancelled;
                    ok = driver.ShowDevicePropertyDialog(Id(w), 0, out cancelled);
                    Console.WriteLine("ShowDevicePropertyDialog: " + ok + ", cancelled " + cancelled);
                    break;
                case "test":
                    Console.WriteLine("ShowDeviceTestDialog: " + driver.ShowDeviceTestDialog(Id(w), 0));
                    break;
                case "about":
                    driver.ShowDriverAboutDialog();
                    Console.WriteLine("ShowDriverAboutDialog: done");
                    break;
                case "subdevice":
                    object data = null, ex = null;
                    ok = driver.ControlSubDevice(Id(w), 0, NcDeviceControlSelectionCodeInfo.ncdcGetFrameSizeX, ref data, ref ex);
                    Console.WriteLine("ControlSubDevice: " + ok);
                    break;
                case "error":
                    NcDeviceDriverError error;
                    string message;
                    ok = driver.GetLastError(out error, out message);
                    Console.WriteLine("GetLastError: " + ok + ", " + error + ", \"" + message + "\"");
                    break;
                case "dispose":
                    ((IDisposable)driver).Dispose();
                    Console.WriteLine("Dispose: done");
                    break;
                default:
                    Console.WriteLine("unknown command: " + w[0]);
                    Console.WriteLine(Help);
                    break;
            }
        }

        static string Arg(string[] w, int i)
        {
            if (i >= w.Length)
                throw new UsageException("'" + w[0] + "' needs more arguments");
            return w[i];
        }

        static int Id(string[] w)
        {
            int id;
            if (!int.TryParse(Arg(w, 1), out id))
                throw new UsageException("not a device id: " + w[1]);
            return id;
        }

        static bool IsValid(object state)
        {
            return state is NcCameraDeviceDigitizeAsynchronousStateInfo && (NcCameraDeviceDigitizeAsynchronousStateInfo)state == NcCameraDeviceDigitizeAsynchronousStateInfo.IMAGE_DATA_IS_VALID;
        }

        static object Value(string s)
        {
            int i;
            double d;
            bool b;
            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                return i;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            if (bool.TryParse(s, out b))
                return b;
            return s.StartsWith("@") && s.Length > 1 ? File.ReadAllText(s.Substring(1)) : s;
        }

        static void Driver(NcDeviceDriverControlSelectionCodeInfo code, object data)
        {
            object dataEx = null;
            bool ok = driver.ControlDriver(code, ref data, ref dataEx);
            Console.WriteLine("ControlDriver " + code + ": " + ok);
            Print("  data", data);
            Print("  dataEx", dataEx);
        }

        static bool Device(int id, NcDeviceControlSelectionCodeInfo code, object data, object dataEx)
        {
            bool ok = driver.ControlDevice(id, code, ref data, ref dataEx);
            Console.WriteLine("ControlDevice " + code + ": " + ok);
            Print("  data", data);
            Print("  dataEx", dataEx);
            lastData = data;
            return ok;
        }

        static void Print(string label, object o)
        {
            if (o is byte[])
                Console.WriteLine(label + ": byte[" + ((byte[])o).Length + "]");
            else if (o is IEnumerable && !(o is string))
            {
                int i = 0;
                foreach (object item in (IEnumerable)o)
                    Console.WriteLine(label + "[" + i++ + "]: " + item);
            }
            else
                Console.WriteLine(label + ": " + (o == null ? "null" : o + " (" + o.GetType().Name + ")"));
        }

        /// <summary>
        /// Gets the current frame into a buffer of the host's layout (one plane for mono, planar
        /// red, green and blue for colour) and writes it to a file.
        /// </summary>
        static void SaveFrame(int id, string file)
        {
            Device(id, NcDeviceControlSelectionCodeInfo.ncdcGetFrameSizeX, null, null);
            int x = Convert.ToInt32(lastData);
            Device(id, NcDeviceControlSelectionCodeInfo.ncdcGetFrameSizeY, null, null);
            int y = Convert.ToInt32(lastData);
            Device(id, NcDeviceControlSelectionCodeInfo.ncdcGetFormatColor, null, null);
            bool mono = lastData is NcCameraDeviceColorTypeInfo && (NcCameraDeviceColorTypeInfo)lastData == NcCameraDeviceColorTypeInfo.Monochrome;
            byte[] frame = new byte[x * y * (mono ? 1 : 3)];
            if (!Device(id, NcDeviceControlSelectionCodeInfo.ncdcGetImageFrame, frame, null))
                return;
            int n = x * y;
            using (BinaryWriter f = new BinaryWriter(File.Create(file)))
            {
                if (file.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase))
                {
                    // 24-bit BMP: bottom row first, blue green red, rows padded to 4 bytes.
                    int stride = (x * 3 + 3) & ~3;
                    f.Write(Encoding.ASCII.GetBytes("BM"));
                    foreach (int v in new[] { 54 + stride * y, 0, 54, 40, x, y, 1 | (24 << 16), 0, stride * y, 2835, 2835, 0, 0 })
                        f.Write(v);
                    for (int row = y - 1; row >= 0; row--)
                    {
                        for (int i = row * x; i < row * x + x; i++)
                        {
                            f.Write(frame[mono ? i : 2 * n + i]);
                            f.Write(frame[mono ? i : n + i]);
                            f.Write(frame[i]);
                        }
                        f.Write(new byte[stride - x * 3]);
                    }
                }
                else
                {
                    f.Write(Encoding.ASCII.GetBytes((mono ? "P5" : "P6") + "\n" + x + " " + y + "\n255\n"));
                    for (int i = 0; i < n; i++)
                    {
                        f.Write(frame[i]);
                        if (!mono)
                        {
                            f.Write(frame[n + i]);
                            f.Write(frame[2 * n + i]);
                        }
                    }
                }
            }
            Console.WriteLine("wrote " + file + " (" + x + "x" + y + (mono ? ", mono" : ", colour") + ")");
        }
    }
}
