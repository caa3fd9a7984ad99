/*
 * Reacts to the user picking a subsampling or binning factor on the camera property page. Each
 * selection handler turns the other mode off, reads the current AOI and factors from the camera,
 * and sends the new mode flags. It then rescales the AOI in proportion, writes it back, and
 * refreshes the AOI controls and preview. A Clicked handler sets a flag that the matching
 * SelectedIndexChanged handler requires and then clears, so changes made during initialization or
 * by code don't re-run the camera update. Shared fields carry the flags, the current and new
 * factors and the position and size increments from each handler into SubsamplingAOISettings or
 * BinningAOISettings, so those fields must be set before either is called.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using LanteRa.DeviceDriver.uEyeDriver.Low_Level_Classes;

namespace LanteRa.DeviceDriver.uEyeDriver
{
    /// <summary>
    /// Summary description for uEye_PropertyPage.
    /// </summary>
    public partial class uEye_PropertyPage : System.Windows.Forms.Form
    {
        #region Methods

        /// <summary>
        /// Handles a new horizontal subsampling choice. It returns at once during initialization or
        /// when no click armed it. Otherwise it disables binning, reads the old AOI and the current
        /// factors, and maps the combo text to a factor and a flag. SubsamplingAOISettings then
        /// applies the flags and computes a rescaled AOI, which is written back before the controls
        /// and preview are refreshed.
        /// </summary>
        private unsafe void Horizontal_Subsampling_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_bInitialize == true) return;

            // only change, if user clicked
            if (m_bHorizontalSubsamplingClicked == false) return;
            // Cleared before any work, so a later selection change caused by code rather than a
            // click is ignored.
            m_bHorizontalSubsamplingClicked = false;

            // save old AOI
            uEye.IS_RECT rectOldAOI = new uEye.IS_RECT();
            // rectOldAOI receives the AOI as read from the camera; rectAOI receives the rescaled
            // AOI that is written back.
            uEye.IS_RECT rectAOI = new uEye.IS_RECT();
            IntPtr pntAOI = (IntPtr)IntPtr.Zero;
            IntPtr pntOldAOI = (IntPtr)IntPtr.Zero;

            // Both structs are stack locals, which the garbage collector does not move, so their
            // addresses can be taken without fixed; the pointers are valid only until this method
            // returns.
            pntAOI = (IntPtr)(void*)&rectAOI;
            pntOldAOI = (IntPtr)(void*)&rectOldAOI;

            // switch off binning
            m_s32BinningHoriz = 0;// IS_BINNING_DISABLE;
            // Binning and subsampling are not combined. Choosing subsampling sets both binning
            // flags to 0 and every binning factor to 1, and sends the cleared flags to the camera
            // before the old AOI is read.
            m_s32BinningVert = 0;//IS_BINNING_DISABLE;
            m_CameraParameters.Size.s32Binning_Horizontal = 1;
            m_CameraParameters.Size.s32Binning_Vertikal = 1;
            m_s32HorizontalBinningCurrentFactor = 1;
            m_s32HorizontalBinningNewFactor = 1;
            m_s32VertikalBinningCurrentFactor = 1;
            m_s32VertikalBinningNewFactor = 1;
            m_s32Ret = m_device.Get_uEyeObject().SetBinning(m_s32BinningHoriz | m_s32BinningVert);

            // Shows the reset in the binning combos; their selection handlers return early unless
            // their own clicked flags are set.
            ComboHorizontalBinning.Text = "1x";
            ComboVerticalBinning.Text = "1x";

            // Read AOI
            m_s32Ret = m_device.Get_uEyeObject().AOI(2u, pntOldAOI, (UInt32)Marshal.SizeOf(rectAOI));

            // The X increments are used as divisors in SubsamplingAOISettings for horizontal
            // position and width, so a zero is raised to 1 to avoid DivideByZeroException.
            if (m_s32IncSizeX == 0) m_s32IncSizeX = 1;
            if (m_s32IncPosX == 0) m_s32IncPosX = 1;

            // read current subsampling factors
            m_s32HorizontalSubsamplingCurrentFactor = m_device.Get_uEyeObject().SetSubSampling((int)uEye.IS_GET_CMD.IS_GET_SUBSAMPLING_FACTOR_HORIZONTAL);
            // These factors are read before the new flags are written, so they describe the mode
            // in which the old AOI was measured and become the multiplier in the rescale.
            m_s32VertikalSubsamplingCurrentFactor = m_device.Get_uEyeObject().SetSubSampling((int)uEye.IS_GET_CMD.IS_GET_SUBSAMPLING_FACTOR_VERTICAL);

            // get new subsampling factor
            if (String.Compare(ComboHorizontalSubsampling.Text, "1x") == 0)
            {
                // Each branch sets three values: the factor for the AOI rescale, the flag sent to
                // the camera, and the factor kept in the camera parameters. Text that matches no
                // branch leaves all three at their previous values. The horizontal flag values are
                // bits distinct from the vertical ones, so both can be ORed into one call.
                m_s32HorizontalSubsamplingNewFactor = 1;
                m_s32SubSampHoriz = 0;// IS_SUBSAMPLING_1X;
                m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
            }
            else if (String.Compare(ComboHorizontalSubsampling.Text, "2x") == 0)
            {
                m_s32HorizontalSubsamplingNewFactor = 2;
                m_s32SubSampHoriz = 2;// IS_SUBSAMPLING_2X;
                m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
            }
            else if (String.Compare(ComboHorizontalSubsampling.Text, "3x") == 0)
            {
                m_s32HorizontalSubsamplingNewFactor = 3;
                m_s32SubSampHoriz = 32;// IS_SUBSAMPLING_3X;
                m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
            }
            else if (String.Compare(ComboHorizontalSubsampling.Text, "4x") == 0)
            {
                m_s32HorizontalSubsamplingNewFactor = 4;
                m_s32SubSampHoriz = 8;// IS_SUBSAMPLING_4X;
                m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
            }
            else if (String.Compare(ComboHorizontalSubsampling.Text, "5x") == 0)
            {
                m_s32HorizontalSubsamplingNewFactor = 5;
                m_s32SubSampHoriz = 128;// IS_SUBSAMPLING_5X;
                m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
            }
            else if (String.Compare(ComboHorizontalSubsampling.Text, "6x") == 0)
            {
                m_s32HorizontalSubsamplingNewFactor = 6;
                m_s32SubSampHoriz = 512;// IS_SUBSAMPLING_6X;
                m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
            }
            else if (String.Compare(ComboHorizontalSubsampling.Text, "8x") == 0)
            {
                m_s32HorizontalSubsamplingNewFactor = 8;
                m_s32SubSampHoriz = 2048;// IS_SUBSAMPLING_8X;
                m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
            }
            else if (String.Compare(ComboHorizontalSubsampling.Text, "16x") == 0)
            {
                m_s32HorizontalSubsamplingNewFactor = 16;
                m_s32SubSampHoriz = 8192;// IS_SUBSAMPLING_16X;
                m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
            }

            // set and get subsampling parameters
            SubsamplingAOISettings(rectOldAOI, ref rectAOI);

            // The vertical factor here is either left from the last vertical choice or replaced by
            // the camera readback. When it matches, the vertical combo is made to show the same
            // text.
            if (m_s32HorizontalSubsamplingNewFactor == m_s32VertikalSubsamplingNewFactor)
            {
                ComboVertikalSubsampling.Text = ComboHorizontalSubsampling.Text;
            }

            // Write AOI
            m_s32Ret = m_device.Get_uEyeObject().AOI(1u, pntAOI, (UInt32)Marshal.SizeOf(rectAOI));
            // A nonzero result from the AOI write is only reported in the error list; the
            // subsampling flags already sent to the camera stay in effect.
            if (m_s32Ret != 0)
            {
                listBoxErrorState.Items.Add("Error: Can´t set subsampling");
            }
            // The AOI controls are refreshed first, then the preview is redrawn with the new
            // settings.
            UpdateAOISliderHorizontalSubsampling_New();
            UpdatePreview();
        }

        /// <summary>
        /// Leaves the whole slider refresh to Update_AOI_New.
        /// </summary>
        private void UpdateAOISliderHorizontalSubsampling_New()
        {
            Update_AOI_New();
        }
        /// <summary>
        /// Loads the maximum and current position and size from the camera into the position and
        /// size sliders and the width and height edit boxes. rectAOI is passed by value, so range
        /// adjustments made to it stay local. In this variant, the width and height sliders take
        /// rectAOI, but the edit boxes take the size queried from the camera.
        /// </summary>
        private unsafe void UpdateAOISliderHorizontalSubsampling(uEye.IS_RECT rectAOI)
        {
            // Scratch variable for the edit-box values.
            Int32 Value = 0;

            uEye.IS_SIZE_2D pntSizeMax = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D pntSize = new uEye.IS_SIZE_2D();
            uEye.IS_POINT_2D pntPosMax = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D pntPos = new uEye.IS_POINT_2D();

            IntPtr pntMaxSize;
            IntPtr pntSize_Ptr;
            IntPtr pntMaxPosition;
            IntPtr pntPosition;

            // Stack locals again, so their addresses stay fixed for the four camera queries below.
            pntMaxSize = (IntPtr)(void*)&pntSizeMax;
            pntMaxPosition = (IntPtr)(void*)&pntPosMax;
            pntSize_Ptr = (IntPtr)(void*)&pntSize;
            pntPosition = (IntPtr)(void*)&pntPos;

            // Each query fills the struct whose address is passed, with the struct's size as the
            // buffer length; m_s32Ret is overwritten by every call, so only the last result
            // remains.
            m_s32Ret = m_device.Get_uEyeObject().AOI(16u, pntMaxSize, (UInt32)Marshal.SizeOf(pntSizeMax));
            m_s32Ret = m_device.Get_uEyeObject().AOI(9u, pntMaxPosition, (UInt32)Marshal.SizeOf(pntPosMax));

            m_s32Ret = m_device.Get_uEyeObject().AOI(6u, pntSize_Ptr, (UInt32)Marshal.SizeOf(pntSize));
            m_s32Ret = m_device.Get_uEyeObject().AOI(4u, pntPosition, (UInt32)Marshal.SizeOf(pntPos));

            // Maximums are assigned before values, so each value is then set against the range the
            // camera just reported; the label beside each slider shows that maximum.
            SliderPosX.Maximum = pntPosMax.s32X;
            LblPoxXMax.Text = Convert.ToString(SliderPosX.Maximum);
            SliderPosY.Maximum = pntPosMax.s32Y;
            LblPosYMax.Text = Convert.ToString(SliderPosY.Maximum);

            // CheckRange takes the value by ref together with the slider's limits, before the
            // value is assigned to the slider.
            CheckRange(ref pntPos.s32X,
                       SliderPosX.Minimum,
                       SliderPosX.Maximum);
            SliderPosX.Value = pntPos.s32X;

            CheckRange(ref pntPos.s32Y,
                       SliderPosY.Minimum,
                       SliderPosY.Maximum);
            SliderPosY.Value = pntPos.s32Y;

            SliderWidth.Maximum = pntSizeMax.s32Width;
            LblWidthMax.Text = Convert.ToString(SliderWidth.Maximum);
            SliderHeight.Maximum = pntSizeMax.s32Height;
            LblHeightMax.Text = Convert.ToString(SliderHeight.Maximum);
            CheckRange(ref rectAOI.s32Width,
                       SliderWidth.Minimum,
                       SliderWidth.Maximum);
            SliderWidth.Value = rectAOI.s32Width;

            // m_s32Width and m_s32Height keep the maximum size reported by the camera, not the AOI
            // size.
            m_s32Width = pntSizeMax.s32Width;

            CheckRange(ref rectAOI.s32Height,
                       SliderHeight.Minimum,
                       SliderHeight.Maximum);
            SliderHeight.Value = rectAOI.s32Height;
            m_s32Height = pntSizeMax.s32Height;
            // The edit boxes get the same limits as the sliders, converted to Decimal.
            EditWidth.Minimum = (Decimal)SliderWidth.Minimum;
            EditHeight.Minimum = (Decimal)SliderHeight.Minimum;
            EditWidth.Maximum = (Decimal)SliderWidth.Maximum;
            EditHeight.Maximum = (Decimal)SliderHeight.Maximum;

            // Here the edit boxes show pntSize, the size queried from the camera, checked against
            // the edit-box limits.
            Value = pntSize.s32Width;
            CheckRange(ref Value,
                       EditWidth.Minimum,
                       EditWidth.Maximum);
            EditWidth.Value = Value;
            Value = pntSize.s32Height;
            CheckRange(ref Value,
                       EditHeight.Minimum,
                       EditHeight.Maximum);
            EditHeight.Value = Value;
        }

        /// <summary>
        /// Arms the next vertical subsampling selection change by marking that the user clicked the
        /// combo.
        /// </summary>
        private void Vertikal_Subsampling_ComboBox_Clicked(object sender, System.EventArgs e)
        {
            m_bVertikalSubsamplingClicked = true;
        }

        /// <summary>
        /// Same steps as the horizontal handler, but for the vertical axis: gating, binning reset,
        /// AOI read, factor mapping, rescale, write and refresh. m_s32SubSampHoriz is left
        /// unchanged, so the last horizontal flag is sent again together with the new vertical one.
        /// </summary>
        private unsafe void Vertikal_Subsampling_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_bInitialize == true) return;

            // only change, if user clicked
            if (m_bVertikalSubsamplingClicked == false) return;
            // Cleared first so code-driven changes, such as the horizontal handler syncing this
            // combo's text, are ignored.
            m_bVertikalSubsamplingClicked = false;

            // save old AOI
            uEye.IS_RECT rectOldAOI = new uEye.IS_RECT();
            uEye.IS_RECT rectAOI = new uEye.IS_RECT();
            IntPtr pntAOI = (IntPtr)IntPtr.Zero;
            IntPtr pntOldAOI = (IntPtr)IntPtr.Zero;

            pntAOI = (IntPtr)(void*)&rectAOI;
            pntOldAOI = (IntPtr)(void*)&rectOldAOI;

            // switch off binning
            m_s32BinningHoriz = 0;// IS_BINNING_DISABLE;
            m_CameraParameters.Size.s32Binning_Horizontal = 1;
            m_s32BinningVert = 0;// IS_BINNING_DISABLE;
            m_CameraParameters.Size.s32Binning_Vertikal = 1;
            m_s32HorizontalBinningCurrentFactor = 1;
            m_s32HorizontalBinningNewFactor = 1;
            m_s32VertikalBinningCurrentFactor = 1;
            m_s32VertikalBinningNewFactor = 1;
            m_s32Ret = m_device.Get_uEyeObject().SetBinning(m_s32BinningHoriz | m_s32BinningVert);

            // The binning combos show the reset; their handlers return unless their clicked flags
            // are set.
            ComboHorizontalBinning.Text = "1x";
            ComboVerticalBinning.Text = "1x";

            // Read AOI
            m_s32Ret = m_device.Get_uEyeObject().AOI(2u, pntOldAOI, (UInt32)Marshal.SizeOf(rectAOI));

            // The Y increments divide vertical position and height in SubsamplingAOISettings, so a
            // zero is raised to 1.
            if (m_s32IncSizeY == 0) m_s32IncSizeY = 1;
            if (m_s32IncPosY == 0) m_s32IncPosY = 1;

            // read current subsampling factors
            m_s32HorizontalSubsamplingCurrentFactor = m_device.Get_uEyeObject().SetSubSampling((int)uEye.IS_GET_CMD.IS_GET_SUBSAMPLING_FACTOR_HORIZONTAL);
            // Read before the new flags are sent, so they are the factors the old AOI was measured
            // under.
            m_s32VertikalSubsamplingCurrentFactor = m_device.Get_uEyeObject().SetSubSampling((int)uEye.IS_GET_CMD.IS_GET_SUBSAMPLING_FACTOR_VERTICAL);

            // get new subsampling factor
            if (String.Compare(ComboVertikalSubsampling.Text, "1x") == 0)
            {
                // Vertical flag values differ from the horizontal ones for the same factor, for
                // example 2x is 1 here but 2 horizontally, so ORing both keeps each axis separate.
                m_s32VertikalSubsamplingNewFactor = 1;
                m_s32SubSampVert = 0;// IS_SUBSAMPLING_1X_VERTICAL;
                m_CameraParameters.Size.s32Subsampling_Vertikal = m_s32VertikalSubsamplingNewFactor;
            }
            else if (String.Compare(ComboVertikalSubsampling.Text, "2x") == 0)
            {
                m_s32VertikalSubsamplingNewFactor = 2;
                m_s32SubSampVert = 1;// IS_SUBSAMPLING_2X_VERTICAL
                m_CameraParameters.Size.s32Subsampling_Vertikal = m_s32VertikalSubsamplingNewFactor;
            }
            else if (String.Compare(ComboVertikalSubsampling.Text, "3x") == 0)
            {
                m_s32VertikalSubsamplingNewFactor = 3;
                m_s32SubSampVert = 16;// IS_SUBSAMPLING_3X_VERTICAL;
                m_CameraParameters.Size.s32Subsampling_Vertikal = m_s32VertikalSubsamplingNewFactor;
            }
            else if (String.Compare(ComboVertikalSubsampling.Text, "4x") == 0)
            {
                m_s32VertikalSubsamplingNewFactor = 4;
                m_s32SubSampVert = 4;// IS_SUBSAMPLING_4X_VERTICAL;
                m_CameraParameters.Size.s32Subsampling_Vertikal = m_s32VertikalSubsamplingNewFactor;
            }
            else if (String.Compare(ComboVertikalSubsampling.Text, "5x") == 0)
            {
                m_s32VertikalSubsamplingNewFactor = 5;
                m_s32SubSampVert = 64;// IS_SUBSAMPLING_5X_VERTICAL;
                m_CameraParameters.Size.s32Subsampling_Vertikal = m_s32VertikalSubsamplingNewFactor;
            }
            else if (String.Compare(ComboVertikalSubsampling.Text, "6x") == 0)
            {
                m_s32VertikalSubsamplingNewFactor = 6;
                m_s32SubSampVert = 256;// IS_SUBSAMPLING_6X_VERTICAL;
                m_CameraParameters.Size.s32Subsampling_Vertikal = m_s32VertikalSubsamplingNewFactor;
            }
            else if (String.Compare(ComboVertikalSubsampling.Text, "8x") == 0)
            {
                m_s32VertikalSubsamplingNewFactor = 8;
                m_s32SubSampVert = 1024;// IS_SUBSAMPLING_8X_VERTICAL;
                m_CameraParameters.Size.s32Subsampling_Vertikal = m_s32VertikalSubsamplingNewFactor;
            }
            else if (String.Compare(ComboVertikalSubsampling.Text, "16x") == 0)
            {
                m_s32VertikalSubsamplingNewFactor = 16;
                m_s32SubSampVert = 4096;// IS_SUBSAMPLING_16X_VERTICAL;
                m_CameraParameters.Size.s32Subsampling_Vertikal = m_s32VertikalSubsamplingNewFactor;
            }

            // set and get subsampling parameters
            SubsamplingAOISettings(rectOldAOI, ref rectAOI);

            // When both axes now share a factor, the horizontal combo is made to show the same
            // text.
            if (m_s32HorizontalSubsamplingNewFactor == m_s32VertikalSubsamplingNewFactor)
            {
                ComboHorizontalSubsampling.Text = ComboVertikalSubsampling.Text;
            }

            // Write AOI
            m_s32Ret = m_device.Get_uEyeObject().AOI(1u, pntAOI, (UInt32)Marshal.SizeOf(rectAOI));
            // The new subsampling stays set on the camera even when the AOI write returns nonzero;
            // only an error line is added.
            if (m_s32Ret != 0)
            {
                listBoxErrorState.Items.Add("Error: Can´t set subsampling");
            }
            // Controls are refreshed before the preview is redrawn.
            UpdateAOISliderVerticalSubsampling_New();
            UpdatePreview();
        }

        /// <summary>
        /// Leaves the whole slider refresh to Update_AOI_New.
        /// </summary>
        private void UpdateAOISliderVerticalSubsampling_New()
        {
            Update_AOI_New();
        }
        /// <summary>
        /// Same as the horizontal subsampling variant, except that the edit boxes take their width
        /// and height from rectAOI after it has been checked against the slider limits.
        /// </summary>
        private unsafe void UpdateAOISliderVerticalSubsampling(uEye.IS_RECT rectAOI)
        {
           Int32 Value = 0;

            uEye.IS_SIZE_2D pntSizeMax = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D pntSize = new uEye.IS_SIZE_2D();
            uEye.IS_POINT_2D pntPosMax = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D pntPos = new uEye.IS_POINT_2D();

            IntPtr pntMaxSize;
            IntPtr pntSize_Ptr;
            IntPtr pntMaxPosition;
            IntPtr pntPosition;

            // Stack locals, so their addresses stay fixed for the queries below.
            pntMaxSize = (IntPtr)(void*)&pntSizeMax;
            pntMaxPosition = (IntPtr)(void*)&pntPosMax;

            pntSize_Ptr = (IntPtr)(void*)&pntSize;
            pntPosition = (IntPtr)(void*)&pntPos;

            // Each call fills the struct at the given address; only the last result is left in
            // m_s32Ret.
            m_s32Ret = m_device.Get_uEyeObject().AOI(16u, pntMaxSize, (UInt32)Marshal.SizeOf(pntSizeMax));
            m_s32Ret = m_device.Get_uEyeObject().AOI(9u, pntMaxPosition, (UInt32)Marshal.SizeOf(pntPosMax));
            m_s32Ret = m_device.Get_uEyeObject().AOI(6u, pntSize_Ptr, (UInt32)Marshal.SizeOf(pntSize));
            m_s32Ret = m_device.Get_uEyeObject().AOI(4u, pntPosition, (UInt32)Marshal.SizeOf(pntPos));

            // Maximums first, so the values set afterwards are checked against the camera's
            // current limits.
            SliderPosX.Maximum = pntPosMax.s32X;
            LblPoxXMax.Text = Convert.ToString(SliderPosX.Maximum);
            SliderPosY.Maximum = pntPosMax.s32Y;
            LblPosYMax.Text = Convert.ToString(SliderPosY.Maximum);

            CheckRange(ref pntPos.s32X,
                       SliderPosX.Minimum,
                       SliderPosX.Maximum);
            SliderPosX.Value = pntPos.s32X;

            CheckRange(ref pntPos.s32Y,
                       SliderPosY.Minimum,
                       SliderPosY.Maximum);
            SliderPosY.Value = pntPos.s32Y;

            SliderWidth.Maximum = pntSizeMax.s32Width;
            LblWidthMax.Text = Convert.ToString(SliderWidth.Maximum);
            SliderHeight.Maximum = pntSizeMax.s32Height;
            LblHeightMax.Text = Convert.ToString(SliderHeight.Maximum);
            CheckRange(ref rectAOI.s32Width,
                       SliderWidth.Minimum,
                       SliderWidth.Maximum);
            SliderWidth.Value = rectAOI.s32Width;

            // Stores the maximum width, not the AOI width.
            m_s32Width = pntSizeMax.s32Width;

            CheckRange(ref rectAOI.s32Height,
                       SliderHeight.Minimum,
                       SliderHeight.Maximum);
            SliderHeight.Value = rectAOI.s32Height;
            m_s32Height = pntSizeMax.s32Height;
            // Edit-box limits mirror the slider limits.
            EditWidth.Minimum = (Decimal)SliderWidth.Minimum;
            EditHeight.Minimum = (Decimal)SliderHeight.Minimum;
            EditWidth.Maximum = (Decimal)SliderWidth.Maximum;
            EditHeight.Maximum = (Decimal)SliderHeight.Maximum;

            // rectAOI's width and height, already checked for the sliders, are checked again
            // against the edit-box limits.
            Value = rectAOI.s32Width;
            CheckRange(ref Value,
                       EditWidth.Minimum,
                       EditWidth.Maximum);
            EditWidth.Value = Value;
            Value = rectAOI.s32Height;
            CheckRange(ref Value,
                       EditHeight.Minimum,
                       EditHeight.Maximum);
            EditHeight.Value = Value;
        }

        /// <summary>
        /// Sends the combined subsampling flags, reads back the factors the camera reports, and
        /// derives the new AOI from the old one. The combined flags are the chosen axis ORed with
        /// the other axis's last stored flag. Callers must first set the current factors, the
        /// increments and the new flags. This method may replace the new-factor fields with the
        /// camera's values.
        /// </summary>
        private void SubsamplingAOISettings(uEye.IS_RECT rectOldAOI, ref uEye.IS_RECT rectAOI)
        {
            // Hold the factors the camera reports after the flags are sent.
            Int32 s32Subsampling_Horizontal = 0;
            Int32 s32Subsampling_Vertikal = 0;

            // A new factor of 0 would be a divisor below, so it is treated as 1.
            if (m_s32HorizontalSubsamplingNewFactor == 0) m_s32HorizontalSubsamplingNewFactor = 1;
            if (m_s32VertikalSubsamplingNewFactor == 0) m_s32VertikalSubsamplingNewFactor = 1;

            // set the new subsampling factor
            m_s32Ret = m_device.Get_uEyeObject().SetSubSampling(m_s32SubSampHoriz | m_s32SubSampVert);

            // get new subsampling factor
            s32Subsampling_Horizontal = m_device.Get_uEyeObject().SetSubSampling((int)uEye.IS_GET_CMD.IS_GET_SUBSAMPLING_FACTOR_HORIZONTAL);
            // Reading back after the write gives the factors the camera actually applied.
            s32Subsampling_Vertikal = m_device.Get_uEyeObject().SetSubSampling((int)uEye.IS_GET_CMD.IS_GET_SUBSAMPLING_FACTOR_VERTICAL);

            // test new subsampling factor
            if (s32Subsampling_Horizontal == s32Subsampling_Vertikal)
            {
                // When both reported factors match, they replace the requested ones, so the
                // rescale uses what the camera applied. When they differ, the requested factors
                // are kept.
                m_s32HorizontalSubsamplingNewFactor = s32Subsampling_Horizontal;
                m_s32VertikalSubsamplingNewFactor = s32Subsampling_Vertikal;
            }

            // Scales by current over new factor, then integer-divides and multiplies by the
            // increment to round down to a multiple of it. Example: X 100 going from 1x to 2x with
            // increment 4 gives 100*1=100, /2=50, /4=12, *4=48. Multiplying before dividing keeps
            // precision when the factor shrinks.
            rectAOI.s32X = rectOldAOI.s32X * m_s32HorizontalSubsamplingCurrentFactor / m_s32HorizontalSubsamplingNewFactor / m_s32IncPosX * m_s32IncPosX;
            rectAOI.s32Y = rectOldAOI.s32Y * m_s32VertikalSubsamplingCurrentFactor / m_s32VertikalSubsamplingNewFactor / m_s32IncPosY * m_s32IncPosY;
            // Example: width 1280 from 1x to 2x with increment 8 gives 1280/2=640, /8=80, *8=640;
            // going back from 2x to 1x gives 640*2/1=1280.
            rectAOI.s32Width = rectOldAOI.s32Width * m_s32HorizontalSubsamplingCurrentFactor / m_s32HorizontalSubsamplingNewFactor / m_s32IncSizeX * m_s32IncSizeX;
            rectAOI.s32Height = rectOldAOI.s32Height * m_s32VertikalSubsamplingCurrentFactor / m_s32VertikalSubsamplingNewFactor / m_s32IncSizeY * m_s32IncSizeY;
        }

        /// <summary>
        /// Arms the next horizontal binning selection change.
        /// </summary>
        private void Horizontal_Binning_ComboBox_Clicked(object sender, System.EventArgs e)
        {
            m_bHorizontalBinningClicked = true;
        }

        /// <summary>
        /// Handles a new horizontal binning choice, following the same pattern as the subsampling
        /// handlers with the roles swapped. It disables subsampling, reads the old AOI and the
        /// current binning factors, and maps the combo text to a binning factor and flag.
        /// BinningAOISettings then applies the choice and rescales the AOI, which is written back
        /// before the controls and preview are refreshed.
        /// </summary>
        private unsafe void Horizontal_Binning_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_bInitialize == true) return;

            // only change, if user clicked
            if (m_bHorizontalBinningClicked == false) return;
            // Cleared first, so only a click re-arms this handler.
            m_bHorizontalBinningClicked = false;

            // save old AOI
            uEye.IS_RECT rectOldAOI = new uEye.IS_RECT();
            // rectOldAOI holds the AOI read from the camera, rectAOI the rescaled one written
            // back.
            uEye.IS_RECT rectAOI = new uEye.IS_RECT();
            IntPtr pntAOI = (IntPtr)IntPtr.Zero;
            IntPtr pntOldAOI = (IntPtr)IntPtr.Zero;

            // Addresses of stack locals, valid for the camera calls in this method.
            pntAOI = (IntPtr)(void*)&rectAOI;
            pntOldAOI = (IntPtr)(void*)&rectOldAOI;

            // switch off subsampling
            m_s32SubSampHoriz = 0;// IS_SUBSAMPLING_DISABLE;
            // Choosing binning clears both subsampling flags and resets every subsampling factor
            // to 1, and sends the cleared flags before the old AOI is read.
            m_s32SubSampVert = 0;// IS_SUBSAMPLING_DISABLE;
            m_CameraParameters.Size.s32Subsampling_Horizontal = 1;
            m_CameraParameters.Size.s32Subsampling_Vertikal = 1;
            m_s32HorizontalSubsamplingCurrentFactor = 1;
            m_s32HorizontalSubsamplingNewFactor = 1;
            m_s32VertikalSubsamplingCurrentFactor = 1;
            m_s32VertikalSubsamplingNewFactor = 1;
            m_s32Ret = m_device.Get_uEyeObject().SetSubSampling(m_s32SubSampHoriz | m_s32SubSampVert);

            // The subsampling combos show the reset; their handlers ignore it unless their clicked
            // flags are set.
            ComboHorizontalSubsampling.Text = "1x";
            ComboVertikalSubsampling.Text = "1x";

            // Read AOI
            m_s32Ret = m_device.Get_uEyeObject().AOI(2u, pntOldAOI, (UInt32)Marshal.SizeOf(rectAOI));

            // X increments are divisors in BinningAOISettings, so zero is raised to 1.
            if (m_s32IncSizeX == 0) m_s32IncSizeX = 1;
            if (m_s32IncPosX == 0) m_s32IncPosX = 1;

            // read current binning factors
            m_s32HorizontalBinningCurrentFactor = m_device.Get_uEyeObject().SetBinning((int)uEye.IS_GET_CMD.IS_GET_BINNING_FACTOR_HORIZONTAL);
            // Read before the new binning flags are sent, so they describe the mode of the old
            // AOI.
            m_s32VertikalBinningCurrentFactor = m_device.Get_uEyeObject().SetBinning((int)uEye.IS_GET_CMD.IS_GET_BINNING_FACTOR_VERTICAL);

            // get new binning factor
            if (String.Compare(ComboHorizontalBinning.Text, "1x") == 0)
            {
                // Each branch sets the rescale factor, the flag sent to the camera and the stored
                // parameter. Unmatched text changes nothing. The flag values are the same as those
                // used for horizontal subsampling.
                m_s32HorizontalBinningNewFactor = 1;
                m_s32BinningHoriz = 0;// IS_BINNING_1X;
                m_CameraParameters.Size.s32Binning_Horizontal = m_s32HorizontalBinningNewFactor;
            }
            else if (String.Compare(ComboHorizontalBinning.Text, "2x") == 0)
            {
                m_s32HorizontalBinningNewFactor = 2;
                m_s32BinningHoriz = 2;// IS_BINNING_2X;
                m_CameraParameters.Size.s32Binning_Horizontal = m_s32HorizontalBinningNewFactor;
            }
            else if (String.Compare(ComboHorizontalBinning.Text, "3x") == 0)
            {
                m_s32HorizontalBinningNewFactor = 3;
                m_s32BinningHoriz = 32;// IS_BINNING_3X;
                m_CameraParameters.Size.s32Binning_Horizontal = m_s32HorizontalBinningNewFactor;
            }
            else if (String.Compare(ComboHorizontalBinning.Text, "4x") == 0)
            {
                m_s32HorizontalBinningNewFactor = 4;
                m_s32BinningHoriz = 8;// IS_BINNING_4X;
                m_CameraParameters.Size.s32Binning_Horizontal = m_s32HorizontalBinningNewFactor;
            }
            else if (String.Compare(ComboHorizontalBinning.Text, "5x") == 0)
            {
                m_s32HorizontalBinningNewFactor = 5;
                m_s32BinningHoriz = 128;// IS_BINNING_5X;
                m_CameraParameters.Size.s32Binning_Horizontal = m_s32HorizontalBinningNewFactor;
            }
            else if (String.Compare(ComboHorizontalBinning.Text, "6x") == 0)
            {
                m_s32HorizontalBinningNewFactor = 6;
                m_s32BinningHoriz = 512;// IS_BINNING_6X;
                m_CameraParameters.Size.s32Binning_Horizontal = m_s32HorizontalBinningNewFactor;
            }
            else if (String.Compare(ComboHorizontalBinning.Text, "8x") == 0)
            {
                m_s32HorizontalBinningNewFactor = 8;
                m_s32BinningHoriz = 2048;// IS_BINNING_8X;
                m_CameraParameters.Size.s32Binning_Horizontal = m_s32HorizontalBinningNewFactor;
            }
            else if (String.Compare(ComboHorizontalBinning.Text, "16x") == 0)
            {
                m_s32HorizontalBinningNewFactor = 16;
                m_s32BinningHoriz = 8192;// IS_BINNING_16X;
                m_CameraParameters.Size.s32Binning_Horizontal = m_s32HorizontalBinningNewFactor;
            }

            // set and get binning parameters
            BinningAOISettings(rectOldAOI, ref rectAOI);

            // When both binning factors match, the vertical binning combo is given the same text.
            if (m_s32HorizontalBinningNewFactor == m_s32VertikalBinningNewFactor)
            {
                ComboVerticalBinning.Text = ComboHorizontalBinning.Text;
            }

            // Write AOI
            m_s32Ret = m_device.Get_uEyeObject().AOI(1u, pntAOI, (UInt32)Marshal.SizeOf(rectAOI));
            // Binning stays set on the camera even if the AOI write fails; the failure only goes
            // to the error list.
            if (m_s32Ret != 0)
            {
                listBoxErrorState.Items.Add("Error: Can´t set binning");
            }
            // Controls refreshed first, then the preview.
            UpdateAOISliderHorizontalBinning_New();
            UpdatePreview();
        }
        /// <summary>
        /// Leaves the whole slider refresh to Update_AOI_New.
        /// </summary>
        private void UpdateAOISliderHorizontalBinning_New()
        {
            Update_AOI_New();
        }
        /// <summary>
        /// Same steps as UpdateAOISliderVerticalSubsampling: it queries maximum and current
        /// position and size, sets the slider ranges and values, and fills the edit boxes from
        /// rectAOI.
        /// </summary>
        private unsafe void UpdateAOISliderHorizontalBinning(uEye.IS_RECT rectAOI)
        {
           Int32 Value = 0;

            uEye.IS_SIZE_2D pntSizeMax = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D pntSize = new uEye.IS_SIZE_2D();
            uEye.IS_POINT_2D pntPosMax = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D pntPos = new uEye.IS_POINT_2D();

            IntPtr pntMaxSize;
            IntPtr pntSize_Ptr;
            IntPtr pntMaxPosition;
            IntPtr pntPosition;

            // Stack locals, so their addresses stay fixed for the queries below.
            pntMaxSize = (IntPtr)(void*)&pntSizeMax;
            pntMaxPosition = (IntPtr)(void*)&pntPosMax;
            pntSize_Ptr = (IntPtr)(void*)&pntSize;
            pntPosition = (IntPtr)(void*)&pntPos;

            // Each call fills the struct at the given address; m_s32Ret keeps only the last
            // result.
            m_s32Ret = m_device.Get_uEyeObject().AOI(16u, pntMaxSize, (UInt32)Marshal.SizeOf(pntSizeMax));
            m_s32Ret = m_device.Get_uEyeObject().AOI(9u, pntMaxPosition, (UInt32)Marshal.SizeOf(pntPosMax));

            m_s32Ret = m_device.Get_uEyeObject().AOI(6u, pntSize_Ptr, (UInt32)Marshal.SizeOf(pntSize));
            m_s32Ret = m_device.Get_uEyeObject().AOI(4u, pntPosition, (UInt32)Marshal.SizeOf(pntPos));

            // Maximums are set before values, so values are checked against the new limits.
            SliderPosX.Maximum = pntPosMax.s32X;
            LblPoxXMax.Text = Convert.ToString(SliderPosX.Maximum);
            SliderPosY.Maximum = pntPosMax.s32Y;
            LblPosYMax.Text = Convert.ToString(SliderPosY.Maximum);

            CheckRange(ref pntPos.s32X,
                       SliderPosX.Minimum,
                       SliderPosX.Maximum);
            SliderPosX.Value = pntPos.s32X;

            CheckRange(ref pntPos.s32Y,
                       SliderPosY.Minimum,
                       SliderPosY.Maximum);
            SliderPosY.Value = pntPos.s32Y;

            SliderWidth.Maximum = pntSizeMax.s32Width;
            LblWidthMax.Text = Convert.ToString(SliderWidth.Maximum);
            SliderHeight.Maximum = pntSizeMax.s32Height;
            LblHeightMax.Text = Convert.ToString(SliderHeight.Maximum);
            CheckRange(ref rectAOI.s32Width,
                       SliderWidth.Minimum,
                       SliderWidth.Maximum);
            SliderWidth.Value = rectAOI.s32Width;

            // Keeps the maximum width, not the AOI width.
            m_s32Width = pntSizeMax.s32Width;

            CheckRange(ref rectAOI.s32Height,
                       SliderHeight.Minimum,
                       SliderHeight.Maximum);
            SliderHeight.Value = rectAOI.s32Height;
            m_s32Height = pntSizeMax.s32Height;
            // Edit-box limits copy the slider limits.
            EditWidth.Minimum = (Decimal)SliderWidth.Minimum;
            EditHeight.Minimum = (Decimal)SliderHeight.Minimum;
            EditWidth.Maximum = (Decimal)SliderWidth.Maximum;
            EditHeight.Maximum = (Decimal)SliderHeight.Maximum;

            // Edit values come from rectAOI, checked against the edit-box limits.
            Value = rectAOI.s32Width;
            CheckRange(ref Value,
                       EditWidth.Minimum,
                       EditWidth.Maximum);
            EditWidth.Value = Value;
            Value = rectAOI.s32Height;
            CheckRange(ref Value,
                       EditHeight.Minimum,
                       EditHeight.Maximum);
            EditHeight.Value = Value;
        }

        /// <summary>
        /// Binning counterpart of SubsamplingAOISettings. It sends the chosen horizontal flag ORed
        /// with the last stored vertical binning flag, reads back both factors, and rescales the
        /// old AOI. Callers must set the current factors, the increments and the flags first.
        /// </summary>
        private void BinningAOISettings(uEye.IS_RECT rectOldAOI, ref uEye.IS_RECT rectAOI)
        {
            Int32 s32Binning_Horizontal = 0;
            Int32 s32Binning_Vertikal = 0;

            // A zero factor would be a divisor below, so it is treated as 1.
            if (m_s32HorizontalBinningNewFactor == 0) m_s32HorizontalBinningNewFactor = 1;
            if (m_s32VertikalBinningNewFactor == 0) m_s32VertikalBinningNewFactor = 1;

            // set the new binning factor
            m_s32Ret = m_device.Get_uEyeObject().SetBinning(m_s32BinningHoriz | m_s32BinningVert);

            // get new binning factor
            s32Binning_Horizontal = m_device.Get_uEyeObject().SetBinning((int)uEye.IS_GET_CMD.IS_GET_BINNING_FACTOR_HORIZONTAL);
            // Reading back after the write gives the binning the camera applied.
            s32Binning_Vertikal = m_device.Get_uEyeObject().SetBinning((int)uEye.IS_GET_CMD.IS_GET_BINNING_FACTOR_VERTICAL);

            // test new binning factor
            if (s32Binning_Horizontal == s32Binning_Vertikal)
            {
                // Matching readback factors replace the requested ones; differing ones leave the
                // requested factors in place.
                m_s32HorizontalBinningNewFactor = s32Binning_Horizontal;
                m_s32VertikalBinningNewFactor = s32Binning_Vertikal;
            }

            // Same rounding as for subsampling. Example: width 1280 going from binning 1 to 2 with
            // increment 8 gives 1280*1/2=640, /8=80, *8=640; X 100 with increment 4 gives 48.
            rectAOI.s32X = rectOldAOI.s32X * m_s32HorizontalBinningCurrentFactor / m_s32HorizontalBinningNewFactor / m_s32IncPosX * m_s32IncPosX;
            rectAOI.s32Y = rectOldAOI.s32Y * m_s32VertikalBinningCurrentFactor / m_s32VertikalBinningNewFactor / m_s32IncPosY * m_s32IncPosY;
            rectAOI.s32Width = rectOldAOI.s32Width * m_s32HorizontalBinningCurrentFactor / m_s32HorizontalBinningNewFactor / m_s32IncSizeX * m_s32IncSizeX;
            rectAOI.s32Height = rectOldAOI.s32Height * m_s32VertikalBinningCurrentFactor / m_s32VertikalBinningNewFactor / m_s32IncSizeY * m_s32IncSizeY;
        }

        /// <summary>
        /// Arms the next vertical binning selection change by marking the user's click.
        /// </summary>
        private void Vertikal_Binning_ComboBox_Clicked(object sender, System.EventArgs e)
        {
            m_bVertikalBinningClicked = true;
        }
        #endregion Methods
    }
}
