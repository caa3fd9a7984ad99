// Stand-in for the camera and its API (a simulated camera), written from the driver's calls: image
// memory (real unmanaged memory), the sequence of buffers, capture and display. A frame is
// computed from the current settings - AOI, binning / subsampling, colour mode and bits per
// pixel, exposure, gains and gain boost, black level, gamma, hot pixel correction - and from the
// frame counter: a diagonal ramp that moves 8 levels a frame. It is written into the active
// buffer of the sequence; the next buffer becomes active and the written one the last buffer.
// Live capture runs on a thread at the frame rate. In a hardware trigger mode no frame comes (the
// simulated camera has no trigger input) and each trigger timeout is counted.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using uEye1.Defines;

public partial class uEye
{
	/// <summary>One image memory: lines of s32Pitch bytes without padding.</summary>
	private class ImageMemory
	{
		public IntPtr pMemory;
		public int s32Id, s32Width, s32Height, s32Bits, s32Pitch;
	}

	// light of the simulated scene on the red, green and blue pixels
	private static readonly double[] s_af64Scene = { 0.95, 0.85, 0.70 };
	private const int HOTPIXEL_COUNT = 8;

	private readonly List<ImageMemory> m_memories = new List<ImageMemory>();
	private readonly List<ImageMemory> m_sequence = new List<ImageMemory>();
	private int m_s32ActiveBuffer;          // index in m_sequence of the buffer of the next frame
	private ImageMemory m_lastBuffer;       // buffer of the last frame
	private long m_lFrameCounter;
	private volatile bool m_bLive;
	private Thread m_liveThread;
	private ManualResetEvent m_stopLive;
	private int m_s32PendingFrames;         // single frames being taken
	private readonly uint[] m_au32CaptureStatus = new uint[256];   // by UEYE_CAPTURE_STATUS

	// ---------- image memory and sequence ----------

	public int AllocImageMem(int s32Width, int s32Height, int s32Bits, ref IntPtr pMemory, ref int s32Id)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		if (s32Width <= 0 || s32Height <= 0 || s32Bits % 8 != 0 || s32Bits < 8 || s32Bits > 32)
			return INVALID;
		ImageMemory memory = new ImageMemory { s32Width = s32Width, s32Height = s32Height, s32Bits = s32Bits, s32Pitch = s32Width * (s32Bits / 8) };
		memory.pMemory = Marshal.AllocHGlobal(new IntPtr((long)memory.s32Pitch * s32Height));
		lock (m_lock)
		{
			memory.s32Id = 1;
			while (m_memories.Exists(delegate(ImageMemory other) { return other.s32Id == memory.s32Id; }))
				memory.s32Id++;
			m_memories.Add(memory);
		}
		pMemory = memory.pMemory;
		s32Id = memory.s32Id;
		return IS_SUCCESS;
	}

	private ImageMemory FindMemory(IntPtr pMemory, int s32Id)
	{
		return m_memories.Find(delegate(ImageMemory memory) { return memory.pMemory == pMemory && memory.s32Id == s32Id; });
	}

	public int FreeImageMem(IntPtr pMemory, int s32Id)
	{
		lock (m_lock)
		{
			ImageMemory memory = FindMemory(pMemory, s32Id);
			if (memory == null)
				return (int)IS_ERROR_CODE.IS_INVALID_MEMORY_POINTER;
			int s32Index = m_sequence.IndexOf(memory);
			if (s32Index >= 0)
			{
				m_sequence.RemoveAt(s32Index);
				if (s32Index < m_s32ActiveBuffer || m_s32ActiveBuffer >= m_sequence.Count)
					m_s32ActiveBuffer = Math.Max(0, m_s32ActiveBuffer - 1);
			}
			if (m_lastBuffer == memory)
				m_lastBuffer = null;
			m_memories.Remove(memory);
			Marshal.FreeHGlobal(memory.pMemory);
		}
		return IS_SUCCESS;
	}

	public int InquireImageMem(IntPtr pMemory, int s32Id, ref int s32Width, ref int s32Height, ref int s32Bits, ref int s32Pitch)
	{
		lock (m_lock)
		{
			ImageMemory memory = FindMemory(pMemory, s32Id);
			if (memory == null)
				return (int)IS_ERROR_CODE.IS_INVALID_MEMORY_POINTER;
			s32Width = memory.s32Width;
			s32Height = memory.s32Height;
			s32Bits = memory.s32Bits;
			s32Pitch = memory.s32Pitch;
		}
		return IS_SUCCESS;
	}

	public int AddToSequence(IntPtr pMemory, int s32Id)
	{
		lock (m_lock)
		{
			ImageMemory memory = FindMemory(pMemory, s32Id);
			if (memory == null)
				return (int)IS_ERROR_CODE.IS_INVALID_MEMORY_POINTER;
			if (!m_sequence.Contains(memory))
				m_sequence.Add(memory);
		}
		return IS_SUCCESS;
	}

	public int ClearSequence()
	{
		lock (m_lock)
		{
			m_sequence.Clear();
			m_s32ActiveBuffer = 0;
			m_lastBuffer = null;
		}
		return m_camera == null ? NO_SUCCESS : IS_SUCCESS;
	}

	/// <summary>The active buffer (of the next frame), its number and the buffer of the last frame.</summary>
	public int GetActSeqBuf(ref int s32Number, ref IntPtr pActiveMemory, ref IntPtr pLastMemory)
	{
		lock (m_lock)
		{
			int s32Count = m_sequence.Count;
			if (s32Count == 0)
				return (int)IS_ERROR_CODE.IS_SEQUENCE_LIST_EMPTY;
			s32Number = m_s32ActiveBuffer + 1;
			pActiveMemory = m_sequence[m_s32ActiveBuffer].pMemory;
			pLastMemory = (m_lastBuffer ?? m_sequence[(m_s32ActiveBuffer + s32Count - 1) % s32Count]).pMemory;
		}
		return IS_SUCCESS;
	}

	/// <summary>s32Number is the buffer's number in the sequence, or IS_IGNORE_PARAMETER to go by pMemory.</summary>
	public int UnlockSeqBuf(int s32Number, IntPtr pMemory)
	{
		lock (m_lock)
		{
			bool bFound = s32Number == IS_IGNORE_PARAMETER
				? m_sequence.Exists(delegate(ImageMemory memory) { return memory.pMemory == pMemory; })
				: s32Number >= 1 && s32Number <= m_sequence.Count;
			return bFound ? IS_SUCCESS : (int)IS_ERROR_CODE.IS_INVALID_MEMORY_POINTER;
		}
	}

	// ---------- capture ----------

	private int CaptureCheck()
	{
		if (m_camera == null)
			return NO_SUCCESS;
		return m_bRemoved ? (int)IS_ERROR_CODE.IS_CAMERA_NOT_CONNECTED : IS_SUCCESS;
	}

	private bool IsHardwareTrigger()
	{
		return m_settings.s32TriggerMode == (int)IS_TRIGGER_MODE.IS_SET_TRIGGER_HI_LO || m_settings.s32TriggerMode == (int)IS_TRIGGER_MODE.IS_SET_TRIGGER_LO_HI;
	}

	/// <summary>A wait argument above IS_WAIT is a timeout in 10 ms units; else the trigger timeout applies.</summary>
	private int TimeoutMs(int s32Wait)
	{
		return (int)Math.Min(Int32.MaxValue, 10L * (s32Wait > (int)IS_WAIT_CMD.IS_WAIT ? (long)s32Wait : m_settings.u32TriggerTimeout));
	}

	/// <summary>Stops live capture and takes one frame; IS_WAIT returns when it is in memory.</summary>
	public int FreezeVideo(int s32Wait)
	{
		int s32Ret = CaptureCheck();
		if (s32Ret != IS_SUCCESS)
			return s32Ret;
		StopLiveVideo((int)IS_WAIT_CMD.IS_WAIT);
		int s32TimeoutMs;
		lock (m_lock)
		{
			s32TimeoutMs = TimeoutMs(s32Wait);
			if (m_s32PendingFrames > 0)
			{
				// a trigger while the last frame is still being taken is missed
				if (m_settings.s32TriggerMode != (int)IS_TRIGGER_MODE.IS_SET_TRIGGER_OFF)
					m_as32Status[(int)uEye1.Defines.CameraStatus.TriggerMissed]++;
				return (int)IS_ERROR_CODE.IS_CAPTURE_RUNNING;
			}
			m_s32PendingFrames++;
		}
		if (s32Wait == (int)IS_WAIT_CMD.IS_DONT_WAIT)
		{
			ThreadPool.QueueUserWorkItem(delegate { TakeSingleFrame(s32TimeoutMs); });
			return IS_SUCCESS;
		}
		return TakeSingleFrame(s32TimeoutMs);
	}

	private int TakeSingleFrame(int s32TimeoutMs)
	{
		try
		{
			bool bHardware, bSoftware;
			int s32DelayMs, s32ExposureMs;
			lock (m_lock)
			{
				bHardware = IsHardwareTrigger();
				bSoftware = m_settings.s32TriggerMode == (int)IS_TRIGGER_MODE.IS_SET_TRIGGER_SOFTWARE;
				s32DelayMs = m_settings.s32TriggerDelay / 1000;
				s32ExposureMs = (int)m_settings.f64Exposure;
			}
			if (bHardware)
			{
				Thread.Sleep(s32TimeoutMs);
				lock (m_lock)
					m_au32CaptureStatus[(int)UEYE_CAPTURE_STATUS.IS_CAP_STATUS_DEV_TIMEOUT]++;
				Signal((int)IS_SET_EVENT.IS_SET_EVENT_TRANSFER_FAILED);
				return (int)IS_ERROR_CODE.IS_TIMED_OUT;
			}
			if (bSoftware)
			{
				Thread.Sleep(s32DelayMs);
				Signal((int)IS_SET_EVENT.IS_SET_EVENT_EXTTRIG);
			}
			Thread.Sleep(s32ExposureMs);
			return CaptureFrame();
		}
		finally
		{
			lock (m_lock)
				m_s32PendingFrames--;
		}
	}

	/// <summary>IS_WAIT (or a timeout) returns after the first frame.</summary>
	public int CaptureVideo(int s32Wait)
	{
		int s32Ret = CaptureCheck();
		if (s32Ret != IS_SUCCESS)
			return s32Ret;
		lock (m_lock)
		{
			if (!m_bLive)
			{
				ManualResetEvent stop = new ManualResetEvent(false);
				m_stopLive = stop;
				m_bLive = true;
				m_liveThread = new Thread(delegate() { LiveCapture(stop); });
				m_liveThread.IsBackground = true;
				m_liveThread.Start();
			}
			if (s32Wait == (int)IS_WAIT_CMD.IS_DONT_WAIT)
				return IS_SUCCESS;
			long lFrame = m_lFrameCounter;
			DateTime end = DateTime.UtcNow.AddMilliseconds(TimeoutMs(s32Wait));
			while (m_lFrameCounter == lFrame)
			{
				int s32RemainingMs = (int)(end - DateTime.UtcNow).TotalMilliseconds;
				if (s32RemainingMs <= 0 || !Monitor.Wait(m_lock, s32RemainingMs))
					return m_lFrameCounter != lFrame ? IS_SUCCESS : (int)IS_ERROR_CODE.IS_TIMED_OUT;
			}
		}
		return IS_SUCCESS;
	}

	private void LiveCapture(ManualResetEvent stop)
	{
		DateTime next = DateTime.UtcNow;
		while (!m_bRemoved)
		{
			double f64PeriodMs;
			bool bHardware;
			int s32TimeoutMs;
			lock (m_lock)
			{
				f64PeriodMs = 1000.0 / m_settings.f64FrameRate;
				bHardware = IsHardwareTrigger();
				s32TimeoutMs = TimeoutMs((int)IS_WAIT_CMD.IS_WAIT);
			}
			if (bHardware)
			{
				if (stop.WaitOne(s32TimeoutMs))
					break;
				lock (m_lock)
					m_au32CaptureStatus[(int)UEYE_CAPTURE_STATUS.IS_CAP_STATUS_DEV_TIMEOUT]++;
				Signal((int)IS_SET_EVENT.IS_SET_EVENT_TRANSFER_FAILED);
				continue;
			}
			next = next.AddMilliseconds(f64PeriodMs);
			TimeSpan wait = next - DateTime.UtcNow;
			if (wait < TimeSpan.Zero)
			{
				next = DateTime.UtcNow;
				wait = TimeSpan.Zero;
			}
			if (stop.WaitOne(wait))
				break;
			CaptureFrame();
		}
		lock (m_lock)
			if (m_stopLive == stop)
				m_bLive = false;
	}

	public int StopLiveVideo(int s32Wait)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		Thread thread;
		lock (m_lock)
		{
			thread = m_liveThread;
			m_liveThread = null;
			m_bLive = false;
			if (m_stopLive != null)
				m_stopLive.Set();
		}
		if (thread != null && (s32Wait & (int)IS_WAIT_CMD.IS_WAIT) != 0 && thread != Thread.CurrentThread)
			thread.Join();
		return IS_SUCCESS;
	}

	public int HasVideoStarted(ref int s32Started)
	{
		s32Started = m_bLive ? 1 : 0;
		return m_camera == null ? NO_SUCCESS : IS_SUCCESS;
	}

	/// <summary>Writes one computed frame into the active buffer, then signals the frame.</summary>
	private int CaptureFrame()
	{
		int s32Ret = IS_SUCCESS;
		lock (m_lock)
		{
			if (m_bRemoved)
				return (int)IS_ERROR_CODE.IS_CAMERA_NOT_CONNECTED;
			Settings s = m_settings;
			ImageMemory target = m_sequence.Count == 0 ? null : m_sequence[m_s32ActiveBuffer];
			UEYE_CAPTURE_STATUS failure = 0;
			if (target == null || target.s32Width < s.s32AoiWidth || target.s32Height < s.s32AoiHeight)
				failure = UEYE_CAPTURE_STATUS.IS_CAP_STATUS_API_NO_DEST_MEM;
			else if (target.s32Bits != BitsPerPixel(s.s32ColorMode))
				failure = UEYE_CAPTURE_STATUS.IS_CAP_STATUS_API_CONVERSION_FAILED;
			if (failure != 0)
			{
				m_au32CaptureStatus[(int)failure]++;
				s32Ret = (int)IS_ERROR_CODE.IS_TRANSFER_ERROR;
			}
			else
			{
				if (m_bWbRunOnce || s.s32WbEnable == 1 && s.s32WbType == (int)uEye1.Defines.Whitebalance.Type.GreyWorld
					&& m_lFrameCounter % ((long)s.f64WbSkipFrames + 1) == 0)
					ApplyWhiteBalance(m_bWbRunOnce);
				RenderFrame(target);
				m_lastBuffer = target;
				m_s32ActiveBuffer = (m_s32ActiveBuffer + 1) % m_sequence.Count;
				m_lFrameCounter++;
				Monitor.PulseAll(m_lock);
			}
		}
		Signal((int)(s32Ret == IS_SUCCESS ? IS_SET_EVENT.IS_SET_EVENT_FRAME : IS_SET_EVENT.IS_SET_EVENT_TRANSFER_FAILED));
		return s32Ret;
	}

	/// <summary>
	/// Grey world: the colour gains that make the scene grey, plus the red / blue offsets, within
	/// the gain range; at once, or a speed-sized step when outside the hysteresis.
	/// </summary>
	private void ApplyWhiteBalance(bool bAtOnce)
	{
		Settings s = m_settings;
		m_bWbRunOnce = false;
		if (!m_camera.bColor)
			return;
		int[] as32Gains = { s.s32RedGain, s.s32GreenGain, s.s32BlueGain };
		for (int c = 0; c < 3; c++)
		{
			double f64Target = (s_af64Scene[0] / s_af64Scene[c] - 1) * 50 + (c == 0 ? s.f64WbOffsetRed : c == 2 ? s.f64WbOffsetBlue : 0);
			f64Target = Math.Max(s.f64WbGainMin, Math.Min(s.f64WbGainMax, f64Target));
			if (bAtOnce)
				as32Gains[c] = (int)Math.Round(f64Target);
			else if (Math.Abs(f64Target - as32Gains[c]) > s.f64WbHysteresis)
				as32Gains[c] = (int)Math.Round(as32Gains[c] + (f64Target - as32Gains[c]) * Math.Max(0.01, s.f64WbSpeed / 100));
		}
		s.s32RedGain = as32Gains[0];
		s.s32GreenGain = as32Gains[1];
		s.s32BlueGain = as32Gains[2];
	}

	/// <summary>Sensor positions of the camera's hot pixels, fixed by its serial number.</summary>
	private Point[] HotPixels()
	{
		int s32Seed = 0;
		foreach (char c in m_camera.strSerial)
			s32Seed = s32Seed * 31 + c;
		Random random = new Random(s32Seed);
		Point[] aHotPixels = new Point[HOTPIXEL_COUNT];
		for (int i = 0; i < aHotPixels.Length; i++)
			aHotPixels[i] = new Point(random.Next(m_camera.s32Width), random.Next(m_camera.s32Height));
		return aHotPixels;
	}

	private unsafe void RenderFrame(ImageMemory target)
	{
		Settings s = m_settings;
		int s32Max = s.s32ColorMode == IS_CM_MONO12 || s.s32ColorMode == IS_CM_SENSOR_RAW12 ? 4095 : BitsPerPixel(s.s32ColorMode) == 16 ? 65535 : 255;
		// brightness: exposure (10 ms give 1), master gain, gain boost; then black level and gamma
		double f64Light = s.f64Exposure / EXPOSURE_DEFAULT * (1 + s.s32MasterGain / 25.0) * (s.s32GainBoost == IS_SET_GAINBOOST_ON ? 2 : 1);
		double f64Black = s.s32BlackLevelMode == IS_AUTO_BLACKLEVEL_ON ? 0 : s.s32BlackLevelOffset / 255.0;
		int[] as32Gains = { s.s32RedGain, s.s32GreenGain, s.s32BlueGain };
		int[][] aas32Lut = new int[4][];        // red, green, blue, grey
		int[][] aas32Hot = new int[4][];
		for (int c = 0; c < 4; c++)
		{
			aas32Lut[c] = new int[256];
			aas32Hot[c] = new int[256];
		}
		for (int v = 0; v < 256; v++)
		{
			for (int c = 0; c < 3; c++)
			{
				double f64Value = v / 255.0 * f64Light * (m_camera.bColor ? s_af64Scene[c] * (1 + as32Gains[c] / 50.0) : s_af64Scene[1]) + f64Black;
				aas32Lut[c][v] = (int)(Math.Pow(Math.Max(0, Math.Min(1, f64Value)), 100.0 / s.s32Gamma) * s32Max + 0.5);
				aas32Hot[c][v] = s32Max;
			}
			aas32Lut[3][v] = (aas32Lut[0][v] + aas32Lut[1][v] + aas32Lut[2][v]) / 3;
			aas32Hot[3][v] = s32Max;
		}

		int s32ScaleX = ScaleX(), s32ScaleY = ScaleY();
		int s32Shift = (int)(m_lFrameCounter * 8 % 256);
		int s32Bytes = target.s32Bits / 8;
		for (int y = 0; y < s.s32AoiHeight; y++)
		{
			byte* pLine = (byte*)target.pMemory + (long)y * target.s32Pitch;
			int s32SensorY = (s.s32AoiY + y) * s32ScaleY;
			for (int x = 0; x < s.s32AoiWidth; x++)
				WritePixel(pLine + x * s32Bytes, s.s32ColorMode, aas32Lut, ((s.s32AoiX + x) * s32ScaleX + s32SensorY + s32Shift) & 0xFF, x, y);
		}
		// hot pixels are saturated unless the sensor or the camera corrects them
		if (s.s32HotPixelMode == 0)
		{
			foreach (Point hot in HotPixels())
			{
				int x = hot.X / s32ScaleX - s.s32AoiX, y = hot.Y / s32ScaleY - s.s32AoiY;
				if (hot.X % s32ScaleX == 0 && hot.Y % s32ScaleY == 0 && x >= 0 && y >= 0 && x < s.s32AoiWidth && y < s.s32AoiHeight)
					WritePixel((byte*)target.pMemory + (long)y * target.s32Pitch + x * s32Bytes, s.s32ColorMode, aas32Hot, 0, x, y);
			}
		}
	}

	/// <summary>One pixel of level s32Level (0..255) through the look-up tables; raw modes in RG/GB order.</summary>
	private static unsafe void WritePixel(byte* pPixel, int s32ColorMode, int[][] aas32Lut, int s32Level, int x, int y)
	{
		int s32Bayer = (y & 1) == 0 ? ((x & 1) == 0 ? 0 : 1) : ((x & 1) == 0 ? 1 : 2);
		switch ((IS_COLOR_MODE)s32ColorMode)
		{
			case IS_COLOR_MODE.IS_CM_BGRA8_PACKED:
				pPixel[3] = 255;
				goto case IS_COLOR_MODE.IS_CM_BGR8_PACKED;
			case IS_COLOR_MODE.IS_CM_BGR8_PACKED:
				pPixel[0] = (byte)aas32Lut[2][s32Level];
				pPixel[1] = (byte)aas32Lut[1][s32Level];
				pPixel[2] = (byte)aas32Lut[0][s32Level];
				break;
			case IS_COLOR_MODE.IS_CM_MONO8: *pPixel = (byte)aas32Lut[3][s32Level]; break;
			case IS_COLOR_MODE.IS_CM_SENSOR_RAW8: *pPixel = (byte)aas32Lut[s32Bayer][s32Level]; break;
			case IS_COLOR_MODE.IS_CM_MONO12:
			case IS_COLOR_MODE.IS_CM_MONO16: *(ushort*)pPixel = (ushort)aas32Lut[3][s32Level]; break;
			case IS_COLOR_MODE.IS_CM_SENSOR_RAW12:
			case IS_COLOR_MODE.IS_CM_SENSOR_RAW16: *(ushort*)pPixel = (ushort)aas32Lut[s32Bayer][s32Level]; break;
		}
	}

	/// <summary>Counters by UEYE_CAPTURE_STATUS: read into UEYE_CAPTURE_STATUS_INFO, or reset.</summary>
	public unsafe int CaptureStatus(uint u32Command, IntPtr pParam, uint u32Size)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		lock (m_lock)
		{
			if (u32Command == (uint)IS_CAPTURE_STATUS_CMD.IS_CAPTURE_STATUS_INFO_CMD_RESET)
			{
				Array.Clear(m_au32CaptureStatus, 0, m_au32CaptureStatus.Length);
				return IS_SUCCESS;
			}
			if (u32Command != (uint)IS_CAPTURE_STATUS_CMD.IS_CAPTURE_STATUS_INFO_CMD_GET || pParam == IntPtr.Zero
				|| u32Size < sizeof(UEYE_CAPTURE_STATUS_INFO))
				return INVALID;
			UEYE_CAPTURE_STATUS_INFO* pInfo = (UEYE_CAPTURE_STATUS_INFO*)pParam;
			uint* pu32Detail = (uint*)&pInfo->CapStatusCnt_Detail;
			uint u32Total = 0;
			for (int i = 0; i < m_au32CaptureStatus.Length; i++)
			{
				pu32Detail[i] = m_au32CaptureStatus[i];
				u32Total += m_au32CaptureStatus[i];
			}
			pInfo->u64CapStatusCnt_Total = u32Total;
		}
		return IS_SUCCESS;
	}

	// ---------- display ----------

	/// <summary>Draws image memory s32MemId into the window hWnd, 1:1 or (FitToWindow) scaled.</summary>
	public int RenderBitmap(int s32MemId, int hWnd, int s32Mode)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		Control window = Control.FromHandle((IntPtr)hWnd);
		if (window == null)
			return INVALID;
		Bitmap bitmap;
		lock (m_lock)
		{
			ImageMemory memory = m_memories.Find(delegate(ImageMemory m) { return m.s32Id == s32MemId; });
			if (memory == null)
				return (int)IS_ERROR_CODE.IS_INVALID_MEMORY_POINTER;
			bitmap = ToBitmap(memory);
		}
		MethodInvoker draw = delegate
		{
			using (Graphics graphics = window.CreateGraphics())
				graphics.DrawImage(bitmap, (s32Mode & (int)DisplayRenderMode.FitToWindow) != 0 ? window.ClientRectangle : new Rectangle(0, 0, bitmap.Width, bitmap.Height));
			bitmap.Dispose();
		};
		if (window.InvokeRequired)
			window.BeginInvoke(draw);
		else
			draw();
		return IS_SUCCESS;
	}

	private unsafe Bitmap ToBitmap(ImageMemory memory)
	{
		Bitmap bitmap = new Bitmap(memory.s32Width, memory.s32Height, PixelFormat.Format24bppRgb);
		BitmapData data = bitmap.LockBits(new Rectangle(0, 0, memory.s32Width, memory.s32Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
		int s32Shift = m_settings.s32ColorMode == IS_CM_MONO12 || m_settings.s32ColorMode == IS_CM_SENSOR_RAW12 ? 4 : 8;
		int s32Bytes = memory.s32Bits / 8;
		for (int y = 0; y < memory.s32Height; y++)
		{
			byte* pSource = (byte*)memory.pMemory + (long)y * memory.s32Pitch;
			byte* pTarget = (byte*)data.Scan0 + y * data.Stride;
			for (int x = 0; x < memory.s32Width; x++, pSource += s32Bytes, pTarget += 3)
			{
				if (s32Bytes >= 3)
				{
					pTarget[0] = pSource[0];
					pTarget[1] = pSource[1];
					pTarget[2] = pSource[2];
				}
				else
					pTarget[0] = pTarget[1] = pTarget[2] = s32Bytes == 1 ? *pSource : (byte)Math.Min(255, *(ushort*)pSource >> s32Shift);
			}
		}
		bitmap.UnlockBits(data);
		return bitmap;
	}
}
