/*
 * Reads the camera's current trigger, correction, gain, white balance, flash I/O and
 * area-of-interest settings and loads them into this property dialog's controls. Every method
 * queries the same device object through m_device.Get_uEyeObject() and records the latest call
 * status in the shared field m_s32Ret. Several methods pass pointers to their own local variables,
 * and the device call fills those variables in. Control ranges are generally set before their
 * values so the values land inside the new bounds. The flags m_bInitialize_AWB,
 * m_bInitializeEditRange and m_bUpdateSliders are raised around some of these updates and lowered
 * afterwards.
 */
using System;
using System.Windows.Forms;
using LanteRa.DeviceDriver.uEyeDriver.Low_Level_Classes;

namespace LanteRa.DeviceDriver.uEyeDriver
{
  public partial class uEye_PropertyPage : Form
  {
    #region Initialize Trigger Properties

    /// <summary>
    /// Enables each trigger radio button from the supported-modes mask, checks the one that matches
    /// the current mode, and then loads the trigger delay and timeout controls.
    /// </summary>
    private void Initialize_Trigger()
		{
      int s32TriggerMode = 0;
      int s32Delay = 0;
      uint u32Timeout = 0;

      // get & display trigger mode 
      s32TriggerMode = 0;
      // This assignment overwrites the zero above, and the result is later compared with ==, so a
      // radio button is checked only on an exact match of the whole value.
      s32TriggerMode = m_device.Get_uEyeObject().SetExternalTrigger((int)uEye.IS_GET_CMD.IS_GET_EXTERNALTRIGGER);

      // get supported trigger modes
      int s32TriggerModes = m_device.Get_uEyeObject().SetExternalTrigger((int)uEye.IS_GET_CMD.IS_GET_SUPPORTED_TRIGGER_MODE);

      // The Off option stays enabled whatever the mask holds; for the others every bit of the
      // tested value must be present, e.g. a mask of 0x1009 passes 0x1008 and 0x1001 but fails
      // 0x1002, since 0x1002 & 0x1009 is 0x1000.
      RadioTriggerOff.Enabled = true;
      // SOFTWARE
      if ((s32TriggerModes & 0x1008) == 0x1008)
      {
        RadioSoftwareTrigger.Enabled = true;
        // For a supported mode that is not current, Checked is left as it was rather than cleared.
        if (s32TriggerMode == 0x1008)
          RadioSoftwareTrigger.Checked = true;
      }
      else
      {
        // Unchecking happens before disabling, so an unsupported mode never stays checked.
        RadioSoftwareTrigger.Checked = false;
        RadioSoftwareTrigger.Enabled = false;
      }

      // HI_LO
      if ((s32TriggerModes & 0x1001) == 0x1001)
      {
        RadioFallingEdge.Enabled = true;
        if (s32TriggerMode == 0x1001)
          RadioFallingEdge.Checked = true;
      }
      else
      {
        RadioFallingEdge.Checked = false;
        RadioFallingEdge.Enabled = false;
      }

      // LO_HI
      if ((s32TriggerModes & 0x1002) == 0x1002)
      {
        RadioRisingEdge.Enabled = true;
        if (s32TriggerMode == 0x1002)
          RadioRisingEdge.Checked = true;
      }
      else
      {
        RadioRisingEdge.Checked = false;
        RadioRisingEdge.Enabled = false;
      }

      // get & display trigger delay
      int s32SupportedDelay = m_device.Get_uEyeObject().SetTriggerDelay((int)uEye.IS_GET_CMD.IS_GET_TRIGGER_DELAY);
      // A delay query result of zero disables both delay inputs and unchecks the delay option.
      if (s32SupportedDelay == 0)
      {
        SliderTriggerdelay.Enabled = false;
        EditTriggerdelay.Enabled = false;
        CheckTriggerDelay.Checked = false;
      }
      else
      {
        // Minimum and maximum are set before Value, so the value below is tested against the
        // camera's own bounds.
        SliderTriggerdelay.Minimum = m_device.Get_uEyeObject().SetTriggerDelay((int)uEye.IS_GET_CMD.IS_GET_MIN_TRIGGER_DELAY);
        SliderTriggerdelay.Maximum = m_device.Get_uEyeObject().SetTriggerDelay((int)uEye.IS_GET_CMD.IS_GET_MAX_TRIGGER_DELAY);

        s32Delay = s32SupportedDelay;
        // CheckRange receives the delay by reference along with the slider limits, so whatever it
        // leaves in s32Delay is what the slider gets.
        CheckRange(ref s32Delay, SliderTriggerdelay.Minimum, SliderTriggerdelay.Maximum);

        SliderTriggerdelay.Value = s32Delay;
        SliderTriggerdelay.Enabled = true;
        EditTriggerdelay.Enabled = true;
        CheckTriggerDelay.Checked = true;

        // The numeric box copies the slider's range so the two delay inputs share the same limits.
        EditTriggerdelay.Minimum = (decimal)(SliderTriggerdelay.Minimum);
        EditTriggerdelay.Maximum = (decimal)(SliderTriggerdelay.Maximum);
      }

      // This runs after either branch and assigns the slider again from the raw query result; in
      // the supported branch that is the same input s32Delay started from.
      CheckRange(ref s32SupportedDelay, SliderTriggerdelay.Minimum, SliderTriggerdelay.Maximum);
      SliderTriggerdelay.Value = s32SupportedDelay;

      // Only a zero status updates the timeout slider; otherwise it keeps its previous value.
      m_s32Ret = m_device.Get_uEyeObject().GetTimeout(0, ref u32Timeout);
      if (m_s32Ret == 0)
      {
        // The slider works in steps ten times finer than the timeout value, so its limits are
        // divided by 10 and the value multiplied by 10, e.g. a slider maximum of 1000 allows a
        // timeout up to 100, and a timeout of 25 puts the slider at 250.
        CheckRange(ref u32Timeout, SliderTriggerTimeout.Minimum / 10, SliderTriggerTimeout.Maximum / 10);
        SliderTriggerTimeout.Value = Convert.ToInt32(u32Timeout * 10);
      }
    }
    #endregion

    /// <summary>
    /// Reads hot-pixel correction support and state and edge-enhancement state into the correction
    /// checkboxes, passing pointers to local variables that the device calls fill in.
    /// </summary>
    private unsafe void Initialize_Correction()
    {
      int s32HotPixel = 0;
      int s32CurrentHotPixel = 0;
      int s32Modes = 0;

      IntPtr pParam;
      IntPtr pMode;
      IntPtr pSupported;

      uint u32Get = 0;
      uint u32Supported = 0;

      // These point at stack locals, which stay in place for the whole method, so no pinning is
      // needed while the device writes through them.
      uint* p_u32Get = &u32Get;
      uint* p_u32Supported = &u32Supported;

      // Each pointer is tied to its own local, so after each call the answer is read straight from
      // s32Modes, s32HotPixel or s32CurrentHotPixel.
      pSupported = (IntPtr)(&s32Modes);
      pMode = (IntPtr)(&s32HotPixel);
      pParam = (IntPtr)(&s32CurrentHotPixel);

      // check supported buhaviour of the software-hotpixel-correction
      m_s32Ret = m_device.Get_uEyeObject().HotPixel(0x8001, pSupported, (uint)sizeof(int));
      // If this support query fails, both checkboxes keep whatever Enabled state they already had.
      if (m_s32Ret == 0)
      {
        // check support of 1x 3x3 filter mode
        if ((s32Modes & 0x2) == 0x2)
        {
          // Support of the mode alone is not enough: the software checkbox is enabled only when
          // this second query returns a value greater than zero.
          m_s32Ret = m_device.Get_uEyeObject().HotPixel(0x8107, pMode, (uint)sizeof(int));
          if (s32HotPixel > 0)
          {
            Hotpixelkorrektur_CheckBox.Enabled = true;
          }
          else
          {
            Hotpixelkorrektur_CheckBox.Enabled = false;
          }
        }
        else
          Hotpixelkorrektur_CheckBox.Enabled = false;

        // check support of sensor hotpixel correction
        if ((s32Modes & 0x1) == 0x1)
          Sensor_Hotpixelkorrektur_CheckBox.Enabled = true;
        else
          Sensor_Hotpixelkorrektur_CheckBox.Enabled = false;
      }

      // Both boxes are unchecked first, so a failed read of the current setting leaves them
      // unchecked rather than stale.
      Hotpixelkorrektur_CheckBox.Checked = false;
      Sensor_Hotpixelkorrektur_CheckBox.Checked = false;

      // get current hotpixel setting
      m_s32Ret = m_device.Get_uEyeObject().HotPixel(0x8000, pParam, (uint)sizeof(int));
      if (m_s32Ret == 0)
      {
        // The current setting uses the same bits as the support mask, e.g. a value of 3 checks
        // both boxes, 2 only the software one and 1 only the sensor one.
        if ((s32CurrentHotPixel & 0x2) == 0x2)
          Hotpixelkorrektur_CheckBox.Checked = true;

        if ((s32CurrentHotPixel & 0x1) == 0x1)
          Sensor_Hotpixelkorrektur_CheckBox.Checked = true;
      }

      // get & display edge enhancement
      pParam = (IntPtr)(p_u32Get);
      // The same IntPtr variables are now pointed at the unsigned locals, so the edge-enhancement
      // result is read from u32Get.
      pSupported = (IntPtr)(p_u32Supported);

      // Only a return of 155 disables the checkbox; every other status, failures included, leaves
      // it enabled.
      m_s32Ret = m_device.Get_uEyeObject().EdgeEnhancement(3, pParam, (uint)sizeof(uint));
      // not supported
      if (m_s32Ret == 155)
        CheckEdgeEnhancement.Enabled = false;
      else
        CheckEdgeEnhancement.Enabled = true;

      // The checked state is updated only on success, so after a failure it keeps its earlier
      // value.
      if (m_s32Ret == 0)
      {
        if (u32Get == 0)
        {
          // 0=disable 1=enable
          CheckEdgeEnhancement.Checked = false;
        }
        else
        {
          // 0=disable 1=enable
          CheckEdgeEnhancement.Checked = true;
        }
      }
    }

    #region Initialization of Gain

    /// <summary>
    /// Enables and checks the gain boost box from two device queries, each treating a result of
    /// exactly 1 as yes and anything else as no.
    /// </summary>
    private void Initialize_Gain()
    {
      // supports the sensor an additional gain boost in the hardware
      if (m_device.Get_uEyeObject().SetGainBoost((int)uEye.IS_GET_CMD.IS_GET_SUPPORTED_GAINBOOST) == 1)
			{
				CheckGainBoost.Enabled = true;
			}
			else
			{
				CheckGainBoost.Enabled = false;
			}

			// get & display current setting of the gain parameters
			if (m_device.Get_uEyeObject().SetGainBoost((int)uEye.IS_GET_CMD.IS_GET_GAINBOOST) == 1)
			{
				CheckGainBoost.Checked = true;
			}
			else
			{
				CheckGainBoost.Checked = false;
			}
    }
    #endregion Initialization of Gain

    #region Initialization of Whitebalance

    /// <summary>
    /// Resets the white-balance page and then fills in the mode and each parameter group whose
    /// range query succeeds; a group whose query fails keeps blank labels and untouched ranges.
    /// </summary>
    private unsafe void Initialize_Whitebalance()
    {
      int s32Mode = 0;
      double dblMin = 0;
      double dblMax = 0;

      // block cause of entering initializes-methode
      m_bInitialize_AWB = true;

      // reset controls
      Label_AWB_Red_offset_min.Text = "";
      // Clearing every range label first means any group that is not reported later shows an empty
      // label instead of an old number.
      Label_AWB_Blue_offset_min.Text = "";
      Label_AWB_Red_offset_max.Text = "";
      Label_AWB_Blue_offset_max.Text = "";
      Label_AWB_Minimum_gain_min.Text = "";
      Label_AWB_Minimum_gain_max.Text = "";
      Label_AWB_Maximum_gain_min.Text = "";
      Label_AWB_Maximum_gain_max.Text = "";
      Label_AWB_Speed_min.Text = "";
      Label_AWB_Speed_max.Text = "";
      Label_AWB_Hysteresis_min.Text = "";
      Label_AWB_Hysteresis_max.Text = "";
      Label_AWB_Skipframes_min.Text = "";
      Label_AWB_Skipframes_max.Text = "";

      // The mode combo and run-once box start enabled and the Kelvin combo disabled; the failure
      // branch below can switch the first two off again.
      ComboBox_AWB_Mode_AWB.Enabled = true;
      CheckBox_AWB_RunOnce.Enabled = true;
      ComboBox_AWB_Kelvin.Enabled = false;

      // All parameter labels, sliders and numeric boxes are disabled here; the sections below set
      // their ranges and values but do not change Enabled.
      Label_AWB_Red_offset_min.Enabled = false;
      Label_AWB_Blue_offset_min.Enabled = false;
      Label_AWB_Red_offset_max.Enabled = false;
      Label_AWB_Blue_offset_max.Enabled = false;
      Label_AWB_Minimum_gain_min.Enabled = false;
      Label_AWB_Minimum_gain_max.Enabled = false;
      Label_AWB_Maximum_gain_min.Enabled = false;
      Label_AWB_Maximum_gain_max.Enabled = false;
      Label_AWB_Speed_min.Enabled = false;
      Label_AWB_Speed_max.Enabled = false;
      Label_AWB_Hysteresis_min.Enabled = false;
      Label_AWB_Hysteresis_max.Enabled = false;
      Label_AWB_Skipframes_min.Enabled = false;
      Label_AWB_Skipframes_max.Enabled = false;

      Label_AWB_Blue_offset.Enabled = false;
      Label_AWB_Red_offset.Enabled = false;
      Label_AWB_Skipframes.Enabled = false;
      Label_AWB_Hysteresis.Enabled = false;
      Label_AWB_Maximum_gain.Enabled = false;
      Label_AWB_Minimum_gain.Enabled = false;
      Label_AWB_Speed.Enabled = false;

      Slider_AWB_Blue_offset.Enabled = false;
      Slider_AWB_Red_offset.Enabled = false;
      Slider_AWB_Minimum_gain.Enabled = false;
      Slider_AWB_Maximum_gain.Enabled = false;
      Slider_AWB_Speed.Enabled = false;
      Slider_AWB_Hysteresis.Enabled = false;
      Slider_AWB_Skipframes.Enabled = false;

      NumericUpDown_AWB_Blue_offset.Enabled = false;
      NumericUpDown_AWB_Hysteresis.Enabled = false;
      NumericUpDown_AWB_Maximum_gain.Enabled = false;
      NumericUpDown_AWB_Minimum_gain.Enabled = false;
      NumericUpDown_AWB_Red_offset.Enabled = false;
      NumericUpDown_AWB_Skipframes.Enabled = false;
      NumericUpDown_AWB_Speed.Enabled = false;

      // Both values are passed by reference, so the device calls can write back into them.
      double dEnable = 1.0;
      double dSpeed = 0;

      // m_s32Ret is overwritten by the next call, so only the second call's status decides whether
      // the failure branch runs.
      m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter(0x8805, ref dEnable, ref dSpeed);
      m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_ENABLE_AUTO_WHITEBALANCE, ref dEnable, ref dSpeed);

      // default setting for auto functions failed
      if (m_s32Ret != 0)
      {
        // The combos are set to Off before being disabled, so the page shows automatic white
        // balance as off.
        ComboBox_AWB_Mode_AWB.Text = "Off";
        ComboBox_AWB_Mode_ImageParameter.Text = "Off";

        AutoGreyWorldTools(false);
        AutoKelvinTools(false);

        CheckBox_AWB_RunOnce.Enabled = false;
        ComboBox_AWB_Mode_AWB.Enabled = false;
        ComboBox_AWB_Mode_ImageParameter.Enabled = false;

        // With automatic white balance unavailable, the per-channel gain controls are enabled so
        // the channels can be set by hand.
        EnableGainControlUIRed();
        EnableGainControlUIGreen();
        EnableGainControlUIBlue();
      }

      uint u32AWB_mode = 0;
      uint u32AWB_types = 0;

      // The mode and the type are read into separate locals that start at zero.
      IntPtr pParam = (IntPtr)(&u32AWB_mode);
      IntPtr pSupported = (IntPtr)(&u32AWB_types);

      // get & display current setting of the AWB parameters
      m_s32Ret = m_device.Get_uEyeObject().AutoParameter(4, pParam, (uint)sizeof(uint));
      // A failed read is only logged to the error list, and the method goes on with the value
      // still at zero.
      if (m_s32Ret != 0)
        listBoxErrorState.Items.Add("Error: Can´t set AutoParmeter: AWB get enable mode");

      m_s32Ret = m_device.Get_uEyeObject().AutoParameter(2, pSupported, (uint)sizeof(uint));
      // A failed mode read therefore selects Off; mode 1 with a type other than 1 or 2, or any
      // other mode value, leaves the combo selection unchanged.
      if (m_s32Ret != 0)
        listBoxErrorState.Items.Add("Error: Can´t set AutoParmeter: AWB get enable types");

      // adjust user interface
      // off
      if (u32AWB_mode == 0)
        ComboBox_AWB_Mode_AWB.SelectedItem = "Off";

      // Grey World
      else if ((u32AWB_mode == 1) && (u32AWB_types == 1))
        ComboBox_AWB_Mode_AWB.SelectedItem = "Auto (Grey World)";

      // Kelvin
      else if ((u32AWB_mode == 1) && (u32AWB_types == 2))
        ComboBox_AWB_Mode_AWB.SelectedItem = "Auto (Kelvin)";

      // get & display current control parameter color offset parameters: red & blue
      dblMin = dblMax = 0;
      // Both doubles are reset before every query so a value left over from the previous group
      // cannot leak into this one.
      s32Mode = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_OFFSET_RGB, ref dblMin, ref dblMax);
      if (s32Mode == 0)
      {
        // The shared offset range is widened by 50 on each side of the two returned values, e.g.
        // red 2 and blue -3 give a range of -53 to 52.
        int s32Min = -50 + (int)Math.Min(dblMin, dblMax);
        int s32Max = 50 + (int)Math.Max(dblMin, dblMax);

        Label_AWB_Red_offset_min.Text = Convert.ToString(s32Min);
        Label_AWB_Red_offset_max.Text = Convert.ToString(s32Max);
        Label_AWB_Blue_offset_min.Text = Convert.ToString(s32Min);
        Label_AWB_Blue_offset_max.Text = Convert.ToString(s32Max);

        // NumericUpDown
        NumericUpDown_AWB_Red_offset.Minimum = Convert.ToDecimal(s32Min);
        NumericUpDown_AWB_Red_offset.Maximum = Convert.ToDecimal(s32Max);
        NumericUpDown_AWB_Blue_offset.Minimum = Convert.ToDecimal(s32Min);
        NumericUpDown_AWB_Blue_offset.Maximum = Convert.ToDecimal(s32Max);

        // Slider
        Slider_AWB_Red_offset.Minimum = s32Min;
        Slider_AWB_Red_offset.Maximum = s32Max;
        Slider_AWB_Blue_offset.Minimum = s32Min;
        Slider_AWB_Blue_offset.Maximum = s32Max;

        // The red controls take the first returned value and the blue controls the second.
        NumericUpDown_AWB_Red_offset.Value = Convert.ToDecimal(dblMin);
        NumericUpDown_AWB_Blue_offset.Value = Convert.ToDecimal(dblMax);

        Slider_AWB_Red_offset.Value = Convert.ToInt32(dblMin);
        Slider_AWB_Blue_offset.Value = Convert.ToInt32(dblMax);
      }

      // get & display current control parameter minimum & maximum gain
      dblMin = dblMax = 0;
      s32Mode = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_GAIN_RANGE, ref dblMin, ref dblMax);
      if (s32Mode == 0)
      {
        // The two gain controls bound each other: the minimum-gain range runs from 0 up to the
        // current maximum, and the maximum-gain range from the current minimum up to 100, e.g. 20
        // and 80 give ranges of 0 to 80 and 20 to 100.
        Label_AWB_Minimum_gain_min.Text = "0";
        Label_AWB_Minimum_gain_max.Text = dblMax.ToString();
        Label_AWB_Maximum_gain_min.Text = dblMin.ToString();
        Label_AWB_Maximum_gain_max.Text = "100";

        // NumericUpDown
        NumericUpDown_AWB_Minimum_gain.Minimum = (decimal)0.0;
        NumericUpDown_AWB_Minimum_gain.Maximum = Convert.ToDecimal(dblMax);
        NumericUpDown_AWB_Maximum_gain.Minimum = Convert.ToDecimal(dblMin);
        NumericUpDown_AWB_Maximum_gain.Maximum = 100;

        // Slider
        Slider_AWB_Minimum_gain.Minimum = 0;
        // Each slider's limits are set before its Value below, so the values fall inside the new
        // ranges.
        Slider_AWB_Maximum_gain.Minimum = Convert.ToInt32(dblMin);
        Slider_AWB_Minimum_gain.Maximum = Convert.ToInt32(dblMax);
        Slider_AWB_Maximum_gain.Maximum = 100;

        NumericUpDown_AWB_Minimum_gain.Value = Convert.ToDecimal(dblMin);
        NumericUpDown_AWB_Maximum_gain.Value = Convert.ToDecimal(dblMax);

        Slider_AWB_Minimum_gain.Value = Convert.ToInt32(dblMin);
        Slider_AWB_Maximum_gain.Value = Convert.ToInt32(dblMax);
      }

      // get & display current control parameter speed
      dblMin = dblMax = 0;
      s32Mode = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_SPEED, ref dblMin, ref dblMax);
      if (s32Mode == 0)
      {
        // Speed always uses a fixed 0 to 100 range; only the first returned value is used as the
        // current speed.
        Label_AWB_Speed_min.Text = Convert.ToString(0);
        Label_AWB_Speed_max.Text = Convert.ToString(100);

        // NumericUpDown
        NumericUpDown_AWB_Speed.Minimum = (decimal)0.0;
        NumericUpDown_AWB_Speed.Maximum = 100;

        // Slider
        Slider_AWB_Speed.Minimum = 0;
        Slider_AWB_Speed.Maximum = 100;

        NumericUpDown_AWB_Speed.Value = Convert.ToDecimal(dblMin);
        Slider_AWB_Speed.Value = Convert.ToInt32(dblMin);
      }


      // Hysteresis and Skipframes are only supportet by some special camera types
      dblMin = dblMax = 0;
      // The range is applied first, and the current hysteresis is queried only if this range query
      // succeeded.
      s32Mode = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_HYSTERESIS_RANGE, ref dblMin, ref dblMax);
      if (s32Mode == 0)
      {
        Label_AWB_Hysteresis_min.Text = dblMin.ToString();
        Label_AWB_Hysteresis_max.Text = dblMax.ToString();

        // numeric updown
        NumericUpDown_AWB_Hysteresis.Minimum = Convert.ToDecimal(dblMin);
        NumericUpDown_AWB_Hysteresis.Maximum = Convert.ToDecimal(dblMax);

        // Slider
        Slider_AWB_Hysteresis.Minimum = Convert.ToInt32(dblMin);
        Slider_AWB_Hysteresis.Maximum = Convert.ToInt32(dblMax);

        dblMin = dblMax = 0;
        // Only the first returned value is used as the current setting.
        s32Mode = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_HYSTERESIS, ref dblMin, ref dblMax);
        if (s32Mode == 0)
        {
          NumericUpDown_AWB_Hysteresis.Value = Convert.ToDecimal(dblMin);
          Slider_AWB_Hysteresis.Value = Convert.ToInt32(dblMin);
        }
      }

      dblMin = dblMax = 0;
      // Skip frames follow the same pattern: the range is read first, and the current value only
      // when that succeeds.
      s32Mode = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_SKIPFRAMES_RANGE, ref dblMin, ref dblMax);
      if (s32Mode == 0)
      {
        Label_AWB_Skipframes_min.Text = dblMin.ToString();
        Label_AWB_Skipframes_max.Text = dblMax.ToString();

        // NumericUpDown
        NumericUpDown_AWB_Skipframes.Minimum = Convert.ToDecimal(dblMin);
        NumericUpDown_AWB_Skipframes.Maximum = Convert.ToDecimal(dblMax);

        // Slider
        Slider_AWB_Skipframes.Minimum = Convert.ToInt32(dblMin);
        Slider_AWB_Skipframes.Maximum = Convert.ToInt32(dblMax);

        dblMin = dblMax = 0;
        s32Mode = m_device.Get_uEyeObject().SetAutoParameter((int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_SKIPFRAMES, ref dblMin, ref dblMax);
        if (s32Mode == 0)
        {
          NumericUpDown_AWB_Skipframes.Value = Convert.ToDecimal(dblMin);
          Slider_AWB_Skipframes.Value = Convert.ToInt32(dblMin);
        }
      }
      // The flag is lowered only here, so every step of this method runs with it raised.
      m_bInitialize_AWB = false;
    }

    #endregion Initialization of Whitebalance

    #region Initialization of IO in the Camera

    /// <summary>
    /// Reads the sensor information and returns true only for the four sensor IDs listed.
    /// </summary>
    private bool Is_XS()
    {
      uEye.SENSORINFO sInfo = new uEye.SENSORINFO();
      m_device.Get_uEyeObject().GetSensorInfo(ref sInfo);

      return (sInfo.SensorID == 77 || sInfo.SensorID == 76 || sInfo.SensorID == 522 || sInfo.SensorID == 523);
    }

    /// <summary>
    /// I/O counts as supported exactly when Is_XS returns false.
    /// </summary>
    private bool Is_IO_Supported()
    {
      return !Is_XS();
    }

    /// <summary>
    /// Loads the flash mode, auto-duration state, limits, step sizes and current delay and duration
    /// into the flash controls and m_CameraParameters.IO, then attaches the numeric box handlers.
    /// </summary>
    private unsafe void Initialize_IO()
    {
      uint u32Mode;
      uEye.IO_FLASH_PARAMS flashParams = new uEye.IO_FLASH_PARAMS();
      bool bIO_Supported;

      // Get current setting
      u32Mode = IO_Get_Mode();
      bIO_Supported = Is_IO_Supported();
      // The mode is stored in the shared camera parameters before the UI is enabled from it.
      m_CameraParameters.IO.u32FlashMode = u32Mode;

      int camAutoMode = IO_Get_Auto_Mode();
      m_CameraParameters.IO.u32CurrentFlashDurationAuto = camAutoMode;
      // Any auto mode above zero counts as on.
      IO_Flash_Duration_Auto_Checkbox.Checked = camAutoMode > 0;
      // The three enable helpers run before any range or value is set below.
      Enable_IO_Flash_Initial_UI(u32Mode);
      Enable_IO_Flash_Basic_UI(bIO_Supported);
      Enable_IO_Flash_Extended_UI(u32Mode);

      unsafe
      {
        // One struct is reused for every IO call, so each call overwrites the previous result, and
        // each result must be read before the next call.
        IntPtr pParams = new IntPtr(&flashParams);
        // This first read stores the current delay and duration before later calls overwrite
        // flashParams; its status is not checked, so whatever the struct holds is stored.
        int status = m_device.Get_uEyeObject().IO(17, pParams, (uint)sizeof(uEye.IO_FLASH_PARAMS));
        m_CameraParameters.IO.u32CurrentFlashDelay = flashParams.s32Delay;
        m_CameraParameters.IO.u32CurrentFlashDuration = flashParams.u32Duration;
        // The values from this call become the lower bounds of the sliders, numeric boxes and min
        // labels.
        status = m_device.Get_uEyeObject().IO(14, pParams, (uint)sizeof(uEye.IO_FLASH_PARAMS));
        if (status == 0)
        {
          IO_Flash_Delay_Slider.Minimum = flashParams.s32Delay;
          IO_Flash_Delay_NumericUpDown.Minimum = flashParams.s32Delay;

          IO_Flash_Duration_Slider.Minimum = (int)flashParams.u32Duration;
          IO_Flash_Duration_NumericUpDown.Minimum = (int)flashParams.u32Duration;

          IO_Flash_Delay_Min_Label.Text = Convert.ToString(flashParams.s32Delay);
          IO_Flash_Duration_Min_Label.Text = Convert.ToString(flashParams.u32Duration);
        }

        // The values from this call become the upper bounds, set after the lower bounds.
        status = m_device.Get_uEyeObject().IO(15, pParams, (uint)sizeof(uEye.IO_FLASH_PARAMS));
        if (status == 0)
        {
          IO_Flash_Delay_Slider.Maximum = flashParams.s32Delay;
          IO_Flash_Duration_Slider.Maximum = (int)flashParams.u32Duration;

          IO_Flash_Delay_NumericUpDown.Maximum = flashParams.s32Delay;
          IO_Flash_Duration_NumericUpDown.Maximum = (int)flashParams.u32Duration;

          IO_Flash_Delay_Max_Label.Text = Convert.ToString(flashParams.s32Delay);
          IO_Flash_Duration_Max_Label.Text = Convert.ToString(flashParams.u32Duration);
        }

        // The values from this call become both the small and large step of each slider.
        status = m_device.Get_uEyeObject().IO(16, pParams, (uint)sizeof(uEye.IO_FLASH_PARAMS));
        if (status == 0)
        {
          IO_Flash_Delay_Slider.SmallChange = flashParams.s32Delay;
          IO_Flash_Delay_Slider.LargeChange = flashParams.s32Delay;

          IO_Flash_Duration_Slider.SmallChange = (int)flashParams.u32Duration;
          IO_Flash_Duration_Slider.LargeChange = (int)flashParams.u32Duration;
        }

        // The current values are read again, but the clamping below works on the copies stored
        // after the first read, not on this result.
        status = m_device.Get_uEyeObject().IO(17, pParams, (uint)sizeof(uEye.IO_FLASH_PARAMS));
        if (status == 0)
        {
          // The stored delay and duration are passed by reference with the slider limits, so the
          // sliders and numeric boxes both get whatever CheckRange leaves in them.
          CheckRange(ref m_CameraParameters.IO.u32CurrentFlashDelay, IO_Flash_Delay_Slider.Minimum, IO_Flash_Delay_Slider.Maximum);
          CheckRange(ref m_CameraParameters.IO.u32CurrentFlashDuration, IO_Flash_Duration_Slider.Minimum, IO_Flash_Duration_Slider.Maximum);

          IO_Flash_Delay_Slider.Value = (int)m_CameraParameters.IO.u32CurrentFlashDelay;
          IO_Flash_Duration_Slider.Value = (int)m_CameraParameters.IO.u32CurrentFlashDuration;

          IO_Flash_Delay_NumericUpDown.Value = (decimal)m_CameraParameters.IO.u32CurrentFlashDelay;
          IO_Flash_Duration_NumericUpDown.Value = (decimal)(int)m_CameraParameters.IO.u32CurrentFlashDuration;
        }

      }

      // update initial values
      IO_Flash_Delay_NumericUpDown.ValueChanged += IO_Flash_Delay_NumericUpDown_Change;
      // Both handlers are attached only after all values are assigned, so the assignments above do
      // not invoke them.
      IO_Flash_Duration_NumericUpDown.ValueChanged += IO_Flash_Duration_NumericUpDown_Change;
    }

    #endregion Initialization of IO in the Camera

    #region Initialization for the Cameras Size Input

    /// <summary>
    /// Sets up subsampling, then binning, and last the area of interest.
    /// </summary>
    void Initialize_Size()
    {
      Initialize_Subsampling();
      Initialize_Binning();

      Initialize_AOI_New();
    }

    /// <summary>
    /// Reads the area of interest with its position and size limits and step sizes, loads them into
    /// the sliders, numeric boxes and labels, then calls SetNewAOI_New.
    /// </summary>
    private unsafe void Initialize_AOI()
    {
      uEye.IS_RECT aoi = new uEye.IS_RECT();
      uEye.IS_POINT_2D aoiPosMin = new uEye.IS_POINT_2D();
      uEye.IS_POINT_2D aoiPosMax = new uEye.IS_POINT_2D();
      uEye.IS_SIZE_2D aoiSizeMin = new uEye.IS_SIZE_2D();
      uEye.IS_SIZE_2D aoiSizeMax = new uEye.IS_SIZE_2D();
      uEye.IS_POINT_2D aoiPosInc = new uEye.IS_POINT_2D();
      uEye.IS_SIZE_2D aoiSizeInc = new uEye.IS_SIZE_2D();

      unsafe
      {
        // Get Current AOI
        IntPtr ptrAoi = new IntPtr(&aoi);
        // Any failed query returns at once, before any control has been changed.
        if (m_device.Get_uEyeObject().AOI(0x0002, ptrAoi, (uint)sizeof(uEye.IS_RECT)) != 0)
          return;

        // Get minimum values for position
        ptrAoi = new IntPtr(&aoiPosMin);
        if (m_device.Get_uEyeObject().AOI(0x0007, ptrAoi, (uint)sizeof(uEye.IS_POINT_2D)) != 0)
          return;

        // Get maximum values for position
        ptrAoi = new IntPtr(&aoiPosMax);
        if (m_device.Get_uEyeObject().AOI(0x0009, ptrAoi, (uint)sizeof(uEye.IS_POINT_2D)) != 0)
          return;

        // Get minimum values for size
        ptrAoi = new IntPtr(&aoiSizeMin);
        if (m_device.Get_uEyeObject().AOI(0x0008, ptrAoi, (uint)sizeof(uEye.IS_SIZE_2D)) != 0)
          return;

        // Get maximum values for size
        ptrAoi = new IntPtr(&aoiSizeMax);
        if (m_device.Get_uEyeObject().AOI(0x0010, ptrAoi, (uint)sizeof(uEye.IS_SIZE_2D)) != 0)
          return;

        // Get incremental values for position
        ptrAoi = new IntPtr(&aoiPosInc);
        if (m_device.Get_uEyeObject().AOI(0x0011, ptrAoi, (uint)sizeof(uEye.IS_POINT_2D)) != 0)
          return;
        // The step sizes are stored in fields as soon as they are read, so a later failed query
        // still leaves the position steps updated.
        m_s32IncPosX = aoiPosInc.s32X;
        m_s32IncPosY = aoiPosInc.s32Y;

        // Get incremental values for size
        ptrAoi = new IntPtr(&aoiSizeInc);
        if (m_device.Get_uEyeObject().AOI(0x0012, ptrAoi, (uint)sizeof(uEye.IS_SIZE_2D)) != 0)
          return;
        m_s32IncSizeX = aoiSizeInc.s32Width;
        m_s32IncSizeY = aoiSizeInc.s32Height;
      }

      // All limits are set before any Value, so the values below are tested against the camera's
      // bounds.
      SliderPosX.Minimum = aoiPosMin.s32X;
      SliderPosY.Minimum = aoiPosMin.s32Y;
      SliderPosX.Maximum = aoiPosMax.s32X;
      SliderPosY.Maximum = aoiPosMax.s32Y;
      LblPosXMin.Text = Convert.ToString(SliderPosX.Minimum);
      LblPosYMin.Text = Convert.ToString(SliderPosY.Minimum);
      LblPoxXMax.Text = Convert.ToString(SliderPosX.Maximum);
      LblPosYMax.Text = Convert.ToString(SliderPosY.Maximum);

      // minimum size
      SliderWidth.Minimum = aoiSizeMin.s32Width;
      SliderHeight.Minimum = aoiSizeMin.s32Height;

      // maximum size
      SliderWidth.Maximum = aoiSizeMax.s32Width;
      SliderHeight.Maximum = aoiSizeMax.s32Height;

      // initialization of numeric up-down controls
      m_bInitializeEditRange = true;
      // The flag is raised only while the numeric boxes' limits are assigned and lowered right
      // after.
      EditWidth.Minimum = SliderWidth.Minimum;
      EditHeight.Minimum = SliderHeight.Minimum;
      EditWidth.Maximum = SliderWidth.Maximum;
      EditHeight.Maximum = SliderHeight.Maximum;
      m_bInitializeEditRange = false;

      // Set paramter ranges
      LblWidthMin.Text = Convert.ToString(SliderWidth.Minimum);
      LblHeightMin.Text = Convert.ToString(SliderHeight.Minimum);
      LblWidthMax.Text = Convert.ToString(SliderWidth.Maximum);
      LblHeightMax.Text = Convert.ToString(SliderHeight.Maximum);

      // m_bUpdateSliders stays false while both sets of controls are filled. Each rectangle field
      // is first passed to CheckRange with the numeric box limits and then assigned.
      m_bUpdateSliders = false;

      // Set AOI
      CheckRange(ref aoi.s32X, EditPosX.Minimum, EditPosX.Maximum);
      EditPosX.Value = aoi.s32X;

      CheckRange(ref aoi.s32Y, EditPosY.Minimum, EditPosY.Maximum);
      EditPosY.Value = aoi.s32Y;

      CheckRange(ref aoi.s32Width, EditWidth.Minimum, EditWidth.Maximum);
      EditWidth.Value = aoi.s32Width;

      CheckRange(ref aoi.s32Height, EditHeight.Minimum, EditHeight.Maximum);
      EditHeight.Value = aoi.s32Height;

      // The same fields go through CheckRange again, now with the slider limits, before the
      // sliders are assigned, so each slider gets a value tested against its own range.
      CheckRange(ref aoi.s32Width, SliderWidth.Minimum, SliderWidth.Maximum);
      SliderWidth.Value = aoi.s32Width;

      CheckRange(ref aoi.s32Height, SliderHeight.Minimum, SliderHeight.Maximum);
      SliderHeight.Value = aoi.s32Height;

      CheckRange(ref aoi.s32X, SliderPosX.Minimum, SliderPosX.Maximum);
      SliderPosX.Value = aoi.s32X;

      CheckRange(ref aoi.s32Y, SliderPosY.Minimum, SliderPosY.Maximum);
      SliderPosY.Value = aoi.s32Y;

      // The flag is raised again only after every control holds its value, just before the AOI is
      // passed on to the camera.
      m_bUpdateSliders = true;

      // pass the values on to the camera
      SetNewAOI_New();
    }

    #endregion Initialization for the Cameras Size Input
  }
}
