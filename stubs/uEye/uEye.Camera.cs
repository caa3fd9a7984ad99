// Stand-in for the camera and its API (a simulated camera), written from the driver's calls:
// the camera list, opening and closing a camera, sensor and revision data, events (signalled
// through the kernel32 stand-in, stubs/uEye/kernel32) and window messages.
//
// The cameras are listed in the text file that the environment variable UEYE_CAMERA_LIST names,
// one camera a line, fields separated by ';':
//     model;serial;camera id;device id;sensor id;color|mono[;width;height]
// e.g. "Sim Cam 1280 C;4103000001;1;1;101;color;1280;1024". Numbers may be written 0x...; width
// and height (the sensor size) default to 1280 x 1024; empty lines and lines starting with '#'
// are skipped. A missing file lists no camera. Without the variable the two cameras of
// s_astrDefaultList are listed. The file is read at each GetNumberOfCameras, GetNumberOfDevices,
// GetCameraList and InitCamera and, from the first registration of a window for device
// messages on, every 250 ms; a change between two reads is posted as new-device / removal messages (and, for an
// opened camera, removed / reconnected). Replace the file in one step (write another file and
// rename it over it), so that no read sees it half written.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public partial class uEye
{
	public const string CAMERA_LIST_VARIABLE = "UEYE_CAMERA_LIST";

	private static readonly string[] s_astrDefaultList =
	{
		"Sim Cam 1280 C;4103000001;1;1;101;color;1280;1024",
		"Sim Cam 640 M;4103000002;2;2;102;mono;640;480"
	};

	// version of this camera API: major in bits 24-31, minor in bits 16-23, build in bits 0-15
	private const int VERSION_MAJOR = 4;
	private const int VERSION_MINOR = 95;
	private const int VERSION_BUILD = 1;

	/// <summary>One line of the camera list.</summary>
	private class CameraEntry
	{
		public string strModel;
		public string strSerial;
		public int s32CameraId;
		public int s32DeviceId;
		public int s32SensorId;
		public bool bColor;
		public int s32Width = 1280;
		public int s32Height = 1024;

		public string Key
		{
			get { return strSerial + "/" + s32DeviceId; }
		}
	}

	private static readonly object s_lock = new object();
	private static List<CameraEntry> s_lastList;                                  // list of the previous read
	private static readonly Dictionary<int, uEye> s_openCameras = new Dictionary<int, uEye>();  // by device id
	private static readonly List<uEye> s_listeners = new List<uEye>();          // objects with registered windows
	private static System.Threading.Timer s_watchTimer;
	private static readonly MethodInfo s_wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

	[DllImport("kernel32.dll", EntryPoint = "SetEvent")]
	private static extern bool SetEvent(IntPtr hEvent);

	// ---------- per camera handle ----------
	private readonly object m_lock = new object();
	private CameraEntry m_camera;                   // null while no camera is open
	private volatile bool m_bRemoved;               // opened camera no longer listed
	private readonly Dictionary<int, int> m_messages = new Dictionary<int, int>();      // event id -> window
	private readonly Dictionary<int, IntPtr> m_events = new Dictionary<int, IntPtr>();  // event id -> event handle
	private readonly List<int> m_enabledEvents = new List<int>();
	private readonly int[] m_as32Status = new int[32];

	// ---------- camera list ----------

	private static int ParseNumber(string strText)
	{
		strText = strText.Trim();
		if (strText.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			return Convert.ToInt32(strText.Substring(2), 16);
		return Int32.Parse(strText);
	}

	/// <summary>Reads the list and posts the changes since the previous read.</summary>
	private static List<CameraEntry> ReadCameraList()
	{
		string[] astrLines = s_astrDefaultList;
		string strPath = Environment.GetEnvironmentVariable(CAMERA_LIST_VARIABLE);
		if (!String.IsNullOrEmpty(strPath))
		{
			try { astrLines = File.ReadAllLines(strPath); }
			catch (IOException) { astrLines = new string[0]; }
			catch (UnauthorizedAccessException) { astrLines = new string[0]; }
		}

		List<CameraEntry> list = new List<CameraEntry>();
		foreach (string strLine in astrLines)
		{
			string[] astrFields = strLine.Split(';');
			if (strLine.Trim().Length == 0 || strLine.TrimStart().StartsWith("#") || astrFields.Length < 6)
				continue;
			try
			{
				CameraEntry entry = new CameraEntry();
				entry.strModel = astrFields[0].Trim();
				entry.strSerial = astrFields[1].Trim();
				entry.s32CameraId = ParseNumber(astrFields[2]);
				entry.s32DeviceId = ParseNumber(astrFields[3]);
				entry.s32SensorId = ParseNumber(astrFields[4]);
				entry.bColor = astrFields[5].Trim().Equals("color", StringComparison.OrdinalIgnoreCase);
				if (astrFields.Length >= 8)
				{
					entry.s32Width = ParseNumber(astrFields[6]);
					entry.s32Height = ParseNumber(astrFields[7]);
				}
				list.Add(entry);
			}
			catch (FormatException) { }
			catch (OverflowException) { }
		}

		lock (s_lock)
		{
			if (s_lastList != null)
				PostListChanges(s_lastList, list);
			s_lastList = list;
		}
		return list;
	}

	private static bool Contains(List<CameraEntry> list, CameraEntry entry)
	{
		return list.Exists(delegate(CameraEntry other) { return other.Key == entry.Key; });
	}

	/// <summary>Called under s_lock.</summary>
	private static void PostListChanges(List<CameraEntry> oldList, List<CameraEntry> newList)
	{
		foreach (CameraEntry entry in newList)
		{
			if (Contains(oldList, entry))
				continue;
			foreach (uEye listener in s_listeners.ToArray())
				listener.Signal((int)IS_SET_EVENT.IS_SET_EVENT_NEW_DEVICE);
			uEye opened;
			if (s_openCameras.TryGetValue(entry.s32DeviceId, out opened) && opened.m_bRemoved && opened.m_camera.strSerial == entry.strSerial)
			{
				opened.m_bRemoved = false;
				opened.Signal((int)IS_SET_EVENT.IS_SET_EVENT_DEVICE_RECONNECTED);
			}
		}
		foreach (CameraEntry entry in oldList)
		{
			if (Contains(newList, entry))
				continue;
			foreach (uEye listener in s_listeners.ToArray())
				listener.Signal((int)IS_SET_EVENT.IS_SET_EVENT_REMOVAL);
			uEye opened;
			if (s_openCameras.TryGetValue(entry.s32DeviceId, out opened) && !opened.m_bRemoved)
			{
				opened.m_bRemoved = true;
				opened.Signal((int)IS_SET_EVENT.IS_SET_EVENT_REMOVE);
			}
		}
	}

	public static int GetNumberOfCameras(ref int s32Count)
	{
		s32Count = ReadCameraList().Count;
		return IS_SUCCESS;
	}

	public int GetNumberOfDevices()
	{
		return ReadCameraList().Count;
	}

	/// <summary>Fills as many entries as uci holds; model and serial are NUL padded.</summary>
	public int GetCameraList(ref UEYE_CAMERA_LIST cameraList)
	{
		if (cameraList.uci == null)
			return (int)IS_ERROR_CODE.IS_INVALID_PARAMETER;
		List<CameraEntry> list = ReadCameraList();
		int s32Count = Math.Min(list.Count, cameraList.uci.Length);
		for (int i = 0; i < s32Count; i++)
		{
			CameraEntry entry = list[i];
			cameraList.uci[i].dwCameraID = entry.s32CameraId;
			cameraList.uci[i].dwDeviceID = entry.s32DeviceId;
			cameraList.uci[i].dwSensorID = entry.s32SensorId;
			lock (s_lock)
				cameraList.uci[i].dwInUse = s_openCameras.ContainsKey(entry.s32DeviceId) ? 1 : 0;
			cameraList.uci[i].SerNo = Padded(entry.strSerial, 16);
			cameraList.uci[i].Model = Padded(entry.strModel, 32);
			cameraList.uci[i].dwStatus = 0;
		}
		cameraList.dwCount = s32Count;
		return IS_SUCCESS;
	}

	private static string Padded(string strText, int s32Length)
	{
		if (strText.Length > s32Length - 1)
			strText = strText.Substring(0, s32Length - 1);
		return strText.PadRight(s32Length, '\0');
	}

	public static int GetDLLVersion()
	{
		return (VERSION_MAJOR << 24) | (VERSION_MINOR << 16) | VERSION_BUILD;
	}

	// ---------- open / close ----------

	/// <summary>
	/// Opens the camera with camera id hCam, or with device id when IS_USE_DEVICE_ID is OR-ed in;
	/// 0 opens the first camera not in use. hWnd is not used.
	/// </summary>
	public int InitCamera(int hCam, IntPtr hWnd)
	{
		if (m_camera != null)
			return (int)IS_ERROR_CODE.IS_CANT_OPEN_DEVICE;
		bool bByDeviceId = (hCam & IS_USE_DEVICE_ID) != 0;
		int s32Id = hCam & ~IS_USE_DEVICE_ID;
		List<CameraEntry> list = ReadCameraList();
		lock (s_lock)
		{
			CameraEntry found = list.Find(delegate(CameraEntry entry)
			{
				if (s32Id == 0)
					return !s_openCameras.ContainsKey(entry.s32DeviceId);
				return (bByDeviceId ? entry.s32DeviceId : entry.s32CameraId) == s32Id;
			});
			if (found == null)
				return (int)(s32Id == 0 ? IS_ERROR_CODE.IS_ALL_DEVICES_BUSY : IS_ERROR_CODE.IS_INVALID_DEVICE_ID);
			if (s_openCameras.ContainsKey(found.s32DeviceId))
				return (int)IS_ERROR_CODE.IS_CANT_OPEN_DEVICE;
			s_openCameras[found.s32DeviceId] = this;
			lock (m_lock)
			{
				m_camera = found;
				m_bRemoved = false;
				ResetSettings();
				m_lFrameCounter = 0;
				Array.Clear(m_as32Status, 0, m_as32Status.Length);
				Array.Clear(m_au32CaptureStatus, 0, m_au32CaptureStatus.Length);
			}
		}
		return IS_SUCCESS;
	}

	public int ExitCamera()
	{
		if (m_camera == null)
			return (int)IS_ERROR_CODE.IS_NO_SUCCESS;
		StopLiveVideo((int)IS_WAIT_CMD.IS_WAIT);
		lock (m_lock)
		{
			m_sequence.Clear();
			foreach (ImageMemory memory in m_memories)
				Marshal.FreeHGlobal(memory.pMemory);
			m_memories.Clear();
		}
		lock (s_lock)
		{
			s_openCameras.Remove(m_camera.s32DeviceId);
			m_camera = null;
			lock (m_messages)
			{
				m_messages.Clear();
				m_events.Clear();
				m_enabledEvents.Clear();
			}
			s_listeners.Remove(this);
		}
		return IS_SUCCESS;
	}

	public int GetSensorInfo(ref SENSORINFO sensorInfo)
	{
		CameraEntry camera = m_camera;
		if (camera == null)
			return (int)IS_ERROR_CODE.IS_NO_SUCCESS;
		sensorInfo.SensorID = camera.s32SensorId;
		sensorInfo.strSensorName = camera.strModel;
		sensorInfo.nColorMode = (byte)(camera.bColor ? IS_COLORMODE_IDENTIFIER.IS_COLORMODE_BAYER : IS_COLORMODE_IDENTIFIER.IS_COLORMODE_MONOCHROME);
		sensorInfo.nMaxWidth = camera.s32Width;
		sensorInfo.nMaxHeight = camera.s32Height;
		sensorInfo.bMasterGain = true;
		sensorInfo.bRGain = camera.bColor;
		sensorInfo.bGGain = camera.bColor;
		sensorInfo.bBGain = camera.bColor;
		// every pixel of a frame is computed at the same moment
		sensorInfo.bGlobShutter = true;
		return IS_SUCCESS;
	}

	/// <summary>The simulated camera's revisions: its sensor id and its device id as product.</summary>
	public int GetRevisionInfo(ref REVISIONINFO revisionInfo)
	{
		CameraEntry camera = m_camera;
		if (camera == null)
			return (int)IS_ERROR_CODE.IS_NO_SUCCESS;
		revisionInfo.size = Marshal.SizeOf(typeof(REVISIONINFO));
		revisionInfo.Sensor = camera.s32SensorId;
		revisionInfo.Product = camera.s32DeviceId;
		return IS_SUCCESS;
	}

	/// <summary>Status slots (uEye1's CameraStatus); s32Value IS_GET_STATUS reads a slot.</summary>
	public int CameraStatus(int s32Index, int s32Value)
	{
		if (m_camera == null || s32Index < 0 || s32Index >= m_as32Status.Length)
			return (int)IS_ERROR_CODE.IS_INVALID_PARAMETER;
		lock (m_lock)
		{
			if (s32Value == IS_GET_STATUS)
				return m_as32Status[s32Index];
			m_as32Status[s32Index] = s32Value;
		}
		return IS_SUCCESS;
	}

	/// <summary>The camera supports its own stored configuration once a set is in its EEPROM.</summary>
	public unsafe int Configuration(uint u32Command, IntPtr pParam, uint u32Size)
	{
		if (m_camera == null)
			return (int)IS_ERROR_CODE.IS_NO_SUCCESS;
		if (u32Command != (uint)IS_CONFIG_CMD.IS_CONFIG_CMD_GET_DEVICE_CONFIGURATION_SUPPORT || pParam == IntPtr.Zero || u32Size < 4)
			return (int)IS_ERROR_CODE.IS_INVALID_PARAMETER;
		lock (s_eeprom)
			*(int*)pParam = s_eeprom.ContainsKey(m_camera.strSerial) ? (int)IS_CONFIG_DEVICE_CONFIGURATION_SUPPORT.IS_CONFIG_DEVICE_CONFIGURATION_SUPPORT_IS_SUPPORTED : 0;
		return IS_SUCCESS;
	}

	// ---------- events and messages ----------

	public int InitEvent(int hEvent, int s32Which)
	{
		if (m_camera == null)
			return (int)IS_ERROR_CODE.IS_NO_SUCCESS;
		lock (m_messages)
			m_events[s32Which] = (IntPtr)hEvent;
		return IS_SUCCESS;
	}

	public int EnableEvent(int s32Which)
	{
		lock (m_messages)
		{
			if (m_camera == null || !m_events.ContainsKey(s32Which))
				return (int)IS_ERROR_CODE.IS_NO_SUCCESS;
			if (!m_enabledEvents.Contains(s32Which))
				m_enabledEvents.Add(s32Which);
		}
		return IS_SUCCESS;
	}

	public int DisableEvent(int s32Which)
	{
		lock (m_messages)
			m_enabledEvents.Remove(s32Which);
		return m_camera == null ? (int)IS_ERROR_CODE.IS_NO_SUCCESS : IS_SUCCESS;
	}

	public int ExitEvent(int s32Which)
	{
		lock (m_messages)
		{
			m_enabledEvents.Remove(s32Which);
			m_events.Remove(s32Which);
		}
		return m_camera == null ? (int)IS_ERROR_CODE.IS_NO_SUCCESS : IS_SUCCESS;
	}

	/// <summary>Message IS_UEYE_MESSAGE with wParam = s32Which goes to hWnd; hWnd 0 stops it.</summary>
	public int EnableMessage(int s32Which, int hWnd)
	{
		if (m_camera == null)
			return (int)IS_ERROR_CODE.IS_NO_SUCCESS;
		return EnableMessage_Object(s32Which, hWnd);
	}

	/// <summary>As EnableMessage, also on an object without an open camera (device messages).</summary>
	public int EnableMessage_Object(int s32Which, int hWnd)
	{
		if (!Enum.IsDefined(typeof(IS_SET_EVENT), s32Which))
			return (int)IS_ERROR_CODE.IS_INVALID_PARAMETER;
		lock (s_lock)
		{
			lock (m_messages)
			{
				if (hWnd == 0)
					m_messages.Remove(s32Which);
				else
					m_messages[s32Which] = hWnd;
				if (m_messages.Count == 0)
					s_listeners.Remove(this);
				else if (!s_listeners.Contains(this))
					s_listeners.Add(this);
			}
			if (hWnd != 0 && s32Which >= (int)IS_SET_EVENT.IS_SET_EVENT_REMOVE && s_watchTimer == null)
			{
				if (s_lastList == null)
					ReadCameraList();
				s_watchTimer = new System.Threading.Timer(delegate { ReadCameraList(); }, null, 250, 250);
			}
		}
		return IS_SUCCESS;
	}

	/// <summary>Signals the event and posts the message registered for s32Which.</summary>
	private void Signal(int s32Which)
	{
		IntPtr hEvent = IntPtr.Zero;
		int hWnd = 0;
		lock (m_messages)
		{
			if (m_enabledEvents.Contains(s32Which))
				m_events.TryGetValue(s32Which, out hEvent);
			m_messages.TryGetValue(s32Which, out hWnd);
		}
		if (hEvent != IntPtr.Zero)
			SetEvent(hEvent);
		if (hWnd != 0)
			PostMessage(hWnd, s32Which);
	}

	/// <summary>
	/// Queues the message to the window's own thread, where the window's WndProc gets it, as a
	/// posted window message would.
	/// </summary>
	private static void PostMessage(int hWnd, int s32WParam)
	{
		Control window = Control.FromHandle((IntPtr)hWnd);
		if (window == null)
			return;
		try
		{
			window.BeginInvoke((MethodInvoker)delegate
			{
				object[] aobjArgs = { Message.Create((IntPtr)hWnd, IS_UEYE_MESSAGE, (IntPtr)s32WParam, IntPtr.Zero) };
				s_wndProc.Invoke(window, aobjArgs);
			});
		}
		catch (InvalidOperationException)
		{
			// the window has been closed
		}
	}
}
