/*
 * Wraps one camera as a driver-side object. It holds the m_uEye handle, a ring of three image
 * buffers described by m_MemoryStatus, a Win32 frame event and a shared CCameraParameters set.
 * Settings move in three ways: LoadParametersFromCamera reads the camera into a parameter set,
 * SaveParametersToCamera writes one back and rebuilds the buffers, and the registry, EEPROM, file
 * and XML helpers store or restore them. Frames are taken either synchronously through
 * DigitizeSynchronous, or asynchronously through BeginDigitizeAsynchronous, AsynchronousState and
 * the frame event; GetImageFrame then copies the current buffer into a caller's byte array.
 * OpenCamera must run before anything that touches m_uEye, and AllocteImageMemory must run before
 * frames are copied.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using System.IO;
using System.Xml.Serialization;
using LanteRa.DeviceDriver.uEyeDriver.Low_Level_Classes;
using LanteRa.BaseTypes.DeviceDriver;

namespace LanteRa.DeviceDriver.uEyeDriver
{
    /// <summary>
    /// No method here takes a lock. The buffer flags, cached sizes and the copy cursor are plain
    /// fields, and the capture, copy and allocation methods all change them.
    /// </summary>
    public class uEyeDevice
    {
        //---------- Members ----------
        public CMemoryStatus[] m_MemoryStatus = null;

        // uEye Object
        uEye m_uEye = null;
        /// <summary>
        /// Size of the buffer ring. Every loop over m_MemoryStatus runs this many times, and
        /// AllocteImageMemory appends the buffers to the capture sequence in index order.
        /// </summary>
        private const UInt32 BUFFER_COUNT = 3;

        //---------- variables for Grab thread ----------
        enum AsyncStatus
        {
            IMAGE_DATA_IS_VALID = 0,
            PENDING,
            IDLE,
            INVALID
        }

        /// <summary>
        /// OR-ed into the number given to InitCamera, so that the camera is opened by its device
        /// ID instead of its camera ID.
        /// </summary>
        public enum DEVICE_ENUMERATION
        {
            IS_USE_DEVICE_ID = (int)uEye1.Defines.DeviceEnumeration.UseDeviceID
        }

        // Phontom Grab members
        IntPtr m_hFrameEvent = IntPtr.Zero;

        /// <summary>
        /// Standard kernel32 wait results plus the infinite-timeout sentinel. WaitForSingleObj
        /// compares its wait result against the three WAIT_ codes.
        /// </summary>
        private const UInt32 INFINITE = 0xFFFFFFFF;
        private const UInt32 WAIT_ABANDONED = 0x00000080;
        private const UInt32 WAIT_OBJECT_0 = 0x00000000;
        private const UInt32 WAIT_TIMEOUT = 0x00000102;

        /// <summary>
        /// Direct kernel32 imports for the frame event. InitEvent passes null as the name, so the
        /// created event is unnamed and reachable only through the returned handle.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CreateEvent")]
        private static extern IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, [MarshalAs(UnmanagedType.LPStr)] string lpName);

        [DllImport("kernel32.dll", EntryPoint = "SetEvent")]
        private static extern bool SetEvent(IntPtr lpEventAttributes);

        [DllImport("kernel32.dll", EntryPoint = "ResetEvent")]
        private static extern bool ResetEvent(IntPtr lpEventAttributes);

        [DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
        private static extern bool CloseHandle(IntPtr lpEventAttributes);

        [DllImport("kernel32.dll", EntryPoint = "WaitForSingleObject")]
        private static extern UInt32 WaitForSingleObject(IntPtr Handle, UInt32 dwMilliseconds);

        public string m_s32CameraSerialNumber = "";

        //---------- all variables and modes ----------
        private int m_s32Width = 0;
        private int m_s32Height = 0;
        /// <summary>
        /// Pixels per plane, width × height at allocation time. It bounds both copy loops in
        /// GetImageFrame and sets the spacing of the planes in the output array.
        /// </summary>
        private int m_s32ChannelSize = 0;
        /// <summary>
        /// Pixel index used as the copy cursor by GetImageFrame. That method and
        /// GetActiveSequenceBufferID set it to 0 before use.
        /// </summary>
        private int m_s32Source = 0;
        /// <summary>
        /// Start index of each plane in the caller's frame array: red at 0, green one plane in,
        /// blue two planes in. The alpha offset sits three planes in, and GetImageFrame never
        /// writes to it.
        /// </summary>
        private int m_s32Red = 0;
        private int m_s32Green = 0;
        private int m_s32Blue = 0;
        private int m_s32A = 0;
        /// <summary>
        /// Buffer depth chosen in AllocteImageMemory and passed to AllocImageMem. GetImageFrame
        /// overwrites it from InquireImageMem and recomputes bytes per pixel from the new value.
        /// </summary>
        private int m_s32BitsPerPixel = 0;
        private int m_s32BytesPerPixel = 0;
        /// <summary>
        /// Byte offset of the current pixel in the packed camera buffer during a color copy,
        /// m_s32Source × m_s32BytesPerPixel.
        /// </summary>
        private int m_s32N = 0;

        /// <summary>
        /// A 0/1 toggle flipped on every AcquisitionMode call; its value picks which mode that call
        /// reports.
        /// </summary>
        private int m_s32Merker = 0;

        /// <summary>
        /// The parameter set this device works with, shared by reference with whoever passed it in
        /// through the constructor or the property. Capture methods update its DigitizeModus
        /// fields, and AllocteImageMemory writes the current color mode into it.
        /// </summary>
        private CCameraParameters m_CameraParameters;
        public CCameraParameters CameraParameters
        {
            get { return m_CameraParameters; }
            set { m_CameraParameters = value; }
        }

        /// <summary>
        /// ImportSettings sets this before it attempts the load, whatever the load's result; only
        /// isDeviceInitFromFile reads it.
        /// </summary>
        private Boolean m_bInitParameterFromFile = false;

        private Boolean m_bFirstCall = true;

        /// <summary>
        /// Record which digitize path ran last. DigitizeSynchronous sets the first and clears the
        /// second, BeginDigitizeAsynchronous does the opposite, and CompleteDigitizeAsynchronous
        /// clears the second. GetImageFrame uses the asynchronous flag to decide whether to unlock
        /// the buffer it copied.
        /// </summary>
        Boolean m_bDigitizeSynchronous = false;
        Boolean m_bDigitizeAsynchronous = false;



        /// <summary>
        /// Id handed to the constructor and exposed through s32TempDeviceId. OpenCameraPropertyPage
        /// takes its own id argument instead of reading this field.
        /// </summary>
        private int m_s32TempDeviceId;
        public int s32TempDeviceId
        {
            get { return m_s32TempDeviceId; }
            set { m_s32TempDeviceId = value; }
        }

        //-------------------- Phantom Test Grab Methods --------------------

        public int InitEvent()
        {
            // Registers a new frame event with the camera for IS_SET_EVENT_FRAME and returns the
            // camera's status; the kernel32 result is not checked.
            // ReallocateMemoryAndActivateEvents follows this call with SetTheEvent and then
            // EnableEvent.
            int ret = 0;

            m_hFrameEvent = (IntPtr)0;

            // The event is auto-reset and starts unsignaled. It is unnamed, so each instance gets
            // its own kernel event and frame signal. The handle is passed to the camera as an int.
            m_hFrameEvent = CreateEvent(m_hFrameEvent, false, false, null);
            // Casting an IntPtr to int throws OverflowException in a 64-bit process when the
            // handle value does not fit in 32 bits.
            ret = m_uEye.InitEvent((int)m_hFrameEvent, (int)uEye.IS_SET_EVENT.IS_SET_EVENT_FRAME);

            return ret;
        }
        /// <summary>
        /// Always returns 0. The Boolean from SetEvent is kept in a local and not passed on, so a
        /// failed signal is not reported to the caller.
        /// </summary>
        public int SetTheEvent()
        {
            int ret = 0;

            bool success = SetEvent(m_hFrameEvent);

            return ret;
        }
        /// <summary>
        /// Clears the frame event and always returns 0, whatever ResetEvent reported.
        /// </summary>
        public int ResetTheEvent()
        {
            int ret = 0;

            bool success = ResetEvent(m_hFrameEvent);

            return ret;
        }
        /// <summary>
        /// Closes the frame event handle and always returns 0. m_hFrameEvent keeps the old value,
        /// so it must not be waited on or reset again until InitEvent creates a new event.
        /// </summary>
        public int CloseTheHandle()
        {
            int ret = 0;

            bool success = CloseHandle(m_hFrameEvent);

            return ret;
        }
        /// <summary>
        /// Turns on camera signalling of the event registered by InitEvent and returns the camera's
        /// status. DisableEvent and ExitEvent undo these steps using the same IS_SET_EVENT_FRAME
        /// selector.
        /// </summary>
        public int EnableEvent()
        {
            int ret = 0;

            ret = m_uEye.EnableEvent((int)uEye.IS_SET_EVENT.IS_SET_EVENT_FRAME);

            return ret;
        }
        /// <summary>
        /// Blocks until the next frame event or the trigger timeout, then reports through bFrame
        /// whether a frame arrived. The int result is the status of the GetTimeout query, not of
        /// the wait.
        /// </summary>
        public int WaitForSingleObj(ref bool bFrame)
        {
            int ret = 0;
            uint pdwRet = 0;
            uint time_out = 0;

            bFrame = false;


            ret = m_uEye.GetTimeout((uint)uEye.IS_TIMEOUT_CMD.IS_TRIGGER_TIMEOUT, ref time_out);

            /* wait until the next image was captured */
            pdwRet = WaitForSingleObject(m_hFrameEvent, time_out * 10);

            // if timeout, no image in buffer
            if (pdwRet == WAIT_TIMEOUT)
            {
                //->Fehler
                bFrame = false;
            }
            // in every other case an image is arrived in the buffer,
            // means you can call inside the message handler new uEye.Is functions for event handling
            else if (pdwRet == WAIT_OBJECT_0)
            {
                // -> ok
                bFrame = true;
            }
            else if (pdwRet == WAIT_ABANDONED)
            {
                //->Fehler
                bFrame = false;
            }
            else
            {
                //->Fehler
                bFrame = false;
            }

            // The event is auto-reset, so a successful wait has already cleared it. This reset
            // also discards any signal that arrived after the wait returned.
            ResetEvent(m_hFrameEvent);

            return ret;
        }
        /// <summary>
        /// Stops the camera from signalling the frame event. The kernel handle stays open and keeps
        /// its last state.
        /// </summary>
        public int DisableEvent()
        {
            int ret = 0;

            ret = m_uEye.DisableEvent((int)uEye.IS_SET_EVENT.IS_SET_EVENT_FRAME);

            return ret;
        }
        /// <summary>
        /// Unregisters the frame event from the camera. Closing the kernel handle is a separate
        /// step done by CloseTheHandle.
        /// </summary>
        public int ExitEvent()
        {
            int ret = 0;

            ret = m_uEye.ExitEvent((int)uEye.IS_SET_EVENT.IS_SET_EVENT_FRAME);

            return ret;
        }





        /// <summary>
        /// Only records the id and the parameter set and prepares BUFFER_COUNT buffer descriptors.
        /// No camera call happens here, so OpenCamera and InitCamera still have to run.
        /// </summary>
        public uEyeDevice(int s32TempDeviceId, CCameraParameters TempCameraParameters)
        {
            this.m_s32TempDeviceId = s32TempDeviceId;
            this.m_CameraParameters = TempCameraParameters;
            

            // Allocate the memory for the structure.
            m_MemoryStatus = new CMemoryStatus[BUFFER_COUNT];
            for (int i = 0; i < BUFFER_COUNT; i++)
            {
                m_MemoryStatus[i] = new CMemoryStatus();
                // Each descriptor starts with a 3-byte CoTaskMem block in pMemory and bFree true.
                // AllocteImageMemory later replaces pMemory, through its ref argument, with the
                // camera-allocated image memory.
                m_MemoryStatus[i].pMemory = Marshal.AllocCoTaskMem(3); // 3 = Kanäle
                m_MemoryStatus[i].s32MemId = 0;
                m_MemoryStatus[i].bActiveBuffer = false;
                m_MemoryStatus[i].bLastBuffer = false;
                m_MemoryStatus[i].bFree = true;
                m_MemoryStatus[i].bLocked = false;
            }
        }

        /// <summary>
        /// Serializes CameraParameters to XML with XmlSerializer. On success it returns true with
        /// the XML text. If building the serializer or serializing throws, it returns false and
        /// xmlSettings is String.Empty rather than null.
        /// </summary>
        public bool GetSettingsXmlString(out string xmlSettings)
        {
            bool retVal = true;

            xmlSettings = null;

            StringBuilder stringBuilder = new StringBuilder();
            StringWriter stringWriter = new StringWriter(stringBuilder);


            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(CCameraParameters));
                xmlSerializer.Serialize(stringWriter, CameraParameters);
            }
            catch (Exception)
            {
                retVal = false;
            }
            finally
            {
                // Closing the StringWriter leaves the StringBuilder's text intact, so it can still
                // be read below.
                stringWriter.Close();
            }


            if (retVal)
            {
                xmlSettings = stringBuilder.ToString();
            }
            else
            {
                xmlSettings = String.Empty;
            }


            return retVal;
        }

        /// <summary>
        /// Returns the live camera object itself, or null before OpenCamera. Changes made through
        /// it bypass CameraParameters and the buffer bookkeeping in this class.
        /// </summary>
        public uEye Get_uEyeObject()
        {
            return m_uEye;
        }

        /// <summary>
        /// Returns BitDepth08 for any color mode; GetColorType is the method that queries the
        /// camera.
        /// </summary>
        public NcCameraDevicePixelDataTypeInfo GetPixelDataType()
        {
            // Use 8 Bit gray scales as default
            return NcCameraDevicePixelDataTypeInfo.BitDepth08;
        }

        /// <summary>
        /// Width of the last allocated or inquired image; 0 until AllocteImageMemory has succeeded.
        /// </summary>
        public int GetFrameSizeX()
        {
            return this.m_s32Width;
        }

        public int GetFrameSizeY()
        {
            return this.m_s32Height;
        }



        //-------------------- Camera Methods --------------------

        public String m_strCameraSerNo = "";
        /// <summary>
        /// Together with m_strCameraSerNo above, this name forms the last two levels of the
        /// per-camera registry key used by WriteParameterToRegistry and ReadParameterFromRegistry.
        /// </summary>
        public String m_strCameraName = "";
        public int m_s32CameraID = 0;
        public int m_s32DeviceID = 0;
        public int m_s32SensorID = 0;

        public void SetCameraSerialNumber(String strCameraSerNo)
        {
            m_strCameraSerNo = strCameraSerNo;
        }

        public void SetCameraName(String strCameraName)
        {
            m_strCameraName = strCameraName;
        }

        public void SetCameraID(int s32CameraID)
        {
            m_s32CameraID = s32CameraID;
        }

        public void SetDeviceID(int s32DeviceID)
        {
            m_s32DeviceID = s32DeviceID;
        }

        public void SetSensorID(int s32SensorID)
        {
            m_s32SensorID = s32SensorID;
        }

        /// <summary>
        /// Only creates the m_uEye object and always returns 0. No camera handle exists until
        /// InitCamera runs.
        /// </summary>
        public int OpenCamera()
        {
            int ret = 0;

            m_uEye = new uEye();

            return ret;
        }

        /// <summary>
        /// Ends the camera session through ExitCamera and returns its status. m_uEye stays
        /// assigned, so a later InitCamera reuses the same object.
        /// </summary>
        public int CloseCamera()
        {
            return m_uEye.ExitCamera();
        }

        /// <summary>
        /// Passes 0 as the camera number and IntPtr.Zero as the window handle, and returns the
        /// camera's status.
        /// </summary>
        public int InitCamera()
        {
            // get a camera handle
            return m_uEye.InitCamera(0, IntPtr.Zero);
        }

        /// <summary>
        /// s32Id reaches the camera unchanged, so a value with DEVICE_ENUMERATION.IS_USE_DEVICE_ID
        /// OR-ed in is handled as that enum describes.
        /// </summary>
        public int InitCamera(int s32Id)
        {
            // get a camera handle
            return m_uEye.InitCamera(s32Id, IntPtr.Zero);
        }


        /// <summary>
        /// Fills the given parameter set from the camera's current state, group by group: timing,
        /// hot pixel correction, size, trigger, color mode, black level, edge enhancement, gamma,
        /// gains and white balance. Some getters return the value directly; the others write
        /// through pointers to stack locals, which is why the method is unsafe. The return value is
        /// only the status of the final white balance temperature query.
        /// </summary>
        public unsafe int LoadParametersFromCamera(ref CCameraParameters CameraParameters)
        {
            int ret = 0;
            int s32ModeData = 0;
            int s32ModeGet = 0;
            int s32ModeMin = 0;
            int s32ModeMax = 0;
            int s32EdgeMode = 0;
            int s32BlackLevelMode = 0;
            int s32BlackLevelOffset = 0;
            uint u32Timeout = 0;
            double f64Min = 0.0;
            double f64Max = 0.0;
            double f64Interval = 0.0;
            double f64Framerate = 0.0;
            double f64MinExposure = 0;
            double f64MaxExposure = 0;
            double f64Exposure = 0.0;
            uEye.IS_RECT aoi = new uEye.IS_RECT();
            // Pointers to stack locals stay valid because locals do not move and live until the
            // method returns. Each pointer's target must be as large as the size passed with it: 8
            // for the exposure doubles, sizeof(int) for the modes.
            IntPtr ptrAOI = (IntPtr)(&aoi);
            IntPtr ptrModeData = (IntPtr)(&s32ModeData);
            IntPtr ptrModeGet = (IntPtr)(&s32ModeGet);
            int* s32EdgeEnhancement = &s32EdgeMode;
            IntPtr ptrEdgeEnhancement = (IntPtr)s32EdgeEnhancement;

            // Timing
            CameraParameters.Timing.s32Pixelclock = m_uEye.SetPixelClock((int)uEye.IS_GET_CMD.IS_GET_PIXEL_CLOCK);

            ret = m_uEye.GetPixelClockRange(ref s32ModeMin, ref s32ModeMax);
            CameraParameters.Timing.s32MinPixelclock = s32ModeMin;
            CameraParameters.Timing.s32MaxPixelclock = s32ModeMax;

            ret = m_uEye.SetFrameRate((double)uEye.IS_GET_CMD.IS_GET_FRAMERATE, ref f64Framerate);
            CameraParameters.Timing.f64Framerate = f64Framerate;

            // The frame time range in seconds turns into a rate range by taking reciprocals. A
            // range of 0.01 to 0.5 s gives a minimum of 2 fps from the longest time and a maximum
            // of 100 fps from the shortest. A zero bound leaves that rate field at its previous
            // value, so no division by zero happens.
            ret = m_uEye.GetFrameTimeRange(ref f64Min, ref f64Max, ref f64Interval);
            if (f64Max != 0)
            {
                CameraParameters.Timing.f64MinFramerate = (1.0f / f64Max);
            }

            if (f64Min != 0)
            {
                CameraParameters.Timing.f64MaxFramerate = (1.0f / f64Min);
            }

            IntPtr ptrExposure = (IntPtr)(&f64Exposure);
            ret = m_uEye.Exposure((uint)uEye.IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE, ptrExposure, 8);
            CameraParameters.Timing.f64Exposure = f64Exposure;

            // MIN/MAX EXPOSURETIME
            IntPtr ptrMinExposure = (IntPtr)(&f64MinExposure);
            IntPtr ptrMaxExposure = (IntPtr)(&f64MaxExposure);
            IntPtr ptrIntervalExposure = (IntPtr)(&f64Interval);
            ret = m_uEye.Exposure((uint)uEye.IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE_MIN, ptrMinExposure, 8);
            ret = m_uEye.Exposure((uint)uEye.IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE_MAX, ptrMaxExposure, 8);
            // The exposure increment is read into f64Interval, reusing the frame-time local, and
            // is not stored in the parameter set.
            ret = m_uEye.Exposure((uint)uEye.IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE_INC, ptrIntervalExposure, 8);

            CameraParameters.Timing.f64MinExposure = f64MinExposure;
            CameraParameters.Timing.f64MaxExposure = f64MaxExposure;

            // Correction
            ret = m_uEye.HotPixel((uint)uEye.IS_HOTPIXEL_CMD.IS_HOTPIXEL_GET_CORRECTION_MODE, ptrModeGet, 4);

            if (ret == (int)uEye.IS_ERROR_CODE.IS_SUCCESS)
            {
                CameraParameters.Correction.s32HotpixelMode = s32ModeGet;
            }

            // Size
            CameraParameters.Size.s32Binning_Mode = m_uEye.SetBinning((int)uEye.IS_GET_CMD.IS_GET_BINNING);
            CameraParameters.Size.s32Subsampling_Mode = m_uEye.SetSubSampling((int)uEye.IS_GET_CMD.IS_GET_SUBSAMPLING);

            // The rectangle is copied whatever the status. If the read fails, the four fields get
            // the zero values of the freshly created IS_RECT.
            ret = m_uEye.AOI((uint)uEye.IS_AOI_CMD.IS_AOI_IMAGE_GET_AOI, ptrAOI, (uint)sizeof(uEye.IS_RECT));
            CameraParameters.Size.s32XPosAOI = aoi.s32X;
            CameraParameters.Size.s32YPosAOI = aoi.s32Y;
            CameraParameters.Size.s32WidthAOI = aoi.s32Width;
            CameraParameters.Size.s32HeightAOI = aoi.s32Height;

            // Trigger
            ret = m_uEye.GetTimeout((uint)uEye.IS_TIMEOUT_CMD.IS_TRIGGER_TIMEOUT, ref u32Timeout);
            // Convert.ToInt32 throws OverflowException for a timeout above Int32.MaxValue.
            CameraParameters.Trigger.s32Timeout = Convert.ToInt32(u32Timeout);
            CameraParameters.Trigger.s32ExternalTrigger = m_uEye.SetExternalTrigger((int)uEye.IS_GET_CMD.IS_GET_EXTERNALTRIGGER);
            CameraParameters.Trigger.s32TriggerDelay = m_uEye.SetTriggerDelay((int)uEye.IS_GET_CMD.IS_GET_TRIGGER_DELAY);

            // Image Format
            CameraParameters.ImageFormat.s32ColorMode = m_uEye.SetColorMode((int)uEye.IS_GET_CMD.IS_GET_COLOR_MODE);

            // Scalar Properties
            CameraParameters.ScalarProperty.s32BlacklevelOffset = 0;
            CameraParameters.ScalarProperty.s32BlacklevelMode = 0;

            // Each capability is tested by masking. A caps word with both the auto bit and the
            // offset bit set reads both mode and offset; one with only the offset bit reads the
            // offset alone.
            ret = m_uEye.Blacklevel((uint)uEye.IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_GET_CAPS, ptrModeData, sizeof(int));
            if ((s32ModeData & (int)uEye.IS_BLACKLEVEL_CAP.IS_BLACKLEVEL_CAP_SET_AUTO_BLACKLEVEL) == (int)uEye.IS_BLACKLEVEL_CAP.IS_BLACKLEVEL_CAP_SET_AUTO_BLACKLEVEL)
            {
                IntPtr ptrBlackLevelMode = (IntPtr)(&s32BlackLevelMode);
                ret = m_uEye.Blacklevel((uint)uEye.IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_GET_MODE, ptrBlackLevelMode, sizeof(int));
                CameraParameters.ScalarProperty.s32BlacklevelMode = s32BlackLevelMode;
            }
            if ((s32ModeData & (int)uEye.IS_BLACKLEVEL_CAP.IS_BLACKLEVEL_CAP_SET_OFFSET) == (int)uEye.IS_BLACKLEVEL_CAP.IS_BLACKLEVEL_CAP_SET_OFFSET)
            {
                IntPtr ptrBlackLevelOffset = (IntPtr)(&s32BlackLevelOffset);
                ret = m_uEye.Blacklevel((uint)uEye.IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_GET_OFFSET, ptrBlackLevelOffset, sizeof(int));
                CameraParameters.ScalarProperty.s32BlacklevelOffset = s32BlackLevelOffset;
            }
            if (s32ModeData == 0)
            {
                CameraParameters.ScalarProperty.s32BlacklevelOffset = 0;
                CameraParameters.ScalarProperty.s32BlacklevelMode = 0;
            }

            // The edge mode comes back through the pointer into s32EdgeMode, whatever the status.
            ret = m_uEye.EdgeEnhancement((uint)uEye.IS_EDGE_ENHANCEMENT_CMD.IS_EDGE_ENHANCEMENT_CMD_GET, ptrEdgeEnhancement, sizeof(int));
            CameraParameters.ScalarProperty.s32EdgeEnhancement = s32EdgeMode;

            CameraParameters.ScalarProperty.s32Gamma = m_uEye.SetGamma((int)uEye.IS_GET_CMD.IS_GET_GAMMA);
            CameraParameters.ScalarProperty.s32MasterGain = m_uEye.SetHardwareGain((int)uEye.IS_GET_CMD.IS_GET_MASTER_GAIN, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER);
            CameraParameters.ScalarProperty.s32RedGain = m_uEye.SetHardwareGain((int)uEye.IS_GET_CMD.IS_GET_RED_GAIN, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER);
            CameraParameters.ScalarProperty.s32GreenGain = m_uEye.SetHardwareGain((int)uEye.IS_GET_CMD.IS_GET_GREEN_GAIN, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER);
            CameraParameters.ScalarProperty.s32BlueGain = m_uEye.SetHardwareGain((int)uEye.IS_GET_CMD.IS_GET_BLUE_GAIN, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER);
            CameraParameters.ScalarProperty.s32GainBoost = m_uEye.SetGainBoost((int)uEye.IS_GET_CMD.IS_GET_GAINBOOST);

            // Whitebalance
            Double f64TempMin = 0.0;
            Double f64TempMax = 0.0;
            
            // With GET commands, SetAutoParameter returns values through the two ref doubles. The
            // RGB offset pair arrives as red first and blue second. Convert.ToInt32 rounds each
            // double to the nearest even integer at .5, so 2.5 becomes 2.
            ret = m_uEye.SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_OFFSET_RGB, ref f64TempMin, ref f64TempMax);
            CameraParameters.Whitebalance.s32RedOffset = Convert.ToInt32(f64TempMin);
            CameraParameters.Whitebalance.s32BlueOffset = Convert.ToInt32(f64TempMax);

            ret = m_uEye.SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_GAIN_RANGE, ref f64TempMin, ref f64TempMax);
            CameraParameters.Whitebalance.s32MinimumGain = Convert.ToInt32(f64TempMin);
            CameraParameters.Whitebalance.s32MaximumGain = Convert.ToInt32(f64TempMax);

            // For speed, hysteresis and skip frames only the first double is used; the second
            // keeps whatever the previous call left in it.
            ret = m_uEye.SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_SPEED, ref f64TempMin, ref f64TempMax);
            CameraParameters.Whitebalance.s32Speed = Convert.ToInt32(f64TempMin);

            ret = m_uEye.SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_HYSTERESIS, ref f64TempMin, ref f64TempMax);
            CameraParameters.Whitebalance.s32Hysteresis = Convert.ToInt32(f64TempMin);

            ret = m_uEye.SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_SKIPFRAMES, ref f64TempMin, ref f64TempMax);
            CameraParameters.Whitebalance.s32Skipframes = Convert.ToInt32(f64TempMin);

            // Mode and type are not queried from the camera; they are copied from this device's
            // own m_CameraParameters. When the argument is that same object, these lines leave it
            // unchanged.
            CameraParameters.Whitebalance.u32Mode = m_CameraParameters.Whitebalance.u32Mode;
            CameraParameters.Whitebalance.u32Type = m_CameraParameters.Whitebalance.u32Type;

            uint u32TempKelvin = 0;
            IntPtr ptrModeGetUInt32 = (IntPtr)(&u32TempKelvin);

            // The color temperature arrives as a uint through a pointer, and its status becomes
            // the method's return value.
            ret = m_uEye.AutoParameter((uint)uEye.IS_AUTOPARAMETER_CMD.IS_AUTOPARAMETER_GET_WB_TEMPERATURE, ptrModeGetUInt32, sizeof(uint));
            CameraParameters.Whitebalance.u32Kelvin = u32TempKelvin;

            return ret;
        }

        /// <summary>
        /// Writes a full parameter set to the camera and leaves new image buffers behind. Buffers
        /// are unlocked, the sequence cleared and the memory freed first, because the AOI, binning,
        /// subsampling and color mode set below change the image size and format.
        /// AllocteImageMemory at the end reads those settings back to size the new buffers. Each
        /// status overwrites the previous one, so the result is only that of the final allocation.
        /// </summary>
        public unsafe int SaveParametersToCamera(CCameraParameters CameraParameters)
        {
            int ret = 0;

            double f64ResultFramerate = 0;
            double f64Exposure = 0.0;

            int s32Min = 0;
            int s32Max = 0;

            int s32ModeGet = 0;
            int s32BlackLevelEnable = 0;
            int s32BlackLevelMode = 0;
            int s32BlackLevelOffset = 0;
            Double f64Min = 0;
            Double f64Max = 0;

            uEye.IS_RECT aoi = new uEye.IS_RECT();
            IntPtr ptrAOI = (IntPtr)(&aoi);

            ret = UnlockAllBuffers();
            ret = ClearSequence();
            ret = FreeMemory();

            // Timing
            ret = m_uEye.SetPixelClock(CameraParameters.Timing.s32Pixelclock);
            // Pixel clock comes first, then frame rate, then exposure, because the allowed frame
            // rate follows from the pixel clock and the exposure range follows from the frame
            // rate. The rate the camera actually applies comes back in f64ResultFramerate and is
            // not stored.
            ret = m_uEye.SetFrameRate(CameraParameters.Timing.f64Framerate, ref f64ResultFramerate);

            f64Exposure = CameraParameters.Timing.f64Exposure;

            IntPtr ptrExposure = (IntPtr)(&f64Exposure);
            ret = m_uEye.Exposure((uint)uEye.IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_SET_EXPOSURE, ptrExposure, 8);

            // Correction
            if ((CameraParameters.Correction.s32HotpixelMode & (int)uEye.IS_HOTPIXEL_CMD.IS_HOTPIXEL_ENABLE_CAMERA_CORRECTION) == (int)uEye.IS_HOTPIXEL_CMD.IS_HOTPIXEL_ENABLE_CAMERA_CORRECTION)
            {
                ret = m_uEye.HotPixel((uint)uEye.IS_HOTPIXEL_CMD.IS_HOTPIXEL_ENABLE_CAMERA_CORRECTION, (IntPtr)0, (uint)0);
            }
            else
            {
                ret = m_uEye.HotPixel((uint)uEye.IS_HOTPIXEL_CMD.IS_HOTPIXEL_DISABLE_CORRECTION, (IntPtr)0, (uint)0);
            }

            if ((CameraParameters.Correction.s32HotpixelMode & (int)uEye.IS_HOTPIXEL_CMD.IS_HOTPIXEL_ENABLE_SENSOR_CORRECTION) == (int)uEye.IS_HOTPIXEL_CMD.IS_HOTPIXEL_ENABLE_SENSOR_CORRECTION)
            {
                ret = m_uEye.HotPixel((uint)uEye.IS_HOTPIXEL_CMD.IS_HOTPIXEL_ENABLE_SENSOR_CORRECTION, (IntPtr)0, (uint)0);
            }
            else
            {
                ret = m_uEye.HotPixel((uint)uEye.IS_HOTPIXEL_CMD.IS_HOTPIXEL_DISABLE_SENSOR_CORRECTION, (IntPtr)0, (uint)0);
            }

            // Size
            int s32Bin_X = CameraParameters.Size.s32Binning_Horizontal;
            int s32Bin_Y = CameraParameters.Size.s32Binning_Vertikal;

            // The stored factors are counts such as 2 or 4, mapped here to mode flags. For
            // example, vertical 2 and horizontal 4 combine to IS_BINNING_2X_VERTICAL |
            // IS_BINNING_4X_HORIZONTAL. A factor not in the table, such as 7, is passed on as the
            // raw number.
            switch (CameraParameters.Size.s32Binning_Vertikal)
            {
                case  1: s32Bin_Y = (int)uEye.IS_BINNING_MODE.IS_BINNING_DISABLE; break;
                case  2: s32Bin_Y = (int)uEye.IS_BINNING_MODE.IS_BINNING_2X_VERTICAL; break;
                case  3: s32Bin_Y = (int)uEye.IS_BINNING_MODE.IS_BINNING_3X_VERTICAL; break;
                case  4: s32Bin_Y = (int)uEye.IS_BINNING_MODE.IS_BINNING_4X_VERTICAL; break;
                case  5: s32Bin_Y = (int)uEye.IS_BINNING_MODE.IS_BINNING_5X_VERTICAL; break;
                case  6: s32Bin_Y = (int)uEye.IS_BINNING_MODE.IS_BINNING_6X_VERTICAL; break;
                case  8: s32Bin_Y = (int)uEye.IS_BINNING_MODE.IS_BINNING_8X_VERTICAL; break;
                case 16: s32Bin_Y = (int)uEye.IS_BINNING_MODE.IS_BINNING_16X_VERTICAL; break;
            }
            switch (CameraParameters.Size.s32Binning_Horizontal)
            {
                case  1: s32Bin_X = (int)uEye.IS_BINNING_MODE.IS_BINNING_DISABLE; break;
                case  2: s32Bin_X = (int)uEye.IS_BINNING_MODE.IS_BINNING_2X_HORIZONTAL; break;
                case  3: s32Bin_X = (int)uEye.IS_BINNING_MODE.IS_BINNING_3X_HORIZONTAL; break;
                case  4: s32Bin_X = (int)uEye.IS_BINNING_MODE.IS_BINNING_4X_HORIZONTAL; break;
                case  5: s32Bin_X = (int)uEye.IS_BINNING_MODE.IS_BINNING_5X_HORIZONTAL; break;
                case  6: s32Bin_X = (int)uEye.IS_BINNING_MODE.IS_BINNING_6X_HORIZONTAL; break;
                case  8: s32Bin_X = (int)uEye.IS_BINNING_MODE.IS_BINNING_8X_HORIZONTAL; break;
                case 16: s32Bin_X = (int)uEye.IS_BINNING_MODE.IS_BINNING_16X_HORIZONTAL; break;
            }
            ret = m_uEye.SetBinning(s32Bin_Y | s32Bin_X);

            ret = m_uEye.SetBinning((int)uEye.IS_GET_CMD.IS_GET_BINNING);
            ret = m_uEye.SetBinning((int)uEye.IS_GET_CMD.IS_GET_SUPPORTED_BINNING);

            ret = m_uEye.SetSubSampling(CameraParameters.Size.s32Subsampling_Mode);

            // The AOI is written after binning and subsampling, as one full rectangle built from
            // the four Size fields.
            aoi.s32X = CameraParameters.Size.s32XPosAOI;
            aoi.s32Y = CameraParameters.Size.s32YPosAOI;
            aoi.s32Width = CameraParameters.Size.s32WidthAOI;
            aoi.s32Height = CameraParameters.Size.s32HeightAOI;

            // The size of IS_RECT is passed so the camera reads exactly one rectangle from the
            // pointer.
            ret = m_uEye.AOI((uint)uEye.IS_AOI_CMD.IS_AOI_IMAGE_SET_AOI, ptrAOI, Convert.ToUInt32(sizeof(uEye.IS_RECT)));

            // Trigger
            ret = m_uEye.SetTimeout((uint)uEye.IS_TIMEOUT_CMD.IS_TRIGGER_TIMEOUT, Convert.ToUInt32(CameraParameters.Trigger.s32Timeout));
            ret = m_uEye.SetExternalTrigger(CameraParameters.Trigger.s32ExternalTrigger);
            ret = m_uEye.SetTriggerDelay(CameraParameters.Trigger.s32TriggerDelay);

            // Image Format
            ret = m_uEye.SetColorMode(CameraParameters.ImageFormat.s32ColorMode);

            // A predefined format is applied only when a name is present and is not "undefined".
            // The format is then chosen by s32FormatID, passed through a pointer to a local.
            if (CameraParameters.ImageFormat.sFormatName != "undefined" && CameraParameters.ImageFormat.sFormatName != null)
            {
                s32Max = CameraParameters.ImageFormat.s32FormatID;
                IntPtr ptrMax = (IntPtr)(&s32Max);
                ret = m_uEye.ImageFormat((uint)uEye.IMGFRMT_CMD.IMGFRMT_CMD_SET_FORMAT, ptrMax, 4);
            }

            // Scalar Properties
            s32BlackLevelMode = 0;
            IntPtr ptrBlackLevel = (IntPtr)(&s32BlackLevelMode);
            ret = m_uEye.Blacklevel((uint)uEye.IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_SET_MODE, ptrBlackLevel, sizeof(int));

            IntPtr ptrBlackLevelEnable1 = (IntPtr)(&s32BlackLevelEnable);
            ret = m_uEye.Blacklevel((uint)uEye.IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_GET_CAPS, ptrBlackLevelEnable1, sizeof(int));
            if ((s32BlackLevelEnable & (int)uEye.IS_BLACKLEVEL_CAP.IS_BLACKLEVEL_CAP_SET_AUTO_BLACKLEVEL) == (int)uEye.IS_BLACKLEVEL_CAP.IS_BLACKLEVEL_CAP_SET_AUTO_BLACKLEVEL)
            {
                s32BlackLevelMode = CameraParameters.ScalarProperty.s32BlacklevelMode;
                IntPtr ptrBlackLevel1 = (IntPtr)(&s32BlackLevelMode);
                ret = m_uEye.Blacklevel((uint)uEye.IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_SET_MODE, ptrBlackLevel1, sizeof(int));
            }

            if ((s32BlackLevelEnable & (int)uEye.IS_BLACKLEVEL_CAP.IS_BLACKLEVEL_CAP_SET_OFFSET) == (int)uEye.IS_BLACKLEVEL_CAP.IS_BLACKLEVEL_CAP_SET_OFFSET)
            {
                s32BlackLevelOffset = CameraParameters.ScalarProperty.s32BlacklevelOffset;
                IntPtr ptrBlackLevelOffset = (IntPtr)(&s32BlackLevelOffset);
                ret = m_uEye.Blacklevel((uint)uEye.IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_SET_OFFSET, ptrBlackLevelOffset, sizeof(int));
            }

            if (s32BlackLevelEnable == 0)
            {
                s32BlackLevelMode = 0;
                IntPtr ptrBlackLevel1 = (IntPtr)(&s32BlackLevelMode);
                ret = m_uEye.Blacklevel((uint)uEye.IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_SET_MODE, ptrBlackLevel1, sizeof(int));
            }

            s32ModeGet = CameraParameters.ScalarProperty.s32EdgeEnhancement;
            int* s32EdgeEnhancement = &s32ModeGet;
            IntPtr ptrEdgeEnhancement = (IntPtr)s32EdgeEnhancement;
            // The edge mode is copied into a local first so its address can be taken; a field of
            // the parameter object could not be pointed to without pinning.
            ret = m_uEye.EdgeEnhancement((uint)uEye.IS_EDGE_ENHANCEMENT_CMD.IS_EDGE_ENHANCEMENT_CMD_SET, ptrEdgeEnhancement, sizeof(int));

            ret = m_uEye.SetGamma(CameraParameters.ScalarProperty.s32Gamma);

            // f64Min is still 0 at this point, so both auto-gain switches receive 0 before the
            // manual gains are written.
            ret = m_uEye.SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_ENABLE_AUTO_GAIN, ref f64Min, ref f64Max);
            ret = m_uEye.SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_ENABLE_AUTO_SENSOR_GAIN, ref f64Min, ref f64Max);


            // Each channel gets its own call: its value goes into that channel's position and -1
            // fills the other three. These are the same slots that receive IS_IGNORE_PARAMETER
            // when the gains are read.
            s32Min = CameraParameters.ScalarProperty.s32MasterGain;
            s32Max = -1;
            ret = m_uEye.SetHardwareGain(s32Min, s32Max, s32Max, s32Max);
            s32Min = CameraParameters.ScalarProperty.s32RedGain;
            s32Max = -1;
            ret = m_uEye.SetHardwareGain(s32Max, s32Min, s32Max, s32Max);
            s32Min = CameraParameters.ScalarProperty.s32GreenGain;
            s32Max = -1;
            ret = m_uEye.SetHardwareGain(s32Max, s32Max, s32Min, s32Max);
            s32Min = CameraParameters.ScalarProperty.s32BlueGain;
            s32Max = -1;
            ret = m_uEye.SetHardwareGain(s32Max, s32Max, s32Max, s32Min);

            ret = m_uEye.SetGainBoost(CameraParameters.ScalarProperty.s32GainBoost);

            // Whitebalance
            Double f64TempParam = 0.0;
            Double f64TempMin = 0.0;
            Double f64TempMax = 0.0;


            // The red and blue offsets travel as a pair in the two doubles, matching the order in
            // which LoadParametersFromCamera reads them.
            f64TempMin = Convert.ToDouble(CameraParameters.Whitebalance.s32RedOffset);
            f64TempMax = Convert.ToDouble(CameraParameters.Whitebalance.s32BlueOffset);

            ret = m_uEye.SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_OFFSET_RGB, ref f64TempMin, ref f64TempMax);

            f64TempMin = Convert.ToDouble(CameraParameters.Whitebalance.s32MinimumGain);
            f64TempMax = Convert.ToDouble(CameraParameters.Whitebalance.s32MaximumGain);

            ret = m_uEye.SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_GAIN_RANGE, ref f64TempMin, ref f64TempMax);

            // Speed, hysteresis and skip frames go in the first double, with the second set to 0.
            f64TempParam = Convert.ToDouble(CameraParameters.Whitebalance.s32Speed);
            f64TempMax = 0.0;

            ret = m_uEye.SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_SPEED, ref f64TempParam, ref f64TempMax);

            f64TempParam = Convert.ToDouble(CameraParameters.Whitebalance.s32Hysteresis);
            f64TempMax = 0.0;

            ret = m_uEye.SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_HYSTERESIS, ref f64TempParam, ref f64TempMax);

            f64TempParam = Convert.ToDouble(CameraParameters.Whitebalance.s32Skipframes);
            f64TempMax = 0.0;

            ret = m_uEye.SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_SKIPFRAMES, ref f64TempParam, ref f64TempMax);


            // Mode, type and Kelvin value are written in that order, each as a uint through a
            // pointer with sizeof(uint) as the size.
            uint u32bWhiteMode = CameraParameters.Whitebalance.u32Mode;
            uint u32bWhiteType = CameraParameters.Whitebalance.u32Type;
            uint u32bWhiteKelvin = CameraParameters.Whitebalance.u32Kelvin;

            IntPtr ptrModeSet = (IntPtr)(&u32bWhiteMode);
            IntPtr ptrTemperatureSet = (IntPtr)(&u32bWhiteKelvin);
            IntPtr ptrModeGetUInt32 = (IntPtr)(&u32bWhiteType);

            ret = m_uEye.AutoParameter((uint)uEye.IS_AUTOPARAMETER_CMD.IS_AUTOPARAMETER_SET_ENABLE, ptrModeSet, sizeof(uint));
            ret = m_uEye.AutoParameter((uint)uEye.IS_AUTOPARAMETER_CMD.IS_AUTOPARAMETER_SET_WB_TYPE, ptrModeGetUInt32, sizeof(uint));
            ret = m_uEye.AutoParameter((uint)uEye.IS_AUTOPARAMETER_CMD.IS_AUTOPARAMETER_SET_WB_TEMPERATURE, ptrTemperatureSet, sizeof(uint));

            // Flash settings are written in this order: mode, automatic duration, then delay and
            // duration together in one IO_FLASH_PARAMS struct whose size comes from sizeof.
            uint u32FlashMode;

            u32FlashMode = CameraParameters.IO.u32FlashMode;
            IntPtr ptrFlashMode = (IntPtr)(&u32FlashMode);
            ret = m_uEye.IO((uint)uEye.IS_IO_CMD.IS_IO_CMD_FLASH_SET_MODE, ptrFlashMode, sizeof(uint));

            Int32 s32DurationAuto = 0;
            s32DurationAuto = CameraParameters.IO.u32CurrentFlashDurationAuto;
            IntPtr ptrFlashDuration = (IntPtr)(&s32DurationAuto);
            ret = m_uEye.IO((uint)uEye.IS_IO_CMD.IS_IO_CMD_FLASH_SET_AUTO_ADVANCED_PARAMETER, ptrFlashDuration, sizeof(uint));


            uEye.IO_FLASH_PARAMS stFlashParam = new uEye.IO_FLASH_PARAMS();
            IntPtr ptrIO = (IntPtr)(&stFlashParam);

            // set the configured delay and duration
            stFlashParam.s32Delay = CameraParameters.IO.u32CurrentFlashDelay;
            stFlashParam.u32Duration = CameraParameters.IO.u32CurrentFlashDuration;

            ret = m_uEye.IO((uint)uEye.IS_IO_CMD.IS_IO_CMD_FLASH_SET_PARAMS, ptrIO, (uint)sizeof(uEye.IO_FLASH_PARAMS));

            // The new allocation reads back the AOI and color mode just written, so the buffers
            // match the new settings.
            ret = AllocteImageMemory();

            return ret;
        }

        // SaveParameterEeprom
        public unsafe int SaveParameterEeprom()
        {
            int s32Ret;

            // Saves the camera's current settings to its EEPROM through ParameterSet with no data
            // pointer and size 0, and returns the status unchanged.
            s32Ret = m_uEye.ParameterSet((uint)uEye.IS_PARAMETERSET_CMD.IS_PARAMETERSET_CMD_SAVE_EEPROM, (IntPtr)0, 0);

            return s32Ret;
        }

        // LoadParameterEeprom
        public unsafe int LoadParameterEeprom()
        {
            int s32Ret;

            // Loads the settings stored in the camera's EEPROM through the same command path.
            // Neither CameraParameters nor the buffers are updated here.
            s32Ret = m_uEye.ParameterSet((uint)uEye.IS_PARAMETERSET_CMD.IS_PARAMETERSET_CMD_LOAD_EEPROM, (IntPtr)0, 0);

            return s32Ret;
        }

        // SaveParameterFile
        public unsafe int SaveParameterFile()
        {
            int s32Ret;

            // Same ParameterSet path with the save-to-file command; no file name is passed from
            // here.
            s32Ret = m_uEye.ParameterSet((uint)uEye.IS_PARAMETERSET_CMD.IS_PARAMETERSET_CMD_SAVE_FILE, (IntPtr)0, 0);

            return s32Ret;
        }

        // LoadParameterFile
        public unsafe int LoadParameterFile()
        {
            int s32Ret;

            // Loads settings through the file command. As with the EEPROM load, the buffers and
            // CameraParameters are not refreshed afterwards.
            s32Ret = m_uEye.ParameterSet((uint)uEye.IS_PARAMETERSET_CMD.IS_PARAMETERSET_CMD_LOAD_FILE, (IntPtr)0, 0);

            return s32Ret;
        }

        /// <summary>
        /// Rebuilds the buffers first and the frame event after. The event is signalled once before
        /// being enabled, so a wait that runs before any reset returns at once. No status is
        /// returned, so failures in freeing, allocating or event setup stay unseen by the caller.
        /// </summary>
        public void ReallocateMemoryAndActivateEvents()
        {
            int ret = 0;

            if (ret == 0)
            {
                // stop live and clear allocated memory
                ret = FreeMemory();

                // reallocate the image memory
                ret = AllocteImageMemory();
            }

            // initialize event for GrabImage Synchronous
            ret = InitEvent();
            ret = SetTheEvent();       // set event for the first capture
            ret = EnableEvent();
        }






        //-------------------- DMI- Camera Methods --------------------
        // AllocateImageMemory
        public unsafe int AllocteImageMemory()
        {
            // Sizes and allocates the buffer ring from the camera's current AOI and color mode.
            // Live video is stopped with a wait, the sequence cleared and old memory freed before
            // any allocation. It returns early with the AOI status if the AOI cannot be read, or
            // with the status of the first failed allocation.
            int ret = 0;

            int aktState = 0;

            uEye.IS_RECT rectAOI = new uEye.IS_RECT();
            IntPtr ptrRect = (IntPtr)(&rectAOI);

            int s32Bpp;

            ret = m_uEye.StopLiveVideo((int)uEye.IS_WAIT_CMD.IS_WAIT);

            ret = m_uEye.ClearSequence();
            ret = FreeMemory();

            // AOI
            ret = m_uEye.AOI((uint)uEye.IS_AOI_CMD.IS_AOI_IMAGE_GET_AOI, ptrRect, (uint)sizeof(uEye.IS_RECT));

            if (ret == uEye.IS_SUCCESS)
            {
                m_s32Width = rectAOI.s32Width;
                m_s32Height = rectAOI.s32Height;
            }
            else
            {
                return ret;
            }

            // The color mode is read twice: once into CameraParameters and once to pick the buffer
            // depth. The same mode is written back after the switch.
            CameraParameters.ImageFormat.s32ColorMode = m_uEye.SetColorMode((int)uEye.IS_GET_CMD.IS_GET_COLOR_MODE);

            aktState = m_uEye.SetColorMode((int)uEye.IS_GET_CMD.IS_GET_COLOR_MODE);
            // Buffer depth per mode: 12- and 16-bit mono or raw and packed CbYCrY get 16 bits,
            // BGR8 gets 24, BGRA8 gets 32, and 8-bit mono or raw gets 8. Any other mode falls back
            // to 8. BGR8 therefore gives 24 bits and 3 bytes per pixel.
            switch (aktState)
            {
                case (int)uEye.IS_COLOR_MODE.IS_CM_MONO16:
                case (int)uEye.IS_COLOR_MODE.IS_CM_SENSOR_RAW16:
                case (int)uEye.IS_COLOR_MODE.IS_CM_CBYCRY_PACKED:
                    m_s32BitsPerPixel = 16;
                    break;

                case (int)uEye.IS_COLOR_MODE.IS_CM_MONO12:
                case (int)uEye.IS_COLOR_MODE.IS_CM_SENSOR_RAW12:
                    m_s32BitsPerPixel = 16;
                    break;

                case (int)uEye.IS_COLOR_MODE.IS_CM_BGR8_PACKED:
                    m_s32BitsPerPixel = 24;
                    break;

                case (int)uEye.IS_COLOR_MODE.IS_CM_BGRA8_PACKED:
                    m_s32BitsPerPixel = 32;
                    break;

                case (int)uEye.IS_COLOR_MODE.IS_CM_MONO8:
                case (int)uEye.IS_COLOR_MODE.IS_CM_SENSOR_RAW8:
                    m_s32BitsPerPixel = 8;
                    break;
                default:
                    // für den Farbsensor schalten wir auf 8 Bit Grauwert um, da hierfür nur 8 Bits gedacht sind
                    m_s32BitsPerPixel = 8;
                    break;
            }

            m_uEye.SetColorMode(CameraParameters.ImageFormat.s32ColorMode);
            // Integer division: 24 bits give 3 bytes, 16 give 2, 32 give 4 and 8 give 1.
            m_s32BytesPerPixel = m_s32BitsPerPixel / 8;
            s32Bpp = m_s32BitsPerPixel;

            // Memory allocation
            for (int i = 0; i < BUFFER_COUNT; i++)
            {
                if (m_MemoryStatus[i].bFree)
                {
                    ret = m_uEye.AllocImageMem(m_s32Width, m_s32Height, s32Bpp, ref m_MemoryStatus[i].pMemory, ref m_MemoryStatus[i].s32MemId);
                    if (ret == uEye.IS_SUCCESS)
                    {
                        AddToSequence(m_MemoryStatus[i].pMemory, m_MemoryStatus[i].s32MemId);
                        m_MemoryStatus[i].bFree = false;
                    }
                    else
                    {
                        return ret;
                    }
                }
            }


            // calculate start index of pixel channels
            m_s32ChannelSize = m_s32Width * m_s32Height;
            m_s32Red = 0;
            m_s32Green = m_s32ChannelSize;
            m_s32Blue = 2 * m_s32ChannelSize;
            m_s32A = 3 * m_s32ChannelSize;

            return ret;
        }


        // FreeMemory
        public int FreeMemory()
        {
            // Releases every allocated buffer and marks it free, inactive and unlocked. It stops
            // at the first failed release and returns that status, leaving that entry and all
            // later ones marked as allocated. With nothing allocated it returns 0.
            int ret = 0;
            for (int i = 0; i < BUFFER_COUNT; i++)
            {
                if (!m_MemoryStatus[i].bFree)
                {
                    ret = m_uEye.FreeImageMem(m_MemoryStatus[i].pMemory, m_MemoryStatus[i].s32MemId);
                    if (ret != uEye.IS_SUCCESS)
                    {
                        return ret;
                    }
                    else
                    {
                        m_MemoryStatus[i].bFree = true;
                        m_MemoryStatus[i].bActiveBuffer = false;
                        m_MemoryStatus[i].bLocked = false;
                    }
                }
            }

            return ret;
        }

        // AddToSequence
        public int AddToSequence(IntPtr pMemory, int s32MemId)
        {
            // Appends one allocated buffer to the camera's capture sequence; AllocteImageMemory
            // calls it right after each allocation.
            int ret = 0;

            ret = m_uEye.AddToSequence(pMemory, s32MemId);

            return ret;
        }

        // UnlockAllBuffers
        public int UnlockAllBuffers()
        {
            // Every descriptor's memory is unlocked, allocated or not, and bLocked is cleared.
            // Only the status of the last unlock is returned.
            int ret = 0;
            for (int i = 0; i < BUFFER_COUNT; i++)
            {
                // kommt nur selten vor das bLocked nicht auf true sein sollte obwohl ein Speicher aktiv ist,
                // daher nicht einfach auf true stellen, sondern immer aufrufen.
                ret = m_uEye.UnlockSeqBuf(uEye.IS_IGNORE_PARAMETER, m_MemoryStatus[i].pMemory);
                m_MemoryStatus[i].bLocked = false;
            }

            return ret;
        }

        // ClearSequence
        public int ClearSequence()
        {
            // Empties the camera's buffer sequence but leaves the memory allocated. The callers
            // therefore clear the sequence first and then call FreeMemory.
            int ret = 0;

            ret = m_uEye.ClearSequence();

            return ret;
        }

        // GetColorType
        public NcCameraDeviceColorTypeInfo GetColorType()
        {
            // Maps the current color mode to a color class. 8-, 12- and 16-bit mono or raw modes
            // are monochrome, packed BGR8 and BGRA8 are color, and any other mode, packed CbYCrY
            // included, is Unknown.
            int TempColormode = m_uEye.SetColorMode((int)uEye.IS_GET_CMD.IS_GET_COLOR_MODE);

            switch (TempColormode)
            {
                case (int)uEye.IS_COLOR_MODE.IS_CM_MONO8:
                case (int)uEye.IS_COLOR_MODE.IS_CM_SENSOR_RAW8:
                case (int)uEye.IS_COLOR_MODE.IS_CM_MONO12:
                case (int)uEye.IS_COLOR_MODE.IS_CM_SENSOR_RAW12:
                case (int)uEye.IS_COLOR_MODE.IS_CM_MONO16:
                case (int)uEye.IS_COLOR_MODE.IS_CM_SENSOR_RAW16:
                    return NcCameraDeviceColorTypeInfo.Monochrome;

                case (int)uEye.IS_COLOR_MODE.IS_CM_BGR8_PACKED:
                case (int)uEye.IS_COLOR_MODE.IS_CM_BGRA8_PACKED:
                    return NcCameraDeviceColorTypeInfo.Color;
            }

            return NcCameraDeviceColorTypeInfo.Unknown;
        }

        public void SetColorType()
        {
        }

        // SetDefaultSetting
        public NcDeviceControlSelectionCodeInfo SetDefaultSetting()
        {
            // Returns a fixed code and changes no camera setting; SetParameterToDefault is what
            // applies defaults.
            return NcDeviceControlSelectionCodeInfo.ExecutedAutomatically;
        }

        // GetScanType
        public NcCameraDeviceScanTypeInfo GetScanType()
        {
            // Fixed answer; the camera is not queried.
            return NcCameraDeviceScanTypeInfo.Misc;
        }

        // GetBusType
        public NcCameraDeviceBusTypeInfo GetBusType()
        {
            return NcCameraDeviceBusTypeInfo.Misc;
        }

        // AcquisitionMode
        public NcCameraAcquisitionModeInfo AcquisitionMode()
        {
            // Alternates on each call. The first call (m_s32Merker 0) reports continuous capture
            // and sets bFreeRun, the second reports single frames and clears it, and the third is
            // continuous again. The XOR flips the flag between 0 and 1 after the result is chosen.
            NcCameraAcquisitionModeInfo retVal = NcCameraAcquisitionModeInfo.Unknown;

            if (this.m_s32Merker == 0)
            {
                CameraParameters.DigitizeModus.bFreeRun = true;
                retVal = NcCameraAcquisitionModeInfo.ContinuousCapture;

            }
            if (this.m_s32Merker == 1)
            {
                CameraParameters.DigitizeModus.bFreeRun = false;
                retVal = NcCameraAcquisitionModeInfo.SingleFrameCapture;
            }

            this.m_s32Merker ^= 0x0001;

            return retVal;
        }

        // Stoppen des Videos beim Grabben.
        public void StopVideo()
        {
            // Stops live capture and waits for it to end; the status is dropped. ForceVideoStop is
            // the variant that does not wait.
            int ret = 0;

            ret = m_uEye.StopLiveVideo((int)uEye.IS_WAIT_CMD.IS_WAIT);
        }

        // ResetImageAcquisition
        public void ResetImageAcquisition()
        {
            int ret = 0;

            // Called before the acquisition implementation changes: live video is stopped and
            // every buffer unlocked, so the next digitize starts from an idle camera.
            ret = m_uEye.StopLiveVideo((int)uEye.IS_WAIT_CMD.IS_WAIT);
            ret = UnlockAllBuffers();
        }

        // ForceTrigger
        public void ForceTrigger()
        {
            int ret = 0;

            // Software trigger, as the property page's trigger button does it: one frame is
            // captured, and IS_WAIT returns once it is in the image memory.
            ret = m_uEye.FreezeVideo((int)uEye.IS_WAIT_CMD.IS_WAIT);
        }

        // ForceVideoStop
        public void ForceVideoStop()
        {
            int ret = 0;

            // Unlike StopVideo, this does not wait for the frame in progress.
            ret = m_uEye.StopLiveVideo((int)uEye.IS_WAIT_CMD.IS_DONT_WAIT | (int)uEye1.Defines.DeviceParameter.Force);
        }

        // DebugWriteLine
        public void DebugWriteLine(string message)
        {
            uEyeDeviceDriverUtils.Utils.DebugWriteLine(message);
        }

        // TestDigitize
        public int TestDigitize()
        {
            // Unlike DigitizeSynchronous, this neither unlocks buffers nor changes the digitize
            // flags, so GetImageFrame afterwards follows whichever path ran before.
            int ret = 0;

            // it is important to use IS_WAIT otherwise the image memory may be
            // released by the system before the camera can adapt the imagesettings
            ret = m_uEye.FreezeVideo((int)uEye.IS_WAIT_CMD.IS_WAIT);

            return ret;
        }

        // DigitizeSynchronous
        public int DigitizeSynchronous()
        {
            // Captures one frame and waits for it; bFreeRun leads to the same call either way. It
            // then unlocks all buffers and marks the synchronous path, so GetImageFrame does not
            // unlock again. Returns the capture status.
            int ret = 0;

            if (CameraParameters.DigitizeModus.bFreeRun)
            {
                ret = m_uEye.FreezeVideo((int)uEye.IS_WAIT_CMD.IS_WAIT);
            }
            else
            {
                ret = m_uEye.FreezeVideo((int)uEye.IS_WAIT_CMD.IS_WAIT);
            }

            UnlockAllBuffers();

            m_bDigitizeSynchronous = true;
            m_bDigitizeAsynchronous = false;

            return ret;
        }

        // BeginDigitizeAsynchronous
        public void BeginDigitizeAsynchronous()
        {
            // Starts continuous capture if it is not already running and switches the flags to the
            // asynchronous path. The event is reset first, so a signal left from earlier is not
            // taken for a new frame. A failed start increments s32Frame_Error instead of being
            // returned.
            int ret = 0;
            int curState = 0;

            ResetEvent(m_hFrameEvent);

            // HasVideoStarted reports through curState; 0 means capture is not running, and a
            // capture that is already running is left alone.
            ret = m_uEye.HasVideoStarted(ref curState);
            if (curState == 0)
            {
                ret = m_uEye.CaptureVideo((int)uEye.IS_WAIT_CMD.IS_WAIT);
                if (ret != uEye.IS_SUCCESS)
                {
                    CameraParameters.DigitizeModus.s32Frame_Error++;
                }
            }

            m_bDigitizeSynchronous = false;
            m_bDigitizeAsynchronous = true;
        }

        // AsynchronousState
        public int AsynchronousState()
        {
            // Waits for the next frame and returns IMAGE_DATA_IS_VALID (0) or INVALID (3) as an
            // int. It first restarts live capture if it has stopped, counting a failed restart in
            // s32Frame_Error. It then records the active buffer, blocks in WaitForSingleObj for up
            // to ten times the trigger timeout in ms, and on success flags that buffer as the last
            // one.
            int ret = 0;
            int curState = 0;
            int status = Convert.ToInt32(AsyncStatus.INVALID);
            IntPtr pMem = IntPtr.Zero;
            IntPtr pLast = IntPtr.Zero;

            bool bFrame = false;

            ret = m_uEye.HasVideoStarted(ref curState);

            if (curState == 0)
            {
                ResetEvent(m_hFrameEvent);

                ret = m_uEye.CaptureVideo((int)uEye.IS_WAIT_CMD.IS_WAIT);
                if (ret != uEye.IS_SUCCESS)
                {
                    CameraParameters.DigitizeModus.s32Frame_Error++;
                }
            }

            // The buffer pointers are taken before the wait. pMem receives the value
            // GetSequenceBuffer calls pActiveMemory, and that pointer is the one flagged below.
            GetSequenceBuffer(ref pLast, ref pMem);

            // Use WaitForSingleObject instead of the MessageHandler for image arrived

            ret = WaitForSingleObj(ref bFrame);

            ret = ResetTheEvent();


            if (bFrame)
            {
                // Every descriptor's bLastBuffer is cleared and only the one matching pMem is set,
                // with its bActiveBuffer dropped, so at most one descriptor is flagged as last.
                for (int ii = 0; ii < BUFFER_COUNT; ii++)
                {
                    m_MemoryStatus[ii].bLastBuffer = false;
                    if (m_MemoryStatus[ii].pMemory == pMem)
                    {
                        m_MemoryStatus[ii].bActiveBuffer = false;
                        m_MemoryStatus[ii].bLastBuffer = true;
                    }
                }

                // At this point we get a valid image.  We can process it or simply grab it.
                status = Convert.ToInt32(AsyncStatus.IMAGE_DATA_IS_VALID);
            }
            else
            {
                status = Convert.ToInt32(AsyncStatus.INVALID);
            }

            m_bFirstCall = false;

            return status;
        }

        // EndDigitizeAsynchronous
        public void CompleteDigitizeAsynchronous()
        {
            m_bDigitizeAsynchronous = false;
        }

        // GetImageFrame
        public unsafe void GetImageFrame(Object objImageFrame)
        {
            // Copies the current image into objImageFrame, which must be a byte[]; the cast throws
            // InvalidCastException otherwise. Images with 3 or more bytes per pixel are split into
            // red, green and blue planes, 1-byte images are copied pixel by pixel, and 2-byte
            // images are not copied. On the asynchronous path the copied buffer is unlocked
            // afterwards.
            int ret = 0;
            int s32BitsPerPixelT = 0;

            IntPtr pLastMemory = IntPtr.Zero;
            IntPtr pActiveMemory = IntPtr.Zero;
            // pMem starts at a 3-byte scratch block, which is freed at the end, and is replaced in
            // the loop by the pointer of the matching buffer.
            IntPtr pMemBlock = Marshal.AllocCoTaskMem(3);
            IntPtr pMem = pMemBlock;

            byte[] bFrameData = (byte[])objImageFrame;
            m_s32Source = 0;

            // This local pActiveMemory is bound to GetSequenceBuffer's first parameter, so it
            // receives the third output of GetActSeqBuf.
            ret = GetSequenceBuffer(ref pActiveMemory, ref pLastMemory);

            // Both flags lead to the same lookup: the descriptor whose pointer matches
            // pActiveMemory is inquired, which updates width, height and bits per pixel from the
            // buffer itself. If neither flag is set, nothing is inquired and the previous size
            // values stay.
            for (int ii = 0; ii < BUFFER_COUNT; ii++)
            {
                if (m_bDigitizeSynchronous)
                {
                    if (m_MemoryStatus[ii].pMemory == pActiveMemory)
                    {
                        ret = m_uEye.InquireImageMem(m_MemoryStatus[ii].pMemory, m_MemoryStatus[ii].s32MemId, ref m_s32Width, ref m_s32Height, ref m_s32BitsPerPixel, ref s32BitsPerPixelT);
                        pMem = m_MemoryStatus[ii].pMemory;
                    }
                }

                if (m_bDigitizeAsynchronous)
                {
                    if (m_MemoryStatus[ii].pMemory == pActiveMemory)
                    {
                        ret = m_uEye.InquireImageMem(m_MemoryStatus[ii].pMemory, m_MemoryStatus[ii].s32MemId, ref m_s32Width, ref m_s32Height, ref m_s32BitsPerPixel, ref s32BitsPerPixelT);
                        pMem = m_MemoryStatus[ii].pMemory;
                    }
                }
            }

            // Bytes per pixel choose the copy layout: 24 bits give 3 and 32 bits give 4, both
            // taking the color path, while 8 bits give 1 and take the gray path.
            m_s32BytesPerPixel = m_s32BitsPerPixel / 8;
            if (m_s32BytesPerPixel >= 3)
            {
                byte* BluePointer = (byte*)pMem;
                byte* GreenPointer = (byte*)pMem + 1;
                byte* RedPointer = (byte*)pMem + 2;

                // The loop runs over m_s32ChannelSize pixels, fixed at allocation time, not over
                // the inquired size. The frame array must hold three planes, 3 × width × height
                // bytes.
                while (m_s32Source < m_s32ChannelSize)
                {
                    //    Farb-Bild

                    //   +-----------------+
                    //   |  RED            |
                    //   +-----------------+
                    //   |  GREEN          |
                    //   +-----------------+
                    //   |  BLUE           |
                    //   +-----------------+


                    //    welche Bild-Kanäle werden gespeichert 

                    //    s32Channels = 3:     +-----------------+  3 Channels Bild 
                    //                         |  RED            |
                    //                         +-----------------+
                    //                         |  GREEN          |
                    //                         +-----------------+
                    //                         |  BLUE           |
                    //                         +-----------------+

                    m_s32N = m_s32Source * m_s32BytesPerPixel;

                    // Pixel n starts at byte n × bytes per pixel in the packed buffer, with blue
                    // at +0, green at +1 and red at +2. For pixel 10 of a 3-byte image these are
                    // bytes 30, 31 and 32, copied to indices 10, plane+10 and 2×plane+10. In a
                    // 4-byte image the fourth byte is skipped.
                    bFrameData[m_s32Source + m_s32Red] = *(RedPointer + m_s32N);
                    bFrameData[m_s32Source + m_s32Green] = *(GreenPointer + m_s32N);
                    bFrameData[m_s32Source + m_s32Blue] = *(BluePointer + m_s32N);

                    ++m_s32Source;
                }
            }
            else if (m_s32BytesPerPixel == 1)
            {
                //    Grau-Bild im monochromen Framegrabber

                //    +-----------------+
                //    |  eine Farbe     |
                //    +-----------------+

                byte* pixPointer = (byte*)pMem;

                // Each byte goes to the same index in the output, so the frame array needs width ×
                // height bytes.
                while (m_s32Source < m_s32ChannelSize)
                {
                    bFrameData[m_s32Source] = *(pixPointer + (m_s32Source * m_s32BytesPerPixel));
                    ++m_s32Source;
                }
            }

            // Only the asynchronous path unlocks here, because DigitizeSynchronous has already
            // unlocked all buffers after its capture. The unlocked buffer also loses its
            // bLastBuffer mark.
            if (m_bDigitizeAsynchronous)
            {
                for (int ii = 0; ii < BUFFER_COUNT; ii++)
                {
                    if (m_MemoryStatus[ii].pMemory == pMem)
                    {
                        ret = m_uEye.UnlockSeqBuf(uEye.IS_IGNORE_PARAMETER, m_MemoryStatus[ii].pMemory);
                        m_MemoryStatus[ii].bLocked = false;
                        m_MemoryStatus[ii].bLastBuffer = false;
                    }
                }
            }

            // The scratch block is freed on every normal return. An exception in the copy, for
            // example an index outside bFrameData, skips this call.
            Marshal.FreeCoTaskMem(pMemBlock);
        }

        // GetActiveSequenceBufferID
        public int GetActiveSequenceBufferID()
        {
            // Refreshes the bActiveBuffer flags through GetSequenceBuffer, then returns the memory
            // id of the first flagged descriptor, or 1 when none matches. It also sets the copy
            // cursor m_s32Source to 0.
            int ret = 0;

            IntPtr pLast = IntPtr.Zero;
            IntPtr pMem = IntPtr.Zero;
            IntPtr ppcMemLast = IntPtr.Zero;

            m_s32Source = 0;

            ret = GetSequenceBuffer(ref ppcMemLast, ref pLast);
            for (int ii = 0; ii < BUFFER_COUNT; ii++)
            {
                if (m_MemoryStatus[ii].bActiveBuffer)
                {
                    return m_MemoryStatus[ii].s32MemId;
                }
            }


            // Konnte beim ermitteln nicht gefunden werden das ein Speicher aktiv ist.
            return 1;
        }

        // GetSequenceBuffer
        public int GetSequenceBuffer(ref IntPtr pLastMemory, ref IntPtr pActiveMemory)
        {
            // Queries the camera's active and last sequence buffers and flags the descriptor whose
            // pointer equals the active one. The query is repeated on each of the BUFFER_COUNT
            // passes, so each descriptor is compared with the answer from its own pass. The
            // outputs hold the last pass's values, and the last query's status is returned.
            int ret = 0;
            int s32MemId = 0;

            for (int ii = 0; ii < BUFFER_COUNT; ii++)
            {
                ret = m_uEye.GetActSeqBuf(ref s32MemId, ref pActiveMemory, ref pLastMemory);

                if (m_MemoryStatus[ii].pMemory == pActiveMemory)
                {
                    m_MemoryStatus[ii].bActiveBuffer = true;
                }
                else
                {
                    m_MemoryStatus[ii].bActiveBuffer = false;
                }
            }

            return ret;
        }

        // ExportSettings
        public void ExportSettings(String strExportPath)
        {
            // The path is encoded as ASCII bytes, so any non-ASCII character becomes '?'; the save
            // status is dropped.
            int ret = 0;
            System.Text.ASCIIEncoding convert = new System.Text.ASCIIEncoding();
            byte[] bTest = convert.GetBytes(strExportPath);
            ret = m_uEye.SaveParameters(bTest);
        }

        // ImportSettings
        public void ImportSettings(String strImportPath)
        {
            // Marks the device as initialized from a file before loading, whatever the load's
            // outcome. The path is ASCII-encoded as in ExportSettings, and CameraParameters is not
            // refreshed.
            int ret = 0;

            m_bInitParameterFromFile = true;

            System.Text.ASCIIEncoding convert = new System.Text.ASCIIEncoding();
            byte[] bTest = convert.GetBytes(strImportPath);
            ret = m_uEye.LoadParameters(bTest);
        }

        public bool isDeviceInitFromFile()
        {
            return m_bInitParameterFromFile;
        }
        
        // SetGain
        public void SetGain(int s32MasterGain, int s32RedGain, int s32GreenGain, int s32BlueGain)
        {
            // All four gains are passed through in one call and the status is dropped.
            // CameraParameters is not updated, unlike in SaveParametersToCamera.
            int ret = 0;

            ret = m_uEye.SetHardwareGain(s32MasterGain, s32RedGain, s32GreenGain, s32BlueGain);
        }

        // SetGainBoost
        public void SetGainBoost(bool bGainBoost)
        {
            int ret = 0;

            // Maps the Boolean to the on or off gain boost mode; the status is dropped and
            // CameraParameters is unchanged.
            if (bGainBoost)
            {
                ret = m_uEye.SetGainBoost((int)uEye.IS_GAINBOOST_MODE.IS_SET_GAINBOOST_ON);
            }
            else
            {
                ret = m_uEye.SetGainBoost((int)uEye.IS_GAINBOOST_MODE.IS_SET_GAINBOOST_OFF);
            }
        }

        // SetGamma
        public void SetGamma(int s32Gamma)
        {
            int ret = 0;

            ret = m_uEye.SetGamma(s32Gamma);
        }

        // SetEdgeEnhancement
        public void SetEdgeEnhancement(int s32EdgeEnhancement)
        {
            int ret = 0;
            // Accepts 0, 1 and 2 for off, weak and strong; any other value does nothing.
            // CameraParameters records the new mode only when the camera accepts it.
            switch (s32EdgeEnhancement)
            {
                case 0:
                    ret = m_uEye.SetEdgeEnhancement((int)uEye.IS_EDGE_ENHANCEMENT_MODE.IS_EDGE_ENHANCEMENT_DISABLE);

                    if (ret == (int)uEye.IS_ERROR_CODE.IS_SUCCESS)
                    {
                        CameraParameters.ScalarProperty.s32EdgeEnhancement = (int)uEye.IS_EDGE_ENHANCEMENT_MODE.IS_EDGE_ENHANCEMENT_DISABLE;
                    }
                    break;

                case 1:
                    ret = m_uEye.SetEdgeEnhancement((int)uEye.IS_EDGE_ENHANCEMENT_MODE.IS_EDGE_ENHANCEMENT_WEAK);

                    if (ret == (int)uEye.IS_ERROR_CODE.IS_SUCCESS)
                    {
                        CameraParameters.ScalarProperty.s32EdgeEnhancement = (int)uEye.IS_EDGE_ENHANCEMENT_MODE.IS_EDGE_ENHANCEMENT_WEAK;
                    }
                    break;

                case 2:
                    ret = m_uEye.SetEdgeEnhancement((int)uEye.IS_EDGE_ENHANCEMENT_MODE.IS_EDGE_ENHANCEMENT_STRONG);

                    if (ret == (int)uEye.IS_ERROR_CODE.IS_SUCCESS)
                    {
                        CameraParameters.ScalarProperty.s32EdgeEnhancement = (int)uEye.IS_EDGE_ENHANCEMENT_MODE.IS_EDGE_ENHANCEMENT_STRONG;
                    }
                    break;
            } // switch




        }

        // SetExposure
        public unsafe void SetExposure(double f64CurrEXP, ref double f64EXPnew)
        {
            // Writes the requested exposure, then reads back the exposure in effect and returns it
            // in f64EXPnew; the two can differ when the camera adjusts the request. Both statuses
            // are ignored.
            int ret = 0;
            double f64ExtTemp = 0.0;

            IntPtr ptrExposureCurr = (IntPtr)(&f64CurrEXP);
            IntPtr ptrExposureNew = (IntPtr)(&f64ExtTemp);

            ret = m_uEye.Exposure((uint)uEye.IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_SET_EXPOSURE, ptrExposureCurr, 8);
            ret = m_uEye.Exposure((uint)uEye.IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE, ptrExposureNew, 8);

            f64EXPnew = f64ExtTemp;
        }

        // GetExposure
        public unsafe void GetExposure(uEye.IS_EXPOSURE_CMD cmd, ref double f64Exposure)
        {
            // The exposure command writes a double through the pointer with size 8, so cmd must be
            // a command that yields one double.
            int ret = 0;
            double f64ExtTemp = 0.0;

            IntPtr ptrExposure = (IntPtr)(&f64ExtTemp);

            // cmd selects what is read, e.g. the exposure, its minimum or its maximum.
            ret = m_uEye.Exposure((uint)cmd, ptrExposure, 8);

            f64Exposure = f64ExtTemp;
        }

        // SetCameraDefaultValues
        public int SetCameraDefaultValues()
        {
            // Turns the external trigger off and sends 0 to both auto-gain switches; only the
            // status of the last call is returned.
            int ret;
            Double autogain = 0;
            Double autoshutter = 0;

            ret = m_uEye.SetExternalTrigger((int)uEye.IS_TRIGGER_MODE.IS_SET_TRIGGER_OFF);
            ret = m_uEye.SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_ENABLE_AUTO_GAIN, ref autogain, ref autoshutter);
            ret = m_uEye.SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_ENABLE_AUTO_SENSOR_GAIN, ref autogain, ref autoshutter);

            return (ret);
        }

        // SetParameterToDefault
        public unsafe void SetParameterToDefault()
        {
            // Resets the camera to its own defaults in one pass and then stores the result.
            // Buffers are released first because the color mode, AOI, binning and subsampling all
            // change below. AllocteImageMemory reallocates at the end, and
            // WriteParameterToRegistry then stores the values read back from the camera. No status
            // is returned.
            int ret = 0;

            int Red = 0;
            int Green = 0;
            int Blue = 0;
            int Overall = 0;

            int edge = 0;

            int BlackLevelEnable = 0;
            int BlackLevelMode = 0;
            int BlackLevelOffset = 0;

            int target_pixelclock = 0;
            int default_pixelclock = 0;

            Double actual_fps = 0;
            Double default_fps = 0;

            Double default_exposure = 0;

            int* ptEdgeEnhancement = &edge;
            IntPtr ptrEdgeEnhancement = (IntPtr)ptEdgeEnhancement;

            uEye.IS_RECT Rect = new uEye.IS_RECT();
            IntPtr ptrSetAOI = (IntPtr)(&Rect);

            uEye.SENSORINFO sInfo = new uEye.SENSORINFO();

            int* ptsBlackLevelMode = &BlackLevelMode;
            int* ptsBlackLevelOffset = &BlackLevelOffset;

            IntPtr ptrBlackLevelMode = (IntPtr)(&ptsBlackLevelMode);
            IntPtr ptrBlackLevelOffset = (IntPtr)(&ptsBlackLevelOffset);

            ret = UnlockAllBuffers();
            ret = ClearSequence();
            ret = FreeMemory();

            // --------------------------------------------------
            // Parameter default setzen
            Red = m_uEye.SetHardwareGain((int)uEye.IS_GET_CMD.IS_GET_DEFAULT_RED_GAIN, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER);
            Green = m_uEye.SetHardwareGain((int)uEye.IS_GET_CMD.IS_GET_DEFAULT_GREEN_GAIN, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER);
            Blue = m_uEye.SetHardwareGain((int)uEye.IS_GET_CMD.IS_GET_DEFAULT_BLUE_GAIN, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER);
            Overall = m_uEye.SetHardwareGain((int)uEye.IS_GET_CMD.IS_GET_DEFAULT_MASTER_GAIN, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER);

            ret = m_uEye.SetHardwareGain(Overall, Red, Green, Blue);
            ret = m_uEye.SetGainBoost((int)uEye.IS_GAINBOOST_MODE.IS_SET_GAINBOOST_OFF);

            // Black Level set defaults
            IntPtr ptrModeGet1 = (IntPtr)(&BlackLevelEnable);
            // Black level defaults are applied only for capabilities the camera reports, each only
            // when reading its default succeeds.
            ret = m_uEye.Blacklevel((uint)uEye.IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_GET_CAPS, ptrModeGet1, sizeof(int));
            if ((BlackLevelEnable & (int)uEye.IS_BLACKLEVEL_CAP.IS_BLACKLEVEL_CAP_SET_AUTO_BLACKLEVEL) == (int)uEye.IS_BLACKLEVEL_CAP.IS_BLACKLEVEL_CAP_SET_AUTO_BLACKLEVEL)
            {
                ret = m_uEye.Blacklevel((uint)uEye.IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_GET_MODE_DEFAULT, ptrBlackLevelMode, sizeof(int));
                if (ret == uEye.IS_SUCCESS)
                {
                    ret = m_uEye.Blacklevel((uint)uEye.IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_SET_MODE, ptrBlackLevelMode, sizeof(int));
                }
            }
            if ((BlackLevelEnable & (int)uEye.IS_BLACKLEVEL_CAP.IS_BLACKLEVEL_CAP_SET_OFFSET) == (int)uEye.IS_BLACKLEVEL_CAP.IS_BLACKLEVEL_CAP_SET_OFFSET)
            {
                ret = m_uEye.Blacklevel((uint)uEye.IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_GET_OFFSET_DEFAULT, ptrBlackLevelOffset, sizeof(int));
                if (ret == uEye.IS_SUCCESS)
                {
                    ret = m_uEye.Blacklevel((uint)uEye.IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_SET_OFFSET, ptrBlackLevelOffset, sizeof(int));
                }
            }

            // Edge Enhancement
            ret = m_uEye.EdgeEnhancement((uint)uEye.IS_EDGE_ENHANCEMENT_CMD.IS_EDGE_ENHANCEMENT_CMD_GET_DEFAULT, ptrEdgeEnhancement, sizeof(int));
            ret = m_uEye.EdgeEnhancement((uint)uEye.IS_EDGE_ENHANCEMENT_CMD.IS_EDGE_ENHANCEMENT_CMD_SET, ptrEdgeEnhancement, sizeof(int));

            ret = m_uEye.SetGamma(100);

            // The color mode follows the sensor type: monochrome sensors get MONO8, Bayer sensors
            // packed BGR8 and CbYCrY sensors packed CbYCrY. Any other type keeps its mode, as does
            // a failed sensor query.
            ret = m_uEye.GetSensorInfo(ref sInfo);
            if (ret == uEye.IS_SUCCESS)
            {
                // Color definition
                if (sInfo.nColorMode == (int)uEye.IS_COLORMODE_IDENTIFIER.IS_COLORMODE_MONOCHROME)
                {
                    ret = m_uEye.SetColorMode((int)uEye.IS_COLOR_MODE.IS_CM_MONO8);
                }
                else if (sInfo.nColorMode == (int)uEye.IS_COLORMODE_IDENTIFIER.IS_COLORMODE_BAYER)
                {
                    ret = m_uEye.SetColorMode((int)uEye.IS_COLOR_MODE.IS_CM_BGR8_PACKED);
                }
                else if (sInfo.nColorMode == (int)uEye.IS_COLORMODE_IDENTIFIER.IS_COLORMODE_CBYCRY)
                {
                    ret = m_uEye.SetColorMode((int)uEye.IS_COLOR_MODE.IS_CM_CBYCRY_PACKED);
                }
            }

            // AOI
            ret = m_uEye.GetSensorInfo(ref sInfo);
            if (ret == uEye.IS_SUCCESS)
            {
                Rect.s32X = 0;
                Rect.s32Y = 0;
                Rect.s32Width = sInfo.nMaxWidth;
                Rect.s32Height = sInfo.nMaxHeight;

                ret = m_uEye.AOI((uint)uEye.IS_AOI_CMD.IS_AOI_IMAGE_SET_AOI, ptrSetAOI, (uint)sizeof(uEye.IS_RECT));
            }

            // Binning
            ret = m_uEye.SetBinning((int)uEye.IS_BINNING_MODE.IS_BINNING_DISABLE);

            // Subsampling
            ret = m_uEye.SetSubSampling((int)uEye.IS_SUBSAMPLING_MODE.IS_SUBSAMPLING_DISABLE);

            // Triggermode
            ret = m_uEye.SetExternalTrigger((int)uEye.IS_TRIGGER_MODE.IS_SET_TRIGGER_OFF);
            // target_pixelclock holds the minimum trigger delay here, and that delay is then
            // applied.
            target_pixelclock = m_uEye.SetTriggerDelay((int)uEye.IS_GET_CMD.IS_GET_MIN_TRIGGER_DELAY);
            ret = m_uEye.SetTriggerDelay(target_pixelclock);

            //Timeout
            ret = m_uEye.SetTimeout((uint)uEye.IS_TIMEOUT_CMD.IS_TRIGGER_TIMEOUT, 0);

            // pixelclock
            default_pixelclock = m_uEye.SetPixelClock((int)uEye.IS_GET_CMD.IS_GET_DEFAULT_PIXEL_CLK);
            ret = m_uEye.SetPixelClock(default_pixelclock);

            // frame rate
            ret = m_uEye.SetFrameRate((Double)uEye.IS_GET_CMD.IS_GET_DEFAULT_FRAMERATE, ref default_fps);
            if (ret == uEye.IS_SUCCESS)
            {
                ret = m_uEye.SetFrameRate(default_fps, ref actual_fps);
            }

            IntPtr ptrExposureDefault = (IntPtr)(&default_exposure);
            ret = m_uEye.Exposure((uint)uEye.IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE_DEFAULT, ptrExposureDefault, 8);
            if (ret == uEye.IS_SUCCESS)
            {
                ret = m_uEye.Exposure((uint)uEye.IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_SET_EXPOSURE, ptrExposureDefault, 8);
            }

            // Korrektur
            ret = m_uEye.HotPixel((uint)uEye.IS_HOTPIXEL_CMD.IS_HOTPIXEL_DISABLE_CORRECTION, (IntPtr)0, 0);

            // --------------------------------------------------

            ret = AllocteImageMemory();
            ret = WriteParameterToRegistry();
        }

        // OpenCameraPropertyPage
        public int OpenCameraPropertyPage(int s32TempDeviceId)
        {
            // Shows the property page modally for the given id and returns 0 once it closes,
            // whatever happened in the dialog.
            int ret = 0;

            uEye_PropertyPage insideclass = new uEye_PropertyPage(s32TempDeviceId);
            insideclass.ShowDialog();

            return ret;
        }

        public unsafe Boolean IsLongExposureSupported()
        {
            // Reads the exposure capability flags as a 4-byte value and returns true only when the
            // bit with value 4 is set. A failed query leaves the flags at 0 and yields false.
            uint u32bSupported = 0;
            IntPtr ptrExposureMode = (IntPtr)(&u32bSupported);
            int ret;
            int ret1;
            Boolean bSuccess = false;

            ret = m_uEye.Exposure((uint)uEye.IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_CAPS, ptrExposureMode, 4);
            ret1 = m_uEye.SetExternalTrigger((int)uEye.IS_GET_CMD.IS_GET_EXTERNALTRIGGER);
            if ((0x00000004 & u32bSupported) == 0x00000004)
            {
                bSuccess = true;
            }

            return (bSuccess);
        }

        public int WriteParameterToRegistry()
        {
            // Reads the camera's current values into a new parameter set and writes them under
            // HKEY_CURRENT_USER in a key built from the camera name and serial number, creating
            // the key if needed. RegistryKey.SetValue stores int values as DWORDs and double and
            // uint values as strings, so those are parsed back through Convert in the current
            // culture. Always returns 0.
            int ret = 0;

            RegistryKey baseRegistryKey = Registry.CurrentUser;
            RegistryKey sk1;
            CCameraParameters CameraParameters1 = new CCameraParameters();

            sk1 = baseRegistryKey.CreateSubKey("Software\\PELRIMEX\\uEye\\Neurockeck60\\" + m_strCameraName + "\\" + m_strCameraSerNo);

            // load and real camera values
            LoadParametersFromCamera(ref CameraParameters1);

            // write parameters

            // size.
            sk1.SetValue("Size_AOI_Height", CameraParameters1.Size.s32HeightAOI);
            sk1.SetValue("Size_AOI_Width", CameraParameters1.Size.s32WidthAOI);
            sk1.SetValue("Size_AOI_Position_X", CameraParameters1.Size.s32XPosAOI);
            sk1.SetValue("Size_AOI_Position_Y", CameraParameters1.Size.s32YPosAOI);
            sk1.SetValue("Size_Subsampling_Mode", CameraParameters1.Size.s32Subsampling_Mode);
            sk1.SetValue("Size_Binning_Mode", CameraParameters1.Size.s32Binning_Mode);

            // Trigger
            sk1.SetValue("Trigger_Timeout", CameraParameters1.Trigger.s32Timeout);
            sk1.SetValue("Trigger_Delay", CameraParameters1.Trigger.s32TriggerDelay);
            sk1.SetValue("Trigger_External", CameraParameters1.Trigger.s32ExternalTrigger);

            // Color-Mode
            sk1.SetValue("Colormode", CameraParameters1.ImageFormat.s32ColorMode);

            // Scalar Properties
            sk1.SetValue("Scalar_BlacklevelOffset", CameraParameters1.ScalarProperty.s32BlacklevelOffset);
            sk1.SetValue("Scalar_BlacklevelMode", CameraParameters1.ScalarProperty.s32BlacklevelMode);
            sk1.SetValue("Scalar_EdgeEnhancement", CameraParameters1.ScalarProperty.s32EdgeEnhancement);
            // s32Farbtemperatur and s32WhiteBalance are not set by LoadParametersFromCamera, so
            // they hold whatever CCameraParameters starts with.
            sk1.SetValue("Scalar_ColorTemperatur", CameraParameters1.ScalarProperty.s32Farbtemperatur);
            sk1.SetValue("Scalar_Gamma", CameraParameters1.ScalarProperty.s32Gamma);
            sk1.SetValue("Scalar_WhiteBalance", CameraParameters1.ScalarProperty.s32WhiteBalance);
            sk1.SetValue("Scalar_GainBoost", CameraParameters1.ScalarProperty.s32GainBoost);
            sk1.SetValue("Scalar_MasterGain", CameraParameters1.ScalarProperty.s32MasterGain);
            sk1.SetValue("Scalar_RedGain", CameraParameters1.ScalarProperty.s32RedGain);
            sk1.SetValue("Scalar_BlueGain", CameraParameters1.ScalarProperty.s32BlueGain);
            sk1.SetValue("Scalar_GreenGain", CameraParameters1.ScalarProperty.s32GreenGain);

            // Timing
            sk1.SetValue("Timing_Pixelclock", CameraParameters1.Timing.s32Pixelclock);
            sk1.SetValue("Timing_Framerate", CameraParameters1.Timing.f64Framerate);
            sk1.SetValue("Timing_Exposure", CameraParameters1.Timing.f64Exposure);

            // Whitebalance
            sk1.SetValue("Whitebalance_RedOffset", CameraParameters1.Whitebalance.s32RedOffset);
            sk1.SetValue("Whitebalance_BlueOffset", CameraParameters1.Whitebalance.s32BlueOffset);
            sk1.SetValue("Whitebalance_MinimumGain", CameraParameters1.Whitebalance.s32MinimumGain);
            sk1.SetValue("Whitebalance_MaximumGain", CameraParameters1.Whitebalance.s32MaximumGain);
            sk1.SetValue("Whitebalance_Speed", CameraParameters1.Whitebalance.s32Speed);
            sk1.SetValue("Whitebalance_Hysteresis", CameraParameters1.Whitebalance.s32Hysteresis);
            sk1.SetValue("Whitebalance_Skipframes", CameraParameters1.Whitebalance.s32Skipframes);
            sk1.SetValue("Whitebalance_Mode", CameraParameters1.Whitebalance.u32Mode);
            sk1.SetValue("Whitebalance_Type", CameraParameters1.Whitebalance.u32Type);
            sk1.SetValue("Whitebalance_Kelvin", CameraParameters1.Whitebalance.u32Kelvin);

            // Korrektur-Feature
            sk1.SetValue("Correction_Hotpixel", CameraParameters1.Correction.s32HotpixelMode);

            return ret;
        }

        public int ReadParameterFromRegistry()
        {
            // Starts from the camera's current values and replaces each one for which the
            // per-camera key holds a value of the same name. Value names it does not know are
            // ignored, and a name absent from the key keeps the camera's value. It returns the
            // status of the camera read, or -1 if the key cannot be opened.
            int ret = 0;

            RegistryKey baseRegistryKey = Registry.CurrentUser;
            RegistryKey sk1;
            CCameraParameters CameraParameters1 = new CCameraParameters();

            // CreateSubKey opens the key or creates it empty, so on a first run no values are
            // found and the merged set equals the camera's own values.
            if (null != baseRegistryKey.CreateSubKey("Software\\PELRIMEX\\uEye\\Neurockeck60\\" + m_strCameraName + "\\" + m_strCameraSerNo))
            {
                sk1 = baseRegistryKey.CreateSubKey("Software\\PELRIMEX\\uEye\\Neurockeck60\\" + m_strCameraName + "\\" + m_strCameraSerNo);
            }
            else
            {
                return -1;
            }

            // parameter von den camera holen
            ret = LoadParametersFromCamera(ref CameraParameters1);

            // parameter eintrag vornehmen
            String[] tKeyName = sk1.GetValueNames();
            // Convert accepts both DWORD values and strings here; a string that does not parse
            // throws FormatException and aborts the import.
            foreach (String pKeyName in tKeyName)
            {
                if (pKeyName == "Size_AOI_Height")
                {
                    CameraParameters1.Size.s32HeightAOI = Convert.ToInt32(sk1.GetValue("Size_AOI_Height"));
                }
                else if (pKeyName == "Size_AOI_Width")
                {
                    CameraParameters1.Size.s32WidthAOI = Convert.ToInt32(sk1.GetValue("Size_AOI_Width"));
                }
                else if (pKeyName == "Size_AOI_Position_X")
                {
                    CameraParameters1.Size.s32XPosAOI = Convert.ToInt32(sk1.GetValue("Size_AOI_Position_X"));
                }
                else if (pKeyName == "Size_AOI_Position_Y")
                {
                    CameraParameters1.Size.s32YPosAOI = Convert.ToInt32(sk1.GetValue("Size_AOI_Position_Y"));
                }
                else if (pKeyName == "Size_Subsampling_Mode")
                {
                    CameraParameters1.Size.s32Subsampling_Mode = Convert.ToInt32(sk1.GetValue("Size_Subsampling_Mode"));
                }
                else if (pKeyName == "Size_Binning_Mode")
                {
                    CameraParameters1.Size.s32Binning_Mode = Convert.ToInt32(sk1.GetValue("Size_Binning_Mode"));
                }
                else if (pKeyName == "Trigger_Timeout")
                {
                    CameraParameters1.Trigger.s32Timeout = Convert.ToInt32(sk1.GetValue("Trigger_Timeout"));
                }
                else if (pKeyName == "Trigger_Delay")
                {
                    CameraParameters1.Trigger.s32TriggerDelay = Convert.ToInt32(sk1.GetValue("Trigger_Delay"));
                }
                else if (pKeyName == "Trigger_External")
                {
                    CameraParameters1.Trigger.s32ExternalTrigger = Convert.ToInt32(sk1.GetValue("Trigger_External"));
                }
                else if (pKeyName == "Colormode")
                {
                    CameraParameters1.ImageFormat.s32ColorMode = Convert.ToInt32(sk1.GetValue("Colormode"));
                }
                else if (pKeyName == "Scalar_BlacklevelOffset")
                {
                    CameraParameters1.ScalarProperty.s32BlacklevelOffset = Convert.ToInt32(sk1.GetValue("Scalar_BlacklevelOffset"));
                }
                else if (pKeyName == "Scalar_BlacklevelMode")
                {
                    CameraParameters1.ScalarProperty.s32BlacklevelMode = Convert.ToInt32(sk1.GetValue("Scalar_BlacklevelMode"));
                }
                else if (pKeyName == "Scalar_EdgeEnhancement")
                {
                    CameraParameters1.ScalarProperty.s32EdgeEnhancement = Convert.ToInt32(sk1.GetValue("Scalar_EdgeEnhancement"));
                }
                else if (pKeyName == "Scalar_ColorTemperatur")
                {
                    CameraParameters1.ScalarProperty.s32Farbtemperatur = Convert.ToInt32(sk1.GetValue("Scalar_ColorTemperatur"));
                }
                else if (pKeyName == "Scalar_Gamma")
                {
                    CameraParameters1.ScalarProperty.s32Gamma = Convert.ToInt32(sk1.GetValue("Scalar_Gamma"));
                }
                else if (pKeyName == "Scalar_WhiteBalance")
                {
                    CameraParameters1.ScalarProperty.s32WhiteBalance = Convert.ToInt32(sk1.GetValue("Scalar_WhiteBalance"));
                }
                else if (pKeyName == "Scalar_GainBoost")
                {
                    CameraParameters1.ScalarProperty.s32GainBoost = Convert.ToInt32(sk1.GetValue("Scalar_GainBoost"));
                }
                else if (pKeyName == "Scalar_MasterGain")
                {
                    CameraParameters1.ScalarProperty.s32MasterGain = Convert.ToInt32(sk1.GetValue("Scalar_MasterGain"));
                }
                else if (pKeyName == "Scalar_RedGain")
                {
                    CameraParameters1.ScalarProperty.s32RedGain = Convert.ToInt32(sk1.GetValue("Scalar_RedGain"));
                }
                else if (pKeyName == "Scalar_BlueGain")
                {
                    CameraParameters1.ScalarProperty.s32BlueGain = Convert.ToInt32(sk1.GetValue("Scalar_BlueGain"));
                }
                else if (pKeyName == "Scalar_GreenGain")
                {
                    CameraParameters1.ScalarProperty.s32GreenGain = Convert.ToInt32(sk1.GetValue("Scalar_GreenGain"));
                }
                else if (pKeyName == "Timing_Pixelclock")
                {
                    CameraParameters1.Timing.s32Pixelclock = Convert.ToInt32(sk1.GetValue("Timing_Pixelclock"));
                }
                else if (pKeyName == "Timing_Framerate")
                {
                    CameraParameters1.Timing.f64Framerate = Convert.ToDouble(sk1.GetValue("Timing_Framerate"));
                }
                else if (pKeyName == "Timing_Exposure")
                {
                    CameraParameters1.Timing.f64Exposure = Convert.ToDouble(sk1.GetValue("Timing_Exposure"));
                }
                else if (pKeyName == "Whitebalance_RedOffset")
                {
                    CameraParameters1.Whitebalance.s32RedOffset = Convert.ToInt32(sk1.GetValue("Whitebalance_RedOffset"));
                }
                else if (pKeyName == "Whitebalance_BlueOffset")
                {
                    CameraParameters1.Whitebalance.s32BlueOffset = Convert.ToInt32(sk1.GetValue("Whitebalance_BlueOffset"));
                }
                else if (pKeyName == "Whitebalance_MinimumGain")
                {
                    CameraParameters1.Whitebalance.s32MinimumGain = Convert.ToInt32(sk1.GetValue("Whitebalance_MinimumGain"));
                }
                else if (pKeyName == "Whitebalance_MaximumGain")
                {
                    CameraParameters1.Whitebalance.s32MaximumGain = Convert.ToInt32(sk1.GetValue("Whitebalance_MaximumGain"));
                }
                else if (pKeyName == "Whitebalance_Speed")
                {
                    CameraParameters1.Whitebalance.s32Speed = Convert.ToInt32(sk1.GetValue("Whitebalance_Speed"));
                }
                else if (pKeyName == "Whitebalance_Hysteresis")
                {
                    CameraParameters1.Whitebalance.s32Hysteresis = Convert.ToInt32(sk1.GetValue("Whitebalance_Hysteresis"));
                }
                else if (pKeyName == "Whitebalance_Skipframes")
                {
                    CameraParameters1.Whitebalance.s32Skipframes = Convert.ToInt32(sk1.GetValue("Whitebalance_Skipframes"));
                }
                else if (pKeyName == "Whitebalance_Mode")
                {
                    CameraParameters1.Whitebalance.u32Mode = Convert.ToUInt32(sk1.GetValue("Whitebalance_Mode"));
                }
                else if (pKeyName == "Whitebalance_Type")
                {
                    CameraParameters1.Whitebalance.u32Type = Convert.ToUInt32(sk1.GetValue("Whitebalance_Type"));
                }
                else if (pKeyName == "Whitebalance_Kelvin")
                {
                    CameraParameters1.Whitebalance.u32Kelvin = Convert.ToUInt32(sk1.GetValue("Whitebalance_Kelvin"));
                }
                else if (pKeyName == "Correction_Hotpixel")
                {
                    CameraParameters1.Correction.s32HotpixelMode = Convert.ToInt32(sk1.GetValue("Correction_Hotpixel"));
                }
            }

            // The merged set is written to the camera only when the device does not report support
            // for device configuration or the query fails; otherwise the camera keeps its own
            // settings.
            if (!DoLoadParameterSet())
            {
                SaveParametersToCamera(CameraParameters1);
            } 


            return ret;
        }

        public unsafe Boolean DoLoadParameterSet()
        {
            // Asks the camera whether it supports device configuration, reading a 4-byte answer.
            // Returns true only when the query succeeds and the answer equals the IS_SUPPORTED
            // value.
            int DoLoad = 0;
            IntPtr pDoLoad = (IntPtr)(&DoLoad);
            int ret = m_uEye.Configuration((uint)uEye.IS_CONFIG_CMD.IS_CONFIG_CMD_GET_DEVICE_CONFIGURATION_SUPPORT, pDoLoad, 4);

            if (ret != uEye.IS_SUCCESS)
                return false;

            return DoLoad == (int)uEye.IS_CONFIG_DEVICE_CONFIGURATION_SUPPORT.IS_CONFIG_DEVICE_CONFIGURATION_SUPPORT_IS_SUPPORTED;
        }

    }


}
