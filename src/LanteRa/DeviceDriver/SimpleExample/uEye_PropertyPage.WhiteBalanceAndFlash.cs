/*
 * Handles the white balance and flash controls of the camera property form, sending each setting
 * to the device object returned by m_device.Get_uEyeObject() and mirroring accepted values in
 * m_CameraParameters. White balance sliders and numeric up-downs are paired: a change in either
 * copies the value to its partner and calls UpdateWhitebalance. That method resends the offset,
 * gain, speed, hysteresis and skip-frame settings read from the sliders, and on a failed call
 * restores both controls from the stored value and appends a message to listBoxErrorState. The
 * run-once checkbox drives SetRunOnce, while RunOnceIsEnabledCallback polls the device and resets
 * the checkbox through SetRunOnceThreadSafe, which moves onto the UI thread when needed. Flash
 * radio buttons and sliders go through small IO helpers, and the stored flash state changes only
 * when the device call returns 0.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace LanteRa.DeviceDriver.SimpleExample
{
    public partial class uEye_PropertyPage : System.Windows.Forms.Form
    {
        #region Basic functions
        /// <summary>
        /// Maps the selected entry to a code and sends it with AutoParameter command 8. Text that
        /// matches none of the five entries leaves Kelvin at 0, and that 0 is still sent to the
        /// device. The result stays in m_s32Ret for the error check below.
        /// </summary>
        private void ComboBox_AWB_Kelvin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //Kelvin
            uint Kelvin = 0;
            // string.Compare with two arguments is case-sensitive and culture-aware, so the combo
            // text must match exactly. For example "sRGB D65" gives 2, and "Adobe RGB D65" gives
            // 16.
            if (string.Compare(ComboBox_AWB_Kelvin.Text, "sRGB D50") == 0)
            {
                Kelvin = 1;
            }
            else if (string.Compare(ComboBox_AWB_Kelvin.Text, "sRGB D65") == 0)
            {
                Kelvin = 2;
            }
            else if (string.Compare(ComboBox_AWB_Kelvin.Text, "CIE RGB E") == 0)
            {
                Kelvin = 4;
            }
            else if (string.Compare(ComboBox_AWB_Kelvin.Text, "ECI RGB D50") == 0)
            {
                Kelvin = 8;
            }
            else if (string.Compare(ComboBox_AWB_Kelvin.Text, "Adobe RGB D65") == 0)
            {
                Kelvin = 16;
            }
            // The pointer targets a stack local, so it needs no fixed statement and is only valid
            // for the duration of the AutoParameter call below.
            unsafe
            {
                uint* pParameter = &Kelvin;
                IntPtr p_Parameter = (IntPtr)pParameter;
                // The size argument is 4 bytes, matching the uint that the pointer refers to.
                m_s32Ret = m_device.Get_uEyeObject().AutoParameter(8u, p_Parameter, sizeof(UInt32));
            }
            //Set Autoparameter
            if (0 != m_s32Ret)
            {
                listBoxErrorState.Items.Add("Error: Can´t set AutoParmeter: AWB Kelvin");
            }
        }//ComboBox_AWB_Kelvin_SelectedIndexChanged

        /// <summary>
        /// Takes an object argument, so it can serve as a thread or timer start routine. It runs
        /// off the UI thread, which is why it only touches the checkbox through
        /// SetRunOnceThreadSafe. The loop repeats command 32783 immediately, with no wait, while
        /// the value written back into dblPara stays above zero.
        /// </summary>
        private void RunOnceIsEnabledCallback(Object o)
        {
            uint nval = 2u;
            unsafe
            {
                IntPtr ptr = (IntPtr)(&nval);

                int _result = 0;
                // Starting at 1.0 does not change the do-while order: the body runs once before
                // the condition is tested, and each call may overwrite dblPara through ref.
                double dblPara = 1.0;
                double dblPara1 = 0.0;
                do
                {
                    _result = m_device.Get_uEyeObject().SetAutoParameter(32783, ref dblPara, ref dblPara1);
                    if (0 != _result)
                    {
                        // On a failed call the checkbox is unchecked and re-enabled, and the
                        // method returns without reaching the line that clears m_tRunOnce.
                        SetRunOnceThreadSafe(false, true);
                        return;
                    }
                } while (dblPara > 0.0);
            }
            // The normal exit also unchecks and re-enables the checkbox. Only this path sets
            // m_tRunOnce to null.
            SetRunOnceThreadSafe(false, true);
            m_tRunOnce = null;
        }

        /// <summary>
        /// Checks InvokeRequired to choose a path. Off the UI thread, Control.Invoke runs
        /// SetRunOnceCheckBox on the UI thread and blocks the caller until it returns, and that
        /// path also resets both mode combo boxes to index 0. On the UI thread, only Checked and
        /// Enabled are set.
        /// </summary>
        private void SetRunOnceThreadSafe(bool bChecked, bool bEnabled)
        {
            if (this.CheckBox_AWB_RunOnce.InvokeRequired)
            {
                // The delegate is built from SetRunOnceCheckBox, so its signature must be (bool,
                // bool), matching the object array passed to Invoke.
                SetRunOnceCallback d = new SetRunOnceCallback(SetRunOnceCheckBox);
                this.Invoke(d, new object[] { bChecked, bEnabled });
            }
            else
            {
                this.CheckBox_AWB_RunOnce.Checked = bChecked;
                this.CheckBox_AWB_RunOnce.Enabled = bEnabled;
            }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value actually changes, which runs
        /// CheckBox_AWB_RunOnce_CheckedChanged and therefore SetRunOnce. Each SelectedIndex
        /// assignment raises SelectedIndexChanged only if the index differs from the current one.
        /// </summary>
        private void SetRunOnceCheckBox(bool bChecked, bool bEnabled)
        {
            this.CheckBox_AWB_RunOnce.Checked = bChecked;
            this.CheckBox_AWB_RunOnce.Enabled = bEnabled;
            ComboBox_AWB_Mode_AWB.SelectedIndex = 0;
            ComboBox_AWB_Mode_ImageParameter.SelectedIndex = 0;
        }

        /// <summary>
        /// Sends 1.0 to enable or 0.0 to disable with command 32782, logging any failure. When
        /// enabling, it then re-selects the current AWB mode so that the mode combo's handler runs
        /// again.
        /// </summary>
        private void SetRunOnce(bool bEnable)
        {
            uint nval = 2u;
            unsafe
            {
                IntPtr ptr = (IntPtr)(&nval);
            }
            // dblPara1 is passed by ref, so the device call may write back into it, but its value
            // is not read afterwards.
            double dblPara = (bEnable) ? 1.0 : 0.0;
            double dblPara1 = 0.0;
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter(32782, ref dblPara, ref dblPara1);

            //Set Autoparameter
            if (0 != m_s32Ret)
            {
                listBoxErrorState.Items.Add("Error: Can´t set AutoParmeter: AWB run once");
            }

            int saved_mode = (int)ComboBox_AWB_Mode_AWB.SelectedIndex;
            // Only runs for an index above 0 when enabling. For example saved_mode 2 goes 2 → 0 →
            // 2, raising SelectedIndexChanged twice. Index 0, or -1 when nothing is selected,
            // skips this block because a change to 0 would not raise the event.
            if (0 < saved_mode && bEnable)
            {
                // resetting the combobox once, to trigger event
                ComboBox_AWB_Mode_AWB.SelectedIndex = 0;
                ComboBox_AWB_Mode_AWB.SelectedIndex = saved_mode;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if this handler is attached to anything other than
        /// a CheckBox. Programmatic Checked changes from SetRunOnceCheckBox also arrive here, so
        /// unchecking there sends the disable command.
        /// </summary>
        private void CheckBox_AWB_RunOnce_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox CheckBoxSender = (CheckBox)sender;
            SetRunOnce(CheckBoxSender.Checked);
        }
        #endregion Basic functions

        #region AWB mode

        /// <summary>
        /// The slider Scroll handlers all follow the same pattern: copy the slider value into the
        /// paired up-down, then push all settings. Assigning the up-down Value raises its
        /// ValueChanged handler when the value differs, and that handler calls UpdateWhitebalance
        /// again unless m_bInitialize_AWB is set. One scroll step can therefore send the settings
        /// twice.
        /// </summary>
        private void Slider_AWB_Red_offset_Scroll(object sender, System.EventArgs e)
        {
            int i = Slider_AWB_Red_offset.Value;
            CheckRange(ref m_CameraParameters.Whitebalance.s32RedOffset, NumericUpDown_AWB_Red_offset.Minimum, NumericUpDown_AWB_Red_offset.Maximum);
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside its
            // Minimum..Maximum, so the up-down range must cover the slider range.
            NumericUpDown_AWB_Red_offset.Value = i;
            UpdateWhitebalance();
        }

        private void Slider_AWB_Blue_offset_Scroll(object sender, System.EventArgs e)
        {
            int i = Slider_AWB_Blue_offset.Value;
            CheckRange(ref m_CameraParameters.Whitebalance.s32RedOffset, NumericUpDown_AWB_Blue_offset.Minimum, NumericUpDown_AWB_Blue_offset.Maximum);
            NumericUpDown_AWB_Blue_offset.Value = i;
            UpdateWhitebalance();
        }

        private void Slider_AWB_Minimum_gain_Scroll(object sender, System.EventArgs e)
        {
            int i = Slider_AWB_Minimum_gain.Value;
            CheckRange(ref m_CameraParameters.Whitebalance.s32MinimumGain, NumericUpDown_AWB_Minimum_gain.Minimum, NumericUpDown_AWB_Minimum_gain.Maximum);
            NumericUpDown_AWB_Minimum_gain.Value = i;
            UpdateWhitebalance();
        }

        private void Slider_AWB_Maximum_gain_Scroll(object sender, System.EventArgs e)
        {
            int i = Slider_AWB_Maximum_gain.Value;
            CheckRange(ref m_CameraParameters.Whitebalance.s32MaximumGain, NumericUpDown_AWB_Maximum_gain.Minimum, NumericUpDown_AWB_Maximum_gain.Maximum);
            NumericUpDown_AWB_Maximum_gain.Value = i;
            UpdateWhitebalance();
        }

        private void Slider_AWB_Speed_Scroll(object sender, System.EventArgs e)
        {
            int i = Slider_AWB_Speed.Value;
            CheckRange(ref m_CameraParameters.Whitebalance.s32Speed, NumericUpDown_AWB_Speed.Minimum, NumericUpDown_AWB_Speed.Maximum);
            NumericUpDown_AWB_Speed.Value = i;
            UpdateWhitebalance();
        }

        private void Slider_AWB_Hysteresis_Scroll(object sender, System.EventArgs e)
        {
            int i = Slider_AWB_Hysteresis.Value;
            CheckRange(ref m_CameraParameters.Whitebalance.s32Hysteresis, NumericUpDown_AWB_Hysteresis.Minimum, NumericUpDown_AWB_Hysteresis.Maximum);
            NumericUpDown_AWB_Hysteresis.Value = i;
            UpdateWhitebalance();
        }
        
        private void Slider_AWB_Skipframes_Scroll(object sender, System.EventArgs e)
        {
            int i = Slider_AWB_Skipframes.Value;
            CheckRange(ref m_CameraParameters.Whitebalance.s32Skipframes, NumericUpDown_AWB_Skipframes.Minimum, NumericUpDown_AWB_Skipframes.Maximum);
            NumericUpDown_AWB_Skipframes.Value = i;
            UpdateWhitebalance();
        }

        /// <summary>
        /// The up-down handlers all do nothing while m_bInitialize_AWB is set, so values loaded
        /// into the controls programmatically are not sent back to the device.
        /// </summary>
        private void NumericUpDown_AWB_Red_offset_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_bInitialize_AWB)
            {
                return;
            }

            // Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to the
            // even number: 2.5 gives 2 and 3.5 gives 4.
            int i = System.Convert.ToInt32(NumericUpDown_AWB_Red_offset.Value);
            CheckRange(ref i, Slider_AWB_Red_offset.Minimum, Slider_AWB_Red_offset.Maximum);
            // TrackBar raises Scroll only for user movement, not for assigning Value, so this
            // assignment does not run the slider's Scroll handler through that event.
            Slider_AWB_Red_offset.Value = i;
            UpdateWhitebalance();
        }

        private void NumericUpDown_AWB_Blue_offset_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_bInitialize_AWB)
            {
                return;
            }

            int i = System.Convert.ToInt32(NumericUpDown_AWB_Blue_offset.Value);
            CheckRange(ref i, Slider_AWB_Blue_offset.Minimum, Slider_AWB_Blue_offset.Maximum);
            Slider_AWB_Blue_offset.Value = i;
            UpdateWhitebalance();
        }

        private void NumericUpDown_AWB_Minimum_gain_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_bInitialize_AWB)
            {
                return;
            }

            int i = System.Convert.ToInt32(NumericUpDown_AWB_Minimum_gain.Value);
            CheckRange(ref i, Slider_AWB_Minimum_gain.Minimum, Slider_AWB_Minimum_gain.Maximum);
            Slider_AWB_Minimum_gain.Value = i;
            UpdateWhitebalance();
        }

        private void NumericUpDown_AWB_Maximum_gain_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_bInitialize_AWB)
            {
                return;
            }

            int i = System.Convert.ToInt32(NumericUpDown_AWB_Maximum_gain.Value);
            CheckRange(ref i, Slider_AWB_Maximum_gain.Minimum, Slider_AWB_Maximum_gain.Maximum);
            Slider_AWB_Maximum_gain.Value = i;
            UpdateWhitebalance();
        }

        private void NumericUpDown_AWB_Speed_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_bInitialize_AWB)
            {
                return;
            }

            int i = System.Convert.ToInt32(NumericUpDown_AWB_Speed.Value);
            CheckRange(ref i, Slider_AWB_Speed.Minimum, Slider_AWB_Speed.Maximum);
            Slider_AWB_Speed.Value = i;
            UpdateWhitebalance();
        }

        private void NumericUpDown_AWB_Hysteresis_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_bInitialize_AWB)
            {
                return;
            }

            int i = System.Convert.ToInt32(NumericUpDown_AWB_Hysteresis.Value);
            CheckRange(ref i, Slider_AWB_Hysteresis.Minimum, Slider_AWB_Hysteresis.Maximum);
            Slider_AWB_Hysteresis.Value = i;
            UpdateWhitebalance();
        }

        private void NumericUpDown_AWB_Skipframes_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_bInitialize_AWB)
            {
                return;
            }

            // Here a cast is used instead of Convert.ToInt32, which truncates instead of rounding:
            // 2.7 gives 2, whereas the other up-down handlers would give 3.
            int i = (int)NumericUpDown_AWB_Skipframes.Value;
            CheckRange(ref i, Slider_AWB_Skipframes.Minimum, Slider_AWB_Skipframes.Maximum);
            Slider_AWB_Skipframes.Value = i;
            UpdateWhitebalance();
        }

        /// <summary>
        /// Sends every offset, gain and timing setting in a fixed order, always reading the sliders
        /// rather than the up-downs, whichever control triggered the change. m_s32Ret is
        /// overwritten by each call, so after return it holds only the result of the skip-frames
        /// call.
        /// </summary>
        private void UpdateWhitebalance()
        {
            double dblPara = 0.0;
            double dblRet = 0.0;

            //Red offset
            dblPara = 0;
            dblRet = 0;
            // Each offset and gain block first issues a call with both values zeroed, then issues
            // the set call. That first call's result in m_s32Ret is replaced before anything
            // checks it.
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter(32777, ref dblPara, ref dblRet);

            dblPara = System.Convert.ToDouble(Slider_AWB_Red_offset.Value);
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter(32776, ref dblPara, ref dblRet);
            if (0 == m_s32Ret)
            {
                // The stored value changes only when the device accepts the setting, so
                // m_CameraParameters keeps the last accepted value for the restore path below.
                m_CameraParameters.Whitebalance.s32RedOffset = Slider_AWB_Red_offset.Value;
            }
            else
            {
                // On failure both controls are reset to the last accepted value. Assigning the
                // up-down raises its ValueChanged handler when the value differs, which can call
                // this method again unless m_bInitialize_AWB is set.
                CheckRange(ref m_CameraParameters.Whitebalance.s32RedOffset, NumericUpDown_AWB_Red_offset.Minimum, NumericUpDown_AWB_Red_offset.Maximum);
                NumericUpDown_AWB_Red_offset.Value = m_CameraParameters.Whitebalance.s32RedOffset;
                Slider_AWB_Red_offset.Value = m_CameraParameters.Whitebalance.s32RedOffset;
                listBoxErrorState.Items.Add("Error: Can´t set Autoparmeter (red offset)");
            }

            //Blue offset
            dblPara = 0;
            dblRet = 0;
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter(32777, ref dblPara, ref dblRet);

            dblRet = System.Convert.ToDouble(Slider_AWB_Blue_offset.Value);
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter(32776, ref dblPara, ref dblRet);
            if (0 == m_s32Ret)
            {
                m_CameraParameters.Whitebalance.s32BlueOffset = Slider_AWB_Blue_offset.Value;
            }
            else
            {
                CheckRange(ref m_CameraParameters.Whitebalance.s32BlueOffset, NumericUpDown_AWB_Blue_offset.Minimum, NumericUpDown_AWB_Blue_offset.Maximum);
                NumericUpDown_AWB_Blue_offset.Value = m_CameraParameters.Whitebalance.s32BlueOffset;
                Slider_AWB_Blue_offset.Value = m_CameraParameters.Whitebalance.s32BlueOffset;
                listBoxErrorState.Items.Add("Error: Can´t set Autoparmeter (blue offset)");
            }

            //Minimum gain
            dblPara = 0;
            dblRet = 0;
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter(32779, ref dblPara, ref dblRet);

            dblPara = System.Convert.ToDouble(Slider_AWB_Minimum_gain.Value);
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter(32778, ref dblPara, ref dblRet);
            if (0 == m_s32Ret)
            {
                m_CameraParameters.Whitebalance.s32MinimumGain = Slider_AWB_Minimum_gain.Value;
            }
            else
            {
                CheckRange(ref m_CameraParameters.Whitebalance.s32MinimumGain, NumericUpDown_AWB_Minimum_gain.Minimum, NumericUpDown_AWB_Minimum_gain.Maximum);
                NumericUpDown_AWB_Minimum_gain.Value = m_CameraParameters.Whitebalance.s32MinimumGain;
                Slider_AWB_Minimum_gain.Value = m_CameraParameters.Whitebalance.s32MinimumGain;
                listBoxErrorState.Items.Add("Error: Can´t set Autoparmeter (minimum gain)");
            }

            //Maximum gain
            dblPara = 0;
            dblRet = 0;
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter(32779, ref dblPara, ref dblRet);

            dblRet = System.Convert.ToDouble(Slider_AWB_Maximum_gain.Value);
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter(32778, ref dblPara, ref dblRet);
            if (0 == m_s32Ret)
            {
                m_CameraParameters.Whitebalance.s32MaximumGain = Slider_AWB_Maximum_gain.Value;
            }
            else
            {
                CheckRange(ref m_CameraParameters.Whitebalance.s32MaximumGain, NumericUpDown_AWB_Maximum_gain.Minimum, NumericUpDown_AWB_Maximum_gain.Maximum);
                NumericUpDown_AWB_Maximum_gain.Value = m_CameraParameters.Whitebalance.s32MaximumGain;
                Slider_AWB_Maximum_gain.Value = m_CameraParameters.Whitebalance.s32MaximumGain;
                listBoxErrorState.Items.Add("Error: Can´t set Autoparmeter (maximum gain)");
            }

            //Gain range
            dblPara = 0;
            dblRet = 0;
            // Reads a pair of values back from command 32779 and uses them as the limits between
            // the two gain controls. For example, a reply of dblPara 30 and dblRet 70 limits the
            // minimum gain to 0..70 and the maximum gain to 30..100.
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter(32779, ref dblPara, ref dblRet);
            if (0 == m_s32Ret)
            {
                Label_AWB_Minimum_gain_min.Text = "0";
                Label_AWB_Minimum_gain_max.Text = dblRet.ToString();
                Label_AWB_Maximum_gain_min.Text = dblPara.ToString();
                Label_AWB_Maximum_gain_max.Text = "100";

                // Raising NumericUpDown.Minimum above the current Value, or lowering Maximum below
                // it, moves Value into the new range. That raises ValueChanged, which can call
                // this method again.
                NumericUpDown_AWB_Minimum_gain.Minimum = 0;
                NumericUpDown_AWB_Minimum_gain.Maximum = Convert.ToDecimal(dblRet);
                NumericUpDown_AWB_Maximum_gain.Minimum = Convert.ToDecimal(dblPara);
                NumericUpDown_AWB_Maximum_gain.Maximum = 100;

                Slider_AWB_Minimum_gain.Minimum = 0;
                // Convert.ToInt32 on a double rounds halves to even, so 70.5 becomes 70 and 71.5
                // becomes 72. This can leave the slider limits one step off the up-down limits.
                Slider_AWB_Minimum_gain.Maximum = Convert.ToInt32(dblRet);
                Slider_AWB_Maximum_gain.Minimum = Convert.ToInt32(dblPara);
                Slider_AWB_Maximum_gain.Maximum = 100;
            }

            //WB Speed
            dblPara = 0;
            dblRet = 0;
            dblPara = System.Convert.ToDouble(Slider_AWB_Speed.Value);
            // Speed, hysteresis and skip frames each take a single call with the value in dblPara,
            // with no preceding zeroed call.
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter(32780, ref dblPara, ref dblRet);
            if (0 == m_s32Ret)
            {
                m_CameraParameters.Whitebalance.s32Speed = Slider_AWB_Speed.Value;
            }
            else
            {
                CheckRange(ref m_CameraParameters.Whitebalance.s32Speed, NumericUpDown_AWB_Speed.Minimum, NumericUpDown_AWB_Speed.Maximum);
                NumericUpDown_AWB_Speed.Value = m_CameraParameters.Whitebalance.s32Speed;
                Slider_AWB_Speed.Value = m_CameraParameters.Whitebalance.s32Speed;
                listBoxErrorState.Items.Add("Error: Can´t set Autoparmeter (speed)");
            }

            //WB hysteresis
            dblPara = 0;
            dblRet = 0;
            dblPara = System.Convert.ToDouble(Slider_AWB_Hysteresis.Value);
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter(32789, ref dblPara, ref dblRet);
            if (0 == m_s32Ret)
            {
                m_CameraParameters.Whitebalance.s32Hysteresis = Slider_AWB_Hysteresis.Value;
            }
            else
            {
                CheckRange(ref m_CameraParameters.Whitebalance.s32Hysteresis, NumericUpDown_AWB_Hysteresis.Minimum, NumericUpDown_AWB_Hysteresis.Maximum);
                NumericUpDown_AWB_Hysteresis.Value = m_CameraParameters.Whitebalance.s32Hysteresis;
                Slider_AWB_Hysteresis.Value = m_CameraParameters.Whitebalance.s32Hysteresis;
                listBoxErrorState.Items.Add("Error: Can´t set Autoparmeter (hysteresis)");
            }

            //WB skipframes
            dblPara = 0;
            dblRet = 0;
            dblPara = System.Convert.ToDouble(Slider_AWB_Skipframes.Value);
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter(32795, ref dblPara, ref dblRet);
            if (0 == m_s32Ret)
            {
                m_CameraParameters.Whitebalance.s32Skipframes = Slider_AWB_Skipframes.Value;
            }
            else
            {
                CheckRange(ref m_CameraParameters.Whitebalance.s32Skipframes, NumericUpDown_AWB_Skipframes.Minimum, NumericUpDown_AWB_Skipframes.Maximum);
                NumericUpDown_AWB_Skipframes.Value = m_CameraParameters.Whitebalance.s32Skipframes;
                Slider_AWB_Skipframes.Value = m_CameraParameters.Whitebalance.s32Skipframes;
                listBoxErrorState.Items.Add("Error: Can´t set Autoparmeter (skipframes)");
            }
        }
        #endregion AWB mode

        #region Flash mode
        /// <summary>
        /// Passes a 4-byte uint holding the mode through IO command 20 and returns the device
        /// result code unchanged. The callers treat 0 as success.
        /// </summary>
        private int IO_Set_Mode(uint mode)
        {
            unsafe
            {
                uint Para = mode;
                IntPtr p_Para = (IntPtr)(&Para);
                int ret = m_device.Get_uEyeObject().IO(20u, p_Para, 4);

                return ret;
            }
        }

        /// <summary>
        /// Reads the mode through IO command 19 into a stack local. The return code is not passed
        /// on, so the caller gets whatever Para holds after the call, which starts at 0.
        /// </summary>
        private uint IO_Get_Mode()
        {
            uint u32FlashMode = 0u;
            unsafe
            {
                uint Para = 0;
                IntPtr p_Para = (IntPtr)(&Para);
                int ret = m_device.Get_uEyeObject().IO(19u, p_Para, 4);
                u32FlashMode = Para;
            }
            return u32FlashMode;
        }

        /// <summary>
        /// Same pattern as IO_Set_Mode, but with a signed int and command 35.
        /// </summary>
        private int IO_Set_Auto_Mode(int mode)
        {
            unsafe
            {
                int Para = mode;
                IntPtr p_Para = (IntPtr)(&Para);
                int ret = m_device.Get_uEyeObject().IO(35u, p_Para, 4);

                return ret;
            }
        }

        /// <summary>
        /// Reads a signed mode through IO command 34. As in IO_Get_Mode, the call's result code is
        /// dropped and only Para is returned.
        /// </summary>
        private int IO_Get_Auto_Mode()
        {
            int Mode = 0;
            unsafe
            {
                int Para = 0;
                IntPtr p_Para = (IntPtr)(&Para);
                int ret = m_device.Get_uEyeObject().IO(34u, p_Para, 4);
                Mode = Para;
            }
            return Mode;
        }

        /// <summary>
        /// Stores the mode first, then hands it to Enable_IO_Flash_Extended_UI, so that method sees
        /// m_CameraParameters.IO.u32FlashMode already updated.
        /// </summary>
        private void Update_IO(uint u32FlashMode)
        {
            m_CameraParameters.IO.u32FlashMode = u32FlashMode;
            Enable_IO_Flash_Extended_UI(u32FlashMode);
        }

        /// <summary>
        /// Every radio handler calls Update_IO only after the device returns 0, so the stored mode
        /// and the UI follow the device and not the click.
        /// </summary>
        private void IO_Flash_Off_RadioButton_CheckedChanged_Clicked(object sender, System.EventArgs e)
        {
            int ret = IO_Set_Mode(0u);
            if (0 == ret)
            {
                Update_IO(0u);
            }
        }

        private void IO_Flash_Constant_High_RadioButton_Click(object sender, System.EventArgs e)
        {
            int ret = IO_Set_Mode(3u);
            if (0 == ret)
            {
                Update_IO(3u);
            }
        }

        private void IO_Flash_Constant_Low_RadioButton_Click(object sender, System.EventArgs e)
        {
            int ret = IO_Set_Mode(4u);
            if (0 == ret)
            {
                Update_IO(4u);
            }
        }

        /// <summary>
        /// Sends mode 1 and then mode 5, updating after each success. If both succeed, the stored
        /// mode ends as 5. If only the first succeeds it stays 1, and if only the second succeeds
        /// it is 5.
        /// </summary>
        private void IO_Flash_Low_Active_RadioButton_Click(object sender, System.EventArgs e)
        {
            int ret = IO_Set_Mode(1u);
            if (0 == ret)
            {
                Update_IO(1u);
            }

            ret = IO_Set_Mode(5u);
            if (0 == ret)
            {
                Update_IO(5u);
            }
        }

        /// <summary>
        /// Same two-step pattern with modes 2 and then 6. The later accepted mode is the one left
        /// in m_CameraParameters.
        /// </summary>
        private void IO_Flash_High_Active_RadioButton_Click(object sender, System.EventArgs e)
        {
            int ret = IO_Set_Mode(2u);
            if (0 == ret)
            {
                Update_IO(2u);
            }

            ret = IO_Set_Mode(6u);
            if (0 == ret)
            {
                Update_IO(6u);
            }
        }

        private void IO_Flash_PWM_RadioButton_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Builds a flash parameter struct from the delay and duration and sends a pointer to it
        /// with IO command 18, using the struct's own size. Both values are sent every time, so
        /// moving one slider also resends the other slider's current value.
        /// </summary>
        private int IO_Update_Delay_Range_Settings(int s32DelayValue, int s32DurationValue, System.Windows.Forms.TrackBar rSlider, System.Windows.Forms.NumericUpDown rUpdown)
        {
            unsafe
            {
                // The struct is a stack local, so taking its address needs no fixed statement. The
                // pointer stays valid only until this method returns.
                uEye.IO_FLASH_PARAMS sFlashParam = new uEye.IO_FLASH_PARAMS();
                IntPtr ptr = (IntPtr)(&sFlashParam);
                sFlashParam.s32Delay = s32DelayValue;
                // The cast is unchecked by default, so a negative duration wraps: -1 becomes
                // 4294967295.
                sFlashParam.u32Duration = (uint)s32DurationValue;

                CheckRange(ref s32DelayValue, rSlider.Minimum, rSlider.Maximum);
                CheckRange(ref s32DurationValue, rUpdown.Minimum, rUpdown.Maximum);

                int ret = m_device.Get_uEyeObject().IO(18u, ptr, (uint)sizeof(uEye.IO_FLASH_PARAMS));

                return ret;
            }
        }

        /// <summary>
        /// Reads both sliders, sends them together, and only on success mirrors the delay into its
        /// up-down and into m_CameraParameters.
        /// </summary>
        private void IO_Flash_Delay_Slider_Scroll(object sender, System.EventArgs e)
        {
            int s32DelayValue = IO_Flash_Delay_Slider.Value;
            int s32DurationValue = IO_Flash_Duration_Slider.Value;
            int ret = IO_Update_Delay_Range_Settings(s32DelayValue, s32DurationValue, IO_Flash_Delay_Slider, IO_Flash_Delay_NumericUpDown);
            if (0 == ret)
            {
                IO_Flash_Delay_NumericUpDown.Value = s32DelayValue;
                m_CameraParameters.IO.u32CurrentFlashDelay = s32DelayValue;
            }
        }

        /// <summary>
        /// Forwards to the Scroll logic, so whichever event this handler is attached to sends the
        /// same combined delay and duration update.
        /// </summary>
        private void IO_Flash_Delay_Slider_Scroll_Changed(object sender, System.EventArgs e)
        {
            IO_Flash_Delay_Slider_Scroll(sender, e);
        }

        /// <summary>
        /// Mirror of the delay handler. It passes the duration controls to the shared helper and,
        /// on success, stores the duration cast to uint.
        /// </summary>
        private void IO_Flash_Duration_Slider_Scroll(object sender, System.EventArgs e)
        {
            int s32DelayValue = IO_Flash_Delay_Slider.Value;
            int s32DurationValue = IO_Flash_Duration_Slider.Value;
            int ret = IO_Update_Delay_Range_Settings(s32DelayValue, s32DurationValue, IO_Flash_Duration_Slider, IO_Flash_Duration_NumericUpDown);
            if (0 == ret)
            {
                IO_Flash_Duration_NumericUpDown.Value = s32DurationValue;
                m_CameraParameters.IO.u32CurrentFlashDuration = (uint)s32DurationValue;
            }
        }

        /// <summary>
        /// Forwards to the duration Scroll logic, so both event routes update the device and the
        /// stored duration the same way.
        /// </summary>
        private void IO_Flash_Duration_Slider_Scroll_Changed(object sender, System.EventArgs e)
        {
            IO_Flash_Duration_Slider_Scroll(sender, e);
        }

        #endregion Flash mode
    }
}
