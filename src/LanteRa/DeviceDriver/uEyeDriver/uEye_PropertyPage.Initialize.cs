/*
 * Fills and refreshes a camera property form from the driver object returned by
 * `m_device.Get_uEyeObject()`, covering four areas: AOI limits and position, subsampling, binning
 * and timing. The AOI methods read limits, increments and the current rectangle into local structs
 * through pointers, range-check the rectangle and copy it into the sliders, edit boxes, labels and
 * increment fields. Subsampling and binning decode one flag mask for the supported modes and one
 * for the current mode into combo boxes, flag fields and numeric factors in
 * `m_CameraParameters.Size`. Timing values captured by `Initialize_TimingFromIniFile` are pushed
 * back by `Restore_TimingFromIniFile`, which both `Initialize_Timing` and `UpdatePropertys` call
 * last. The XS model skips the AOI, subsampling and binning work and only disables those controls.
 */
namespace LanteRa.DeviceDriver.uEyeDriver
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using LanteRa.BaseTypes;
    using LanteRa.DeviceDriver.uEyeDriver.Low_Level_Classes;

    public partial class uEye_PropertyPage : Form
    {
        // subsampling modes
        private const int SUBSAMPLING_DISABLE = 0x0000;
        /// <summary>
        /// Each factor and direction has its own bit, so one mask can describe several modes at
        /// once. For example, 0x0009 means 2x vertical together with 4x horizontal.
        /// </summary>
        private const int SUBSAMPLING_2X_VERTICAL = 0x0001;
        private const int SUBSAMPLING_2X_HORIZONTAL = 0x0002;
        private const int SUBSAMPLING_4X_VERTICAL = 0x0004;
        private const int SUBSAMPLING_4X_HORIZONTAL = 0x0008;
        private const int SUBSAMPLING_3X_VERTICAL = 0x0010;
        private const int SUBSAMPLING_3X_HORIZONTAL = 0x0020;
        private const int SUBSAMPLING_5X_VERTICAL = 0x0040;
        private const int SUBSAMPLING_5X_HORIZONTAL = 0x0080;
        private const int SUBSAMPLING_6X_VERTICAL = 0x0100;
        private const int SUBSAMPLING_6X_HORIZONTAL = 0x0200;
        private const int SUBSAMPLING_8X_VERTICAL = 0x0400;
        private const int SUBSAMPLING_8X_HORIZONTAL = 0x0800;
        private const int SUBSAMPLING_16X_VERTICAL = 0x1000;
        private const int SUBSAMPLING_16X_HORIZONTAL = 0x2000;
        /// <summary>
        /// These query codes are passed to `SetSubSampling` in place of a mode mask. They share
        /// values with the binning query codes below, and `SetBinning` receives those instead.
        /// </summary>
        private const int GET_SUBSAMPLING = 0x8000;
        private const int GET_SUPPORTED_SUBSAMPLING = 0x8001;
        private const int GET_SUBSAMPLING_FACTOR_HORIZONTAL_NEW = 0x8004;
        private const int GET_SUBSAMPLING_FACTOR_VERTICAL_NEW = 0x8008;

        // binning modes
        private const int BINNING_DISABLE = 0x0000;
        /// <summary>
        /// The binning flags use the same bit layout as the subsampling flags above, so the
        /// decoding in `Initialize_Binning` mirrors `Initialize_Subsampling` step for step.
        /// </summary>
        private const int BINNING_2X_VERTICAL = 0x0001;
        private const int BINNING_2X_HORIZONTAL = 0x0002;
        private const int BINNING_4X_VERTICAL = 0x0004;
        private const int BINNING_4X_HORIZONTAL = 0x0008;
        private const int BINNING_3X_VERTICAL = 0x0010;
        private const int BINNING_3X_HORIZONTAL = 0x0020;
        private const int BINNING_5X_VERTICAL = 0x0040;
        private const int BINNING_5X_HORIZONTAL = 0x0080;
        private const int BINNING_6X_VERTICAL = 0x0100;
        private const int BINNING_6X_HORIZONTAL = 0x0200;
        private const int BINNING_8X_VERTICAL = 0x0400;
        private const int BINNING_8X_HORIZONTAL = 0x0800;
        private const int BINNING_16X_VERTICAL = 0x1000;
        private const int BINNING_16X_HORIZONTAL = 0x2000;
        private const int GET_BINNING = 0x8000;
        private const int GET_SUPPORTED_BINNING = 0x8001;
        private const int GET_BINNING_FACTOR_HORIZONTAL_NEW = 0x8004;
        private const int GET_BINNING_FACTOR_VERTICAL_NEW = 0x8008;

        // timing queries
        private const int QUERY_PIXELCLOCK = 0x8000;
        /// <summary>
        /// Declared as a double and passed as the first argument of `SetFrameRate`. Its numeric
        /// value equals `QUERY_PIXELCLOCK`.
        /// </summary>
        private const double QUERY_FRAMERATE = 0x8000;

        /// <summary>
        /// Reads the AOI limits, the step sizes and the current rectangle, then sets the ranges,
        /// values and labels of the width, height and position controls and stores the step sizes.
        /// Any driver call that returns nonzero ends the method at once, so the controls that were
        /// not yet updated keep their previous ranges and values.
        /// </summary>
        private unsafe void Initialize_AOI_New()
        {
            // on ueye xs there is no aoi support
            if (Is_XS())
            {
                // The XS branch only disables the controls and labels, including the binning and
                // subsampling labels, and returns before any driver call, so the increment fields
                // are left as they were.
                SliderWidth.Enabled = false;
                SliderHeight.Enabled = false;
                SliderPosX.Enabled = false;
                SliderPosY.Enabled = false;
                EditWidth.Enabled = false;
                EditHeight.Enabled = false;
                EditPosX.Enabled = false;
                EditPosY.Enabled = false;
                this.LblWidthMin.Enabled = false;
                this.LblHeightMin.Enabled = false;
                this.LblWidthMax.Enabled = false;
                this.LblHeightMax.Enabled = false;
                this.LblPosXMin.Enabled = false;
                this.LblPosYMin.Enabled = false;
                this.LblPoxXMax.Enabled = false;
                this.LblPosYMax.Enabled = false;
                this.LblWidth.Enabled = false;
                this.LblHeight.Enabled = false;
                this.LblPoxX.Enabled = false;
                this.LblPoxY.Enabled = false;
                this.LblBinning.Enabled = false;
                this.LblSubsampling.Enabled = false;
                return;
            }

            // The driver writes into these stack structs through raw pointers. Because they are
            // locals, their addresses can be taken without `fixed`.
            uEye.IS_SIZE_2D imageSizeMin = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D imageSizeMax = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D imageSize = new uEye.IS_SIZE_2D();
            uEye.IS_POINT_2D pointMin = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D pointMax = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D point = new uEye.IS_POINT_2D();
            uEye.IS_RECT aoi = new uEye.IS_RECT();

            // Get AOI capabilities
            IntPtr ptrImageSizeMin = (IntPtr)(void*)&imageSizeMin;
            // Each AOI call passes a command number, a pointer to the struct to fill and that
            // struct's size in bytes. Command 8 writes `imageSizeMin`, 0x10 writes `imageSizeMax`,
            // 0x12 the size step, 7 and 9 the position bounds, 0x11 the position step and 2 the
            // current rectangle.
            int result = this.m_device.Get_uEyeObject().AOI(8, ptrImageSizeMin, (uint)sizeof(uEye.IS_SIZE_2D));
            if (result != 0)
            {
                return;
            }
            IntPtr ptrImageSizeMax = (IntPtr)(void*)&imageSizeMax;
            result = this.m_device.Get_uEyeObject().AOI(0x10, ptrImageSizeMax, (uint)sizeof(uEye.IS_SIZE_2D));
            if (result != 0)
            {
                return;
            }
            IntPtr ptrImageSizeIncrement = (IntPtr)(void*)&imageSize;
            result = this.m_device.Get_uEyeObject().AOI(0x12, ptrImageSizeIncrement, (uint)sizeof(uEye.IS_POINT_2D));
            if (result != 0)
            {
                return;
            }
            IntPtr ptrImagePositionMin = (IntPtr)(void*)&pointMin;
            result = this.m_device.Get_uEyeObject().AOI(7, ptrImagePositionMin, (uint)sizeof(uEye.IS_POINT_2D));
            if (result != 0)
            {
                return;
            }
            IntPtr ptrImagePositionMax = (IntPtr)(void*)&pointMax;
            result = this.m_device.Get_uEyeObject().AOI(9, ptrImagePositionMax, (uint)sizeof(uEye.IS_POINT_2D));
            if (result != 0)
            {
                return;
            }
            IntPtr ptrImagePositionIncrement = (IntPtr)(void*)&point;
            result = this.m_device.Get_uEyeObject().AOI(0x11, ptrImagePositionIncrement, (uint)sizeof(uEye.IS_POINT_2D));
            if (result != 0)
            {
                return;
            }

            IntPtr ptrAOI = (IntPtr)(void*)&aoi;
            result = this.m_device.Get_uEyeObject().AOI(2, ptrAOI, (uint)sizeof(uEye.IS_RECT));
            if (result != 0)
            {
                return;
            }

            // update slider controls
            // min / max values
            this.SliderWidth.Minimum = imageSizeMin.s32Width;
            // Minimum is set before Maximum for each slider. The current rectangle is not written
            // to the sliders until after the edit ranges and labels are set.
            this.SliderHeight.Minimum = imageSizeMin.s32Height;
            this.SliderWidth.Maximum = imageSizeMax.s32Width;
            this.SliderHeight.Maximum = imageSizeMax.s32Height;
            this.SliderPosX.Minimum = pointMin.s32X;
            this.SliderPosY.Minimum = pointMin.s32Y;
            this.SliderPosX.Maximum = pointMax.s32X;
            this.SliderPosY.Maximum = pointMax.s32Y;

            // update numeric updown edit controls
            m_bInitializeEditRange = true;
            // `m_bInitializeEditRange` is true only while these range assignments run. Changing
            // Minimum or Maximum on a NumericUpDown can move its Value into the new range and so
            // raise ValueChanged.
            this.EditWidth.Minimum = imageSizeMin.s32Width;
            this.EditHeight.Minimum = imageSizeMin.s32Height;
            this.EditWidth.Maximum = imageSizeMax.s32Width;
            this.EditHeight.Maximum = imageSizeMax.s32Height;
            this.EditPosX.Minimum = pointMin.s32X;
            this.EditPosY.Minimum = pointMin.s32Y;
            this.EditPosX.Maximum = pointMax.s32X;
            this.EditPosY.Maximum = pointMax.s32Y;
            m_bInitializeEditRange = false;

            // values description
            this.LblWidthMin.Text = Convert.ToString(imageSizeMin.s32Width);
            // The labels show the raw driver numbers, not values read back from the controls.
            this.LblHeightMin.Text = Convert.ToString(imageSizeMin.s32Height);
            this.LblWidthMax.Text = Convert.ToString(imageSizeMax.s32Width);
            this.LblHeightMax.Text = Convert.ToString(imageSizeMax.s32Height);
            this.LblPosXMin.Text = Convert.ToString(pointMin.s32X);
            this.LblPosYMin.Text = Convert.ToString(pointMin.s32Y);
            this.LblPoxXMax.Text = Convert.ToString(pointMax.s32X);
            this.LblPosYMax.Text = Convert.ToString(pointMax.s32Y);

            // `m_bUpdateSliders` stays false from here until every slider and edit value has been
            // written, and is set back to true only afterwards.
            m_bUpdateSliders = false;

            // TrackBar.Value throws when given a value outside Minimum..Maximum, so each rectangle
            // field goes through `CheckRange` against the slider's limits first. `CheckRange`
            // works on the `aoi` fields by reference, so any change it makes carries into the
            // edit-box step below.
            CheckRange(ref aoi.s32Width, this.SliderWidth.Minimum, this.SliderWidth.Maximum);
            CheckRange(ref aoi.s32Height, this.SliderHeight.Minimum, this.SliderHeight.Maximum);
            CheckRange(ref aoi.s32X, this.SliderPosX.Minimum, this.SliderPosX.Maximum);
            CheckRange(ref aoi.s32Y, this.SliderPosY.Minimum, this.SliderPosY.Maximum);

            this.SliderWidth.Value = aoi.s32Width;
            this.SliderHeight.Value = aoi.s32Height;
            this.SliderPosX.Value = aoi.s32X;
            this.SliderPosY.Value = aoi.s32Y;

            // The edit boxes were given the same limits as the sliders a few steps earlier, and
            // NumericUpDown.Value also throws outside Minimum..Maximum, so the values are checked
            // again against the edit ranges.
            CheckRange(ref aoi.s32Width, this.EditWidth.Minimum, this.EditWidth.Maximum);
            CheckRange(ref aoi.s32Height, this.EditHeight.Minimum, this.EditHeight.Maximum);
            CheckRange(ref aoi.s32X, this.EditPosX.Minimum, this.EditPosX.Maximum);
            CheckRange(ref aoi.s32Y, this.EditPosY.Minimum, this.EditPosY.Maximum);

            this.EditPosX.Value = aoi.s32X;
            this.EditPosY.Value = aoi.s32Y;
            this.EditWidth.Value = aoi.s32Width;
            this.EditHeight.Value = aoi.s32Height;

            m_bUpdateSliders = true;

            //increments
            m_s32IncSizeX = imageSize.s32Width;
            // These step sizes are kept in fields for other code of the form. They are only
            // written when every driver read above has succeeded.
            m_s32IncSizeY = imageSize.s32Height;
            m_s32IncPosX = point.s32X;
            m_s32IncPosY = point.s32Y;
        }

        /// <summary>
        /// Fills the horizontal and vertical subsampling combo boxes from the supported-mode mask.
        /// It then selects the current factor, stores both its flag bit and its numeric factor, and
        /// stores the two "new" factors reported by the driver.
        /// </summary>
        private void Initialize_Subsampling()
        {
            // On XS the combo items, the flag fields and the factor fields are all left untouched.
            if (Is_XS())
            {
                ComboHorizontalSubsampling.Enabled = false;
                ComboVertikalSubsampling.Enabled = false;
                this.LblHorizontalSubsampling.Enabled = false;
                this.LblVertikalSubsampling.Enabled = false;
                return;
            }
            else
            {
                int rest = 0;
                int sctlHori = 0;
                int sctlVerti = 0;
                // enable control
                ComboHorizontalSubsampling.Enabled = true;
                // The combos are enabled here and may be disabled again below when the camera
                // supports only one factor in that direction.
                ComboVertikalSubsampling.Enabled = true;

                // get supported modes
                sctlHori = m_device.Get_uEyeObject().SetSubSampling(GET_SUPPORTED_SUBSAMPLING);

                // update list box for horizontal subsampling
                rest = 0;
                // `rest` is both the insert position and the number of entries so far. "1x" is
                // always entry 0, and the supported factors follow in ascending order. For
                // example, a mask of 0x0022 gives "1x", "2x", "3x" (rest = 3).
                this.ComboHorizontalSubsampling.Items.Clear();
                this.ComboHorizontalSubsampling.Items.Insert(rest++, "1x");
                // Only the horizontal bits are tested here. The same mask is read again for the
                // vertical bits below.
                if ((sctlHori & SUBSAMPLING_2X_HORIZONTAL) != 0)
                {
                    this.ComboHorizontalSubsampling.Items.Insert(rest++, "2x");
                }
                if ((sctlHori & SUBSAMPLING_3X_HORIZONTAL) != 0)
                {
                    this.ComboHorizontalSubsampling.Items.Insert(rest++, "3x");
                }
                if ((sctlHori & SUBSAMPLING_4X_HORIZONTAL) != 0)
                {
                    this.ComboHorizontalSubsampling.Items.Insert(rest++, "4x");
                }
                if ((sctlHori & SUBSAMPLING_5X_HORIZONTAL) != 0)
                {
                    this.ComboHorizontalSubsampling.Items.Insert(rest++, "5x");
                }
                if ((sctlHori & SUBSAMPLING_6X_HORIZONTAL) != 0)
                {
                    this.ComboHorizontalSubsampling.Items.Insert(rest++, "6x");
                }
                if ((sctlHori & SUBSAMPLING_8X_HORIZONTAL) != 0)
                {
                    this.ComboHorizontalSubsampling.Items.Insert(rest++, "8x");
                }
                if ((sctlHori & SUBSAMPLING_16X_HORIZONTAL) != 0)
                {
                    this.ComboHorizontalSubsampling.Items.Insert(rest++, "16x");
                }

                // not more than one mode supported
                if (rest <= 1)
                {
                    // A count of 1 means only "1x" was listed. With the mask 0x0022, no vertical
                    // bit is set, so the vertical combo would hold only "1x" and be disabled.
                    ComboHorizontalSubsampling.Enabled = false;
                }

                // update list box for vertical subsampling
                rest = 0;
                // This list is built from the same supported mask, tested against the vertical
                // bits.
                this.ComboVertikalSubsampling.Items.Clear();
                ComboVertikalSubsampling.Items.Insert(rest++, "1x");
                if ((sctlHori & SUBSAMPLING_2X_VERTICAL) != 0)
                {
                    ComboVertikalSubsampling.Items.Insert(rest++, "2x");
                }
                if ((sctlHori & SUBSAMPLING_3X_VERTICAL) != 0)
                {
                    ComboVertikalSubsampling.Items.Insert(rest++, "3x");
                }
                if ((sctlHori & SUBSAMPLING_4X_VERTICAL) != 0)
                {
                    ComboVertikalSubsampling.Items.Insert(rest++, "4x");
                }
                if ((sctlHori & SUBSAMPLING_5X_VERTICAL) != 0)
                {
                    ComboVertikalSubsampling.Items.Insert(rest++, "5x");
                }
                if ((sctlHori & SUBSAMPLING_6X_VERTICAL) != 0)
                {
                    ComboVertikalSubsampling.Items.Insert(rest++, "6x");
                }
                if ((sctlHori & SUBSAMPLING_8X_VERTICAL) != 0)
                {
                    ComboVertikalSubsampling.Items.Insert(rest++, "8x");
                }
                if ((sctlHori & SUBSAMPLING_16X_VERTICAL) != 0)
                {
                    ComboVertikalSubsampling.Items.Insert(rest++, "16x");
                }

                // not more than one mode supported
                if (rest <= 1)
                {
                    ComboVertikalSubsampling.Enabled = false;
                }

                // get current subsampling settings
                sctlHori = m_device.Get_uEyeObject().SetSubSampling(GET_SUBSAMPLING);
                // One mask carries both directions, so the vertical decoding reads the same value.
                sctlVerti = sctlHori;

                // update controls
                // horizontal
                if ((sctlHori & SUBSAMPLING_2X_HORIZONTAL) != 0)
                {
                    // The chain tests the factors from smallest to largest, so if several
                    // horizontal bits were set, the smallest factor wins. For example, a current
                    // mask of 0x0009 yields horizontal "4x", stores flag 0x0008 and factor 4.
                    ComboHorizontalSubsampling.Text = "2x";
                    // `m_s32SubSampHoriz` keeps the driver flag bit, while
                    // `Size.s32Subsampling_Horizontal` keeps the plain multiplier.
                    m_s32SubSampHoriz = SUBSAMPLING_2X_HORIZONTAL;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = 2;
                }
                else if ((sctlHori & SUBSAMPLING_3X_HORIZONTAL) != 0)
                {
                    ComboHorizontalSubsampling.Text = "3x";
                    m_s32SubSampHoriz = SUBSAMPLING_3X_HORIZONTAL;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = 3;
                }
                else if ((sctlHori & SUBSAMPLING_4X_HORIZONTAL) != 0)
                {
                    ComboHorizontalSubsampling.Text = "4x";
                    m_s32SubSampHoriz = SUBSAMPLING_4X_HORIZONTAL;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = 4;
                }
                else if ((sctlHori & SUBSAMPLING_5X_HORIZONTAL) != 0)
                {
                    ComboHorizontalSubsampling.Text = "5x";
                    m_s32SubSampHoriz = SUBSAMPLING_5X_HORIZONTAL;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = 5;
                }
                else if ((sctlHori & SUBSAMPLING_6X_HORIZONTAL) != 0)
                {
                    ComboHorizontalSubsampling.Text = "6x";
                    m_s32SubSampHoriz = SUBSAMPLING_6X_HORIZONTAL;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = 6;
                }
                else if ((sctlHori & SUBSAMPLING_8X_HORIZONTAL) != 0)
                {
                    ComboHorizontalSubsampling.Text = "8x";
                    m_s32SubSampHoriz = SUBSAMPLING_8X_HORIZONTAL;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = 8;
                }
                else if ((sctlHori & SUBSAMPLING_16X_HORIZONTAL) != 0)
                {
                    ComboHorizontalSubsampling.Text = "16x";
                    m_s32SubSampHoriz = SUBSAMPLING_16X_HORIZONTAL;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = 16;
                }
                else
                {
                    // When no horizontal bit is set, the fallback is "1x" with flag
                    // `SUBSAMPLING_DISABLE` and factor 1.
                    ComboHorizontalSubsampling.Text = "1x";
                    m_s32SubSampHoriz = SUBSAMPLING_DISABLE;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = 1;
                }

                // vertical
                if ((sctlVerti & SUBSAMPLING_2X_VERTICAL) != 0)
                {
                    // With the example mask 0x0009, the vertical side matches here first: "2x",
                    // flag 0x0001 and factor 2.
                    ComboVertikalSubsampling.Text = "2x";
                    m_s32SubSampVert = SUBSAMPLING_2X_VERTICAL;
                    m_CameraParameters.Size.s32Subsampling_Vertikal = 2;
                }
                else if ((sctlVerti & SUBSAMPLING_3X_VERTICAL) != 0)
                {
                    ComboVertikalSubsampling.Text = "3x";
                    m_s32SubSampVert = SUBSAMPLING_3X_VERTICAL;
                    m_CameraParameters.Size.s32Subsampling_Vertikal = 3;
                }
                else if ((sctlVerti & SUBSAMPLING_4X_VERTICAL) != 0)
                {
                    ComboVertikalSubsampling.Text = "4x";
                    m_s32SubSampVert = SUBSAMPLING_4X_VERTICAL;
                    m_CameraParameters.Size.s32Subsampling_Vertikal = 4;
                }
                else if ((sctlVerti & SUBSAMPLING_5X_VERTICAL) != 0)
                {
                    ComboVertikalSubsampling.Text = "5x";
                    m_s32SubSampVert = SUBSAMPLING_5X_VERTICAL;
                    m_CameraParameters.Size.s32Subsampling_Vertikal = 5;
                }
                else if ((sctlVerti & SUBSAMPLING_6X_VERTICAL) != 0)
                {
                    ComboVertikalSubsampling.Text = "6x";
                    m_s32SubSampVert = SUBSAMPLING_6X_VERTICAL;
                    m_CameraParameters.Size.s32Subsampling_Vertikal = 6;
                }
                else if ((sctlVerti & SUBSAMPLING_8X_VERTICAL) != 0)
                {
                    ComboVertikalSubsampling.Text = "8x";
                    m_s32SubSampVert = SUBSAMPLING_8X_VERTICAL;
                    m_CameraParameters.Size.s32Subsampling_Vertikal = 8;
                }
                else if ((sctlVerti & SUBSAMPLING_16X_VERTICAL) != 0)
                {
                    ComboVertikalSubsampling.Text = "16x";
                    m_s32SubSampVert = SUBSAMPLING_16X_VERTICAL;
                    m_CameraParameters.Size.s32Subsampling_Vertikal = 16;
                }
                else
                {
                    ComboVertikalSubsampling.Text = "1x";
                    m_s32SubSampVert = SUBSAMPLING_DISABLE;
                    m_CameraParameters.Size.s32Subsampling_Vertikal = 1;
                }

                // get new subsampling settings (are set when camera continue after reconfiguring)
                m_s32HorizontalSubsamplingNewFactor = m_device.Get_uEyeObject().SetSubSampling(GET_SUBSAMPLING_FACTOR_HORIZONTAL_NEW);
                // Both factors are stored as the driver returns them, without decoding, unlike the
                // current mode above.
                m_s32VertikalSubsamplingNewFactor = m_device.Get_uEyeObject().SetSubSampling(GET_SUBSAMPLING_FACTOR_VERTICAL_NEW);
            }             
        }

        /// <summary>
        /// Works like `Initialize_Subsampling`, using `SetBinning` and the binning flags. It fills
        /// the combo lists, selects the current factor, stores the flag and numeric factor, and
        /// reads the two new factors.
        /// </summary>
        private void Initialize_Binning()
        {
            // These locals are declared before the XS check. The XS branch leaves the binning
            // combo items and fields untouched.
            int rest = 0;
            int sctlHori = 0;
            int sctlVerti = 0;

            if (Is_XS())
            {
                ComboHorizontalBinning.Enabled = false;
                ComboVerticalBinning.Enabled = false;
                this.LblHorizontalBinning.Enabled = false;
                this.LblVerticalBinning.Enabled = false;
                return;
            }
            else
            {
                // enable control
                ComboHorizontalBinning.Enabled = true;
                ComboVerticalBinning.Enabled = true;

                // get supported modes
                sctlHori = m_device.Get_uEyeObject().SetBinning(GET_SUPPORTED_BINNING);

                // update list box
                rest = 0;
                // As with subsampling, "1x" is always entry 0, and `rest` counts the entries so
                // that a count of 1 disables the combo.
                this.ComboHorizontalBinning.Items.Clear();
                this.ComboHorizontalBinning.Items.Insert(rest++, "1x");
                // The horizontal list tests only the horizontal bits of the supported mask. The
                // vertical list below tests the vertical bits of the same value.
                if ((sctlHori & BINNING_2X_HORIZONTAL) != 0)
                {
                    this.ComboHorizontalBinning.Items.Insert(rest++, "2x");
                }
                if ((sctlHori & BINNING_3X_HORIZONTAL) != 0)
                {
                    this.ComboHorizontalBinning.Items.Insert(rest++, "3x");
                }
                if ((sctlHori & BINNING_4X_HORIZONTAL) != 0)
                {
                    this.ComboHorizontalBinning.Items.Insert(rest++, "4x");
                }
                if ((sctlHori & BINNING_5X_HORIZONTAL) != 0)
                {
                    this.ComboHorizontalBinning.Items.Insert(rest++, "5x");
                }
                if ((sctlHori & BINNING_6X_HORIZONTAL) != 0)
                {
                    this.ComboHorizontalBinning.Items.Insert(rest++, "6x");
                }
                if ((sctlHori & BINNING_8X_HORIZONTAL) != 0)
                {
                    this.ComboHorizontalBinning.Items.Insert(rest++, "8x");
                }
                if ((sctlHori & BINNING_16X_HORIZONTAL) != 0)
                {
                    this.ComboHorizontalBinning.Items.Insert(rest++, "16x");
                }

                // not more than one mode supported
                if (rest <= 1)
                {
                    ComboHorizontalBinning.Enabled = false;
                }

                // update list box for vertical binning
                rest = 0;
                this.ComboVerticalBinning.Items.Clear();
                ComboVerticalBinning.Items.Insert(rest++, "1x");
                // The vertical entries come from the same supported mask, tested against the
                // vertical bits.
                if ((sctlHori & BINNING_2X_VERTICAL) != 0)
                {
                    ComboVerticalBinning.Items.Insert(rest++, "2x");
                }
                if ((sctlHori & BINNING_3X_VERTICAL) != 0)
                {
                    ComboVerticalBinning.Items.Insert(rest++, "3x");
                }
                if ((sctlHori & BINNING_4X_VERTICAL) != 0)
                {
                    ComboVerticalBinning.Items.Insert(rest++, "4x");
                }
                if ((sctlHori & BINNING_5X_VERTICAL) != 0)
                {
                    ComboVerticalBinning.Items.Insert(rest++, "5x");
                }
                if ((sctlHori & BINNING_6X_VERTICAL) != 0)
                {
                    ComboVerticalBinning.Items.Insert(rest++, "6x");
                }
                if ((sctlHori & BINNING_8X_VERTICAL) != 0)
                {
                    ComboVerticalBinning.Items.Insert(rest++, "8x");
                }
                if ((sctlHori & BINNING_16X_VERTICAL) != 0)
                {
                    ComboVerticalBinning.Items.Insert(rest++, "16x");
                }

                // not more than one mode supported
                if (rest <= 1)
                {
                    ComboVerticalBinning.Enabled = false;
                }

                // get current binning settings
                sctlHori = m_device.Get_uEyeObject().SetBinning(GET_BINNING);
                // The current binning mask holds both directions, so the vertical branch decodes
                // the same value.
                sctlVerti = sctlHori;

                // update controls
                // horizontal
                if ((sctlHori & BINNING_2X_HORIZONTAL) != 0)
                {
                    // Because of the order of the chain, the smallest set horizontal factor wins.
                    // The flag goes to `m_s32BinningHoriz` and the multiplier to
                    // `Size.s32Binning_Horizontal`.
                    ComboHorizontalBinning.Text = "2x";
                    m_s32BinningHoriz = BINNING_2X_HORIZONTAL;
                    m_CameraParameters.Size.s32Binning_Horizontal = 2;
                }
                else if ((sctlHori & BINNING_3X_HORIZONTAL) != 0)
                {
                    ComboHorizontalBinning.Text = "3x";
                    m_s32BinningHoriz = BINNING_3X_HORIZONTAL;
                    m_CameraParameters.Size.s32Binning_Horizontal = 3;
                }
                else if ((sctlHori & BINNING_4X_HORIZONTAL) != 0)
                {
                    ComboHorizontalBinning.Text = "4x";
                    m_s32BinningHoriz = BINNING_4X_HORIZONTAL;
                    m_CameraParameters.Size.s32Binning_Horizontal = 4;
                }
                else if ((sctlHori & BINNING_5X_HORIZONTAL) != 0)
                {
                    ComboHorizontalBinning.Text = "5x";
                    m_s32BinningHoriz = BINNING_5X_HORIZONTAL;
                    m_CameraParameters.Size.s32Binning_Horizontal = 5;
                }
                else if ((sctlHori & BINNING_6X_HORIZONTAL) != 0)
                {
                    ComboHorizontalBinning.Text = "6x";
                    m_s32BinningHoriz = BINNING_6X_HORIZONTAL;
                    m_CameraParameters.Size.s32Binning_Horizontal = 6;
                }
                else if ((sctlHori & BINNING_8X_HORIZONTAL) != 0)
                {
                    ComboHorizontalBinning.Text = "8x";
                    m_s32BinningHoriz = BINNING_8X_HORIZONTAL;
                    m_CameraParameters.Size.s32Binning_Horizontal = 8;
                }
                else if ((sctlHori & BINNING_16X_HORIZONTAL) != 0)
                {
                    ComboHorizontalBinning.Text = "16x";
                    m_s32BinningHoriz = BINNING_16X_HORIZONTAL;
                    m_CameraParameters.Size.s32Binning_Horizontal = 16;
                }
                else
                {
                    // When no horizontal binning bit is set, the result is "1x", `BINNING_DISABLE`
                    // and factor 1.
                    ComboHorizontalBinning.Text = "1x";
                    m_s32BinningHoriz = BINNING_DISABLE;
                    m_CameraParameters.Size.s32Binning_Horizontal = 1;
                }

                // vertical
                if ((sctlVerti & BINNING_2X_VERTICAL) != 0)
                {
                    ComboVerticalBinning.Text = "2x";
                    m_s32BinningVert = BINNING_2X_VERTICAL;
                    m_CameraParameters.Size.s32Binning_Vertikal = 2;
                }
                else if ((sctlVerti & BINNING_3X_VERTICAL) != 0)
                {
                    ComboVerticalBinning.Text = "3x";
                    m_s32BinningVert = BINNING_3X_VERTICAL;
                    m_CameraParameters.Size.s32Binning_Vertikal = 3;
                }
                else if ((sctlVerti & BINNING_4X_VERTICAL) != 0)
                {
                    ComboVerticalBinning.Text = "4x";
                    m_s32BinningVert = BINNING_4X_VERTICAL;
                    m_CameraParameters.Size.s32Binning_Vertikal = 4;
                }
                else if ((sctlVerti & BINNING_5X_VERTICAL) != 0)
                {
                    ComboVerticalBinning.Text = "5x";
                    m_s32BinningVert = BINNING_5X_VERTICAL;
                    m_CameraParameters.Size.s32Binning_Vertikal = 5;
                }
                else if ((sctlVerti & BINNING_6X_VERTICAL) != 0)
                {
                    ComboVerticalBinning.Text = "6x";
                    m_s32BinningVert = BINNING_6X_VERTICAL;
                    m_CameraParameters.Size.s32Binning_Vertikal = 6;
                }
                else if ((sctlVerti & BINNING_8X_VERTICAL) != 0)
                {
                    ComboVerticalBinning.Text = "8x";
                    m_s32BinningVert = BINNING_8X_VERTICAL;
                    m_CameraParameters.Size.s32Binning_Vertikal = 8;
                }
                else if ((sctlVerti & BINNING_16X_VERTICAL) != 0)
                {
                    ComboVerticalBinning.Text = "16x";
                    m_s32BinningVert = BINNING_16X_VERTICAL;
                    m_CameraParameters.Size.s32Binning_Vertikal = 16;
                }
                else
                {
                    ComboVerticalBinning.Text = "1x";
                    m_s32BinningVert = BINNING_DISABLE;
                    m_CameraParameters.Size.s32Binning_Vertikal = 1;
                }

                // get new binning factors
                m_s32HorizontalBinningNewFactor = m_device.Get_uEyeObject().SetBinning(GET_BINNING_FACTOR_HORIZONTAL_NEW);
                // These raw return values are stored without decoding.
                m_s32VertikalBinningNewFactor = m_device.Get_uEyeObject().SetBinning(GET_BINNING_FACTOR_VERTICAL_NEW);
            }             
        }

        /// <summary>
        /// Sends the timing values held in the `*Loaded` fields back to the driver, in the order
        /// pixel clock, frame rate, exposure. It does nothing unless the device was initialised
        /// from a file. The fields must already have been filled by `Initialize_TimingFromIniFile`.
        /// </summary>
        private unsafe void Restore_TimingFromIniFile()
        {
            // `m_f64ExposureLoaded` is a field of a heap object, so `fixed` pins it while the
            // native call holds its address. The pin is set up even when the file check below
            // fails.
            fixed (double* pExposure = &(this.m_f64ExposureLoaded))
            {
                if (m_device.isDeviceInitFromFile())
                {
                    // The return value of `SetPixelClock` is discarded here.
                    m_device.Get_uEyeObject().SetPixelClock(m_f64PixelClockLoaded);
                    // The frame rate field is passed both as the value and by reference, so the
                    // call may overwrite `m_f64FramerateLoaded` with what it writes back.
                    m_device.Get_uEyeObject().SetFrameRate(m_f64FramerateLoaded, ref this.m_f64FramerateLoaded);
                    IntPtr ptrExposureLoaded = (IntPtr)pExposure;
                    // Command 12 receives a pointer to the stored exposure value. The result code
                    // goes to `m_s32Ret` and is not checked here.
                    m_s32Ret = m_device.Get_uEyeObject().Exposure(12, ptrExposureLoaded, (uint)sizeof(double));
                }
            }
        }

        /// <summary>
        /// Captures the pixel clock, frame rate and exposure into the `*Loaded` fields so that
        /// `Restore_TimingFromIniFile` can push them back later. It runs only when the device was
        /// initialised from a file.
        /// </summary>
        private unsafe void Initialize_TimingFromIniFile()
        {
            // The pin keeps the field's address stable for the native exposure call below.
            fixed (double* pExposure = &(this.m_f64ExposureLoaded))
            {
                if (m_device.isDeviceInitFromFile())
                {
                    // The pixel clock arrives as the return value of `SetPixelClock`, while the
                    // frame rate arrives through the ref argument of `SetFrameRate`.
                    m_f64PixelClockLoaded = m_device.Get_uEyeObject().SetPixelClock(QUERY_PIXELCLOCK);  // query while init...
                    m_device.Get_uEyeObject().SetFrameRate(QUERY_FRAMERATE, ref this.m_f64FramerateLoaded);  // query while init...
                    IntPtr ptrExposureLoaded = (IntPtr)pExposure;
                    // Command 7 fills `m_f64ExposureLoaded` through the pinned pointer, and its
                    // result code is stored in `m_s32Ret`.
                    m_s32Ret = m_device.Get_uEyeObject().Exposure(7, ptrExposureLoaded, (uint)sizeof(double));  // query while init...                    
                }
            }
        }

        /// <summary>
        /// Refreshes the pixel clock, frame rate and exposure controls, then restores the loaded
        /// timing values, all while `m_bInitializeEditTiming` is true.
        /// </summary>
        private void Initialize_Timing()
        {
            // The flag stays true through both the three update calls and the restore, and is
            // cleared only at the end.
            m_bInitializeEditTiming = true;

            // get settings from driver
            Update_PixelClock();
            // These three calls run before `Restore_TimingFromIniFile`, so they work with the
            // device state from before the loaded values are sent back.
            Update_Framerate();
            Update_ExposureTime();

            // replace inifile settings
            // set new pixelclock and framerate must be done befor exposure
            Restore_TimingFromIniFile();

            // If any call above throws, the flag is not reset, because there is no try/finally.
            m_bInitializeEditTiming = false;
        }

        /// <summary>
        /// Refreshes every property group of the form from the device, then re-applies the loaded
        /// timing. This runs the same restore step as `Initialize_Timing`, but it is not bracketed
        /// by `m_bInitializeEditTiming`.
        /// </summary>
        private void UpdatePropertys()
        {
            // The window caption is built from the fixed text followed by the camera type name and
            // serial number, separated by two spaces.
            this.Text = "uEye Property Page   " + m_CameraParameters.CameraInfo.strTypeName + "  " + m_CameraParameters.CameraInfo.strSerialNumber;

            // The AOI refresh uses `Update_AOI_New`, which also writes the rectangle into
            // `m_CameraParameters.Size`. `Update_AOI` is not called here.
            Update_AOI_New();                       // area of interest

            Update_Subsampling();                   // subsampling
            Update_Binning();                       // binning

            // The pixel clock, frame rate and exposure updates run before
            // `Restore_TimingFromIniFile`, just as in `Initialize_Timing`.
            Update_PixelClock();                    // pixelclock
            Update_Framerate();                     // framerate
            Update_ExposureTime();                  // exptime

            Update_ColorMode();                      // colormode
            Update_Gain();                           // gain
            Update_Hotpixel();                       // hotpixel correction
            Update_TimeoutAndTrigger();              // timeout and trigger
            Update_BrightnessAndGamma();             // brightness and gamma
            Update_EdgeEnhancement();                // edge enhancement
            // `Update_IO` receives the mode returned by `IO_Get_Mode` at the time of this call.
            Update_IO(IO_Get_Mode());                      // io

            // replace inifile settings
            // set new pixelclock and framerate must be done befor exposure
            Restore_TimingFromIniFile();
        }

        /// <summary>
        /// Reads the rectangle, the position and size bounds and both step sizes, sets the slider
        /// ranges and the labels, writes the range-checked values into the edit boxes and the
        /// sliders, then calls `SetNewAOI_New`. Unlike `Update_AOI_New`, it does not change the
        /// edit-box ranges or `m_CameraParameters.Size`.
        /// </summary>
        private unsafe void Update_AOI()
        {
            // get current aoi settings
            uEye.IS_RECT aoi = new uEye.IS_RECT();
            uEye.IS_POINT_2D pointMin = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D pointMax = new uEye.IS_POINT_2D();
            uEye.IS_SIZE_2D imageSizeMin = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D imageSizeMax = new uEye.IS_SIZE_2D();
            uEye.IS_POINT_2D pointIncrement = new uEye.IS_POINT_2D();
            uEye.IS_SIZE_2D sizeIncrement = new uEye.IS_SIZE_2D();
            // A single pointer variable is reused for each read, pointing at a different local
            // struct each time.
            IntPtr ptrBuffer = (IntPtr)0;

            ptrBuffer = (IntPtr)(void*)&aoi;
            // The reads go rectangle, position bounds, size bounds, position step, size step. Any
            // nonzero result returns at once.
            int result = this.m_device.Get_uEyeObject().AOI(2, ptrBuffer, (uint)sizeof(uEye.IS_RECT));
            if (result != 0)
            {
                return;
            }

            ptrBuffer = (IntPtr)(void*)&pointMin;
            result = this.m_device.Get_uEyeObject().AOI(7, ptrBuffer, (uint)sizeof(uEye.IS_POINT_2D));
            if (result != 0)
            {
                return;
            }

            ptrBuffer = (IntPtr)(void*)&pointMax;
            result = this.m_device.Get_uEyeObject().AOI(9, ptrBuffer, (uint)sizeof(uEye.IS_POINT_2D));
            if (result != 0)
            {
                return;
            }

            ptrBuffer = (IntPtr)(void*)&imageSizeMin;
            result = this.m_device.Get_uEyeObject().AOI(8, ptrBuffer, (uint)sizeof(uEye.IS_SIZE_2D));
            if (result != 0)
            {
                return;
            }

            ptrBuffer = (IntPtr)(void*)&imageSizeMax;
            result = this.m_device.Get_uEyeObject().AOI(0x10, ptrBuffer, (uint)sizeof(uEye.IS_SIZE_2D));
            if (result != 0)
            {
                return;
            }

            ptrBuffer = (IntPtr)(void*)&pointIncrement;
            result = this.m_device.Get_uEyeObject().AOI(0x11, ptrBuffer, (uint)sizeof(uEye.IS_POINT_2D));
            if (result != 0)
            {
                return;
            }
            // The position steps are stored as soon as their read succeeds. If the size-step read
            // that follows fails, these fields are already updated while the sizes and controls
            // are not.
            m_s32IncPosX = pointIncrement.s32X;
            m_s32IncPosY = pointIncrement.s32Y;

            // The size step is read into an `IS_SIZE_2D` and its size is passed as the buffer
            // length.
            ptrBuffer = (IntPtr)(void*)&sizeIncrement;
            result = this.m_device.Get_uEyeObject().AOI(0x12, ptrBuffer, (uint)sizeof(uEye.IS_SIZE_2D));
            if (result != 0)
            {
                return;
            }
            // At this point every read has succeeded, so the code below always runs to the end.
            m_s32IncSizeX = sizeIncrement.s32Width;
            m_s32IncSizeY = sizeIncrement.s32Height;

            // update slider controls
            // min / max
            this.SliderPosX.Minimum = pointMin.s32X;
            // The position limits are set before the size limits here, the reverse of the `_New`
            // methods.
            this.SliderPosY.Minimum = pointMin.s32Y;
            this.SliderPosX.Maximum = pointMax.s32X;
            this.SliderPosY.Maximum = pointMax.s32Y;

            // values
            LblPosXMin.Text = Convert.ToString(SliderPosX.Minimum);
            // These labels read the limits back from the sliders instead of using the driver
            // structs directly.
            LblPosYMin.Text = Convert.ToString(SliderPosY.Minimum);
            LblPoxXMax.Text = Convert.ToString(SliderPosX.Maximum);
            LblPosYMax.Text = Convert.ToString(SliderPosY.Maximum);

            // The slider width and height limits come straight from the driver's min and max
            // sizes.
            this.SliderWidth.Minimum = imageSizeMin.s32Width;
            this.SliderHeight.Minimum = imageSizeMin.s32Height;
            this.SliderWidth.Maximum = imageSizeMax.s32Width;
            this.SliderHeight.Maximum = imageSizeMax.s32Height;

            LblWidthMin.Text = Convert.ToString(SliderWidth.Minimum);
            LblHeightMin.Text = Convert.ToString(SliderHeight.Minimum);
            LblWidthMax.Text = Convert.ToString(SliderWidth.Maximum);
            LblHeightMax.Text = Convert.ToString(SliderHeight.Maximum);

            // `m_bUpdateSliders` is false while the edit boxes and sliders receive their values.
            // It becomes true again just before `SetNewAOI_New` runs.
            m_bUpdateSliders = false;

            // numeric updown edit controls
            CheckRange(ref aoi.s32X, EditPosX.Minimum, EditPosX.Maximum);
            // The edit boxes are checked against their existing ranges, which this method does not
            // reset. Because `CheckRange` works by reference, any adjustment it makes also feeds
            // into the slider checks that follow.
            EditPosX.Value = aoi.s32X;

            CheckRange(ref aoi.s32Y, EditPosY.Minimum, EditPosY.Maximum);
            EditPosY.Value = aoi.s32Y;

            CheckRange(ref aoi.s32Width, EditWidth.Minimum, EditWidth.Maximum);
            EditWidth.Value = aoi.s32Width;

            CheckRange(ref aoi.s32Height, EditHeight.Minimum, EditHeight.Maximum);
            EditHeight.Value = aoi.s32Height;

            // update slider controls
            CheckRange(ref aoi.s32Width, SliderWidth.Minimum, SliderWidth.Maximum);
            // Each slider value is checked against the range set above, since TrackBar.Value
            // throws outside Minimum..Maximum.
            SliderWidth.Value = aoi.s32Width;

            CheckRange(ref aoi.s32Height, SliderHeight.Minimum, SliderHeight.Maximum);
            SliderHeight.Value = aoi.s32Height;

            CheckRange(ref aoi.s32X, SliderPosX.Minimum, SliderPosX.Maximum);
            SliderPosX.Value = aoi.s32X;

            CheckRange(ref aoi.s32Y, SliderPosY.Minimum, SliderPosY.Maximum);
            SliderPosY.Value = aoi.s32Y;

            // `SetNewAOI_New` is called only after all eight control values hold range-checked
            // numbers and the flag is true again.
            m_bUpdateSliders = true;

            // all new(all on wheel now)
            SetNewAOI_New();
        }

        /// <summary>
        /// Performs the same reads and control updates as `Initialize_AOI_New`, without the XS
        /// check. It additionally records the final range-checked rectangle in
        /// `m_CameraParameters.Size`. `UpdatePropertys` uses this method for its AOI refresh.
        /// </summary>
        private unsafe void Update_AOI_New()
        {
            // get current aoi settings
            uEye.IS_SIZE_2D imageSizeMin = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D imageSizeMax = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D imageSize = new uEye.IS_SIZE_2D();
            uEye.IS_POINT_2D pointMin = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D pointMax = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D point = new uEye.IS_POINT_2D();
            uEye.IS_RECT aoi = new uEye.IS_RECT();

            // Get AOI capabilities
            IntPtr ptrImageSizeMin = (IntPtr)(void*)&imageSizeMin;
            // The command numbers and the early return on any nonzero result match
            // `Initialize_AOI_New`. A failure leaves the controls, the increments and
            // `m_CameraParameters.Size` unchanged.
            int result = this.m_device.Get_uEyeObject().AOI(8, ptrImageSizeMin, (uint)sizeof(uEye.IS_SIZE_2D));
            if (result != 0)
            {
                return;
            }
            IntPtr ptrImageSizeMax = (IntPtr)(void*)&imageSizeMax;
            result = this.m_device.Get_uEyeObject().AOI(0x10, ptrImageSizeMax, (uint)sizeof(uEye.IS_SIZE_2D));
            if (result != 0)
            {
                return;
            }
            IntPtr ptrImageSizeIncrement = (IntPtr)(void*)&imageSize;
            result = this.m_device.Get_uEyeObject().AOI(0x12, ptrImageSizeIncrement, (uint)sizeof(uEye.IS_POINT_2D));
            if (result != 0)
            {
                return;
            }
            IntPtr ptrImagePositionMin = (IntPtr)(void*)&pointMin;
            result = this.m_device.Get_uEyeObject().AOI(7, ptrImagePositionMin, (uint)sizeof(uEye.IS_POINT_2D));
            if (result != 0)
            {
                return;
            }
            IntPtr ptrImagePositionMax = (IntPtr)(void*)&pointMax;
            result = this.m_device.Get_uEyeObject().AOI(9, ptrImagePositionMax, (uint)sizeof(uEye.IS_POINT_2D));
            if (result != 0)
            {
                return;
            }
            IntPtr ptrImagePositionIncrement = (IntPtr)(void*)&point;
            result = this.m_device.Get_uEyeObject().AOI(0x11, ptrImagePositionIncrement, (uint)sizeof(uEye.IS_POINT_2D));
            if (result != 0)
            {
                return;
            }

            IntPtr ptrAOI = (IntPtr)(void*)&aoi;
            result = this.m_device.Get_uEyeObject().AOI(2, ptrAOI, (uint)sizeof(uEye.IS_RECT));
            if (result != 0)
            {
                return;
            }

            // update slider controls
            // min / max values
            this.SliderWidth.Minimum = imageSizeMin.s32Width;
            // Setting each slider's Minimum before its Maximum follows the same order as in the
            // initialise path.
            this.SliderHeight.Minimum = imageSizeMin.s32Height;
            this.SliderWidth.Maximum = imageSizeMax.s32Width;
            this.SliderHeight.Maximum = imageSizeMax.s32Height;
            this.SliderPosX.Minimum = pointMin.s32X;
            this.SliderPosY.Minimum = pointMin.s32Y;
            this.SliderPosX.Maximum = pointMax.s32X;
            this.SliderPosY.Maximum = pointMax.s32Y;

            // update numeric updown edit controls
            m_bInitializeEditRange = true;
            // The edit ranges are bracketed by `m_bInitializeEditRange` here as well, because
            // changing a range can move a NumericUpDown's Value.
            this.EditWidth.Minimum = imageSizeMin.s32Width;
            this.EditHeight.Minimum = imageSizeMin.s32Height;
            this.EditWidth.Maximum = imageSizeMax.s32Width;
            this.EditHeight.Maximum = imageSizeMax.s32Height;
            this.EditPosX.Minimum = pointMin.s32X;
            this.EditPosY.Minimum = pointMin.s32Y;
            this.EditPosX.Maximum = pointMax.s32X;
            this.EditPosY.Maximum = pointMax.s32Y;
            m_bInitializeEditRange = false;

            // values description
            this.LblWidthMin.Text = Convert.ToString(imageSizeMin.s32Width);
            this.LblHeightMin.Text = Convert.ToString(imageSizeMin.s32Height);
            this.LblWidthMax.Text = Convert.ToString(imageSizeMax.s32Width);
            this.LblHeightMax.Text = Convert.ToString(imageSizeMax.s32Height);
            this.LblPosXMin.Text = Convert.ToString(pointMin.s32X);
            this.LblPosYMin.Text = Convert.ToString(pointMin.s32Y);
            this.LblPoxXMax.Text = Convert.ToString(pointMax.s32X);
            this.LblPosYMax.Text = Convert.ToString(pointMax.s32Y);

            // Between this point and the reset below, the rectangle goes through the slider
            // checks, then the edit checks, and is then written to both sets of controls.
            m_bUpdateSliders = false;

            CheckRange(ref aoi.s32Width, this.SliderWidth.Minimum, this.SliderWidth.Maximum);
            CheckRange(ref aoi.s32Height, this.SliderHeight.Minimum, this.SliderHeight.Maximum);
            CheckRange(ref aoi.s32X, this.SliderPosX.Minimum, this.SliderPosX.Maximum);
            CheckRange(ref aoi.s32Y, this.SliderPosY.Minimum, this.SliderPosY.Maximum);

            this.SliderWidth.Value = aoi.s32Width;
            this.SliderHeight.Value = aoi.s32Height;
            this.SliderPosX.Value = aoi.s32X;
            this.SliderPosY.Value = aoi.s32Y;

            CheckRange(ref aoi.s32Width, this.EditWidth.Minimum, this.EditWidth.Maximum);
            CheckRange(ref aoi.s32Height, this.EditHeight.Minimum, this.EditHeight.Maximum);
            CheckRange(ref aoi.s32X, this.EditPosX.Minimum, this.EditPosX.Maximum);
            CheckRange(ref aoi.s32Y, this.EditPosY.Minimum, this.EditPosY.Maximum);

            this.EditPosX.Value = aoi.s32X;
            this.EditPosY.Value = aoi.s32Y;
            this.EditWidth.Value = aoi.s32Width;
            this.EditHeight.Value = aoi.s32Height;

            m_bUpdateSliders = true;

            // get/set increments
            m_s32IncSizeX = imageSize.s32Width;
            m_s32IncSizeY = imageSize.s32Height;
            m_s32IncPosX = point.s32X;
            m_s32IncPosY = point.s32Y;
            // `Size` receives the rectangle after both `CheckRange` passes, so it matches what the
            // controls show rather than the raw values from the driver.
            m_CameraParameters.Size.s32WidthAOI = aoi.s32Width;
            m_CameraParameters.Size.s32HeightAOI = aoi.s32Height;
            m_CameraParameters.Size.s32XPosAOI = aoi.s32X;
            m_CameraParameters.Size.s32YPosAOI = aoi.s32Y;
        }
    }
}
