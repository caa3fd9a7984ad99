/*
 * Reads the camera's trigger, hot-pixel, edge-enhancement and gain-boost state through the
 * device's uEye object and mirrors it into the form's controls. For most features one call decides
 * a control's Enabled flag and another decides Checked or a slider position. Every call goes
 * through m_device.Get_uEyeObject(), so m_device must be set and the controls created before any
 * of these methods runs. Raw return codes are kept in the shared m_s32Ret, and later steps
 * overwrite them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using uEye1;
using LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes;

namespace LanteRa.DeviceDriver.SimpleExample
{
    /// <summary>
    ///    Property page for the camera settings.
    /// </summary>
    public partial class uEye_PropertyPage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Camera parameter set for this form; none of the methods below reads it.
        /// </summary>
        private LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes.CCameraParameters m_CameraParameters;
        /// <summary>
        /// Device wrapper that every camera call below goes through via Get_uEyeObject(); a null
        /// value makes the first call throw NullReferenceException.
        /// </summary>
        private LanteRa.DeviceDriver.SimpleExample.ExampleDevice m_device;
        private System.Windows.Forms.TrackBar SliderPixelclock;
        private System.Windows.Forms.NumericUpDown NumericUpDown_Pixelclock;

        /// <summary>
        /// Mirrors trigger support and the current mode into the radio buttons, then sets up the
        /// delay slider and edit box and the timeout slider; each value passes through CheckRange
        /// before it reaches a slider.
        /// </summary>
        private void Initialize_Trigger()
        {
            int s32Temp1 = 0;
            int s32Temp2 = 0;
            int s32Mode = 0;
            uint u32Value = 0;

            s32Mode = 0;
            // s32Mode keeps the raw result and is compared for exact equality with each mode
            // value, while s32Temp1 is masked bit by bit, so several modes can show as supported
            // but at most one as current.
            s32Mode = m_device.Get_uEyeObject().SetExternalTrigger(0x8000);
            s32Temp1 = m_device.Get_uEyeObject().SetExternalTrigger(0x8004);

            // Trigger-off is enabled unconditionally and its Checked state is never set here, so
            // when s32Mode matches none of the three values below, no radio button is checked by
            // this method.
            RadioTriggerOff.Enabled = true;

            // software trigger
            if ((s32Temp1 & 0x1008) == 0x1008)
            {
                // Example: s32Temp1 = 0x100B passes all three masks (0x1008, 0x1001, 0x1002), so
                // all three buttons are enabled; s32Mode = 0x1002 then checks only the rising-edge
                // button.
                RadioSoftwareTrigger.Enabled = true;
                if(s32Mode == 0x1008)
                {
                    RadioSoftwareTrigger.Checked = true;
                }
            }
            else
            {
                // An unsupported mode is cleared as well as disabled, so an earlier check cannot
                // stay on a greyed-out button.
                RadioSoftwareTrigger.Checked = false;
                RadioSoftwareTrigger.Enabled = false;
            }

            // falling edge
            if ((s32Temp1 & 0x1001) == 0x1001)
            {
                RadioFallingEdge.Enabled = true;
                if(s32Mode == 0x1001)
                {
                    RadioFallingEdge.Checked = true;
                }
            }
            else
            {
                RadioFallingEdge.Checked = false;
                RadioFallingEdge.Enabled = false;
            }

            // rising edge
            if ((s32Temp1 & 0x1002) == 0x1002)
            {
                RadioRisingEdge.Enabled = true;
                if(s32Mode == 0x1002)
                {
                    RadioRisingEdge.Checked = true;
                }
            }
            else
            {
                RadioRisingEdge.Checked = false;
                RadioRisingEdge.Enabled = false;
            }

            s32Temp1 = m_device.Get_uEyeObject().SetTriggerDelay(0x8000);

            // A result of 0 disables the delay slider, the edit box and the checkbox; any other
            // value is taken as the current delay.
            if(s32Temp1 == 0)
            {
                SliderTriggerdelay.Enabled = false;
                EditTriggerdelay.Enabled = false;
                CheckTriggerDelay.Checked = false;
            }
            else
            {
                // Both limits go onto the slider before Value is assigned, because a TrackBar
                // throws ArgumentOutOfRangeException for a Value outside Minimum..Maximum.
                SliderTriggerdelay.Minimum = m_device.Get_uEyeObject().SetTriggerDelay(0x8001);
                SliderTriggerdelay.Maximum = m_device.Get_uEyeObject().SetTriggerDelay(0x8002);

                s32Temp2 = s32Temp1;
                // CheckRange gets the copy s32Temp2, so s32Temp1 still holds the raw delay for the
                // second CheckRange call below.
                CheckRange(ref s32Temp2, SliderTriggerdelay.Minimum, SliderTriggerdelay.Maximum);
                SliderTriggerdelay.Value = s32Temp2;
                SliderTriggerdelay.Enabled = true;
                EditTriggerdelay.Enabled = true;
                CheckTriggerDelay.Checked = true;
                // The edit box takes the slider's limits, so both controls accept the same range.
                EditTriggerdelay.Minimum = SliderTriggerdelay.Minimum;
                EditTriggerdelay.Maximum = SliderTriggerdelay.Maximum;
            }

            // This runs after either branch, so the slider position is also set from the queried
            // value when the delay controls were disabled.
            CheckRange(ref s32Temp1, SliderTriggerdelay.Minimum, SliderTriggerdelay.Maximum);
            SliderTriggerdelay.Value = s32Temp1;

            // The timeout slider moves only when GetTimeout returns 0, and its range comes from
            // the slider itself, not from the camera.
            m_s32Ret = m_device.Get_uEyeObject().GetTimeout(0, ref u32Value);
            if (0 == m_s32Ret)
            {
                CheckRange(ref u32Value, SliderTriggerTimeout.Minimum, SliderTriggerTimeout.Maximum);
                // Convert.ToInt32 on a uint throws OverflowException above int.MaxValue, so this
                // depends on CheckRange leaving the value within the slider's int range.
                SliderTriggerTimeout.Value = Convert.ToInt32(u32Value);
            }
        }

        /// <summary>
        /// Reads hot-pixel support, the hot-pixel mode and the edge-enhancement mode through raw
        /// calls that write into 4-byte stack variables, then enables and checks the three
        /// correction checkboxes from the bits and values returned.
        /// </summary>
        private unsafe void Initialize_Correction()
        {
            int s32HotpixelSupported = 0;
            int s32HotpixelMode = 0;
            int s32HotpixelLutEntries = 0;

            // Addresses of stack locals can be taken without fixed because the garbage collector
            // does not move them; each pointer is passed with size 4, matching int and uint.
            IntPtr pHotpixelMode = new IntPtr(&s32HotpixelMode);
            IntPtr pHotpixelLutEntries = new IntPtr(&s32HotpixelLutEntries);
            IntPtr pHotpixelSupported = new IntPtr(&s32HotpixelSupported);

            uint u32EdgeEnhancementMode = 0;
            uint u32EdgeEnhancementStrength = 0;

            IntPtr pEdgeEnhancementMode;
            IntPtr pEdgeEnhancementStrength;

            // Hotpixel correction get supported
            m_s32Ret = m_device.Get_uEyeObject().HotPixel(
                0x8001,
                pHotpixelSupported, 4);

            // When the support query fails, both hot-pixel checkboxes keep whatever Enabled state
            // they already had.
            if (m_s32Ret == 0)
            {
                // software-Lut correction supported
                if ((s32HotpixelSupported & 2) == 2)
                {
                    m_s32Ret = m_device.Get_uEyeObject().HotPixel(
                        0x8107,
                        pHotpixelLutEntries, 4);

                    // The entry query's return code is stored, but the decision rests only on the
                    // count, which stays 0 if the call writes nothing.
                    if (s32HotpixelLutEntries > 0) Hotpixelkorrektur_CheckBox.Enabled = true;
                    else Hotpixelkorrektur_CheckBox.Enabled = false;
                }
                else
                {
                    Hotpixelkorrektur_CheckBox.Enabled = false;
                }

                // hardware correction supported
                if ((s32HotpixelSupported & 1) == 1)
                {
                    Sensor_Hotpixelkorrektur_CheckBox.Enabled = true;
                }
                else
                {
                    Sensor_Hotpixelkorrektur_CheckBox.Enabled = false;
                }
            }

            // Both boxes are cleared before the mode query, so a failed query leaves them
            // unchecked. Example: mode 3 checks both boxes, mode 2 only the software one.
            Hotpixelkorrektur_CheckBox.Checked = false;
            Sensor_Hotpixelkorrektur_CheckBox.Checked = false;

            // Get Hotpixel correction mode
            m_s32Ret = m_device.Get_uEyeObject().HotPixel(
                0x8000,
                pHotpixelMode, 4);

            if (m_s32Ret == 0)
            {
                // software-Lut correction set
                if ((s32HotpixelMode & 2) == 2)
                {
                    Hotpixelkorrektur_CheckBox.Checked = true;
                }

                // sensor hardware correction set
                if ((s32HotpixelMode & 1) == 1)
                {
                    Sensor_Hotpixelkorrektur_CheckBox.Checked = true;
                }
            }

            // EdgeEnhancement
            pEdgeEnhancementMode = new IntPtr(&u32EdgeEnhancementMode);
            pEdgeEnhancementStrength = new IntPtr(&u32EdgeEnhancementStrength);

            // Get current EdgeEnhancement mode
            m_s32Ret = m_device.Get_uEyeObject().EdgeEnhancement(
                3,
                pEdgeEnhancementMode, 4);

            // Only the return code 155 disables the checkbox; every other code, success or
            // failure, enables it.
            if (m_s32Ret == 155)
            {
                CheckEdgeEnhancement.Enabled = false;
            }
            else
            {
                CheckEdgeEnhancement.Enabled = true;
            }

            // Checked changes only on success: any nonzero mode checks the box and 0 clears it.
            if (m_s32Ret == 0)
            {
                if (u32EdgeEnhancementMode == 0)
                {
                    CheckEdgeEnhancement.Checked = false;
                }
                else
                {
                    CheckEdgeEnhancement.Checked = true;
                }
            }
        }

        /// <summary>
        /// Sets the gain-boost checkbox from two camera calls: Enabled when the first returns 1,
        /// Checked when the second returns 1; any other result disables or clears it.
        /// </summary>
        private void Initialize_Gain()
        {
            // Gain Boost
            if (m_device.Get_uEyeObject().SetGainBoost(2) == 1)
            {
                CheckGainBoost.Enabled = true;
            }
            else
            {
                CheckGainBoost.Enabled = false;
            }

            if(m_device.Get_uEyeObject().SetGainBoost(0x8008) == 1)
            {
                CheckGainBoost.Checked = true;
            }
            else
            {
                CheckGainBoost.Checked = false;
            }

        }
    }
}
