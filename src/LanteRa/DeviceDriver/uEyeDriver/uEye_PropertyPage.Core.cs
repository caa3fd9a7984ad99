/*
 * Builds the camera property form and fills its controls from the device. The constructor looks up
 * the device and the shared camera parameters, reads the sensor limits, registers the window
 * handle through EnableMessage and renders a first preview, then runs InitializePropertys followed
 * by UpdatePropertys. InitializePropertys calls a fixed sequence of Initialize_* methods while
 * m_bInitialize is set; each one asks the camera about a feature and sets Enabled, Checked, ranges
 * or selections. Raw camera calls pass addresses of stack locals or pinned buffers with explicit
 * sizes, and their return codes go into the shared m_s32Ret. Initialize_ImageFormat parses the
 * camera's format list into FormatInfoList and the combo box, and two helpers read format records
 * and the current AOI and return an int flag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using uEye1;
using LanteRa.DeviceDriver.uEyeDriver.Low_Level_Classes;

namespace LanteRa.DeviceDriver.uEyeDriver
{
    /// <summary>
    ///    Property page for the camera settings.
    /// </summary>
    public partial class uEye_PropertyPage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parameter set taken from uEyeDeviceDriver in the constructor; the constructor writes the
        /// camera name and serial number into it and Initialize_ImageFormat reads the stored format
        /// name from it.
        /// </summary>
        private LanteRa.DeviceDriver.uEyeDriver.Low_Level_Classes.CCameraParameters m_CameraParameters;
        /// <summary>
        /// Device wrapper for the id given to the constructor; every camera call in this form goes
        /// through its Get_uEyeObject().
        /// </summary>
        private LanteRa.DeviceDriver.uEyeDriver.uEyeDevice m_device;

        private System.Windows.Forms.Button Ok_Button;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage ImageParameter;
        private System.Windows.Forms.TabPage ImageFormat;
        private System.Windows.Forms.TabPage AOI;
        private System.Windows.Forms.TabPage Trigger;
        private System.Windows.Forms.TabPage Timing;
        private System.Windows.Forms.TabPage CameraInfo;
        private System.Windows.Forms.TabPage Miscellaneous;
        private System.Windows.Forms.Label LblBlacklevelOffset;
        private System.Windows.Forms.TrackBar SliderBlacklevelOffset;
        private System.Windows.Forms.ListBox CameraInfo_ListBox;
        private System.Windows.Forms.TrackBar SliderBlueGain;
        private System.Windows.Forms.PictureBox uEye_PictureBox;
        private System.Windows.Forms.RadioButton Color_RGB32_RadioButton;
        private System.Windows.Forms.RadioButton Color_RGB24_RadioButton;
        private System.Windows.Forms.RadioButton Mono_Y8_RadioButton;
        private System.Windows.Forms.RadioButton Mono_Y12_RadioButton;
        private System.Windows.Forms.RadioButton Mono_Y16_RadioButton;
        private System.Windows.Forms.TrackBar SliderPosY;
        private System.Windows.Forms.TrackBar SliderPosX;
        private System.Windows.Forms.TrackBar SliderHeight;
        private System.Windows.Forms.TrackBar SliderWidth;
        private System.Windows.Forms.Label LblPoxY;
        private System.Windows.Forms.Label LblPoxX;
        private System.Windows.Forms.Label LblHeight;
        private System.Windows.Forms.Label LblWidth;
        private System.Windows.Forms.CheckBox CheckShowOnlyAOI;
        private System.Windows.Forms.TrackBar SliderExposureTime;
        private System.Windows.Forms.TrackBar SliderFramerate;
        private System.Windows.Forms.Label LblExposureTime;
        private System.Windows.Forms.Label LblFramerate;
        private System.Windows.Forms.Label LblPixelclock;
        private System.Windows.Forms.TrackBar Slider_Pixelclock;
        private System.Windows.Forms.Label LblTriggerTimeout;
        private System.Windows.Forms.NumericUpDown EditTriggerTimeout;
        private System.Windows.Forms.NumericUpDown EditBlacklevelOffset;
        private System.Windows.Forms.NumericUpDown EditPosY;
        private System.Windows.Forms.NumericUpDown EditPosX;
        private System.Windows.Forms.NumericUpDown EditHeight;
        private System.Windows.Forms.NumericUpDown EditWidth;
        private System.Windows.Forms.NumericUpDown EditBlueGain;
        private System.Windows.Forms.NumericUpDown EditGreenGain;
        private System.Windows.Forms.NumericUpDown EditRedGain;
        private System.Windows.Forms.NumericUpDown EditMasterGain;
        private System.Windows.Forms.CheckBox CheckGainBoost;
        private System.Windows.Forms.Label LblBlueGain;
        private System.Windows.Forms.Label LblGreenGain;
        private System.Windows.Forms.Label LblRedGain;
        private System.Windows.Forms.TrackBar SliderRedGain;
        private System.Windows.Forms.TrackBar SliderGreenGain;
        private System.Windows.Forms.TrackBar SliderMasterGain;
        private System.Windows.Forms.Label Verstaerkung_MasterGain_label;
        private System.Windows.Forms.NumericUpDown EditGamma;
        private System.Windows.Forms.TrackBar SliderGamma;
        private System.Windows.Forms.CheckBox CheckEdgeEnhancement;
        private System.Windows.Forms.Label LblVertikalSubsampling;
        private System.Windows.Forms.Label LblHorizontalSubsampling;
        private System.Windows.Forms.Label LblSubsampling;
        private System.Windows.Forms.ComboBox ComboVertikalSubsampling;
        private System.Windows.Forms.ComboBox ComboHorizontalSubsampling;
        private System.Windows.Forms.Label LblVerticalBinning;
        private System.Windows.Forms.Label LblHorizontalBinning;
        private System.Windows.Forms.Label LblBinning;
        private System.Windows.Forms.ComboBox ComboVerticalBinning;
        private System.Windows.Forms.ComboBox ComboHorizontalBinning;
        private System.Windows.Forms.TrackBar SliderEdgeEnhancement;
        private System.Windows.Forms.NumericUpDown EditEdgeEnhancement;
        private System.Windows.Forms.TrackBar SliderTriggerdelay;
        private System.Windows.Forms.Label LblTriggerDelay;
        private System.Windows.Forms.NumericUpDown EditTriggerdelay;
        private System.Windows.Forms.CheckBox CheckTriggerDelay;
        private System.Windows.Forms.CheckBox CheckGamma;
        private System.Windows.Forms.GroupBox GrpTrigger;
        private System.Windows.Forms.GroupBox GrpColorGain;
        private System.Windows.Forms.GroupBox GrpMasterGain;
        private System.Windows.Forms.GroupBox GrpFormat;
        private System.Windows.Forms.GroupBox GrpAOI;
        private System.Windows.Forms.GroupBox GrpTiming;
        private System.Windows.Forms.GroupBox GrpGamma;
        private System.Windows.Forms.GroupBox GrpEdgeEnhancement;
        private System.Windows.Forms.Label LblMasterGainMin;
        private System.Windows.Forms.Label LblMasterGainMax;
        private System.Windows.Forms.Label LblBlacklevelOffsetMin;
        private System.Windows.Forms.Label LblBlacklevelOffsetMax;
        private System.Windows.Forms.Label LblRedGainMin;
        private System.Windows.Forms.Label LblRedGainMax;
        private System.Windows.Forms.Label LblGreenGainMin;
        private System.Windows.Forms.Label LblGreenGainMax;
        private System.Windows.Forms.Label LblBlueGainMin;
        private System.Windows.Forms.Label LblBlueGainMax;
        private System.Windows.Forms.Label LblEdgeEnhancementMin;
        private System.Windows.Forms.Label LblEdgeEnhancementMax;
        private System.Windows.Forms.Label LblGammaMin;
        private System.Windows.Forms.Label LblGammaMax;
        private System.Windows.Forms.Label LblWidthMin;
        private System.Windows.Forms.Label LblWidthMax;
        private System.Windows.Forms.Label LblHeightMin;
        private System.Windows.Forms.Label LblHeightMax;
        private System.Windows.Forms.Label LblPosXMin;
        private System.Windows.Forms.Label LblPoxXMax;
        private System.Windows.Forms.Label LblPosYMin;
        private System.Windows.Forms.Label LblPosYMax;
        private System.Windows.Forms.Label LblTriggerDelayMin;
        private System.Windows.Forms.Label LblTriggerDelayMax;
        private System.Windows.Forms.Label LblPixelclockMin;
        private System.Windows.Forms.Label LblPixelclockMax;
        private System.Windows.Forms.Label LblFramerateMin;
        private System.Windows.Forms.Label LblFramerateMax;
        private System.Windows.Forms.Label LblExposureTimeMin;
        private System.Windows.Forms.Label LblExposureTimeMax;
        private System.Windows.Forms.ListBox listBoxErrorState;
        private System.Windows.Forms.GroupBox Pixelformat_GroupBox;
        private System.Windows.Forms.RadioButton RawBayerY16_RadioButton;
        private System.Windows.Forms.RadioButton RawBayerY8_RadioButton;
        private System.Windows.Forms.RadioButton RawBayerY12_RadioButton;
        private System.Windows.Forms.Label LblTriggerTimeoutMax;
        private System.Windows.Forms.RadioButton RadioRisingEdge;
        private System.Windows.Forms.Label LblTriggerTimeoutMin;
        private System.Windows.Forms.RadioButton RadioFallingEdge;
        private System.Windows.Forms.TrackBar SliderTriggerTimeout;
        private System.Windows.Forms.RadioButton RadioSoftwareTrigger;
        private System.Windows.Forms.RadioButton RadioTriggerOff;
        private System.Windows.Forms.PictureBox Preview_Window;
        private System.Windows.Forms.Button Start_Stop_Preview;
        private System.Windows.Forms.Label Preview;
        private System.Windows.Forms.CheckBox CheckBox_Bl_Automatic;
        private System.Windows.Forms.GroupBox Hotpixel_GroupBox;
        private System.Windows.Forms.CheckBox Sensor_Hotpixelkorrektur_CheckBox;
        private System.Windows.Forms.CheckBox Hotpixelkorrektur_CheckBox;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox WhiteBalance_groupBox;
        private System.Windows.Forms.Label Label_AWB_Blue_offset_max;
        private System.Windows.Forms.Label Label_AWB_Blue_offset_min;
        private System.Windows.Forms.Label Label_AWB_Red_offset_max;
        private System.Windows.Forms.Label Label_AWB_Red_offset_min;
        private System.Windows.Forms.Label Label_AWB_Red_offset;
        private System.Windows.Forms.TrackBar Slider_AWB_Red_offset;
        private System.Windows.Forms.Label Label_AWB_Blue_offset;
        private System.Windows.Forms.TrackBar Slider_AWB_Blue_offset;
        private System.Windows.Forms.CheckBox CheckBox_AWB_RunOnce;
        private System.Windows.Forms.ComboBox ComboBox_AWB_Mode_AWB;
        private System.Windows.Forms.ComboBox ComboBox_AWB_Kelvin;
        private System.Windows.Forms.Label Label_AWB_Minimum_gain_max;
        private System.Windows.Forms.Label Label_AWB_Minimum_gain_min;
        private System.Windows.Forms.Label Label_AWB_Minimum_gain;
        private System.Windows.Forms.TrackBar Slider_AWB_Minimum_gain;
        private System.Windows.Forms.Label Label_AWB_Maximum_gain_max;
        private System.Windows.Forms.Label Label_AWB_Maximum_gain_min;
        private System.Windows.Forms.Label Label_AWB_Maximum_gain;
        private System.Windows.Forms.TrackBar Slider_AWB_Maximum_gain;
        private System.Windows.Forms.Label Label_AWB_Hysteresis_max;
        private System.Windows.Forms.Label Label_AWB_Hysteresis_min;
        private System.Windows.Forms.Label Label_AWB_Hysteresis;
        private System.Windows.Forms.TrackBar Slider_AWB_Hysteresis;
        private System.Windows.Forms.Label Label_AWB_Skipframes_max;
        private System.Windows.Forms.Label Label_AWB_Skipframes_min;
        private System.Windows.Forms.Label Label_AWB_Skipframes;
        private System.Windows.Forms.TrackBar Slider_AWB_Skipframes;
        private System.Windows.Forms.Label Label_AWB_Speed_max;
        private System.Windows.Forms.Label Label_AWB_Speed_min;
        private System.Windows.Forms.Label Label_AWB_Speed;
        private System.Windows.Forms.TrackBar Slider_AWB_Speed;
        private System.Windows.Forms.NumericUpDown NumericUpDown_AWB_Blue_offset;
        private System.Windows.Forms.NumericUpDown NumericUpDown_AWB_Red_offset;
        private System.Windows.Forms.NumericUpDown NumericUpDown_AWB_Skipframes;
        private System.Windows.Forms.NumericUpDown NumericUpDown_AWB_Hysteresis;
        private System.Windows.Forms.NumericUpDown NumericUpDown_AWB_Speed;
        private System.Windows.Forms.NumericUpDown NumericUpDown_AWB_Maximum_gain;
        private System.Windows.Forms.NumericUpDown NumericUpDown_AWB_Minimum_gain;
        private System.Windows.Forms.DomainUpDown DomainUpDown_Pixelclock;
        private System.Windows.Forms.NumericUpDown NumericUpDown_Framerate;
        private System.Windows.Forms.NumericUpDown NumericUpDown_Exposure;
        private System.Windows.Forms.CheckBox CheckBox_LongTimeExposure;
        private System.Windows.Forms.ComboBox ComboBox_ImageFormat;
        private System.Windows.Forms.TabPage IO;
        private System.Windows.Forms.RadioButton IO_Flash_Off_RadioButton;
        private System.Windows.Forms.RadioButton IO_Flash_Constant_High_RadioButton;
        private System.Windows.Forms.RadioButton IO_Flash_Constant_Low_RadioButton;
        private System.Windows.Forms.RadioButton IO_Flash_PWM_RadioButton;
        private System.Windows.Forms.RadioButton IO_Flash_Low_Active_RadioButton;
        private System.Windows.Forms.RadioButton IO_Flash_High_Active_RadioButton;
        private System.Windows.Forms.Label LblFlashDelay;
        private System.Windows.Forms.NumericUpDown IO_Flash_Duration_NumericUpDown;
        private System.Windows.Forms.Label IO_Flash_Duration_Max_Label;
        private System.Windows.Forms.Label IO_Flash_Duration_Min_Label;
        private System.Windows.Forms.TrackBar IO_Flash_Duration_Slider;
        private System.Windows.Forms.Label LblFlashDuration;
        private System.Windows.Forms.NumericUpDown IO_Flash_Delay_NumericUpDown;
        private System.Windows.Forms.Label IO_Flash_Delay_Max_Label;
        private System.Windows.Forms.Label IO_Flash_Delay_Min_Label;
        private System.Windows.Forms.TrackBar IO_Flash_Delay_Slider;
        private System.Windows.Forms.CheckBox IO_Flash_Duration_Auto_Checkbox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox ComboBox_AWB_Mode_ImageParameter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Button_Software_Trigger_Preview;
        private System.Windows.Forms.Label LblFrames;
        private System.Windows.Forms.Label LblDisplayed;
        private System.Windows.Forms.Label LblMissed;
        private System.Windows.Forms.Label LblFailed;

        /// <summary>
        /// GetDevice must return a device for this id, because a null result makes the first
        /// Get_uEyeObject() call below throw NullReferenceException.
        /// </summary>
        public uEye_PropertyPage(int s32TempDeviceId_NC60)  //konstruktor
        {
            m_device = null;
            m_device = LanteRa.DeviceDriver.uEyeDriver.uEyeDeviceDriver.GetDevice(s32TempDeviceId_NC60);
            m_CameraParameters = LanteRa.DeviceDriver.uEyeDriver.uEyeDeviceDriver.CameraParameters;

            uEye uEyeObject = new uEye();
            // InitializeComponent creates the controls before anything touches them and before
            // this.Handle is read below.
            InitializeComponent();
            this.Text = "uEye Property Page";

            // Get sensor info
            m_sensorInfo = new uEye.SENSORINFO();
            // Width and height start at the sensor's maximum size reported in SENSORINFO.
            m_s32Ret = m_device.Get_uEyeObject().GetSensorInfo(ref m_sensorInfo);
            m_s32Width = m_sensorInfo.nMaxWidth;
            m_s32Height = m_sensorInfo.nMaxHeight;

            // Camera Info
            m_CameraParameters.CameraInfo.strTypeName = m_device.m_strCameraName;
            // The name and serial number are copied from fields on the device rather than queried
            // from the camera here.
            m_CameraParameters.CameraInfo.strSerialNumber = m_device.m_strCameraSerNo;

            // Reading this.Handle creates the window handle if it does not exist yet; it is passed
            // to EnableMessage for two message ids.
            m_s32Ret = m_device.Get_uEyeObject().EnableMessage(0, this.Handle.ToInt32());
            m_s32Ret = m_device.Get_uEyeObject().EnableMessage(3, this.Handle.ToInt32());

            // The preview is rendered before the property controls are initialized and updated.
            m_s32Ret = this.Preview_RenderImage();

            // Initialize the PropertyPage
            InitializePropertys();

            // Update the PropertyPage
            UpdatePropertys();
        }

        private System.Threading.Thread m_tRunOnce;
        private bool m_bHorizontalBinningClicked;
        private bool m_bVertikalBinningClicked;
        private bool m_bHorizontalSubsamplingClicked;
        private bool m_bVertikalSubsamplingClicked;
        private bool m_bLive;
        private bool m_bPreviewClicked;
        private int m_s32MemId;                                 //letzte erfolgreich erstellte Bildspeicher-ID
        private int m_s32FrameCount;
        private int m_s32TransferFailed;
        private IntPtr m_pMemory;

        private int m_s32tTimeout;
        private int m_s32tTriggerLost;
        private int m_s32tCaptureOK;

        private int m_s32SubSampHoriz;
        private int m_s32SubSampVert;

        private int m_s32HorizontalSubsamplingCurrentFactor;
        private int m_s32HorizontalSubsamplingNewFactor;

        private int m_s32VertikalSubsamplingCurrentFactor;
        private int m_s32VertikalSubsamplingNewFactor;

        private int m_s32BinningHoriz;
        private int m_s32BinningVert;
        private int m_s32Binning;

        private int m_s32HorizontalBinningCurrentFactor;
        private int m_s32HorizontalBinningNewFactor;

        private int m_s32VertikalBinningCurrentFactor;
        private int m_s32VertikalBinningNewFactor;

        private int m_f64PixelClockLoaded;

        private double m_f64FramerateNew;
        private double m_f64FramerateMin;
        private double m_f64FramerateMax;
        private double m_f64FramerateValue;
        private double m_f64FramerateInterval;
        private double m_f64FramerateLoaded;

        private double m_f64ExposureNew;
        private double m_f64ExposureMin;
        private double m_f64ExposureMax;
        private double m_f64ExposureValue;
        private double m_f64ExposureIntervall;
        private double m_f64ExposureLoaded;

        private int m_s32Width;
        private int m_s32Height;
        private int m_s32IncPosX;
        private int m_s32IncPosY;
        private int m_s32IncSizeX;
        private int m_s32IncSizeY;

        /// <summary>
        /// Starts true, while the other flags default to false.
        /// </summary>
        private bool m_bUpdateSliders = true;
        /// <summary>
        /// True only while InitializePropertys runs its Initialize_* sequence.
        /// </summary>
        private bool m_bInitialize;
        private bool m_bInitializeEditRange;
        private bool m_bInitialize_AWB;
        private bool m_bInitializeEditTiming;
        private bool m_bInitializeIO;

        /// <summary>
        /// Return-code slot written by most camera calls; Initialize_ImageFormat's name loop tests
        /// the value left by the list call, so any call added in between would change that test.
        /// </summary>
        private int m_s32Ret;

        /// <summary>
        /// Filled once by GetSensorInfo in the constructor.
        /// </summary>
        private uEye.SENSORINFO m_sensorInfo;
        /// <summary>
        /// Index 0 is the "undefined" slot, so after Initialize_ImageFormat index i matches combo
        /// item i; each call to that method reallocates the array, and both undefined-format
        /// helpers write into it.
        /// </summary>
        private uEye1.Types.ImageFormatInfo[] FormatInfoList;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs every Initialize_* method once in a fixed order with m_bInitialize true:
        /// Initialize_TimingFromIniFile first, Initialize_Timing last, after Initialize_Size.
        /// </summary>
        private void InitializePropertys()
        {
            m_bInitialize = true;

            Initialize_TimingFromIniFile();

            Initialize_ImageParameter();
            Initialize_ImageFormat();
            Initialize_Trigger();
            Initialize_Correction();
            Initialize_Gain();
            Initialize_IO();
            Initialize_Whitebalance();
            Initialize_Size();
            Initialize_Timing();

            // Cleared only after the last step, so the flag stays true throughout the whole
            // sequence.
            m_bInitialize = false;
        }

        /// <summary>
        /// Enables the gamma and black-level controls according to what the camera reports and sets
        /// the automatic black-level checkbox from its current mode.
        /// </summary>
        private unsafe void Initialize_ImageParameter()
        {
            int s32Gamma = 0;
            int s32Bl_Capablity = 0;
            int s32Bl_Mode = 0;

            // query the current gamma and write it back to test support
            s32Gamma = m_device.Get_uEyeObject().SetGamma((int)uEye.IS_GET_CMD.IS_GET_GAMMA);
            // The current gamma is written back unchanged, so the return code is the only result
            // that matters.
            m_s32Ret = m_device.Get_uEyeObject().SetGamma(s32Gamma);
            // Only 155 disables the gamma checkbox; any other code enables it.
            if(m_s32Ret == 155)
            {
                CheckGamma.Enabled = false;
            }
            else
            {
                CheckGamma.Enabled = true;
            }

            // Every black-level control starts disabled and is switched on only by the capability
            // bits below. Example: capability 2 enables the offset controls and leaves the
            // automatic checkbox disabled; capability 3 enables both.
            SliderBlacklevelOffset.Enabled = false;
            EditBlacklevelOffset.Enabled = false;
            LblBlacklevelOffset.Enabled = false;
            LblBlacklevelOffsetMin.Enabled = false;
            LblBlacklevelOffsetMax.Enabled = false;
            CheckBox_Bl_Automatic.Enabled = false;

            // black level capabilities
            unsafe
            {
                // The capability word is written into s32Bl_Capablity, which stays 0 if the call
                // writes nothing, and then everything stays disabled.
                m_s32Ret = m_device.Get_uEyeObject().Blacklevel(1, new IntPtr(&s32Bl_Capablity), sizeof(int));
            }

            // automatic black level supported
            if ((s32Bl_Capablity & 1) == 1)
            {
                // Only this branch reads the current mode, and Checked follows bit 1 of that mode;
                // without bit 1 in the capability, Checked is left untouched.
                CheckBox_Bl_Automatic.Enabled = true;
                unsafe
                {
                    m_s32Ret = m_device.Get_uEyeObject().Blacklevel(3, new IntPtr(&s32Bl_Mode), sizeof(int));
                }
                if((s32Bl_Mode & 1) == 1)
                {
                    CheckBox_Bl_Automatic.Checked = true;
                }
                else
                {
                    CheckBox_Bl_Automatic.Checked = false;
                }
            }

            // black level offset supported
            if ((s32Bl_Capablity & 2) == 2)
            {
                // Bit 2 enables the offset slider, the edit box and the labels; their values are
                // not set here.
                SliderBlacklevelOffset.Enabled = true;
                EditBlacklevelOffset.Enabled = true;
                LblBlacklevelOffset.Enabled = true;
                LblBlacklevelOffsetMin.Enabled = true;
                LblBlacklevelOffsetMax.Enabled = true;
            }

            // Repeats the fully disabled state when the camera reports no capability bit at all.
            if (s32Bl_Capablity == 0)
            {
                SliderBlacklevelOffset.Enabled = false;
                EditBlacklevelOffset.Enabled = false;
                LblBlacklevelOffset.Enabled = false;
                LblBlacklevelOffsetMin.Enabled = false;
                LblBlacklevelOffsetMax.Enabled = false;
                CheckBox_Bl_Automatic.Enabled = false;
            }
        }

        /// <summary>
        /// Fills FormatInfoList and the format combo box alike: slot 0 is "undefined", the
        /// camera's formats follow in list order (192-byte records after a 24-byte header). The
        /// stored format is selected, or "undefined" when it is not in the list.
        /// </summary>
        private unsafe void Initialize_ImageFormat()
        {
            // If the count query fails, the count is forced to 0, and only the "undefined" entry
            // remains.
            uint u32Count = 0;
            m_s32Ret = m_device.Get_uEyeObject().ImageFormat(uEye.IMGFRMT_CMD_GET_NUM_ENTRIES, new IntPtr(&u32Count), sizeof(uint));
            if (m_s32Ret != 0)
                u32Count = 0;

            // Buffer layout is a 24-byte header followed by one 192-byte record per format.
            // Example: 3 formats give 24 + 3 * 192 = 600 bytes.
            byte[] str = new byte[24 + u32Count * 192];
            // The header's first four bytes carry the record size 192 and the next four the count,
            // both in BitConverter's machine byte order.
            Buffer.BlockCopy(BitConverter.GetBytes(192), 0, str, 0, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(u32Count), 0, str, 4, 4);
            // The array is pinned only for the list call; the name reads below work on the managed
            // array.
            fixed (byte* pList = str)
            {
                // With a count of 0 the list call is skipped, so m_s32Ret keeps the count query's
                // result and the loop runs zero times.
                if (u32Count > 0)
                    m_s32Ret = m_device.Get_uEyeObject().ImageFormat(uEye.IMGFRMT_CMD_GET_LIST, new IntPtr(pList), (uint)str.Length);
            }

            // Count + 1 slots keep index i aligned with combo item i; slots the loop does not fill
            // keep a null FormatName.
            FormatInfoList = new uEye1.Types.ImageFormatInfo[u32Count + 1];
            FormatInfoList[0].FormatName = "undefined";
            ComboBox_ImageFormat.Items.Clear();
            ComboBox_ImageFormat.Items.Add("undefined");
            int nSelected = 0;
            // Names are read only while m_s32Ret is 0, so a failed list call leaves the combo
            // holding just "undefined".
            for (int i = 1; (m_s32Ret == 0) && (i <= (int)u32Count); i++)
            {
                // Each name sits 32 bytes into its record and spans 64 bytes. Example: format i =
                // 2 starts at 24 + 192 = 216, so its name is read from byte 248.
                string strName = System.Text.Encoding.UTF8.GetString(str, 24 + (i - 1) * 192 + 32, 64);
                // The name is cut at its first NUL; a 64-byte field without one makes IndexOf
                // return -1 and Substring throw.
                FormatInfoList[i].FormatName = strName.Substring(0, strName.IndexOf("\0"));
                ComboBox_ImageFormat.Items.Add(FormatInfoList[i].FormatName);
                // If the stored name appears more than once, the last match is selected; with no
                // match, nSelected stays 0, "undefined".
                if (FormatInfoList[i].FormatName == m_CameraParameters.ImageFormat.sFormatName)
                    nSelected = i;
            }
            ComboBox_ImageFormat.SelectedIndex = nSelected;
        }

        /// <summary>
        /// Returns 1, or 0 when a width and height read from str equal the current AOI size;
        /// FormatInfoList must already have at least as many slots as the final count, because a
        /// FormatID is written for each index.
        /// </summary>
        private unsafe int HasUndefinedImageFormat(uint u32Count)
        {
            int nOffset = 24;
            int nOffsetCount = 0;

            // Same size formula as the format list: 24 + 192 + (count - 1) * 192 = 24 + count *
            // 192, e.g. 408 bytes for a count of 2.
            byte[] str = new byte[(uint)(192 + nOffset) + (u32Count - 1) * 192];

            // The call receives u32Count's address, so the loop bound below is the value u32Count
            // holds after this call, not necessarily the argument.
            m_s32Ret = m_device.Get_uEyeObject().ImageFormat(1, new IntPtr(&u32Count), sizeof(uint));

            uEye.IS_SIZE_2D AOISize = new uEye.IS_SIZE_2D();
            // The AOI size is written into AOISize through its address, with the struct's own size
            // as the length.
            m_device.Get_uEyeObject().AOI(16, new IntPtr(&AOISize), (uint)sizeof(uEye.IS_SIZE_2D));

            // create ImageFormatList
            int bHasUndefined = 1;
            // Each pass reads the format id, width and height as 32-bit ints at offsets 0, 4 and 8
            // past the 24-byte header.
            for (int i = 0; i < (int)u32Count; i++)
            {
                FormatInfoList[i].FormatID = BitConverter.ToInt32(str, nOffsetCount + nOffset);
                int nWidth = BitConverter.ToInt32(str, nOffsetCount + nOffset + 4);
                int nHeight = BitConverter.ToInt32(str, nOffsetCount + nOffset + 8);
                // One match is enough to return 0; no later pass sets the flag back to 1.
                if (AOISize.s32Width == nWidth && AOISize.s32Height == nHeight)
                {
                    bHasUndefined = 0;
                }
            }
            return bHasUndefined;
        }

        /// <summary>
        /// Reads the count and the current AOI rectangle, then writes a FormatID for each index
        /// below the count; the value returned is bHasUndefined, which is 1 on every path.
        /// </summary>
        private unsafe int IsUndefinedImageFormat(uint u32Count, int hasUndefined)
        {
            int nOffset = 24;
            int nOffsetCount = 0;

            // Buffer size follows the same 24 + count * 192 formula as in HasUndefinedImageFormat.
            byte[] str = new byte[(uint)(192 + nOffset) + (u32Count - 1) * 192];

            // As in HasUndefinedImageFormat, u32Count may be overwritten here, and its new value
            // bounds the loop.
            m_s32Ret = m_device.Get_uEyeObject().ImageFormat(1, new IntPtr(&u32Count), sizeof(uint));

            uEye.IS_RECT AOI = new uEye.IS_RECT();
            // The AOI rectangle is written into the local AOI through its address, with
            // sizeof(IS_RECT) as the length.
            m_device.Get_uEyeObject().AOI(2, new IntPtr(&AOI), (uint)sizeof(uEye.IS_RECT));

            // create ImageFormatList
            int bHasUndefined = 1;

            // FormatInfoList needs at least as many slots as this count, or the FormatID write
            // throws IndexOutOfRangeException.
            for (int i = 0; i < (int)u32Count; i++)
            {
                FormatInfoList[i].FormatID = BitConverter.ToInt32(str, nOffsetCount + nOffset);
                int nWidth = BitConverter.ToInt32(str, nOffsetCount + nOffset + 4);
                int nHeight = BitConverter.ToInt32(str, nOffsetCount + nOffset + 8);
            }
            return bHasUndefined;
        }
    }
}
