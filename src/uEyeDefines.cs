using System;
using System.Runtime.InteropServices;
using LanteRa.BaseTypes.DeviceDriver;

public partial class uEye
{
	public struct IS_POINT_2D
	{
		public int s32X;
		public int s32Y;
	}

	public struct UEYETIME
	{
		public ushort wYear;
		public ushort wMonth;
		public ushort wDay;
		public ushort wHour;
		public ushort wMinute;
		public ushort wSecond;
		public ushort wMilliseconds;
		/// <summary>
		/// The Size attribute gives this one-byte struct a fixed 10-byte footprint, so the reserved
		/// area occupies 10 bytes at the end of the structure.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size=10, CharSet=CharSet.Ansi)]
		public unsafe struct ReservedBuffer
		{
			public byte FixedElementField;
			
		}
		public uEye.UEYETIME.ReservedBuffer byReserved;
	}
	
	public struct UEYE_AUTO_INFO
	{
		public long AutoAbility;
		public AUTO_BRIGHT_STATUS sBrightCtrlStatus;
		public AUTO_WB_STATUS sWBCtrlStatus;
		public long AShutterPhotomCaps;
		public long AGainPhotomCaps;
		public long AAntiFlickerCaps;
		public long SensorWBModeCaps;
		public string reserved;
	}
	
	/// <summary>Contains the properties of a camera.</summary>
	public struct UEYE_CAMERA_INFO
	{
		public long dwCameraID;
		public long dwDeviceID;
		public long dwSensorID;
		public long dwInUse;
		public string SerNo;
		public string Model;
		public long dwStatus;
		public string dwReserved;
	}
	
	/// <summary>
	/// Sequential ANSI layout is declared here, but uci is a managed array whose length is not tied
	/// to dwCount; callers must keep the two consistent.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi )]
	public struct UEYE_CAMERA_LIST
	{
		public long dwCount;
		
		public UEYE_CAMERA_INFO[] uci;
	}
	
	/// <summary>Capture error codes</summary>
	private enum UEYE_CAPTURE_ERROR : int
	{
		IS_CAPERR_API_NO_DEST_MEM = 162,
		IS_CAPERR_API_CONVERSION_FAILED = 163,
		IS_CAPERR_API_IMAGE_LOCKED = 165,
		IS_CAPERR_DRV_OUT_OF_BUFFERS = 178,
		IS_CAPERR_DRV_DEVICE_NOT_READY = 180,
		IS_CAPERR_USB_TRANSFER_FAILED = 199,
		IS_CAPERR_DEV_TIMEOUT = 214,
		IS_CAPERR_ETH_BUFFER_OVERRUN = 228,
		IS_CAPERR_ETH_MISSED_IMAGES = 229
	}
	
	public struct UEYE_CAPTURE_ERROR_INFO
	{
		public Int64 dwCapErrCnt_Total;
		public byte[] reserved;
		/// <summary>
		/// Detail counters are indexed by capture error code, so the array must be long enough for
		/// the highest code (229) to be read safely.
		/// </summary>
		public Int64[] adwCapErrCnt_Detail;
	}

	/// <summary>
	/// These numeric values must stay identical to UEYE_CAPTURE_ERROR, since code may convert
	/// between them by cast.
	/// </summary>
	public enum UEYE_CAPTURE_STATUS : int
	{
		IS_CAP_STATUS_API_NO_DEST_MEM = 162,
		IS_CAP_STATUS_API_CONVERSION_FAILED = 163,
		IS_CAP_STATUS_API_IMAGE_LOCKED = 165,
		IS_CAP_STATUS_DRV_OUT_OF_BUFFERS = 178,
		IS_CAP_STATUS_DRV_DEVICE_NOT_READY = 180,
		IS_CAP_STATUS_USB_TRANSFER_FAILED = 199,
		IS_CAP_STATUS_DEV_TIMEOUT = 214,
		IS_CAP_STATUS_ETH_BUFFER_OVERRUN = 228,
		IS_CAP_STATUS_ETH_MISSED_IMAGES = 229
	}
	
	public struct UEYE_CAPTURE_STATUS_INFO
	{
		/// <summary>
		/// Declared as UInt32 despite the u64 prefix, which keeps the field four bytes wide ahead
		/// of the reserved block.
		/// </summary>
		public UInt32 u64CapStatusCnt_Total;
		/// <summary>
		/// Size=60 makes this one-byte struct a fixed 60-byte reserved block placed after the total
		/// counter.
		/// </summary>
		[StructLayout( LayoutKind.Sequential, Size=60, CharSet=CharSet.Ansi )]
		public unsafe struct ReservedBuffer
		{
			public byte FixedElementField;
			
		}
		public uEye.UEYE_CAPTURE_STATUS_INFO.ReservedBuffer Reserved;
		/// <summary>
		/// Size=1024 holds 256 UInt32 counters (1024 / 4), though only the first element is
		/// reachable by name.
		/// </summary>
		[StructLayout( LayoutKind.Sequential, Size=1024, CharSet=CharSet.Ansi )]
		public unsafe struct DetailBuffer
		{
			public UInt32 FixedElementField;
			
		}
		public uEye.UEYE_CAPTURE_STATUS_INFO.DetailBuffer CapStatusCnt_Detail;
	}
	
	/// <summary>Contains the properties of a COM port.</summary>
	public struct UEYE_COMPORT_CONFIGURATION
	{
		public int wComportNumber;
	}
	
	public struct UEYE_ETH_ADAPTER_INFO
	{
		public uint dwAdapterID;
		public UEYE_ETH_ETHERNET_CONFIGURATION ethcfg;
		public bool bIsEnabledDHCP;
		public UEYE_ETH_AUTOCFG_IP_SETUP autoCfgIp;
		public bool bIsValidAutoCfgIpRange;
		public uint dwCntDevicesKnown;
		public uint dwCntDevicesPaired;
		public ushort wPacketFilter;
	}
	/// <summary>
	/// All four bytes overlay dwAddr, so by1 is the lowest-order byte of dwAddr on little-endian
	/// Windows; writing either view changes the other.
	/// </summary>
	[StructLayout( LayoutKind.Explicit, CharSet = CharSet.Ansi )]
	public struct UEYE_ETH_ADDR_IPV4
	{
		[FieldOffset( 0 )]
		public byte by1;
		[FieldOffset( 1 )]
		public byte by2;
		[FieldOffset( 2 )]
		public byte by3;
		[FieldOffset( 3 )]
		public byte by4;
		[FieldOffset( 0 )]
		public uint dwAddr;
	}
	
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi )]
	public struct UEYE_ETH_ADDR_MAC
	{
		/// <summary>
		/// The six address octets, marshalled as they are.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValArray, SizeConst = 6 )]
		public byte[] abyOctet;
	}
	
	public struct UEYE_ETH_AUTOCFG_IP_SETUP
	{
		public UEYE_ETH_ADDR_IPV4 ipAutoCfgIpRangeBegin;
		public UEYE_ETH_ADDR_IPV4 ipAutoCfgIpRangeEnd;
	}
	
	public struct UEYE_ETH_DEVICE_INFO
	{	
		public UEYE_ETH_DEVICE_INFO_HEARTBEAT infoDevHeartbeat;
		public UEYE_ETH_DEVICE_INFO_CONTROL infoDevControl;
		public UEYE_ETH_ADAPTER_INFO infoAdapter;
		public UEYE_ETH_DRIVER_INFO infoDriver;
	}
	
	public struct UEYE_ETH_DEVICE_INFO_CONTROL
	{
		public uint dwDeviceID;
		public uint dwControlStatus;
	}
	
	public partial struct IS_DEVICE_INFO_HEARTBEAT
	{
		/// <summary>
		/// These fixed-size byte buffers set field widths by their Size attribute alone; changing a
		/// size shifts every later field in the layout that uses it.
		/// </summary>
		[StructLayout( LayoutKind.Sequential, Size=200, CharSet=CharSet.Ansi )]
		public unsafe struct Buffer200
		{
			public byte FixedElementField;
			
		}
		[StructLayout( LayoutKind.Sequential, Size=24, CharSet=CharSet.Ansi )]
		public unsafe struct Buffer24
		{
			public byte FixedElementField;
			
		}
		[StructLayout( LayoutKind.Sequential, Size=8, CharSet=CharSet.Ansi )]
		public unsafe struct Buffer8
		{
			public byte FixedElementField;
			
		}
		[StructLayout( LayoutKind.Sequential, Size=6, CharSet=CharSet.Ansi )]
		public unsafe struct Buffer6
		{
			public byte FixedElementField;
			
		}
	}
	public struct UEYE_ETH_DEVICE_INFO_HEARTBEAT
	{
		public string abySerialNumber;
		public byte byDeviceType;
		public byte byCameraID;
		public ushort wSensorID;
		public ushort wSizeImgMem_MB;
		public uint dwVerStarterFirmware;
		public uint dwVerRuntimeFirmware;
		public uint dwStatus;
		public ushort wTemperature;
		public ushort wLinkSpeed_Mb;
		public UEYE_ETH_ADDR_MAC macDevice;
		public ushort wComportOffset;
		public UEYE_ETH_IP_CONFIGURATION ipcfgPersistentIpCfg;
		public UEYE_ETH_IP_CONFIGURATION ipcfgCurrentIpCfg;
		public UEYE_ETH_ADDR_MAC macPairedHost;
		public UEYE_ETH_ADDR_IPV4 ipPairedHostIp;
		public UEYE_ETH_ADDR_IPV4 ipAutoCfgIpRangeBegin;
		public UEYE_ETH_ADDR_IPV4 ipAutoCfgIpRangeEnd;
		public string abyUserSpace;
	}
	
	public struct UEYE_ETH_DRIVER_INFO
	{
		public uint dwMinVerStarterFirmware;
		public uint dwMaxVerStarterFirmware;
	}
	
	[StructLayout( LayoutKind.Sequential )]
	public struct UEYE_ETH_ETHERNET_CONFIGURATION
	{
		public UEYE_ETH_IP_CONFIGURATION ipcfg;
		public UEYE_ETH_ADDR_MAC mac;
	}
	
	public struct UEYE_ETH_IP_CONFIGURATION
	{
		public UEYE_ETH_ADDR_IPV4 ipAddress;
		public UEYE_ETH_ADDR_IPV4 ipSubnetmask;
	}
	
	/// <summary>
	/// Each field is UInt64 despite the u32 prefix, so every member is eight bytes wide rather than
	/// four.
	/// </summary>
	public struct RANGE_OF_VALUES_U32
	{
		public UInt64 u32Minimum;
		public UInt64 u32Maximum;
		public UInt64 u32Increment;
		public UInt64 u32Default;
		public UInt64 u32Infinite;
	}
	
	public struct OPENGL_DISPLAY
	{
		public int nWindowID;
		public IntPtr pDisplay;
	}
	
	public struct UEYEIMAGEINFO
	{
		/// <summary>bit mask of the flags (currently only used for timeout info)</summary>
		public int dwFlags;
		
		/// <summary>for future use</summary>
		public byte[] byReserved1;
		
		/// <summary>device timestamp in 0.1 µs steps</summary>
		public UInt64 u64TimestampDevice;
		
		/// <summary>system timestamp</summary>
		public UEYETIME TimestampSystem;
		
		/// <summary>Camera input/output status</summary>
		public int dwIoStatus;
		
		/// <summary>Index of the currently active memory in the AOI sequence</summary>
		public short wAOIIndex;
		
		public short wAOICycle;
		
		/// <summary>running image counter within an acquisition</summary>
		public UInt64 u64FrameNumber;
		
		/// <summary>Number of allocated memory images</summary>
		public int dwImageBuffers;
		
		/// <summary>Number of used memory images</summary>
		public int dwImageBuffersInUse;
		
		/// <summary>for future use</summary>
		public int dwReserved3;
		
		/// <summary>Image height in pixels</summary>
		public int dwImageHeight;
		
		/// <summary>Image width in pixels</summary>
		public int dwImageWidth;
	}

	/// <summary>The KNEEPOINT structure defines one kneepoint for the kneepoint curve. It consists of the x and y position of the kneepoint.</summary>
	public struct KNEEPOINT
	{
		/// <summary>Position of the kneepoint (will always be used together with y position)</summary>
		public double x;

		/// <summary>Position of the kneepoint (will always be used together with x position)</summary>
		public double y;
	}

	/// <summary>The KNEEPOINTARRAY structure defines an array of kneepoints.</summary>
	public struct KNEEPOINTARRAY
	{
		/// <summary>Number of kneepoints actually used</summary>
		public int NumberOfUsedKneepoints;

		/// <summary>Array of KNEEPOINT structures</summary>
		public KNEEPOINT[] Kneepoint;

	}

	/// <summary>The KNEEPOINTINFO structure contains information about a kneepoint curve and the number of kneepoints supported by the camera.</summary>
	public struct KNEEPOINTINFO
	{
		/// <summary>Maximal number of supported kneepoints.</summary>
		public Int32 NumberOfSupportedKneepoints;

		/// <summary>Number of kneepoints actually used.</summary>
		public Int32 NumberOfUsedKneepoints;

		/// <summary>Minimum for the X values</summary>
		public double MinValueX;

		/// <summary>Maximum for the X values</summary>
		public double MaxValueX;

		/// <summary>Minimum for the Y values</summary>
		public double MinValueY;

		/// <summary>Maximum for the Y values</summary>
		public double MaxValueY;

		/// <summary>The kneepoints defined as default</summary>
		public KNEEPOINT[] DefaultKneepoint;
		
		/// <summary>Reserved</summary>
		public Int32[] Reserved;
	}
	
	public struct SENSORINFO
	{
		public int SensorID;
		public string strSensorName;
		public byte nColorMode;
		public int nMaxWidth;
		public int nMaxHeight;
		public bool bMasterGain;
		public bool bRGain;
		public bool bGGain;
		public bool bBGain;
		public bool bGlobShutter;
		public ushort wPixelSize;
		public string reserved;
	}
	
	/// <summary>Information about the sensor scaler</summary>
	public struct SENSORSCALERINFO
	{	
		///<summary>current scaler mode</summary>
		public int nCurrMode;
		
		/// <summary>number of steps between min and max</summary>
		public int nNumberOfSteps;
		
		/// <summary>stepping between one factor and the next</summary>
		public double dblFactorIncrement;
		
		///<summary>minimum possible scaler factor</summary>
		public double dblMinFactor;
		
		/// <summary>maximum possible scaler factor</summary>
		public double dblMaxFactor;
		
		/// <summary>current scaler factor</summary>
		public double dblCurrFactor;
		
		/// <summary>for future use</summary>
		public byte[] bReserved;
	}
	
	public struct REVISIONINFO
	{
		public int size;
		public int Sensor;
		public int Cypress;
		/// <summary>
		/// Blackfin is eight bytes wide while its neighbours are four, which shifts the offset of
		/// every later field.
		/// </summary>
		public Int64 Blackfin;
		public int DspFirmware;
		public int USB_Board;
		public int Sensor_Board;
		public int Processing_Board;
		public int Memory_Board;
		public int Housing;
		public int Filter;
		public int Timing_Board;
		public int Product;
		public string reserved;
	}
	
	public struct IS_RECT
	{
		public int s32X;
		public int s32Y;
		public int s32Width;
		public int s32Height;
	}
	
	public struct IS_RANGE_S32
	{
		public int s32Min;
		public int s32Max;
		public int s32Inc;
	}
	
	public struct IS_SIZE_2D
	{
		public int s32Width;
		public int s32Height;
	}
	
}
