// Stand-in for the camera and its API (a simulated camera), written from the driver's calls: the
// settings an open camera keeps, its limits, size (AOI, binning, subsampling, image formats) and
// timing (pixel clock, frame rate, exposure). Every value set is kept and read back by the
// matching get or query command, with its minimum, maximum and increment; a value out of range
// gets IS_INVALID_PARAMETER and changes nothing. Size and pixel clock limit the frame rate, the
// frame rate limits the exposure.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using uEye1.Defines;

public partial class uEye
{
	// ---------- ranges of the simulated camera ----------
	private const int GAIN_MAX = 100;                       // gains 0..100, factor 1 + gain / 25 (master), 1 + gain / 50 (colours)
	private const int GAIN_DEFAULT = 0;
	private const int GAMMA_MIN = 1, GAMMA_MAX = 1000, GAMMA_DEFAULT = 100;   // gamma * 100
	private const int BLACKLEVEL_OFFSET_MAX = 255;
	private const int EDGE_ENHANCEMENT_MAX = 9;
	private const int TRIGGER_DELAY_MAX = 30000;            // µs
	private const uint TIMEOUT_MAX = 360000, TIMEOUT_DEFAULT = 100;          // 10 ms units, 0 sets the default
	/// <summary>
	/// The pixel clock is fixed here at 5 to 40 MHz in steps of 5, with a default of 25. On real
	/// uEye cameras the range, step or list of values and the default depend on the model and are
	/// read from the camera.
	/// </summary>
	private const int PIXELCLOCK_MIN = 5, PIXELCLOCK_MAX = 40, PIXELCLOCK_INC = 5, PIXELCLOCK_DEFAULT = 25;  // MHz
	private const double FRAMETIME_MAX = 2.0, FRAMETIME_INC = 0.0001, READOUT_OVERHEAD = 0.002;             // s
	private const double EXPOSURE_MIN = 0.01, EXPOSURE_INC = 0.01, EXPOSURE_DEFAULT = 10.0;                 // ms
	private const int AOI_WIDTH_MIN = 32, AOI_WIDTH_INC = 4, AOI_HEIGHT_MIN = 4, AOI_HEIGHT_INC = 2, AOI_POS_INC = 2;
	private const int SUPPORTED_FACTOR_MODES = 0x000F;      // binning and subsampling: 2x and 4x, both directions
	private const int SUPPORTED_TRIGGER_MODES = (int)(TriggerMode.Hi_Lo | TriggerMode.Lo_Hi | TriggerMode.Software);
	private const double WB_OFFSET_MAX = 50, WB_HYSTERESIS_MAX = 10, WB_SKIPFRAMES_MAX = 100;
	private const int FLASH_MAX = 1000000;                  // µs, delay and duration
	private const int HOTPIXEL_SUPPORTED = (int)(HotpixelCorrectionMode.SensorCorrection | HotpixelCorrectionMode.CameraCorrection);
	private const int IMAGE_FORMAT_ENTRY_SIZE = 192, IMAGE_FORMAT_LIST_HEADER = 24;

	/// <summary>Every value the camera keeps; parameter files hold them by field name.</summary>
	private class Settings
	{
		public int s32ColorMode;
		public int s32AoiX, s32AoiY, s32AoiWidth, s32AoiHeight;
		public int s32Binning, s32Subsampling;
		public int s32PixelClock;
		public double f64FrameRate, f64Exposure;
		public int s32MasterGain, s32RedGain, s32GreenGain, s32BlueGain, s32GainBoost, s32Gamma;
		public int s32BlackLevelMode, s32BlackLevelOffset, s32EdgeEnhancement, s32HotPixelMode;
		public int s32TriggerMode, s32TriggerDelay;
		public uint u32TriggerTimeout;
		public int s32AutoGain, s32AutoSensorGain;
		public int s32WbEnable, s32WbType;
		public uint u32WbColorModel;
		public double f64WbOffsetRed, f64WbOffsetBlue, f64WbGainMin, f64WbGainMax, f64WbSpeed, f64WbHysteresis, f64WbSkipFrames;
		public uint u32FlashMode;
		public int s32FlashDelay;
		public uint u32FlashDuration;
		public int s32FlashAuto;

		public Settings Copy()
		{
			return (Settings)MemberwiseClone();
		}
	}

	/// <summary>
	/// Sets saved to the EEPROM live only in this static dictionary, keyed by serial number. They
	/// last only as long as the process and are shared by every instance opened with that serial. A
	/// real camera keeps them in its own memory across restarts.
	/// </summary>
	private static readonly Dictionary<string, Settings> s_eeprom = new Dictionary<string, Settings>();   // by serial
	private Settings m_settings;
	private bool m_bWbRunOnce;

	private const int INVALID = (int)IS_ERROR_CODE.IS_INVALID_PARAMETER;
	private const int NO_SUCCESS = (int)IS_ERROR_CODE.IS_NO_SUCCESS;

	private static bool InRange(double f64Value, double f64Min, double f64Max)
	{
		return f64Value >= f64Min && f64Value <= f64Max;
	}

	// ---------- limits that follow from the settings (called under m_lock) ----------

	/// <summary>Factor of a binning / subsampling mode; horizontal bits are the vertical ones shifted by 1.</summary>
	private static int Factor(int s32Mode, bool bHorizontal)
	{
		int[] as32Factors = { 2, 4, 3, 5, 6, 8, 16 };
		int s32Bits = bHorizontal ? s32Mode >> 1 : s32Mode;
		for (int i = 0; i < as32Factors.Length; i++)
			if ((s32Bits & (1 << (2 * i))) != 0)
				return as32Factors[i];
		return 1;
	}

	private static bool IsFactorModeSupported(int s32Mode)
	{
		return (s32Mode & ~SUPPORTED_FACTOR_MODES) == 0 && (s32Mode & 0x5) != 0x5 && (s32Mode & 0xA) != 0xA;
	}

	private int ScaleX()
	{
		return Factor(m_settings.s32Binning, true) * Factor(m_settings.s32Subsampling, true);
	}

	private int ScaleY()
	{
		return Factor(m_settings.s32Binning, false) * Factor(m_settings.s32Subsampling, false);
	}

	private int MaxWidth()
	{
		int s32Width = m_camera.s32Width / ScaleX();
		return s32Width - s32Width % AOI_WIDTH_INC;
	}

	private int MaxHeight()
	{
		int s32Height = m_camera.s32Height / ScaleY();
		return s32Height - s32Height % AOI_HEIGHT_INC;
	}

	/// <summary>Read-out time of the AOI at the pixel clock.</summary>
	private double MinFrameTime()
	{
		// This is a fixed model: AOI pixels divided by the pixel clock, plus 2 ms. For example,
		// 1280 x 1024 at 25 MHz gives 0.0524 + 0.002 = 0.0544 s, about 18.4 frames per second. A
		// real camera derives its frame time from its own sensor timing.
		return (double)m_settings.s32AoiWidth * m_settings.s32AoiHeight / (m_settings.s32PixelClock * 1e6) + READOUT_OVERHEAD;
	}

	/// <summary>The longest exposure on the increment grid that fits into one frame.</summary>
	private double MaxExposure()
	{
		return EXPOSURE_MIN + Math.Floor((1000.0 / m_settings.f64FrameRate - EXPOSURE_MIN) / EXPOSURE_INC + 1e-9) * EXPOSURE_INC;
	}

	private void ApplyTimingLimits()
	{
		m_settings.f64FrameRate = Math.Max(1.0 / FRAMETIME_MAX, Math.Min(m_settings.f64FrameRate, 1.0 / MinFrameTime()));
		m_settings.f64Exposure = Math.Max(EXPOSURE_MIN, Math.Min(m_settings.f64Exposure, MaxExposure()));
	}

	/// <summary>Scales the AOI from the old binning / subsampling factors to the current ones and fits it in.</summary>
	private void FitAoi(int s32OldScaleX, int s32OldScaleY)
	{
		Settings s = m_settings;
		int s32Width = Math.Max(AOI_WIDTH_MIN, Math.Min(MaxWidth(), s.s32AoiWidth * s32OldScaleX / ScaleX()));
		int s32Height = Math.Max(AOI_HEIGHT_MIN, Math.Min(MaxHeight(), s.s32AoiHeight * s32OldScaleY / ScaleY()));
		s.s32AoiWidth = s32Width - s32Width % AOI_WIDTH_INC;
		s.s32AoiHeight = s32Height - s32Height % AOI_HEIGHT_INC;
		int s32X = Math.Max(0, Math.Min(MaxWidth() - s.s32AoiWidth, s.s32AoiX * s32OldScaleX / ScaleX()));
		int s32Y = Math.Max(0, Math.Min(MaxHeight() - s.s32AoiHeight, s.s32AoiY * s32OldScaleY / ScaleY()));
		s.s32AoiX = s32X - s32X % AOI_POS_INC;
		s.s32AoiY = s32Y - s32Y % AOI_POS_INC;
		ApplyTimingLimits();
	}

	private void ResetSettings()
	{
		Settings s = new Settings();
		m_settings = s;
		s.s32ColorMode = m_camera.bColor ? IS_CM_BGR8_PACKED : IS_CM_MONO8;
		s.s32AoiWidth = MaxWidth();
		s.s32AoiHeight = MaxHeight();
		s.s32PixelClock = PIXELCLOCK_DEFAULT;
		s.f64FrameRate = 1.0 / MinFrameTime();
		s.f64Exposure = EXPOSURE_DEFAULT;
		s.s32Gamma = GAMMA_DEFAULT;
		s.s32BlackLevelMode = IS_AUTO_BLACKLEVEL_ON;
		s.u32TriggerTimeout = TIMEOUT_DEFAULT;
		s.s32WbType = (int)uEye1.Defines.Whitebalance.Type.GreyWorld;
		s.u32WbColorModel = (uint)ColorTemperatureRgbMode.SRGB_D65;
		s.f64WbGainMax = GAIN_MAX;
		s.f64WbSpeed = 50;
		s.f64WbHysteresis = 2;
		s.f64WbSkipFrames = 4;
		ApplyTimingLimits();
		m_bWbRunOnce = false;
	}

	private int SetAoi(int s32X, int s32Y, int s32Width, int s32Height)
	{
		s32Width -= s32Width % AOI_WIDTH_INC;
		s32Height -= s32Height % AOI_HEIGHT_INC;
		s32X -= s32X % AOI_POS_INC;
		s32Y -= s32Y % AOI_POS_INC;
		if (s32Width < AOI_WIDTH_MIN || s32Height < AOI_HEIGHT_MIN || s32X < 0 || s32Y < 0
			|| s32X + s32Width > MaxWidth() || s32Y + s32Height > MaxHeight())
			return INVALID;
		m_settings.s32AoiX = s32X;
		m_settings.s32AoiY = s32Y;
		m_settings.s32AoiWidth = s32Width;
		m_settings.s32AoiHeight = s32Height;
		ApplyTimingLimits();
		return IS_SUCCESS;
	}

	private static unsafe int WritePair(IntPtr pParam, uint u32Size, int s32First, int s32Second)
	{
		if (u32Size < 8)
			return INVALID;
		((int*)pParam)[0] = s32First;
		((int*)pParam)[1] = s32Second;
		return IS_SUCCESS;
	}

	// ---------- size ----------

	public unsafe int AOI(uint u32Command, IntPtr pParam, uint u32Size)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		if (pParam == IntPtr.Zero)
			return INVALID;
		lock (m_lock)
		{
			Settings s = m_settings;
			switch ((IS_AOI_CMD)u32Command)
			{
				case IS_AOI_CMD.IS_AOI_IMAGE_SET_AOI:
					if (u32Size < 16)
						return INVALID;
					IS_RECT rect = *(IS_RECT*)pParam;
					return SetAoi(rect.s32X, rect.s32Y, rect.s32Width, rect.s32Height);
				case IS_AOI_CMD.IS_AOI_IMAGE_GET_AOI:
					if (u32Size < 16)
						return INVALID;
					*(IS_RECT*)pParam = new IS_RECT { s32X = s.s32AoiX, s32Y = s.s32AoiY, s32Width = s.s32AoiWidth, s32Height = s.s32AoiHeight };
					return IS_SUCCESS;
				case IS_AOI_CMD.IS_AOI_IMAGE_GET_POS: return WritePair(pParam, u32Size, s.s32AoiX, s.s32AoiY);
				case IS_AOI_CMD.IS_AOI_IMAGE_GET_SIZE: return WritePair(pParam, u32Size, s.s32AoiWidth, s.s32AoiHeight);
				case IS_AOI_CMD.IS_AOI_IMAGE_GET_POS_MIN: return WritePair(pParam, u32Size, 0, 0);
				case IS_AOI_CMD.IS_AOI_IMAGE_GET_SIZE_MIN: return WritePair(pParam, u32Size, AOI_WIDTH_MIN, AOI_HEIGHT_MIN);
				case IS_AOI_CMD.IS_AOI_IMAGE_GET_POS_MAX: return WritePair(pParam, u32Size, MaxWidth() - s.s32AoiWidth, MaxHeight() - s.s32AoiHeight);
				case IS_AOI_CMD.IS_AOI_IMAGE_GET_SIZE_MAX: return WritePair(pParam, u32Size, MaxWidth(), MaxHeight());
				case IS_AOI_CMD.IS_AOI_IMAGE_GET_POS_INC: return WritePair(pParam, u32Size, AOI_POS_INC, AOI_POS_INC);
				case IS_AOI_CMD.IS_AOI_IMAGE_GET_SIZE_INC: return WritePair(pParam, u32Size, AOI_WIDTH_INC, AOI_HEIGHT_INC);
			}
		}
		return INVALID;
	}

	public int SetBinning(int s32Mode)
	{
		return SetFactorMode(s32Mode, true);
	}

	public int SetSubSampling(int s32Mode)
	{
		return SetFactorMode(s32Mode, false);
	}

	/// <summary>Binning and subsampling share their commands: 0x8000 get, 0x8001 supported, 0x8004 / 0x8008 factors.</summary>
	private int SetFactorMode(int s32Mode, bool bBinning)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
		{
			int s32Current = bBinning ? m_settings.s32Binning : m_settings.s32Subsampling;
			switch ((IS_GET_CMD)s32Mode)
			{
				case IS_GET_CMD.IS_GET_BINNING: return s32Current;
				case IS_GET_CMD.IS_GET_SUPPORTED_BINNING: return SUPPORTED_FACTOR_MODES;
				case IS_GET_CMD.IS_GET_BINNING_FACTOR_HORIZONTAL: return Factor(s32Current, true);
				case IS_GET_CMD.IS_GET_BINNING_FACTOR_VERTICAL: return Factor(s32Current, false);
			}
			if (!IsFactorModeSupported(s32Mode))
				return INVALID;
			int s32OldScaleX = ScaleX(), s32OldScaleY = ScaleY();
			if (bBinning)
				m_settings.s32Binning = s32Mode;
			else
				m_settings.s32Subsampling = s32Mode;
			FitAoi(s32OldScaleX, s32OldScaleY);
		}
		return IS_SUCCESS;
	}

	/// <summary>Image formats of the sensor: id, width, height, x, y (centred).</summary>
	private List<int[]> ImageFormats()
	{
		List<int[]> formats = new List<int[]>();
		int s32MaxWidth = m_camera.s32Width - m_camera.s32Width % AOI_WIDTH_INC;
		int s32MaxHeight = m_camera.s32Height - m_camera.s32Height % AOI_HEIGHT_INC;
		int[,] as32Sizes = { { s32MaxWidth, s32MaxHeight }, { s32MaxWidth / 2, s32MaxHeight / 2 }, { 640, 480 }, { 320, 240 } };
		for (int i = 0; i < as32Sizes.GetLength(0); i++)
		{
			int s32Width = as32Sizes[i, 0] - as32Sizes[i, 0] % AOI_WIDTH_INC;
			int s32Height = as32Sizes[i, 1] - as32Sizes[i, 1] % AOI_HEIGHT_INC;
			if (s32Width < AOI_WIDTH_MIN || s32Height < AOI_HEIGHT_MIN || s32Width > s32MaxWidth || s32Height > s32MaxHeight
				|| formats.Exists(delegate(int[] f) { return f[1] == s32Width && f[2] == s32Height; }))
				continue;
			int s32X = (s32MaxWidth - s32Width) / 2, s32Y = (s32MaxHeight - s32Height) / 2;
			formats.Add(new int[] { formats.Count + 1, s32Width, s32Height, s32X - s32X % AOI_POS_INC, s32Y - s32Y % AOI_POS_INC });
		}
		return formats;
	}

	/// <summary>The list: a 24-byte header (entry size, entry count) and 192-byte entries.</summary>
	public unsafe int ImageFormat(uint u32Command, IntPtr pParam, uint u32Size)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		if (pParam == IntPtr.Zero || u32Size < 4)
			return INVALID;
		lock (m_lock)
		{
			List<int[]> formats = ImageFormats();
			switch ((IMGFRMT_CMD)u32Command)
			{
				case IMGFRMT_CMD.IMGFRMT_CMD_GET_NUM_ENTRIES:
					*(uint*)pParam = (uint)formats.Count;
					return IS_SUCCESS;
				case IMGFRMT_CMD.IMGFRMT_CMD_GET_LIST:
					if (u32Size < IMAGE_FORMAT_LIST_HEADER)
						return INVALID;
					int s32Count = (int)Math.Min(((uint*)pParam)[1], (uint)formats.Count);
					if (u32Size < IMAGE_FORMAT_LIST_HEADER + s32Count * IMAGE_FORMAT_ENTRY_SIZE)
						return INVALID;
					for (int i = 0; i < s32Count; i++)
					{
						byte* pEntry = (byte*)pParam + IMAGE_FORMAT_LIST_HEADER + i * IMAGE_FORMAT_ENTRY_SIZE;
						for (int j = 0; j < IMAGE_FORMAT_ENTRY_SIZE; j++)
							pEntry[j] = 0;
						for (int j = 0; j < 5; j++)
							((int*)pEntry)[j] = formats[i][j];
						((int*)pEntry)[5] = (int)(CaptureMode.Freerun | CaptureMode.Single | CaptureMode.TriggerSoftwareSingle
							| CaptureMode.TriggerSoftwareContinuous | CaptureMode.TriggerHardwareSingle | CaptureMode.TriggerHardwareContinuous);
						byte[] abyName = Encoding.ASCII.GetBytes(formats[i][1] + " x " + formats[i][2]);
						Marshal.Copy(abyName, 0, (IntPtr)(pEntry + 32), abyName.Length);
						*(double*)(pEntry + 96) = 1.0;
					}
					((uint*)pParam)[1] = (uint)s32Count;
					return IS_SUCCESS;
				case IMGFRMT_CMD.IMGFRMT_CMD_SET_FORMAT:
					int s32Id = *(int*)pParam;
					int[] format = formats.Find(delegate(int[] f) { return f[0] == s32Id; });
					if (format == null)
						return INVALID;
					int s32OldScaleX = ScaleX(), s32OldScaleY = ScaleY();
					m_settings.s32Binning = 0;
					m_settings.s32Subsampling = 0;
					FitAoi(s32OldScaleX, s32OldScaleY);
					return SetAoi(format[3], format[4], format[1], format[2]);
			}
		}
		return INVALID;
	}

	// ---------- timing ----------

	public int SetPixelClock(int s32Clock)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
		{
			if (s32Clock == (int)IS_GET_CMD.IS_GET_PIXEL_CLOCK)
				return m_settings.s32PixelClock;
			if (s32Clock == (int)IS_GET_CMD.IS_GET_DEFAULT_PIXEL_CLK)
				return PIXELCLOCK_DEFAULT;
			return SetPixelClockValue(s32Clock);
		}
	}

	private int SetPixelClockValue(int s32Clock)
	{
		if (s32Clock < PIXELCLOCK_MIN || s32Clock > PIXELCLOCK_MAX || (s32Clock - PIXELCLOCK_MIN) % PIXELCLOCK_INC != 0)
			return INVALID;
		m_settings.s32PixelClock = s32Clock;
		ApplyTimingLimits();
		return IS_SUCCESS;
	}

	public int GetPixelClockRange(ref int s32Min, ref int s32Max)
	{
		s32Min = PIXELCLOCK_MIN;
		s32Max = PIXELCLOCK_MAX;
		return m_camera == null ? NO_SUCCESS : IS_SUCCESS;
	}

	public unsafe int PixelClock(uint u32Command, IntPtr pParam, uint u32Size)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		if (pParam == IntPtr.Zero || u32Size < 4)
			return INVALID;
		uint* pu32 = (uint*)pParam;
		uint u32Number = (PIXELCLOCK_MAX - PIXELCLOCK_MIN) / PIXELCLOCK_INC + 1;
		lock (m_lock)
		{
			switch ((IS_PIXELCLOCK_CMD)u32Command)
			{
				case IS_PIXELCLOCK_CMD.IS_PIXELCLOCK_CMD_GET_NUMBER: *pu32 = u32Number; return IS_SUCCESS;
				case IS_PIXELCLOCK_CMD.IS_PIXELCLOCK_CMD_GET_DEFAULT: *pu32 = PIXELCLOCK_DEFAULT; return IS_SUCCESS;
				case IS_PIXELCLOCK_CMD.IS_PIXELCLOCK_CMD_GET: *pu32 = (uint)m_settings.s32PixelClock; return IS_SUCCESS;
				case IS_PIXELCLOCK_CMD.IS_PIXELCLOCK_CMD_SET: return SetPixelClockValue((int)*pu32);
				case IS_PIXELCLOCK_CMD.IS_PIXELCLOCK_CMD_GET_LIST:
					if (u32Size < 4 * u32Number)
						return INVALID;
					for (uint i = 0; i < u32Number; i++)
						pu32[i] = PIXELCLOCK_MIN + i * PIXELCLOCK_INC;
					return IS_SUCCESS;
				case IS_PIXELCLOCK_CMD.IS_PIXELCLOCK_CMD_GET_RANGE:
					if (u32Size < 12)
						return INVALID;
					pu32[0] = PIXELCLOCK_MIN;
					pu32[1] = PIXELCLOCK_MAX;
					pu32[2] = PIXELCLOCK_INC;
					return IS_SUCCESS;
			}
		}
		return INVALID;
	}

	/// <summary>IS_GET_FRAMERATE / IS_GET_DEFAULT_FRAMERATE query; else the rate on the frame time grid.</summary>
	public int SetFrameRate(double f64FrameRate, ref double f64NewFrameRate)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
		{
			double f64MinFrameTime = MinFrameTime();
			if (f64FrameRate == (double)IS_GET_CMD.IS_GET_FRAMERATE)
				f64NewFrameRate = m_settings.f64FrameRate;
			else if (f64FrameRate == (double)IS_GET_CMD.IS_GET_DEFAULT_FRAMERATE)
				f64NewFrameRate = 1.0 / f64MinFrameTime;
			else
			{
				if (!(f64FrameRate > 0) || !InRange(1.0 / f64FrameRate, f64MinFrameTime * (1 - 1e-9), FRAMETIME_MAX * (1 + 1e-9)))
					return INVALID;
				double f64FrameTime = f64MinFrameTime + Math.Round((1.0 / f64FrameRate - f64MinFrameTime) / FRAMETIME_INC) * FRAMETIME_INC;
				m_settings.f64FrameRate = 1.0 / Math.Max(f64MinFrameTime, Math.Min(FRAMETIME_MAX, f64FrameTime));
				ApplyTimingLimits();
				f64NewFrameRate = m_settings.f64FrameRate;
			}
		}
		return IS_SUCCESS;
	}

	public int GetFrameTimeRange(ref double f64Min, ref double f64Max, ref double f64Interval)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
			f64Min = MinFrameTime();
		f64Max = FRAMETIME_MAX;
		f64Interval = FRAMETIME_INC;
		return IS_SUCCESS;
	}

	/// <summary>Exposure in ms, on the increment grid, at most one frame time.</summary>
	private int SetExposureValue(double f64Exposure)
	{
		double f64Max = MaxExposure();
		if (!InRange(f64Exposure, EXPOSURE_MIN - 1e-9, f64Max + 1e-9))
			return INVALID;
		f64Exposure = EXPOSURE_MIN + Math.Round((f64Exposure - EXPOSURE_MIN) / EXPOSURE_INC) * EXPOSURE_INC;
		m_settings.f64Exposure = Math.Min(f64Exposure, f64Max);
		return IS_SUCCESS;
	}

	public unsafe int Exposure(uint u32Command, IntPtr pParam, uint u32Size)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		IS_EXPOSURE_CMD command = (IS_EXPOSURE_CMD)u32Command;
		if (command == IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_LONG_EXPOSURE_ENABLE)
			return (int)IS_ERROR_CODE.IS_NOT_SUPPORTED;
		if (pParam == IntPtr.Zero || u32Size < (command == IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_CAPS ? 4u : 8u))
			return INVALID;
		double* pf64 = (double*)pParam;
		lock (m_lock)
		{
			switch (command)
			{
				// no capability bit: no long exposure
				case IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_CAPS: *(uint*)pParam = 0; return IS_SUCCESS;
				case IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE_MIN: *pf64 = EXPOSURE_MIN; return IS_SUCCESS;
				case IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE_MAX: *pf64 = MaxExposure(); return IS_SUCCESS;
				case IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE_INC: *pf64 = EXPOSURE_INC; return IS_SUCCESS;
				case IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE_DEFAULT: *pf64 = Math.Min(EXPOSURE_DEFAULT, MaxExposure()); return IS_SUCCESS;
				case IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_GET_EXPOSURE: *pf64 = m_settings.f64Exposure; return IS_SUCCESS;
				case IS_EXPOSURE_CMD.IS_EXPOSURE_CMD_SET_EXPOSURE: return SetExposureValue(*pf64);
			}
		}
		return INVALID;
	}

	public int SetExposureTime(double f64Exposure, ref double f64NewExposure)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
		{
			int s32Ret = SetExposureValue(f64Exposure);
			f64NewExposure = m_settings.f64Exposure;
			return s32Ret;
		}
	}
}
