/*
 * Keeps each slider and its numeric edit box on this camera property form in step, and sends the
 * chosen value to the camera through m_device.Get_uEyeObject(). A scalar property follows one
 * path: the scroll or value-changed handler copies the value into the partner control, then an
 * Update method sends it. On a return of 0 that method records the value in
 * m_CameraParameters.ScalarProperty; otherwise it resets the controls from that stored copy or to
 * their minimum. Pixel-format handlers stop the preview, switch the color mode, reallocate image
 * memory on success and restart the preview. AOI and subsampling handlers round edit-box entries
 * to the m_s32Inc increments and rely on m_bInitialize, m_bInitializeEditRange and the subsampling
 * click flags to ignore changes the form makes to its own controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanteRa.DeviceDriver.SimpleExample
{
    /// <summary>
    /// Handle uEyes properties
    /// </summary>
    public partial class uEye_PropertyPage : System.Windows.Forms.Form
    {
        #region Scalar Properties_Gain

        /// <summary>
        /// Updates Master gain
        /// </summary>
        private void MasterGain_Scroll(object sender, System.EventArgs e)
        {
            // Slider-to-edit path. The trackbar value goes through CheckRange with the edit box's
            // Minimum and Maximum before the assignment, because NumericUpDown.Value throws
            // ArgumentOutOfRangeException for a value outside that range.
            int i = SliderMasterGain.Value;

            CheckRange(ref i, EditMasterGain.Minimum, EditMasterGain.Maximum);   

            // Assigning a changed Value raises the edit box's ValueChanged event, so an attached
            // MasterGain_NumericBox_ValueChanged also runs. Its write back to the slider does not
            // raise Scroll, because TrackBar raises Scroll only for mouse or keyboard moves, so
            // the exchange ends there.
            EditMasterGain.Value = i;

            // The camera is updated only after both controls show the same value.
            UpdateMasterGain();
        }

        /// <summary>
        /// Updates Master gain
        /// </summary>
        private void MasterGain_NumericBox_ValueChanged(object sender, System.EventArgs e)
        {
           // Edit-to-slider path. Convert.ToInt32 rounds a decimal to the nearest integer, with
           // ties going to the even number, so 12.5 becomes 12 and 13.5 becomes 14. The result
           // then goes through CheckRange with the slider's limits, because TrackBar.Value also
           // throws outside Minimum..Maximum.
           int i = System.Convert.ToInt32(EditMasterGain.Value);

           CheckRange(ref i, SliderMasterGain.Minimum, SliderMasterGain.Maximum);

           SliderMasterGain.Value = i;

           UpdateMasterGain();
        }

        /// <summary>
        /// Updates Gain Boost
        /// </summary>
        private void GainBoost_CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Gain boost is sent as 1 when checked and 0 when clear. The return value is not
            // inspected, so s32GainBoost always follows the checkbox.
            if (CheckGainBoost.Checked == true)
            {
                m_device.Get_uEyeObject().SetGainBoost(1);

                m_CameraParameters.ScalarProperty.s32GainBoost = 1;
            }
            else
            {
                m_device.Get_uEyeObject().SetGainBoost(0);

                m_CameraParameters.ScalarProperty.s32GainBoost = 0;
            }
        }
       #endregion

        #region Scalar Properties_Farbverstärkung

        /// <summary>
        /// Has no body; entering this group box changes nothing.
        /// </summary>
        private void Gesamtverstaerkung_GroupBox_Enter(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Sends the red gain from the slider in the second argument and passes -1 in the other
        /// three. A return of 0 records the slider value in s32RedGain; any other return rewrites
        /// both controls from the last recorded value.
        /// </summary>
        private void UpdateRedGain()
        {
            m_s32Ret = m_device.Get_uEyeObject().SetHardwareGain(-1, SliderRedGain.Value, -1, -1);

            if (m_s32Ret == 0)
            {
                m_CameraParameters.ScalarProperty.s32RedGain = SliderRedGain.Value;
            }
            else
            {
                // Rollback traced: with s32RedGain at 40 and the slider moved to 90, a failing
                // call leaves s32RedGain at 40, and both controls are set back to 40. The stored
                // field itself goes by ref through CheckRange, once for the edit box's range and
                // once for the slider's, before each assignment.
                CheckRange(ref m_CameraParameters.ScalarProperty.s32RedGain, EditRedGain.Minimum, EditRedGain.Maximum);

                // Setting the edit box raises ValueChanged when the value differs, so an attached
                // RedGain_NumericBox_ValueChanged sends the restored value once more.
                EditRedGain.Value = (decimal)m_CameraParameters.ScalarProperty.s32RedGain;

                CheckRange(ref m_CameraParameters.ScalarProperty.s32RedGain, SliderRedGain.Minimum, SliderRedGain.Maximum);

                SliderRedGain.Value = m_CameraParameters.ScalarProperty.s32RedGain;
            }
        }

        /// <summary>
        /// Updates red gain
        /// </summary>
        private void RedGain_Scroll(object sender, System.EventArgs e)
        {
            // Same slider-to-edit exchange as for master gain, ending in UpdateRedGain.
            int i = SliderRedGain.Value;
             
            CheckRange(ref i, EditRedGain.Minimum, EditRedGain.Maximum);   

            EditRedGain.Value = i;

            UpdateRedGain();
        }

        /// <summary>
        /// Updates red gain
        /// </summary>
       private void RedGain_NumericBox_ValueChanged(object sender, System.EventArgs e)
        {
            // UpdateRedGain reads SliderRedGain rather than the edit box, so the slider must hold
            // the new value before that call.
            int i = System.Convert.ToInt32(EditRedGain.Value);

            CheckRange(ref i, SliderRedGain.Minimum, SliderRedGain.Maximum);

            SliderRedGain.Value = i;

            UpdateRedGain();
      }

        /// <summary>
        /// Green counterpart of UpdateRedGain. The slider value goes in the third argument, and
        /// s32GreenGain is either updated on a return of 0 or used to reset both controls.
        /// </summary>
        private void UpdateGreenGain()
        {
            m_s32Ret = m_device.Get_uEyeObject().SetHardwareGain(-1, -1, SliderGreenGain.Value, -1);

            if (m_s32Ret == 0)
            {
                m_CameraParameters.ScalarProperty.s32GreenGain = SliderGreenGain.Value;
            }
            else
            {
                CheckRange(ref m_CameraParameters.ScalarProperty.s32GreenGain, EditGreenGain.Minimum, EditGreenGain.Maximum);

                EditGreenGain.Value = (decimal)m_CameraParameters.ScalarProperty.s32GreenGain;

                CheckRange(ref m_CameraParameters.ScalarProperty.s32GreenGain, SliderGreenGain.Minimum, SliderGreenGain.Maximum);

                SliderGreenGain.Value = m_CameraParameters.ScalarProperty.s32GreenGain;
            }
        }

        /// <summary>
        /// Updates green gain
        /// </summary>
        private void GreenGain_Scroll(object sender, System.EventArgs e)
        {
            // Mirrors RedGain_Scroll for the green controls.
            int i = SliderGreenGain.Value;

            CheckRange(ref i, EditGreenGain.Minimum, EditGreenGain.Maximum);   

            EditGreenGain.Value = i;

            UpdateGreenGain();
        }

      /// <summary>
      /// Updates green gain
      /// </summary>
       private void GreenGain_NumericBox_ValueChanged(object sender, System.EventArgs e)
        {
            // The slider is assigned first because UpdateGreenGain sends SliderGreenGain's value.
            int i=System.Convert.ToInt32(EditGreenGain.Value);

            CheckRange(ref i, SliderGreenGain.Minimum, SliderGreenGain.Maximum);

            SliderGreenGain.Value = i;

            UpdateGreenGain();
        }

        /// <summary>
        /// Blue counterpart of UpdateRedGain, with the slider value in the fourth argument. The
        /// result is kept in a local rather than in m_s32Ret, so after this method m_s32Ret still
        /// holds the result of an earlier call.
        /// </summary>
        private void UpdateBlueGain()
        {
            int ret = m_device.Get_uEyeObject().SetHardwareGain(-1, -1, -1, SliderBlueGain.Value);

            if (ret == 0)
            {
                m_CameraParameters.ScalarProperty.s32BlueGain = SliderBlueGain.Value;
            }
            else
            {
                CheckRange(ref m_CameraParameters.ScalarProperty.s32BlueGain, EditBlueGain.Minimum, EditBlueGain.Maximum);

                EditBlueGain.Value = (decimal)m_CameraParameters.ScalarProperty.s32BlueGain;

                CheckRange(ref m_CameraParameters.ScalarProperty.s32BlueGain, SliderBlueGain.Minimum, SliderBlueGain.Maximum);

                SliderBlueGain.Value = m_CameraParameters.ScalarProperty.s32BlueGain;
            }
        }

        /// <summary>
        /// Updates blue gain
        /// </summary>
        private void Slider_BlueGain_Scroll(object sender, System.EventArgs e)
        {
            // Mirrors RedGain_Scroll for the blue controls.
            int i = SliderBlueGain.Value;  

            CheckRange(ref i, EditBlueGain.Minimum, EditBlueGain.Maximum);

            EditBlueGain.Value = i;

            UpdateBlueGain();
        }

        /// <summary>
        /// Updates blue gain
        /// </summary>
        private void BlueGain_NumericBox_ValueChanged(object sender, System.EventArgs e)
        {
            // The slider is assigned before UpdateBlueGain, which reads SliderBlueGain.
            int i = System.Convert.ToInt32(EditBlueGain.Value);

            CheckRange(ref i, SliderBlueGain.Minimum, SliderBlueGain.Maximum);

            SliderBlueGain.Value = i;

            UpdateBlueGain();
       }


        #endregion

        #region Scalar Properties_Blacklevel

        private void Farbverstaerkung_GroupBox_Enter(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Writes blacklevel settings according to flags first read from the camera. The first
        /// Blacklevel call gets a pointer to slider and is expected to fill it. Bit 0x0001 of that
        /// value gates writing the automatic flag from CheckBox_Bl_Automatic, and bit 0x0002 gates
        /// writing the offset from SliderBlacklevelOffset. Taking the address of a local needs no
        /// fixed statement, because locals do not move, but each pointer is valid only until the
        /// method returns.
        /// </summary>
        private unsafe void UpdateBlacklevelOffset()
        {
            // slider, slider_Auto and slider_Offset are the buffers whose addresses go to
            // Blacklevel; each call gives sizeof(int), 4 bytes, as the buffer size.
            int slider = 0;
            int slider_Auto = 0;
            int slider_Offset = 0;

            IntPtr p_s32Enable = new IntPtr();
            IntPtr p_s32Offset = new IntPtr();

            IntPtr p_s32Mode = new IntPtr(&slider);
            m_s32Ret = m_device.Get_uEyeObject().Blacklevel(1u,
                                                            p_s32Mode,
                                                            sizeof(int));
            // Example: a value of 3 has both bits set, so the automatic flag and then the offset
            // are written. A value of 1 writes only the automatic flag, and 2 writes only the
            // offset.
            if ((slider & 0x0001) == 0x0001)
            {
                // Both branches make the same call and differ only in the 1 or 0 placed in
                // slider_Auto.
                if (CheckBox_Bl_Automatic.Checked == true )
                {
                    slider_Auto = 1;
                    p_s32Enable = new IntPtr(&slider_Auto);
                    m_s32Ret = m_device.Get_uEyeObject().Blacklevel(4u, p_s32Enable, sizeof(int));
                }
                else
                {
                    slider_Auto = 0;
                    p_s32Enable = new IntPtr(&slider_Auto);
                    m_s32Ret = m_device.Get_uEyeObject().Blacklevel(4u, p_s32Enable, sizeof(int));

                }
            }

            if ((slider & 0x0002) == 0x0002)
            {
                // The offset is recorded in s32BlacklevelOffset before the write is tried. The
                // rollback below therefore works from this newly requested value, bounded by the
                // control ranges, rather than from the previous one.
                m_CameraParameters.ScalarProperty.s32BlacklevelOffset = SliderBlacklevelOffset.Value;
                slider_Offset = SliderBlacklevelOffset.Value;
                p_s32Offset = new IntPtr(&slider_Offset);
                m_s32Ret = m_device.Get_uEyeObject().Blacklevel(8u, p_s32Offset, sizeof(int));
            }

            // With no bits set, neither write happens. Both controls drop to their minimum, and
            // the range labels are refreshed from the slider's limits.
            if (slider == 0)
            {
                EditBlacklevelOffset.Value           = EditBlacklevelOffset.Minimum;
                SliderBlacklevelOffset.Value         = SliderBlacklevelOffset.Minimum;
                LblBlacklevelOffsetMin.Text          = System.Convert.ToString(SliderBlacklevelOffset.Minimum);
                LblBlacklevelOffsetMax.Text          = System.Convert.ToString(SliderBlacklevelOffset.Maximum);
            }

            // m_s32Ret holds the result of the last call made: the offset write, otherwise the
            // automatic-flag write, otherwise the initial read. Any nonzero result resets both
            // controls from the stored offset and adds a line to listBoxErrorState.
            if (m_s32Ret != 0)
            {
                CheckRange(ref m_CameraParameters.ScalarProperty.s32BlacklevelOffset, EditBlacklevelOffset.Minimum, EditBlacklevelOffset.Maximum);

                EditBlacklevelOffset.Value = (decimal)m_CameraParameters.ScalarProperty.s32BlacklevelOffset;

                CheckRange(ref m_CameraParameters.ScalarProperty.s32BlacklevelOffset, SliderBlacklevelOffset.Minimum, SliderBlacklevelOffset.Maximum);

                SliderBlacklevelOffset.Value = m_CameraParameters.ScalarProperty.s32BlacklevelOffset;
                listBoxErrorState.Items.Add("Error: Can´t set blacklevel");
            }
        }
        /// <summary>
        /// Updates blacklevel offset
        /// </summary>
        private void Brightness_Scroll(object sender, System.EventArgs e)
        {
            // Slider-to-edit exchange for the blacklevel offset, followed by the full
            // UpdateBlacklevelOffset sequence, including its first read of the flags.
            int i = SliderBlacklevelOffset.Value;

            CheckRange(ref i, EditBlacklevelOffset.Minimum, EditBlacklevelOffset.Maximum);   

            EditBlacklevelOffset.Value = i;

            UpdateBlacklevelOffset();
        }
        /// <summary>
        /// Sends only the automatic flag, 1 when checked and 0 when clear, without the flag read
        /// that UpdateBlacklevelOffset makes first. The result goes to m_s32Ret but is not
        /// inspected here.
        /// </summary>
        private unsafe void CheckBox_Bl_Automatic_CheckedChanged(object sender, System.EventArgs e)
        {
            int  slider_Auto = 0;
            IntPtr p_s32Enable;

            if (CheckBox_Bl_Automatic.Checked == true)
            {
                slider_Auto = 1;
                p_s32Enable = new IntPtr(&slider_Auto);
                m_s32Ret = m_device.Get_uEyeObject().Blacklevel(4u, p_s32Enable, sizeof(int));
            }
            else
            {
                slider_Auto = 0;
                p_s32Enable = new IntPtr(&slider_Auto);
                m_s32Ret = m_device.Get_uEyeObject().Blacklevel(4u, p_s32Enable, sizeof(int));

            }
        }
        /// <summary>
        /// Updates blacklevel offset
        /// </summary>
        private void Brightness_NumericBox_ValueChanged(object sender, System.EventArgs e)
        {
            // The explicit (int) cast truncates toward zero, so 12.7 becomes 12, unlike the
            // Convert.ToInt32 rounding in the other edit handlers.
            int i = (int)EditBlacklevelOffset.Value;

            CheckRange(ref i, SliderBlacklevelOffset.Minimum, SliderBlacklevelOffset.Maximum);

            SliderBlacklevelOffset.Value = i;

            UpdateBlacklevelOffset();
      }
        #endregion

        #region Scalar_Gamma

        /// <summary>
        /// Sends the slider value as gamma. On a return of 0 it is stored in s32Gamma. On failure
        /// both controls drop to their minimum and s32Gamma keeps its old value, whereas the gain
        /// methods restore the stored value instead.
        /// </summary>
        private void UpdateGamma()
        {
            m_s32Ret = m_device.Get_uEyeObject().SetGamma(SliderGamma.Value);

            if (m_s32Ret == 0)
            {
                m_CameraParameters.ScalarProperty.s32Gamma = SliderGamma.Value;
            }
            else
            {
                // Both controls receive their own Minimum, which is always within range, so no
                // CheckRange is needed here.
                EditGamma.Value = EditGamma.Minimum;
                SliderGamma.Value = SliderGamma.Minimum;
            }
        }

        private void Slider_Gamma_Scroll(object sender, System.EventArgs e)
        {
            // Same slider-to-edit exchange as the gain handlers, ending in UpdateGamma.
            int i = SliderGamma.Value;

            CheckRange(ref i, EditGamma.Minimum, EditGamma.Maximum);

            EditGamma.Value = i;

            UpdateGamma();
        }

        private void Gamma_NumericBox_ValueChanged(object sender, System.EventArgs e)
        {
            int i = System.Convert.ToInt32(EditGamma.Value);

            CheckRange(ref i, SliderGamma.Minimum, SliderGamma.Maximum);

            SliderGamma.Value = i;

            UpdateGamma();
        }

        /// <summary>
        /// Checking only re-enables the four controls and sends nothing, so the camera keeps its
        /// current gamma until the slider or edit box changes. Clearing disables the controls,
        /// forces the value 100 into both, and sends it.
        /// </summary>
        private void Gamma_CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            int i = 0;  

            if (CheckGamma.Checked == true)
            {
                SliderGamma.Enabled = true;
                EditGamma.Enabled = true;
                LblGammaMin.Enabled = true;
                LblGammaMax.Enabled = true;
            }
            else //Checkbox is clear
            {
                SliderGamma.Enabled = false;
                EditGamma.Enabled = false;
                LblGammaMin.Enabled = false;
                LblGammaMax.Enabled = false;

                // Each control gets its own copy of 100 passed through CheckRange with that
                // control's limits, since the slider and edit box ranges are checked separately.
                i = 100;
                CheckRange(ref i, SliderGamma.Minimum, SliderGamma.Maximum);

                SliderGamma.Value = i;

                i = 100;
                CheckRange(ref i, SliderGamma.Minimum, SliderGamma.Maximum);

                EditGamma.Value = i;

                // UpdateGamma reads SliderGamma, so the slider must already hold the value.
                UpdateGamma();
            }
        }
        #endregion

        #region Scalar Properties_Gamma
        private void Gamma_GroupBox_Enter(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Scalar Properties_Contour-Enhancement
        /// <summary>
        /// Updates edge enhancement
        /// </summary>
        private void UpdateEdgeEnhancement()
        {
            // The slider value is copied into a local so its address can be passed to
            // EdgeEnhancement with a size of 4 bytes. s32EdgeEnhancement is set before the call,
            // so the failure branch resets the controls from the value just requested, bounded by
            // their ranges.
            int slider = SliderEdgeEnhancement.Value;

            unsafe
            {
                IntPtr pnEdgeEnhancement = new IntPtr(&slider);
                m_CameraParameters.ScalarProperty.s32EdgeEnhancement = slider;

                m_s32Ret = m_device.Get_uEyeObject().EdgeEnhancement(4u, pnEdgeEnhancement, sizeof(int));

                // A nonzero return first logs a line, then rewrites both controls from
                // s32EdgeEnhancement, passing the field by ref through CheckRange for each
                // control.
                if (m_s32Ret != 0)
                {
                    listBoxErrorState.Items.Add("Error: Can´t set edge enhancement:");

                    CheckRange(ref m_CameraParameters.ScalarProperty.s32EdgeEnhancement, EditEdgeEnhancement.Minimum, EditEdgeEnhancement.Maximum);

                    EditEdgeEnhancement.Value = (decimal)m_CameraParameters.ScalarProperty.s32EdgeEnhancement;

                    CheckRange(ref m_CameraParameters.ScalarProperty.s32EdgeEnhancement, SliderEdgeEnhancement.Minimum, SliderEdgeEnhancement.Maximum);

                    SliderEdgeEnhancement.Value = m_CameraParameters.ScalarProperty.s32EdgeEnhancement;
                }
            }
        }
 
        /// <summary>
        /// Updates edge enhancement
        /// </summary>
        private void Slider_EdgeEnhancement_Scroll(object sender, System.EventArgs e)
        {
            // Slider-to-edit exchange ending in UpdateEdgeEnhancement.
            int i = SliderEdgeEnhancement.Value;

            CheckRange(ref i, EditEdgeEnhancement.Minimum, EditEdgeEnhancement.Maximum);   

            EditEdgeEnhancement.Value = i;

            UpdateEdgeEnhancement();
        }

        /// <summary>
        /// Updates edge enhancement
        /// </summary>
        private void EdgeEnhancement_NumericBox_ValueChanged(object sender, System.EventArgs e)
        {
            // UpdateEdgeEnhancement reads the slider, so the slider is assigned before that call.
            int i = System.Convert.ToInt32(EditEdgeEnhancement.Value);

            CheckRange(ref i, SliderEdgeEnhancement.Minimum, SliderEdgeEnhancement.Maximum);

            SliderEdgeEnhancement.Value = i;

            UpdateEdgeEnhancement();
        }

        /// <summary>
        /// Checking only re-enables the four controls. Clearing forces 0 into the slider and edit
        /// box, stores 0 in s32EdgeEnhancement and sends 0 directly. It then calls
        /// UpdateEdgeEnhancement, which sends the slider's value again and handles a failure.
        /// </summary>
        private void EdgeEnhancement_CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            int i = 0;

            int slider = 0;
            unsafe
            {
                // pnEdgeEnhancement points at the local slider, which is never changed from 0 in
                // this method, so the direct call always sends 0.
                IntPtr pnEdgeEnhancement = new IntPtr(&slider);

                if (CheckEdgeEnhancement.Checked == true)
                {
                    SliderEdgeEnhancement.Enabled = true;
                    EditEdgeEnhancement.Enabled = true;
                    LblEdgeEnhancementMin.Enabled = true;
                    LblEdgeEnhancementMax.Enabled = true;
                }
                else
                {
                    // The slider is set to 0 here and again after the range check, where it
                    // receives the bounded value.
                    SliderEdgeEnhancement.Value = 0;
                    SliderEdgeEnhancement.Enabled = false;
                    EditEdgeEnhancement.Enabled = false;
                    LblEdgeEnhancementMin.Enabled = false;
                    LblEdgeEnhancementMax.Enabled = false;

                    i = 0;
                    CheckRange(ref i, SliderEdgeEnhancement.Minimum, SliderEdgeEnhancement.Maximum);

                    SliderEdgeEnhancement.Value = i;

                    i = 0;
                    CheckRange(ref i, EditEdgeEnhancement.Minimum, EditEdgeEnhancement.Maximum);

                    EditEdgeEnhancement.Value = i;

                    m_CameraParameters.ScalarProperty.s32EdgeEnhancement = slider;

                    m_s32Ret = m_device.Get_uEyeObject().EdgeEnhancement(4u, pnEdgeEnhancement, sizeof(int));

                    UpdateEdgeEnhancement();
                }
            }

        }


        #endregion

        #region Scalar Properties_Contour enhancement
        private void EdgeEnhancement_GroupBox_Enter(object sender, System.EventArgs e)
        {

        }

        #endregion

        private void ScalarProperties_Click(object sender, System.EventArgs e)
        {

        }

        #region PixelProperties_Pixelformat

        /// <summary>
        /// Raw Bayer 8 bit
        /// </summary> 
        private void RawBayerY8_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
             // Each pixel-format handler keeps this order. It stops the preview and requests the
             // color mode. Only when the request returns 0 does it store the mode in s32ColorMode
             // and reallocate image memory, since a new mode can need a different buffer size.
             // Initialize_ImageParameter and Preview_StartCapture run on both outcomes, so the
             // preview restarts either way.
             Preview_StopCapture();

             m_s32Ret = m_device.Get_uEyeObject().SetColorMode(11);

            if (m_s32Ret == 0)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = 11;
                m_device.AllocteImageMemory();
            }
            else
            {
                listBoxErrorState.Items.Add("Error: Can´t set colormode (RAW)");
            }

            Initialize_ImageParameter();
            Preview_StartCapture();
        }

        /// <summary>
        /// Raw bayer 12 bit
        /// </summary>
        private void RawBayerY12_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same sequence as the 8-bit raw handler. The constant passed to SetColorMode and the
            // one stored in s32ColorMode must stay identical.
            Preview_StopCapture();

            m_s32Ret = m_device.Get_uEyeObject().SetColorMode(27);       

            if (m_s32Ret == 0)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = 27;
                m_device.AllocteImageMemory();
            }
            else
            {
                listBoxErrorState.Items.Add("Error: Can´t set colormode (RAW 12)");
            }

            Initialize_ImageParameter();
            Preview_StartCapture();
        }

        /// <summary>
        /// Raw bayer 16 bit
        /// </summary>
        private void RawBayerY16_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same stop, set, store, reallocate and restart sequence; both uses of the mode
            // constant change together.
            Preview_StopCapture();

            m_s32Ret = m_device.Get_uEyeObject().SetColorMode(29);

            if (m_s32Ret == 0)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = 29;

                m_device.AllocteImageMemory();
            }
            else
            {
                listBoxErrorState.Items.Add("Error: Can´t set colormode (RAW 16)");
            }

            Initialize_ImageParameter();
            Preview_StartCapture();
        }

        /// <summary>
        /// Monochrome 8 bit
        /// </summary>
        private void Mono_Y8_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
             // Same sequence for the monochrome 8-bit mode; only the constant and the error text
             // differ.
             Preview_StopCapture();

             m_s32Ret = m_device.Get_uEyeObject().SetColorMode(6);

            if (m_s32Ret == 0)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = 6;
                m_device.AllocteImageMemory();
            }
            else
            {
                listBoxErrorState.Items.Add("Error: Can´t set colormode (Y8)");
            }   

            Initialize_ImageParameter();
            Preview_StartCapture();
        }

        /// <summary>
        /// Monochrome 12 bit
        /// </summary>
        private void Mono_Y12_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same sequence for the monochrome 12-bit mode.
            Preview_StopCapture();

            m_s32Ret = m_device.Get_uEyeObject().SetColorMode(26);

            if (m_s32Ret == 0)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = 26;
                m_device.AllocteImageMemory();
            }
            else
            {
                listBoxErrorState.Items.Add("Error: Can´t set colormode (Y12)");
            }

            Initialize_ImageParameter();
            Preview_StartCapture();
        }

        /// <summary>
        /// Monochrome 16 bit
        /// </summary>
       private void Mono_Y16_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {

            // Same sequence for the monochrome 16-bit mode.
            Preview_StopCapture();

            m_s32Ret = m_device.Get_uEyeObject().SetColorMode(28);

            if (m_s32Ret == 0)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = 28;
                m_device.AllocteImageMemory();
            }
            else
            {
                listBoxErrorState.Items.Add("Error: Can´t set colormode (Y16)");
            }

            Initialize_ImageParameter();
            Preview_StartCapture();
        }

       /// <summary>
        /// Color RGB 24 bit
        /// </summary>
        private void Color_RGB24_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same sequence for the 24-bit color mode.
            Preview_StopCapture();

            m_s32Ret = m_device.Get_uEyeObject().SetColorMode(1);

            if (m_s32Ret == 0)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = 1;
                m_device.AllocteImageMemory();
            }
            else
            {
                listBoxErrorState.Items.Add("Error: Can´t set colormode (RGB24)");
            }

            Initialize_ImageParameter();
            Preview_StartCapture();
        }

        /// <summary>
        /// Color RGB 32 bit
        /// </summary>
        private void Color_RGB32_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same sequence for the 32-bit color mode.
            Preview_StopCapture();

            m_s32Ret = m_device.Get_uEyeObject().SetColorMode(0);

            if (m_s32Ret == 0)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = 0;
                m_device.AllocteImageMemory();
            }
            else
            {
                listBoxErrorState.Items.Add("Error: Can´t set colormode (RGB32)");
            }

            Initialize_ImageParameter();
            Preview_StartCapture();
        }

       #endregion

        #region Pixelformat
        private void Pixelformat_GroupBox_Enter(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Pixelformat
        /// <summary>
        /// Updates AOI width
        /// </summary>
        private void Slider_Width_AOI_Scroll(object sender, System.EventArgs e)
        {
            // Width and height slider moves go straight to SetNewAOI_New without copying into the
            // edit boxes, unlike the position sliders below.
            SetNewAOI_New();
        }

        /// <summary>
        /// Updates AOI height
        /// </summary>
        private void Slider_Height_AOI_Scroll(object sender, System.EventArgs e)
        {
            SetNewAOI_New();
        }

        /// <summary>
        /// Updates AOI pos x
        /// </summary>
        private void Slider_Left_AOI_Scroll(object sender, System.EventArgs e)
        {
            // The X position is copied into EditPosX, passing through CheckRange with the edit
            // box's limits, before SetNewAOI_New runs.
            int i = SliderPosX.Value;

            CheckRange(ref i, EditPosX.Minimum, EditPosX.Maximum);   

            EditPosX.Value = i;

            SetNewAOI_New();
        }

        /// <summary>
        /// Updates AOI pos y
        /// </summary>
        private void Slider_Up_AOI_Scroll(object sender, System.EventArgs e)
        {
            // Y position counterpart of the X slider handler.
            int i = SliderPosY.Value;

            CheckRange(ref i, EditPosY.Minimum, EditPosY.Maximum);   

            EditPosY.Value = i;

            SetNewAOI_New();
        }
        
        /// <summary>
        /// Updates AOI width
        /// </summary>
        private void Width_AOI_NumericBox_ValueChanged(object sender, System.EventArgs e)
        {
            // While m_bInitializeEditRange is set the handler does nothing, so changes the form
            // makes while filling in ranges are not treated as user input.
            if (m_bInitializeEditRange == true)
            {
            }
            else
            {
                int newWidth = 0;

                // The edit box maximum follows the slider maximum, and its arrow step becomes the
                // width increment m_s32IncSizeX.
                EditWidth.Maximum = SliderWidth.Maximum;

                //Auf X-Scroll-Inkrement der Größenänderung runden

                EditWidth.Increment = m_s32IncSizeX;
                newWidth = (int)(EditWidth.Value);
                if (m_s32IncSizeX != 0)
                {
                    // Integer division rounds down to a multiple of the increment: 645 entered
                    // with an increment of 4 gives 645 / 4 = 161, and 161 * 4 = 644.
                    newWidth = newWidth / m_s32IncSizeX * m_s32IncSizeX;
                    CheckRange(ref newWidth, SliderWidth.Minimum, SliderWidth.Maximum);
                    SliderWidth.Value = newWidth;
                }
                else
                {
                    // An increment of 0 would raise DivideByZeroException in the rounding, so the
                    // slider is set to its maximum instead.
                    SliderWidth.Value = SliderWidth.Maximum;
                }

                SetNewAOI_New();

            }
        }

        /// <summary>
        /// Updates AOI height
        /// </summary>
        private void Height_AOI_NumericBox_ValueChanged(object sender, System.EventArgs e)
        {
            // Height counterpart of the width handler, using m_s32IncSizeY.
            if (m_bInitializeEditRange == true)
            {
            }
            else
            {
                int newHeight = 0;

                EditHeight.Maximum = SliderHeight.Maximum;

                //Round to Y-increment
                EditHeight.Increment = m_s32IncSizeY;
                newHeight = (int)(EditHeight.Value);
                if (m_s32IncSizeY != 0)
                {
                    // Example: 483 with an increment of 2 gives 482.
                    newHeight = newHeight / m_s32IncSizeY * m_s32IncSizeY;
                    CheckRange(ref newHeight, SliderHeight.Minimum, SliderHeight.Maximum);
                    SliderHeight.Value = newHeight;
                }
                else
                {
                    SliderHeight.Value = SliderHeight.Maximum;
                }

                SetNewAOI_New();
            }
        }

        /// <summary>
        /// Updates AOI pos x
        /// </summary>
        private void Left_AOI_NumericBox_ValueChanged(object sender, System.EventArgs e)
        {
            // X position counterpart; entered values are rounded down to a multiple of
            // m_s32IncPosX.
            if (m_bInitializeEditRange == true)
            {
            }
            else
            {
                int newPosX = 0;

                EditPosX.Maximum = SliderPosX.Maximum;

                //Round to X-increment
                EditPosX.Increment = m_s32IncPosX;
                newPosX = (int)(EditPosX.Value);
                if (m_s32IncPosX != 0)
                {
                    // Example: 101 with an increment of 8 gives 12 * 8 = 96.
                    newPosX = newPosX / m_s32IncPosX * m_s32IncPosX;
                }
                else
                {
                    // With an increment of 0, the position falls back to the edit box minimum
                    // rather than the maximum that width and height use.
                    newPosX = System.Convert.ToInt32(EditPosX.Minimum);
                }

                // The value is bounded with the edit box's range before it is assigned to the
                // slider.
                CheckRange(ref newPosX, EditPosX.Minimum, EditPosX.Maximum);
                SliderPosX.Value = newPosX;

                SetNewAOI_New();
            }
        }

        /// <summary>
        /// Updates AOI pos y
        /// </summary>
        private void Up_AOI_NumericBox_ValueChanged(object sender, System.EventArgs e)
        {
            // Y position counterpart, using m_s32IncPosY.
            if (m_bInitializeEditRange == true)
            {
            }
            else
            {
                int newPosY = 0;

                EditPosY.Maximum = SliderPosY.Maximum;

                //Round to Y-increment
                EditPosY.Increment = m_s32IncPosY;
                newPosY = (int)(EditPosY.Value);
                if (m_s32IncPosY != 0)
                {
                    newPosY = newPosY / m_s32IncPosY * m_s32IncPosY;
                }
                else
                {
                    // With an increment of 0, the position falls back to the edit box minimum.
                    newPosY = System.Convert.ToInt32(EditPosY.Minimum);
                }
                // The value is bounded with the slider's range before assignment.
                CheckRange(ref newPosY, SliderPosY.Minimum, SliderPosY.Maximum);
                SliderPosY.Value = newPosY;
            
                SetNewAOI_New();
            }
        }

        private void NurBildauschnitt_AOI_CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void AOI_Bildausschnitt_GroupBox_Enter(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Subsampling

        /// <summary>
        /// Records a user click on the combo box; the selection handler acts only after this flag
        /// is set.
        /// </summary>
        private void Horizontal_Subsampling_ComboBox_Clicked(object sender, System.EventArgs e)
        {
            m_bHorizontalSubsamplingClicked = true;
        }

        /// <summary>
        /// Updates horizontal subsampling factor
        /// </summary>
        private void Horizontal_Subsampling_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Changes made while m_bInitialize is set are ignored, and so are selections not
            // preceded by a click. Setting the combo's text or index from code therefore does not
            // resend subsampling.
            if (m_bInitialize == true)
            {
                return;
            }

            if (m_bHorizontalSubsamplingClicked == false)
            {
                return;
            }

            // The flag is cleared at once, so one click allows only one selection change to take
            // effect.
            m_bHorizontalSubsamplingClicked = false;
            
            uEye.IS_RECT rectAOI = new uEye.IS_RECT();
            uEye.IS_RECT rectAOIInPixel = new uEye.IS_RECT();


            unsafe
            {
                // Both rectangles are locals, so their addresses can be taken without fixed; the
                // pointers are used only inside this block.
                IntPtr pRectAOIInPixel = new IntPtr(&rectAOIInPixel);
                IntPtr pRectAOI = new IntPtr(&rectAOI);

                // Choosing subsampling first clears binning. Every binning factor is reset to 1
                // and both binning mode values to 0, and their OR, 0, is sent before the new
                // subsampling is chosen.
                m_s32BinningHoriz = 0;
                m_s32BinningVert = 0;
                //alle Binning-Parameter auf "kein Binning" stellen
                m_CameraParameters.Size.s32Binning_Horizontal = 1;
                m_CameraParameters.Size.s32Binning_Vertikal = 1;
                m_s32HorizontalBinningCurrentFactor = 1;
                m_s32HorizontalBinningNewFactor = 1;
                m_s32VertikalBinningCurrentFactor = 1;
                m_s32VertikalBinningNewFactor = 1;
                m_s32Ret = m_device.Get_uEyeObject().SetBinning(m_s32BinningHoriz | m_s32BinningVert);
                //Kombo-Boxen auf "kein Binning" stellen
                ComboHorizontalBinning.Text = "1x";
                ComboVerticalBinning.Text = "1x";
                //aktuellen AOI des Sensors einlesen 
                m_s32Ret = m_device.Get_uEyeObject().AOI(2u, pRectAOI, (uint)sizeof(uEye.IS_RECT));

                // A width or X position increment of 0 is replaced by 1, so the rounding in the
                // AOI handlers can divide by it.
                if (m_s32IncSizeX == 0)
                {
                    m_s32IncSizeX = 1;
                }
                if (m_s32IncPosX == 0)
                {
                    m_s32IncPosX = 1;
                }

                //Aktuelle Subsampling-Faktoren auslesen
                m_s32HorizontalSubsamplingCurrentFactor = m_device.Get_uEyeObject().SetSubSampling(0x8004);
                m_s32VertikalSubsamplingCurrentFactor = m_device.Get_uEyeObject().SetSubSampling(0x8008);

                //Gewählten Subsampling-Faktor ermitteln
                //_____________________________________
                //kein Subsampling
                if (string.Compare(ComboHorizontalSubsampling.Text, "1x") == 0)
                {
                    m_s32HorizontalSubsamplingNewFactor = 1;
                    m_s32SubSampHoriz = 0;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
                }
                //horizontales Doppel-Subsampling
                else if (string.Compare(ComboHorizontalSubsampling.Text, "2x") == 0)
                {
                    m_s32HorizontalSubsamplingNewFactor = 2;
                    m_s32SubSampHoriz = 2;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
                }
                //horizontales Triple-Subsampling
                else if (string.Compare(ComboHorizontalSubsampling.Text, "3x") == 0)
                {
                    m_s32HorizontalSubsamplingNewFactor = 3;
                    m_s32SubSampHoriz = 32;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
                }
                //horizontales 4-faches-Subsampling
                else if (string.Compare(ComboHorizontalSubsampling.Text, "4x") == 0)
                {
                    m_s32HorizontalSubsamplingNewFactor = 4;
                    m_s32SubSampHoriz = 8;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
                }
                //horizontales 5-faches-Subsampling
                else if (string.Compare(ComboHorizontalSubsampling.Text, "5x") == 0)
                {
                    m_s32HorizontalSubsamplingNewFactor = 5;
                    m_s32SubSampHoriz = 128;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
                }
                //horizontales 6-faches-Subsampling
                else if (string.Compare(ComboHorizontalSubsampling.Text, "6x") == 0)
                {
                    m_s32HorizontalSubsamplingNewFactor = 6;
                    m_s32SubSampHoriz = 512;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
                }
                //horizontales 8-faches-Subsampling
                else if (string.Compare(ComboHorizontalSubsampling.Text, "8x") == 0)
                {
                    m_s32HorizontalSubsamplingNewFactor = 8;
                    m_s32SubSampHoriz = 2048;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
                }
                //horizontales 16-faches-Subsampling
                else if (string.Compare(ComboHorizontalSubsampling.Text, "16x") == 0)
                {
                    m_s32HorizontalSubsamplingNewFactor = 16;
                    m_s32SubSampHoriz = 8192;
                    m_CameraParameters.Size.s32Subsampling_Horizontal = m_s32HorizontalSubsamplingNewFactor;
                }
                // SubsamplingAOISettings receives the AOI obtained above and fills rectAOIInPixel
                // by ref. That rectangle, not rectAOI, is what gets written back.
                SubsamplingAOISettings(rectAOI, ref rectAOIInPixel);
                // When the new horizontal factor equals the vertical factor held in
                // m_s32VertikalSubsamplingNewFactor, the vertical combo box is given the same
                // text.
                if (m_s32HorizontalSubsamplingNewFactor == m_s32VertikalSubsamplingNewFactor)
                { 
                    ComboVertikalSubsampling.Text = ComboHorizontalSubsampling.Text;
                }
               
                //AOI mit ggf. diversen Änderungen setzen
                m_s32Ret = m_device.Get_uEyeObject().AOI(1u, pRectAOIInPixel, (uint)sizeof(uEye.IS_RECT));
                // A nonzero return from the AOI write adds an error line; the binning and
                // subsampling fields changed above are not undone.
                if (m_s32Ret != 0)
                {
                    listBoxErrorState.Items.Add("Error: Can´t set subsampling");
                }
            }
            // The AOI sliders and the preview are refreshed on success and failure alike.
            UpdateAOISliderHorizontalSubsampling_New();
            UpdatePreview();
        }

        /// <summary>
        /// Only calls Update_AOI_New.
        /// </summary>
        private void UpdateAOISliderHorizontalSubsampling_New()
        {
            Update_AOI_New();
        }

        /// <summary>
        /// Passes pointers to four local structs to AOI calls and then uses their contents for the
        /// slider and edit-box limits and values. The X and Y slider maxima come from ptRectAOI and
        /// the width and height maxima from sizeRectAOI. The width and height slider values come
        /// from the rectAOI argument.
        /// </summary>
        private void UpdateAOISliderHorizontalSubsampling(uEye.IS_RECT rectAOI)
        {
            int edit = 0;
            uEye.IS_SIZE_2D sizeRectAOI;
            sizeRectAOI = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D sizeRectAOIInPixel;
            sizeRectAOIInPixel = new uEye.IS_SIZE_2D();
            uEye.IS_POINT_2D ptRectAOI;
            ptRectAOI = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D ptRectAOIInPixel;
            ptRectAOIInPixel = new uEye.IS_POINT_2D();

            unsafe
            {
                IntPtr p_sizeRectAOI = new IntPtr(&sizeRectAOI);
                IntPtr p_ptRectAOI = new IntPtr(&ptRectAOI);
                IntPtr p_sizeRectAOIInPixel = new IntPtr(&sizeRectAOIInPixel);
                IntPtr p_ptRectAOIInPixel = new IntPtr(&ptRectAOIInPixel);

                m_s32Ret = m_device.Get_uEyeObject().AOI(16u, p_sizeRectAOI, (uint)sizeof(uEye.IS_SIZE_2D));
                m_s32Ret = m_device.Get_uEyeObject().AOI(9u, p_ptRectAOI, (uint)sizeof(uEye.IS_POINT_2D));
                m_s32Ret = m_device.Get_uEyeObject().AOI(6u, p_sizeRectAOIInPixel, (uint)sizeof(uEye.IS_SIZE_2D));
                m_s32Ret = m_device.Get_uEyeObject().AOI(4u, p_ptRectAOIInPixel, (uint)sizeof(uEye.IS_POINT_2D));
                //AOI-Parameter für die Upinstellungen der Slider anpassen
                SliderPosX.Maximum = ptRectAOI.s32X;
                LblPoxXMax.Text = System.Convert.ToString(SliderPosX.Maximum); ;
                SliderPosY.Maximum = ptRectAOI.s32Y;
                LblPosYMax.Text = System.Convert.ToString(SliderPosY.Maximum); ;
                CheckRange(ref ptRectAOIInPixel.s32X, SliderPosX.Minimum, SliderPosX.Maximum);
                SliderPosX.Value = ptRectAOIInPixel.s32X;
                CheckRange(ref ptRectAOIInPixel.s32Y, SliderPosY.Minimum, SliderPosY.Maximum);
                SliderPosY.Value = ptRectAOIInPixel.s32Y;

                SliderWidth.Maximum = sizeRectAOI.s32Width;
                LblWidthMax.Text = System.Convert.ToString(SliderWidth.Maximum); ;
                SliderHeight.Maximum = sizeRectAOI.s32Height;
                LblHeightMax.Text = System.Convert.ToString(SliderHeight.Maximum); ;
                CheckRange(ref rectAOI.s32Width, SliderWidth.Minimum, SliderWidth.Maximum);
                SliderWidth.Value = rectAOI.s32Width;
                // m_s32Width and m_s32Height take the maximum size from sizeRectAOI, not the
                // slider's current width or height.
                m_s32Width = sizeRectAOI.s32Width;
                CheckRange(ref rectAOI.s32Height, SliderHeight.Minimum, SliderHeight.Maximum);
                SliderHeight.Value = rectAOI.s32Height;
                m_s32Height = sizeRectAOI.s32Height;
                //Up/Down-Start-Werte
                EditWidth.Minimum = SliderWidth.Minimum;
                EditHeight.Minimum = SliderHeight.Minimum;
                //Up/Down-Max-Werte 
                EditWidth.Maximum = SliderWidth.Maximum;
                EditHeight.Maximum = SliderHeight.Maximum;
                // edit is reused, first for the width and then for the height.
                edit = sizeRectAOIInPixel.s32Width;
                CheckRange(ref edit, EditWidth.Minimum, EditWidth.Maximum);
                EditWidth.Value = edit;
                edit = sizeRectAOIInPixel.s32Height;
                CheckRange(ref edit, EditHeight.Minimum, EditHeight.Maximum);
                EditHeight.Value = edit;
            }
        }
        private void Vertikal_Subsampling_ComboBox_Clicked(object sender, System.EventArgs e)
        {

            // Vertical counterpart of the horizontal click flag.
            m_bVertikalSubsamplingClicked = true;

        }
        #endregion
    }
}
