/*
 * Exposes uEye cameras to a host framework through the INcDeviceDriver interface. The static
 * constructor creates a single instance, and CreateInstance hands it out. The host counts cameras
 * with GetDeviceCount and reads each camera's alias with GetDeviceInfo. It passes that alias to
 * OpenDevice, which finds the matching camera, stores an ExampleDevice in a slot of the static
 * m_Devices table and returns the slot index as the temporary ID. ControlDevice, the dialog
 * methods and CloseDevice use that ID to find the camera. Most entry points reset and then set the
 * shared error code and message that GetLastError reports, and a message page thread runs from the
 * first successful open until the count of valid cameras falls back to zero.
 */
using System;
using System.IO;
using System.Drawing;

using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using LanteRa.BaseTypes.DeviceDriver;
using LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Security.Permissions;
using System.Diagnostics.Contracts;

using Microsoft.Win32;
using LanteRa.DeviceDriver.SimpleExample.Properties;

namespace LanteRa.DeviceDriver.SimpleExample
{
	/// <summary>
	/// Implements INcDeviceDriver and IDisposable. The constructor is private, so the only instance
	/// is the one built by the static constructor and returned by CreateInstance.
	/// </summary>
	public class ExampleDeviceDriver
		: INcDeviceDriver, IDisposable
	{
		#region Types
		/// <summary>
		/// Describes the state of image acquisition.
		/// </summary>
		public enum AsyncStatus
		{
			/// <summary>
			/// Image is acquired asynchronous and therefore image data is valid.
			/// </summary>
			IMAGE_DATA_IS_VALID = 0,
			/// <summary>
			/// Image is acquired asynchronous, but image data is not valid yet.
			/// </summary>
			PENDING = 1,
			/// <summary>
			/// Idle, means digitize is asynchronous completed already.
			/// </summary>
			IDLE = 2,
			/// <summary>
			/// Invalid value or function is not implemented yet.
			/// </summary>
			INVALID = 3,
		}

		#endregion
		#region Properties
		/// <summary>
		/// Static slot table indexed by the temporary device ID that OpenDevice returns. Assigning
		/// it replaces the whole table, open cameras included.
		/// </summary>
		public static ExampleDevice[] Devices
		{
			get { return m_Devices; }
			set { m_Devices = value; }
		}

		/// <summary>
		/// Set by ShowDevicePropertyDialog to the parameters of the camera whose dialog was
		/// requested last.
		/// </summary>
		public static CCameraParameters CameraParameters
		{
			get { return m_CameraParameters; }
			set { m_CameraParameters = value; }
		}
		/// <summary>
		/// Static, so there is one error message for the whole process, and each call that resets
		/// it overwrites the message left by the call before.
		/// </summary>
		public static string LastErrorMessage
		{
			get { return m_LastErrorMessage; }
			set { m_LastErrorMessage = value; }
		}

		/// <summary>
		/// Static error code that pairs with LastErrorMessage; GetLastError and the bool results of
		/// most methods are derived from it.
		/// </summary>
		public static NcDeviceDriverError LastErrorCode
		{
			get { return m_LastErrorCode; }
			set { m_LastErrorCode = value; }
		}
		#endregion
		#region Fields
		/// <summary>
		/// Values for InitMessagePage; StartMessage_No_Object passes 0 through DelegateMethod,
		/// which equals MESSAGEPAGE_READY.
		/// </summary>
		public const int MESSAGEPAGE_NOT_READY = -1;
		public const int MESSAGEPAGE_READY = 0;

		#endregion

		#region Private Variables
		/// <summary>
		/// The image property values below belong to the driver, not to a camera. A
		/// DEVICE_SET_PROPERTY_VALUE call writes all of them to whichever camera it addresses.
		/// </summary>
		private bool m_bGainBoost = false;
		private Int32 m_s32MasterGain = 0;
		private Int32 m_s32RedGain = 0;
		private Int32 m_s32GreenGain = 0;
		private Int32 m_s32BlueGain = 0;
		private Int32 m_s32Gamma = 100;
		private Int32 m_s32EdgeEnhancement = 0;
		/// <summary>
		/// Holds the camera count plus one; OpenDevice scans m_s32NumberOfCameras - 1 list entries.
		/// The constructor and GetDeviceInfo refresh it.
		/// </summary>
		private Int32 m_s32NumberOfCameras = 0;

		private double m_f64CurrExposure = 0;
		/// <summary>
		/// Passed by ref to SetExposure, so the camera can change it after a set.
		/// </summary>
		private double m_f64NewExposure = 0;

		private static ExampleDevice[] m_Devices;

		/// <summary>
		/// The single driver instance, set once in the static constructor.
		/// </summary>
		private static ExampleDeviceDriver m_driverInstance;
		/// <summary>
		/// Searched by GetDeviceByID, emptied of a camera by CloseDevice and cleared by Dispose.
		/// </summary>
		private Collection<ExampleDevice> m_colOpenDevices;

		/// <summary>
		/// Temporary ID last passed to ShowDevicePropertyDialog; StartPropertyPage and
		/// StartMessage_Object hand it to their page constructors.
		/// </summary>
		private int m_s32uEyeCamId;
		/// <summary>
		/// uEye device ID of the camera that matched the alias in OpenDevice; 0 means no camera
		/// matched.
		/// </summary>
		private int m_s32TempDeviceId_uEye;
		/// <summary>
		/// Counts successful opens minus closes, and names the slot OpenDevice tries first.
		/// </summary>
		private static int m_s32CameraCounter;
		/// <summary>
		/// Counts cameras that initialized in OpenDevice; the message page is created when it
		/// reaches 1 and destroyed when it returns to 0.
		/// </summary>
		private static int m_s32ValidCamerasCounter;

		private static CCameraParameters m_CameraParameters;
		private static String m_LastErrorMessage;
		private static NcDeviceDriverError m_LastErrorCode;
		#endregion

		#region Public Methods

		public string eventHint = "";
		public String[] affectedDevicesAlias;
		public string deviceAlias = "";
		/// <summary>
		/// Set through DRIVER_SET_PNP_NOTIFICATIONS; PnP_ConnectionMode calls it without a null
		/// check, so it must be set before any PnP event arrives.
		/// </summary>
		public INcDevicePnPNotifications ConnectionState;
		public NcDeviceDriverPnPEventIdentifier identifier = NcDeviceDriverPnPEventIdentifier.NONE;


		/// <summary>
		/// Null means no message page thread exists; OpenDevice and CloseDevice check it before
		/// creating or destroying one.
		/// </summary>
		public System.Threading.Thread ThreadMessagePage = null;
		private INcDeviceEventLogAccess m_eventLogAccess;
		public uEye_PropertyPage dialog_Property;
		public uEye_MessagePage dialog_Message_object;
		public uEye_MessagePage dialog_Message_no_object;
		public Thread ThreadPropertyPage;
		public int InitMessagePage = MESSAGEPAGE_NOT_READY;
		public delegate void DelegateHandler(int Delegate);

		#region Constructor
		/// <summary>
		/// Clears the error state and sizes m_Devices to 24 slots, so temporary IDs range from 0 to
		/// 23.
		/// </summary>
		private ExampleDeviceDriver()
		{
			int pnCameraList = 0;

			m_colOpenDevices = new Collection<ExampleDevice>();
			m_LastErrorCode = NcDeviceDriverError.NC_NO_ERROR;
			m_LastErrorMessage = string.Empty;

			// Get number of available uEye cameras
			uEye.GetNumberOfCameras(ref pnCameraList);
			// Example: two cameras give pnCameraList 2 and store 3, so OpenDevice scans entries 0
			// and 1.
			m_s32NumberOfCameras = pnCameraList + 1;

			// create ExampleDevice array
			m_Devices = new ExampleDevice[24];
		}
		#endregion


		/// <summary>
		/// Runs on the thread that CreateMessagePage starts. It sets InitMessagePage through
		/// DelegateMethod, then ShowDialog blocks this thread until the page closes, after which
		/// the page is closed and disposed.
		/// </summary>
		[STAThread]
		public void StartMessage_No_Object()
		{
			DelegateHandler dele = new DelegateHandler(DelegateMethod);
			dialog_Message_no_object = new uEye_MessagePage();
			dialog_Message_no_object.Invoke(dele, new object[] { 0 });
			dialog_Message_no_object.ShowDialog();
			dialog_Message_no_object.Close();
			dialog_Message_no_object.Dispose();
		}



		/// <summary>
		/// Target of DelegateHandler; copies the passed value into InitMessagePage.
		/// </summary>
		public void DelegateMethod(int InitMessagePageThread)
		{
			InitMessagePage = InitMessagePageThread;
		}
		/// <summary>
		/// Each call starts a new thread, so OpenDevice calls it only when ThreadMessagePage is
		/// null.
		/// </summary>
		public void CreateMessagePage()
		{

			ThreadMessagePage = new Thread(new ThreadStart(StartMessage_No_Object));
			ThreadMessagePage.Start();

		}

		/// <summary>
		/// ThreadMessagePage must be non-null here. Setting it back to null lets a later OpenDevice
		/// start a new page.
		/// </summary>
		public void DestroyMessagePage()
		{
			ThreadMessagePage.Abort();
			ThreadMessagePage = null;
		}


		/// <summary>
		/// Maps a uEye device message to framework PnP notifications. Plugged and available devices
		/// report CONNECTION_INIT and call both PnPEventInProgress and PnPEventProcessed; devices
		/// about to be or already unplugged report CONNECTION_PENDING and call only
		/// PnPEventInProgress. Any other wParam does nothing.
		/// </summary>
		public void PnP_ConnectionMode(int wParam, string EventTypeName)
		{
			switch (wParam)
			{
				// New connection
				case (int)Device_message.DEVICE_PLUGGED://x1002
					identifier = NcDeviceDriverPnPEventIdentifier.CONNECTION_INIT;
					// Example: EventTypeName "Cam1" gives the hint "Cam1: NEW_DEVICE" and the
					// alias "Cam1".
					eventHint = EventTypeName + ": NEW_DEVICE";
					deviceAlias = EventTypeName;
					ConnectionState.PnPEventInProgress(this, this.eventHint, this.affectedDevicesAlias);
					ConnectionState.PnPEventProcessed(this, this.identifier, this.deviceAlias);
					break;

				// Reconnected
				case (int)Device_message.DEVICE_AVAILABLE://x0004
					identifier = NcDeviceDriverPnPEventIdentifier.CONNECTION_INIT;
					eventHint = EventTypeName + ": RECONNECTED_DEVICE";
					deviceAlias = EventTypeName;
					ConnectionState.PnPEventInProgress(this, this.eventHint, this.affectedDevicesAlias);
					ConnectionState.PnPEventProcessed(this, this.identifier, this.deviceAlias);
					break;

				// Preparation of the removal
				case (int)Device_message.DEVICE_TO_BE_UNPLUGGED://x1001
					identifier = NcDeviceDriverPnPEventIdentifier.CONNECTION_PENDING;
					eventHint = EventTypeName + ": REMOVAL_DEVICE";
					deviceAlias = EventTypeName;
					ConnectionState.PnPEventInProgress(this, this.eventHint, this.affectedDevicesAlias);
					break;

				// Removed
				case (int)Device_message.DEVICE_REMOVED://0x1000
					identifier = NcDeviceDriverPnPEventIdentifier.CONNECTION_PENDING;
					eventHint = EventTypeName + ": REMOVED_DEVICE";
					deviceAlias = EventTypeName;
					ConnectionState.PnPEventInProgress(this, this.eventHint, this.affectedDevicesAlias);
					break;
			}
		}

		/// <summary>
		/// Handles driver-wide requests: it resets the error state, fills data for the query codes
		/// and stores the sinks for the setter codes. It returns true unless a case set an error
		/// code, and unknown codes set DRV_ERR_NOT_SUPPORTED.
		/// </summary>
		public bool ControlDriver(NcDeviceDriverControlSelectionCodeInfo selCode, ref object data, ref object dataEx)
		{
			m_LastErrorCode = NcDeviceDriverError.NC_NO_ERROR;
			m_LastErrorMessage = String.Empty;

			if (null != m_eventLogAccess)
			{
				m_eventLogAccess.AddDebugMessage(this, this.GetType().Name + ": ControlDriver called with selection code '" + selCode.ToString() + "'.");
			}

			switch (selCode)
			{
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_GET_VERSION:
					data = new Version("4.80.0.0");
					break;
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_GET_ICON:
					data = Resources.YourCompanyLogo;
					break;
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_GET_IMAGE:
					data = Resources.Billboard;
					break;
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_GET_HELP_FILENAME:
					data = "DeviceDriverName.chm";
					break;
				// Accepted without any action, so it reports success.
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_ENABLEPNP:
					break;
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_SET_EVENT_LOG_ACCESS:
					// The as cast gives null for an object of another type. That clears any
					// earlier log sink and sets NC_DRIVER_INVALID_ARGUMENT.
					m_eventLogAccess = data as INcDeviceEventLogAccess;
					if (null == m_eventLogAccess)
					{
						m_LastErrorCode = NcDeviceDriverError.NC_DRIVER_INVALID_ARGUMENT;
						m_LastErrorMessage = String.Format("Event log access is of type {0} where {1} is exspected.", data.GetType().Name, typeof(INcDeviceEventLogAccess).Name);
					}
					break;
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_SET_PNP_NOTIFICATIONS:
					// An object of another type leaves ConnectionState null without setting an
					// error.
					ConnectionState = data as INcDevicePnPNotifications;
					break;

				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_ALLOWED_BUFFERING:
					data = (int)NcBufferingInfo.NC_BUFFERING_HOTSPOT;
					break;			
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_GET_SETTINGS_FILES_FILTER:
					{
						// The filter entries and the extensions in the next case are kept in the
						// same order, INI then CHRX.
						string[] asSettingsFilesFilter = { "Ini-File(*ini)", "XML-Document(*chrx)" };
						data = asSettingsFilesFilter;
						}
					break;
			case NcDeviceDriverControlSelectionCodeInfo.DRIVER_GET_SETTINGS_FILES_EXT:
					{
						string[] asSettingsFilesExtensions = { "INI", "CHRX" };
						data = asSettingsFilesExtensions;
					}
					break;

				// These codes are accepted and ignored, so ControlDriver returns true for them.
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_CONTROL_SEQUENCE_PROGRESSING:
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_FAST_RESTART:
				// sequence control events
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_EVENT_BEFORE_SNAP:
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_EVENT_BEFORE_MOVE:
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_EVENT_BEFORE_CHECK:
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_EVENT_AFTER_SNAP:
				case NcDeviceDriverControlSelectionCodeInfo.DRIVER_EVENT_AFTER_MOVE:
					// not used by this driver
					break;
				default:
					m_LastErrorCode = NcDeviceDriverError.DRV_ERR_NOT_SUPPORTED;
					m_LastErrorMessage = "ControlDriver doesn't support the selection code \"" + selCode.ToString() + "\".";
					if (null != m_eventLogAccess)
					{
						m_eventLogAccess.AddWarning(this, this.GetType().Name + ": " + m_LastErrorMessage);
					}
					break;
			}

			// The success debug line is written only when no case set an error.
			if (null != m_eventLogAccess && NcDeviceDriverError.NC_NO_ERROR == m_LastErrorCode)
			{
				m_eventLogAccess.AddDebugMessage(this, this.GetType().Name + ": ControlDriver executed successfully with selection code '" + selCode.ToString() + "'.");
			}
			return (NcDeviceDriverError.NC_NO_ERROR == m_LastErrorCode);
		}

		/// <summary>
		/// Always returns true. The count comes straight from uEye.GetNumberOfCameras, without the
		/// plus one kept in m_s32NumberOfCameras.
		/// </summary>
		public bool GetDeviceCount(out int s32DeviceCount)
		{
			int pnCameraList = 0;

			m_LastErrorCode = NcDeviceDriverError.NC_NO_ERROR;
			m_LastErrorMessage = String.Empty;

			s32DeviceCount = 0;

			// Get the number of available uEye cameras
			uEye.GetNumberOfCameras(ref pnCameraList);
			s32DeviceCount = pnCameraList;

			return true;
		}

		/// <summary>
		/// Builds the alias, name and serial number of the camera at position index in the uEye
		/// camera list. index must lie within the list, because it is used on the array without a
		/// range check. It also refreshes m_s32NumberOfCameras for a later OpenDevice and returns
		/// true.
		/// </summary>
		public bool GetDeviceInfo(Int32 index, out string alias, out string deviceName, out string serialNumber)
		{
			// Initial values
			Boolean bRetVal = true;

			uEye.UEYE_CAMERA_LIST uEyeCameraList = default(uEye.UEYE_CAMERA_LIST);
			Int32 s32NumberOfCameras = 0;

			uEye uEyeCameraHandle = new uEye();
			string sSerialNoCamera = "";
			string sModelCamera = "";

			Int32 colonPosition;	// string terminator position of the serial number
			Int32 pnCameraList = 0;
			Int32 pnNumDev = 0;		// number of uEye cameras
			Int32 cameraPosition;	// string terminator position of the model name

			m_LastErrorCode = NcDeviceDriverError.NC_NO_ERROR;
			m_LastErrorMessage = String.Empty;
			serialNumber = "";
			deviceName = "";

			//******************************INIT STD UEYE CAMERA SET**************************//
			uEye.GetNumberOfCameras(ref s32NumberOfCameras);
			m_s32NumberOfCameras = s32NumberOfCameras + 1;


			//******************************INIT UEYE CAMERA SET**************************//

			// Get number of available uEye cameras
			pnNumDev = uEyeCameraHandle.GetNumberOfDevices();
			// The list is sized from GetNumberOfDevices before GetCameraList fills it.
			uEyeCameraList.dwCount = pnNumDev;
			uEyeCameraList.uci = new uEye.UEYE_CAMERA_INFO[pnNumDev];

			pnCameraList = uEyeCameraHandle.GetCameraList(ref uEyeCameraList);

			// calculate count of chars 
			cameraPosition = uEyeCameraList.uci[index].Model.IndexOf("\0");
			colonPosition = uEyeCameraList.uci[index].SerNo.IndexOf("\0");

			// Get SerialNumber & CameraModel
			sModelCamera = uEyeCameraList.uci[index].Model.Substring(0, cameraPosition);
			sSerialNoCamera = uEyeCameraList.uci[index].SerNo.Substring(0, colonPosition);

			// Get device ID, necessery for none NC_Device testapp use
			int DeviceID = Convert.ToInt32(uEyeCameraList.uci[index].dwCameraID);

			deviceName = sModelCamera;
			serialNumber = sSerialNoCamera;
			// Example: model "UI 1240" and serial "4002" give alias "UI_1240_4002". OpenDevice
			// builds the same form to match against.
			alias = deviceName.Replace(' ', '_') + "_" + serialNumber;

			return bRetVal;
		}

		/// <summary>
		/// Finds the camera whose alias matches, places a new ExampleDevice in a free slot, opens
		/// and initializes it, and loads its stored parameters or defaults. On success it returns
		/// the slot index as s32TempDeviceId_NC60 and increases the counters. On failure it closes
		/// the camera, frees the slot and returns false.
		/// </summary>
		public bool OpenDevice(string alias, out int s32TempDeviceId_NC60)
		{
			// Initial values
			Boolean bRetVal = true;
			s32TempDeviceId_NC60 = 0;

			uEye.UEYE_CAMERA_LIST uEyeCameraList = default(uEye.UEYE_CAMERA_LIST);

			Int32 colonPosition;
			Int32 pnCameraList = 0;
			Int32 pnNumDev = 0;
			Int32 cameraPosition;
			Int32 counter = 0;

			uEye uEyeCameraHandle = new uEye();
			CCameraParameters AcquisitionParams = new CCameraParameters();

			m_LastErrorCode = NcDeviceDriverError.NC_NO_ERROR;
			m_LastErrorMessage = String.Empty;

			// get number of available uEye cameras
			pnNumDev = uEyeCameraHandle.GetNumberOfDevices();

			// create CameraList
			uEyeCameraList.dwCount = pnNumDev;
			uEyeCameraList.uci = new uEye.UEYE_CAMERA_INFO[pnNumDev];

			if (null == AcquisitionParams)
			{
				m_LastErrorCode = NcDeviceDriverError.DRV_ERR_RESOURCES_NOT_AVAILABLE;
				m_LastErrorMessage = "The device with the alias \"" + alias + "\" is unavailable.";
				if (null != m_eventLogAccess)
				{
					m_eventLogAccess.AddWarning(this, GetType().Name + ": OpenDevice: " + m_LastErrorMessage);
				}
				s32TempDeviceId_NC60 = -1;
				return false;
			}

			string sSerialNoCamera = "";
			string sModelCamera = "";
			string sNc_Device_alias = "";
			string sRetVal = "";

			// device ID of the new camera
			int DeviceId = 0;
			int SensorId = 0;
			int CameraId = 0;
			// Reset to 0 so that a failed search can be told apart from a match after the loop.
			m_s32TempDeviceId_uEye = 0;

			//Determine the relevant uEye cameras
			for (counter = 0; counter < m_s32NumberOfCameras -1; counter++)
			{
				pnCameraList = uEyeCameraHandle.GetCameraList(ref uEyeCameraList);

				// Calculate count of chars 
				cameraPosition = uEyeCameraList.uci[counter].Model.IndexOf("\0");
				colonPosition = uEyeCameraList.uci[counter].SerNo.IndexOf("\0");
				sSerialNoCamera = uEyeCameraList.uci[counter].SerNo.Substring(0, colonPosition);

				//Camera ID
				CameraId = Convert.ToInt32(uEyeCameraList.uci[counter].dwCameraID);

				//Device ID, will be the same ID as temp ID for TestApp
				DeviceId = Convert.ToInt32(uEyeCameraList.uci[counter].dwDeviceID);

				//Sensor ID
				SensorId = Convert.ToInt32(uEyeCameraList.uci[counter].dwSensorID);

				// Get SerialNumber & CameraModel
				sSerialNoCamera = uEyeCameraList.uci[counter].SerNo;
				sModelCamera = uEyeCameraList.uci[counter].Model;
				sRetVal = uEyeCameraList.uci[counter].Model.Substring(0, cameraPosition);
				sSerialNoCamera = uEyeCameraList.uci[counter].SerNo.Substring(0, colonPosition);

				//Optain alias (for comparison with head alias)
				sNc_Device_alias = sRetVal.Replace(' ', '_') + "_" + sSerialNoCamera;

				if (sSerialNoCamera == null)
				{
					return false;
				}

				// Compare aliases
				if (alias == sNc_Device_alias)
				{
					// remember uEye Device ID
					m_s32TempDeviceId_uEye = Convert.ToInt32(uEyeCameraList.uci[counter].dwDeviceID);
					break;
				}
			}

			// Built even when no alias matched; the m_s32TempDeviceId_uEye check below undoes
			// this.
			ExampleDevice uEyeCam = new ExampleDevice(m_s32TempDeviceId_uEye, AcquisitionParams);

			uEyeCam.SetCameraName(sRetVal);
			uEyeCam.SetCameraSerialNumber(sSerialNoCamera);

			//Additionally device infos
			uEyeCam.SetCameraID(CameraId);
			uEyeCam.SetDeviceID(DeviceId);
			uEyeCam.SetSensorID(SensorId);

			// store device in the device list
			if (null == m_Devices[m_s32CameraCounter])
			{
				// Take the uEye ID as temp. ID from the NC-Device
				m_Devices[m_s32CameraCounter] = uEyeCam;
				s32TempDeviceId_NC60 = m_s32CameraCounter;
			}
			else
			{
				// Find the next free field
				for (counter = 0; counter < m_s32CameraCounter; counter++)
				{
					if (null == m_Devices[counter])
					{
						m_Devices[counter] = uEyeCam;
						s32TempDeviceId_NC60 = counter;
						break;
					}
				}
			}

			// OpenCamera runs before InitCamera; both failure paths below call CloseCamera to undo
			// it.
			uEyeCam.OpenCamera();

			// device already allocated?
			if (0 != m_s32TempDeviceId_uEye)
			{
				//The camera set alloccation, identified with UEYE_CAPTURE_MODE and the camera ID
				pnCameraList = uEyeCam.InitCamera(m_s32TempDeviceId_uEye | (int)uEye.UEYE_CAPTURE_MODE.USE_NC_DEVICE);

				// 	case (nRet > 0): Init success, case(nRet < 0): Init failed, case(nRet = 0): Init aborted//
				if (pnCameraList != 0)
				{
					// An error occurred, forget this except handle
					m_LastErrorCode = NcDeviceDriverError.DRV_ERR_RESOURCES_NOT_AVAILABLE;
					m_LastErrorMessage = "Device not available.";
					if (null != m_eventLogAccess)
					{
						m_eventLogAccess.AddWarning(this, GetType().Name + ": OpenDevice: " + m_LastErrorMessage);
					}
					uEyeCam.CloseCamera();
					// The slot is cleared only if it holds this camera, so a slot owned by another
					// camera is kept.
					if (m_Devices[s32TempDeviceId_NC60] == uEyeCam)
					{
						m_Devices[s32TempDeviceId_NC60] = null;
					}
					uEyeCam = null;
					bRetVal = false;
				}
				else
				{
					// Acquisition parameters?
					if (false == uEyeCam.DoLoadParameterSet())
					{
						uEyeCam.SetCameraDefaultValues();
					}

					//Enumerates the relevant alive cameras
					m_s32ValidCamerasCounter = m_s32ValidCamerasCounter + 1;
				}
			}
			else
			{
				uEyeCam.CloseCamera();
				if (m_Devices[s32TempDeviceId_NC60] == uEyeCam)
				{
					m_Devices[s32TempDeviceId_NC60] = null;
				}
				uEyeCam = null;
				bRetVal = false;
			}

			// The counter is increased only when the open succeeds, so it counts open devices and
			// sets which slot the next OpenDevice tries first.
			if (bRetVal)
			{
				m_s32CameraCounter = m_s32CameraCounter + 1;
			}

			// Only the first valid camera starts the message page, and only when none is running.
			if (ThreadMessagePage == null && uEyeCam != null)
			{
				if (m_s32ValidCamerasCounter == 1)
				{
					CreateMessagePage();
				}
			}

			return bRetVal;
		}


		/// <summary>
		/// s32TempDeviceId_NC60 indexes m_Devices directly, so a value outside 0 to 23 throws
		/// IndexOutOfRangeException. An empty slot sets NC_DRIVER_INVALID_DEVICE_ID and returns
		/// false.
		/// </summary>
		public bool CloseDevice(int s32TempDeviceId_NC60)
		{
			m_LastErrorCode = NcDeviceDriverError.NC_NO_ERROR;
			m_LastErrorMessage = String.Empty;

			ExampleDevice uEyeCam = m_Devices[s32TempDeviceId_NC60];

			// wrong device?
			if (null == uEyeCam)
			{
				m_LastErrorCode = NcDeviceDriverError.NC_DRIVER_INVALID_DEVICE_ID;
				m_LastErrorMessage = "A device with temporary device ID of \"" + s32TempDeviceId_NC60.ToString() + "\" is not open currently.";
				if (null != (Object)m_eventLogAccess)
				{
					m_eventLogAccess.AddWarning(this, GetType().Name + ": CloseDevice: " + m_LastErrorMessage);
				}
				return false;
			}

			// The counters change only for an ID that is open.
			m_s32ValidCamerasCounter = m_s32ValidCamerasCounter - 1;
			m_s32CameraCounter = m_s32CameraCounter - 1;

			// destroy pop-up message box
			if (ThreadMessagePage != null && m_s32ValidCamerasCounter == 0)
			{
				DestroyMessagePage();
			}

			// remove camera from opened cameras collection
			m_colOpenDevices.Remove(uEyeCam);

			// Clear required camera parameter list 
			m_Devices[s32TempDeviceId_NC60] = null;

			// close camera, any parameter settings will be lost and have to be restored via ControlDevice
			uEyeCam.CloseCamera();

			return true;
		}

		/// <summary>
		/// Runs one camera request on the camera in slot s32TempDeviceId_NC60. An empty slot makes
		/// the camera calls throw NullReferenceException, which the catch turns into
		/// NC_DRIVER_UNEXPECTED_ERROR. The settings, restore, failed-digitize and default cases
		/// return early and skip the closing log.
		/// </summary>
		public bool ControlDevice(int s32TempDeviceId_NC60, NcDeviceControlSelectionCodeInfo selCode, ref object data, ref object dataEx)
		{
			ExampleDevice uEyeCam = m_Devices[s32TempDeviceId_NC60];

			m_LastErrorCode = NcDeviceDriverError.NC_NO_ERROR;
			m_LastErrorMessage = String.Empty;

			if (null != m_eventLogAccess)
			{
				m_eventLogAccess.AddDebugMessage(this, GetType().Name + ": ControlDevice called with selection code '" + selCode.ToString() + "'.");
			}

			try
			{
				switch (selCode)
				{
					case NcDeviceControlSelectionCodeInfo.DEVICE_GET_NAME:
						data = string.Empty;
						break;
					// send serial command
					case NcDeviceControlSelectionCodeInfo.DEVICE_SETTINGS_TO_STRING:

						string sConfigString = (string)data;

						// The XML string comes from the camera's out parameter and is returned in
						// data on success.
						if (!uEyeCam.GetSettingsXmlString(out sConfigString))
						{
							return false;
						}
						else
						{
							data = sConfigString;
							return true;
						}

					case NcDeviceControlSelectionCodeInfo.DEVICE_RESTORE_SETTINGS:
						string scfgString = (string)data;
						CCameraParameters AcquisitionParams;
						// Parses the settings string; when parsing yields an object and the camera
						// has no loadable parameter set, the parsed values are written to the
						// camera.
						AcquisitionParams = CCameraParameters.CreateInstance(scfgString);

						if (null != AcquisitionParams)
						{
							// if there are no camera parameters, load required from resource file
							if (!uEyeCam.DoLoadParameterSet())
							{
								uEyeCam.SaveParametersToCamera(AcquisitionParams);
							}
						}

						// Allocate memory to image buffer
						uEyeCam.ReallocateMemoryAndActivateEvents();

						return true;


					case NcDeviceControlSelectionCodeInfo.DEVICE_RESET_ALL_TO_DEFAULT:
						uEyeCam.SetParameterToDefault();
						break;



					case NcDeviceControlSelectionCodeInfo.DEVICE_GET_PROPERTY_KEYS:
						// The property switches below use these same names; a name not listed
						// leaves dataEx unchanged.
						string[] asKeys = { 	"Master_Gain", "Red_Gain", "Green_Gain", "Blue_Gain", "GainBoost", "Gamma", "EdgeEnhancement",
												"Current_Exposure", "New_Exposure"};
						data = asKeys;
						break;

					// get the property type for the current property key
					case NcDeviceControlSelectionCodeInfo.DEVICE_GET_PROPERTY_TYPE:

						// GainBoost is reported as an integer type, while the other gains, Gamma
						// and EdgeEnhancement are selection values.
						switch ((string)data)
						{
							case "GainBoost":
								dataEx = NcDevicePropertyTypeInfo.DEV_INTEGER_VALUE;
								break;
							case "Master_Gain":
							case "Red_Gain":
							case "Green_Gain":
							case "Blue_Gain":
							case "Gamma":
							case "EdgeEnhancement":
								dataEx = NcDevicePropertyTypeInfo.DEV_SELECTION_VALUE;
								break;
							case "Current_Exposure":
							case "New_Exposure":
								dataEx = NcDevicePropertyTypeInfo.DEV_DOUBLE_VALUE;
								break;
						}
						break;


					// Get CurrentPropertyValue 
					case NcDeviceControlSelectionCodeInfo.DEVICE_GET_PROPERTY_VALUE:
						// Returns the values cached in the driver fields; nothing is read back
						// from the camera.
						switch ((string)data)
						{
							case "Master_Gain":
								dataEx = m_s32MasterGain;
								break;
							case "Red_Gain":
								dataEx = m_s32RedGain;
								break;
							case "Green_Gain":
								dataEx = m_s32GreenGain;
								break;
							case "Blue_Gain":
								dataEx = m_s32BlueGain;
								break;
							case "GainBoost":
								dataEx = m_bGainBoost;
								break;
							case "Gamma":
								dataEx = m_s32Gamma;
								break;
							case "EdgeEnhancement":
								dataEx = m_s32EdgeEnhancement;
								break;
							case "Current_Exposure":
								dataEx = m_f64CurrExposure;
								break;
							case "New_Exposure":
								dataEx = m_f64NewExposure;
								break;
						}
						break;

					// Get DefaultPropertyValue 
					case NcDeviceControlSelectionCodeInfo.DEVICE_GET_PROPERTY_DEFAULT_VALUE:
						// Both exposure defaults use the camera's maximum exposure from its
						// parameter timing.
						switch ((string)data)
						{
							case "Master_Gain":
								dataEx = 100;
								break;
							case "Red_Gain":
								dataEx = 100;
								break;
							case "Green_Gain":
								dataEx = 100;
								break;
							case "Blue_Gain":
								dataEx = 100;
								break;
							case "GainBoost":
								dataEx = true;
								break;
							case "Gamma":
								dataEx = 220;
								break;
							case "EdgeEnhancement":
								dataEx = 2;
								break;
							case "Current_Exposure":
								dataEx = uEyeCam.CameraParameters.Timing.f64MaxExposure;
								break;
							case "New_Exposure":
								dataEx = uEyeCam.CameraParameters.Timing.f64MaxExposure;
								break;
						}
						break;

					// Get MinimumPropertyValue 
					case NcDeviceControlSelectionCodeInfo.DEVICE_GET_PROPERTY_MIN_VALUE:
						// Both exposure minimums come from the camera's parameter timing.
						switch ((string)data)
						{
							case "Master_Gain":
								dataEx = 0;
								break;
							case "Red_Gain":
								dataEx = 0;
								break;
							case "Green_Gain":
								dataEx = 0;
								break;
							case "Blue_Gain":
								dataEx = 0;
								break;
							case "GainBoost":
								dataEx = false;
								break;
							case "Gamma":
								dataEx = 100;
								break;
							case "EdgeEnhancement":
								dataEx = 0;
								break;
							case "Current_Exposure":
								dataEx = uEyeCam.CameraParameters.Timing.f64MinExposure;
								break;
							case "New_Exposure":
								dataEx = uEyeCam.CameraParameters.Timing.f64MinExposure;	
								break;
						}
						break;

					// Get MaximumPropertyValue 
					case NcDeviceControlSelectionCodeInfo.DEVICE_GET_PROPERTY_MAX_VALUE:
						// Accepted without setting dataEx.
						break;

					// set the property for the current property key
					case NcDeviceControlSelectionCodeInfo.DEVICE_SET_PROPERTY_VALUE:
						// Unboxing needs the exact boxed type: Master_Gain needs a boxed int and a
						// boxed long throws InvalidCastException, which the catch reports as an
						// unexpected error.
						switch ((string)data)
						{
							case "Master_Gain":
								m_s32MasterGain = (int)dataEx;
								break;
							case "Red_Gain":
								m_s32RedGain = (int)dataEx;
								break;
							case "Green_Gain":
								m_s32GreenGain = (int)dataEx;
								break;
							case "Blue_Gain":
								m_s32BlueGain = (int)dataEx;
								break;
							case "GainBoost":
								m_bGainBoost = (bool)dataEx;
								break;
							case "Gamma":
								m_s32Gamma = (int)dataEx;
								break;
							case "EdgeEnhancement":
								m_s32EdgeEnhancement = (int)dataEx;
								break;
							case "Current_Exposure":
								m_f64CurrExposure = (double)dataEx;
								break;
							case "New_Exposure":
								m_f64NewExposure = (double)dataEx;
								break;
						}

						// Set changed value to camera parameters
						uEyeCam.SetGain(m_s32MasterGain, m_s32RedGain, m_s32GreenGain, m_s32BlueGain );
						uEyeCam.SetGainBoost(m_bGainBoost);
						uEyeCam.SetGamma(m_s32Gamma);
						uEyeCam.SetEdgeEnhancement(m_s32EdgeEnhancement);
						uEyeCam.SetExposure(m_f64CurrExposure, ref m_f64NewExposure);


						break;

					// vendor specific
					case NcDeviceControlSelectionCodeInfo.DEVICE_GET_VENDOR_SPECIFIC_COMMANDS:
						// RUN_VENDOR_SPECIFIC_COMMAND acts only on "UnlockAllBuffers()", and its
						// return value is not used.
						string[] asStatus = { "PropertyPage()", "UnlockAllBuffers()" };
						data = asStatus;
						break;


					case NcDeviceControlSelectionCodeInfo.DEVICE_RUN_VENDOR_SPECIFIC_COMMAND:
						switch ((string)data)
						{
							case "UnlockAllBuffers()":
								int retVal = uEyeCam.UnlockAllBuffers();
								break;
						}
						break;

					// camera information
					case NcDeviceControlSelectionCodeInfo.CAMERA_GET_SCAN_TYPE:
						data = uEyeCam.GetScanType();
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_GET_FRAME_SIZE_X:
						data = uEyeCam.GetFrameSizeX();
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_GET_FRAME_SIZE_Y:
						data = uEyeCam.GetFrameSizeY();
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_GET_COLOR_TYPE:
						data = uEyeCam.GetColorType();
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_GET_PIXEL_DATA_TYPE:
						data = uEyeCam.GetPixelDataType();
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_GET_BUS_TYPE:
						data = uEyeCam.GetBusType();
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_GET_CHANNEL_COUNT:
						// This driver reports a single channel per camera.
						data = 1;
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_SUPPORTS_DIGITIZE_ASYNCHRONOUS:
						data = true;
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_GET_DIGITIZE_ASYNCHRONOUS_STATE:
						// Translates the camera's integer state into the framework enum; a value
						// outside AsyncStatus leaves data unchanged.
						switch (uEyeCam.AsynchronousState())
						{
							case (int)AsyncStatus.PENDING:
								data = NcCameraDeviceDigitizeAsynchronousStateInfo.PENDING;
								break;
							case (int)AsyncStatus.IDLE:
								data = NcCameraDeviceDigitizeAsynchronousStateInfo.IDLE;
								break;
							case (int)AsyncStatus.IMAGE_DATA_IS_VALID:
								data = NcCameraDeviceDigitizeAsynchronousStateInfo.IMAGE_DATA_IS_VALID;
								break;
							case (int)AsyncStatus.INVALID:
								data = NcCameraDeviceDigitizeAsynchronousStateInfo.INVALID;
								break;
						}
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_GET_DESCRIPTION:
						data = string.Empty;
						break;

					// image acquisition
					case NcDeviceControlSelectionCodeInfo.CAMERA_DIGITIZE_SYNCHRONOUS:
						// A nonzero result from DigitizeSynchronous makes ControlDevice return
						// false at once.
						if (0 != uEyeCam.DigitizeSynchronous())
						{
							return false;
						}
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_IMPORT_SETTINGS:
						// Convert.ToString turns a null data into an empty string.
						string sImportFileName = Convert.ToString(data);
						uEyeCam.ImportSettings(sImportFileName);
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_EXPORT_SETTINGS:
						string sExportFileName = Convert.ToString(data);
						uEyeCam.ExportSettings(sExportFileName);
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_GET_IMAGE:
						// The camera fills the object passed in data.
						uEyeCam.GetImageFrame(data);
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_BEGIN_DIGITIZE_ASYNCHRONOUS:
						uEyeCam.BeginDigitizeAsynchronous();
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_COMPLETE_DIGITIZE_ASYNCHRONOUS:
						uEyeCam.CompleteDigitizeAsynchronous();
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_CANCEL_DIGITIZE_ASYNCHRONOUS:
						// Accepted without any action.
						break;
					case NcDeviceControlSelectionCodeInfo.CAMERA_GET_ACQUISITION_MODE:
						data = uEyeCam.AcquisitionMode();
						break;

					// sequence control events
					case NcDeviceControlSelectionCodeInfo.DEVICE_EVENT_BEFORE_SNAP:
					case NcDeviceControlSelectionCodeInfo.DEVICE_EVENT_BEFORE_MOVE:
					case NcDeviceControlSelectionCodeInfo.DEVICE_EVENT_BEFORE_CHECK:
					case NcDeviceControlSelectionCodeInfo.DEVICE_EVENT_AFTER_SNAP:
					case NcDeviceControlSelectionCodeInfo.DEVICE_EVENT_AFTER_MOVE:
						// not used by this driver
						break;

					// function not supported
					default:
						// Unsupported codes return false before the closing log step.
						m_LastErrorCode = NcDeviceDriverError.DRV_ERR_NOT_SUPPORTED;
						m_LastErrorMessage = string.Format("The {0} doesn't support the requested function \"{1}\".", this.GetType().Name, selCode.ToString());
						return false;
				}
			}
			catch (Exception ex)
			{
				// Any exception thrown in the switch is kept as its message with the code
				// NC_DRIVER_UNEXPECTED_ERROR, and the method then returns false.
				m_LastErrorCode = NcDeviceDriverError.NC_DRIVER_UNEXPECTED_ERROR;
				m_LastErrorMessage = ex.Message;
			}

			if (null != m_eventLogAccess)
			{
				if (NcDeviceDriverError.NC_NO_ERROR == m_LastErrorCode)
				{
					m_eventLogAccess.AddDebugMessage(this, GetType().Name + ": ControlDevice executed successfully with selection code '" + selCode.ToString() + "'.");
				}
				else
				{
					m_eventLogAccess.AddDebugMessage(this, GetType().Name + ": During execution of ControlDevice with selection code '" + selCode.ToString() + "' the error '" + m_LastErrorMessage + "' occured.");
				}
			}

			// default value of LastErrorCode = NO_ERROR
			return (NcDeviceDriverError.NC_NO_ERROR == m_LastErrorCode);
		}

		/// <summary>
		/// The result is the inverse of the other methods: true means an error is stored. The
		/// stored error is not cleared.
		/// </summary>
		public bool GetLastError(out NcDeviceDriverError LastError, out string strErrorMessage)
		{
			LastError = m_LastErrorCode;
			strErrorMessage = m_LastErrorMessage;

			if (null != m_eventLogAccess)
			{
				m_eventLogAccess.AddDebugMessage(this, GetType().Name + ": GetLastError executed successfully.");
			}
			return (!(m_LastErrorCode == NcDeviceDriverError.NC_NO_ERROR));
		}

		/// <summary>
		/// Shows dialog for configuration tasks
		/// </summary>
		/// <param name="s32TempDeviceId_NC60">The device id</param>
		/// <param name="s32SubDeviceIndex">..</param>
		/// <param name="bIsDialogCancelled">true if dialog has been cancelled by user, otherwise false.</param>
		/// <returns>
		/// true if function has been successfully completed, otherwise false. The last error can be queried by calling GetLastError ()
		/// </returns>
		/// <remarks>
		/// Dialogs will be opened in device specific thread
		/// </remarks>
		public bool ShowDevicePropertyDialog(int s32TempDeviceId_NC60, int s32SubDeviceIndex, out bool bIsDialogCancelled)
		{
			m_LastErrorCode = NcDeviceDriverError.NC_NO_ERROR;
			m_LastErrorMessage = String.Empty;

			// get camera in listed cameras, that return camera object refer to NC-Device TempDeviceID
			ExampleDevice uEyeCam = m_Devices[s32TempDeviceId_NC60];
			if (null != uEyeCam)
			{
				// Publishes the camera's parameters through the static CameraParameters for the
				// property page.
				m_CameraParameters = uEyeCam.CameraParameters;
			}
			// Stored even for an empty slot, which then returns false below.
			m_s32uEyeCamId = s32TempDeviceId_NC60;

			// wrong device?
			if (null != uEyeCam)
			{


				uEyeCam.OpenCameraPropertyPage(s32TempDeviceId_NC60);

				// bIsDialogCancelled is always reported as false.
				bIsDialogCancelled = false;
				return true;
			}
			else
			{
				bIsDialogCancelled = false;
				return false;
			}
		}
		#region TestApp ShowDeviceTestDialog
		/// <summary>
		/// Shows dialog for some test tasks
		/// </summary>
		/// <param name="s32TempDeviceId_NC60">The device id</param>
		/// <param name="s32SubDeviceIndex">..</param>
		/// <returns>
		/// true if function has been successfully completed, otherwise false. The last error can be queried by calling GetLastError ()
		/// </returns>
		/// <remarks>
		/// Dialogs will be opened in device specific thread
		/// </remarks>
		public bool ShowDeviceTestDialog(int s32TempDeviceId_NC60, int subDeviceIndex)
		{
			int retValDigitize = 0;

			ExampleDevice uEyeCam = m_Devices[s32TempDeviceId_NC60];

			m_LastErrorCode = NcDeviceDriverError.NC_NO_ERROR;
			m_LastErrorMessage = String.Empty;

			// Only IS_SUCCESS counts as success and shows a message box; any other result sets
			// NC_DRIVER_UNEXPECTED_ERROR with "Test failed".
			retValDigitize = uEyeCam.TestDigitize();

			// Look for successfull toogle
			if (retValDigitize == (int)uEye.IS_STATUS.IS_SUCCESS)
			{
				MessageBox.Show("Test succeed");
				m_LastErrorCode = NcDeviceDriverError.NC_NO_ERROR;
				m_LastErrorMessage = String.Empty;
				return true;
			}
			else
			{
				m_LastErrorCode = NcDeviceDriverError.NC_DRIVER_UNEXPECTED_ERROR;
				m_LastErrorMessage = "Test failed";
				return false;
			}
		}
		#endregion TestApp ShowDeviceTestDialog



		//##########Threads##########//
		[STAThread]
		public void StartPropertyPage()
		{
			// Runs its own message loop on the calling thread for the page of the ID last stored
			// by ShowDevicePropertyDialog.
			Application.Run(new uEye_PropertyPage(m_s32uEyeCamId));
		}


		[STAThread]
		public void StartMessage_Object()
		{
			// Uses the same stored ID as StartPropertyPage.
			dialog_Message_object = new uEye_MessagePage(m_s32uEyeCamId);
			// Show the message page modally
			dialog_Message_object.ShowDialog();
		}


		/// <summary>
		/// Unpacks the packed DLL version: build is the low 16 bits, minor the next 8 bits and
		/// major the 8 bits above them. Example: 0x01020003 gives build 3, minor 2 and major 1, so
		/// the result is "1.2.3".
		/// </summary>
		public String getDllVersionString()
		{
			int pdwVersion = uEye.GetDLLVersion();
			int build = pdwVersion & 0xFFFF;

			pdwVersion >>= 16;
			int minor = pdwVersion & 0xFF;

			pdwVersion >>= 8;
			int major = pdwVersion & 0xFF;

			return major + "." + minor + "." + build;

		}


		public void ShowDriverAboutDialog()
		{
			m_LastErrorCode = NcDeviceDriverError.NC_NO_ERROR;
			m_LastErrorMessage = String.Empty;
			System.Reflection.AssemblyName MyAssemblyName = Assembly.GetExecutingAssembly().GetName();
			// Every version shown is a fixed string in this text; none is read from the assembly
			// or the uEye DLL.
			MessageBox.Show("Filedescription:\tNC 6.1 device driver for uEye Cameras\r\n"
								+ "Fileversion:\t6.1.4.1\r\n"
								+ "Productname:\tx64 uEyeNC 6 Device Driver \r\n"
								+ "Productversion:\t4.80.0.0\r\n"
								+ "Copyright:\t" + "© Copyright 2011 - 2016\r\n"
								+ "Trademarks:\tuEye® is a registered trademark of PELRIMEX Example GmbH\r\n"
								+ "Runtime uEye-API:\t4.80.00.0\r\n"
							,
							"About uEye device driver 4.80.0.0"
							, MessageBoxButtons.OK);
		}


		/// <summary>
		/// Always returns false with NC_DRIVER_FUNCTION_NOT_SUPPORTED.
		/// </summary>
		public bool ControlSubDevice(int tempDeviceId, int subDeviceIndex, NcDeviceControlSelectionCodeInfo selCode, ref object data, ref object dataEx)
		{
			// return failed, this function is not supported
			m_LastErrorCode = NcDeviceDriverError.NC_DRIVER_FUNCTION_NOT_SUPPORTED;
			m_LastErrorMessage = "The method 'ControlSubDevice' is not supported by this driver.";
			return false;
		}

		/// <summary>
		/// Releases unmanaged ressources allocated by the driver
		/// </summary>
		public void Dispose()
		{
			m_LastErrorCode = NcDeviceDriverError.NC_NO_ERROR;
			m_LastErrorMessage = String.Empty;

			// Only the open-devices collection is cleared; slots in m_Devices are emptied by
			// CloseDevice.
			m_colOpenDevices.Clear();

		}
		#endregion

		/// <summary>
		/// Gets the device by temporary device id
		/// </summary>
		/// <param name="s32TempDeviceId">The device id to find.</param>
		/// <returns>The ExampleDevice object with the given s32TempDeviceId, otherwise null.</returns>
		public ExampleDevice GetDeviceByID(int s32TempDeviceId)
		{
			// Searches m_colOpenDevices by each camera's s32TempDeviceId, not the m_Devices slots,
			// and returns null when nothing matches.
			foreach (ExampleDevice uEyeCam in m_colOpenDevices)
			{
				if (s32TempDeviceId == uEyeCam.s32TempDeviceId)
				{
					return uEyeCam;
				}
			}
			return null;
		}

		private OpenFileDialog CreateOpenFileDialog(string currentFileName)
		{
			OpenFileDialog oFileOpenDialog = new OpenFileDialog();
			oFileOpenDialog.CheckFileExists = true;
			oFileOpenDialog.Multiselect = false;
			// The first filter pair selects BMP, JPG, GIF and PNG files and the second selects all
			// files.
			oFileOpenDialog.Filter = "Image Files(*.BMP;*.JPG;*.GIF; *.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";

			// The start folder is set only when currentFileName names an existing file.
			if (File.Exists(currentFileName))
			{
				oFileOpenDialog.InitialDirectory = Path.GetDirectoryName(currentFileName);
			}

			return oFileOpenDialog;
		}



		/// <summary>
		/// Runs once before the first use of the class. The counters are zeroed before the single
		/// instance is built, and its constructor clears the error state and allocates the slot
		/// table.
		/// </summary>
		static ExampleDeviceDriver()
		{
			m_s32CameraCounter = 0;
			m_s32ValidCamerasCounter = 0;

			// create driver instance 
			m_driverInstance = new ExampleDeviceDriver();
		}

		#region Static Methods
		/// <summary>
		/// Gets the device by temporary device id.
		/// </summary>
		/// <param name="s32Index">The device index to find.</param>
		/// <returns>The ExampleDevice object with the given s32TempDeviceId. null, if the index doesn't exist in list Devices[].</returns>
		internal static ExampleDevice GetDevice(int s32Index)
		{
			// An index outside 0 to 23 throws, and an empty slot returns null.
			return m_Devices[s32Index];
		}
		/// <summary>
		/// Gets the instance of this driver class which will be move to the framework.
		/// </summary>
		/// <returns>ExampleDeviceDriver.</returns>
		public static ExampleDeviceDriver CreateInstance()
		{
			// Returns the instance made by the static constructor, so every caller shares the same
			// object.
			return m_driverInstance;
		}
		#endregion
	}
}
