/*
 * Applies a vertical subsampling or a horizontal or vertical binning factor chosen in a combo box
 * to the camera object, and rescales the area of interest to match. Each change handler works only
 * after a click flag is set. It then clears the other mode back to 1x, passes OldAOI to AOI by
 * address, and maps the combo text to a factor and a flag value. SubsamplingAOISettings or
 * BinningAOISettings sends the ORed horizontal and vertical flags, reads both factors back and
 * scales OldAOI into ResetAOI. The handler then passes ResetAOI to AOI and finishes with
 * Update_AOI_New and UpdatePreview. Factors, flags and increments are shared fields, so the helper
 * relies on the handler having set them first.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes;

namespace LanteRa.DeviceDriver.SimpleExample
{
	/// <summary> 
	/// This is the request property page for the uEye Cameras.
	/// </summary>
	public partial class uEye_PropertyPage : System.Windows.Forms.Form
	{
        /***************************************************************************
        Vertical Subsampling
        Start
        ***************************************************************************/
        private unsafe void Vertikal_Subsampling_ComboBox_SelectedIndexChanged(
            object sender, System.EventArgs e)
        {
            // While m_bInitialize is true the handler returns at once, so selection changes made
            // in that phase send nothing to the camera.
            if (m_bInitialize == true)
            {
                return;
            }
            // The handler continues only when m_bVertikalSubsamplingClicked is true, and the flag
            // is reset straight away. A later SelectedIndexChanged raised by a Text assignment,
            // without a new click, therefore returns here instead of repeating the whole sequence.
            if (m_bVertikalSubsamplingClicked == false)
            {
                return;
            }
            m_bVertikalSubsamplingClicked = false;

            // OldAOI holds the rectangle taken before the change, and ResetAOI receives the
            // rescaled one that is sent back. Both are stack locals, so their addresses can be
            // taken without a fixed statement. The pointers are valid only until this method
            // returns.
            uEye.IS_RECT ResetAOI = new uEye.IS_RECT();
            uEye.IS_RECT OldAOI = new uEye.IS_RECT();
            IntPtr pAoiValue, pAoiValueBackup;

            pAoiValue = (IntPtr)(IntPtr)(&OldAOI);
            pAoiValueBackup = (IntPtr)(IntPtr)(&ResetAOI);

            // Subsampling and binning are not kept together. Choosing a subsampling factor first
            // sets both binning flags to 0, all binning factors to 1 and both m_CameraParameters
            // binning sizes to 1.
            m_s32BinningHoriz = 0;
            m_CameraParameters.Size.s32Binning_Horizontal = 1;
            m_s32BinningVert = 0;
            m_CameraParameters.Size.s32Binning_Vertikal = 1;

            m_s32HorizontalBinningCurrentFactor = 1;
            m_s32HorizontalBinningNewFactor = 1;
            m_s32VertikalBinningCurrentFactor = 1;
            m_s32VertikalBinningNewFactor = 1;

            // The OR of the two zero flags is 0. It is sent before OldAOI and the current
            // subsampling factors are read, so both are taken with binning already cleared.
            m_s32Ret = m_device.Get_uEyeObject().SetBinning((int)(m_s32BinningHoriz | m_s32BinningVert));
            // These Text writes can raise the binning SelectedIndexChanged handlers, which return
            // early because their click flags are not set.
            ComboHorizontalBinning.Text = "1x";
            ComboVerticalBinning.Text = "1x";

            // OldAOI goes to AOI by address, together with its unmanaged size from Marshal.SizeOf.
            // Whatever lies in it afterwards is the source rectangle that SubsamplingAOISettings
            // scales.
            m_s32Ret = m_device.Get_uEyeObject().AOI(
                2u, pAoiValue, (uint)System.Runtime.InteropServices.Marshal.SizeOf(OldAOI));

            // SubsamplingAOISettings divides Y by m_s32IncPosY and Height by m_s32IncSizeY, so a
            // zero there would throw DivideByZeroException. With 1 the rounding step changes
            // nothing: Y 301 stays 301 when both factors are equal.
            if (m_s32IncSizeY == 0)
            {
                m_s32IncSizeY = 1;
            }
            if (m_s32IncPosY == 0)
            {
                m_s32IncPosY = 1;
            }

            // The values SetSubSampling returns for these two arguments become the current
            // horizontal and vertical factors, the numerators of the rescaling. They are read
            // here, before SubsamplingAOISettings sends the new flags.
            m_s32HorizontalSubsamplingCurrentFactor = m_device.Get_uEyeObject().SetSubSampling(32772);
            m_s32VertikalSubsamplingCurrentFactor = m_device.Get_uEyeObject().SetSubSampling(32776);

            // Each accepted text sets three values together: the new factor used in scaling, the
            // flag value ORed into the camera call, and the size stored in m_CameraParameters. The
            // flag is not the factor: "4x" gives flag 4, "3x" gives 16 and "16x" gives 4096. Text
            // matching none of the eight entries leaves all three unchanged.
            if (string.Compare(ComboVertikalSubsampling.Text, "1x") == 0)
            {
                m_s32VertikalSubsamplingNewFactor = 1;
                m_s32SubSampVert = 0;
                m_CameraParameters.Size.s32Subsampling_Vertikal = (int)m_s32VertikalSubsamplingNewFactor;
            }
            else
            {
                if (string.Compare(ComboVertikalSubsampling.Text, "2x") == 0)
                {
                    m_s32VertikalSubsamplingNewFactor = 2;
                    m_s32SubSampVert = 1;
                    m_CameraParameters.Size.s32Subsampling_Vertikal = (int)m_s32VertikalSubsamplingNewFactor;
                }
                else
                {
                    if (string.Compare(ComboVertikalSubsampling.Text, "3x") == 0)
                    {
                        m_s32VertikalSubsamplingNewFactor = 3;
                        m_s32SubSampVert = 16;
                        m_CameraParameters.Size.s32Subsampling_Vertikal = (int)m_s32VertikalSubsamplingNewFactor;
                    }
                    else
                    {
                        if (string.Compare(ComboVertikalSubsampling.Text, "4x") == 0)
                        {
                            m_s32VertikalSubsamplingNewFactor = 4;
                            m_s32SubSampVert = 4;
                            m_CameraParameters.Size.s32Subsampling_Vertikal = (int)m_s32VertikalSubsamplingNewFactor;
                        }
                        else
                        {
                            if (string.Compare(ComboVertikalSubsampling.Text, "5x") == 0)
                            {
                                m_s32VertikalSubsamplingNewFactor = 5;
                                m_s32SubSampVert = 64;
                                m_CameraParameters.Size.s32Subsampling_Vertikal = (int)m_s32VertikalSubsamplingNewFactor;
                            }
                            else
                            {
                                if (string.Compare(ComboVertikalSubsampling.Text, "6x") == 0)
                                {
                                    m_s32VertikalSubsamplingNewFactor = 6;
                                    m_s32SubSampVert = 256;
                                    m_CameraParameters.Size.s32Subsampling_Vertikal = (int)m_s32VertikalSubsamplingNewFactor;
                                }
                                else
                                {
                                    if (string.Compare(ComboVertikalSubsampling.Text, "8x") == 0)
                                    {
                                        m_s32VertikalSubsamplingNewFactor = 8;
                                        m_s32SubSampVert = 1024;
                                        m_CameraParameters.Size.s32Subsampling_Vertikal = (int)m_s32VertikalSubsamplingNewFactor;
                                    }
                                    else
                                    {
                                        if (string.Compare(ComboVertikalSubsampling.Text, "16x") == 0)
                                        {
                                            m_s32VertikalSubsamplingNewFactor = 16;
                                            m_s32SubSampVert = 4096;
                                            m_CameraParameters.Size.s32Subsampling_Vertikal = (int)m_s32VertikalSubsamplingNewFactor;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This must follow the branch above, because it sends m_s32SubSampHoriz |
            // m_s32SubSampVert and divides by the new factors. ResetAOI is passed by ref, so the
            // result lands in the local that pAoiValueBackup already points at.
            SubsamplingAOISettings(OldAOI, ref ResetAOI);

            // SubsamplingAOISettings may have replaced both new factors with the values read back.
            // When the two factors match, the horizontal combo gets the vertical text, so choosing
            // "2x" with both axes at 2 shows "2x" in both boxes.
            if (m_s32HorizontalSubsamplingNewFactor == m_s32VertikalSubsamplingNewFactor)
            {
                ComboHorizontalSubsampling.Text = ComboVertikalSubsampling.Text;
            }

            // The rescaled rectangle is sent through pAoiValueBackup. Only a nonzero return from
            // this call is reported, as a line in listBoxErrorState, and the AOI controls and
            // preview are refreshed in either case.
            m_s32Ret = m_device.Get_uEyeObject().AOI(
                1u,
                pAoiValueBackup, 
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(ResetAOI));

            if (m_s32Ret != 0)
            {
                listBoxErrorState.Items.Add("Error: Can´t set subsampling");
            }
            UpdateAOISliderVerticalSubsampling_New();
            UpdatePreview();
        }

        /// <summary>
        /// The vertical subsampling handler's final refresh goes through Update_AOI_New, the call
        /// that UpdateAOISliderHorizontalBinning_New and UpdateAOISliderVerticalBinning_New also
        /// make.
        /// </summary>
        private void UpdateAOISliderVerticalSubsampling_New()
        {
            Update_AOI_New();        
        }

        /// <summary>
        /// Sets the position and size sliders, their maximum labels and the width and height spin
        /// boxes from four structures filled through AOI and from the given rectangle. rectAOI
        /// arrives by value, so the CheckRange calls on its fields do not change the caller's copy.
        /// </summary>
        private unsafe void UpdateAOISliderVerticalSubsampling(uEye.IS_RECT rectAOI)
        {
            // SaveSpinWidth is reused for width and then height, so the spin-box values pass
            // through CheckRange without touching rectAOI again.
            int SaveSpinWidth = 0;
            uEye.IS_SIZE_2D AOISizeMax = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D AOIIncSize = new uEye.IS_SIZE_2D();
            uEye.IS_POINT_2D AOIPosMax = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D AOIIncPos = new uEye.IS_POINT_2D();
            IntPtr pAOISizeMax, pAOIIncSize, pAOIPosMax, pAOIIncPos;

            pAOISizeMax = (IntPtr)(IntPtr)(&AOISizeMax);
            pAOIPosMax = (IntPtr)(IntPtr)(&AOIPosMax);
            pAOIIncSize = (IntPtr)(IntPtr)(&AOIIncSize);
            pAOIIncPos = (IntPtr)(IntPtr)(&AOIIncPos);

            // The four AOI calls fill AOISizeMax, AOIPosMax, AOIIncSize and AOIIncPos in that
            // order. Each return code overwrites m_s32Ret, so only the last one remains.
            m_s32Ret = m_device.Get_uEyeObject().AOI(16u, pAOISizeMax, (uint)System.Runtime.InteropServices.Marshal.SizeOf(AOISizeMax));
            m_s32Ret = m_device.Get_uEyeObject().AOI(9u, pAOIPosMax, (uint)System.Runtime.InteropServices.Marshal.SizeOf(AOIPosMax));
            m_s32Ret = m_device.Get_uEyeObject().AOI(6u, pAOIIncSize, (uint)System.Runtime.InteropServices.Marshal.SizeOf(AOIIncSize));
            m_s32Ret = m_device.Get_uEyeObject().AOI(4u, pAOIIncPos, (uint)System.Runtime.InteropServices.Marshal.SizeOf(AOIIncPos));

            // Each Maximum is set before any Value, so values are checked against the new range.
            // If AOIPosMax.s32X is 640, SliderPosX.Maximum becomes 640 and LblPoxXMax shows "640".
            SliderPosX.Maximum = AOIPosMax.s32X;
            LblPoxXMax.Text = Convert.ToString(SliderPosX.Maximum);
            SliderPosY.Maximum = AOIPosMax.s32Y;
            LblPosYMax.Text = Convert.ToString(SliderPosY.Maximum);

            // TrackBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so each
            // value goes by ref through CheckRange with the slider's bounds before assignment. The
            // position sliders take their values from AOIIncPos, not from rectAOI.
            CheckRange(ref AOIIncPos.s32X, SliderPosX.Minimum, SliderPosX.Maximum);
            SliderPosX.Value = AOIIncPos.s32X;
            CheckRange(ref AOIIncPos.s32Y, SliderPosY.Minimum, SliderPosY.Maximum);
            SliderPosY.Value = AOIIncPos.s32Y;

            SliderWidth.Maximum = AOISizeMax.s32Width;
            LblWidthMax.Text = Convert.ToString(SliderWidth.Maximum);
            SliderHeight.Maximum = AOISizeMax.s32Height;
            LblHeightMax.Text = Convert.ToString(SliderHeight.Maximum);

            CheckRange(ref rectAOI.s32Width, SliderWidth.Minimum, SliderWidth.Maximum);
            SliderWidth.Value = rectAOI.s32Width;
            // m_s32Width and m_s32Height receive the maximum sizes from AOISizeMax, not the size
            // of rectAOI.
            m_s32Width = AOISizeMax.s32Width;

            CheckRange(ref rectAOI.s32Height, SliderHeight.Minimum, SliderHeight.Maximum);
            SliderHeight.Value = rectAOI.s32Height;
            m_s32Height = AOISizeMax.s32Height;

            // The spin boxes get the sliders' bounds. NumericUpDown.Value also throws outside its
            // Minimum..Maximum, which is why the values below are checked against these copied
            // bounds.
            EditWidth.Minimum = SliderWidth.Minimum;
            EditHeight.Minimum = SliderHeight.Minimum;
            EditWidth.Maximum = SliderWidth.Maximum;
            EditHeight.Maximum = SliderHeight.Maximum;

            SaveSpinWidth = rectAOI.s32Width;
            CheckRange(ref SaveSpinWidth, EditWidth.Minimum, EditWidth.Maximum);
            EditWidth.Value = SaveSpinWidth;

            SaveSpinWidth = rectAOI.s32Height;
            CheckRange(ref SaveSpinWidth, EditHeight.Minimum, EditHeight.Maximum);
            EditHeight.Value = SaveSpinWidth;
        }

        /// <summary>
        /// Sends the chosen subsampling flags and fills rectAOI with rectOldAOI rescaled from the
        /// current to the new factors. It reads and may overwrite
        /// m_s32HorizontalSubsamplingNewFactor and m_s32VertikalSubsamplingNewFactor, which the
        /// caller compares after it returns.
        /// </summary>
        private void SubsamplingAOISettings(uEye.IS_RECT rectOldAOI, ref uEye.IS_RECT rectAOI)
        {
            int currentHorizontalSubsamplingFactor = 0;
            int currentVertikalSubsamplingFactor = 0;

            // A new factor of 0 would divide by zero in the scaling below. With 1, an axis whose
            // current factor is also 1 keeps its size up to rounding: width 1000 with increment 4
            // stays 1000.
            if (m_s32HorizontalSubsamplingNewFactor == 0)
            {
                m_s32HorizontalSubsamplingNewFactor = 1;
            }
            if (m_s32VertikalSubsamplingNewFactor == 0)
            {
                m_s32VertikalSubsamplingNewFactor = 1;
            }

            // Both axes go to the camera in one call as the OR of the two stored flags. The axis
            // not being edited keeps whatever flag value its field still holds.
            m_s32Ret = m_device.Get_uEyeObject().SetSubSampling((int)(m_s32SubSampHoriz | m_s32SubSampVert));

            // check current settings
            currentHorizontalSubsamplingFactor = m_device.Get_uEyeObject().SetSubSampling(32772);
            currentVertikalSubsamplingFactor = m_device.Get_uEyeObject().SetSubSampling(32776);

            // The read-back values replace the new factors only when both axes report the same
            // one. Otherwise the factors chosen from the combo text are used in the scaling below.
            if (currentHorizontalSubsamplingFactor == currentVertikalSubsamplingFactor)
            {
                m_s32HorizontalSubsamplingNewFactor = currentHorizontalSubsamplingFactor;
                m_s32VertikalSubsamplingNewFactor = currentVertikalSubsamplingFactor;
            }

            // Maps the old region into the coordinates of the new factor, then rounds X and Y down
            // to a multiple of the position increment and width and height down to a multiple of
            // the size increment. Example: width 1000, current factor 1, new
            // factor 3, increment 4 gives 1000*1/3 = 333, 333/4 = 83, 83*4 = 332. The
            // multiplication comes first so that integer division does not lose the old factor's
            // precision.
            rectAOI.s32X = (rectOldAOI.s32X * m_s32HorizontalSubsamplingCurrentFactor / m_s32HorizontalSubsamplingNewFactor / m_s32IncPosX) * m_s32IncPosX;
            // Y and Height use the vertical factors and the Y increments, which is why the
            // vertical handlers make m_s32IncPosY and m_s32IncSizeY nonzero before calling here.
            rectAOI.s32Y = (rectOldAOI.s32Y * m_s32VertikalSubsamplingCurrentFactor / m_s32VertikalSubsamplingNewFactor / m_s32IncPosY) * m_s32IncPosY;
            rectAOI.s32Width = (rectOldAOI.s32Width * m_s32HorizontalSubsamplingCurrentFactor / m_s32HorizontalSubsamplingNewFactor / m_s32IncSizeX) * m_s32IncSizeX;
            rectAOI.s32Height = (rectOldAOI.s32Height * m_s32VertikalSubsamplingCurrentFactor / m_s32VertikalSubsamplingNewFactor / m_s32IncSizeY) * m_s32IncSizeY;
        }
        /***************************************************************************
        Vertical Subsampling
        End
        ***************************************************************************/

        /***************************************************************************
        Binning
        Start
        ***************************************************************************/
        private void Horizontal_Binning_ComboBox_Clicked(object sender, System.EventArgs e)
        {
            // Setting this flag is what lets Horizontal_Binning_ComboBox_SelectedIndexChanged do
            // its work; that handler resets it at its start.
            m_bHorizontalBinningClicked = true;
        }

        private unsafe void Horizontal_Binning_ComboBox_SelectedIndexChanged(
            object sender, System.EventArgs e)
        {
            // The same guards as the subsampling handler apply. Nothing happens during
            // initialization or without a preceding click, and resetting the flag makes the Text
            // write in the vertical binning handler return here early.
            if (m_bInitialize == true)
            {
                return;
            }
            if (m_bHorizontalBinningClicked == false)
            {
                return;
            }
            m_bHorizontalBinningClicked = false;

            uEye.IS_RECT ResetAOI = new uEye.IS_RECT();
            uEye.IS_RECT OldAOI = new uEye.IS_RECT();
            IntPtr pAoiValue, pAoiValueBackup;

            pAoiValue = (IntPtr)(IntPtr)(&OldAOI);
            pAoiValueBackup = (IntPtr)(IntPtr)(&ResetAOI);

            // Binning clears subsampling: both flags become 0, all subsampling factors become 1
            // and both subsampling combos show "1x" before the binning choice is applied.
            m_s32SubSampHoriz = 0;
            m_s32SubSampVert = 0;
            m_CameraParameters.Size.s32Subsampling_Horizontal = 1;
            m_CameraParameters.Size.s32Subsampling_Vertikal = 1;

            m_s32HorizontalSubsamplingCurrentFactor = 1;
            m_s32HorizontalSubsamplingNewFactor = 1;
            m_s32VertikalSubsamplingCurrentFactor = 1;
            m_s32VertikalSubsamplingNewFactor = 1;

            // The zero flags are sent before OldAOI and the binning factors are read, so both are
            // taken with subsampling already cleared.
            m_s32Ret = m_device.Get_uEyeObject().SetSubSampling((int)(m_s32SubSampHoriz | m_s32SubSampVert));
            ComboHorizontalSubsampling.Text = "1x";
            ComboVertikalSubsampling.Text = "1x";

            m_s32Ret = m_device.Get_uEyeObject().AOI(
                2u, pAoiValue, (uint)System.Runtime.InteropServices.Marshal.SizeOf(OldAOI));

            // BinningAOISettings divides X by m_s32IncPosX and Width by m_s32IncSizeX, so this
            // handler replaces a zero in either with 1 to avoid DivideByZeroException.
            if (m_s32IncSizeX == 0)
            {
                m_s32IncSizeX = 1;
            }
            if (m_s32IncPosX == 0)
            {
                m_s32IncPosX = 1;
            }

            // The two SetBinning return values become the current factors, the numerators that
            // carry OldAOI from the old binning to the new one.
            m_s32HorizontalBinningCurrentFactor = m_device.Get_uEyeObject().SetBinning(32772);
            m_s32VertikalBinningCurrentFactor = m_device.Get_uEyeObject().SetBinning(32776);

            // Horizontal flags are 0, 2, 32, 8, 128, 512, 2048 and 8192, while the vertical
            // handler uses 0, 1, 16, 4, 64, 256, 1024 and 4096. The two sets share no bits, so
            // their OR keeps both axes apart. Unmatched text changes nothing.
            if (string.Compare(ComboHorizontalBinning.Text, "1x") == 0)
            {
                m_s32HorizontalBinningNewFactor = 1;
                m_s32BinningHoriz = 0;
                m_CameraParameters.Size.s32Binning_Horizontal = (int)m_s32HorizontalBinningNewFactor;
            }
            else
            {
                if (string.Compare(ComboHorizontalBinning.Text, "2x") == 0)
                {
                    m_s32HorizontalBinningNewFactor = 2;
                    m_s32BinningHoriz = 2;
                    m_CameraParameters.Size.s32Binning_Horizontal = (int)m_s32HorizontalBinningNewFactor;
                }
                else
                {
                    if (string.Compare(ComboHorizontalBinning.Text, "3x") == 0)
                    {
                        m_s32HorizontalBinningNewFactor = 3;
                        m_s32BinningHoriz = 32;
                        m_CameraParameters.Size.s32Binning_Horizontal = (int)m_s32HorizontalBinningNewFactor;
                    }
                    else
                    {
                        if (string.Compare(ComboHorizontalBinning.Text, "4x") == 0)
                        {
                            m_s32HorizontalBinningNewFactor = 4;
                            m_s32BinningHoriz = 8;
                            m_CameraParameters.Size.s32Binning_Horizontal = (int)m_s32HorizontalBinningNewFactor;
                        }
                        else
                        {
                            if (string.Compare(ComboHorizontalBinning.Text, "5x") == 0)
                            {
                                m_s32HorizontalBinningNewFactor = 5;
                                m_s32BinningHoriz = 128;
                                m_CameraParameters.Size.s32Binning_Horizontal = (int)m_s32HorizontalBinningNewFactor;
                            }
                            else
                            {
                                if (string.Compare(ComboHorizontalBinning.Text, "6x") == 0)
                                {
                                    m_s32HorizontalBinningNewFactor = 6;
                                    m_s32BinningHoriz = 512;
                                    m_CameraParameters.Size.s32Binning_Horizontal = (int)m_s32HorizontalBinningNewFactor;
                                }
                                else
                                {
                                    if (string.Compare(ComboHorizontalBinning.Text, "8x") == 0)
                                    {
                                        m_s32HorizontalBinningNewFactor = 8;
                                        m_s32BinningHoriz = 2048;
                                        m_CameraParameters.Size.s32Binning_Horizontal = (int)m_s32HorizontalBinningNewFactor;
                                    }
                                    else
                                    {
                                        if (string.Compare(ComboHorizontalBinning.Text, "16x") == 0)
                                        {
                                            m_s32HorizontalBinningNewFactor = 16;
                                            m_s32BinningHoriz = 8192;
                                            m_CameraParameters.Size.s32Binning_Horizontal = (int)m_s32HorizontalBinningNewFactor;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This must follow the branch above, because it sends m_s32BinningHoriz |
            // m_s32BinningVert and divides by the new factors, which it may overwrite with
            // read-back values.
            BinningAOISettings(OldAOI, ref ResetAOI);

            // When both axes end with the same factor, the vertical combo gets the same text. That
            // write can raise the vertical binning handler, which returns because its click flag
            // is not set.
            if (m_s32HorizontalBinningNewFactor == m_s32VertikalBinningNewFactor)
            {
                ComboVerticalBinning.Text = ComboHorizontalBinning.Text;
            }

            // ResetAOI, filled by BinningAOISettings, is sent here. A nonzero return is the only
            // failure reported, and the refresh follows regardless.
            m_s32Ret = m_device.Get_uEyeObject().AOI(
                1u,
                pAoiValueBackup, 
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(ResetAOI));

            if (m_s32Ret != 0)
            {
                listBoxErrorState.Items.Add("Error: Can´t set binning");
            }
            UpdateAOISliderHorizontalBinning_New();
            UpdatePreview();
        }

        /// <summary>
        /// The horizontal binning handler's final refresh goes through Update_AOI_New, like the
        /// other two _New wrappers.
        /// </summary>
        private void UpdateAOISliderHorizontalBinning_New() {
            Update_AOI_New();        
        }

        /// <summary>
        /// Has the same steps as UpdateAOISliderVerticalSubsampling. The m_-prefixed names here are
        /// locals, not fields, and the pointers to them are valid only inside this call.
        /// </summary>
        private unsafe void UpdateAOISliderHorizontalBinning(uEye.IS_RECT rectAOI)
        {
            int SaveSpinWidth = 0;
            uEye.IS_SIZE_2D m_AOISizeMax = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D m_AOIIncSize = new uEye.IS_SIZE_2D();
            uEye.IS_POINT_2D m_AOIPosMax = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D m_AOIIncPos = new uEye.IS_POINT_2D();
            IntPtr pAOISizeMax, pAOIIncSize, pAOIPosMax, pAOIIncPos;

            pAOISizeMax = (IntPtr)(IntPtr)(&m_AOISizeMax);
            pAOIPosMax = (IntPtr)(IntPtr)(&m_AOIPosMax);
            pAOIIncSize = (IntPtr)(IntPtr)(&m_AOIIncSize);
            pAOIIncPos = (IntPtr)(IntPtr)(&m_AOIIncPos);

            // Each structure is passed by address with its Marshal.SizeOf size, and every call
            // overwrites m_s32Ret.
            m_s32Ret = m_device.Get_uEyeObject().AOI(16u, pAOISizeMax, (uint)System.Runtime.InteropServices.Marshal.SizeOf(m_AOISizeMax));
            m_s32Ret = m_device.Get_uEyeObject().AOI(9u, pAOIPosMax, (uint)System.Runtime.InteropServices.Marshal.SizeOf(m_AOIPosMax));
            m_s32Ret = m_device.Get_uEyeObject().AOI(6u, pAOIIncSize, (uint)System.Runtime.InteropServices.Marshal.SizeOf(m_AOIIncSize));
            m_s32Ret = m_device.Get_uEyeObject().AOI(4u, pAOIIncPos, (uint)System.Runtime.InteropServices.Marshal.SizeOf(m_AOIIncPos));

            SliderPosX.Maximum = m_AOIPosMax.s32X;
            LblPoxXMax.Text = Convert.ToString(SliderPosX.Maximum);
            SliderPosY.Maximum = m_AOIPosMax.s32Y;
            LblPosYMax.Text = Convert.ToString(SliderPosY.Maximum);

            CheckRange(ref m_AOIIncPos.s32X, SliderPosX.Minimum, SliderPosX.Maximum);
            SliderPosX.Value = m_AOIIncPos.s32X;
            CheckRange(ref m_AOIIncPos.s32Y, SliderPosY.Minimum, SliderPosY.Maximum);
            SliderPosY.Value = m_AOIIncPos.s32Y;

            SliderWidth.Maximum = m_AOISizeMax.s32Width;
            LblWidthMax.Text = Convert.ToString(SliderWidth.Maximum);
            SliderHeight.Maximum = m_AOISizeMax.s32Height;
            LblHeightMax.Text = Convert.ToString(SliderHeight.Maximum);

            // The width and height from rectAOI are checked against the freshly set slider maxima
            // before they become slider values.
            CheckRange(ref rectAOI.s32Width, SliderWidth.Minimum, SliderWidth.Maximum);
            SliderWidth.Value = rectAOI.s32Width;
            m_s32Width = m_AOISizeMax.s32Width;

            CheckRange(ref rectAOI.s32Height, SliderHeight.Minimum, SliderHeight.Maximum);
            SliderHeight.Value = rectAOI.s32Height;
            m_s32Height = m_AOISizeMax.s32Height;

            EditWidth.Minimum = SliderWidth.Minimum;
            EditHeight.Minimum = SliderHeight.Minimum;
            EditWidth.Maximum = SliderWidth.Maximum;
            EditHeight.Maximum = SliderHeight.Maximum;

            SaveSpinWidth = rectAOI.s32Width;
            CheckRange(ref SaveSpinWidth, EditWidth.Minimum, EditWidth.Maximum);
            EditWidth.Value = SaveSpinWidth;

            SaveSpinWidth = rectAOI.s32Height;
            CheckRange(ref SaveSpinWidth, EditHeight.Minimum, EditHeight.Maximum);
            EditHeight.Value = SaveSpinWidth;
        }

        /// <summary>
        /// Sends the binning flags, reads both factors back and scales rectOldAOI by current over
        /// new factor into rectAOI, rounding down to the increments. It may overwrite both new
        /// binning factors, which the caller then compares.
        /// </summary>
        private void BinningAOISettings(uEye.IS_RECT rectOldAOI, ref uEye.IS_RECT rectAOI)
        {
            int currentHorizontalBinningFactor = 0;
            int currentVertikalBinningFactor = 0;

            // A zero new factor would make the divisions below throw, so it becomes 1.
            if (m_s32HorizontalBinningNewFactor == 0)
            {
                m_s32HorizontalBinningNewFactor = 1;
            }
            if (m_s32VertikalBinningNewFactor == 0)
            {
                m_s32VertikalBinningNewFactor = 1;
            }

            // Horizontal "2x" (flag 2) with vertical "2x" (flag 1) sends 3, while horizontal "4x"
            // (8) with vertical "1x" (0) sends 8.
            m_s32Ret = m_device.Get_uEyeObject().SetBinning((int)(m_s32BinningHoriz | m_s32BinningVert));

            // check current settings
            currentHorizontalBinningFactor = m_device.Get_uEyeObject().SetBinning(32772);
            currentVertikalBinningFactor = m_device.Get_uEyeObject().SetBinning(32776);

            // The new factors are replaced by the read-back values only when both axes report the
            // same factor.
            if (currentHorizontalBinningFactor == currentVertikalBinningFactor)
            {
                m_s32HorizontalBinningNewFactor = currentHorizontalBinningFactor;
                m_s32VertikalBinningNewFactor = currentVertikalBinningFactor;
            }

            // Take X 101 with current factor 1, new factor 2 and IncPosX 4: 101*1/2 = 50, then
            // 50/4 = 12 and 12*4 = 48. Take Width 1280 with current 2, new 4 and IncSizeX 8:
            // 2560/4 = 640, then 640/8 = 80, and 80*8 gives 640.
            rectAOI.s32X = (rectOldAOI.s32X * m_s32HorizontalBinningCurrentFactor / m_s32HorizontalBinningNewFactor / m_s32IncPosX) * m_s32IncPosX;
            rectAOI.s32Y = (rectOldAOI.s32Y * m_s32VertikalBinningCurrentFactor / m_s32VertikalBinningNewFactor / m_s32IncPosY) * m_s32IncPosY;
            rectAOI.s32Width = (rectOldAOI.s32Width * m_s32HorizontalBinningCurrentFactor / m_s32HorizontalBinningNewFactor / m_s32IncSizeX) * m_s32IncSizeX;
            rectAOI.s32Height = (rectOldAOI.s32Height * m_s32VertikalBinningCurrentFactor / m_s32VertikalBinningNewFactor / m_s32IncSizeY) * m_s32IncSizeY;
        }

        /// <summary>
        /// Setting this flag is what lets Vertikal_Binning_ComboBox_SelectedIndexChanged run its
        /// full sequence; that handler resets it at its start.
        /// </summary>
        private void Vertikal_Binning_ComboBox_Clicked(object sender, System.EventArgs e)
        {
            m_bVertikalBinningClicked = true;
        }

        private unsafe void Vertikal_Binning_ComboBox_SelectedIndexChanged(
            object sender, System.EventArgs e)
        {
            // Nothing happens during initialization, and nothing happens after a Text write from
            // the horizontal binning handler unless the user clicked this combo first.
            if (m_bInitialize == true)
            {
                return;
            }
            if (m_bVertikalBinningClicked == false)
            {
                return;
            }
            m_bVertikalBinningClicked = false;
    
            uEye.IS_RECT ResetAOI = new uEye.IS_RECT();
            uEye.IS_RECT OldAOI = new uEye.IS_RECT();
            IntPtr pAoiValue, pAoiValueBackup;

            pAoiValue = (IntPtr)(IntPtr)(&OldAOI);
            pAoiValueBackup = (IntPtr)(IntPtr)(&ResetAOI);

            // Subsampling is cleared in the same way as in the horizontal binning handler before
            // the vertical binning choice is applied.
            m_s32SubSampHoriz = 0;
            m_CameraParameters.Size.s32Subsampling_Horizontal = 1;
            m_s32SubSampVert = 0;
            m_CameraParameters.Size.s32Subsampling_Vertikal = 1;

            m_s32HorizontalSubsamplingCurrentFactor = 1;
            m_s32HorizontalSubsamplingNewFactor = 1;
            m_s32VertikalSubsamplingCurrentFactor = 1;
            m_s32VertikalSubsamplingNewFactor = 1;

            m_s32Ret = m_device.Get_uEyeObject().SetSubSampling((int)(m_s32SubSampHoriz | m_s32SubSampVert));
            ComboHorizontalSubsampling.Text = "1x";
            ComboVertikalSubsampling.Text = "1x";
            
            // OldAOI is passed to AOI after subsampling was cleared and before the binning factors
            // are read.
            m_s32Ret = m_device.Get_uEyeObject().AOI(2u, pAoiValue, (uint)System.Runtime.InteropServices.Marshal.SizeOf(OldAOI));
  
            // This handler changes the vertical factor, so it guards the Y increments that
            // BinningAOISettings divides Y and Height by.
            if (m_s32IncSizeY == 0)
            {
                m_s32IncSizeY = 1;
            }
            if (m_s32IncPosY == 0) 
            {
                m_s32IncPosY = 1;
            }

            // These current binning factors are read before BinningAOISettings sends the new
            // flags, so they describe the binning that OldAOI was taken under.
            m_s32HorizontalBinningCurrentFactor = m_device.Get_uEyeObject().SetBinning(32772);
            m_s32VertikalBinningCurrentFactor = m_device.Get_uEyeObject().SetBinning(32776);

            // The vertical binning flags match the vertical subsampling flags for each factor:
            // "2x" gives 1, "3x" 16, "4x" 4 and "16x" 4096. Unmatched text leaves the factor, the
            // flag and m_CameraParameters unchanged.
            if (string.Compare(ComboVerticalBinning.Text, "1x") == 0) {
                m_s32VertikalBinningNewFactor = 1;
                m_s32BinningVert = 0;
                m_CameraParameters.Size.s32Binning_Vertikal = (int)m_s32VertikalBinningNewFactor;
            }
            else {
                if (string.Compare(ComboVerticalBinning.Text, "2x") == 0) {
                    m_s32VertikalBinningNewFactor = 2;
                    m_s32BinningVert = 1;
                    m_CameraParameters.Size.s32Binning_Vertikal = (int)m_s32VertikalBinningNewFactor;
                }
                else {
                    if (string.Compare(ComboVerticalBinning.Text, "3x") == 0) {
                        m_s32VertikalBinningNewFactor = 3;
                        m_s32BinningVert = 16;
                        m_CameraParameters.Size.s32Binning_Vertikal = (int)m_s32VertikalBinningNewFactor;
                    }
                    else
                    {
                        if (string.Compare(ComboVerticalBinning.Text, "4x") == 0) {
                            m_s32VertikalBinningNewFactor = 4;
                            m_s32BinningVert = 4;
                            m_CameraParameters.Size.s32Binning_Vertikal = (int)m_s32VertikalBinningNewFactor;
                        }
                        else
                        {
                            if (string.Compare(ComboVerticalBinning.Text, "5x") == 0) {
                                m_s32VertikalBinningNewFactor = 5;
                                m_s32BinningVert = 64;
                                m_CameraParameters.Size.s32Binning_Vertikal = (int)m_s32VertikalBinningNewFactor;
                            }
                            else
                            {
                                if (string.Compare(ComboVerticalBinning.Text, "6x") == 0) {
                                    m_s32VertikalBinningNewFactor = 6;
                                    m_s32BinningVert = 256;
                                    m_CameraParameters.Size.s32Binning_Vertikal = (int)m_s32VertikalBinningNewFactor;
                                }
                                else
                                {
                                    if (string.Compare(ComboVerticalBinning.Text, "8x") == 0) {
                                        m_s32VertikalBinningNewFactor = 8;
                                        m_s32BinningVert = 1024;
                                        m_CameraParameters.Size.s32Binning_Vertikal = (int)m_s32VertikalBinningNewFactor;
                                    }
                                    else
                                    {
                                        if (string.Compare(ComboVerticalBinning.Text, "16x") == 0) {
                                            m_s32VertikalBinningNewFactor = 16;
                                            m_s32BinningVert = 4096;
                                            m_CameraParameters.Size.s32Binning_Vertikal = (int)m_s32VertikalBinningNewFactor;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This must follow the branch above, since it ORs m_s32BinningVert into the camera
            // call and divides by m_s32VertikalBinningNewFactor.
            BinningAOISettings(OldAOI, ref ResetAOI);

            // With equal factors the horizontal combo is set to the vertical text. Its handler
            // returns early unless m_bHorizontalBinningClicked is set.
            if (m_s32HorizontalBinningNewFactor == m_s32VertikalBinningNewFactor)
            {
                ComboHorizontalBinning.Text = ComboVerticalBinning.Text;
            }

            // The rescaled rectangle goes out through pAoiValueBackup, and a nonzero return adds
            // one line to listBoxErrorState.
            m_s32Ret = m_device.Get_uEyeObject().AOI(1u, pAoiValueBackup, (uint)System.Runtime.InteropServices.Marshal.SizeOf(ResetAOI));

            if (m_s32Ret != 0)
            {
                listBoxErrorState.Items.Add("Error: Can´t set binning");
            }
            UpdateAOISliderVerticalBinning_New();
            UpdatePreview();
        }

        /// <summary>
        /// The vertical binning handler's final refresh goes through Update_AOI_New, the same call
        /// the other two wrappers make.
        /// </summary>
        private void UpdateAOISliderVerticalBinning_New() {
            Update_AOI_New();
        }

        /// <summary>
        /// Has the same steps as the other two slider methods. Its m_-prefixed structures are
        /// locals, and rectAOI is a copy, so CheckRange on its fields stays inside this method.
        /// </summary>
        private unsafe void UpdateAOISliderVerticalBinning(uEye.IS_RECT rectAOI)
        {
            int SaveSpinWidth = 0;
            uEye.IS_SIZE_2D m_AOISizeMax = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D m_AOIIncSize = new uEye.IS_SIZE_2D();
            uEye.IS_POINT_2D m_AOIPosMax = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D m_AOIIncPos = new uEye.IS_POINT_2D();
            IntPtr pAOISizeMax, pAOIIncSize, pAOIPosMax, pAOIIncPos;

            pAOISizeMax = (IntPtr)(IntPtr)(&m_AOISizeMax);
            pAOIPosMax = (IntPtr)(IntPtr)(&m_AOIPosMax);
            pAOIIncSize = (IntPtr)(IntPtr)(&m_AOIIncSize);
            pAOIIncPos = (IntPtr)(IntPtr)(&m_AOIIncPos);

            // Each AOI call gets a pointer to one local and that local's unmanaged size, and each
            // return code replaces m_s32Ret.
            m_s32Ret = m_device.Get_uEyeObject().AOI(16u, pAOISizeMax, (uint)System.Runtime.InteropServices.Marshal.SizeOf(m_AOISizeMax));
            m_s32Ret = m_device.Get_uEyeObject().AOI(9u, pAOIPosMax, (uint)System.Runtime.InteropServices.Marshal.SizeOf(m_AOIPosMax));
            m_s32Ret = m_device.Get_uEyeObject().AOI(6u, pAOIIncSize, (uint)System.Runtime.InteropServices.Marshal.SizeOf(m_AOIIncSize));
            m_s32Ret = m_device.Get_uEyeObject().AOI(4u, pAOIIncPos, (uint)System.Runtime.InteropServices.Marshal.SizeOf(m_AOIIncPos));

            // The maximums come first, so the following CheckRange calls use the new bounds.
            SliderPosX.Maximum = m_AOIPosMax.s32X;
            LblPoxXMax.Text = Convert.ToString(SliderPosX.Maximum);
            SliderPosY.Maximum = m_AOIPosMax.s32Y;
            LblPosYMax.Text = Convert.ToString(SliderPosY.Maximum);

            CheckRange(ref m_AOIIncPos.s32X, SliderPosX.Minimum, SliderPosX.Maximum);
            SliderPosX.Value = m_AOIIncPos.s32X;
            CheckRange(ref m_AOIIncPos.s32Y, SliderPosY.Minimum, SliderPosY.Maximum);
            SliderPosY.Value = m_AOIIncPos.s32Y;

            SliderWidth.Maximum = m_AOISizeMax.s32Width;
            LblWidthMax.Text = Convert.ToString(SliderWidth.Maximum);
            SliderHeight.Maximum = m_AOISizeMax.s32Height;
            LblHeightMax.Text = Convert.ToString(SliderHeight.Maximum);

            // The width goes through CheckRange before the assignment, because TrackBar.Value
            // throws outside Minimum..Maximum.
            CheckRange(ref rectAOI.s32Width, SliderWidth.Minimum, SliderWidth.Maximum);
            SliderWidth.Value = rectAOI.s32Width;
            m_s32Width = m_AOISizeMax.s32Width;

            CheckRange(ref rectAOI.s32Height, SliderHeight.Minimum, SliderHeight.Maximum);
            SliderHeight.Value = rectAOI.s32Height;
            m_s32Height = m_AOISizeMax.s32Height;

            // The spin boxes take the sliders' bounds before their values are set, since
            // NumericUpDown.Value also throws outside its range.
            EditWidth.Minimum = SliderWidth.Minimum;
            EditHeight.Minimum = SliderHeight.Minimum;
            EditWidth.Maximum = SliderWidth.Maximum;
            EditHeight.Maximum = SliderHeight.Maximum;

            SaveSpinWidth = rectAOI.s32Width;
            CheckRange(ref SaveSpinWidth, EditWidth.Minimum, EditWidth.Maximum);
            EditWidth.Value = SliderWidth.Value;

            // SaveSpinWidth now holds the height and goes through CheckRange with EditHeight's
            // bounds before being assigned.
            SaveSpinWidth = rectAOI.s32Height;
            CheckRange(ref SaveSpinWidth, EditHeight.Minimum, EditHeight.Maximum);
            EditHeight.Value = SaveSpinWidth;
        }
        /***************************************************************************
        Binning
        End
        ***************************************************************************/
        private void Format_GroupBox_Enter(object sender, System.EventArgs e)
        {

        }
    }
}
