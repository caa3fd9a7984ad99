// Stand-in for the camera and its API (a simulated camera), written from the driver's calls: gain
// and colour, auto white balance (grey world), black level, edge enhancement, hot pixel
// correction, trigger and flash IO of an open camera. Every value set is kept and read back by the
// matching get command; a value out of range gets IS_INVALID_PARAMETER and changes nothing.
using System;
using uEye1.Defines;

public partial class uEye
{
	// ---------- gain and colour ----------

	/// <summary>-1 keeps a gain; a master of 0x8000..0x8007 queries a gain or its default.</summary>
	public int SetHardwareGain(int s32Master, int s32Red, int s32Green, int s32Blue)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
		{
			Settings s = m_settings;
			switch ((IS_GET_CMD)s32Master)
			{
				case IS_GET_CMD.IS_GET_MASTER_GAIN: return s.s32MasterGain;
				case IS_GET_CMD.IS_GET_RED_GAIN: return s.s32RedGain;
				case IS_GET_CMD.IS_GET_GREEN_GAIN: return s.s32GreenGain;
				case IS_GET_CMD.IS_GET_BLUE_GAIN: return s.s32BlueGain;
				case IS_GET_CMD.IS_GET_DEFAULT_MASTER_GAIN:
				case IS_GET_CMD.IS_GET_DEFAULT_RED_GAIN:
				case IS_GET_CMD.IS_GET_DEFAULT_GREEN_GAIN:
				case IS_GET_CMD.IS_GET_DEFAULT_BLUE_GAIN: return GAIN_DEFAULT;
			}
			foreach (int s32Gain in new int[] { s32Master, s32Red, s32Green, s32Blue })
				if (s32Gain != IS_IGNORE_PARAMETER && !InRange(s32Gain, 0, GAIN_MAX))
					return INVALID;
			if (s32Master != IS_IGNORE_PARAMETER) s.s32MasterGain = s32Master;
			if (s32Red != IS_IGNORE_PARAMETER) s.s32RedGain = s32Red;
			if (s32Green != IS_IGNORE_PARAMETER) s.s32GreenGain = s32Green;
			if (s32Blue != IS_IGNORE_PARAMETER) s.s32BlueGain = s32Blue;
		}
		return IS_SUCCESS;
	}

	public int SetGainBoost(int s32Mode)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
		{
			if (s32Mode == (int)IS_GET_CMD.IS_GET_GAINBOOST)
				return m_settings.s32GainBoost;
			// The supported-gain-boost query always answers IS_SET_GAINBOOST_ON here, for any
			// camera that is open; the SDK answers IS_SET_GAINBOOST_OFF for a sensor without gain
			// boost.
			if (s32Mode == (int)IS_GET_CMD.IS_GET_SUPPORTED_GAINBOOST)
				return IS_SET_GAINBOOST_ON;
			if (s32Mode != IS_SET_GAINBOOST_ON && s32Mode != IS_SET_GAINBOOST_OFF)
				return INVALID;
			m_settings.s32GainBoost = s32Mode;
		}
		return IS_SUCCESS;
	}

	public int SetGamma(int s32Gamma)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
		{
			if (s32Gamma == (int)IS_GET_CMD.IS_GET_GAMMA)
				return m_settings.s32Gamma;
			if (!InRange(s32Gamma, GAMMA_MIN, GAMMA_MAX))
				return INVALID;
			m_settings.s32Gamma = s32Gamma;
		}
		return IS_SUCCESS;
	}

	private static int BitsPerPixel(int s32ColorMode)
	{
		switch ((IS_COLOR_MODE)s32ColorMode)
		{
			case IS_COLOR_MODE.IS_CM_BGRA8_PACKED: return 32;
			case IS_COLOR_MODE.IS_CM_BGR8_PACKED: return 24;
			case IS_COLOR_MODE.IS_CM_MONO8:
			case IS_COLOR_MODE.IS_CM_SENSOR_RAW8: return 8;
		}
		return 16;
	}

	public int SetColorMode(int s32Mode)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
		{
			if (s32Mode == (int)IS_GET_CMD.IS_GET_COLOR_MODE)
				return m_settings.s32ColorMode;
			switch ((IS_COLOR_MODE)s32Mode)
			{
				case IS_COLOR_MODE.IS_CM_MONO8:
				case IS_COLOR_MODE.IS_CM_MONO12:
				case IS_COLOR_MODE.IS_CM_MONO16:
					break;
				case IS_COLOR_MODE.IS_CM_BGR8_PACKED:
				case IS_COLOR_MODE.IS_CM_BGRA8_PACKED:
				case IS_COLOR_MODE.IS_CM_SENSOR_RAW8:
				case IS_COLOR_MODE.IS_CM_SENSOR_RAW12:
				case IS_COLOR_MODE.IS_CM_SENSOR_RAW16:
					if (!m_camera.bColor)
						return INVALID;
					break;
				// Any other mode gets IS_INVALID_PARAMETER here, IS_CM_CBYCRY_PACKED among them,
				// although the enum above names it; the SDK accepts further modes, such as packed
				// YUV, on cameras that support them.
				default:
					return INVALID;
			}
			m_settings.s32ColorMode = s32Mode;
		}
		return IS_SUCCESS;
	}

	/// <summary>Parameters of the auto functions, one or two values each (white balance: grey world).</summary>
	public int SetAutoParameter(int s32Parameter, ref double f64Value1, ref double f64Value2)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
		{
			Settings s = m_settings;
			switch ((IS_GET_CMD)s32Parameter)
			{
				case IS_GET_CMD.IS_SET_AUTO_WB_OFFSET_RGB:
					if (!InRange(f64Value1, -WB_OFFSET_MAX, WB_OFFSET_MAX) || !InRange(f64Value2, -WB_OFFSET_MAX, WB_OFFSET_MAX))
						return INVALID;
					s.f64WbOffsetRed = f64Value1;
					s.f64WbOffsetBlue = f64Value2;
					break;
				case IS_GET_CMD.IS_GET_AUTO_WB_OFFSET_RGB: f64Value1 = s.f64WbOffsetRed; f64Value2 = s.f64WbOffsetBlue; break;
				case IS_GET_CMD.IS_SET_AUTO_WB_GAIN_RANGE:
					if (!InRange(f64Value1, 0, f64Value2) || !InRange(f64Value2, f64Value1, GAIN_MAX))
						return INVALID;
					s.f64WbGainMin = f64Value1;
					s.f64WbGainMax = f64Value2;
					break;
				case IS_GET_CMD.IS_GET_AUTO_WB_GAIN_RANGE: f64Value1 = s.f64WbGainMin; f64Value2 = s.f64WbGainMax; break;
				case IS_GET_CMD.IS_SET_AUTO_WB_SPEED:
					if (!InRange(f64Value1, 0, 100))
						return INVALID;
					s.f64WbSpeed = f64Value1;
					break;
				case IS_GET_CMD.IS_GET_AUTO_WB_SPEED: f64Value1 = s.f64WbSpeed; break;
				case IS_GET_CMD.IS_SET_AUTO_WB_ONCE:
					m_bWbRunOnce = f64Value1 != 0;
					// without frames the balance is made at once
					if (m_bWbRunOnce && !m_bLive)
						ApplyWhiteBalance(true);
					break;
				case IS_GET_CMD.IS_GET_AUTO_WB_ONCE: f64Value1 = m_bWbRunOnce ? 1 : 0; break;
				case IS_GET_CMD.IS_SET_AUTO_WB_HYSTERESIS:
					if (!InRange(f64Value1, 0, WB_HYSTERESIS_MAX))
						return INVALID;
					s.f64WbHysteresis = f64Value1;
					break;
				case IS_GET_CMD.IS_GET_AUTO_WB_HYSTERESIS: f64Value1 = s.f64WbHysteresis; break;
				case IS_GET_CMD.IS_GET_AUTO_WB_HYSTERESIS_RANGE: f64Value1 = 0; f64Value2 = WB_HYSTERESIS_MAX; break;
				case IS_GET_CMD.IS_SET_AUTO_WB_SKIPFRAMES:
					if (!InRange(f64Value1, 1, WB_SKIPFRAMES_MAX))
						return INVALID;
					s.f64WbSkipFrames = f64Value1;
					break;
				case IS_GET_CMD.IS_GET_AUTO_WB_SKIPFRAMES: f64Value1 = s.f64WbSkipFrames; break;
				case IS_GET_CMD.IS_GET_AUTO_WB_SKIPFRAMES_RANGE: f64Value1 = 1; f64Value2 = WB_SKIPFRAMES_MAX; break;
				case IS_GET_CMD.IS_SET_ENABLE_AUTO_GAIN: s.s32AutoGain = f64Value1 != 0 ? 1 : 0; break;
				case IS_GET_CMD.IS_SET_ENABLE_AUTO_SENSOR_GAIN: s.s32AutoSensorGain = f64Value1 != 0 ? 1 : 0; break;
				case IS_GET_CMD.IS_SET_ENABLE_AUTO_WHITEBALANCE: s.s32WbEnable = f64Value1 != 0 ? 1 : 0; break;
				default:
					return (int)IS_ERROR_CODE.IS_NOT_SUPPORTED;
			}
		}
		return IS_SUCCESS;
	}

	/// <summary>White balance enable, type and colour model (one uint each).</summary>
	public unsafe int AutoParameter(uint u32Command, IntPtr pParam, uint u32Size)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		if (pParam == IntPtr.Zero || u32Size < 4)
			return INVALID;
		uint* pu32 = (uint*)pParam;
		lock (m_lock)
		{
			Settings s = m_settings;
			switch ((IS_AUTOPARAMETER_CMD)u32Command)
			{
				case IS_AUTOPARAMETER_CMD.IS_AUTOPARAMETER_GET_ENABLE: *pu32 = (uint)s.s32WbEnable; return IS_SUCCESS;
				case IS_AUTOPARAMETER_CMD.IS_AUTOPARAMETER_GET_WB_TYPE: *pu32 = (uint)s.s32WbType; return IS_SUCCESS;
				case IS_AUTOPARAMETER_CMD.IS_AUTOPARAMETER_GET_WB_TEMPERATURE: *pu32 = s.u32WbColorModel; return IS_SUCCESS;
				case IS_AUTOPARAMETER_CMD.IS_AUTOPARAMETER_SET_ENABLE:
					if (*pu32 > 1)
						return INVALID;
					s.s32WbEnable = (int)*pu32;
					return IS_SUCCESS;
				case IS_AUTOPARAMETER_CMD.IS_AUTOPARAMETER_SET_WB_TYPE:
					if (*pu32 > (uint)uEye1.Defines.Whitebalance.Type.ColorTemperature)
						return INVALID;
					s.s32WbType = (int)*pu32;
					return IS_SUCCESS;
				case IS_AUTOPARAMETER_CMD.IS_AUTOPARAMETER_SET_WB_TEMPERATURE:
					if (!Enum.IsDefined(typeof(ColorTemperatureRgbMode), (int)*pu32))
						return INVALID;
					s.u32WbColorModel = *pu32;
					return IS_SUCCESS;
			}
		}
		return INVALID;
	}

	// ---------- corrections ----------

	public unsafe int Blacklevel(uint u32Command, IntPtr pParam, uint u32Size)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		if (pParam == IntPtr.Zero || u32Size < 4)
			return INVALID;
		int* ps32 = (int*)pParam;
		lock (m_lock)
		{
			switch ((IS_BLACKLEVEL_CMD)u32Command)
			{
				// Both capability bits are always reported here, whatever the camera; in the SDK
				// the caps come from the sensor, so a camera may lack auto black level or the
				// offset.
				case IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_GET_CAPS:
					*ps32 = (int)(IS_BLACKLEVEL_CAP.IS_BLACKLEVEL_CAP_SET_AUTO_BLACKLEVEL | IS_BLACKLEVEL_CAP.IS_BLACKLEVEL_CAP_SET_OFFSET);
					return IS_SUCCESS;
				case IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_GET_MODE_DEFAULT: *ps32 = IS_AUTO_BLACKLEVEL_ON; return IS_SUCCESS;
				case IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_GET_MODE: *ps32 = m_settings.s32BlackLevelMode; return IS_SUCCESS;
				case IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_GET_OFFSET_DEFAULT: *ps32 = 0; return IS_SUCCESS;
				case IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_GET_OFFSET: *ps32 = m_settings.s32BlackLevelOffset; return IS_SUCCESS;
				case IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_GET_OFFSET_RANGE:
					if (u32Size < 12)
						return INVALID;
					*(IS_RANGE_S32*)pParam = new IS_RANGE_S32 { s32Min = 0, s32Max = BLACKLEVEL_OFFSET_MAX, s32Inc = 1 };
					return IS_SUCCESS;
				case IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_SET_MODE:
					if (*ps32 != IS_AUTO_BLACKLEVEL_ON && *ps32 != IS_AUTO_BLACKLEVEL_OFF)
						return INVALID;
					m_settings.s32BlackLevelMode = *ps32;
					return IS_SUCCESS;
				case IS_BLACKLEVEL_CMD.IS_BLACKLEVEL_CMD_SET_OFFSET:
					if (!InRange(*ps32, 0, BLACKLEVEL_OFFSET_MAX))
						return INVALID;
					m_settings.s32BlackLevelOffset = *ps32;
					return IS_SUCCESS;
			}
		}
		return INVALID;
	}

	public unsafe int EdgeEnhancement(uint u32Command, IntPtr pParam, uint u32Size)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		if (pParam == IntPtr.Zero || u32Size < 4)
			return INVALID;
		int* ps32 = (int*)pParam;
		lock (m_lock)
		{
			switch ((IS_EDGE_ENHANCEMENT_CMD)u32Command)
			{
				case IS_EDGE_ENHANCEMENT_CMD.IS_EDGE_ENHANCEMENT_CMD_GET_RANGE:
					if (u32Size < 12)
						return INVALID;
					ps32[0] = 0;
					ps32[1] = EDGE_ENHANCEMENT_MAX;
					ps32[2] = 1;
					return IS_SUCCESS;
				case IS_EDGE_ENHANCEMENT_CMD.IS_EDGE_ENHANCEMENT_CMD_GET_DEFAULT: *ps32 = 0; return IS_SUCCESS;
				case IS_EDGE_ENHANCEMENT_CMD.IS_EDGE_ENHANCEMENT_CMD_GET: *ps32 = m_settings.s32EdgeEnhancement; return IS_SUCCESS;
				case IS_EDGE_ENHANCEMENT_CMD.IS_EDGE_ENHANCEMENT_CMD_SET: return SetEdgeEnhancementValue(*ps32);
			}
		}
		return INVALID;
	}

	private int SetEdgeEnhancementValue(int s32Value)
	{
		if (!InRange(s32Value, 0, EDGE_ENHANCEMENT_MAX))
			return INVALID;
		m_settings.s32EdgeEnhancement = s32Value;
		return IS_SUCCESS;
	}

	public int SetEdgeEnhancement(int s32Mode)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
			return SetEdgeEnhancementValue(s32Mode);
	}

	/// <summary>Mode bits: sensor correction and camera correction, each switched on and off by its command.</summary>
	public unsafe int HotPixel(uint u32Command, IntPtr pParam, uint u32Size)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
		{
			switch ((IS_HOTPIXEL_CMD)u32Command)
			{
				case IS_HOTPIXEL_CMD.IS_HOTPIXEL_ENABLE_SENSOR_CORRECTION:
				case IS_HOTPIXEL_CMD.IS_HOTPIXEL_ENABLE_CAMERA_CORRECTION:
					m_settings.s32HotPixelMode |= (int)u32Command;
					return IS_SUCCESS;
				case IS_HOTPIXEL_CMD.IS_HOTPIXEL_DISABLE_CORRECTION:
					m_settings.s32HotPixelMode &= ~(int)IS_HOTPIXEL_CMD.IS_HOTPIXEL_ENABLE_CAMERA_CORRECTION;
					return IS_SUCCESS;
				case IS_HOTPIXEL_CMD.IS_HOTPIXEL_DISABLE_SENSOR_CORRECTION:
					m_settings.s32HotPixelMode &= ~(int)IS_HOTPIXEL_CMD.IS_HOTPIXEL_ENABLE_SENSOR_CORRECTION;
					return IS_SUCCESS;
			}
			if (pParam == IntPtr.Zero || u32Size < 4)
				return INVALID;
			switch ((IS_HOTPIXEL_CMD)u32Command)
			{
				case IS_HOTPIXEL_CMD.IS_HOTPIXEL_GET_CORRECTION_MODE: *(int*)pParam = m_settings.s32HotPixelMode; return IS_SUCCESS;
				case IS_HOTPIXEL_CMD.IS_HOTPIXEL_GET_SUPPORTED_CORRECTION_MODES: *(int*)pParam = HOTPIXEL_SUPPORTED; return IS_SUCCESS;
				case IS_HOTPIXEL_CMD.IS_HOTPIXEL_GET_CAMERA_USER_LIST_NUMBER: *(int*)pParam = HotPixels().Length; return IS_SUCCESS;
			}
		}
		return INVALID;
	}

	// ---------- trigger and IO ----------

	public int SetExternalTrigger(int s32Mode)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
		{
			if (s32Mode == (int)IS_GET_CMD.IS_GET_EXTERNALTRIGGER)
				return m_settings.s32TriggerMode;
			if (s32Mode == (int)IS_GET_CMD.IS_GET_SUPPORTED_TRIGGER_MODE)
				return SUPPORTED_TRIGGER_MODES;
			if (!Enum.IsDefined(typeof(IS_TRIGGER_MODE), s32Mode))
				return INVALID;
			m_settings.s32TriggerMode = s32Mode;
		}
		return IS_SUCCESS;
	}

	public int SetTriggerDelay(int s32Delay)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
		{
			switch ((IS_GET_CMD)s32Delay)
			{
				case IS_GET_CMD.IS_GET_TRIGGER_DELAY: return m_settings.s32TriggerDelay;
				case IS_GET_CMD.IS_GET_MIN_TRIGGER_DELAY: return 0;
				case IS_GET_CMD.IS_GET_MAX_TRIGGER_DELAY: return TRIGGER_DELAY_MAX;
			}
			if (!InRange(s32Delay, 0, TRIGGER_DELAY_MAX))
				return INVALID;
			m_settings.s32TriggerDelay = s32Delay;
		}
		return IS_SUCCESS;
	}

	/// <summary>Trigger timeout in 10 ms units; 0 sets the default.</summary>
	public int SetTimeout(uint u32Command, uint u32Timeout)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		if (u32Command != (uint)IS_TIMEOUT_CMD.IS_TRIGGER_TIMEOUT || u32Timeout > TIMEOUT_MAX)
			return INVALID;
		lock (m_lock)
			m_settings.u32TriggerTimeout = u32Timeout == 0 ? TIMEOUT_DEFAULT : u32Timeout;
		return IS_SUCCESS;
	}

	public int GetTimeout(uint u32Command, ref uint u32Timeout)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		if (u32Command != (uint)IS_TIMEOUT_CMD.IS_TRIGGER_TIMEOUT)
			return INVALID;
		lock (m_lock)
			u32Timeout = m_settings.u32TriggerTimeout;
		return IS_SUCCESS;
	}

	/// <summary>Flash: mode (uEye1's IO.FlashMode), delay / duration in µs, automatic duration.</summary>
	public unsafe int IO(uint u32Command, IntPtr pParam, uint u32Size)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		if (pParam == IntPtr.Zero || u32Size < 4)
			return INVALID;
		IO_FLASH_PARAMS* pFlash = (IO_FLASH_PARAMS*)pParam;
		lock (m_lock)
		{
			Settings s = m_settings;
			switch ((IS_IO_CMD)u32Command)
			{
				case IS_IO_CMD.IS_IO_CMD_FLASH_GET_MODE: *(uint*)pParam = s.u32FlashMode; return IS_SUCCESS;
				case IS_IO_CMD.IS_IO_CMD_FLASH_SET_MODE:
					if (!Enum.IsDefined(typeof(uEye1.Defines.IO.FlashMode), (int)*(uint*)pParam))
						return INVALID;
					s.u32FlashMode = *(uint*)pParam;
					return IS_SUCCESS;
				case IS_IO_CMD.IS_IO_CMD_FLASH_GET_AUTO_ADVANCED_PARAMETER: *(int*)pParam = s.s32FlashAuto; return IS_SUCCESS;
				case IS_IO_CMD.IS_IO_CMD_FLASH_SET_AUTO_ADVANCED_PARAMETER:
					if (!InRange(*(int*)pParam, 0, 1))
						return INVALID;
					s.s32FlashAuto = *(int*)pParam;
					return IS_SUCCESS;
			}
			if (u32Size < sizeof(IO_FLASH_PARAMS))
				return INVALID;
			switch ((IS_IO_CMD)u32Command)
			{
				case IS_IO_CMD.IS_IO_CMD_FLASH_GET_PARAMS_MIN: return WritePair(pParam, u32Size, 0, 0);
				case IS_IO_CMD.IS_IO_CMD_FLASH_GET_PARAMS_MAX: return WritePair(pParam, u32Size, FLASH_MAX, FLASH_MAX);
				case IS_IO_CMD.IS_IO_CMD_FLASH_GET_PARAMS_INC: return WritePair(pParam, u32Size, 1, 1);
				case IS_IO_CMD.IS_IO_CMD_FLASH_GET_PARAMS: return WritePair(pParam, u32Size, s.s32FlashDelay, (int)s.u32FlashDuration);
				case IS_IO_CMD.IS_IO_CMD_FLASH_SET_PARAMS:
					if (!InRange(pFlash->s32Delay, 0, FLASH_MAX) || pFlash->u32Duration > FLASH_MAX)
						return INVALID;
					s.s32FlashDelay = pFlash->s32Delay;
					s.u32FlashDuration = pFlash->u32Duration;
					return IS_SUCCESS;
			}
		}
		return INVALID;
	}
}
