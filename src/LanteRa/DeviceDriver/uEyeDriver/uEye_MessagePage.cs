/*
 * Invisible form that receives uEye camera notifications as window messages and logs them to a
 * list box. The constructor taking a camera ID registers this window for trigger, frame and
 * plug-and-play events of one device. It routes them to HandleUeyeMessage_No_Object, which updates
 * the shared acquisition state and passes reconnect and removal to the driver's
 * PnP_ConnectionMode. The parameterless constructor registers only new-device and removal events
 * through a standalone uEye object, and its handler only logs. DeInitMessage_No_Object unregisters
 * the device events and relies on the fields set by the ID constructor.
 */
using System;
using System.Windows.Forms;
using MelleVan.IDS.uEye.NET ;

namespace LanteRa.DeviceDriver.uEyeDriver
{
    public partial class uEye_MessagePage : Form
    {
        private uEyeDevice m_device = null;                                   // Device
        /// <summary>
        /// Shared camera parameters; the frame and plug-and-play cases write its DigitizeModus
        /// state.
        /// </summary>
        private Low_Level_Classes.CCameraParameters m_lowLevelDevice;     // low level Device
        private int m_s32Ret = 0;
        /// <summary>
        /// Driver instance that receives reconnect and removal events; null on the parameterless
        /// path, which never uses it.
        /// </summary>
        private uEyeDeviceDriver m_DeviceDriver;

        // Hilfsobjekt für das alte DeviceManager.dll
        private uEye m_uEyeTemp;

        // Kamera(Device) -> ausgelagerte Messagepage für Device-Objektes
        private int m_s32Message;   //Merker: Kamera-Object? oder no-Object?

        /// <summary>
        /// InitializeComponent must run before registration because failures are logged into the
        /// list box, and reading Handle creates the window handle the camera posts to.
        /// </summary>
        public uEye_MessagePage(int s32uEyeCamId)
        {
            // 1 makes WndProc dispatch to the device handler; the parameterless constructor sets
            // 2.
            m_s32Message = 1;
            m_device = null;
            m_device = uEyeDeviceDriver.GetDevice(s32uEyeCamId);
            m_lowLevelDevice = uEyeDeviceDriver.CameraParameters;
            m_DeviceDriver = uEyeDeviceDriver.CreateInstance();
            InitializeComponent();
            InitMessage_No_Object();
        }
        public uEye_MessagePage()
        {
            m_s32Message = 2;
            InitializeComponent();
            InitMessage_Object();
        }

        private void listBoxErrorState_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        public void InitMessage_No_Object()
        {
            // Each registration passes this window's handle; a failure is logged and the remaining
            // events are still registered, with m_s32Ret keeping only the latest result.
            m_s32Ret = m_device.Get_uEyeObject().EnableMessage((int)IS.MESSAGE.IS_TRIGGER, Handle.ToInt32());
            if (m_s32Ret != (int)IS.SUCCESS) listBoxErrorState.Items.Add("Error: Can´t EnableMessage: IS_TRIGGER");
            
            //ImageReady
            m_s32Ret = m_device.Get_uEyeObject().EnableMessage((int)IS.EVENT.FRAME, Handle.ToInt32());           
            if (m_s32Ret != (int)IS.SUCCESS) listBoxErrorState.Items.Add("Error: Can´t EnableMessage: IS_FRAME");

            //DeviceRemoval
            m_s32Ret = m_device.Get_uEyeObject().EnableMessage((int)IS.EVENT.DEVICE_REMOVAL, Handle.ToInt32());
            if (m_s32Ret != (int)IS.SUCCESS) listBoxErrorState.Items.Add("Error: Can´t EnableMessage: IS_DEVICE_REMOVAL");

            //NewDevice
            m_s32Ret = m_device.Get_uEyeObject().EnableMessage((int)IS.EVENT.NEW_DEVICE, Handle.ToInt32());
            if (m_s32Ret != (int)IS.SUCCESS) listBoxErrorState.Items.Add("Error: Can´t EnableMessage: IS_NEW_DEVICE");

            //DeviceRemoved
            m_s32Ret = m_device.Get_uEyeObject().EnableMessage((int)IS.EVENT.DEVICE_REMOVED, Handle.ToInt32());
            if (m_s32Ret != (int)IS.SUCCESS) listBoxErrorState.Items.Add("Error: Can´t EnableMessage: IS_DEVICE_REMOVED");

            //DeviceRecconnect
            m_s32Ret = m_device.Get_uEyeObject().EnableMessage((int)IS.EVENT.DEVICE_RECONNECTED, Handle.ToInt32());
            if (m_s32Ret != (int)IS.SUCCESS) listBoxErrorState.Items.Add("Error: Can´t EnableMessage: IS_DEVICE_RECONNECTED");
        }

        /// <summary>
        /// Uses a fresh uEye object rather than a device, so only new-device and removal
        /// notifications are registered for this window.
        /// </summary>
        public void InitMessage_Object()
        {
            //Temporäre Objekte für Kamera-Abfrage

                m_uEyeTemp = new uEye();
                int s32Ret = 0;

                //DeviceRemoval
                s32Ret = m_uEyeTemp.EnableMessage_Object((int)IS.EVENT.DEVICE_REMOVAL, Handle.ToInt32());

                //NewDevice
                s32Ret = m_uEyeTemp.EnableMessage_Object((int)IS.EVENT.NEW_DEVICE, Handle.ToInt32());
        }

        /// <summary>
        /// Das WndProc verarbeitet hereinkommende Windows-Botschaften
        /// </summary>
        /// <param name="m"></param>
        [System.Security.Permissions.PermissionSet(
            System.Security.Permissions.SecurityAction.Demand,Name="FullTrust")]
        protected override void WndProc(ref Message m)
        {
            // Only message 0x500 is dispatched to a handler; every message, including that one,
            // still reaches base.WndProc so normal form handling continues.
            int message = m.Msg;

            if (message == 0x500)    // Benutzerdefinierte uEye-Botschaft:
            {
                // WParam carries the event ID that the handlers switch on; neither handler uses
                // lParam.
                if (m_s32Message == 1) HandleUeyeMessage_No_Object(m.WParam.ToInt32(), m.LParam.ToInt32());
                if (m_s32Message == 2) HandleUeyeMessage_Object(m.WParam.ToInt32(), m.LParam.ToInt32());
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Behandelt alle interessanten Kamera-Messages (Verwendung von Device-Kameraobjekten)
        /// </summary>
        public void HandleUeyeMessage_No_Object(int wParam, int lParam)
        {
            switch (wParam)
            {
                
                // Trigger-Event behandeln:
                case (int)IS.MESSAGE.IS_TRIGGER:
                    listBoxErrorState.Items.Add("Event: IS_TRIGGER");
                    break;

                // Frame-Event behandeln: 
                case (int)IS.EVENT.FRAME:
                    // Flags a delivered frame for whoever polls DigitizeModus; the flag is not
                    // cleared here.
                    m_lowLevelDevice.DigitizeModus.bFrame_Ready = true;
                    listBoxErrorState.Items.Add("Event: IS_FRAME");

                    // A frame arriving resets the connection state to IS.INIT, overwriting a
                    // previous DEVICE_RECONNECTED or DEVICE_REMOVED value.
                    m_lowLevelDevice.DigitizeModus.s32ConnectionState = (int)IS.INIT;

                    // The error count is only read here, never reset, so while it is for example 3
                    // every frame adds the line "Error: FreezeVideo failed 3".
                    if (m_lowLevelDevice.DigitizeModus.s32Frame_Error >= 1)
                    {
                        string strCount = System.Convert.ToString(m_lowLevelDevice.DigitizeModus.s32Frame_Error);
                        listBoxErrorState.Items.Add("Error: FreezeVideo failed " + strCount);
                    }
                    break;

               case (int)IS.EVENT.DEVICE_RECONNECTED:
                    // If strTypeName is null the concatenation yields "Event:  DEVICE_RECONNECTED"
                    // with an empty name rather than throwing.
                    listBoxErrorState.Items.Add("Event: " + m_lowLevelDevice.CameraInfo.strTypeName + " DEVICE_RECONNECTED");
                    m_lowLevelDevice.DigitizeModus.s32ConnectionState = (int)IS.EVENT.DEVICE_RECONNECTED;

                    string strName1 = m_lowLevelDevice.CameraInfo.strTypeName;
                    // wParam here equals IS.EVENT.DEVICE_RECONNECTED, so the driver learns which
                    // transition occurred along with the camera type name.
                    m_DeviceDriver.PnP_ConnectionMode(wParam, strName1);
                    break;

               case (int)IS.EVENT.DEVICE_REMOVED:
                    listBoxErrorState.Items.Add("Event: " + m_lowLevelDevice.CameraInfo.strTypeName + " DEVICE_REMOVED");
                    // Same flow as the reconnect case, but stores and forwards DEVICE_REMOVED.
                    m_lowLevelDevice.DigitizeModus.s32ConnectionState = (int)IS.EVENT.DEVICE_REMOVED;
                
                    string strName2 = m_lowLevelDevice.CameraInfo.strTypeName;
                    m_DeviceDriver.PnP_ConnectionMode(wParam, strName2);
                    break;

                default:
                    break;
            }
        }  

        /// <summary>
        /// Behandelt alle interessanten Kamera-Messages (Verwendung von uEye-Kameraobjekten)
        /// </summary>
        public void HandleUeyeMessage_Object(int wParam, int lParam)
        {
            // Only logs; this path touches no camera parameters or driver state.
            switch (wParam)
            {

                // NewDevice-Event behandeln:
                case (int)IS.EVENT.NEW_DEVICE:
                     listBoxErrorState.Items.Add("Event:  NEW_DEVICE");
                    break;

                // DeviceRemoval-Event behandeln: 
                case (int)IS.EVENT.DEVICE_REMOVAL:
                     listBoxErrorState.Items.Add("Event: DEVICE_REMOVAL");
                    break;

                default:
                    break;
            }
        }  

        // Die Messagepage für das Devivce hat gar kein AUSSEHEN auf dem Bildschirm -> tritt nur während der Laufzeit auf
        private void MessagePage_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passing 0 instead of the window handle unregisters each event in the same order as
        /// InitMessage_No_Object; it dereferences m_device, so it needs the camera-ID constructor
        /// to have run.
        /// </summary>
        public void DeInitMessage_No_Object()
        {
            m_s32Ret = m_device.Get_uEyeObject().EnableMessage((int)IS.MESSAGE.IS_TRIGGER, 0);
            if (m_s32Ret != (int)IS.SUCCESS) listBoxErrorState.Items.Add("Error: Can´t disableMessage: IS_TRIGGER");

            //ImageReady
            m_s32Ret = m_device.Get_uEyeObject().EnableMessage( (int)IS.EVENT.FRAME,0);
            if (m_s32Ret != (int)IS.SUCCESS) listBoxErrorState.Items.Add("Error: Can´t disableMessage: IS_FRAME");

            //DeviceRemoval
            m_s32Ret = m_device.Get_uEyeObject().EnableMessage((int)IS.EVENT.DEVICE_REMOVAL, 0);
            if (m_s32Ret != (int)IS.SUCCESS) listBoxErrorState.Items.Add("Error: Can´t disableMessage: IS_DEVICE_REMOVAL");

            //NewDevice
            m_s32Ret = m_device.Get_uEyeObject().EnableMessage((int)IS.EVENT.NEW_DEVICE, 0);
            if (m_s32Ret != (int)IS.SUCCESS) listBoxErrorState.Items.Add("Error: Can´t disableMessage: IS_NEW_DEVICE");

            //DeviceRemoved
            m_s32Ret = m_device.Get_uEyeObject().EnableMessage((int)IS.EVENT.DEVICE_REMOVED, 0);
            if (m_s32Ret != (int)IS.SUCCESS) listBoxErrorState.Items.Add("Error: Can´t disableMessage: IS_DEVICE_REMOVED");

            //DeviceRecconnect
            m_s32Ret = m_device.Get_uEyeObject().EnableMessage((int)IS.EVENT.DEVICE_RECONNECTED, 0);
            if (m_s32Ret != (int)IS.SUCCESS) listBoxErrorState.Items.Add("Error: Can´t disableMessage: IS_DEVICE_RECONNECTED");
        }
    }
}
