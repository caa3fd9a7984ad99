/*
 * Connects a host device-driver interface to uEye cameras through one shared instance. The host
 * enumerates cameras with GetDeviceCount and GetDeviceInfo, where each camera's alias is its model
 * (spaces turned into underscores) and serial number. OpenDevice finds the camera whose alias
 * matches and initializes it. It places the camera in a slot of the static m_Devices array, and
 * that slot index is the temporary ID the host passes to ControlDevice, ShowDevicePropertyDialog
 * and CloseDevice. OpenDevice also starts message-page threads: a shared page and one page per
 * camera. The page threads read m_s32uEyeCamId and m_CameraParameters when they start, so
 * OpenDevice waits for each page before it changes those fields. Failures are recorded in the
 * static LastErrorCode and LastErrorMessage, which GetLastError hands back to the host.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using LanteRa.BaseTypes.DeviceDriver;
using System.Runtime.InteropServices;

using LanteRa.DeviceDriver.uEyeDriver.Acquisition;
using LanteRa.DeviceDriver.uEyeDriver.Low_Level_Classes;
using IS_CONSTANTS = uEye;
using IS_EXPOSURE_CMD = uEye.IS_EXPOSURE_CMD;

namespace LanteRa.DeviceDriver.uEyeDriver
{
    /// <summary>
    /// Most host-facing methods reset the static error fields when they start and report failure
    /// through them, so an error survives only until the next such call.
    /// </summary>
    public class uEyeDeviceDriver : INcDeviceDriver, IDisposable
    {
        /// <summary>
        /// Built by the static constructor before the class is first used; CreateInstance returns
        /// this same object on every call.
        /// </summary>
        private static uEyeDeviceDriver m_driverInstance;
        /// <summary>
        /// CloseDevice removes from this collection, GetDeviceByID searches it and Dispose clears
        /// it.
        /// </summary>
        private Collection<uEyeDevice> m_colOpenDevices;
        /// <summary>
        /// Slot index that the page threads read when they start; it is set just before each page
        /// thread is started or the property page is opened.
        /// </summary>
        private int m_s32uEyeCamId;

        /// <summary>
        /// The uEye device ID of the camera whose alias matched in OpenDevice; 0 means that no
        /// alias matched.
        /// </summary>
        private int m_s32TempDeviceId_uEye;
        /// <summary>
        /// The API camera count plus one, so OpenDevice's loop bound of m_s32NumberOfCameras-1
        /// visits each listed camera: with 3 cameras the field holds 4 and i runs over 0, 1 and 2.
        /// </summary>
        private int m_s32NumberOfCameras;
        /// <summary>
        /// SetExposure fills this through its ref argument. A "New_Exposure" read refills it from
        /// the camera while it is still at or below 0.001.
        /// </summary>
        private double m_f64NewExposure;
        /// <summary>
        /// The slot OpenDevice tries first. It rises by one for each successful open and falls by
        /// one for each close.
        /// </summary>
        private static int m_s32CameraCounter;
        /// <summary>
        /// Counts cameras that passed InitCamera. The first one creates the shared message page,
        /// and when the count drops back to 0 on close, that page is destroyed.
        /// </summary>
        private static int m_s32ValidCamerasCounter;

        /// <summary>
        /// Indexed by the temporary device ID returned to the host; the constructor allocates 24
        /// slots, matching the page arrays.
        /// </summary>
        private static uEyeDevice[] m_Devices;
        /// <summary>
        /// Holds the page of the camera in the same m_Devices slot, so CloseDevice can end it by
        /// slot index.
        /// </summary>
        private static uEye_MessagePage[] m_MessagePages = new uEye_MessagePage[24];
        /// <summary>
        /// Holds the thread that runs the page in the same slot; EndMessagePage joins it.
        /// </summary>
        private static Thread[] m_MessagePageThreads = new Thread[24];
        /// <summary>
        /// Taken by each page when it is built; OpenDevice and ShowDevicePropertyDialog set it just
        /// before a page is started.
        /// </summary>
        private static CCameraParameters m_CameraParameters;
        private static string m_LastErrorMessage;
        private static NcDeviceDriverError m_LastErrorCode;

        /// <summary>
        /// Selection codes from 9001 to 9005, inclusive, are accepted as no-ops by both
        /// ControlDriver and ControlDevice instead of being reported as incompatible.
        /// </summary>
        private const int RESERVED_SELECTION_CODE_FIRST = 9001;
        private const int RESERVED_SELECTION_CODE_LAST = 9005;

        /// <summary>
        /// Lets StartMessage_No_Object pass the readiness value through the page's Invoke, so
        /// DelegateMethod runs on the page's thread.
        /// </summary>
        public delegate void DelegateHandler(Int32 Delegate);
      
        public static uEyeDevice[] Devices
        {
            get { return m_Devices; }
            set { m_Devices = value; }
        }
        public static CCameraParameters CameraParameters
        {
            get { return m_CameraParameters; }
            set { m_CameraParameters = value; }
        }
        public static string LastErrorMessage
        {
            get { return m_LastErrorMessage; }
            set { m_LastErrorMessage = value; }
        }
        public static NcDeviceDriverError LastErrorCode
        {
            get { return m_LastErrorCode; }
            set { m_LastErrorCode = value; }
        }
         
        /// <summary>
        /// Passed unchanged as the affected-device list to each PnPEventInProgress call.
        /// </summary>
        public string[]                                             affectedDevicesAlias;
        /// <summary>
        /// Set by ControlDriver with an "as" cast, so a value of another type leaves it null
        /// without an error code.
        /// </summary>
        public INcDevicePnPNotifications                            ConnectionState;
   
        /// <summary>
        /// Runs once, from the static constructor. It queries the camera count a first time;
        /// GetDeviceInfo refreshes that count later.
        /// </summary>
        private uEyeDeviceDriver()
        {
            Int32 s32NumberOfCams = 0;
       
            m_colOpenDevices = new Collection<uEyeDevice>();
            m_LastErrorCode = NcDeviceDriverError.ncDrvSuccessful;
            m_LastErrorMessage = String.Empty;
            
            uEye.GetNumberOfCameras(ref s32NumberOfCams);
            // The plus one is undone by the loop bound in OpenDevice; see m_s32NumberOfCameras.
            m_s32NumberOfCameras = s32NumberOfCams + 1;
            m_Devices = new uEyeDevice[24];

            List<string[]> foundDevices = new List<string[]>();
        }

        /// <summary>
        /// Has no bounds check: an index outside 0 to 23 throws IndexOutOfRangeException, and an
        /// empty slot returns null.
        /// </summary>
        internal static uEyeDevice GetDevice(Int32 s32Index)
        {
            return m_Devices[s32Index];
        }
        /// <summary>
        /// The static constructor runs before the first static member is used, so the camera count
        /// is queried before any host call arrives.
        /// </summary>
        static uEyeDeviceDriver() 
        {
            m_driverInstance = new uEyeDeviceDriver();
        }

        /// <summary>
        /// Stays null until ControlDriver receives ncdcSetLibraryEventLogAccess; each use in this
        /// class checks for null first.
        /// </summary>
        private INcDeviceEventLogAccess m_eventLogAccess;     

        public static uEyeDeviceDriver CreateInstance()
        {
            return m_driverInstance;
        }

        public uEye_PropertyPage                    dialog_Property;
        /// <summary>
        /// The per-camera page that is being built. Each new camera's page thread overwrites it,
        /// and the finished page is moved into m_MessagePages.
        /// </summary>
        public uEye_MessagePage                     dialog_Message_object;
        /// <summary>
        /// The shared page created when the first valid camera opens and destroyed when the last
        /// one closes.
        /// </summary>
        public uEye_MessagePage                     dialog_Message_no_object;
        public Thread                               ThreadMessagePage;
        public Thread                               ThreadPropertyPage;
        
        /// <summary>
        /// Entry point of the shared page's thread. It sets InitMessagePage to MESSAGEPAGE_READY
        /// through the page's Invoke, then blocks in ShowDialog until EndMessagePage disposes the
        /// page and its modal loop ends.
        /// </summary>
        [STAThread]
        public void StartMessage_No_Object()
        {
            DelegateHandler handle = new DelegateHandler(DelegateMethod);
            dialog_Message_no_object = new uEye_MessagePage();
            dialog_Message_no_object.Invoke(handle, new object[] { MESSAGEPAGE_READY});

            dialog_Message_no_object.ShowDialog();
            dialog_Message_no_object.Close();
            dialog_Message_no_object.Dispose();

        }
        /// <summary>
        /// Starts at MESSAGEPAGE_NOT_READY (-1); DelegateMethod sets it to the value passed in,
        /// which is MESSAGEPAGE_READY (0) from StartMessage_No_Object.
        /// </summary>
        public Int32 InitMessagePage = MESSAGEPAGE_NOT_READY;

        /// <summary>
        /// One manager serves every device, so the acquisition implementation chosen through
        /// "AcquisitionMode" applies to all open cameras.
        /// </summary>
        private AcquisitionManager m_AcqMgr = new AcquisitionManager();

        public void DelegateMethod(Int32 InitMessagePageThread)
        {
            InitMessagePage = (int)InitMessagePageThread;
        }

        public const int    MESSAGEPAGE_NOT_READY = -1;
        public const int    MESSAGEPAGE_READY = 0;

        /// <summary>
        /// Returns as soon as the thread starts, when dialog_Message_no_object may still be null;
        /// OpenDevice waits for the page with WaitForMessageLoop before relying on it.
        /// </summary>
        public void CreateMessagePage()
        {
            ThreadMessagePage = new Thread(StartMessage_No_Object);
            ThreadMessagePage.Start();
        }
       
        /// <summary>
        /// The fields are cleared only after the thread has been joined. OpenDevice creates a new
        /// shared page only while ThreadMessagePage is null, so clearing it lets the next first
        /// camera start a new one.
        /// </summary>
        public void DestroyMessagePage()
        {
            EndMessagePage(dialog_Message_no_object, ThreadMessagePage);
            ThreadMessagePage = null;
            dialog_Message_no_object = null;
        }

        /// <summary>
        /// Ends the page's message loop on its own thread rather than aborting the thread (Windows
        /// Forms under Mono does not recover from a window thread aborted inside its message
        /// loop), and waits until the thread has ended. The page is disposed there, which ends its
        /// modal loop with one quit message to that thread; Application.ExitThread would post a
        /// second one that outlives the loop. A page whose loop has already ended (its thread ended
        /// or ending) is not called and not waited on.
        /// </summary>
        private static void EndMessagePage(uEye_MessagePage page, Thread threadPage)
        {
            if (threadPage.IsAlive && !page.IsDisposed)
            {
                // BeginInvoke only queues the Dispose on the page's own thread and returns; the
                // wait for the page to end is the Join that follows.
                page.BeginInvoke(new MethodInvoker(page.Dispose));
            }
            // Join on a thread that has already ended returns at once, so this call also covers a
            // page that was skipped above.
            threadPage.Join();
        }

        /// <summary>
        /// Waits until the page that the thread assigns to the field is built and its message loop
        /// runs, and returns it. The wait ends as well when the thread ends first.
        /// </summary>
        private static uEye_MessagePage WaitForMessageLoop(Thread threadPage, ref uEye_MessagePage dialog)
        {
            // Polls every millisecond. Because dialog refers to the field that the page thread
            // assigns, the loop sees that assignment. A null thread skips both waits and returns
            // the field as it stands.
            while (threadPage != null && threadPage.IsAlive && dialog == null)
            {
                Thread.Sleep(1);
            }
            if (threadPage != null && threadPage.IsAlive)
            {
                // An empty delegate queued with BeginInvoke completes only once the page's message
                // loop is dispatching messages, so its completion shows the loop runs. If the
                // thread ends first, the loop stops polling and the page is returned as it is.
                IAsyncResult running = dialog.BeginInvoke(new MethodInvoker(delegate { }));
                while (threadPage.IsAlive && !running.IsCompleted)
                {
                    Thread.Sleep(1);
                }
            }
            return dialog;
        }

        /// <summary>
        /// Together with the two fields below, this holds the values of the most recent
        /// PnP_ConnectionMode call and is overwritten by each handled event.
        /// </summary>
        public String eventHint = "";
        public String deviceAlias = "";
        public NcDeviceDriverPnPEventIdentifier identifier = NcDeviceDriverPnPEventIdentifier.ncdNone;


        /// <summary>
        /// Maps the event code in wParam to an add or remove identifier and a hint text. For
        /// example, "cam1" with ncuREMOVE_DEVICE gives the hint "cam1: REMOVED_DEVICE". Unknown
        /// codes change none of the fields and notify nothing.
        /// </summary>
        public void PnP_ConnectionMode(int wParam, string EventTypeName)
        {
            switch (wParam)
            {
                case uEyeNC_PnPEventDefinitions.ncuNEW_DEVICE:
                    {
                        identifier = NcDeviceDriverPnPEventIdentifier.ncdAdd;
                        eventHint = EventTypeName + ": NEW_DEVICE";
                        deviceAlias = EventTypeName;
                     
                        // Add events report in-progress first and then processed, both to the
                        // object set through ncdcSetPnPEventNotification.
                        ConnectionState.PnPEventInProgress(this, eventHint, affectedDevicesAlias);
                        ConnectionState.PnPEventProcessed(this, identifier, deviceAlias);

                        
                        break;
                    }

                case uEyeNC_PnPEventDefinitions.ncuRECONNECT_DEVICE:
                    {
                        identifier = NcDeviceDriverPnPEventIdentifier.ncdAdd;
                        eventHint = EventTypeName + ": RECONNECTED_DEVICE";
                        deviceAlias = EventTypeName;


                        ConnectionState.PnPEventInProgress(this, eventHint, affectedDevicesAlias);
                        ConnectionState.PnPEventProcessed(this, identifier, deviceAlias);

                   

                        break;
                    }
                case uEyeNC_PnPEventDefinitions.ncuREMOVED_NOT_YET:
                    {
                        identifier = NcDeviceDriverPnPEventIdentifier.ncdRemove;
                        eventHint = EventTypeName + ": REMOVAL_DEVICE";
                        deviceAlias = EventTypeName;

                        // Removal events report only in-progress; no processed notification
                        // follows for either removal code.
                        ConnectionState.PnPEventInProgress(this, eventHint, affectedDevicesAlias);

           
                        break;
                    }

                case uEyeNC_PnPEventDefinitions.ncuREMOVE_DEVICE:
                    {
                        identifier = NcDeviceDriverPnPEventIdentifier.ncdRemove;
                        eventHint = EventTypeName + ": REMOVED_DEVICE";
                        deviceAlias = EventTypeName;

                        ConnectionState.PnPEventInProgress(this, eventHint, affectedDevicesAlias);


                        break;
                    }

                default:
                    {
                        break;
                    }
            }
        }

       /* 
        * ControlDriver
        *
        */

        public bool ControlDriver(NcDeviceDriverControlSelectionCodeInfo selCode, ref object data, ref object dataEx)
        {
            // The result is true only if no case below changes the error code, so the cases that
            // do not touch it report success.
            LastErrorCode = NcDeviceDriverError.ncDrvSuccessful;
            LastErrorMessage = String.Empty;

            if (m_eventLogAccess != null)
            {
                m_eventLogAccess.AddDebugMessage(this, (GetType().Name + ": ControlDriver called with selection code '" + selCode.ToString()) + "'.");
            }

            switch (selCode)
            {
                case NcDeviceDriverControlSelectionCodeInfo.ncdcGetDriverVersion:
                    // Returned as a Version object rather than a string.
                    data = new Version("4.95.1.0");
                    break;
                case NcDeviceDriverControlSelectionCodeInfo.ncdcGetDriverLogo:
                    data = LanteRa.DeviceDriver.uEyeDriver.Properties.Resources.YourCompanyLogo;
                    break;
                case NcDeviceDriverControlSelectionCodeInfo.ncdcGetDriverBillboard:
                    data = LanteRa.DeviceDriver.uEyeDriver.Properties.Resources.Billboard;
                    break;
                case NcDeviceDriverControlSelectionCodeInfo.ncdcGetDriverHelpfileName:
                    data = "DeviceDriverName.chm";
                    break;
                case NcDeviceDriverControlSelectionCodeInfo.ncdcSetLibraryEventLogAccess:
                    // The "as" cast gives null for an object of any other type, which turns into
                    // ncDrvWrongObjectType together with the type names in the message.
                    m_eventLogAccess = data as INcDeviceEventLogAccess;
                    if (m_eventLogAccess == null)
                    {
                        LastErrorCode = NcDeviceDriverError.ncDrvWrongObjectType;
                        LastErrorMessage = String.Format("Event log access is of type {0} where {1} is exspected.", data.GetType().Name, typeof(INcDeviceEventLogAccess).Name);
                    }

                    break;
                case NcDeviceDriverControlSelectionCodeInfo.ncdcSetPnPEventNotification:
                        // Unlike the event-log case, this does no type check and records no error
                        // code.
                        ConnectionState = data as INcDevicePnPNotifications;
                      
                        break;
             

                case NcDeviceDriverControlSelectionCodeInfo.ncdcGetFileFilterIndex:
                    // Returned as a plain int.
                    data = 2;
                    break;

                case NcDeviceDriverControlSelectionCodeInfo.ncdcGetFileFilter:
                    // These entries pair up by index with the default extensions that
                    // ncdcGetFileFilterDefaultExt returns: entry 0 with "INI" and entry 1 with
                    // "CHRX".
                    string[] strFiles = new string[2];
                    strFiles[0] = "Ini-File(*ini)";
                    strFiles[1] = "XML-Document(*chrx)";
                    data = strFiles;
                    break;
                case NcDeviceDriverControlSelectionCodeInfo.ncdcGetFileFilterDefaultExt:
                    string[] strFilesExt = new string[2];
                    strFilesExt[0] = "INI";
                    strFilesExt[1] = "CHRX";
                    data = strFilesExt;
                    break;
                   
                // These codes are accepted without setting data, so the call returns true.
                case NcDeviceDriverControlSelectionCodeInfo.ncdcGetDriverAboutDialogSupport:
                case NcDeviceDriverControlSelectionCodeInfo.ncdcSetMessageNotification:
                case NcDeviceDriverControlSelectionCodeInfo.ncdcGetDeviceSubDevicesThroughDeviceDriver:
                    break;

                default:
                    // Codes in the reserved range fall through to success with no warning logged.
                    if ((int)selCode >= RESERVED_SELECTION_CODE_FIRST && (int)selCode <= RESERVED_SELECTION_CODE_LAST)
                    {
                        break;
                    }
                    LastErrorCode = NcDeviceDriverError.ncDrvNotCompatible;
                    LastErrorMessage = "ControlDriver doesn't support the selection code \"" + selCode.ToString() + "\".";
                    if (m_eventLogAccess != null)
                    {
                        m_eventLogAccess.AddWarning(this, GetType().Name + ": " + LastErrorMessage);
                    }
                    break;
            }

            // The success message is written only when no case recorded an error.
            if (m_eventLogAccess != null && LastErrorCode == NcDeviceDriverError.ncDrvSuccessful)
            {
                m_eventLogAccess.AddDebugMessage(this, (GetType().Name + ": ControlDriver executed successfully with selection code '" + selCode.ToString()) + "'.");
            }

            return (LastErrorCode == NcDeviceDriverError.ncDrvSuccessful);
        }

      /*
       * GetDeviceCount
       * 
       */
        public bool GetDeviceCount(out int s32DeviceCount)
        {
            int s32DevCount = 0;
            LastErrorCode = NcDeviceDriverError.ncDrvSuccessful;
            LastErrorMessage = string.Empty;
            s32DeviceCount = 0;
            // The count comes straight from GetNumberOfCameras, and the method returns true
            // whatever that count is; zero cameras gives 0 and true.
            uEye.GetNumberOfCameras(ref s32DevCount);
            s32DeviceCount = s32DevCount;

            return true;
        }

      /*
       * GetDeviceInfo
       */
        public bool GetDeviceInfo(int index, out string alias, out string deviceName, out string serialNumber)
        {
            bool bIsFinished = true;
            int s32NumDevices = 0;
            int end = 0;
            int end_serno = 0;
            int s32NumberOfDevices = 0;
            string strSerNo = "";
            string strModel = "";
            uEye eye = new uEye();
            uEye.UEYE_CAMERA_LIST CamList = new uEye.UEYE_CAMERA_LIST();

            
            // Refreshes the bound that OpenDevice's search loop uses, so enumerating the cameras
            // before opening one keeps that bound current.
            uEye.GetNumberOfCameras(ref s32NumberOfDevices);
            m_s32NumberOfCameras = s32NumberOfDevices + 1;

            LastErrorCode = NcDeviceDriverError.ncDrvSuccessful;
            LastErrorMessage = string.Empty;

            serialNumber = "";
            deviceName = "";

            s32NumDevices = eye.GetNumberOfDevices();
            // The list must be sized with the device count before GetCameraList fills it.
            CamList.dwCount = s32NumDevices;
            CamList.uci = new uEye.UEYE_CAMERA_INFO[s32NumDevices];
            eye.GetCameraList(ref CamList);


            // The model and serial strings are cut at their first NUL character to get the visible
            // text.
            end = CamList.uci[index].Model.IndexOf("\0");
            end_serno = CamList.uci[index].SerNo.IndexOf("\0");


            string current_model = "";
            string current_serno = "";

            current_model = CamList.uci[index].Model.Substring(0, end);
            current_serno = CamList.uci[index].SerNo.Substring(0, end_serno);

            int s32CameraID = Convert.ToInt32(CamList.uci[index].dwCameraID);

            deviceName = current_model;
            serialNumber = current_serno;
            
            // A model "UI 1234" with serial "5678" gives the alias "UI_1234_5678". OpenDevice
            // builds aliases the same way, so aliases handed out here can be matched there.
            alias = deviceName.Replace(' ', '_') + "_" + serialNumber;



            return bIsFinished;
        }

        /*
         * OpenDevice
         */

        public bool OpenDevice(string alias, out int s32TempDeviceId_NC60)
        {
            // Starts out true and becomes false when InitCamera fails or no alias matches; it also
            // decides whether m_s32CameraCounter advances.
            bool bIsFinished = true;
            
            s32TempDeviceId_NC60 = 0;

            // local vars
            int end = 0;
            int end_serno = 0;
            int s32NumberOfDevices = 0;
            string current_serno = "";
            string current_model = "";

            uEye eye = new uEye();
            uEye.UEYE_CAMERA_LIST CamList = new uEye.UEYE_CAMERA_LIST();

            CCameraParameters camParams = new CCameraParameters();

            LastErrorCode = NcDeviceDriverError.ncDrvSuccessful;
            LastErrorMessage = string.Empty;
            // The list is sized here, and the loop below refills it on each pass.
            s32NumberOfDevices = eye.GetNumberOfDevices();
            CamList.dwCount = s32NumberOfDevices;
            CamList.uci = new uEye.UEYE_CAMERA_INFO[s32NumberOfDevices];

            if (camParams == null)
            {
                LastErrorCode = NcDeviceDriverError.ncDrvDeviceOpenFailed;
                LastErrorMessage = "The device with the alias \"" + alias + "\" is unavailable.";
                if (m_eventLogAccess != null)
                {
                    m_eventLogAccess.AddWarning(this, GetType().Name + ": OpenDevice: " + LastErrorMessage);
                }
                s32TempDeviceId_NC60 = -1;
                bIsFinished = false;
                return bIsFinished;
            }
            string current_alias = "";
            // Set below only when an alias matches, so a device of an earlier call is not taken.
            m_s32TempDeviceId_uEye = 0;

            int s32CameraID = 0;
            int s32DeviceID = 0;
            int s32SensorID = 0;

            // Runs over the cameras counted by the constructor or the last GetDeviceInfo call, and
            // stops at the first alias match.
            for (int i = 0; i < m_s32NumberOfCameras-1; i++)
            {
                // reread camera list
               int res =  eye.GetCameraList(ref CamList);
               
                // Both strings are cut at their first NUL, the same way as in GetDeviceInfo, so
                // the aliases compare equal.
                end = CamList.uci[i].Model.IndexOf("\0");
                end_serno = CamList.uci[i].SerNo.IndexOf("\0");
                current_serno = CamList.uci[i].SerNo.Substring(0, end_serno);

                s32CameraID = Convert.ToInt32(CamList.uci[i].dwCameraID);
                s32DeviceID = Convert.ToInt32(CamList.uci[i].dwDeviceID);
                s32SensorID = Convert.ToInt32(CamList.uci[i].dwSensorID);

                current_serno = CamList.uci[i].SerNo;

                current_model = CamList.uci[i].Model;

                current_model = CamList.uci[i].Model.Substring(0, end);
                current_serno = CamList.uci[i].SerNo.Substring(0, end_serno);
                // Built the same way as in GetDeviceInfo: spaces in the model become underscores,
                // then an underscore and the serial number follow.
                current_alias = current_model.Replace(' ', '_') + "_" + current_serno;
                if (current_serno == null)
                {
                    return false;
                }
                // On a match, the loop ends with the model, serial and IDs of that camera in the
                // locals. Without a match they hold the last listed camera's values, and
                // m_s32TempDeviceId_uEye stays 0.
                if (alias  == current_alias)
                {
                    m_s32TempDeviceId_uEye = Convert.ToInt32(CamList.uci[i].dwDeviceID);
                    break;
                }
            }

            // create for each camera an own object which is referenced with the hCam variable
            uEyeDevice currentDevice = new uEyeDevice(m_s32TempDeviceId_uEye, camParams);

            // Name, serial and IDs are stored on the device before it takes a slot.
            currentDevice.SetCameraName(current_model);
            currentDevice.SetCameraSerialNumber(current_serno);
            currentDevice.SetCameraID(s32CameraID);
            currentDevice.SetDeviceID(s32DeviceID);

            currentDevice.SetSensorID(s32SensorID);

            // The slot at m_s32CameraCounter is tried first; if it is taken, lower slots are
            // searched for a free one. For example, with devices in slots 0 and 1, closing slot 0
            // leaves the counter at 1; slot 1 is taken, so the search picks slot 0.
            if (m_Devices[m_s32CameraCounter] == null)
            {
                m_Devices[m_s32CameraCounter] = currentDevice;
                s32TempDeviceId_NC60 = m_s32CameraCounter;
            }
            else
            {
                for (int i = 0; i < m_s32CameraCounter; i++)
                {
                    if (m_Devices[i] == null)
                    {
                        m_Devices[i] = currentDevice;
                        s32TempDeviceId_NC60 = i;
                        break;
                    }
                }
            }
            // The camera object is opened before InitCamera is tried below.
            currentDevice.OpenCamera();


            // 0 means no alias matched, which the else branch reports as unavailable.
            if (m_s32TempDeviceId_uEye != 0)
            {
                // The device ID is combined with the IS_USE_DEVICE_ID flag before it is passed to
                // InitCamera; a nonzero return is treated as failure.
                if (currentDevice.InitCamera(m_s32TempDeviceId_uEye | (int)uEyeDevice.DEVICE_ENUMERATION.IS_USE_DEVICE_ID) != 0)
                {
                    LastErrorCode = NcDeviceDriverError.ncDrvDeviceOpenFailed;
                    LastErrorMessage = "Device not available.";

                    if (m_eventLogAccess != null)
                    {
                        m_eventLogAccess.AddWarning(this, GetType().Name + ": OpenDevice: " + LastErrorMessage);
                    }
                    // After a failed init the camera is closed and its slot freed, so the host
                    // gets false and no temporary ID is kept.
                    currentDevice.CloseCamera();
                    currentDevice = null;
                    m_Devices[s32TempDeviceId_NC60] = null;
                    bIsFinished = false;
        
                }
                else
                {

                    // A stored parameter set is tried first; the default values are applied only
                    // when loading it fails.
                    if (currentDevice.DoLoadParameterSet() == false)
                    {
                        currentDevice.SetCameraDefaultValues();
                    }
                    
                    
                    // Counts only cameras that passed InitCamera; the shared page below depends on
                    // this count.
                    m_s32ValidCamerasCounter++;
                }

            }
            else
            {
                // No alias matched: the slot is freed, and no page is started for this call
                // because currentDevice becomes null.
                LastErrorCode = NcDeviceDriverError.ncDrvDeviceOpenFailed;
                LastErrorMessage = "The device with the alias \"" + alias + "\" is unavailable.";
                currentDevice = null;
                m_Devices[s32TempDeviceId_NC60] = null;
                bIsFinished = false;
   
            }

            // The counter advances only when the camera opened, so it counts open devices.
            if (bIsFinished)
            {
                m_s32CameraCounter += 1;
            }

            // The shared page is created only for the first valid camera and only while no shared
            // page thread exists.
            if ((ThreadMessagePage == null) && (currentDevice != null) && (m_s32ValidCamerasCounter == 1))
            {
                CreateMessagePage();
            }

            // Each opened camera gets a message page of its own, which hands the camera's removal
            // and reconnection to PnP_ConnectionMode under the camera's name. The page reads the
            // camera from m_s32uEyeCamId and the shared parameters when its thread starts. Pages
            // are built one after the other (Windows Forms under Mono measures text for them, and
            // that may not run on two threads at once): each is waited for until its message loop
            // runs, and so the next camera may change the fields only once the page stands.
            if (currentDevice != null)
            {
                // Waits for the shared page first, because building pages has to happen one after
                // the other.
                WaitForMessageLoop(ThreadMessagePage, ref dialog_Message_no_object);
                m_s32uEyeCamId = s32TempDeviceId_NC60;
                m_CameraParameters = currentDevice.CameraParameters;
                m_CameraParameters.CameraInfo.strTypeName = current_model;
                // Clearing the field before starting the thread makes WaitForMessageLoop wait for
                // this camera's page instead of returning the previous camera's page.
                dialog_Message_object = null;
                m_MessagePageThreads[s32TempDeviceId_NC60] = new Thread(StartMessage_Object);
                m_MessagePageThreads[s32TempDeviceId_NC60].Start();
                // Stored by slot so that CloseDevice can end this camera's page with it.
                m_MessagePages[s32TempDeviceId_NC60] = WaitForMessageLoop(m_MessagePageThreads[s32TempDeviceId_NC60], ref dialog_Message_object);
            }
            return bIsFinished;
        }

       /*
       * CloseDevice
       * 
       */
        public bool CloseDevice(int s32TempDeviceId_NC60)
        {
            LastErrorCode = NcDeviceDriverError.ncDrvSuccessful;
            LastErrorMessage = string.Empty;

            // An ID outside 0 to 23 throws IndexOutOfRangeException here, because this method
            // catches nothing.
            uEyeDevice device = m_Devices[s32TempDeviceId_NC60];

            // A device that is not open leaves the counters as they are.
            if (device == null)
            {
                LastErrorCode = NcDeviceDriverError.ncDrvDeviceCloseFailed;
                LastErrorMessage = "A device with temporary device ID of \"" + s32TempDeviceId_NC60.ToString() + "\" is not open currently.";
                if (m_eventLogAccess != null)
                {
                    m_eventLogAccess.AddWarning(this, GetType().Name + ": CloseDevice: " + LastErrorMessage);
                }
                return false;
            }

            // Both counters fall together, mirroring OpenDevice, where each successful open raises
            // both.
            m_s32ValidCamerasCounter -= 1;
            m_s32CameraCounter -= 1;

            // The shared page ends once the last valid camera is closed.
            if ((ThreadMessagePage != null) && (m_s32ValidCamerasCounter == 0))
            {
                DestroyMessagePage();
            }

            // The camera's own message page ends with it.
            if (m_MessagePages[s32TempDeviceId_NC60] != null)
            {
                // The page is ended and its thread joined before the camera itself is closed
                // below.
                EndMessagePage(m_MessagePages[s32TempDeviceId_NC60], m_MessagePageThreads[s32TempDeviceId_NC60]);
                m_MessagePages[s32TempDeviceId_NC60] = null;
            }

            m_colOpenDevices.Remove(device);
            m_Devices[s32TempDeviceId_NC60] = null;
            // Closed after its page has ended and its slot has been freed.
            device.CloseCamera();

            return true;
        }

       /*
        *  ControlDevice
        */
        public bool ControlDevice(int s32TempDeviceId_NC60, NcDeviceControlSelectionCodeInfo selCode, ref object data, ref object dataEx)
        {
            uEyeDevice device;
            try
            {
                // An ID outside the array is reported as ncDrvDeviceNotAvailable. An empty slot
                // gives null, and cases that call into the device then throw
                // NullReferenceException, which the general catch below turns into ncDrvError.
                device = m_Devices[s32TempDeviceId_NC60];
            }
            catch (IndexOutOfRangeException)
            {
                LastErrorCode = NcDeviceDriverError.ncDrvDeviceNotAvailable;
                LastErrorMessage = "Could not open Device " + s32TempDeviceId_NC60.ToString();
                return false;
            }

            // Reset only after the lookup, so an out-of-range failure keeps its own error.
            LastErrorCode = NcDeviceDriverError.ncDrvSuccessful;
            LastErrorMessage = string.Empty;

            if (m_eventLogAccess != null)
            {
                m_eventLogAccess.AddDebugMessage(this, (GetType().Name + ": ControlDevice called with selection code '" + selCode.ToString()) + "'.");
            }

            try
            {

                switch (selCode)
                {
                    case NcDeviceControlSelectionCodeInfo.ncdcConvertDeviceImageData:
                        data = string.Empty;
                        break;
               
                    case NcDeviceControlSelectionCodeInfo.ncdcGetDefaultSettingsXmlDocumentString:
                        {
                            string xmlDoc = (string)data;
                            // GetSettingsXmlString overwrites xmlDoc through its out argument.
                            // Both returns in this case leave the method directly, so the closing
                            // debug log is skipped.
                            if (device.GetSettingsXmlString(out xmlDoc) == false)
                            {
                                return false;
                            }

                            data = xmlDoc;

                        }
                        return true;

                   
                    case NcDeviceControlSelectionCodeInfo.ncdcSetCameraParameter:

                        // When the parameter string parses, the parsed set is saved to the camera
                        // only if loading the stored set fails. Memory is reallocated and events
                        // are activated whether or not parsing succeeded.
                        CCameraParameters pr = CCameraParameters.CreateInstance((string)data);

                        if (pr != null)
                        {
                            if (device.DoLoadParameterSet() == false)
                                device.SaveParametersToCamera(pr);
                           
                        }
                       
                                    device.ReallocateMemoryAndActivateEvents();
                            
                        break;

                    case NcDeviceControlSelectionCodeInfo.ncdcSetSimulationParameters:
                        device.SetParameterToDefault();
                        break;
                    /*Device properties as Padding, Cropping etc*/
                    case NcDeviceControlSelectionCodeInfo.ncdcGetFormatData:
                        data = device.GetPixelDataType();
                        break;
                    case NcDeviceControlSelectionCodeInfo.ncdcGetFormatColor:
                        data = device.GetColorType();
                        break;
                    case NcDeviceControlSelectionCodeInfo.ncdcGetFrameSizeX:
                        data = device.GetFrameSizeX();
                        break;
                    case NcDeviceControlSelectionCodeInfo.ncdcGetFrameSizeY:
                        data = device.GetFrameSizeY();
                        break;
                    case NcDeviceControlSelectionCodeInfo.ncdcGetScanType:
                        data = device.GetScanType();
                        break;
                    case NcDeviceControlSelectionCodeInfo.ncdcGetBusYpe:
                        data = device.GetBusType();
                        break;
                    case NcDeviceControlSelectionCodeInfo.ncdcGetAvailableBufferCount:
                        // The driver always reports one buffer.
                        data = 1;
                        break;

                    case NcDeviceControlSelectionCodeInfo.ncdcSetDefectPixelJsonDocumentString:
                        data = String.Empty;

                        break;
                    case NcDeviceControlSelectionCodeInfo.ncdcGetDefectPixelsSupport:
                        data = true;

                        break;

                    /* Image Acquisition */
                    case NcDeviceControlSelectionCodeInfo.ncdcDigitizeSynchronous:
                        // The acquisition manager's result is returned as it is. An exception it
                        // throws is still caught below and turns into false.
                        return m_AcqMgr.CommandCamDigitizeSynchronous(device);

                    case NcDeviceControlSelectionCodeInfo.ncdcGetImageFrame:
                        return m_AcqMgr.CommandCamGetImageFrame(device, data);

                    case NcDeviceControlSelectionCodeInfo.ncdcBeginDigitizeAsynchronous:
                        m_AcqMgr.CommandCamBeginDigitizeAsynchronous(device);
                        break;
                    case NcDeviceControlSelectionCodeInfo.ncdcGetDigitizeAsynchronousState:
                        data = m_AcqMgr.GetCamDigitizeAsynchronousState(device);
                        break;
                    case NcDeviceControlSelectionCodeInfo.ncdcCompleteDigitizeAsynchronous:
                        m_AcqMgr.CommandCamCompleteDigitizeAsynchronous(device);
                        break;
                    case NcDeviceControlSelectionCodeInfo.ncdcAbortDigitizeAsynchronous:
                        m_AcqMgr.CommandCamAbortDigitizeAsynchronous(device);
                        break;

                    case NcDeviceControlSelectionCodeInfo.ncdcExportSettingsAsFile:
                        string fileNameOut = System.Convert.ToString(data);
                        device.ExportSettings(fileNameOut);
                        break;

                    case NcDeviceControlSelectionCodeInfo.ncdcImportSettingsFromFile:
                        string fileNameIn = System.Convert.ToString(data);
                        device.ImportSettings(fileNameIn);
                        break;

                    
                    case NcDeviceControlSelectionCodeInfo.ncdcGetDevicePropertyList:
                        // These names must match the string cases in the type, value, limit,
                        // item-list and set switches below.
                        data = new String[]
                                    {
                                        "Master_Gain",
                                        "Red_Gain",
                                        "Green_Gain",
                                        "Blue_Gain",
                                        "GainBoost",
                                        "Gamma",
                                        "EdgeEnhancement",
                                        "Current_Exposure",
                                        "New_Exposure",
                                        "AcquisitionMode"
                                    };

                        break;

                    /* Working with properties of type values, intervals and lists */

                    case NcDeviceControlSelectionCodeInfo.ncdcGetDevicePropertyType:

                        // A name that is not listed leaves dataEx unchanged while the call still
                        // reports success.
                        switch ((String)data)
                        {
                            case "GainBoost": dataEx = NcDevicePropertyTypeInfo.ncdcProperty_Bool; break;
                            case "Master_Gain": dataEx = NcDevicePropertyTypeInfo.ncdcProperty_Values; break;
                            case "Red_Gain": dataEx = NcDevicePropertyTypeInfo.ncdcProperty_Values; break;
                            case "Green_Gain": dataEx = NcDevicePropertyTypeInfo.ncdcProperty_Values; break;
                            case "Blue_Gain": dataEx = NcDevicePropertyTypeInfo.ncdcProperty_Values; break;
                            case "Gamma": dataEx = NcDevicePropertyTypeInfo.ncdcProperty_Values; break;
                            case "EdgeEnhancement": dataEx = NcDevicePropertyTypeInfo.ncdcProperty_Values; break;
                            case "Current_Exposure": dataEx = NcDevicePropertyTypeInfo.ncdcProperty_Interval; break;
                            case "New_Exposure": dataEx = NcDevicePropertyTypeInfo.ncdcProperty_Interval; break;
                            case "AcquisitionMode": dataEx = NcDevicePropertyTypeInfo.ncdcProperty_List; break;
                        }
                        break;

                    case NcDeviceControlSelectionCodeInfo.ncdcGetDevicePropertyCurrentValue:
                        double exposuretime = 0;
                        switch ((String)data)
                        {
                            case "Master_Gain":
                                dataEx = device.CameraParameters.ScalarProperty.s32MasterGain; break;
                            case "Red_Gain":
                                dataEx = device.CameraParameters.ScalarProperty.s32RedGain; break;
                            case "Green_Gain":
                                dataEx = device.CameraParameters.ScalarProperty.s32GreenGain; break;
                            case "Blue_Gain":
                                dataEx = device.CameraParameters.ScalarProperty.s32BlueGain; break;
                            case "GainBoost":
                                dataEx = device.CameraParameters.ScalarProperty.s32GainBoost; break;
                            case "Gamma":
                                dataEx = device.CameraParameters.ScalarProperty.s32Gamma; break;
                            case "EdgeEnhancement":
                                dataEx = device.CameraParameters.ScalarProperty.s32EdgeEnhancement; break;
                            case "Current_Exposure":
                                device.GetExposure(IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE, ref exposuretime);
                                dataEx = (double)exposuretime;
                                break;
                            case "New_Exposure":
                                // Before any exposure is set, the field holds 0, so the first read
                                // fills it from the camera's current exposure. Later reads return
                                // the stored value until SetExposure updates it.
                                if (m_f64NewExposure <= 0.001)
                                {
                                    device.GetExposure(IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE, ref m_f64NewExposure);
                                }
                                dataEx = m_f64NewExposure;
                                break;
                            case "AcquisitionMode":
                                dataEx = m_AcqMgr.GetAcqImplementation().ToString();
                                break;


                        }
                        break;

                    case NcDeviceControlSelectionCodeInfo.ncdcGetDevicePropertyUpperLimit:
                        double exposuretimeMax = 0;
                        // Gains go up to 100, gamma up to 220 and edge enhancement up to 2; the
                        // exposure limits come from the camera.
                        switch ((String)data)
                        {
                            case "Master_Gain":
                                dataEx = GAIN_MAX; break;
                            case "Red_Gain":
                                dataEx = GAIN_MAX; break;
                            case "Green_Gain":
                                dataEx = GAIN_MAX; break;
                            case "Blue_Gain":
                                dataEx = GAIN_MAX; break;
                            case "GainBoost":
                                dataEx = (bool)true; break;
                            case "Gamma":
                                dataEx = GAMMA_MAX; break;
                            case "EdgeEnhancement":
                                dataEx = 2; break;
                            case "Current_Exposure":
                                device.GetExposure(IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE_MAX, ref exposuretimeMax);
                                dataEx = exposuretimeMax; break;
                            case "New_Exposure":
                                device.GetExposure(IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE_MAX, ref exposuretimeMax);
                                dataEx = exposuretimeMax; break;
                            
                        }
                        break;
                    case NcDeviceControlSelectionCodeInfo.ncdcGetDevicePropertyLowerLimit:
                        double exposuretimeMin = 0;
                        // Every numeric property has 0 as its lower limit, GainBoost has false,
                        // and the exposure minimum comes from the camera.
                        switch ((String)data)
                        {
                            case "Master_Gain":
                                dataEx = 0; break;
                            case "Red_Gain":
                                dataEx = 0; break;
                            case "Green_Gain":
                                dataEx = 0; break;
                            case "Blue_Gain":
                                dataEx = 0; break;
                            case "GainBoost":
                                dataEx = false; break;
                            case "Gamma":
                                dataEx = 0; break;
                            case "EdgeEnhancement":
                                dataEx = 0; break;
                            case "Current_Exposure":
                                device.GetExposure(IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE_MIN, ref exposuretimeMin);
                                dataEx = exposuretimeMin; break;
                            case "New_Exposure":
                                device.GetExposure(IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE_MIN, ref exposuretimeMin);
                                dataEx = exposuretimeMin; break;
                            
                        }
                        break;

                    case NcDeviceControlSelectionCodeInfo.ncdcGetDevicePropertyItemList:

                        // Only AcquisitionMode has a list. Its entries come from the enum's
                        // ToString, so they are the same strings the set case below accepts.
                        if ((String)data == "AcquisitionMode")
                        {
                            dataEx = new string[] { AcquisitionImplementation.Deprecated.ToString(), AcquisitionImplementation.Default.ToString() };
                        }
                        break;
                
                    case NcDeviceControlSelectionCodeInfo.ncdcSetDevicePropertyValue:
                        // Each gain channel is set alone, with -1 passed for the three channels
                        // that are not named. New_Exposure has no set case.
                        switch ((String)data)
                        {
                            case "Master_Gain": device.SetGain((Int32)dataEx, -1, -1, -1); break;
                            case "Red_Gain": device.SetGain(-1, (Int32)dataEx, -1, -1); break;
                            case "Green_Gain": device.SetGain(-1, -1, (Int32)dataEx, -1); break;
                            case "Blue_Gain": device.SetGain(-1, -1, -1, (Int32)dataEx); break;
                            case "GainBoost": device.SetGainBoost((bool)dataEx); break;
                            case "Gamma": device.SetGamma((Int32)dataEx); break;
                            case "EdgeEnhancement": device.SetEdgeEnhancement((Int32)dataEx); break;
                            case "Current_Exposure":
                                // SetExposure writes its result into m_f64NewExposure through the
                                // ref argument, so "New_Exposure" then reports that value.
                                device.SetExposure((double)dataEx, ref m_f64NewExposure);
                                break;
                            case "AcquisitionMode":
                                // Acquisition is reset before the implementation changes. A string
                                // other than "Default" or "Deprecated" still causes the reset but
                                // keeps the current implementation.
                                device.ResetImageAcquisition();
                                switch ((string)dataEx)
                                {
                                    case "Default":
                                        m_AcqMgr.SetAcqImplementation(AcquisitionImplementation.Default);
                                        break;
                                    case "Deprecated":
                                        m_AcqMgr.SetAcqImplementation(AcquisitionImplementation.Deprecated);
                                        break;
                                }
                                device.DebugWriteLine("SetAcqImplementation: " + dataEx);
                                break;
                        }
                        break;
                    
                    case NcDeviceControlSelectionCodeInfo.ncdcGetDeviceActionList:

                        // "PropertyPage()" has no case under ncdcExecuteDeviceAction, so executing
                        // it does nothing there and returns success.
                        data = new string[] { "PropertyPage()", "UnlockAllBuffers()", "ForceTrigger", "ForceVideoStop" };
                        break;

                    case NcDeviceControlSelectionCodeInfo.ncdcExecuteDeviceAction:
                        switch ((String)data)
                        {
                            case "UnlockAllBuffers()": device.UnlockAllBuffers(); break;
                            case "ForceTrigger": device.ForceTrigger(); break;
                            case "ForceVideoStop": device.ForceVideoStop(); break;

                        }
                        break;
                    case NcDeviceControlSelectionCodeInfo.ncdcGetDefectPixelImageProcessingTime:
                        data = device.AcquisitionMode();
                        break;

                    default:
                        // Reserved codes succeed as no-ops; any other unknown code returns false
                        // directly, without the closing log.
                        if ((int)selCode >= RESERVED_SELECTION_CODE_FIRST && (int)selCode <= RESERVED_SELECTION_CODE_LAST)
                        {
                            break;
                        }
                        LastErrorCode = NcDeviceDriverError.ncDrvNotCompatible;
                        LastErrorMessage = String.Format("The {0} doesn't support the requested function \"{1}\".", GetType().Name, selCode);
                        return false;
                }
            }
            catch (uEyeDeviceDriverUtils.uEyeNCException ex)
            {
                // Both catches record the error and fall through to the logging below, so the
                // method returns false.
                LastErrorCode = ex.Error;
                m_LastErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                LastErrorCode = NcDeviceDriverError.ncDrvError;
                m_LastErrorMessage = ex.Message;
            }

            if (m_eventLogAccess != null)
            {
                if (LastErrorCode != NcDeviceDriverError.ncDrvSuccessful)
                {
                    m_eventLogAccess.AddDebugMessage(this, (GetType().Name + ": During execution of ControlDevice with selection code '" + selCode.ToString()) + "' the error '" + m_LastErrorMessage + "' occured.");
                }
                else
                {
                    m_eventLogAccess.AddDebugMessage(this, (GetType().Name + ": ControlDevice executed successfully with selection code '" + selCode.ToString()) + "'.");

                }
            }
            return LastErrorCode == NcDeviceDriverError.ncDrvSuccessful;
        }

       /*
        * GetLastError
        * 
        */
        public bool GetLastError(out NcDeviceDriverError LastError, out string strErrorMessage)
        {
            LastError = m_LastErrorCode;
            strErrorMessage = m_LastErrorMessage;
            if (m_eventLogAccess != null)
            {
                m_eventLogAccess.AddDebugMessage(this, GetType().Name + ": GetLastError executed successfully.");
            }

            // Returns true when an error is stored and false when the last call succeeded.
            return LastErrorCode != NcDeviceDriverError.ncDrvSuccessful;
        }

       /*
        * ShowDevicePropertyDialog
        * 
        */
        private const int GAIN_MIN = 0;
        /// <summary>
        /// These upper limits are what ControlDevice reports for the gain and gamma properties.
        /// </summary>
        private const int GAIN_MAX = 100;
        private const int GAMMA_MIN = 0;
        private const int GAMMA_MAX = 220;
        
        /// <summary>
        /// Sets m_CameraParameters and m_s32uEyeCamId, which the property page reads, and then
        /// opens the page for this slot. bIsDialogCancelled is always false.
        /// </summary>
        public bool ShowDevicePropertyDialog(int s32TempDeviceId_NC60, int s32SubDeviceIndex, out bool bIsDialogCancelled)
        {
            
            LastErrorCode = NcDeviceDriverError.ncDrvSuccessful;
            LastErrorMessage = string.Empty;

            uEyeDevice device = m_Devices[s32TempDeviceId_NC60];
            m_CameraParameters = device.CameraParameters;
            m_s32uEyeCamId = s32TempDeviceId_NC60;

            if (device != null)
            {
                device.OpenCameraPropertyPage(s32TempDeviceId_NC60);
           
                bIsDialogCancelled = false;
                return true;
            }

            bIsDialogCancelled = false;
            return false;
        }

        /*
        * ShowDeviceTestDialog
        * 
        */
        public bool ShowDeviceTestDialog(int s32TempDeviceId_NC60, int subDeviceIndex)
        {
            uEyeDevice device = m_Devices[s32TempDeviceId_NC60];

            LastErrorCode = NcDeviceDriverError.ncDrvSuccessful;
            LastErrorMessage = string.Empty;


            // Success is judged by comparing TestDigitize's result with IS_SUCCESS; a message box
            // reports a passing test.
            if(device.TestDigitize() == IS_CONSTANTS.IS_SUCCESS)
            {
                MessageBox.Show("Test succeed");
                LastErrorCode = NcDeviceDriverError.ncDrvSuccessful;
                LastErrorMessage = string.Empty;
                return true;
            }

            LastErrorCode = NcDeviceDriverError.ncDrvError;
            LastErrorMessage = "Test failed";
            return false;

        }

        [STAThread]
        public void StartPropertyPage()
        {
            // Application.Run blocks this thread until the property page closes.
            Application.Run(new uEye_PropertyPage(m_s32uEyeCamId));

        }

        [STAThread]
        public void StartMessage_Object()
        {
            // Reads m_s32uEyeCamId when the thread starts. OpenDevice waits for this page before
            // it changes that field again.
            dialog_Message_object = new uEye_MessagePage(m_s32uEyeCamId);
            dialog_Message_object.ShowDialog();
        }

        public string getDllVersionString()
        {
            int iVersion = uEye.GetDLLVersion();
            // Splits the packed version into three fields: bits 24 to 31, bits 16 to 23, and the
            // low 16 bits. For example, 0x04010005 gives 4.1.5.
            int iMajor = iVersion & 0xFFFF;
            int iMinor1 = (iVersion >> 16);
            int iMinor2 = (iMinor1 & 0xFF);
            int iMinor3 = (iMinor1 >> 8) & 0xFF;

            return iMinor3.ToString() + "." + iMinor2.ToString() + "." + iMajor.ToString();
        }
        /*
        * ShowDriverAboutDialog
        * 
        */
      

        public void ShowDriverAboutDialog()
        {
            // The text shown is built from fixed strings; the assembly name read below does not go
            // into it. The box is modal.
            LastErrorCode = NcDeviceDriverError.ncDrvSuccessful;
            LastErrorMessage = string.Empty;

            AssemblyName assemName = Assembly.GetExecutingAssembly().GetName();
            
            string strDescription = "Filedescription:\tNC 6.1 device driver for uEye Cameras\r\n";
            strDescription += "Fileversion:\t";
            strDescription += "6.1.8.0" + "\r\n";
            strDescription += "Productname:\tx64 uEyeNC 6 Device Driver \r\n";
            strDescription += "Productversion:\t";
            strDescription += "4.95.1.0" + "\r\n";
            strDescription += "Copyright:\tCopyright © 2011 - 2022 Northwind Optics AG\r\n";
            strDescription += "Trademarks:\tuEye® is a registered trademark of Northwind Optics AG\r\n";
            strDescription += "Runtime uEye-API:\t";
            strDescription += "4.95.1.0" + "\r\n";

            MessageBox.Show(strDescription,
                            "About uEye device driver " + "4.95.1.0",
                            MessageBoxButtons.OK);

        }
 
        public bool ControlSubDevice(int tempDeviceId, int subDeviceIndex, NcDeviceControlSelectionCodeInfo selCode, ref object data, ref object dataEx)
        {
             // Always fails with ncDrvNotImplemented, whatever the arguments.
             m_LastErrorCode = NcDeviceDriverError.ncDrvNotImplemented;
             m_LastErrorMessage = "The method 'ControlSubDevice' is not supported by this driver.";
             return false;
        }
       
        /// <summary>
        /// Resets the error fields and empties m_colOpenDevices. The slots of m_Devices are not
        /// touched here.
        /// </summary>
        public void Dispose()
        {
            LastErrorCode = NcDeviceDriverError.ncDrvSuccessful;
            LastErrorMessage = string.Empty;

            foreach (uEyeDevice dev in m_colOpenDevices)
            {
            }

            m_colOpenDevices.Clear();
        }

        public uEyeDevice GetDeviceByID(Int32 s32TempDeviceId)
        {
            // A linear search of m_colOpenDevices by temporary ID; returns null when no entry
            // matches.
            foreach (uEyeDevice dev in m_colOpenDevices)
            {
                if (s32TempDeviceId == dev.s32TempDeviceId)
                    return dev;
            }
            return null;
        }
        private OpenFileDialog CreateOpenFileDialog(String currentFileName)
        {
            // Lets the user pick a single existing image file. The dialog starts in the folder of
            // currentFileName only when that file exists.
            OpenFileDialog innerOpenFileDialog = new OpenFileDialog();

            innerOpenFileDialog.CheckFileExists = true;
            innerOpenFileDialog.Multiselect = false;
       
            innerOpenFileDialog.Filter = "Image Files(*.BMP;*.JPG;*.GIF; *.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|" + "All files (*.*)|*.*";
            if (File.Exists(currentFileName))
                innerOpenFileDialog.InitialDirectory = Path.GetDirectoryName(currentFileName);
           
            return innerOpenFileDialog;
        }
    }
}
