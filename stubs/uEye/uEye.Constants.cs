// Stand-in for the camera and its API (a simulated camera): the commands, modes and codes of
// class uEye that the driver names, written from its callers. Where the driver writes a command
// as a literal beside the name (SetHardwareGain(0x8001, ...) beside IS_GET_RED_GAIN), the name has
// that literal's value; values that src/uEye1 holds are taken from there; the rest are this
// stand-in's own, distinct where the driver tells them apart.
using System;
using uEye1.Defines;

public partial class uEye
{
	// ---------- flat constants (also reached as DEFINE.X through "using DEFINE = uEye;") ----------
	public const int IS_SUCCESS = (int)IS_ERROR_CODE.IS_SUCCESS;
	public const int IS_IGNORE_PARAMETER = -1;
	public const int IS_USE_DEVICE_ID = (int)DeviceEnumeration.UseDeviceID;

	public const int IS_SET_GAINBOOST_ON = (int)IS_GAINBOOST_MODE.IS_SET_GAINBOOST_ON;
	public const int IS_SET_GAINBOOST_OFF = (int)IS_GAINBOOST_MODE.IS_SET_GAINBOOST_OFF;
	public const int IS_AUTO_BLACKLEVEL_OFF = 0;
	public const int IS_AUTO_BLACKLEVEL_ON = 1;
	public const uint IS_BLACKLEVEL_CMD_GET_CAPS = (uint)IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_GET_CAPS;
	public const uint IS_BLACKLEVEL_CMD_SET_MODE = (uint)IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_SET_MODE;
	public const uint IS_BLACKLEVEL_CMD_SET_OFFSET = (uint)IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_SET_OFFSET;
	public const uint IS_EDGE_ENHANCEMENT_CMD_SET = (uint)IS_EDGE_ENHANCEMENT_CMD.IS_EDGE_ENHANCEMENT_CMD_SET;
	public const uint IMGFRMT_CMD_GET_NUM_ENTRIES = (uint)IMGFRMT_CMD.IMGFRMT_CMD_GET_NUM_ENTRIES;
	public const uint IMGFRMT_CMD_GET_LIST = (uint)IMGFRMT_CMD.IMGFRMT_CMD_GET_LIST;
	public const uint IMGFRMT_CMD_SET_FORMAT = (uint)IMGFRMT_CMD.IMGFRMT_CMD_SET_FORMAT;
	public const int IS_CM_MONO8 = (int)IS_COLOR_MODE.IS_CM_MONO8;
	public const int IS_CM_MONO12 = (int)IS_COLOR_MODE.IS_CM_MONO12;
	public const int IS_CM_MONO16 = (int)IS_COLOR_MODE.IS_CM_MONO16;
	public const int IS_CM_SENSOR_RAW8 = (int)IS_COLOR_MODE.IS_CM_SENSOR_RAW8;
	public const int IS_CM_SENSOR_RAW12 = (int)IS_COLOR_MODE.IS_CM_SENSOR_RAW12;
	public const int IS_CM_SENSOR_RAW16 = (int)IS_COLOR_MODE.IS_CM_SENSOR_RAW16;
	public const int IS_CM_BGR8_PACKED = (int)IS_COLOR_MODE.IS_CM_BGR8_PACKED;
	public const int IS_CM_BGRA8_PACKED = (int)IS_COLOR_MODE.IS_CM_BGRA8_PACKED;

	/// <summary>Return codes, the values of uEye1's Status.</summary>
	public enum IS_ERROR_CODE : int
	{
		IS_NO_SUCCESS = (int)Status.NO_SUCCESS,
		IS_SUCCESS = (int)Status.SUCCESS,
		IS_CANT_OPEN_DEVICE = (int)Status.CANT_OPEN_DEVICE,
		IS_INVALID_MEMORY_POINTER = (int)Status.INVALID_MEMORY_POINTER,
		IS_FILE_WRITE_OPEN_ERROR = (int)Status.FILE_WRITE_OPEN_ERROR,
		IS_FILE_READ_OPEN_ERROR = (int)Status.FILE_READ_OPEN_ERROR,
		IS_CAMERA_NOT_CONNECTED = (int)Status.CAMERA_NOT_CONNECTED,
		IS_SEQUENCE_LIST_EMPTY = (int)Status.SEQUENCE_LIST_EMPTY,
		IS_INVALID_DEVICE_ID = (int)Status.INVALID_DEVICE_ID,
		IS_ALL_DEVICES_BUSY = (int)Status.ALL_DEVICES_BUSY,
		IS_TIMED_OUT = (int)Status.TIMED_OUT,
		IS_INVALID_PARAMETER = (int)Status.INVALID_PARAMETER,
		IS_CAPTURE_RUNNING = (int)Status.CAPTURE_RUNNING,
		IS_NOT_SUPPORTED = (int)Status.NOT_SUPPORTED,
		IS_TRANSFER_ERROR = (int)Status.TRANSFER_ERROR
	}

	/// <summary>Get, default and range queries of the Set... calls (0x8000 = get).</summary>
	public enum IS_GET_CMD : int
	{
		IS_GET_COLOR_MODE = 0x8000,
		IS_GET_MASTER_GAIN = 0x8000,
		IS_GET_RED_GAIN = 0x8001,
		IS_GET_GREEN_GAIN = 0x8002,
		IS_GET_BLUE_GAIN = 0x8003,
		IS_GET_DEFAULT_MASTER_GAIN = 0x8004,
		IS_GET_DEFAULT_RED_GAIN = 0x8005,
		IS_GET_DEFAULT_GREEN_GAIN = 0x8006,
		IS_GET_DEFAULT_BLUE_GAIN = 0x8007,
		IS_GET_SUPPORTED_GAINBOOST = 0x0002,
		IS_GET_GAINBOOST = 0x8008,
		IS_GET_GAMMA = 0x8000,
		IS_GET_PIXEL_CLOCK = 0x8000,
		IS_GET_DEFAULT_PIXEL_CLK = 0x8001,
		IS_GET_FRAMERATE = 0x8000,
		IS_GET_DEFAULT_FRAMERATE = 0x8001,
		IS_GET_BINNING = 0x8000,
		IS_GET_SUPPORTED_BINNING = 0x8001,
		IS_GET_BINNING_FACTOR_HORIZONTAL = 0x8004,
		IS_GET_BINNING_FACTOR_VERTICAL = 0x8008,
		IS_GET_SUBSAMPLING = 0x8000,
		IS_GET_SUPPORTED_SUBSAMPLING = 0x8001,
		IS_GET_SUBSAMPLING_FACTOR_HORIZONTAL = 0x8004,
		IS_GET_SUBSAMPLING_FACTOR_VERTICAL = 0x8008,
		IS_GET_EXTERNALTRIGGER = 0x8000,
		IS_GET_SUPPORTED_TRIGGER_MODE = 0x8004,
		IS_GET_TRIGGER_DELAY = 0x8000,
		IS_GET_MIN_TRIGGER_DELAY = 0x8001,
		IS_GET_MAX_TRIGGER_DELAY = 0x8002,
		IS_SET_AUTO_WB_OFFSET_RGB = 0x8008,
		IS_GET_AUTO_WB_OFFSET_RGB = 0x8009,
		IS_SET_AUTO_WB_GAIN_RANGE = 0x800A,
		IS_GET_AUTO_WB_GAIN_RANGE = 0x800B,
		IS_SET_AUTO_WB_SPEED = 0x800C,
		IS_GET_AUTO_WB_SPEED = 0x800D,
		IS_SET_AUTO_WB_ONCE = 0x800E,
		IS_GET_AUTO_WB_ONCE = 0x800F,
		IS_SET_AUTO_WB_HYSTERESIS = 0x8015,
		IS_GET_AUTO_WB_HYSTERESIS = 0x8016,
		IS_GET_AUTO_WB_HYSTERESIS_RANGE = 0x8017,
		IS_GET_AUTO_WB_SKIPFRAMES_RANGE = 0x801A,
		IS_SET_AUTO_WB_SKIPFRAMES = 0x801B,
		IS_GET_AUTO_WB_SKIPFRAMES = 0x801C,
		IS_SET_ENABLE_AUTO_GAIN = 0x8800,
		IS_SET_ENABLE_AUTO_SENSOR_GAIN = 0x8801,
		IS_SET_ENABLE_AUTO_WHITEBALANCE = 0x8804
	}

	public enum IS_WAIT_CMD : int
	{
		IS_DONT_WAIT = (int)DeviceParameter.DontWait,
		IS_WAIT = (int)DeviceParameter.Wait
	}

	/// <summary>
	/// Event ids: for InitEvent/EnableEvent and, as wParam of message 0x500, for EnableMessage.
	/// MelleVan.IDS.uEye.NET.IS.EVENT holds the same values.
	/// </summary>
	public enum IS_SET_EVENT : int
	{
		IS_SET_EVENT_FRAME = 0,
		IS_SET_EVENT_EXTTRIG = 1,
		IS_SET_EVENT_TRANSFER_FAILED = 3,
		IS_SET_EVENT_REMOVE = 4,
		IS_SET_EVENT_DEVICE_RECONNECTED = 5,
		IS_SET_EVENT_NEW_DEVICE = 6,
		IS_SET_EVENT_REMOVAL = 7
	}

	/// <summary>The window message that carries an event id in wParam.</summary>
	public const int IS_UEYE_MESSAGE = 0x500;

	public enum IS_COLOR_MODE : int
	{
		IS_CM_BGRA8_PACKED = (int)ColorMode.BGRA8Packed,
		IS_CM_BGR8_PACKED = (int)ColorMode.BGR8Packed,
		IS_CM_MONO8 = (int)ColorMode.Mono8,
		IS_CM_SENSOR_RAW8 = (int)ColorMode.SensorRaw8,
		IS_CM_CBYCRY_PACKED = (int)ColorMode.CBYCRYPacked,
		IS_CM_MONO12 = (int)ColorMode.Mono12,
		IS_CM_SENSOR_RAW12 = (int)ColorMode.SensorRaw12,
		IS_CM_MONO16 = (int)ColorMode.Mono16,
		IS_CM_SENSOR_RAW16 = (int)ColorMode.SensorRaw16
	}

	public enum IS_COLORMODE_IDENTIFIER : int
	{
		IS_COLORMODE_MONOCHROME = (int)SensorColorMode.Monochrome,
		IS_COLORMODE_BAYER = (int)SensorColorMode.Bayer,
		IS_COLORMODE_CBYCRY = (int)SensorColorMode.CBYCRY
	}

	public enum IS_BINNING_MODE : int
	{
		IS_BINNING_DISABLE = (int)BinningMode.Disable,
		IS_BINNING_2X_VERTICAL = (int)BinningMode.Vertical2X,
		IS_BINNING_2X_HORIZONTAL = (int)BinningMode.Horizontal2X,
		IS_BINNING_4X_VERTICAL = (int)BinningMode.Vertical4X,
		IS_BINNING_4X_HORIZONTAL = (int)BinningMode.Horizontal4X,
		IS_BINNING_3X_VERTICAL = (int)BinningMode.Vertical3X,
		IS_BINNING_3X_HORIZONTAL = (int)BinningMode.Horizontal3X,
		IS_BINNING_5X_VERTICAL = (int)BinningMode.Vertical5X,
		IS_BINNING_5X_HORIZONTAL = (int)BinningMode.Horizontal5X,
		IS_BINNING_6X_VERTICAL = (int)BinningMode.Vertical6X,
		IS_BINNING_6X_HORIZONTAL = (int)BinningMode.Horizontal6X,
		IS_BINNING_8X_VERTICAL = (int)BinningMode.Vertical8X,
		IS_BINNING_8X_HORIZONTAL = (int)BinningMode.Horizontal8X,
		IS_BINNING_16X_VERTICAL = (int)BinningMode.Vertical16X,
		IS_BINNING_16X_HORIZONTAL = (int)BinningMode.Horizontal16X
	}

	public enum IS_SUBSAMPLING_MODE : int
	{
		IS_SUBSAMPLING_DISABLE = (int)SubsamplingMode.Disable
	}

	public enum IS_GAINBOOST_MODE : int
	{
		IS_SET_GAINBOOST_OFF = 0,
		IS_SET_GAINBOOST_ON = 1
	}

	public enum IS_TRIGGER_MODE : int
	{
		IS_SET_TRIGGER_OFF = (int)TriggerMode.Off,
		IS_SET_TRIGGER_HI_LO = (int)TriggerMode.Hi_Lo,
		IS_SET_TRIGGER_LO_HI = (int)TriggerMode.Lo_Hi,
		IS_SET_TRIGGER_SOFTWARE = (int)TriggerMode.Software
	}

	public enum IS_TIMEOUT_CMD : uint
	{
		IS_TRIGGER_TIMEOUT = (uint)TimeoutMode.Trigger
	}

	public enum IS_AOI_CMD : uint
	{
		IS_AOI_IMAGE_SET_AOI = 0x0001,
		IS_AOI_IMAGE_GET_AOI = 0x0002,
		IS_AOI_IMAGE_GET_POS = 0x0004,
		IS_AOI_IMAGE_GET_SIZE = 0x0006,
		IS_AOI_IMAGE_GET_POS_MIN = 0x0007,
		IS_AOI_IMAGE_GET_SIZE_MIN = 0x0008,
		IS_AOI_IMAGE_GET_POS_MAX = 0x0009,
		IS_AOI_IMAGE_GET_SIZE_MAX = 0x0010,
		IS_AOI_IMAGE_GET_POS_INC = 0x0011,
		IS_AOI_IMAGE_GET_SIZE_INC = 0x0012
	}

	public enum IS_EXPOSURE_CMD : uint
	{
		IS_EXPOSURE_CMD_GET_CAPS = 1,
		IS_EXPOSURE_CMD_GET_EXPOSURE_MIN = 3,
		IS_EXPOSURE_CMD_GET_EXPOSURE_MAX = 4,
		IS_EXPOSURE_CMD_GET_EXPOSURE_INC = 5,
		IS_EXPOSURE_CMD_GET_EXPOSURE_DEFAULT = 6,
		IS_EXPOSURE_CMD_GET_EXPOSURE = 7,
		IS_EXPOSURE_CMD_SET_EXPOSURE = 12,
		IS_EXPOSURE_CMD_GET_LONG_EXPOSURE_ENABLE = 17
	}

	public enum IS_PIXELCLOCK_CMD : uint
	{
		IS_PIXELCLOCK_CMD_GET_NUMBER = 1,
		IS_PIXELCLOCK_CMD_GET_LIST = 2,
		IS_PIXELCLOCK_CMD_GET_RANGE = 3,
		IS_PIXELCLOCK_CMD_GET_DEFAULT = 4,
		IS_PIXELCLOCK_CMD_GET = 5,
		IS_PIXELCLOCK_CMD_SET = 6
	}

	public enum IS_HOTPIXEL_CMD : uint
	{
		IS_HOTPIXEL_DISABLE_CORRECTION = 0x0000,
		IS_HOTPIXEL_ENABLE_SENSOR_CORRECTION = (uint)HotpixelCorrectionMode.SensorCorrection,
		IS_HOTPIXEL_ENABLE_CAMERA_CORRECTION = (uint)HotpixelCorrectionMode.CameraCorrection,
		IS_HOTPIXEL_DISABLE_SENSOR_CORRECTION = 0x0008,
		IS_HOTPIXEL_GET_CORRECTION_MODE = 0x8000,
		IS_HOTPIXEL_GET_SUPPORTED_CORRECTION_MODES = 0x8001,
		IS_HOTPIXEL_GET_CAMERA_USER_LIST_NUMBER = 0x8107
	}

	public enum IS_BLACKLEVEL_CAP : int
	{
		IS_BLACKLEVEL_CAP_SET_AUTO_BLACKLEVEL = 1,
		IS_BLACKLEVEL_CAP_SET_OFFSET = 2
	}

	public enum IS_BLACKLEVEL_CMD : uint
	{
		IS_BLACKLEVEL_CMD_GET_CAPS = 1,
		IS_BLACKLEVEL_CMD_GET_MODE_DEFAULT = 2,
		IS_BLACKLEVEL_CMD_GET_MODE = 3,
		IS_BLACKLEVEL_CMD_SET_MODE = 4,
		IS_BLACKLEVEL_CMD_GET_OFFSET_DEFAULT = 5,
		IS_BLACKLEVEL_CMD_GET_OFFSET_RANGE = 6,
		IS_BLACKLEVEL_CMD_GET_OFFSET = 7,
		IS_BLACKLEVEL_CMD_SET_OFFSET = 8
	}

	public enum IS_EDGE_ENHANCEMENT_CMD : uint
	{
		IS_EDGE_ENHANCEMENT_CMD_GET_RANGE = 1,
		IS_EDGE_ENHANCEMENT_CMD_GET_DEFAULT = 2,
		IS_EDGE_ENHANCEMENT_CMD_GET = 3,
		IS_EDGE_ENHANCEMENT_CMD_SET = 4
	}

	/// <summary>Modes of SetEdgeEnhancement; they are values of the EdgeEnhancement range.</summary>
	public enum IS_EDGE_ENHANCEMENT_MODE : int
	{
		IS_EDGE_ENHANCEMENT_DISABLE = 0,
		IS_EDGE_ENHANCEMENT_WEAK = 1,
		IS_EDGE_ENHANCEMENT_STRONG = 2
	}

	public enum IS_AUTOPARAMETER_CMD : uint
	{
		IS_AUTOPARAMETER_GET_WB_TYPE = 2,
		IS_AUTOPARAMETER_SET_WB_TYPE = 3,
		IS_AUTOPARAMETER_GET_ENABLE = 4,
		IS_AUTOPARAMETER_SET_ENABLE = 5,
		IS_AUTOPARAMETER_GET_WB_TEMPERATURE = 7,
		IS_AUTOPARAMETER_SET_WB_TEMPERATURE = 8
	}

	public enum IS_IO_CMD : uint
	{
		IS_IO_CMD_FLASH_GET_PARAMS_MIN = 14,
		IS_IO_CMD_FLASH_GET_PARAMS_MAX = 15,
		IS_IO_CMD_FLASH_GET_PARAMS_INC = 16,
		IS_IO_CMD_FLASH_GET_PARAMS = 17,
		IS_IO_CMD_FLASH_SET_PARAMS = 18,
		IS_IO_CMD_FLASH_GET_MODE = 19,
		IS_IO_CMD_FLASH_SET_MODE = 20,
		IS_IO_CMD_FLASH_GET_AUTO_ADVANCED_PARAMETER = 34,
		IS_IO_CMD_FLASH_SET_AUTO_ADVANCED_PARAMETER = 35
	}

	public enum IMGFRMT_CMD : uint
	{
		IMGFRMT_CMD_GET_NUM_ENTRIES = 1,
		IMGFRMT_CMD_GET_LIST = 2,
		IMGFRMT_CMD_SET_FORMAT = 3
	}

	public enum IS_PARAMETERSET_CMD : uint
	{
		IS_PARAMETERSET_CMD_LOAD_EEPROM = 1,
		IS_PARAMETERSET_CMD_LOAD_FILE = 2,
		IS_PARAMETERSET_CMD_SAVE_EEPROM = 3,
		IS_PARAMETERSET_CMD_SAVE_FILE = 4
	}

	public enum IS_CONFIG_CMD : uint
	{
		IS_CONFIG_CMD_GET_DEVICE_CONFIGURATION_SUPPORT = 1
	}

	public enum IS_CONFIG_DEVICE_CONFIGURATION_SUPPORT : int
	{
		IS_CONFIG_DEVICE_CONFIGURATION_SUPPORT_IS_SUPPORTED = 1
	}

	public enum IS_CAPTURE_STATUS_CMD : uint
	{
		IS_CAPTURE_STATUS_INFO_CMD_RESET = 1,
		IS_CAPTURE_STATUS_INFO_CMD_GET = 2
	}

	/// <summary>Status slots of CameraStatus, uEye1's CameraStatus; 0x8000 reads a slot.</summary>
	public const int IS_GET_STATUS = 0x8000;

	/// <summary>Flash delay and duration (IO); used with sizeof, so unmanaged.</summary>
	public struct IO_FLASH_PARAMS
	{
		public int s32Delay;
		public uint u32Duration;
	}

	/// <summary>Named by UEYE_AUTO_INFO; no member of it is read.</summary>
	public struct AUTO_BRIGHT_STATUS
	{
	}

	/// <summary>Named by UEYE_AUTO_INFO; no member of it is read.</summary>
	public struct AUTO_WB_STATUS
	{
	}
}
