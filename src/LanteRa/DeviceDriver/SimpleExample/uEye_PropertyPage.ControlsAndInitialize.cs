/*
 * Reads the camera's current subsampling, binning, timing, area of interest and color mode through
 * the uEye object returned by m_device.Get_uEyeObject(), and mirrors these values into the
 * dialog's combo boxes, sliders, edit boxes and radio buttons, and into m_CameraParameters. Driver
 * calls take the command codes declared as constants below: factor queries return bit masks, while
 * AOI and exposure calls fill structs or doubles passed by pointer together with their byte size.
 * UpdatePropertys runs the Update_* steps in a fixed order and ends with
 * Restore_TimingFromIniFile, because changing clocks shifts the exposure. Timing values are
 * captured by Initialize_TimingFromIniFile and written back by Restore_TimingFromIniFile, and both
 * act only when isDeviceInitFromFile() is true. The flags m_bUpdateSliders, m_bInitializeEditRange
 * and m_bInitializeEditTiming are raised only while controls are being set from code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes;



namespace LanteRa.DeviceDriver.SimpleExample
{
    /// <summary>
    /// Property dialog class.
    /// </summary>
    public partial class uEye_PropertyPage : Form
    {
        # region Private variables

        /// <summary>
        /// Parameter structure that these methods fill from camera readings: subsampling and
        /// binning as plain factors (1 to 16), AOI size and position, and color mode, plus the
        /// camera type name and serial number used in the window title.
        /// </summary>
        private CCameraParameters m_CameraParameters;

        /// <summary>
        /// Device wrapper through which every driver call in this file is made, by way of
        /// Get_uEyeObject(); it also reports whether the camera was initialized from file.
        /// </summary>
        private ExampleDevice m_device;

        #endregion

        #region Driver constants

        // query commands shared by subsampling, binning, pixel clock, framerate and color mode
        private const int GetCurrentSetting = 0x8000;
        /// <summary>
        /// Query codes passed in place of a real value, so the call returns information instead of
        /// changing a setting. GetCurrentSetting returns the active mode, GetSupportedFactors
        /// returns a mask of every factor the camera allows, and the two factor queries return a
        /// single axis's factor. GetCurrentSetting is also cast to double for SetFrameRate and used
        /// with SetPixelClock and SetColorMode.
        /// </summary>
        private const int GetSupportedFactors = 0x8001;
        private const int GetHorizontalFactor = 0x8004;
        private const int GetVerticalFactor = 0x8008;

        // subsampling and binning factor flags
        private const int FactorDisabled = 0x0000;
        /// <summary>
        /// Vertical factors use bits 0, 2, 4 and so on up to 12, and horizontal factors use bits 1,
        /// 3, 5 and so on up to 13, so one int can describe both axes at once. For example, 0x0003
        /// means 2x vertical plus 2x horizontal, and 0x0000 means neither axis is reduced.
        /// </summary>
        private const int Factor2xVertical = 0x0001;
        private const int Factor2xHorizontal = 0x0002;
        private const int Factor4xVertical = 0x0004;
        private const int Factor4xHorizontal = 0x0008;
        private const int Factor3xVertical = 0x0010;
        private const int Factor3xHorizontal = 0x0020;
        private const int Factor5xVertical = 0x0040;
        private const int Factor5xHorizontal = 0x0080;
        private const int Factor6xVertical = 0x0100;
        private const int Factor6xHorizontal = 0x0200;
        private const int Factor8xVertical = 0x0400;
        private const int Factor8xHorizontal = 0x0800;
        private const int Factor16xVertical = 0x1000;
        private const int Factor16xHorizontal = 0x2000;

        // AOI commands
        private const uint AoiGet = 2;
        /// <summary>
        /// Command codes for the AOI call. Each one is paired with the struct it fills: IS_RECT for
        /// AoiGet, IS_POINT_2D for position limits and steps, and IS_SIZE_2D for size limits and
        /// steps. The byte size of that struct is passed alongside.
        /// </summary>
        private const uint AoiGetPosMin = 7;
        private const uint AoiGetSizeMin = 8;
        private const uint AoiGetPosMax = 9;
        private const uint AoiGetSizeMax = 16;
        private const uint AoiGetPosInc = 17;
        private const uint AoiGetSizeInc = 18;

        // exposure commands
        private const uint ExposureGet = 7;
        /// <summary>
        /// Exposure command codes. Both are used with an 8-byte buffer, the size of one double.
        /// </summary>
        private const uint ExposureSet = 12;

        // color modes
        private const int ColorModeRgb32 = 0;
        /// <summary>
        /// Color-mode codes that SetColorMode(GetCurrentSetting) can return, each matched to one
        /// radio button in Update_ColorMode. Any other code leaves the controls as they are.
        /// </summary>
        private const int ColorModeRgb24 = 1;
        private const int ColorModeMono8 = 6;
        private const int ColorModeBayer8 = 11;
        private const int ColorModeMono12 = 26;
        private const int ColorModeBayer12 = 27;
        private const int ColorModeMono16 = 28;
        private const int ColorModeBayer16 = 29;

        #endregion

        #region Controls

        /// <summary>
        /// Dialog controls. Each AOI value has a slider paired with a NumericUpDown and two labels
        /// showing the slider's range. Each gain channel has a slider, an edit box and min/max
        /// labels, and all four are enabled or disabled together.
        /// </summary>
        private TabPage ImageFormat;
        private TabPage AOI;
        private TabPage CameraInfo;
        private TrackBar SliderBlueGain;
        private RadioButton Color_RGB32_RadioButton;
        private RadioButton Color_RGB24_RadioButton;
        private RadioButton Mono_Y8_RadioButton;
        private RadioButton Mono_Y12_RadioButton;
        private RadioButton Mono_Y16_RadioButton;
        private TrackBar SliderPosY;
        private TrackBar SliderPosX;
        private TrackBar SliderHeight;
        private TrackBar SliderWidth;
        private NumericUpDown EditPosY;
        private NumericUpDown EditPosX;
        private NumericUpDown EditHeight;
        private NumericUpDown EditWidth;
        private NumericUpDown EditBlueGain;
        private NumericUpDown EditGreenGain;
        private NumericUpDown EditRedGain;
        private TrackBar SliderRedGain;
        private TrackBar SliderGreenGain;
        private Label LblVertikalSubsampling;
        private Label LblHorizontalSubsampling;
        private ComboBox ComboVertikalSubsampling;
        private ComboBox ComboHorizontalSubsampling;
        private Label LblVerticalBinning;
        private Label LblHorizontalBinning;
        private ComboBox ComboVerticalBinning;
        private ComboBox ComboHorizontalBinning;
        private Label LblRedGainMin;
        private Label LblRedGainMax;
        private Label LblGreenGainMin;
        private Label LblGreenGainMax;
        private Label LblBlueGainMin;
        private Label LblBlueGainMax;
        private Label LblWidthMin;
        private Label LblWidthMax;
        private Label LblHeightMin;
        private Label LblHeightMax;
        private Label LblPosXMin;
        private Label LblPoxXMax;
        private Label LblPosYMin;
        private Label LblPosYMax;
        private RadioButton RawBayerY16_RadioButton;
        private RadioButton RawBayerY8_RadioButton;
        private RadioButton RawBayerY12_RadioButton;

        #endregion

        #region Subsampling/Binning/Exposure - Initialisieren

        /// <summary>
        /// build subsampling combo box list.
        /// </summary>
        private void Initialize_Subsampling()
        {
            // On cameras for which Is_XS() is true, subsampling is not offered at all: the combos
            // and labels are disabled and their items and the subsampling fields are left
            // untouched.
            if (Is_XS())
            {
                ComboHorizontalSubsampling.Enabled = false;
                ComboVertikalSubsampling.Enabled = false;
                LblHorizontalSubsampling.Enabled = false;
                LblVertikalSubsampling.Enabled = false;
            }
            else
            {
                // i counts the items inserted so far, so each new factor is added at the end of
                // the list.
                int i = 0;
                int sSubsampling = 0;
                int sActualSubsamplingMode = 0;


                // initialize supported Subsampling horizonzal factors
                ComboHorizontalSubsampling.Enabled = true;
                ComboVertikalSubsampling.Enabled = true;

                // A single mask of supported factors serves both lists. The horizontal list reads
                // only the odd bits and the vertical list only the even bits.
                sSubsampling = m_device.Get_uEyeObject().SetSubSampling(GetSupportedFactors);

                // The list is rebuilt from scratch on each call. "1x" is always the first entry
                // because no subsampling is always possible. Example: mask 0x000B (2x vertical, 2x
                // and 4x horizontal) gives "1x", "2x", "4x" here and "1x", "2x" in the vertical
                // list.
                ComboHorizontalSubsampling.Items.Clear();
                ComboHorizontalSubsampling.Items.Insert(i++, "1x");
                if ((sSubsampling & Factor2xHorizontal) != 0)

                    ComboHorizontalSubsampling.Items.Insert(i++, "2x");

                if ((sSubsampling & Factor3xHorizontal) != 0)

                    ComboHorizontalSubsampling.Items.Insert(i++, "3x");

                if ((sSubsampling & Factor4xHorizontal) != 0)

                    ComboHorizontalSubsampling.Items.Insert(i++, "4x");
                if ((sSubsampling & Factor5xHorizontal) != 0)

                    ComboHorizontalSubsampling.Items.Insert(i++, "5x");

                if ((sSubsampling & Factor6xHorizontal) != 0)

                    ComboHorizontalSubsampling.Items.Insert(i++, "6x");

                if ((sSubsampling & Factor8xHorizontal) != 0)

                    ComboHorizontalSubsampling.Items.Insert(i++, "8x");

                if ((sSubsampling & Factor16xHorizontal) != 0)

                    ComboHorizontalSubsampling.Items.Insert(i++, "16x");

                // Only "1x" was inserted, so there is nothing to choose and the combo is disabled.
                // The enable above still applies when at least one real factor is supported.
                if (i <= 1)

                    ComboHorizontalSubsampling.Enabled = false;


                // initialize supported Subsampling vertical factors
                i = 0;

                // i is reset to 0 above so vertical items are numbered from the top of their own
                // list.
                ComboVertikalSubsampling.Items.Clear();
                ComboVertikalSubsampling.Items.Insert(i++, "1x");
                if ((sSubsampling & Factor2xVertical) != 0)

                    ComboVertikalSubsampling.Items.Insert(i++, "2x");

                if ((sSubsampling & Factor3xVertical) != 0)

                    ComboVertikalSubsampling.Items.Insert(i++, "3x");

                if ((sSubsampling & Factor4xVertical) != 0)

                    ComboVertikalSubsampling.Items.Insert(i++, "4x");

                if ((sSubsampling & Factor5xVertical) != 0)

                    ComboVertikalSubsampling.Items.Insert(i++, "5x");

                if ((sSubsampling & Factor6xVertical) != 0)

                    ComboVertikalSubsampling.Items.Insert(i++, "6x");

                if ((sSubsampling & Factor8xVertical) != 0)

                    ComboVertikalSubsampling.Items.Insert(i++, "8x");

                if ((sSubsampling & Factor16xVertical) != 0)

                    ComboVertikalSubsampling.Items.Insert(i++, "16x");

                // Same rule as for the horizontal combo: a list holding just "1x" is disabled.
                if (i <= 1)

                    ComboVertikalSubsampling.Enabled = false;


                // show current horizontal Subsampling factor
                sActualSubsamplingMode = m_device.Get_uEyeObject().SetSubSampling(GetCurrentSetting);

                // The active mode is decoded from lowest to highest factor, so if several
                // horizontal bits were set, the smallest factor would win. Each branch sets three
                // things together: the combo text, the flag stored in m_s32SubSampHoriz, and the
                // plain factor in m_CameraParameters.
                if ((sActualSubsamplingMode & Factor2xHorizontal) != 0)
                {
                    ComboHorizontalSubsampling.Text = "2x";
                    m_s32SubSampHoriz = Factor2xHorizontal;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = 2;
                }
                else
                {
                    // Example: a current mode of 0x0020 fails the 2x test and matches here, giving
                    // "3x", flag 0x0020 and factor 3.
                    if ((sActualSubsamplingMode & Factor3xHorizontal) != 0)
                    {
                        ComboHorizontalSubsampling.Text = "3x";
                        m_s32SubSampHoriz = Factor3xHorizontal;
                        m_CameraParameters.Size.s32Subsampling_Horizontal = 3;
                    }
                    else if ((sActualSubsamplingMode & Factor4xHorizontal) != 0)
                    {
                        ComboHorizontalSubsampling.Text = "4x";
                        m_s32SubSampHoriz = Factor4xHorizontal;
                        m_CameraParameters.Size.s32Subsampling_Horizontal = 4;
                    }
                    else if ((sActualSubsamplingMode & Factor5xHorizontal) != 0)
                    {
                        ComboHorizontalSubsampling.Text = "5x";
                        m_s32SubSampHoriz = Factor5xHorizontal;
                        m_CameraParameters.Size.s32Subsampling_Horizontal = 5;
                    }
                    else if ((sActualSubsamplingMode & Factor6xHorizontal) != 0)
                    {
                        ComboHorizontalSubsampling.Text = "6x";
                        m_s32SubSampHoriz = Factor6xHorizontal;
                        m_CameraParameters.Size.s32Subsampling_Horizontal = 6;
                    }
                    else if ((sActualSubsamplingMode & Factor8xHorizontal) != 0)
                    {
                        ComboHorizontalSubsampling.Text = "8x";
                        m_s32SubSampHoriz = Factor8xHorizontal;
                        m_CameraParameters.Size.s32Subsampling_Horizontal = 8;
                    }
                    else if ((sActualSubsamplingMode & Factor16xHorizontal) != 0)
                    {
                        ComboHorizontalSubsampling.Text = "16x";
                        m_s32SubSampHoriz = Factor16xHorizontal;
                        m_CameraParameters.Size.s32Subsampling_Horizontal = 16;
                    }
                    else
                    {
                        // No horizontal bit is set, so the axis is treated as unreduced: flag
                        // FactorDisabled (0) and factor 1.
                        ComboHorizontalSubsampling.Text = "1x";
                        m_s32SubSampHoriz = FactorDisabled;
                        m_CameraParameters.Size.s32Subsampling_Horizontal = 1;
                    }
                }


                // show current vertical Subsampling factor
                if ((sActualSubsamplingMode & Factor2xVertical) != 0)
                {
                    // Vertical decoding follows the same pattern on the even bits. A mode of
                    // 0x0002 (2x horizontal only) falls through to "1x" here.
                    ComboVertikalSubsampling.Text = "2x";
                    m_s32SubSampVert = Factor2xVertical;
                    m_CameraParameters.Size.s32Subsampling_Vertikal = 2;
                }
                else
                {
                    if ((sActualSubsamplingMode & Factor3xVertical) != 0)
                    {
                        ComboVertikalSubsampling.Text = "3x";
                        m_s32SubSampVert = Factor3xVertical;
                        m_CameraParameters.Size.s32Subsampling_Vertikal = 3;
                    }
                    else if ((sActualSubsamplingMode & Factor4xVertical) != 0)
                    {
                        ComboVertikalSubsampling.Text = "4x";
                        m_s32SubSampVert = Factor4xVertical;
                        m_CameraParameters.Size.s32Subsampling_Vertikal = 4;
                    }
                    else if ((sActualSubsamplingMode & Factor5xVertical) != 0)
                    {
                        ComboVertikalSubsampling.Text = "5x";
                        m_s32SubSampVert = Factor5xVertical;
                        m_CameraParameters.Size.s32Subsampling_Vertikal = 5;
                    }
                    else if ((sActualSubsamplingMode & Factor6xVertical) != 0)
                    {
                        ComboVertikalSubsampling.Text = "6x";
                        m_s32SubSampVert = Factor6xVertical;
                        m_CameraParameters.Size.s32Subsampling_Vertikal = 6;
                    }
                    else if ((sActualSubsamplingMode & Factor8xVertical) != 0)
                    {
                        ComboVertikalSubsampling.Text = "8x";
                        m_s32SubSampVert = Factor8xVertical;
                        m_CameraParameters.Size.s32Subsampling_Vertikal = 8;
                    }
                    else if ((sActualSubsamplingMode & Factor16xVertical) != 0)
                    {
                        ComboVertikalSubsampling.Text = "16x";
                        m_s32SubSampVert = Factor16xVertical;
                        m_CameraParameters.Size.s32Subsampling_Vertikal = 16;
                    }
                    else
                    {
                        ComboVertikalSubsampling.Text = "1x";
                        m_s32SubSampVert = FactorDisabled;
                        m_CameraParameters.Size.s32Subsampling_Vertikal = 1;
                    }
                }

                // The per-axis factor queries are stored separately from the mask-derived fields
                // above, so both forms of the current setting are available.
                m_s32HorizontalSubsamplingNewFactor = m_device.Get_uEyeObject().SetSubSampling(GetHorizontalFactor);
                m_s32VertikalSubsamplingNewFactor = m_device.Get_uEyeObject().SetSubSampling(GetVerticalFactor);
            }
          
        }

        /// <summary>
        /// build binning combo box list..
        /// </summary>
        private void Initialize_Binning()
        {
            // Binning setup mirrors Initialize_Subsampling line for line, using SetBinning instead
            // of SetSubSampling and the same factor bit layout.
            int i = 0;
            int sBinning = 0;
            int sActualBinningMode = 0;

            // Is_XS() disables the binning controls in the same way as subsampling, leaving items
            // and binning fields untouched.
            if (Is_XS())
            {
                ComboHorizontalBinning.Enabled = false;
                ComboVerticalBinning.Enabled = false;
                LblHorizontalBinning.Enabled = false;
                LblVerticalBinning.Enabled = false;
            }
            else
            {    // initialize supported binning horizonzal factors
                // Both combos are enabled first and then disabled again below if they offer only
                // "1x".
                ComboHorizontalBinning.Enabled = true;
                ComboVerticalBinning.Enabled = true;

                // One supported-factor mask feeds both binning lists. Odd bits feed the horizontal
                // list and even bits feed the vertical list.
                sBinning = m_device.Get_uEyeObject().SetBinning(GetSupportedFactors);

                ComboHorizontalBinning.Items.Clear();
                ComboHorizontalBinning.Items.Insert(i++, "1x");
                if ((sBinning & Factor2xHorizontal) != 0)
                    ComboHorizontalBinning.Items.Insert(i++, "2x");

                if ((sBinning & Factor3xHorizontal) != 0)
                    ComboHorizontalBinning.Items.Insert(i++, "3x");

                if ((sBinning & Factor4xHorizontal) != 0)
                    ComboHorizontalBinning.Items.Insert(i++, "4x");

                if ((sBinning & Factor5xHorizontal) != 0)
                    ComboHorizontalBinning.Items.Insert(i++, "5x");

                if ((sBinning & Factor6xHorizontal) != 0)
                    ComboHorizontalBinning.Items.Insert(i++, "6x");

                if ((sBinning & Factor8xHorizontal) != 0)
                    ComboHorizontalBinning.Items.Insert(i++, "8x");

                if ((sBinning & Factor16xHorizontal) != 0)
                    ComboHorizontalBinning.Items.Insert(i++, "16x");

                // A horizontal binning list holding only "1x" cannot be changed, so it is
                // disabled.
                if (i <= 1)
                    ComboHorizontalBinning.Enabled = false;

                // initialize supported binning vertical factors
                i = 0;

                ComboVerticalBinning.Items.Clear();
                // "1x" always heads the vertical list. With mask 0x0005 (2x and 4x vertical) the
                // list becomes "1x", "2x", "4x" and stays enabled.
                ComboVerticalBinning.Items.Insert(i++, "1x");
                if ((sBinning & Factor2xVertical) != 0)
                    ComboVerticalBinning.Items.Insert(i++, "2x");

                if ((sBinning & Factor3xVertical) != 0)
                    ComboVerticalBinning.Items.Insert(i++, "3x");

                if ((sBinning & Factor4xVertical) != 0)
                    ComboVerticalBinning.Items.Insert(i++, "4x");

                if ((sBinning & Factor5xVertical) != 0)
                    ComboVerticalBinning.Items.Insert(i++, "5x");

                if ((sBinning & Factor6xVertical) != 0)
                    ComboVerticalBinning.Items.Insert(i++, "6x");

                if ((sBinning & Factor8xVertical) != 0)
                    ComboVerticalBinning.Items.Insert(i++, "8x");

                if ((sBinning & Factor16xVertical) != 0)
                    ComboVerticalBinning.Items.Insert(i++, "16x");

                if (i <= 1)
                    ComboVerticalBinning.Enabled = false;


                // show current horizontal binning factor
                sActualBinningMode = m_device.Get_uEyeObject().SetBinning(GetCurrentSetting);

                // The current binning mode is decoded with 2x checked first, then 3x through 16x.
                // The flag goes to m_s32BinningHoriz and the factor to m_CameraParameters.Size.
                if ((sActualBinningMode & Factor2xHorizontal) != 0)
                {
                    ComboHorizontalBinning.Text = "2x";
                    m_s32BinningHoriz = Factor2xHorizontal;
                    m_CameraParameters.Size.s32Binning_Horizontal = 2;
                }
                else
                {
                    if ((sActualBinningMode & Factor3xHorizontal) != 0)
                    {
                        ComboHorizontalBinning.Text = "3x";
                        m_s32BinningHoriz = Factor3xHorizontal;
                        m_CameraParameters.Size.s32Binning_Horizontal = 3;
                    }
                    else if ((sActualBinningMode & Factor4xHorizontal) != 0)
                    {
                        ComboHorizontalBinning.Text = "4x";
                        m_s32BinningHoriz = Factor4xHorizontal;
                        m_CameraParameters.Size.s32Binning_Horizontal = 4;
                    }
                    else if ((sActualBinningMode & Factor5xHorizontal) != 0)
                    {
                        ComboHorizontalBinning.Text = "5x";
                        m_s32BinningHoriz = Factor5xHorizontal;
                        m_CameraParameters.Size.s32Binning_Horizontal = 5;
                    }
                    else if ((sActualBinningMode & Factor6xHorizontal) != 0)
                    {
                        ComboHorizontalBinning.Text = "6x";
                        m_s32BinningHoriz = Factor6xHorizontal;
                        m_CameraParameters.Size.s32Binning_Horizontal = 6;
                    }
                    else if ((sActualBinningMode & Factor8xHorizontal) != 0)
                    {
                        ComboHorizontalBinning.Text = "8x";
                        m_s32BinningHoriz = Factor8xHorizontal;
                        m_CameraParameters.Size.s32Binning_Horizontal = 8;
                    }
                    else if ((sActualBinningMode & Factor16xHorizontal) != 0)
                    {
                        ComboHorizontalBinning.Text = "16x";
                        m_s32BinningHoriz = Factor16xHorizontal;
                        m_CameraParameters.Size.s32Binning_Horizontal = 16;
                    }
                    else
                    {
                        // Fallback when no horizontal binning bit is set: the flag is
                        // FactorDisabled (0) and the stored factor is 1.
                        ComboHorizontalBinning.Text = "1x";
                        m_s32BinningHoriz = FactorDisabled;
                        m_CameraParameters.Size.s32Binning_Horizontal = 1;
                    }
                }


                // show current vertical binning factor
                if ((sActualBinningMode & Factor2xVertical) != 0)
                {
                    ComboVerticalBinning.Text = "2x";
                    m_s32BinningVert = Factor2xVertical;
                    m_CameraParameters.Size.s32Binning_Vertikal = 2;
                }
                else
                {
                    if ((sActualBinningMode & Factor3xVertical) != 0)
                    {
                        ComboVerticalBinning.Text = "3x";
                        m_s32BinningVert = Factor3xVertical;
                        m_CameraParameters.Size.s32Binning_Vertikal = 3;
                    }
                    else if ((sActualBinningMode & Factor4xVertical) != 0)
                    {
                        ComboVerticalBinning.Text = "4x";
                        m_s32BinningVert = Factor4xVertical;
                        m_CameraParameters.Size.s32Binning_Vertikal = 4;
                    }
                    else if ((sActualBinningMode & Factor5xVertical) != 0)
                    {
                        ComboVerticalBinning.Text = "5x";
                        m_s32BinningVert = Factor5xVertical;
                        m_CameraParameters.Size.s32Binning_Vertikal = 5;
                    }
                    else if ((sActualBinningMode & Factor6xVertical) != 0)
                    {
                        ComboVerticalBinning.Text = "6x";
                        m_s32BinningVert = Factor6xVertical;
                        m_CameraParameters.Size.s32Binning_Vertikal = 6;
                    }
                    else if ((sActualBinningMode & Factor8xVertical) != 0)
                    {
                        ComboVerticalBinning.Text = "8x";
                        m_s32BinningVert = Factor8xVertical;
                        m_CameraParameters.Size.s32Binning_Vertikal = 8;
                    }
                    else if ((sActualBinningMode & Factor16xVertical) != 0)
                    {
                        ComboVerticalBinning.Text = "16x";
                        m_s32BinningVert = Factor16xVertical;
                        m_CameraParameters.Size.s32Binning_Vertikal = 16;
                    }
                    else
                    {
                        ComboVerticalBinning.Text = "1x";
                        m_s32BinningVert = FactorDisabled;
                        m_CameraParameters.Size.s32Binning_Vertikal = 1;
                    }
                }

                // The single-axis binning factors are read into their own fields, next to the flag
                // fields set above.
                m_s32HorizontalBinningNewFactor = m_device.Get_uEyeObject().SetBinning(GetHorizontalFactor);
                m_s32VertikalBinningNewFactor = m_device.Get_uEyeObject().SetBinning(GetVerticalFactor);
            }
        }

        /// <summary>
        /// Restore timings from file.
        /// The sequence is important, because the exposure dependd on the framerate, the framerate on the pixelclock...
        /// </summary>
        unsafe void Restore_TimingFromIniFile()
        {
            // m_f64ExposureLoaded is a field of a heap object, so it is pinned to give the driver
            // a stable address for the whole block. The pointer is valid only inside this fixed
            // statement.
            fixed (double* pExposureLoaded = &m_f64ExposureLoaded)
            {
                // if this property page opens while the camera is active it won't be closed and we want to keep the timings.
                // So only set the timings from the ini file if the camera is inizialized from ini file.
                if (m_device.isDeviceInitFromFile())
                {

                    // Pixel clock is set first, then frame rate, then exposure. Each later value
                    // is limited by the one before it, so changing this order can make the driver
                    // clamp the restored values.
                    m_device.Get_uEyeObject().SetPixelClock(m_f64PixelClockLoaded);
                    // The loaded frame rate is passed both as the request and as the ref result,
                    // so the field can be overwritten with whatever rate the driver reports back.
                    m_device.Get_uEyeObject().SetFrameRate(m_f64FramerateLoaded, ref m_f64FramerateLoaded);
                    // The pinned double is handed to the driver as an untyped pointer. The 8 in
                    // the next call is its size in bytes.
                    IntPtr pExposure = (IntPtr)pExposureLoaded;
                    // The return code is kept in m_s32Ret and not checked in this method.
                    m_s32Ret = m_device.Get_uEyeObject().Exposure(ExposureSet, pExposure, 8);
                }
            }
        }

        /// <summary>
        /// Initialize the Timings from file.
        /// The sequence is important, because the exposure dependd on the framerate, the framerate on the pixelclock...
        /// </summary>
        unsafe void Initialize_TimingFromIniFile()
        {
            // Same pinning as in Restore_TimingFromIniFile. This method reads the timings into the
            // fields that Restore_TimingFromIniFile later writes back, so it must run first to
            // capture the values set when the device was initialized from file.
            fixed (double* pExposureLoaded = &m_f64ExposureLoaded)
            {
                if (m_device.isDeviceInitFromFile())
                {
                    // Passing GetCurrentSetting makes SetPixelClock return the current clock
                    // instead of changing it, and that value is stored for later restoring.
                    m_f64PixelClockLoaded = m_device.Get_uEyeObject().SetPixelClock(GetCurrentSetting);

                    // The query code is cast to double to fit SetFrameRate's parameter, and the
                    // current rate comes back through the ref argument into m_f64FramerateLoaded.
                    m_device.Get_uEyeObject().SetFrameRate((double)GetCurrentSetting, ref m_f64FramerateLoaded);
                    IntPtr pExposure = (IntPtr)pExposureLoaded;
                    // ExposureGet fills the 8-byte pinned double with the current exposure.
                    m_s32Ret = m_device.Get_uEyeObject().Exposure(ExposureGet, pExposure, 8);
                }
            }
        }


        /// <summary>
        /// Refreshes the pixel clock, frame rate and exposure controls, then reapplies the saved
        /// timings. m_bInitializeEditTiming is true for the whole sequence, so other code that
        /// checks it can tell these control changes come from here.
        /// </summary>
        private void Initialize_Timing()
        {
            m_bInitializeEditTiming = true;
            // Pixel clock is updated first because, as noted on this call, it also sets the
            // maximum allowed frame rate, and the exposure range depends on the frame rate.
            Update_PixelClock(); // Will also update the maximum allowed framerate
            Update_Framerate();
            Update_ExposureTime();


            // Restore the exposure/framerate/pixelclock which was set from the ini file.
            Restore_TimingFromIniFile();
            // The flag is cleared only after Restore_TimingFromIniFile, so the restore also runs
            // while it is true.
            m_bInitializeEditTiming = false;
        }

        #endregion

        #region Propertypage initialisieren

        /// <summary>
        /// Refreshes every part of the dialog from the camera. The order matters: AOI, subsampling
        /// and binning come before the timing updates, and the saved timings are restored last.
        /// </summary>
        private void UpdatePropertys()
        {
            // The window title is built from the camera type and serial number in
            // m_CameraParameters.CameraInfo, so that structure must be filled before this runs.
            this.Text = "uEye Property Page   " + m_CameraParameters.CameraInfo.strTypeName + "  " + m_CameraParameters.CameraInfo.strSerialNumber;
            // Update_AOI_New also sets the edit box ranges, which Update_AOI relies on but does
            // not set itself.
            Update_AOI_New();
            Update_Subsampling();
            Update_Binning();
            Update_PixelClock();
            Update_Framerate();
            Update_ExposureTime();
            Update_ColorMode();
            Update_Gain();
            Update_Hotpixel();
            Update_TimeoutAndTrigger();
            Update_BrightnessAndGamma();
            Update_EdgeEnhancement();

            // The current I/O mode is read first and then passed on to Update_IO.
            Update_IO(IO_Get_Mode());

            // Restore the timings from file.
            // This needs to be done after the Update_* functions, because updating the clocks
            // influence the exposure.
            Restore_TimingFromIniFile();
        }
        #endregion

        #region Aktualisierung Change_Parameter und Property Page

        /// <summary>
        /// Update the property page with the current values of the parameter structure
        /// </summary>
        private unsafe void Update_AOI()
        {
            // Reads the current AOI and its limits and steps, sets slider ranges and labels,
            // clamps and shows the current values, and finally calls SetNewAOI_New. Each struct is
            // a stack local, so taking its address needs no pinning.
            IntPtr pParam = IntPtr.Zero;
            int s32RetValue = 0;

            uEye.IS_RECT rectAOI = new uEye.IS_RECT();
            uEye.IS_POINT_2D pMin = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D pMax = new uEye.IS_POINT_2D();
            uEye.IS_SIZE_2D sMin = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D sMax = new uEye.IS_SIZE_2D();
            uEye.IS_POINT_2D pInc = new uEye.IS_POINT_2D();
            uEye.IS_SIZE_2D sInc = new uEye.IS_SIZE_2D();


            // get current values
            pParam = (IntPtr)(&rectAOI);
            // If any driver query returns nonzero, the method returns at once. Controls and fields
            // set by earlier steps stay as they are, and SetNewAOI_New is not called.
            s32RetValue = m_device.Get_uEyeObject().AOI(AoiGet, pParam, (uint)sizeof(uEye.IS_RECT));


            // Nothing has been changed yet at this point, so a failed current-AOI read leaves the
            // dialog untouched.
            if (s32RetValue != 0)
            {
                return;
            }


            // get allowed minimums and maximums for position and size of the AOI
            pParam = (IntPtr)(&pMin);
            s32RetValue = m_device.Get_uEyeObject().AOI(AoiGetPosMin, pParam, (uint)sizeof(uEye.IS_POINT_2D));

            if (s32RetValue != 0)
            {
                return;
            }
            pParam = (IntPtr)(&pMax);
            s32RetValue = m_device.Get_uEyeObject().AOI(AoiGetPosMax, pParam, (uint)sizeof(uEye.IS_POINT_2D));

            if (s32RetValue != 0)
            {
                return;
            }
            pParam = (IntPtr)(&sMin);
            s32RetValue = m_device.Get_uEyeObject().AOI(AoiGetSizeMin, pParam, (uint)sizeof(uEye.IS_SIZE_2D));

            if (s32RetValue != 0)
            {
                return;
            }
            pParam = (IntPtr)(&sMax);
            s32RetValue = m_device.Get_uEyeObject().AOI(AoiGetSizeMax, pParam, (uint)sizeof(uEye.IS_SIZE_2D));

            if (s32RetValue != 0)
            {
                return;
            }


            // The increments
            pParam = (IntPtr)(&pInc);
            s32RetValue = m_device.Get_uEyeObject().AOI(AoiGetPosInc, pParam, (uint)sizeof(uEye.IS_POINT_2D));

            if (s32RetValue != 0)
            {
                return;
            }
            // The position step sizes are saved as soon as they are read, so they persist even if
            // the size-step query below fails.
            m_s32IncPosX = pInc.s32X;
            m_s32IncPosY = pInc.s32Y;

            // The increments
            pParam = (IntPtr)(&sInc);
            s32RetValue = m_device.Get_uEyeObject().AOI(AoiGetSizeInc, pParam, (uint)sizeof(uEye.IS_SIZE_2D));

            if (s32RetValue != 0)
            {
                return;
            }
            // Size step sizes are stored for width and height separately.
            m_s32IncSizeX = sInc.s32Width;
            m_s32IncSizeY = sInc.s32Height;



            // Set the min/max values.
            SliderPosX.Minimum = pMin.s32X;
            // Minimum is set before Maximum on each TrackBar, and the labels are then taken from
            // the slider's actual range after any adjustment WinForms made.
            SliderPosY.Minimum = pMin.s32Y;
            SliderPosX.Maximum = pMax.s32X;
            SliderPosY.Maximum = pMax.s32Y;
            LblPosXMin.Text = System.Convert.ToString(SliderPosX.Minimum);
            LblPosYMin.Text = System.Convert.ToString(SliderPosY.Minimum);
            LblPoxXMax.Text = System.Convert.ToString(SliderPosX.Maximum);
            LblPosYMax.Text = System.Convert.ToString(SliderPosY.Maximum);


            // Width and height ranges come from the IS_SIZE_2D limits, with the same labelling as
            // for position.
            SliderWidth.Minimum = sMin.s32Width;
            SliderHeight.Minimum = sMin.s32Height;
            SliderWidth.Maximum = sMax.s32Width;
            SliderHeight.Maximum = sMax.s32Height;
            LblWidthMin.Text = System.Convert.ToString(SliderWidth.Minimum);
            LblHeightMin.Text = System.Convert.ToString(SliderHeight.Minimum);
            LblWidthMax.Text = System.Convert.ToString(SliderWidth.Maximum);
            LblHeightMax.Text = System.Convert.ToString(SliderHeight.Maximum);

            // m_bUpdateSliders is false only while the AOI values are written into the controls
            // below, and is set back to true before SetNewAOI_New.
            m_bUpdateSliders = false;
            // Each value is clamped to the edit box range before assignment, since a NumericUpDown
            // throws if Value is outside Minimum..Maximum. The edit box ranges are not set in this
            // method.
            CheckRange(ref rectAOI.s32X, EditPosX.Minimum, EditPosX.Maximum);
            EditPosX.Value = rectAOI.s32X;
            CheckRange(ref rectAOI.s32Y, EditPosY.Minimum, EditPosY.Maximum);
            EditPosY.Value = rectAOI.s32Y;
            CheckRange(ref rectAOI.s32Width, EditWidth.Minimum, EditWidth.Maximum);
            EditWidth.Value = rectAOI.s32Width;
            CheckRange(ref rectAOI.s32Height, EditHeight.Minimum, EditHeight.Maximum);
            EditHeight.Value = rectAOI.s32Height;

            // The clamped value is clamped again to the slider range, which can differ from the
            // edit box range. Example: an edit range of 32..2000 with a slider range of 32..1280
            // turns a width of 1500 into 1280 for the slider; the edit box was already set to 1500
            // above.
            CheckRange(ref rectAOI.s32Width, SliderWidth.Minimum, SliderWidth.Maximum);
            SliderWidth.Value = rectAOI.s32Width;
            CheckRange(ref rectAOI.s32Height, SliderHeight.Minimum, SliderHeight.Maximum);
            SliderHeight.Value = rectAOI.s32Height;
            CheckRange(ref rectAOI.s32X, SliderPosX.Minimum, SliderPosX.Maximum);
            SliderPosX.Value = rectAOI.s32X;
            CheckRange(ref rectAOI.s32Y, SliderPosY.Minimum, SliderPosY.Maximum);
            SliderPosY.Value = rectAOI.s32Y;
            // Sliders and edit boxes now hold the clamped AOI, and SetNewAOI_New applies the size
            // from them.
            m_bUpdateSliders = true;

            // Set up the initial size.
            SetNewAOI_New();
        }
        /// <summary>
        /// Newer AOI refresh: it reads all limits, steps and the current rectangle first, and
        /// touches no control unless all seven driver queries succeed. It then sets matching ranges
        /// on sliders and edit boxes, shows clamped values, and stores the AOI in
        /// m_CameraParameters.
        /// </summary>
        private unsafe void Update_AOI_New()
        {
            int ret = 0;

            uEye.IS_SIZE_2D mins = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D maxs = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D incs = new uEye.IS_SIZE_2D();
            uEye.IS_POINT_2D pointMin = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D pointMax = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D pointNum = new uEye.IS_POINT_2D();
            uEye.IS_RECT rectMin = new uEye.IS_RECT();

            // Addresses of the stack-local structs are taken up front. Each one is filled by the
            // AOI call that receives it.
            IntPtr pParamMins = (IntPtr)(&mins);
            IntPtr pParamSize = (IntPtr)(&maxs);
            IntPtr pParamincs = (IntPtr)(&incs);
            IntPtr pParampointMin = (IntPtr)(&pointMin);
            IntPtr pParampointMax = (IntPtr)(&pointMax);
            IntPtr pParampointNum = (IntPtr)(&pointNum);
            IntPtr pParamrectMin = (IntPtr)(&rectMin);

            // Any nonzero driver result aborts the whole refresh before any control or field
            // changes, so a partial failure leaves the previous display intact.
            ret = m_device.Get_uEyeObject().AOI(AoiGetSizeMin, pParamMins, (uint)sizeof(uEye.IS_SIZE_2D));
            if (ret != 0)
                return;
            ret = m_device.Get_uEyeObject().AOI(AoiGetSizeMax, pParamSize, (uint)sizeof(uEye.IS_SIZE_2D));
            if (ret != 0)
                return;
            ret = m_device.Get_uEyeObject().AOI(AoiGetSizeInc, pParamincs, (uint)sizeof(uEye.IS_POINT_2D));
            if (ret != 0)
                return;

            ret = m_device.Get_uEyeObject().AOI(AoiGetPosMin, pParampointMin, (uint)sizeof(uEye.IS_POINT_2D));
            if (ret != 0)
                return;
            ret = m_device.Get_uEyeObject().AOI(AoiGetPosMax, pParampointMax, (uint)sizeof(uEye.IS_POINT_2D));
            if (ret != 0)
                return;
            ret = m_device.Get_uEyeObject().AOI(AoiGetPosInc, pParampointNum, (uint)sizeof(uEye.IS_POINT_2D));
            if (ret != 0)
                return;

            // rectMin receives the current AOI rectangle, not a minimum. It is clamped below and
            // then copied into the controls and parameters.
            ret = m_device.Get_uEyeObject().AOI(AoiGet, pParamrectMin, (uint)sizeof(uEye.IS_RECT));
            if (ret != 0)
                return;


            // Set the min/max values.
            SliderWidth.Minimum = mins.s32Width;
            // TrackBar ranges are set first. Later clamps read them back from the sliders rather
            // than from the structs.
            SliderHeight.Minimum = mins.s32Height;
            SliderWidth.Maximum = maxs.s32Width;
            SliderHeight.Maximum = maxs.s32Height;
            SliderPosX.Minimum = pointMin.s32X;
            SliderPosY.Minimum = pointMin.s32Y;
            SliderPosX.Maximum = pointMax.s32X;
            SliderPosY.Maximum = pointMax.s32Y;

            // Set the min/max values for the Edit Boxes to the same minimum and maximum that was in the sliders.
            // so we prevent an Invalid Parameter Exception.
            m_bInitializeEditRange = true;
            // The edit boxes get the same limits as the sliders. Changing a NumericUpDown range
            // can move its Value into the new range and raise ValueChanged, which is why
            // m_bInitializeEditRange is true around these assignments.
            EditWidth.Minimum = mins.s32Width;
            EditHeight.Minimum = mins.s32Height;
            EditWidth.Maximum = maxs.s32Width;
            EditHeight.Maximum = maxs.s32Height;
            EditPosX.Minimum = pointMin.s32X;
            EditPosY.Minimum = pointMin.s32Y;
            EditPosX.Maximum = pointMax.s32X;
            EditPosY.Maximum = pointMax.s32Y;
            // The range flag is cleared right after the limits are set, before any Value is
            // assigned.
            m_bInitializeEditRange = false;

            LblWidthMin.Text = System.Convert.ToString(mins.s32Width);
            LblHeightMin.Text = System.Convert.ToString(mins.s32Height);
            LblWidthMax.Text = System.Convert.ToString(maxs.s32Width);
            LblHeightMax.Text = System.Convert.ToString(maxs.s32Height);
            LblPosXMin.Text = System.Convert.ToString(pointMin.s32X);
            LblPosYMin.Text = System.Convert.ToString(pointMin.s32Y);
            LblPoxXMax.Text = System.Convert.ToString(pointMax.s32X);
            LblPosYMax.Text = System.Convert.ToString(pointMax.s32Y);


            // From here until it is set back to true, control values are set from code rather than
            // by the user.
            m_bUpdateSliders = false;

            // let`s see if the values of the AOI are matching the min max settings we got
            CheckRange(ref rectMin.s32Width, SliderWidth.Minimum, SliderWidth.Maximum);
            // Each AOI component is clamped to its slider range so the Value assignments below
            // cannot go out of range. Example: a current X of 900 with a slider maximum of 800
            // becomes 800.
            CheckRange(ref rectMin.s32Height, SliderHeight.Minimum, SliderHeight.Maximum);
            CheckRange(ref rectMin.s32X, SliderPosX.Minimum, SliderPosX.Maximum);
            CheckRange(ref rectMin.s32Y, SliderPosY.Minimum, SliderPosY.Maximum);

            //set the new values
            SliderWidth.Value = rectMin.s32Width;
            // The sliders receive the values that were just clamped.
            SliderHeight.Value = rectMin.s32Height;
            SliderPosX.Value = rectMin.s32X;
            SliderPosY.Value = rectMin.s32Y;

            // same with edit boxes
            CheckRange(ref rectMin.s32Width, EditWidth.Minimum, EditWidth.Maximum);
            // The edit boxes have the same limits as the sliders, so this second clamp normally
            // changes nothing. It is kept in case the two ranges differ.
            CheckRange(ref rectMin.s32Height, EditHeight.Minimum, EditHeight.Maximum);
            CheckRange(ref rectMin.s32X, EditPosX.Minimum, EditPosX.Maximum);
            CheckRange(ref rectMin.s32Y, EditPosY.Minimum, EditPosY.Maximum);

            // and set those values
            EditPosX.Value = rectMin.s32X;
            EditPosY.Value = rectMin.s32Y;
            EditWidth.Value = rectMin.s32Width;
            EditHeight.Value = rectMin.s32Height;

            // Sliders and edit boxes now show the same clamped AOI.
            m_bUpdateSliders = true;

            // Save the incs.
            m_s32IncSizeX = incs.s32Width;
            // Step sizes for size and position are saved for later use by the AOI controls.
            m_s32IncSizeY = incs.s32Height;
            m_s32IncPosX = pointNum.s32X;
            m_s32IncPosY = pointNum.s32Y;

            // "assume" that all is fine. the camera was openend anyway
            m_CameraParameters.Size.s32WidthAOI = rectMin.s32Width;
            // The AOI is stored after clamping, so m_CameraParameters holds what the controls
            // show, which may differ from the raw driver value if it was out of range.
            m_CameraParameters.Size.s32HeightAOI = rectMin.s32Height;
            m_CameraParameters.Size.s32XPosAOI = rectMin.s32X;
            m_CameraParameters.Size.s32YPosAOI = rectMin.s32Y;
            
        }
        /// <summary>
        /// Update the Property page with the current color mode.
        /// </summary>
        void Update_ColorMode()
        {
            // The current color mode is read by passing the query code, and the matching radio
            // button and stored mode are set from it. A mode code not listed below leaves both the
            // radio buttons and m_CameraParameters.ImageFormat unchanged.
            switch (m_device.Get_uEyeObject().SetColorMode(GetCurrentSetting))
            {
                // Each case checks one radio button and stores the same constant, so the parameter
                // structure always matches the checked button for the listed modes.
                case ColorModeRgb32:
                    Color_RGB32_RadioButton.Checked = true;
                    m_CameraParameters.ImageFormat.s32ColorMode = ColorModeRgb32;
                    break;
                case ColorModeRgb24:
                    Color_RGB24_RadioButton.Checked = true;
                    m_CameraParameters.ImageFormat.s32ColorMode = ColorModeRgb24;
                    break;
                case ColorModeMono8:
                    Mono_Y8_RadioButton.Checked = true;
                    m_CameraParameters.ImageFormat.s32ColorMode = ColorModeMono8;
                    break;
                case ColorModeBayer8:
                    RawBayerY8_RadioButton.Checked = true;
                    m_CameraParameters.ImageFormat.s32ColorMode = ColorModeBayer8;
                    break;
                case ColorModeBayer12:
                    RawBayerY12_RadioButton.Checked = true;
                    m_CameraParameters.ImageFormat.s32ColorMode = ColorModeBayer12;
                    break;
                case ColorModeBayer16:
                    RawBayerY16_RadioButton.Checked = true;
                    m_CameraParameters.ImageFormat.s32ColorMode = ColorModeBayer16;
                    break;
                case ColorModeMono12:
                    Mono_Y12_RadioButton.Checked = true;
                    m_CameraParameters.ImageFormat.s32ColorMode = ColorModeMono12;
                    break;
                case ColorModeMono16:
                    Mono_Y16_RadioButton.Checked = true;
                    m_CameraParameters.ImageFormat.s32ColorMode = ColorModeMono16;
                    break;
                // Unlisted modes are ignored, and whatever radio button was checked before stays
                // checked.
                default:
                    break;
            }
        }
        /// <summary>
        /// A gain control is enabled only while IsAutoWhiteBalanceEnabled() returns false, so the
        /// user cannot change channel gains manually while automatic white balance is on.
        /// </summary>
        private void EnableGainControl(Control ctrl)
        {
            // The white-balance state is read again on every call. Each EnableGainControlUI*
            // helper therefore queries it once per control.
            if (IsAutoWhiteBalanceEnabled())
                ctrl.Enabled = false;
            else
                ctrl.Enabled = true;
        }
        /// <summary>
        /// Enables or disables the red gain slider, its edit box and both range labels together,
        /// following the automatic white balance state.
        /// </summary>
        private void EnableGainControlUIRed()
        {
            EnableGainControl(this.SliderRedGain);
            EnableGainControl(this.LblRedGainMin);
            EnableGainControl(this.LblRedGainMax);
            EnableGainControl(this.EditRedGain);
        }
        /// <summary>
        /// Same rule for the green channel's slider, edit box and range labels.
        /// </summary>
        private void EnableGainControlUIGreen()
        {
            EnableGainControl(this.SliderGreenGain);
            EnableGainControl(this.LblGreenGainMin);
            EnableGainControl(this.LblGreenGainMax);
            EnableGainControl(this.EditGreenGain);
        }
        /// <summary>
        /// Same rule for the blue channel's slider, edit box and range labels.
        /// </summary>
        private void EnableGainControlUIBlue()
        {
            EnableGainControl(this.SliderBlueGain);
            EnableGainControl(this.LblBlueGainMin);
            EnableGainControl(this.LblBlueGainMax);
            EnableGainControl(this.EditBlueGain);
        }



        #endregion

    }
}
