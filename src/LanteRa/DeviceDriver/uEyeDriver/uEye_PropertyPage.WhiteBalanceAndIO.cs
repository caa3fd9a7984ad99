/*
 * Drives the camera's white balance and flash output from this property form, sending each change
 * to the device object returned by m_device.Get_uEyeObject(). The two mode combos share one
 * handler that writes enable, type and Kelvin preset commands and keeps the combos in step. Every
 * slider or spinner change for grey-world tuning goes through UpdateWhitebalance, which writes
 * offsets, gain range, speed, hysteresis and skip frames. Each device status lands in the shared
 * m_s32Ret, and a nonzero status adds a line to listBoxErrorState. Run once starts a worker thread
 * that polls the device until the one-shot balance ends, then marshals back to the UI thread to
 * reset the check box and both mode combos.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using LanteRa.BaseTypes;

namespace LanteRa.DeviceDriver.uEyeDriver
{
    public partial class uEye_PropertyPage : Form
    {
        // auto white balance
        private void AutoGreyWorldTools(bool bEnable)
        {
            // Switches the whole grey-world tuning group on or off in one step: sliders, their
            // min/max labels, captions and spinners. The grey-world mode branch calls it with
            // false when its enable call fails, so the group stays greyed out.
            Slider_AWB_Blue_offset.Enabled = bEnable;
            Slider_AWB_Red_offset.Enabled = bEnable;
            Slider_AWB_Minimum_gain.Enabled = bEnable;
            Slider_AWB_Maximum_gain.Enabled = bEnable;
            Slider_AWB_Speed.Enabled = bEnable;
            Slider_AWB_Hysteresis.Enabled = bEnable;
            Slider_AWB_Skipframes.Enabled = bEnable;

            Label_AWB_Red_offset_min.Enabled = bEnable;
            Label_AWB_Blue_offset_min.Enabled = bEnable;
            Label_AWB_Red_offset_max.Enabled = bEnable;
            Label_AWB_Blue_offset_max.Enabled = bEnable;
            Label_AWB_Minimum_gain_min.Enabled = bEnable;
            Label_AWB_Minimum_gain_max.Enabled = bEnable;
            Label_AWB_Maximum_gain_min.Enabled = bEnable;
            Label_AWB_Maximum_gain_max.Enabled = bEnable;
            Label_AWB_Speed_min.Enabled = bEnable;
            Label_AWB_Speed_max.Enabled = bEnable;
            Label_AWB_Hysteresis_min.Enabled = bEnable;
            Label_AWB_Hysteresis_max.Enabled = bEnable;
            Label_AWB_Skipframes_min.Enabled = bEnable;
            Label_AWB_Skipframes_max.Enabled = bEnable;
            
            Label_AWB_Blue_offset.Enabled = bEnable;
            Label_AWB_Red_offset.Enabled = bEnable;
            Label_AWB_Skipframes.Enabled = bEnable;
            Label_AWB_Hysteresis.Enabled = bEnable;
            Label_AWB_Maximum_gain.Enabled = bEnable;
            Label_AWB_Minimum_gain.Enabled = bEnable;
            Label_AWB_Speed.Enabled = bEnable;

            NumericUpDown_AWB_Blue_offset.Enabled = bEnable;
            NumericUpDown_AWB_Hysteresis.Enabled = bEnable;
            NumericUpDown_AWB_Maximum_gain.Enabled = bEnable;
            NumericUpDown_AWB_Minimum_gain.Enabled = bEnable;
            NumericUpDown_AWB_Red_offset.Enabled = bEnable;
            NumericUpDown_AWB_Skipframes.Enabled = bEnable;
            NumericUpDown_AWB_Speed.Enabled = bEnable;
		}

        /// <summary>
        /// The Kelvin mode owns only the preset combo, so it is toggled apart from the grey-world
        /// group; each mode branch turns one group off before turning the other on.
        /// </summary>
        private void AutoKelvinTools(bool bEnable)
        {
            ComboBox_AWB_Kelvin.Enabled = bEnable;
        }

        /// <summary>
        /// True when either mode combo shows one of the two auto texts. The compare is exact and
        /// case-sensitive, so any change to the combo item texts must be mirrored here and in the
        /// mode handler below.
        /// </summary>
        private bool IsAutoWhiteBalanceEnabled()
        {
            return (string.Compare(ComboBox_AWB_Mode_AWB.Text, "Auto (Grey World)") == 0 ||
                string.Compare(ComboBox_AWB_Mode_AWB.Text, "Auto (Kelvin)") == 0 ||
                string.Compare(ComboBox_AWB_Mode_ImageParameter.Text, "Auto (Grey World)") == 0 ||
                string.Compare(ComboBox_AWB_Mode_ImageParameter.Text, "Auto (Kelvin)") == 0);
        }

        /// <summary>
        /// Shared by both mode combos: the sender's text picks the branch, so text other than the
        /// three known entries sends no mode commands and only runs the run-once and sync steps at
        /// the end. Every pointer handed to AutoParameter points at a local of this method and is
        /// valid only during that call; the trailing 4 equals sizeof(uint).
        /// </summary>
        private unsafe void ComboBox_AWB_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint mode = 0;
            uint type = 0;
            uint kelvin = 0;

            ComboBox x = (ComboBox)sender;
            if (string.Compare(x.Text, "Off") == 0) {
                // The stored parameters change before any device call, so they show the chosen
                // mode even when the calls below fail.
                m_CameraParameters.Whitebalance.u32Mode = 0;
                m_CameraParameters.Whitebalance.u32Type = 0;

                AutoKelvinTools(false);
                AutoGreyWorldTools(false);

                double dblEnableAWB = 0;
                double dblReserved = 0;
                // Turns off the IS_SET_ENABLE_AUTO_WHITEBALANCE enable first, then the mode-5
                // enable and the type, so neither auto mechanism stays on after "Off".
                m_s32Ret =  m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_ENABLE_AUTO_WHITEBALANCE, ref dblEnableAWB, ref dblReserved); // enable/disable auto white balance

                mode = 0; // disable
                var p_mode = new IntPtr(&mode);
                // Of the three device calls in this branch, only this one's status is checked.
                m_s32Ret = m_device.Get_uEyeObject().AutoParameter(5, p_mode, 4); // set enable
                if (m_s32Ret != 0) {
                    listBoxErrorState.Items.Add("Error: Can´t set AutoParmeter: enable AWB Kelvin");
                }


                type = 0; // white balance type off
                var p_type = new IntPtr(&type);
                m_s32Ret = m_device.Get_uEyeObject().AutoParameter(3, p_type, 4); // set white balance type

            }

            else if (string.Compare(x.Text, "Auto (Grey World)") == 0) {
                // Grey world stores mode 1 with type 1; Kelvin stores mode 1 with type 2; Off
                // stores 0 and 0.
                m_CameraParameters.Whitebalance.u32Mode = 1;
                m_CameraParameters.Whitebalance.u32Type = 1;

                AutoKelvinTools(false);
                AutoGreyWorldTools(true);

                // Grey world first clears the mode-5 enable, then sets the type, and only then
                // turns on IS_SET_ENABLE_AUTO_WHITEBALANCE. The Kelvin branch does the reverse.
                // Each branch switches the other enable off before turning its own on.
                mode = 0; // disable
                var p_mode = new IntPtr(&mode);
                m_s32Ret = m_device.Get_uEyeObject().AutoParameter(5, p_mode, 4); // set enable

                type = 1; // white balance type grey world
                var p_type = new IntPtr(&type);
                m_s32Ret = m_device.Get_uEyeObject().AutoParameter(3, p_type, 4); // set white balance type

                double dblEnableAWB = 1;
                double dblReserved = 0;
                m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_ENABLE_AUTO_WHITEBALANCE, ref dblEnableAWB, ref dblReserved); // enable/disable auto white balance

                // m_s32Ret holds only the latest call's result, so this check covers the
                // IS_SET_ENABLE_AUTO_WHITEBALANCE enable alone.
                if (m_s32Ret != 0) {
                    listBoxErrorState.Items.Add("Error: Can´t set AutoParmeter: enable AWB Grey World");
                    AutoGreyWorldTools(false);
                }

                // if Run Once is checked, wait in background until run once has finished
                if (CheckBox_AWB_RunOnce.Checked) {
                    // A poller starts here only while m_tRunOnce is null; RunOnceIsEnabledCallback
                    // sets it back to null when polling ends normally.
                    if (m_tRunOnce == null) {
                        CheckBox_AWB_RunOnce.Enabled = false; // Prevent write down user input for a while
                        // The lambda ignores its argument and runs the poller on a new thread, so
                        // the form's thread is not held while the device is polled.
                        var t = new Thread(o => { RunOnceIsEnabledCallback(null); });
                        t.Start();
                    }
                }
            } else if (string.Compare(x.Text, "Auto (Kelvin)") == 0) {
                m_CameraParameters.Whitebalance.u32Mode = 1;
                m_CameraParameters.Whitebalance.u32Type = 2;

                AutoGreyWorldTools(false);
                AutoKelvinTools(true);

                double dblEnableAWB = 0;
                double dblReserved = 0;
                m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_ENABLE_AUTO_WHITEBALANCE, ref dblEnableAWB, ref dblReserved); // enable/disable auto white balance

                type = 2; // white balance type kelvin
                var p_type = new IntPtr(&type);
                m_s32Ret = m_device.Get_uEyeObject().AutoParameter(3, p_type, 4); // set white balance type

                mode = 1; // enable
                var p_mode = new IntPtr(&mode);
                m_s32Ret = m_device.Get_uEyeObject().AutoParameter(5, p_mode, 4); // set enable
                // This check covers only the enable call, because the type call's status was
                // already overwritten.
                if (m_s32Ret != 0) {
                    listBoxErrorState.Items.Add("Error: Can´t set AutoParmeter: enable AWB Kelvin");
                    AutoKelvinTools(false);
                }

                // kelvin starts at 0, so if a failed read leaves it untouched, 0 is saved in
                // u32Kelvin and the preset combo keeps its current text.
                kelvin = 0;
                var p_kelvin = new IntPtr(&kelvin);
                m_s32Ret = m_device.Get_uEyeObject().AutoParameter(7, p_kelvin, 4); // get kelvin preset
                if (m_s32Ret != 0) {
                    listBoxErrorState.Items.Add("Error: Can´t get AutoParmeter: AWB Kelvin");
                }
                m_CameraParameters.Whitebalance.u32Kelvin = kelvin;
                // The preset values 1, 2, 4, 8 and 16 map to the five combo entries;
                // ComboBox_AWB_Kelvin_SelectedIndexChanged uses the same table in reverse. Any
                // other value leaves the combo text as it was.
                if (1 == kelvin) {
                    ComboBox_AWB_Kelvin.Text = "sRGB D50";
                } else if (2 == kelvin) {
                    ComboBox_AWB_Kelvin.Text = "sRGB D65";
                } else if (4 == kelvin) {
                    ComboBox_AWB_Kelvin.Text = "CIE RGB E";
                } else if (8 == kelvin) {
                    ComboBox_AWB_Kelvin.Text = "ECI RGB D50";
                } else if (16 == kelvin) {
                    ComboBox_AWB_Kelvin.Text = "Adobe RGB D65";
                }

                // if Run Once is checked, wait in background until run once has finished
                if (CheckBox_AWB_RunOnce.Checked) {
                    CheckBox_AWB_RunOnce.Enabled = false; // Prevent write down user input for a while
                    var t = new Thread(o => { RunOnceIsEnabledCallback(null); });
                    t.Start();
                }
            }

            // if Run Once is checked, update gain factors
            if (CheckBox_AWB_RunOnce.Checked) {
                Update_Gain();
            }

            // synchronize both combo boxes
            if (x.Name == "ComboBox_AWB_Mode_ImageParameter") {
                ComboBox_AWB_Mode_AWB.SelectedIndex = ComboBox_AWB_Mode_ImageParameter.SelectedIndex;
                Update_Gain();
            } else if (x.Name == "ComboBox_AWB_Mode_AWB") {
                ComboBox_AWB_Mode_ImageParameter.SelectedIndex = ComboBox_AWB_Mode_AWB.SelectedIndex;
                Update_Gain();
            }
        }

        /// <summary>
        /// Turns the preset text into its device value and writes it with command 8. Text that
        /// matches no entry leaves kelvin at 0, and 0 is written as is.
        /// </summary>
        private unsafe void ComboBox_AWB_Kelvin_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint kelvin = 0;
            if (string.Compare(ComboBox_AWB_Kelvin.Text, "sRGB D50") == 0) {
                kelvin = 1;
            } else if (string.Compare(ComboBox_AWB_Kelvin.Text, "sRGB D65") == 0) {
                kelvin = 2;
            } else if (string.Compare(ComboBox_AWB_Kelvin.Text, "CIE RGB E") == 0) {
                kelvin = 4;
            } else if (string.Compare(ComboBox_AWB_Kelvin.Text, "ECI RGB D50") == 0) {
                kelvin = 8;
            } else if (string.Compare(ComboBox_AWB_Kelvin.Text, "Adobe RGB D65") == 0) {
                kelvin = 16;
            }
            var p_kelvin = new IntPtr(&kelvin);
            m_s32Ret = m_device.Get_uEyeObject().AutoParameter(8, p_kelvin, 4); // set kelvin preset
            if (m_s32Ret != 0) {
                listBoxErrorState.Items.Add("Error: Can´t set AutoParmeter: AWB Kelvin");
            }
        }

        /// <summary>
        /// Runs on the worker thread. Starting dblEnableAWB at 1 forces at least one read. Each
        /// pass reads the run-once state into it and loops again at once, until the device reports
        /// 0 or less or a read fails.
        /// </summary>
        private void RunOnceIsEnabledCallback(object o)
        {
            double dblEnableAWB = 1;
            double dblReserved = 0;

            while (dblEnableAWB > 0) {
                m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_ONCE, ref dblEnableAWB, ref dblReserved); // get run once state
                // A failed read ends polling early, and the check box is still unchecked and
                // re-enabled so the user can retry.
                if (m_s32Ret != 0) {
                    // Enable Check Box & release thread
                    SetRunOnceThreadSafe(false, true);
                    return;
                }
            }

            // Enable Check Box & release thread
            SetRunOnceThreadSafe(false, true);

            // Deactivate "RunOnceIsEnabledCallback" so that user may pass the 'if (m_tRunOnce == null)' condition again
            m_tRunOnce = null;
        }

        // Some calls to Windows forms etc. have to be called in same thread as constructor was called.
        private void SetRunOnceThreadSafe(bool bChecked, bool bEnabled)
        {
            // On a worker thread the update is marshalled with Invoke, which blocks until the UI
            // thread has run SetRunOnceCheckBox. That path also resets both mode combos to index
            // 0, while the direct path below only sets the check box. The poller started by the
            // mode handler always takes the marshalled path.
            if (this.CheckBox_AWB_RunOnce.InvokeRequired) {
                SetRunOnceCallback d = new SetRunOnceCallback(SetRunOnceCheckBox);
                this.Invoke(d, new object[] { bChecked, bEnabled });
            } else {
                CheckBox_AWB_RunOnce.Checked = bChecked;
                CheckBox_AWB_RunOnce.Enabled = bEnabled;
            }
        }

        // Enable Check Box and reset white balance mode when AWB_RunOnce is done
        private void SetRunOnceCheckBox(bool bChecked, bool bEnabled)
        {
            // If the box was checked, unchecking it raises CheckedChanged, which calls
            // SetRunOnce(false). Setting index 0 on each combo then runs the mode handler for the
            // item at index 0 whenever the index actually changes.
            CheckBox_AWB_RunOnce.Checked = bChecked;
            CheckBox_AWB_RunOnce.Enabled = bEnabled;
            ComboBox_AWB_Mode_AWB.SelectedIndex = 0;
            ComboBox_AWB_Mode_ImageParameter.SelectedIndex = 0;
        }

        // Enable or disable auto white balance run once
        private void SetRunOnce(bool bEnable)
        {
            double dblEnableAWB = (bEnable)? 1 : 0;
            double dblReserved = 0;
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_ONCE, ref dblEnableAWB, ref dblReserved); // set run once
            if (m_s32Ret != 0) {
                listBoxErrorState.Items.Add("Error: Can´t set AutoParmeter: AWB run once");
            }

            // Refresh AWB
            int nRefreshIndex = ComboBox_AWB_Mode_AWB.SelectedIndex;
            // Re-selecting the current mode makes the mode handler run again with run once now
            // set, so it re-sends the mode commands and starts the poller. Example: index 2 goes
            // 2, then 0, then 2, raising SelectedIndexChanged twice. Index 0 is not refreshed, and
            // turning run once off never refreshes.
            if (nRefreshIndex > 0 && bEnable) {
                ComboBox_AWB_Mode_AWB.SelectedIndex = 0;
                ComboBox_AWB_Mode_AWB.SelectedIndex = nRefreshIndex;
            }
        }

        private void CheckBox_AWB_RunOnce_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox x = (CheckBox)sender;
            // Every toggle writes the run-once state to the camera, including the programmatic
            // uncheck from SetRunOnceCheckBox.
            SetRunOnce(x.Checked);
        }

        private void Slider_AWB_Red_offset_Scroll(object sender, EventArgs e)
        {
            int nRedOffset = Slider_AWB_Red_offset.Value;
            // CheckRange gets the stored red offset by reference together with the spinner's
            // bounds. The slider value read above is what the spinner receives.
            CheckRange(ref m_CameraParameters.Whitebalance.s32RedOffset, NumericUpDown_AWB_Red_offset.Minimum, NumericUpDown_AWB_Red_offset.Maximum);

            // Assigning the spinner raises its ValueChanged handler when the value differs. That
            // handler also calls UpdateWhitebalance unless m_bInitialize_AWB is set, so one scroll
            // step can write all parameters twice. A value outside the spinner's Minimum..Maximum
            // makes NumericUpDown.Value throw ArgumentOutOfRangeException.
            NumericUpDown_AWB_Red_offset.Value = nRedOffset;
            UpdateWhitebalance();
        }

        /// <summary>
        /// Same pattern as the red offset handler, applied to the blue offset.
        /// </summary>
        private void Slider_AWB_Blue_offset_Scroll(object sender, EventArgs e)
        {
            int nBlueOffset = Slider_AWB_Blue_offset.Value;
            CheckRange(ref m_CameraParameters.Whitebalance.s32BlueOffset, NumericUpDown_AWB_Blue_offset.Minimum, NumericUpDown_AWB_Blue_offset.Maximum);

            NumericUpDown_AWB_Blue_offset.Value = nBlueOffset;
            UpdateWhitebalance();
        }

        /// <summary>
        /// The gain sliders' limits are rewritten by UpdateWhitebalance from the device's gain
        /// range, so the valid positions can shift after every update.
        /// </summary>
        private void Slider_AWB_Minimum_gain_Scroll(object sender, EventArgs e)
        {
            int nMinGain = Slider_AWB_Minimum_gain.Value;
            CheckRange(ref m_CameraParameters.Whitebalance.s32MinimumGain, NumericUpDown_AWB_Minimum_gain.Minimum, NumericUpDown_AWB_Minimum_gain.Maximum);

            NumericUpDown_AWB_Minimum_gain.Value = nMinGain;
            UpdateWhitebalance();
        }

        private void Slider_AWB_Maximum_gain_Scroll(object sender, EventArgs e)
        {
            int nMaxGain = Slider_AWB_Maximum_gain.Value;
            CheckRange(ref m_CameraParameters.Whitebalance.s32MaximumGain, NumericUpDown_AWB_Maximum_gain.Minimum, NumericUpDown_AWB_Maximum_gain.Maximum);

            NumericUpDown_AWB_Maximum_gain.Value = nMaxGain;
            UpdateWhitebalance();
        }

        private void Slider_AWB_Speed_Scroll(object sender, EventArgs e)
        {
            int nSpeed = Slider_AWB_Speed.Value;
            CheckRange(ref m_CameraParameters.Whitebalance.s32Speed, NumericUpDown_AWB_Speed.Minimum, NumericUpDown_AWB_Speed.Maximum);

            NumericUpDown_AWB_Speed.Value = nSpeed;
            UpdateWhitebalance();
        }

        private void Slider_AWB_Hysteresis_Scroll(object sender, EventArgs e)
        {
            int nHysteresis = Slider_AWB_Hysteresis.Value;
            CheckRange(ref m_CameraParameters.Whitebalance.s32Hysteresis, NumericUpDown_AWB_Hysteresis.Minimum, NumericUpDown_AWB_Hysteresis.Maximum);

            NumericUpDown_AWB_Hysteresis.Value = nHysteresis;
            UpdateWhitebalance();
        }

        private void Slider_AWB_Skipframes_Scroll(object sender, EventArgs e)
        {
            int nSkipframes = Slider_AWB_Skipframes.Value;
            CheckRange(ref m_CameraParameters.Whitebalance.s32Skipframes, NumericUpDown_AWB_Skipframes.Minimum, NumericUpDown_AWB_Skipframes.Maximum);

            NumericUpDown_AWB_Skipframes.Value = nSkipframes;
            UpdateWhitebalance();
        }

        private void NumericUpDown_AWB_Red_offset_ValueChanged(object sender, EventArgs e)
        {
            // While m_bInitialize_AWB is set, spinner changes are ignored, so filling the spinners
            // from stored values neither moves the sliders nor writes to the camera.
            if (m_bInitialize_AWB)
                return;

            // Convert.ToInt32 rounds a decimal to the nearest integer with ties to even: 2.5 gives
            // 2 and 3.5 gives 4.
            int nRedOffset = Convert.ToInt32(NumericUpDown_AWB_Red_offset.Value);
            // The value goes through CheckRange with the slider's bounds before it is assigned,
            // because TrackBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum.
            CheckRange(ref nRedOffset, Slider_AWB_Red_offset.Minimum, Slider_AWB_Red_offset.Maximum);

            Slider_AWB_Red_offset.Value = nRedOffset;
            UpdateWhitebalance();
        }

        private void NumericUpDown_AWB_Blue_offset_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInitialize_AWB)
                return;

            int nBlueOffset = Convert.ToInt32(NumericUpDown_AWB_Blue_offset.Value);
            CheckRange(ref nBlueOffset, Slider_AWB_Blue_offset.Minimum, Slider_AWB_Blue_offset.Maximum);

            Slider_AWB_Blue_offset.Value = nBlueOffset;
            UpdateWhitebalance();
        }

        private void NumericUpDown_AWB_Minimum_gain_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInitialize_AWB)
                return;

            int nMinGain = Convert.ToInt32(NumericUpDown_AWB_Minimum_gain.Value);
            CheckRange(ref nMinGain, Slider_AWB_Minimum_gain.Minimum, Slider_AWB_Minimum_gain.Maximum);

            Slider_AWB_Minimum_gain.Value = nMinGain;
            UpdateWhitebalance();
        }

        private void NumericUpDown_AWB_Maximum_gain_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInitialize_AWB)
                return;

            int nMaxGain = Convert.ToInt32(NumericUpDown_AWB_Maximum_gain.Value);
            CheckRange(ref nMaxGain, Slider_AWB_Maximum_gain.Minimum, Slider_AWB_Maximum_gain.Maximum);

            Slider_AWB_Maximum_gain.Value = nMaxGain;
            UpdateWhitebalance();
        }

        private void NumericUpDown_AWB_Speed_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInitialize_AWB)
                return;

            int nSpeed = Convert.ToInt32(NumericUpDown_AWB_Speed.Value);
            CheckRange(ref nSpeed, Slider_AWB_Speed.Minimum, Slider_AWB_Speed.Maximum);

            Slider_AWB_Speed.Value = nSpeed;
            UpdateWhitebalance();
        }

        private void NumericUpDown_AWB_Hysteresis_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInitialize_AWB)
                return;

            int nHysteresis = Convert.ToInt32(NumericUpDown_AWB_Hysteresis.Value);
            CheckRange(ref nHysteresis, Slider_AWB_Hysteresis.Minimum, Slider_AWB_Hysteresis.Maximum);

            Slider_AWB_Hysteresis.Value = nHysteresis;
            UpdateWhitebalance();
        }

        private void NumericUpDown_AWB_Skipframes_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInitialize_AWB)
                return;

            // This spinner is cast instead of converted, and the cast truncates: 2.7 gives 2,
            // where Convert.ToInt32 would give 3.
            int nSkipframes = (int)(NumericUpDown_AWB_Skipframes.Value);
            CheckRange(ref nSkipframes, Slider_AWB_Skipframes.Minimum, Slider_AWB_Skipframes.Maximum);

            Slider_AWB_Skipframes.Value = nSkipframes;
            UpdateWhitebalance();
        }

        /// <summary>
        /// Writes every grey-world setting from the slider positions, one device call per setting.
        /// A write that returns 0 copies the slider value into m_CameraParameters.Whitebalance. A
        /// failed write moves both the spinner and the slider back to the stored value and logs an
        /// error. When the method returns, m_s32Ret holds the skip-frames result.
        /// </summary>
        private void UpdateWhitebalance()
        {
            double dblMin = 0;
            double dblMax = 0;

            // read current offsets

            dblMin = 0;
            dblMax = 0;

            // The red and blue offsets travel as one pair: red in the first argument, blue in the
            // second. The current pair is read first so blue keeps its device value while only red
            // is replaced. Example: the device holds (5, -3) and the red slider is at 10, so (10,
            // -3) is written.
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_OFFSET_RGB, ref dblMin, ref dblMax);

            // set red offset

            dblMin = System.Convert.ToDouble(Slider_AWB_Red_offset.Value); // Red offset
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_OFFSET_RGB, ref dblMin, ref dblMax);
            if (m_s32Ret == 0)
                m_CameraParameters.Whitebalance.s32RedOffset = Slider_AWB_Red_offset.Value;
            else
            {
                CheckRange(ref m_CameraParameters.Whitebalance.s32RedOffset,
                    NumericUpDown_AWB_Red_offset.Minimum,
                    NumericUpDown_AWB_Red_offset.Maximum);

                // These assignments can raise the spinner's ValueChanged handler, which calls back
                // into UpdateWhitebalance unless m_bInitialize_AWB is set.
                NumericUpDown_AWB_Red_offset.Value = m_CameraParameters.Whitebalance.s32RedOffset;
                Slider_AWB_Red_offset.Value = m_CameraParameters.Whitebalance.s32RedOffset;

                listBoxErrorState.Items.Add("Error: Can´t set Autoparmeter (red offset)");
            }
            
            // read current offsets

            dblMin = 0;
            dblMax = 0;

            // The pair is read again, so the red value just written is kept while blue is
            // replaced.
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_OFFSET_RGB, ref dblMin, ref dblMax);

            // set blue offset

            dblMax = System.Convert.ToDouble(Slider_AWB_Blue_offset.Value); // Blue offset
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_OFFSET_RGB, ref dblMin, ref dblMax);

            if (m_s32Ret == 0)
                m_CameraParameters.Whitebalance.s32BlueOffset = Slider_AWB_Blue_offset.Value;
            else
            {
                CheckRange(ref m_CameraParameters.Whitebalance.s32BlueOffset,
                    NumericUpDown_AWB_Blue_offset.Minimum,
                    NumericUpDown_AWB_Blue_offset.Maximum);

                NumericUpDown_AWB_Blue_offset.Value = m_CameraParameters.Whitebalance.s32BlueOffset;
                Slider_AWB_Blue_offset.Value = m_CameraParameters.Whitebalance.s32BlueOffset;

                listBoxErrorState.Items.Add("Error: Can´t set Autoparmeter (blue offset)");
            }

            // read current gain range

            dblMin = 0;
            dblMax = 0;

            // Minimum and maximum gain also share one call. The range is read first so that
            // writing the minimum keeps the device's current maximum, and the maximum step below
            // reads it again to keep the minimum just written.
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_GAIN_RANGE, ref dblMin, ref dblMax);

            // set minimum gain

            dblMin = System.Convert.ToDouble(Slider_AWB_Minimum_gain.Value); // Min gain
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_GAIN_RANGE, ref dblMin, ref dblMax);

            if (m_s32Ret == 0)
                m_CameraParameters.Whitebalance.s32MinimumGain = Slider_AWB_Minimum_gain.Value;
            else
            {
                CheckRange(ref m_CameraParameters.Whitebalance.s32MinimumGain,
                    NumericUpDown_AWB_Minimum_gain.Minimum,
                    NumericUpDown_AWB_Minimum_gain.Maximum);

                NumericUpDown_AWB_Minimum_gain.Value = m_CameraParameters.Whitebalance.s32MinimumGain;
                Slider_AWB_Minimum_gain.Value = m_CameraParameters.Whitebalance.s32MinimumGain;

                listBoxErrorState.Items.Add("Error: Can´t set Autoparmeter (minimum gain)");
            }
            
            // read current gain range

            dblMin = 0;
            dblMax = 0;

            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_GAIN_RANGE, ref dblMin, ref dblMax);

            // set maximum gain

            dblMax = System.Convert.ToDouble(Slider_AWB_Maximum_gain.Value); // Max gain
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_GAIN_RANGE, ref dblMin, ref dblMax);

            if (m_s32Ret == 0)
                m_CameraParameters.Whitebalance.s32MaximumGain = Slider_AWB_Maximum_gain.Value;
            else
            {
                CheckRange(ref m_CameraParameters.Whitebalance.s32MaximumGain, 
                    NumericUpDown_AWB_Maximum_gain.Minimum, 
                    NumericUpDown_AWB_Maximum_gain.Maximum);

                NumericUpDown_AWB_Maximum_gain.Value = m_CameraParameters.Whitebalance.s32MaximumGain;
                Slider_AWB_Maximum_gain.Value = m_CameraParameters.Whitebalance.s32MaximumGain;

                listBoxErrorState.Items.Add("Error: Can´t set Autoparmeter (maximum gain)");
            }
            
            // read range values of the gain (since they may be different on each device)
            dblMin = 0;
            dblMax = 0;

            // The range is read back to reshape the controls. The minimum-gain controls span 0 to
            // the device maximum, and the maximum-gain controls span the device minimum to 100, so
            // the minimum cannot pass the current maximum or the maximum fall below the current
            // minimum. Example: a read of (20, 80) gives 0..80 for minimum gain and 20..100 for
            // maximum gain. If the read fails, the ranges stay as they were.
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_GAIN_RANGE, ref dblMin, ref dblMax);
            if (m_s32Ret == 0) {
                Label_AWB_Minimum_gain_min.Text = "0"; // display the filed with default value
                Label_AWB_Minimum_gain_max.Text = (dblMax).ToString();
                Label_AWB_Maximum_gain_min.Text = (dblMin).ToString();
                Label_AWB_Maximum_gain_max.Text = "100"; // display the filed with default value

                NumericUpDown_AWB_Minimum_gain.Minimum = Convert.ToDecimal(0);
                NumericUpDown_AWB_Minimum_gain.Maximum = Convert.ToDecimal(dblMax);
                NumericUpDown_AWB_Maximum_gain.Minimum = Convert.ToDecimal(dblMin);
                NumericUpDown_AWB_Maximum_gain.Maximum = Convert.ToDecimal(100);

                Slider_AWB_Minimum_gain.Minimum = 0;
                Slider_AWB_Minimum_gain.Maximum = Convert.ToInt32(dblMax);
                Slider_AWB_Maximum_gain.Minimum = Convert.ToInt32(dblMin);
                Slider_AWB_Maximum_gain.Maximum = 100;
            }

            // set speed

            dblMin = 0;
            dblMax = 0;

            // Speed, hysteresis and skip frames are single values sent in the first argument with
            // the second at 0, so no prior read is needed.
            dblMin = System.Convert.ToDouble(Slider_AWB_Speed.Value); // Speed
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_SPEED, ref dblMin, ref dblMax);

            if (m_s32Ret == 0)
                m_CameraParameters.Whitebalance.s32Speed = Slider_AWB_Speed.Value;
            else
            {
                CheckRange(ref m_CameraParameters.Whitebalance.s32Speed,
                    NumericUpDown_AWB_Speed.Minimum,
                    NumericUpDown_AWB_Speed.Maximum);

                NumericUpDown_AWB_Speed.Value = m_CameraParameters.Whitebalance.s32Speed;
                Slider_AWB_Speed.Value = m_CameraParameters.Whitebalance.s32Speed;

                listBoxErrorState.Items.Add("Error: Can´t set Autoparmeter (speed)");
            }

            // set hysteresis

            dblMin = 0;
            dblMax = 0;

            dblMin = System.Convert.ToDouble(Slider_AWB_Hysteresis.Value); // Hysteresis
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_HYSTERESIS, ref dblMin, ref dblMax);

            if (m_s32Ret == 0)
                m_CameraParameters.Whitebalance.s32Hysteresis = Slider_AWB_Hysteresis.Value;
            else
            {
                CheckRange(ref m_CameraParameters.Whitebalance.s32Hysteresis, 
                    NumericUpDown_AWB_Hysteresis.Minimum, 
                    NumericUpDown_AWB_Hysteresis.Maximum);

                NumericUpDown_AWB_Hysteresis.Value = m_CameraParameters.Whitebalance.s32Hysteresis;
                Slider_AWB_Hysteresis.Value = m_CameraParameters.Whitebalance.s32Hysteresis;

                listBoxErrorState.Items.Add("Error: Can´t set Autoparmeter (hysteresis)");
            }

            // set skipframes

            dblMin = 0;
            dblMax = 0;

            dblMin = System.Convert.ToDouble(Slider_AWB_Skipframes.Value); // Skipframes
            m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_SKIPFRAMES, ref dblMin, ref dblMax);

            if (m_s32Ret == 0)
                m_CameraParameters.Whitebalance.s32Skipframes = Slider_AWB_Skipframes.Value;
            else
            {
                CheckRange(ref m_CameraParameters.Whitebalance.s32Skipframes,
                    NumericUpDown_AWB_Skipframes.Minimum,
                    NumericUpDown_AWB_Skipframes.Maximum);

                NumericUpDown_AWB_Skipframes.Value = m_CameraParameters.Whitebalance.s32Skipframes;
                Slider_AWB_Skipframes.Value = m_CameraParameters.Whitebalance.s32Skipframes;

                listBoxErrorState.Items.Add("Error: Can´t set Autoparmeter (skipframes)");
            }
        }

        /// <summary>
        /// Writes a flash mode with IO command 20 and returns the device status for the caller to
        /// check. mode is this method's own parameter, so its address is valid only during the
        /// call.
        /// </summary>
        private unsafe int IO_Set_Mode(uint mode)
        {
            var p_mode = new IntPtr(&mode);
            return m_device.Get_uEyeObject().IO(20, p_mode, 4); // set flash mode
        }

        /// <summary>
        /// Reads the flash mode but drops the call's status, so a failed read that leaves the
        /// buffer untouched yields 0.
        /// </summary>
        private unsafe uint IO_Get_Mode()
        {
            uint mode = 0;
            var p_mode = new IntPtr(&mode);
            m_device.Get_uEyeObject().IO(19, p_mode, 4); // get flash mode
            return mode;
        }

        private unsafe int IO_Set_Auto_Mode(int mode)
        {
            var p_mode = new IntPtr(&mode);
            return m_device.Get_uEyeObject().IO(35, p_mode, 4); // set auto freerun mode
        }

        /// <summary>
        /// Same pattern as IO_Get_Mode for the auto mode: the status is dropped, and 0 comes back
        /// when the buffer is left untouched.
        /// </summary>
        private unsafe int IO_Get_Auto_Mode()
        {
            int auto_mode = 0;
            var p_auto_mode = new IntPtr(&auto_mode);
            m_device.Get_uEyeObject().IO(34, p_auto_mode, 4); // get auto freerun mode
            return auto_mode;
        }

        /// <summary>
        /// The radio handlers below call this only after a zero status, so u32FlashMode tracks the
        /// last mode the camera accepted.
        /// </summary>
        private void Update_IO(uint u32FlashMode)
        {
            // save mode
            m_CameraParameters.IO.u32FlashMode = u32FlashMode;

            // activate/deactivate IO extended properties for each flash mode
            Enable_IO_Flash_Extended_UI(u32FlashMode); 
        }

        /// <summary>
        /// Status 0 means the camera accepted the mode. On any other status, neither the stored
        /// mode nor the extended flash controls change.
        /// </summary>
        private void IO_Flash_Off_RadioButton_CheckedChanged_Clicked(Object sender, EventArgs e)
        {
            if (IO_Set_Mode(0) == 0)
                Update_IO(0);
        }

        private void IO_Flash_Constant_High_RadioButton_Click(Object sender, EventArgs e)
        {
            if (IO_Set_Mode(3) == 0)
                Update_IO(3);
        }

        private void IO_Flash_Constant_Low_RadioButton_Click(Object sender, EventArgs e)
        {
            if (IO_Set_Mode(4) == 0)
                Update_IO(4);
        }

        private void IO_Flash_Low_Active_RadioButton_Click(Object sender, EventArgs e)
        {
            // Two modes are written in turn and each accepted one is stored, so u32FlashMode ends
            // with the last accepted of 1 and 5. If both writes fail, nothing changes.
            if (IO_Set_Mode(1) == 0)
                Update_IO(1);

            if (IO_Set_Mode(5) == 0)
                Update_IO(5);
        }

        private void IO_Flash_High_Active_RadioButton_Click(Object sender, EventArgs e)
        {
            // Same two-step write as the low-active handler, with modes 2 and then 6.
            if (IO_Set_Mode(2) == 0)
                Update_IO(2);

            if (IO_Set_Mode(6) == 0)
                Update_IO(6);
        }

        private void IO_Flash_PWM_RadioButton_Click(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Packs delay and duration into one IO_FLASH_PARAMS, writes it with command 18 and returns
        /// the device status. The duration is cast to uint, so a negative value wraps: -1 becomes
        /// 4294967295. The struct is a local, so its pointer is valid only within this call.
        /// </summary>
        private unsafe int IO_Update_Delay_Range_Settings(int s32DelayValue, int s32DurationValue, TrackBar rSlider, NumericUpDown rUpdown)
        {
            uEye.IO_FLASH_PARAMS flashParams = new uEye.IO_FLASH_PARAMS();
            var p_flashParams = new IntPtr(&flashParams);

            // set new values
            flashParams.s32Delay = s32DelayValue;
            flashParams.u32Duration = (uint)s32DurationValue;

            // check range
            CheckRange(ref s32DelayValue, rSlider.Minimum, rSlider.Maximum);
            CheckRange(ref s32DurationValue, rUpdown.Minimum, rUpdown.Maximum);

            return m_device.Get_uEyeObject().IO(18, p_flashParams, (uint)sizeof(uEye.IO_FLASH_PARAMS)); // set flash params
        }

        private void IO_Flash_Delay_Slider_Scroll(Object sender, EventArgs e)
        {
            // Both slider positions are read because the flash struct carries delay and duration
            // together, so moving the delay slider resends the unchanged duration.
            int s32CurrentFlashDelay = IO_Flash_Delay_Slider.Value;
            int s32CurrentFlashDuration = IO_Flash_Duration_Slider.Value;

            if (IO_Update_Delay_Range_Settings(s32CurrentFlashDelay, s32CurrentFlashDuration, IO_Flash_Delay_Slider, IO_Flash_Delay_NumericUpDown) == 0)
            {
                // The spinner and the stored delay follow the slider only after a write that
                // returned 0.
                IO_Flash_Delay_NumericUpDown.Value = s32CurrentFlashDelay;
                m_CameraParameters.IO.u32CurrentFlashDelay = s32CurrentFlashDelay;
            }
        }

        private void IO_Flash_Delay_Slider_Scroll_Changed(Object sender, EventArgs e)
        {
            // Forwards to the scroll handler, so both events on the delay slider share one write
            // path.
            IO_Flash_Delay_Slider_Scroll(sender, e);
        }

        private void IO_Flash_Duration_Slider_Scroll(Object sender, EventArgs e)
        {
            int s32CurrentFlashDelay = IO_Flash_Delay_Slider.Value;
            int s32CurrentFlashDuration = IO_Flash_Duration_Slider.Value;

            // Same paired write as the delay handler, seen from the duration side; on success the
            // duration is cast to uint when it is stored.
            if (IO_Update_Delay_Range_Settings(s32CurrentFlashDelay, s32CurrentFlashDuration, IO_Flash_Duration_Slider, IO_Flash_Duration_NumericUpDown) == 0)
            {
                IO_Flash_Duration_NumericUpDown.Value = s32CurrentFlashDuration;
                m_CameraParameters.IO.u32CurrentFlashDuration = (uint)s32CurrentFlashDuration;
            }
        }

        private void IO_Flash_Duration_Slider_Scroll_Changed(Object sender, EventArgs e)
        {
            // Forwards so both events on the duration slider share one write path.
            IO_Flash_Duration_Slider_Scroll(sender, e);
        }
    }
}
