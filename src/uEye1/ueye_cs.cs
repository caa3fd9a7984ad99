using System;

namespace uEye1
{
    namespace Defines
    {
        #region Status

        /// <summary>
        /// Values mirror the integer codes returned by the native camera API, so a native return
        /// can be cast straight to Status; a code with no member here still casts, but has no name.
        /// </summary>
        public enum Status
        {
            // Old error numbers
            NoSuccess = -1,
            /// <summary>
            /// Several members share a value, which means they are aliases. Enum.ToString on such a
            /// value may return either name, and a switch cannot list two aliases as separate
            /// cases.
            /// </summary>
            Success = 0,
            InvalidParameter = 125,

            // Old uEye error numbers
            LIBRARY_NOT_FOUND = 185,
            DEVICE_OUT_OF_MEMORY = 186,
            CANNOT_CREATE_SURFACE = 187,
            CANNOT_CREATE_VERTEX_BUFFER = 188,
            CANNOT_CREATE_TEXTURE = 189,
            CANNOT_LOCK_OVERLAY_SURFACE = 190,
            CANNOT_UNLOCK_OVERLAY_SURFACE = 191,
            CANNOT_GET_OVERLAY_DC = 192,
            CANNOT_RELEASE_OVERLAY_DC = 193,
            DEVICE_CAPS_INSUFFICIENT = 194,

            // New error numbers
            NO_SUCCESS = -1,                    // function call failed
            SUCCESS = 0,                        // function call succeeded
            IO_REQUEST_FAILED = 2,
            CANT_OPEN_DEVICE = 3,
            CANT_CLOSE_DEVICE = 4,
            CANT_SETUP_MEMORY = 5,
            NO_HWND_FOR_ERROR_REPORT = 6,
            ERROR_MESSAGE_NOT_CREATED = 7,
            ERROR_STRING_NOT_FOUND = 8,
            HOOK_NOT_CREATED = 9,
            TIMER_NOT_CREATED = 10,
            CANT_OPEN_REGISTRY = 11,
            CANT_READ_REGISTRY = 12,
            CANT_VALIDATE_BOARD = 13,
            CANT_GIVE_BOARD_ACCESS = 14,
            NO_IMAGE_MEM_ALLOCATED = 15,
            CANT_CLEANUP_MEMORY = 16,
            CANT_COMMUNICATE_WITH_DRIVER = 17,
            FUNCTION_NOT_SUPPORTED_YET = 18,
            OPERATING_SYSTEM_NOT_SUPPORTED = 19,
            INVALID_VIDEO_IN = 20,
            INVALID_IMG_SIZE = 21,
            INVALID_ADDRESS = 22,
            INVALID_VIDEO_MODE = 23,
            INVALID_AGC_MODE = 24,
            INVALID_GAMMA_MODE = 25,
            INVALID_SYNC_LEVEL = 26,
            INVALID_CBARS_MODE = 27,
            INVALID_COLOR_MODE = 28,
            INVALID_SCALE_FACTOR = 29,
            INVALID_IMAGE_SIZE = 30,
            INVALID_IMAGE_POS = 31,
            INVALID_CAPTURE_MODE = 32,
            INVALID_RISC_PROGRAM = 33,
            INVALID_BRIGHTNESS = 34,
            INVALID_CONTRAST = 35,
            INVALID_SATURATION_U = 36,
            INVALID_SATURATION_V = 37,
            INVALID_HUE = 38,
            INVALID_HOR_FILTER_STEP = 39,
            INVALID_VERT_FILTER_STEP = 40,
            INVALID_EEPROM_READ_ADDRESS = 41,
            INVALID_EEPROM_WRITE_ADDRESS = 42,
            INVALID_EEPROM_READ_LENGTH = 43,
            INVALID_EEPROM_WRITE_LENGTH = 44,
            INVALID_BOARD_INFO_POINTER = 45,
            INVALID_DISPLAY_MODE = 46,
            INVALID_ERR_REP_MODE = 47,
            INVALID_BITS_PIXEL = 48,
            INVALID_MEMORY_POINTER = 49,
            FILE_WRITE_OPEN_ERROR = 50,
            FILE_READ_OPEN_ERROR = 51,
            FILE_READ_INVALID_BMP_ID = 52,
            FILE_READ_INVALID_BMP_SIZE = 53,
            FILE_READ_INVALID_BIT_COUNT = 54,
            WRONG_KERNEL_VERSION = 55,
            RISC_INVALID_XLENGTH = 60,
            RISC_INVALID_YLENGTH = 61,
            RISC_EXCEED_IMG_SIZE = 62,
            DD_MAIN_FAILED = 70,
            DD_PRIMSURFACE_FAILED = 71,
            DD_SCRN_SIZE_NOT_SUPPORTED = 72,
            DD_CLIPPER_FAILED = 73,
            DD_CLIPPER_HWND_FAILED = 74,
            DD_CLIPPER_CONNECT_FAILED = 75,
            DD_BACKSURFACE_FAILED = 76,
            DD_BACKSURFACE_IN_SYSMEM = 77,
            DD_MDL_MALLOC_ERR = 78,
            DD_MDL_SIZE_ERR = 79,
            DD_CLIP_NO_CHANGE = 80,
            DD_PRIMMEM_NULL = 81,
            DD_BACKMEM_NULL = 82,
            DD_BACKOVLMEM_NULL = 83,
            DD_OVERLAYSURFACE_FAILED = 84,
            DD_OVERLAYSURFACE_IN_SYSMEM = 85,
            DD_OVERLAY_NOT_ALLOWED = 86,
            DD_OVERLAY_COLKEY_ERR = 87,
            DD_OVERLAY_NOT_ENABLED = 88,
            DD_GET_DC_ERROR = 89,
            DD_DDRAW_DLL_NOT_LOADED = 90,
            DD_THREAD_NOT_CREATED = 91,
            DD_CANT_GET_CAPS = 92,
            DD_NO_OVERLAYSURFACE = 93,
            DD_NO_OVERLAYSTRETCH = 94,
            DD_CANT_CREATE_OVERLAYSURFACE = 95,
            DD_CANT_UPDATE_OVERLAYSURFACE = 96,
            DD_INVALID_STRETCH = 97,
            EV_INVALID_EVENT_NUMBER = 100,
            INVALID_MODE = 101,
            CANT_FIND_FALCHOOK = 102,
            /// <summary>
            /// Shares 102 with CANT_FIND_FALCHOOK; both names describe the same returned code.
            /// </summary>
            CANT_FIND_HOOK = 102,
            CANT_GET_HOOK_PROC_ADDR = 103,
            CANT_CHAIN_HOOK_PROC = 104,
            CANT_SETUP_WND_PROC = 105,
            HWND_NULL = 106,
            INVALID_UPDATE_MODE = 107,
            NO_ACTIVE_IMG_MEM = 108,
            CANT_INIT_EVENT = 109,
            FUNC_NOT_AVAIL_IN_OS = 110,
            CAMERA_NOT_CONNECTED = 111,
            SEQUENCE_LIST_EMPTY = 112,
            CANT_ADD_TO_SEQUENCE = 113,
            LOW_OF_SEQUENCE_RISC_MEM = 114,
            IMGMEM2FREE_USED_IN_SEQ = 115,
            IMGMEM_NOT_IN_SEQUENCE_LIST = 116,
            SEQUENCE_BUF_ALREADY_LOCKED = 117,
            INVALID_DEVICE_ID = 118,
            INVALID_BOARD_ID = 119,
            ALL_DEVICES_BUSY = 120,
            HOOK_BUSY = 121,
            TIMED_OUT = 122,
            NULL_POINTER = 123,
            WRONG_HOOK_VERSION = 124,
            /// <summary>
            /// Same value as InvalidParameter.
            /// </summary>
            INVALID_PARAMETER = 125,            // a parameter specified was invalid
            NOT_ALLOWED = 126,
            OUT_OF_MEMORY = 127,
            INVALID_WHILE_LIVE = 128,
            ACCESS_VIOLATION = 129,             // an internal exception occurred
            UNKNOWN_ROP_EFFECT = 130,
            INVALID_RENDER_MODE = 131,
            INVALID_THREAD_CONTEXT = 132,
            NO_HARDWARE_INSTALLED = 133,
            INVALID_WATCHDOG_TIME = 134,
            INVALID_WATCHDOG_MODE = 135,
            INVALID_PASSTHROUGH_IN = 136,
            ERROR_SETTING_PASSTHROUGH_IN = 137,
            FAILURE_ON_SETTING_WATCHDOG = 138,
            NO_USB20 = 139,                     // the usb port doesnt support usb 2.0
            CAPTURE_RUNNING = 140,              // there is already a capture running
            MEMORY_BOARD_ACTIVATED = 141,       // operation could not execute while mboard is enabled
            MEMORY_BOARD_DEACTIVATED = 142,     // operation could not execute while mboard is disabled
            NO_MEMORY_BOARD_CONNECTED = 143,    // no memory board connected
            TOO_LESS_MEMORY = 144,              // image size is above memory capacity
            IMAGE_NOT_PRESENT = 145,            // requested image is no longer present in the camera
            MEMORY_MODE_RUNNING = 146,
            MEMORYBOARD_DISABLED = 147,
            TRIGGER_ACTIVATED = 148,            // operation could not execute while trigger is enabled
            WRONG_KEY = 150,
            CRC_ERROR = 151,
            NOT_YET_RELEASED = 152,             // this feature is not available yet
            NOT_CALIBRATED = 153,               // the camera is not calibrated
            WAITING_FOR_KERNEL = 154,           // a request to the kernel exceeded
            NOT_SUPPORTED = 155,                // operation mode is not supported
            TRIGGER_NOT_ACTIVATED = 156,        // operation could not execute while trigger is disabled
            OPERATION_ABORTED = 157,
            BAD_STRUCTURE_SIZE = 158,
            INVALID_BUFFER_SIZE = 159,
            INVALID_PIXEL_CLOCK = 160,
            INVALID_EXPOSURE_TIME = 161,
            AUTO_EXPOSURE_RUNNING = 162,
            CANNOT_CREATE_BB_SURF = 163,        // error creating backbuffer surface
            CANNOT_CREATE_BB_MIX = 164,         // backbuffer mixer surfaces cannot be created
            BB_OVLMEM_NULL = 165,               // backbuffer overlay mem could not be locked
            CANNOT_CREATE_BB_OVL = 166,         // backbuffer overlay mem could not be created
            NOT_SUPP_IN_OVL_SURF_MODE = 167,    // function not supported in overlay surface mode
            INVALID_SURFACE = 168,              // surface invalid
            SURFACE_LOST = 169,                 // surface was lost
            RELEASE_BB_OVL_DC = 170,            // error releasing backbuffer overlay DC
            BB_TIMER_NOT_CREATED = 171,         // backbuffer timer could not be created
            BB_OVL_NOT_EN = 172,                // backbuffer overlay has not been enabled
            ONLY_IN_BB_MODE = 173,              // Only possible in backbuffer mode
            INVALID_COLOR_FORMAT = 174,         // Invalid color format
            INVALID_WB_BINNING_MODE = 175,      // Invalid binning mode for AWB
            INVALID_I2C_DEVICE_ADDRESS = 176,   // Invalid I2C device address
            COULD_NOT_CONVERT = 177,            // Current image couldn't be converted
            TRANSFER_ERROR = 178,               // Transfer failed
            PARAMETER_SET_NOT_PRESENT = 179,    // Parameter set is not present
            INVALID_CAMERA_TYPE = 180,          // Camera type not supported (also see note at is starter firmware errors)
            INVALID_HOST_IP_HIBYTE = 181,       // Invalid HIBYTE of host address
            CM_NOT_SUPP_IN_CURR_DISPLAYMODE = 182, // Color mode is not supported in the current display mode
            NO_IR_FILTER = 183,
            STARTER_FW_UPLOAD_NEEDED = 184,     // Device starter firmware is not compatible. This error also occurs when trying to open an USB2 camera on an USB3 port. 

            // Live video in directX mode errors
            DR_LIBRARY_NOT_FOUND = 185,         // Live video could not be display due to an internal error
            /// <summary>
            /// The numbering jumps past 56 to 59, 63 to 69 and 98 to 99, so codes in those gaps
            /// arrive as unnamed Status values.
            /// </summary>
            DR_DEVICE_OUT_OF_MEMORY = 186,      // IS_SUCCESS does not cancel live video
            DR_CANNOT_CREATE_SURFACE = 187,
            DR_CANNOT_CREATE_VERTEX_BUFFER = 188,
            DR_CANNOT_CREATE_TEXTURE = 189,
            DR_CANNOT_LOCK_OVERLAY_SURFACE = 190,
            DR_CANNOT_UNLOCK_OVERLAY_SURFACE = 191,
            DR_CANNOT_GET_OVERLAY_DC = 192,
            DR_CANNOT_RELEASE_OVERLAY_DC = 193,
            DR_DEVICE_CAPS_INSUFFICIENT = 194,

            // Additional errors
            INCOMPATIBLE_SETTING = 195,          // Operation is not possible because of another incompatible setting
            DR_NOT_ALLOWED_WHILE_DC_IS_ACTIVE = 196, // Memory can not be locked when device context from backbuffer is open

            // new from here
            DEVICE_ALREADY_PAIRED = 197,
            SUBNETMASK_MISMATCH = 198,
            SUBNET_MISMATCH = 199,
            INVALID_IP_CONFIGURATION = 200,
            DEVICE_NOT_COMPATIBLE = 201,
            NETWORK_FRAME_SIZE_INCOMPATIBLE = 202,
            NETWORK_CONFIGURATION_INVALID = 203,
            ERROR_CPU_IDLE_STATES_CONFIGURATION = 204,
        }
        #endregion

        namespace Whitebalance
        {
            #region AntiFlicker
            [Flags]
            public enum AntiFlickerMode
            {
                /// <summary>
                /// Disable is zero, so HasFlag(Disable) is always true; test for it with an
                /// equality check instead.
                /// </summary>
                Disable = 0x00,		// Antiflicker is disabled
                SensorAuto = 0x01,  // Antiflicker is set by sensor automatically
                Sensor50Fixed = 0x02, // Antiflicker set fix by camera to 50Hz
                Sensor60Fixed = 0x04		// Antiflicker set fix by camera to 60Hz
            }
            #endregion
        }

        /// <summary>
        /// This is a flags type, but several members overlap. Color equals Vertical2X and Mono
        /// equals Horizontal2X, so a value of 0x1 reads as either name.
        /// </summary>
        [Flags]
        public enum SubsamplingMode
        {
            /// <summary>
            /// Vertical and horizontal factors combine by OR. For example, Vertical4X |
            /// Horizontal4X is 0x004 | 0x008 = 0x00C.
            /// </summary>
            Vertical2X = 0x001,

            Horizontal2X = 0x002,

            Vertical4X = 0x004,

            Horizontal4X = 0x008,

            Vertical3X = 0x10,

            Horizontal3X = 0x20,

            Vertical5X = 0x40,

            Horizontal5X = 0x80,

            Vertical6X = 0x100,

            Horizontal6X = 0x200,

            Vertical8X = 0x0400,
            Horizontal8X = 0x0800,
            Vertical16X = 0x1000,
            Horizontal16X = 0x2000,

            /// <summary>
            /// Disable is zero, so it cannot be detected with HasFlag and is lost when ORed with
            /// any factor.
            /// </summary>
            Disable = 0x0,    // Subsampling is disabled
            /// <summary>
            /// Same bit as Vertical2X, so HasFlag(Color) is also true for any value that includes
            /// vertical 2x.
            /// </summary>
            Color = 0x1,	  // Color subsampling
            /// <summary>
            /// Same bit as Horizontal2X.
            /// </summary>
            Mono = 0x2,	      // Mono subsampling
        };

        #region Test image modes

        /// <summary>
        /// Each pattern has its own bit up to 0x40000000. None is zero, so HasFlag(None) is always
        /// true.
        /// </summary>
        [Flags]
        public enum TestImageMode
        {
            None = 0x00000000,
            White = 0x00000001,              // White image	  
            Black = 0x00000002,              // Black image
            HorizontalGreyscale = 0x00000004,// Horizontal greyscale
            VerticalGreyscale = 0x00000008,  // Vertical greyscale
            DiagonalGreyscale = 0x00000010,  // Diagonal greyscale
            WedgeGray = 0x00000020,          // Wedge in Rec.709 gamma comp. intesity bands 
            WedgeColor = 0x00000040,         // Wedge in Rec.709 gamma comp. intesity bands 
            AnimatedWedgeGray = 0x00000080,  // Animated wedge in Rec.709 gamma comp. intesity bands 
            AnimatedWedgeColor = 0x00000100, // Animated wedge in Rec.709 gamma comp. intesity bands 
            MonoBars = 0x00000200,           // Static monochrome bars
            ColorBars_1 = 0x00000400,        // Color bars pattern #1, constant bars
            ColorBars_2 = 0x00000800,        // Color bars pattern #2, alternated one pixel
            Greyscale = 0x00001000,          // alternated pattern
            GreyAndColorBars = 0x00002000,   // Black and color bars
            MovingGreyAndColorBars = 0x00004000,     // Vertical moving b/o color bars
            AnimatedLine = 0x00008000,       // Vertical color or gray line is moving over the picture
            AlternatePattern = 0x00010000,   // Static white and black column interleaved 
            /// <summary>
            /// Marked reserved in its own comment, so it is not a pattern to select.
            /// </summary>
            VariableGrey = 0x00020000,       // reserved for internal purpose only 
            MonochromeHorizontalBars = 0x40000,  // Monochrome horizontal bars over the picture 
            MonochromeVerticalBars = 0x80000,    // Monochrome vertical bars over the picture 
            CursorH = 0x00100000,            // Horizontal cursor lines over the picture 
            CursorV = 0x00200000,            // Vertical cursor lines over the picture 
            ColdpixelGrid = 0x00400000,      // Shows coldpixel by negative color inside 
            HotpixelGrid = 0x00800000,       // Shows hotpixel by negative color inside 
            /// <summary>
            /// These three share the [0, 819] range stated here. The value itself travels
            /// separately from this mode bit.
            /// </summary>
            VariableRedPart = 0x01000000,    // Variable share of red [0, 819], (0,0) returns camera back to normal mode.
            VariableGreenPart = 0x02000000,  // Variable share of green [0, 819] 
            VariableBluePart = 0x04000000,   // Variable share of blue [0, 819] 
            ShadingImage = 0x08000000,       // Shows functionality of shading correction
            WedgeGraySensor = 0x10000000,    // Sensorwedge process flow graphic (gray) 
            AnimatedWedgeGraySensor = 0x20000000, // Animated sensorwedge process flow graphic
            RampingPattern = 0x40000000          // Gray bars for 10/12bit
        }
        #endregion

        #region TimeoutModes functions
        /// <summary>
        /// Timout modes for PELRIMEX cameras
        /// </summary>
        public enum TimeoutMode
        {
            /// <summary>
            /// Get trigger timeout
            /// </summary>
            Trigger = (0x0000)
        };
        #endregion
        #region Triggering
        #region Trigger types

        /// <summary>
        /// One bit per debounce setting. None is zero, so test for it with an equality check.
        /// </summary>
        [Flags]
        public enum TriggerDebounceMode
        {
            None = 0x00,
            FallingEdge = 0x01,
            RisingEdge = 0x02,
            BothEdges = 0x04,
            Automatic = 0x08
        }

        #endregion //Trigger types
        #endregion //Triggering

        #region TriggerModes
        /// <summary>
        /// The Triggermode defines the exposure start and the exposure end for a camera 
        /// operated with an external trigger.
        /// </summary>
        [Flags]
        public enum TriggerMode
        {
            /// <summary>
            /// Camera will be operated in continous mode after receiving the first trigger pulse.
            /// </summary>
            Continuous = 0x1000,

            /// <summary>
            /// The Triggermode is disabled. (Free running mode)
            /// </summary>
            Off = 0x0,

            /// <summary>
            /// The rising edge at trigger input is used as trigger impulse.
            /// </summary>
            Lo_Hi = 0x1002,

            /// <summary>
            /// The falling edge at trigger input is used as trigger impulse.
            /// </summary>
            Hi_Lo = 0x1001,

            /// <summary>
            /// At receiption of a trigger impulse the software function 
            /// is_FreezeVideo() starts the capturing process.
            /// </summary>
            Software = 0x1008,

            /// <summary>
            /// The high level defines the exposure time. 
            /// </summary>
            Lo_Hi_Sync = 0x0020,

            /// <summary>
            /// The low level defines the exposure time. 
            /// </summary>
            Hi_Lo_Sync = 0x0010,

            /// <summary>
            /// The low level of the trigger signal defines the exposure time
            /// and initiates a readout process.
            /// Exposure time and readout time are executed at the same time.
            /// Pre-trigger functionality also available.
            /// </summary>
            Hi_Lo_Pre = 0x1040,

            /// <summary>
            /// The high level of the trigger signal defines the exposure time
            /// and initiates a readout process.
            /// Exposure time and readout time are executed at the same time.
            /// Pre-trigger functionality also available.
            /// </summary>
            Lo_Hi_Pre = 0x1080,
        };
        #endregion

        #region Timestamp functions
        /// <summary>
        /// The defines for the "Timestamp" mode parameter are equal to constants for the setup 
        /// of the camera's timestamp LED. For this reason, any combination of the two parameters is excluded.
        /// </summary>
        public enum TimestampMode
        {
            /// <summary>
            /// Reset after clocksignal
            /// </summary>
            Once = 0x1,
        }
        #endregion

        namespace Whitebalance
        {
            #region WhiteBalanceControllerModes
            /// <summary>
            /// The AWBControllerStatus property allows reading out the status of the white balance process. 
            /// The processor will be halted once white balance has finished or ended with an error.
            /// </summary>
            [Flags]
            public enum ControllerStatusMode
            {
                /// <summary>
                /// AWB-process ongoing
                /// </summary>
                Adjusting = 0x01,

                /// <summary>
                /// AWB-process ended
                /// </summary>
                Finished = 0x02,

                /// <summary>
                /// AWB not enabled
                /// </summary>
                Disabled = 0x04,
            }

            #endregion //WhiteBalanceControllerModes

            #region WhitebalanceType
            /// <summary>
            /// Deprecated. There is only one whitebalance type.
            /// Whitebalance types.
            /// </summary>
            [Flags]
            public enum Type
            {
                /// <summary>
                /// sets color correction factors to equal the arithmetic mean of the color values.
                /// </summary>
                GreyWorld = 0x01,

                /// <summary>
                /// Color correction factors will be calculated to set the analyzed image
                /// (or ROI) to the predefined color temperature (e.g. 6500K). Based on CIE standard.
                /// </summary>
                ColorTemperature = 0x02,
            }
            #endregion //Whitebalance type

            #region White balance mode
            /// <summary>
            /// White balance mode and color temperature controller modes.
            /// </summary>
            [Flags]
            public enum WhiteBalanceMode
            {
                /// <summary>
                /// Whitebalance is disabled
                /// </summary>
                Disable = 0x00,

                /// <summary>
                /// Whitebalance is enabled. AWB is measured always at one third
                /// of the image area.
                /// </summary>
                Automatic = 0x01,
                /// <summary>
                /// Neutral gain 256 is stated here as unity; keep it if other code scales gains
                /// against that figure.
                /// </summary>
                AllPullin = 0x02,				// set neutral gains 256
                IncandescentLamp = 0x04,		// set gains for incandescent lamp
                FluorescentDL = 0x08,			// set gains for fluorescent lamp
                OutdoorClearSky = 0x10,	// set gains for clear sky outdoor
                OutdoorCloudy = 0x20,	// set gains for cloudy outdoor
            }
            #endregion //White balance mode

            #region PhotoMode for ColorTemperatureController
            /// <summary>
            /// Deprecated
            /// </summary>
            [Flags]
            public enum ShutterPhotomMode
            {
                None = 0,
                CenterWeighted = 1,
                CenterSpot = 2,
                Portrait = 4,
                Landscape = 8,
            }

            /// <summary>
            /// Deprecated
            /// </summary>
            [Flags]
            public enum GainPhotomMode
            {
                None = 0,
                CenterWeighted = 1,
                CenterSpot = 2,
                Portrait = 4,
                Landscape = 8,
            }
            #endregion
        }

        #region StatusXS
        /// <summary>
        /// Has one member, whose value 0x10 is a bit position rather than an index.
        /// </summary>
        public enum XSMode
        {
            Hs = 0x10
        }
        #endregion

        #region VerticalAoiMergeModes
        /// <summary>
        /// Vertical AOI Merge modes
        /// </summary>
        public enum VerticalAoiMergeMode
        {
            /// <summary>
            /// Vertical AOI Merge disabled
            /// </summary>
            Off = 0,

            /// <summary>
            /// Vertical AOI Merge immediate freerun
            /// </summary>
            Freerun = 1,

            /// <summary>
            /// Vertical AOI Merge software trigger
            /// </summary>
            Software = 2,

            /// <summary>
            /// Vertical AOI Merge falling gpio1 trigger
            /// </summary>
            FallingGpio1 = 3,

            /// <summary>
            /// Vertical AOI Merge rising gpio1 trigger
            /// </summary>
            RisingGpio1 = 4,

            /// <summary>
            /// Vertical AOI Merge falling gpio2 trigger
            /// </summary>
            FallingGpio2 = 5,

            /// <summary>
            /// Vertical AOI Merge rising gpio2 trigger
            /// </summary>
            RisingGpio2 = 6

        }
        #endregion //VerticalAoiMergeModes

        #region IO
        namespace IO
        {
            #region uEyeFlags
            /// <summary>
            /// In | Out = 0x3 is the only combined value. It has no name of its own.
            /// </summary>
            [Flags]
            public enum Direction
            {
                In = 0x1,
                Out = 0x2
            }

            /// <summary>
            /// Specifies an edge
            /// </summary>
            public enum Edge
            {
                Rising = 0x0,
                Falling = 0x1,
            }

            /// <summary>
            /// Flash modes of the flash light control.
            /// </summary>
            public enum FlashMode
            {
                // Off: Flash light control is switched off. 
                Off = 0,

                // TriggerLowActive: Flash impulse with low level is generated timed to the integration of each image. 
                TriggerLowActive = 1,

                // TriggerHighActive: Flash impulse with high level is generated timed to the integration of each image. 
                TriggerHighActive = 2,

                // ConstantHigh: High level is set permanently at the flash output of the camera. 
                ConstantHigh = 3,

                // ConstantLow: Low level is set permanently at the flash output of the camera. 
                ConstantLow = 4,

                // NOTE: The following modes can only be used on devices with firmware 4.80 or higher.

                // Freerun mode. If freerun mode is set as the flash mode
                // the flash signal will be set on freerun, while  the camera outputs are on freerun.
                FreerunLowActive = 5,

                // FreerunHighActive: Flash impulse with high level is generated timed to freerun operation.
                FreerunHighActive = 6,
            }

            /// <summary>
            /// GPIO flags for GetIOCapabilities()
            /// </summary>
            [Flags]
            public enum GPIO
            {
                /// <summary>
                /// GPIO1
                /// </summary>
                One = 0x1,

                /// <summary>
                /// GPIO2
                /// </summary>
                Two = 0x2,

                /// <summary>
                /// GPIO3
                /// </summary>
                Three = 0x4,

                /// <summary>
                /// GPIO4
                /// </summary>
                Four = 0x8,

                /// <summary>
                /// GPIO5
                /// </summary>
                Five = 0x100,

                /// <summary>
                /// GPIO6
                /// </summary>
                Six = 0x200
            }

            /// <summary>
            /// Specifies the two LEDs of the uEye Starter Kit (vary for other cameras)
            /// </summary>
            public enum LedState
            {
                One = 0,
                Two = 1,
            }

            /// <summary>
            /// Pin options for PWM Gpio1 is output only when PWM is active
            /// </summary>
            public enum Pin
            {
                None = 0,
                Trigger = 1,
                Gpio0 = 2,
                Gpio1 = 3
            }

            /// <summary>
            /// PWM Modes for Pin Gpio1 and Gpio2
            /// (Flash for depricated pin)
            /// </summary>
            public enum PwmMode
            {
                Flash = 0x8000,
                Gpio1 = 1,
                Gpio2 = 2,
            }

            /// <summary>
            /// Specifies a state
            /// </summary>
            [Flags]
            public enum State
            {
                High = 0x1,
                Low = 0x2,

            }

            #endregion
        }
        #endregion
    }
}
