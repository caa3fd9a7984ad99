/*
 * Holds a camera's settings as one tree of plain objects that XmlSerializer can write to XML and
 * read back. CCameraParameters is the root, and each of its read/write properties wraps one
 * sub-object created by a field initializer, so a new instance never starts with a null branch.
 * CreateInstance builds such a tree from XML text. The sub-classes are flat public fields, which
 * the serializer maps one-to-one to child elements. Nothing here validates values or talks to a
 * camera.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace LanteRa.DeviceDriver.uEyeDriver.Low_Level_Classes
{
  /// <summary>
  /// Root object for XML round-trips. XmlSerializer uses the implicit public parameterless
  /// constructor and reads and writes every public read/write property below, including IsOpen, so
  /// that flag travels in the XML along with the settings.
  /// </summary>
  public class CCameraParameters
  {
    #region members

    /// <summary>
    /// Each branch is created eagerly. When deserialized XML lacks an element, the serializer
    /// leaves this default object in place rather than null, though a setter can still assign null
    /// later.
    /// </summary>
    private CCameraInfo m_CamInfo = new CCameraInfo();
    private CRevisionInfo m_RevInfo = new CRevisionInfo();
    private CImageFormat m_ImageFormat= new CImageFormat();
    private CScalarPropertys m_ScalarProperty= new CScalarPropertys();
    private CSize m_Size = new CSize();
    private CTrigger m_Trigger = new CTrigger();
    private CTiming m_Timing = new CTiming();
    private CWhitebalance m_Whitebalance = new CWhitebalance();
    private CIO m_IO = new CIO();
    private CCorrection m_Correction = new CCorrection();
    private CAquisitionMode m_DigitizeModus = new CAquisitionMode();
    private CVerticalAOIMergeMode m_VerticalAOIMergeMode = new CVerticalAOIMergeMode();
    /// <summary>
    /// Starts false, but it is serialized like the settings, so XML that contains it restores
    /// whatever value was saved.
    /// </summary>
    private bool m_IsOpen=false;
    #endregion

    #region create-objects
    /// <summary>
    /// Parses strXmlSettings into a full tree. Any failure inside the try, such as malformed XML or
    /// a root element that does not match this type, is swallowed and reported only as a null
    /// return, so callers must check for null. A null string throws from the StringReader
    /// constructor, which sits before the try, so that case is not turned into null.
    /// </summary>
    public static CCameraParameters CreateInstance(string strXmlSettings)
    {
      CCameraParameters camera = null;
      StringReader reader = new StringReader(strXmlSettings);
      try
      {
        // Because the serializer is built inside the try, a failure to create it for this type
        // also ends in a null result.
        XmlSerializer formatter = new XmlSerializer(typeof(CCameraParameters));
        camera = (CCameraParameters)formatter.Deserialize(reader);
      }
      catch (Exception)
      {
        camera = null;
      }
      finally
      {
        // Runs on success and on failure, so the reader is released either way.
        reader.Close();
      }
      return camera;
    }
    #endregion

    #region functionality

    #region properties

    public CCameraInfo CameraInfo
    {
      get { return m_CamInfo; }
      set { this.m_CamInfo = value; }
    }

    public CRevisionInfo RevInfo
    {
      get { return m_RevInfo; }
      set { this.m_RevInfo = value; }
    }

    public CImageFormat ImageFormat
    {
      get { return m_ImageFormat; }
      set { this.m_ImageFormat = value; }
    }

    public CScalarPropertys ScalarProperty
    {
      get { return m_ScalarProperty; }
      set { this.m_ScalarProperty = value; }
    }

    public CSize Size
    {
      get { return m_Size; }
      set { this.m_Size = value; }
    }

    public CTrigger Trigger
    {
      get { return m_Trigger; }
      set { this.m_Trigger = value; }
    }

    public CTiming Timing
    {
      get { return m_Timing; }
      set { this.m_Timing = value; }
    }

    public CWhitebalance Whitebalance
    {
      get { return m_Whitebalance; }
      set { this.m_Whitebalance = value; }
    }

    public CIO IO
    {
      get { return m_IO; }
      set { this.m_IO = value; }
    }

    public CCorrection Correction
    {
      get { return m_Correction; }
      set { this.m_Correction = value; }
    }

    public CAquisitionMode DigitizeModus
    {
      get { return m_DigitizeModus; }
      set { this.m_DigitizeModus = value; }
    }

    public CVerticalAOIMergeMode VerticalAOIMergeMode
    {
      get { return m_VerticalAOIMergeMode; }
      set { this.m_VerticalAOIMergeMode = value; }
    }

    public bool IsOpen
    {
      get { return m_IsOpen; }
      set { this.m_IsOpen = value; }
    }
    #endregion

    #endregion
  }
  #region sub-classes

    #region Camera-Info

  /// <summary>
  /// Identity and frame-size data as plain public fields. The strings default to null, and
  /// XmlSerializer omits null fields when writing, so an unset serial number produces no element.
  /// </summary>
  public class CCameraInfo
  {
    public string strSerialNumber = null;
    public string strTypeName = null;
    public Int32 s32FrameSizeX = 0;
    public Int32 s32FrameSizeY = 0;
    public Int64 s64uEyeCameraID = 0;
    public Int64 s64uEyeSensorID = 0;
    public Int64 s64uEyeDeviceID = 0;
    public int s32Hersteller = 0;
    public bool bShutterType = false;
  }

    #endregion

    #region Revision
  /// <summary>
  /// All fields are numeric, and s64Blackfin is the only 64-bit one, so its XML value may exceed
  /// the int range the other fields accept.
  /// </summary>
  public class CRevisionInfo
  {
    public int s32Size = 0;
    public int s32Sensor = 0;
    public int s32Cypress = 0;
    public long s64Blackfin = 0;
    public int s32DspFirmware = 0;
    public int s32USB_Board = 0;
    public int s32Sensor_Board = 0;
    public int s32Processing_Board = 0;
    public int s32Memory_Board = 0;
    public int s32Housing = 0;
    public int s32Filter = 0;
    public int s32Timing_Board = 0;
    public int s32Product = 0;
  }
    #endregion

    #region ImageFormat

  /// <summary>
  /// Flat record of a format name and numeric codes; nothing here ties s32FormatID to the other
  /// codes.
  /// </summary>
  public class CImageFormat
  {
    public string sFormatName = null;
    public int s32Pixelformat = 0;
    public int s32Imageformat = 0;
    public int s32ColorMode = 0;
    public int s32FormatID = 0;
   }

    #endregion

    #region Scalarpropertys

  public class CScalarPropertys
  {
    public int s32MasterGain = 0;
    public int s32RedGain = 0;
    public int s32GreenGain = 0;
    public int s32BlueGain = 0;
    public int s32GainBoost = 0;
    public int s32BlacklevelOffset = 0;
    public int s32BlacklevelMode = 0;
    public int s32WhiteBalance = 0;
    public int s32Gamma = 0;
    public int s32EdgeEnhancement = 0;
    public int s32Farbtemperatur = 0;
  }

    #endregion

    #region SizeConfiguration

  public class CSize
  {
    public int s32XPosAOI = 0;
    public int s32YPosAOI = 0;
    public int s32WidthAOI = 0;
    public int s32HeightAOI = 0;
    public int s32Subsampling_Horizontal = 0;
    public int s32Subsampling_Vertikal = 0;
    public int s32Subsampling_Mode = 0;
    public int s32Binning_Horizontal = 0;
    public int s32Binning_Vertikal = 0;
    public int s32Binning_Mode = 0;
  }

    #endregion

    #region TriggerConfiguration
  public class CTrigger
  {
    public int s32Timeout = 0;
    public int s32ExternalTrigger = 0;
    public int s32TriggerDelay = 0;
  }

    #endregion

    #region TimingConfiguration
  /// <summary>
  /// Each quantity is stored as a current, minimum and maximum field side by side. Nothing here
  /// keeps the current value inside its bounds, so readers that depend on that must check it
  /// themselves.
  /// </summary>
  public class CTiming
  {
    public int s32Pixelclock = 0;
    public int s32MinPixelclock = 0;
    public int s32MaxPixelclock = 0;
    public Double f64Exposure = 0;
    public Double f64MinExposure = 0;
    public Double f64MaxExposure = 0;
    public Double f64Framerate = 0;
    public Double f64MinFramerate = 0;
    public Double f64MaxFramerate = 0;
  }

    #endregion

    #region WhiteBalanceConfiguration
  public class CWhitebalance
  {
    public int s32RedOffset = 0;
    public int s32BlueOffset = 0;
    public int s32MinimumGain = 0;
    public int s32MaximumGain = 0;
    public int s32Speed = 0;
    public int s32Hysteresis = 0;
    public int s32Skipframes = 0;
    public UInt32 u32Mode = 0;
    public UInt32 u32Type = 0;
    public UInt32 u32Kelvin = 0;
  }

    #endregion

    #region IOConfiguration
  public class CIO
  {
    public UInt32 u32FlashMode = 0;
    public int u32CurrentFlashDelay = 0;
    public UInt32 u32CurrentFlashDuration = 0;
    public int u32CurrentFlashDurationAuto = 0;
  }

    #endregion

    #region CorrectionConfiguration
  public class CCorrection
  {
    public int s32HotpixelMode = 0;
  }

    #endregion

    #region AquisitionMode

  /// <summary>
  /// bFrame_Ready, s32ConnectionState and s32Frame_Error are serialized like every other public
  /// field, so saved XML carries whatever values they held at save time.
  /// </summary>
  public class CAquisitionMode
  {
    public bool bFreeRun = false;
    public bool bFrame_Ready = false;
    public int s32ConnectionState = 0;
    public int s32Frame_Error = 0;
  }

    #endregion

    #region VerticalAOIMergeMode

  public class CVerticalAOIMergeMode
  {
    public int s32Vamm = 0;
  }

    #endregion
  #endregion
}
