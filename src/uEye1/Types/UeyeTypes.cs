using System;


namespace uEye1.Types
{
  /// <summary>
  /// Structure for holding imageformat information
  /// </summary>
  public struct ImageFormatInfo
  {
    private Int32 m_s32FormatId;
    /// <summary>
    /// A default instance leaves this field zero-initialised and the format name null.
    /// </summary>
    private Size<Int32> m_Size;
    private Point<Int32> m_Position;
    private uEye1.Defines.CaptureMode m_captureMode;
    private uEye1.Defines.BinningMode m_binningMode;
    private uEye1.Defines.SubsamplingMode m_subsamplingMode;
    private String m_strFormatName;
    private Double m_f64SensorScalerFactor;

    /// <summary>
    /// Gets the format identifier.
    /// </summary>
    /// <value>
    /// The format identifier.
    /// </value>
    public Int32 FormatID
    {
      get { return this.m_s32FormatId; }
      set { this.m_s32FormatId = value; }
    }

    /// <summary>
    /// Gets the size.
    /// </summary>
    /// <value>
    /// The size.
    /// </value>
    public Size<Int32> Size
    {
      get { return this.m_Size; }
      set { this.m_Size = value; }
    }

    /// <summary>
    /// Gets the position.
    /// </summary>
    /// <value>
    /// The position.
    /// </value>
    public Point<Int32> Position
    {
      get { return this.m_Position; }
      set { this.m_Position = value; }
    }

    /// <summary>
    /// Gets the capture mode.
    /// </summary>
    /// <value>
    /// The capture mode.
    /// </value>
    public uEye1.Defines.CaptureMode CaptureMode
    {
      get { return this.m_captureMode; }
      set { this.m_captureMode = value; }
    }

    /// <summary>
    /// Gets the binning mode.
    /// </summary>
    /// <value>
    /// The binning mode.
    /// </value>
    public uEye1.Defines.BinningMode BinningMode
    {
      get { return this.m_binningMode; }
      set { this.m_binningMode = value; }
    }

    /// <summary>
    /// Gets the subsampling mode.
    /// </summary>
    /// <value>
    /// The subsampling mode.
    /// </value>
    public uEye1.Defines.SubsamplingMode SubsamplingMode
    {
      get { return this.m_subsamplingMode; }
      set { this.m_subsamplingMode = value; }
    }

    /// <summary>
    /// Gets the name of the format.
    /// </summary>
    /// <value>
    /// The name of the format.
    /// </value>
    public String FormatName
    {
      get { return this.m_strFormatName; }
      set { this.m_strFormatName = value; }
    }

    /// <summary>
    /// Gets the sensor scaler factor.
    /// </summary>
    /// <value>
    /// The sensor scaler factor.
    /// </value>
    public Double SensorScalerFactor
    {
      get { return this.m_f64SensorScalerFactor; }
      set { this.m_f64SensorScalerFactor = value; }
    }
  }

  /// <summary>
  /// Structure for holding Camera information
  /// </summary>
  public struct CameraInformation
  {
    private Int64 m_s64CameraID;
    private Int64 m_s64DeviceID;
    private Int64 m_s64SensorID;
    /// <summary>
    /// Despite the s64 prefix, this field is a bool and backs InUse.
    /// </summary>
    private bool m_s64InUse;
    private String m_strSerNo;
    private String m_strModel;
    /// <summary>
    /// Kept as a 64-bit integer, so it can hold the raw status word as it is.
    /// </summary>
    private Int64 m_s64Status;

    /// <summary>
    /// Gets the camera identifier.
    /// </summary>
    /// <value>
    /// The camera identifier.
    /// </value>
    public Int64 CameraID
    {
      get { return this.m_s64CameraID; }
      set { this.m_s64CameraID = value; }
    }

    /// <summary>
    /// Gets the device identifier.
    /// </summary>
    /// <value>
    /// The device identifier.
    /// </value>
    public Int64 DeviceID
    {
      get { return this.m_s64DeviceID; }
      set { this.m_s64DeviceID = value; }
    }

    /// <summary>
    /// Gets the sensor identifier.
    /// </summary>
    /// <value>
    /// The sensor identifier.
    /// </value>
    public Int64 SensorID
    {
      get { return this.m_s64SensorID; }
      set { this.m_s64SensorID = value; }
    }

    /// <summary>
    /// Gets the in use.
    /// </summary>
    /// <value>
    /// The in use.
    /// </value>
    public bool InUse
    {
      get { return this.m_s64InUse; }
      set { this.m_s64InUse = value; }
    }

    /// <summary>
    /// Gets the serial number.
    /// </summary>
    /// <value>
    /// The serial number.
    /// </value>
    public String SerialNumber
    {
      get { return this.m_strSerNo; }
      set { this.m_strSerNo = value; }
    }

    /// <summary>
    /// Gets the model.
    /// </summary>
    /// <value>
    /// The model.
    /// </value>
    public String Model
    {
      get { return this.m_strModel; }
      set { this.m_strModel = value; }
    }

    /// <summary>
    /// Gets the status.
    /// </summary>
    /// <value>
    /// The status.
    /// </value>
    public Int64 Status
    {
      get { return this.m_s64Status; }
      set { this.m_s64Status = value; }
    }
  }
}
