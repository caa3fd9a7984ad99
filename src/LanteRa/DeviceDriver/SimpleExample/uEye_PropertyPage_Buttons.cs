/*
 * Event handlers and helpers for a camera property page. They push values from sliders, numeric
 * boxes, radio buttons, checkboxes and combo boxes to the uEye object returned by
 * m_device.Get_uEyeObject(), then mirror the result into the paired controls and into
 * m_CameraParameters. Most handlers read a control, snap or bound the value, and call the camera.
 * On success they store the value; on failure they rebuild the controls from m_CameraParameters
 * and append a line to listBoxErrorState. Status codes go into the shared field m_s32Ret, which
 * later code reads. AOI changes run stop capture, reallocate image memory, start capture; pixel
 * clock changes are followed by Update_Framerate and then Update_ExposureTime.
 */
using System;
using System.Threading;

namespace LanteRa.DeviceDriver.SimpleExample
{
  partial class uEye_PropertyPage
  {
    /// <summary>
    /// Applies the AOI chosen on the four sliders, reads back what the camera accepted, and writes
    /// it to the sliders, edit boxes and m_CameraParameters.Size. It then refreshes the maximum
    /// position and size limits from the camera and restarts the preview with newly allocated image
    /// memory.
    /// </summary>
    private unsafe void SetNewAOI()
    {
      // While m_bUpdateSliders is false the method returns before stopping capture or calling the
      // camera.
      if (!m_bUpdateSliders) return;

      int uiValue = 0;

      // Capture is stopped before the AOI changes. If the set call below fails, the method returns
      // before Preview_StartCapture, so the preview stays stopped.
      Preview_StopCapture();

      // Adjust to max. increment value
      uEye.IS_RECT rectAOI = new uEye.IS_RECT();
      uEye.IS_SIZE_2D sizeAOI = new uEye.IS_SIZE_2D();
      uEye.IS_POINT_2D pointAOI = new uEye.IS_POINT_2D();

      // Each slider value is rounded down to a multiple of its increment by integer division, e.g.
      // position 101 with increment 4 gives 101 / 4 = 25, then 25 * 4 = 100. A zero increment
      // would divide by zero, so positions fall back to 0 and sizes to the slider maximum.
      if (m_s32IncPosX == 0)
        rectAOI.s32X = 0;
      else
        rectAOI.s32X = SliderPosX.Value / m_s32IncPosX * m_s32IncPosX;

      if (m_s32IncPosY == 0)
        rectAOI.s32Y = 0;
      else
        rectAOI.s32Y = SliderPosY.Value / m_s32IncPosY * m_s32IncPosY;

      if (m_s32IncSizeX == 0)
        rectAOI.s32Width = SliderWidth.Maximum;
      else
        rectAOI.s32Width = SliderWidth.Value / m_s32IncSizeX * m_s32IncSizeX;

      if (m_s32IncSizeY == 0)
        rectAOI.s32Height = SliderHeight.Maximum;
      else
        rectAOI.s32Height = SliderHeight.Value / m_s32IncSizeY * m_s32IncSizeY;

      // rectAOI is a local struct on the stack, so its address can be taken without fixed. The
      // same pointer serves both the set call and the get call that follows, and sizeof tells the
      // camera how many bytes it may read or write.
      void* ptrAoiRect = &rectAOI;
      IntPtr param_SET_AOI = (System.IntPtr)ptrAoiRect;

      // Set AOI
      m_s32Ret = m_device.Get_uEyeObject().AOI(
                  (uint)uEye.Defines.AOI.Image_Set_AOI,
                   param_SET_AOI, (uint)sizeof(uEye.IS_RECT));
      // On failure only the error line is added; the controls and m_CameraParameters keep their
      // previous values.
      if (m_s32Ret != (int)uEye.Defines.Status.Success)
      {
        listBoxErrorState.Items.Add("Error: Can´t set AOI");
        return;
      };

      // Get AOI
      m_s32Ret = m_device.Get_uEyeObject().AOI(
                  (uint)uEye.Defines.AOI.Image_Get_AOI,
                   param_SET_AOI, (uint)sizeof(uEye.IS_RECT));

      // SliderPosX
      CheckRange(ref rectAOI.s32X, SliderPosX.Minimum, SliderPosX.Maximum);
      // CheckRange takes the value by ref, so after the slider bounds are applied the already
      // adjusted value is checked again against the edit box bounds before it reaches the edit
      // box.
      SliderPosX.Value = rectAOI.s32X;
      CheckRange(ref rectAOI.s32X, EditPosX.Minimum, EditPosX.Maximum);
      EditPosX.Value = rectAOI.s32X;

      // SliderPosY
      CheckRange(ref rectAOI.s32Y, SliderPosY.Minimum, SliderPosY.Maximum);
      SliderPosY.Value = rectAOI.s32Y;
      CheckRange(ref rectAOI.s32Y, EditPosY.Minimum, EditPosY.Maximum);
      EditPosY.Value = rectAOI.s32Y;

      // SliderWidth
      CheckRange(ref rectAOI.s32Width, SliderWidth.Minimum, SliderWidth.Maximum);
      // Width and height follow the same slider-then-edit order as the positions, with the two
      // slider assignments done before the two edit boxes.
      SliderWidth.Value = rectAOI.s32Width;
      CheckRange(ref rectAOI.s32Height, SliderHeight.Minimum, SliderHeight.Maximum);
      SliderHeight.Value = rectAOI.s32Height;
      CheckRange(ref rectAOI.s32Width, EditWidth.Minimum, EditWidth.Maximum);
      EditWidth.Value = rectAOI.s32Width;
      CheckRange(ref rectAOI.s32Height, EditHeight.Minimum, EditHeight.Maximum);
      EditHeight.Value = rectAOI.s32Height;

      // Stored parameters come from the slider values, so they hold the read-back AOI after slider
      // bounding rather than the raw request.
      m_CameraParameters.Size.s32WidthAOI = SliderWidth.Value;
      m_CameraParameters.Size.s32HeightAOI = SliderHeight.Value;

      m_CameraParameters.Size.s32XPosAOI = SliderPosX.Value;
      m_CameraParameters.Size.s32YPosAOI = SliderPosY.Value;


      // Get Maximum Image Size
      void* ptrSizeAOImax = &sizeAOI;
      // param_SET_AOI is reused here to point at sizeAOI, which receives the maximum image size.
      param_SET_AOI = (System.IntPtr)ptrSizeAOImax;

      m_s32Ret = m_device.Get_uEyeObject().AOI(
                  (uint)uEye.Defines.AOI.Image_Get_Size_Max,
                   param_SET_AOI, (uint)sizeof(uEye.IS_SIZE_2D));

      // Get Maximum Position X and Y
      void* ptrPosAOImax = &pointAOI;
      // pointAOI receives the largest X and Y position the camera reports for the current AOI
      // size.
      IntPtr param_GET_AOI_POS_MAX = (System.IntPtr)ptrPosAOImax;

      m_s32Ret = m_device.Get_uEyeObject().AOI(
                  (uint)uEye.Defines.AOI.Image_Get_Pos_Max,
                   param_GET_AOI_POS_MAX, (uint)sizeof(uEye.IS_POINT_2D));

      // Set Maximum AOI Position X
      SliderPosX.Maximum = pointAOI.s32X;
      // The max labels show the new slider limits as plain numbers.
      LblPoxXMax.Text = Convert.ToString(SliderPosX.Maximum);

      // Set Maximum AOI Position Y
      SliderPosY.Maximum = pointAOI.s32Y;
      LblPosYMax.Text = Convert.ToString(SliderPosY.Maximum);

      // Set Maximum Image Width
      SliderWidth.Maximum = sizeAOI.s32Width;
      LblWidthMax.Text = Convert.ToString(SliderWidth.Maximum);

      // Set Maximum Image Height
      SliderHeight.Maximum = sizeAOI.s32Height;
      LblHeightMax.Text = Convert.ToString(SliderHeight.Maximum);

      // Set Maximum Position X and Y
      EditPosX.Maximum = SliderPosX.Maximum;
      // The position edit boxes take the slider maxima. The width and height edit boxes keep their
      // own limits, which are enforced again just below.
      EditPosY.Maximum = SliderPosY.Maximum;

      // Set the maximum of the edit box to right value
      uiValue = SliderWidth.Value;
      CheckRange(ref uiValue, EditWidth.Minimum, EditWidth.Maximum);
      EditWidth.Value = uiValue;

      uiValue = SliderHeight.Value;
      CheckRange(ref uiValue, EditHeight.Minimum, EditHeight.Maximum);
      EditHeight.Value = uiValue;

      // ReallocateImageMemory
      m_device.AllocteImageMemory();

      // Start acquisition
      Preview_StartCapture();
    }

    /// <summary>
    /// Snaps the slider values to their increments in the same way as SetNewAOI and sets the AOI.
    /// On success it hands the read-back and control refresh to Update_AOI_New, then restarts the
    /// preview through UpdatePreview.
    /// </summary>
    private unsafe void SetNewAOI_New()
    {
      int s32Ret;

      if (!m_bUpdateSliders) return;

      // reset image foramt id (=> call IS_SET_IMG_MEM_INFO in Update_AOI_New)
      m_CameraParameters.ImageFormat.s32FormatID = -1;
      // The format ID and name are reset before the AOI call and stay reset even when that call
      // fails.
      m_CameraParameters.ImageFormat.sFormatName = "undefined";

      // Adjust to max. increment value
      uEye.IS_RECT rectAOI = new uEye.IS_RECT();

      // structure (max image size, memory...)
      void* pvoid = &rectAOI;
      // input points at the stack local rectAOI, which is filled in below before the camera reads
      // it.
      IntPtr input = (System.IntPtr)pvoid;

      // Each field gets its fallback first and is overwritten only when the increment is non-zero,
      // e.g. slider X 250 with increment 8 gives 31 * 8 = 248.
      rectAOI.s32X = 0;
      if (m_s32IncPosX != 0)
        rectAOI.s32X = SliderPosX.Value / m_s32IncPosX * m_s32IncPosX;

      rectAOI.s32Y = 0;
      if (m_s32IncPosY != 0)
        rectAOI.s32Y = SliderPosY.Value / m_s32IncPosY * m_s32IncPosY;

      rectAOI.s32Width = SliderWidth.Maximum;
      if (m_s32IncSizeX != 0)
        rectAOI.s32Width = SliderWidth.Value / m_s32IncSizeX * m_s32IncSizeX;

      rectAOI.s32Height = SliderHeight.Maximum;
      if (m_s32IncSizeY != 0)
        rectAOI.s32Height = SliderHeight.Value / m_s32IncSizeY * m_s32IncSizeY;

      // Set AOI, AOI data will change after this call
      s32Ret = this.m_device.Get_uEyeObject().AOI((uint)uEye.Defines.AOI.Image_Set_AOI,
                                                  input,
                                                  (uint)sizeof(uEye.IS_RECT));

      // This variant does not stop capture before setting the AOI. Capture is stopped and
      // restarted only on success, inside UpdatePreview.
      if (s32Ret != (int)uEye.Defines.Status.Success)
      {
        listBoxErrorState.Items.Add("Error: Can´t set AOI");
      }
      else
      {
        // update AOI info
        Update_AOI_New();

        // stop/allocmem/start preview
        UpdatePreview();
      }
    }

    /// <summary>
    /// Memory must be reallocated between stop and start so the next capture uses buffers that
    /// match the new image size.
    /// </summary>
    private void UpdatePreview()
    {
      // Stop capture
      Preview_StopCapture();

      // ReallocateImageMemory
      m_device.AllocteImageMemory();

      // Start capture
      Preview_StartCapture();
    }

    /// <summary>
    /// Sends the slider's timeout to the camera. On success it stores the value in
    /// m_CameraParameters.Trigger.s32Timeout. On failure it rebuilds the edit box and slider from
    /// the stored timeout, bounded to each control's range in turn.
    /// </summary>
    private void UpdateTimeout()
    {
      // Set Timeout
      m_s32Ret = this.m_device.Get_uEyeObject().SetTimeout((uint)uEye.Defines.TimeoutMode.Current, Convert.ToUInt32(SliderTriggerTimeout.Value));
      if (m_s32Ret == (int)uEye.Defines.Status.Success)
      {
        m_CameraParameters.Trigger.s32Timeout = SliderTriggerTimeout.Value;
      }
      else
      {
        // The stored timeout is bounded in place: first to the edit range, then to the slider
        // range. The field itself can therefore change on this path.
        CheckRange(ref m_CameraParameters.Trigger.s32Timeout, EditTriggerTimeout.Minimum, EditTriggerTimeout.Maximum);
        EditTriggerTimeout.Value = Convert.ToInt32(m_CameraParameters.Trigger.s32Timeout);

        CheckRange(ref m_CameraParameters.Trigger.s32Timeout, SliderTriggerTimeout.Minimum, SliderTriggerTimeout.Maximum);
        SliderTriggerTimeout.Value = Convert.ToInt32(m_CameraParameters.Trigger.s32Timeout);

        listBoxErrorState.Items.Add("Error: Can´t set timeout");
      }
    }

    /// <summary>
    /// The typed timeout is bounded to the slider range and written to both controls. If bounding
    /// changed the number, assigning it back to the box raises ValueChanged once more. That second
    /// pass finds it in range and calls UpdateTimeout as well.
    /// </summary>
    private void Timeout_NumericBox_ValueChanged(object sender, EventArgs e)
    {
      int s32Value = Convert.ToInt32(EditTriggerTimeout.Value);
      CheckRange(ref s32Value, SliderTriggerTimeout.Minimum, SliderTriggerTimeout.Maximum);
      SliderTriggerTimeout.Value = s32Value;
      EditTriggerTimeout.Value = s32Value;

      UpdateTimeout();
    }


    /// <summary>
    /// Scroll is raised by user input, not when Value is set from code, so the numeric handler
    /// setting the slider does not call back into this method.
    /// </summary>
    private void Slider_Timeout_Scroll(object sender, EventArgs e)
    {
      int s32Value = SliderTriggerTimeout.Value;
      CheckRange(ref s32Value, EditTriggerTimeout.Minimum, EditTriggerTimeout.Maximum);
      EditTriggerTimeout.Value = s32Value;

      UpdateTimeout();
    }

    /// <summary>
    /// Casts sender to RadioButton, which throws if another control type is passed. CheckedChanged
    /// fires for the button being cleared as well as the one being set, and callers act only when
    /// this returns true.
    /// </summary>
    private bool IsRadioButtonChecked(object sender)
    {
      System.Windows.Forms.RadioButton des_rb = (System.Windows.Forms.RadioButton)sender;
      return des_rb.Checked;
    }

    /// <summary>
    /// Switches the trigger delay checkbox, slider, edit box and their labels on or off together.
    /// </summary>
    private void SetTriggerDelayUI(bool bOnOff)
    {
      CheckTriggerDelay.Enabled = bOnOff;
      SliderTriggerdelay.Enabled = bOnOff;
      EditTriggerdelay.Enabled = bOnOff;
      LblTriggerDelay.Enabled = bOnOff;
      LblTriggerDelayMin.Enabled = bOnOff;
      LblTriggerDelayMax.Enabled = bOnOff;
    }

    /// <summary>
    /// Sends the trigger mode to the camera and updates the UI for it. The mode is stored in
    /// m_CameraParameters and the controls are switched whether or not the camera accepted it. The
    /// error line is added only after that. Capture is stopped at the end and is not restarted
    /// here.
    /// </summary>
    private void SetExternalTrigger(int s32TriggerType, string sErrorMessage)
    {
      m_s32Ret = m_device.Get_uEyeObject().SetExternalTrigger(s32TriggerType);
      m_CameraParameters.Trigger.s32ExternalTrigger = s32TriggerType;

      // trigger delay enable/disabled (no for trigger off)
      if (s32TriggerType == (int)uEye.Defines.SetTrigger.Off)
      {
        SetTriggerDelayUI(false);
      }
      else
      {
        SetTriggerDelayUI(true);
      }

      // in hardware trigger mode, the software trigger button is disabled
      if (s32TriggerType == (int)uEye.Defines.SetTrigger.Hi_Lo ||
          s32TriggerType == (int)uEye.Defines.SetTrigger.Lo_Hi)
        Button_Software_Trigger_Preview.Enabled = false;
      else
        Button_Software_Trigger_Preview.Enabled = true;

      // sErrorMessage only names the mode in the error text.
      if (m_s32Ret != (int)uEye.Defines.Status.Success)
        listBoxErrorState.Items.Add("Error: Can´t set external trigger (" + sErrorMessage + ")");

      // stop capture
      Preview_StopCapture();
    }

    /// <summary>
    /// Each of the four radio handlers passes its trigger constant and a readable name to
    /// SetExternalTrigger, and only for the button that became checked.
    /// </summary>
    private void RadioTriggerOff_CheckedChanged(object sender, EventArgs e)
    {
      if (IsRadioButtonChecked(sender))
        SetExternalTrigger((int)uEye.Defines.SetTrigger.Off, "Off");
    }

    private void Software_RadioButton_CheckedChanged(object sender, EventArgs e)
    {
      if (IsRadioButtonChecked(sender))
        SetExternalTrigger((int)uEye.Defines.SetTrigger.Software, "Software");
    }

    private void FallendeFlanke_RadioButton_CheckedChanged(object sender, EventArgs e)
    {
      if (IsRadioButtonChecked(sender))
        SetExternalTrigger((int)uEye.Defines.SetTrigger.Hi_Lo, "Falling edge");
    }

    private void SteigendeFlanke_RadioButton_CheckedChanged(object sender, EventArgs e)
    {
      if (IsRadioButtonChecked(sender))
        SetExternalTrigger((int)uEye.Defines.SetTrigger.Lo_Hi, "Rising edge");
    }

    private void Modus_GroupBox_Enter(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Sends the slider delay when the delay checkbox is ticked and 0 otherwise. On success it
    /// stores SliderTriggerdelay.Value. On failure it restores both controls from the stored delay,
    /// bounded first to the edit range and then to the slider range.
    /// </summary>
    private void UpdateTriggerDelay()
    {
      if (CheckTriggerDelay.Checked)
      {
        m_s32Ret = m_device.Get_uEyeObject().SetTriggerDelay(SliderTriggerdelay.Value);
      }
      else
      {
        m_s32Ret = m_device.Get_uEyeObject().SetTriggerDelay(0);
      }

      if (m_s32Ret == (int)uEye.Defines.Status.Success)
      {
        m_CameraParameters.Trigger.s32TriggerDelay = SliderTriggerdelay.Value;
      }
      else
      {
        CheckRange(ref m_CameraParameters.Trigger.s32TriggerDelay, EditTriggerdelay.Minimum, EditTriggerdelay.Maximum);
        EditTriggerdelay.Value = m_CameraParameters.Trigger.s32TriggerDelay;

        CheckRange(ref m_CameraParameters.Trigger.s32TriggerDelay, SliderTriggerdelay.Minimum, SliderTriggerdelay.Maximum);
        SliderTriggerdelay.Value = m_CameraParameters.Trigger.s32TriggerDelay;

        listBoxErrorState.Items.Add("Error: Can´t set trigger delay");
      }
    }


    /// <summary>
    /// Ticking enables the delay controls and sends the slider value through UpdateTriggerDelay.
    /// Clearing disables them, sends 0, and stores 0 on success. CheckTriggerDelay itself stays
    /// enabled in both cases.
    /// </summary>
    private void Triggerdelay_CheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (CheckTriggerDelay.Checked)
      {
        SliderTriggerdelay.Enabled = true;
        EditTriggerdelay.Enabled = true;
        LblTriggerDelayMax.Enabled = true;
        LblTriggerDelayMin.Enabled = true;
        UpdateTriggerDelay();
      }
      else
      {
        SliderTriggerdelay.Enabled = false;
        EditTriggerdelay.Enabled = false;
        LblTriggerDelayMax.Enabled = false;
        LblTriggerDelayMin.Enabled = false;

        m_s32Ret = m_device.Get_uEyeObject().SetTriggerDelay(0);

        if (m_s32Ret == (int)uEye.Defines.Status.Success)
        {
          m_CameraParameters.Trigger.s32TriggerDelay = 0;
        }
        else
        {
          CheckRange(ref m_CameraParameters.Trigger.s32TriggerDelay, EditTriggerdelay.Minimum, EditTriggerdelay.Maximum);
          EditTriggerdelay.Value = m_CameraParameters.Trigger.s32TriggerDelay;

          CheckRange(ref m_CameraParameters.Trigger.s32TriggerDelay, SliderTriggerdelay.Minimum, SliderTriggerdelay.Maximum);
          SliderTriggerdelay.Value = m_CameraParameters.Trigger.s32TriggerDelay;

          listBoxErrorState.Items.Add("Error: Can´t set trigger delay");
        }
      }
    }

    /// <summary>
    /// Mirrors the slider into the edit box, bounded to the edit range, then sends the delay.
    /// </summary>
    private void Slider_Triggerdelay_Scroll(object sender, EventArgs e)
    {
      int s32Value = SliderTriggerdelay.Value;
      CheckRange(ref s32Value, EditTriggerdelay.Minimum, EditTriggerdelay.Maximum);
      EditTriggerdelay.Value = s32Value;

      UpdateTriggerDelay();
    }

    /// <summary>
    /// Mirrors the edit box into the slider, bounded to the slider range and written back to the
    /// box, then sends the delay.
    /// </summary>
    private void Triggerdelay_NumericBox_ValueChanged(object sender, EventArgs e)
    {
      int s32Value = Convert.ToInt32(EditTriggerdelay.Value);
      CheckRange(ref s32Value, SliderTriggerdelay.Minimum, SliderTriggerdelay.Maximum);
      SliderTriggerdelay.Value = s32Value;
      EditTriggerdelay.Value = s32Value;

      UpdateTriggerDelay();
    }

    private void Eingang_GroupBox_Enter(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Setting the numeric box first raises its ValueChanged when the number differs, and that
    /// handler also calls SetPixelClock. A scroll can therefore reach the camera twice. After a
    /// successful set, frame rate and exposure are refreshed in that order because their limits
    /// depend on the clock.
    /// </summary>
    private void Slider_Pixelclock_Scroll(object sender, EventArgs e)
    {
      NumericUpDown_Pixelclock.Value = Convert.ToDecimal(SliderPixelclock.Value);
      m_s32Ret = m_device.Get_uEyeObject().SetPixelClock(SliderPixelclock.Value);
      if (m_s32Ret == (int)uEye.Defines.Status.Success)
      {
        m_CameraParameters.Timing.s32Pixelclock = SliderPixelclock.Value;
        Update_Framerate();
      	Update_ExposureTime();
      }
      else
      {
        // On failure the slider is reset to the stored clock, bounded to the slider range; the
        // numeric box keeps the rejected value.
        CheckRange(ref m_CameraParameters.Timing.s32Pixelclock, SliderPixelclock.Minimum, SliderPixelclock.Maximum);
      	SliderPixelclock.Value = m_CameraParameters.Timing.s32Pixelclock;
      }
    }

    /// <summary>
    /// Bounds the typed clock first to the stored min and max, then to the slider range, and moves
    /// the slider to that position. The camera is sent the box's own value pc, and pc is what gets
    /// stored on success.
    /// </summary>
    private void NumericUpDown_Pixelclock_ValueChanged(object sender, EventArgs e)
    {
      int s32Value = Convert.ToInt32(NumericUpDown_Pixelclock.Value);

      if (s32Value >= m_CameraParameters.Timing.s32MaxPixelclock)
      {
        s32Value = m_CameraParameters.Timing.s32MaxPixelclock;
      }
      if (s32Value <= m_CameraParameters.Timing.s32MinPixelclock)
      {
        s32Value = m_CameraParameters.Timing.s32MinPixelclock;
      }

      CheckRange(ref s32Value, SliderPixelclock.Minimum, SliderPixelclock.Maximum);

      SliderPixelclock.Value = s32Value;

      int pc = Convert.ToInt32(NumericUpDown_Pixelclock.Value);
      m_s32Ret = m_device.Get_uEyeObject().SetPixelClock(pc);
      if (m_s32Ret == (int)uEye.Defines.Status.Success)
      {
        m_CameraParameters.Timing.s32Pixelclock = pc;
        Update_Framerate();
        Update_ExposureTime();
      }
    }

    /// <summary>
    /// Slider positions are steps of twice m_f64FramerateInterval above m_f64FramerateMin, e.g. min
    /// 1.0 fps, interval 0.5, position 4 gives 1.0 + 4 * 2 * 0.5 = 5.0 fps. The camera reports the
    /// rate it actually applied in m_f64FramerateNew. The slider, numeric box and stored parameter
    /// all follow that applied rate.
    /// </summary>
    private void Slider_Framerate_Scroll(object sender, EventArgs e)
    {
      int s32Value = 0;
      double dFramerate = m_f64FramerateMin + SliderFramerate.Value * 2 * m_f64FramerateInterval;
      m_s32Ret = m_device.Get_uEyeObject().SetFrameRate(dFramerate, ref m_f64FramerateNew);
      if (m_s32Ret == (int)uEye.Defines.Status.Success)
      {
        m_f64FramerateValue = m_f64FramerateNew;
        // Convert.ToInt32 rounds the position to the nearest integer, e.g. an applied 5.2 fps
        // gives (5.2 - 1.0) / 1.0 = 4.2, so position 4.
        s32Value = Convert.ToInt32((m_f64FramerateValue - m_f64FramerateMin) / (m_f64FramerateInterval * 2));
        CheckRange(ref s32Value, SliderFramerate.Minimum, SliderFramerate.Maximum);
        SliderFramerate.Value = s32Value;
        // Setting the numeric box raises its ValueChanged, which calls SetFrameRate again unless
        // m_bInitializeEditTiming is set.
        NumericUpDown_Framerate.Value = Convert.ToDecimal(m_f64FramerateValue);
        m_CameraParameters.Timing.f64Framerate = m_f64FramerateValue;
        Update_ExposureTime();
      }
      else
        listBoxErrorState.Items.Add("Error: Can´t set framerate");
    }

    /// <summary>
    /// Returns at once while m_bInitializeEditTiming is set, so timing fields filled in from code
    /// do not reach the camera.
    /// </summary>
    private void NumericUpDown_Framerate_ValueChanged(object sender, EventArgs e)
    {
      if (m_bInitializeEditTiming) return;

      int s32Value = 0;
      double dFramerateToSet = 0;
      double dFramerateActual = 0;

      dFramerateToSet = Convert.ToDouble(NumericUpDown_Framerate.Value);

      // The typed rate is bounded to m_f64FramerateMin..m_f64FramerateMax before it is used.
      if (dFramerateToSet >= m_f64FramerateMax)
      {
        dFramerateToSet = m_f64FramerateMax;
      }

      if (dFramerateToSet <= m_f64FramerateMin)
      {
        dFramerateToSet = m_f64FramerateMin;
      }

      // Set Slider
      s32Value = Convert.ToInt32(Math.Round((dFramerateToSet - m_f64FramerateMin)
        / (m_f64FramerateInterval * 2)));
      CheckRange(ref s32Value, SliderFramerate.Minimum, SliderFramerate.Maximum);
      SliderFramerate.Value = s32Value;

      m_s32Ret = m_device.Get_uEyeObject().SetFrameRate(dFramerateToSet, ref dFramerateActual);
      if (m_s32Ret == (int)uEye.Defines.Status.Success)
      {
        // On success the requested rate is stored, not the applied rate returned in
        // dFramerateActual.
        m_CameraParameters.Timing.f64Framerate = dFramerateToSet;
        Update_ExposureTime();
      }
    }

    /// <summary>
    /// Maps the slider position to an exposure time with the same step as the frame rate slider:
    /// min + position * interval * 2. At the slider's maximum position the time is taken from the
    /// camera's reported exposure range instead. The camera's read-back value then sets the slider,
    /// the numeric box and the stored exposure.
    /// </summary>
    private unsafe void Slider_Exposure_Scroll(object sender, EventArgs e)
    {
      int s32Value = 0;
      double dExposureTimeNew = 0;
      double val = 0;
      double dExposureInc = 0;
      double realET = 0;
      double exposureTimeValue = m_f64ExposureMin + SliderExposureTime.Value * m_f64ExposureIntervall * 2;

      // Only the last slider position takes this path; all other positions use the linear mapping
      // above.
      if (SliderExposureTime.Value == SliderExposureTime.Maximum)
      {
        // get max exposure time
        void* ptrValue1 = &dExposureTimeNew;
        // The three locals receive the range maximum, minimum and increment. Each is a double,
        // which is why every Exposure call passes 8 bytes.
        IntPtr param_Exp = (System.IntPtr)ptrValue1;

        void* ptrValue2 = &val;
        IntPtr param_Exp_min = (System.IntPtr)ptrValue2;

        void* ptrValue3 = &dExposureInc;
        IntPtr param_Exp_inc = (System.IntPtr)ptrValue3;

        // This test reads m_s32Ret left by whichever camera call ran before this handler. If that
        // status is neither Success nor Not_Supported, the range is not read and val stays 0.
        if (m_s32Ret == (int)uEye.Defines.Status.Success || (int)uEye.Defines.Status.Not_Supported == m_s32Ret)
        {
          m_s32Ret = m_device.Get_uEyeObject().Exposure((uint)uEye.Defines.Exposure.Cmd.Get_Exposure_Range_Max, param_Exp, 8);
          m_s32Ret = m_device.Get_uEyeObject().Exposure((uint)uEye.Defines.Exposure.Cmd.Get_Exposure_Range_Min, param_Exp_min, 8);
          m_s32Ret = m_device.Get_uEyeObject().Exposure((uint)uEye.Defines.Exposure.Cmd.Get_Exposure_Range_Inc, param_Exp_inc, 8);
          val = dExposureTimeNew;

          int s32TriggerMode = m_device.Get_uEyeObject().SetExternalTrigger((int)uEye.Defines.SetTrigger.Get_External_Trigger);
          // Only the sensor PelriMex 128 to 153 in a trigger mode other than off get the
          // frame-period exposure below, and only while long-time exposure is unchecked. Any other
          // case keeps val, which holds the range maximum read just above.
          if (128 <= m_sensorInfo.SensorID && m_sensorInfo.SensorID <= 153 &&
              s32TriggerMode != (int)uEye.Defines.SetTrigger.Off)
      	  {
            double fps = 0;
            m_s32Ret = m_device.Get_uEyeObject().SetFrameRate((uint)uEye.Defines.SetFrameRate.Get, ref fps);
            if (m_s32Ret == (int)uEye.Defines.Status.Success)
            {
              if (false == CheckBox_LongTimeExposure.Checked)
              {
                if (fps > 0)
                {
                  // Worked example at 30 fps with maximum 20 and increment 0.5: 1000 / 30 = 33.33,
                  // minus 20 gives 13.33, i = 26 whole increments, so val = 20 + 26 * 0.5 = 33.0.
                  // The result never exceeds the frame period.
                  val = 1000.0 / fps;
                  val -= dExposureTimeNew;
                  int i = (int)(val / dExposureInc);
                  val = dExposureTimeNew + (i * dExposureInc);
                }
              }
            }
      	  }
        }
        exposureTimeValue = val;
      }

      // set new exposure time
      void* ptrExposure = &exposureTimeValue;
      IntPtr param_SET_EXPOSURE_TIME = (System.IntPtr)ptrExposure;

      void* ptrNewExposure = &realET;
      IntPtr param_NEW_SET_EXPOSURE_TIME = (System.IntPtr)ptrNewExposure;

      // Only the status of the second call, which reads back the applied exposure into realET,
      // decides which branch runs below.
      m_s32Ret = m_device.Get_uEyeObject().Exposure((uint)uEye.Defines.Exposure.Cmd.Set_Exposure, param_SET_EXPOSURE_TIME, 8);
      m_s32Ret = m_device.Get_uEyeObject().Exposure((uint)uEye.Defines.Exposure.Cmd.Get_Exposure_NewExposureValue, param_NEW_SET_EXPOSURE_TIME, 8);
      m_f64ExposureNew = realET;

      if (m_s32Ret == (int)uEye.Defines.Status.Success)
      {
        m_f64ExposureValue = m_f64ExposureNew;
        // The applied exposure is converted back to a slider position with rounding, e.g. min 0.1,
        // interval 0.05, exposure 10.1 gives (10.1 - 0.1) / 0.1 = 100.
        s32Value = Convert.ToInt32(Math.Round((m_f64ExposureValue - m_f64ExposureMin) / (m_f64ExposureIntervall * 2)));

        CheckRange(ref s32Value, SliderExposureTime.Minimum, SliderExposureTime.Maximum);
        SliderExposureTime.Value = s32Value;

        // The value is bounded to the numeric box range before assignment. Setting the box raises
        // its ValueChanged, which sends the exposure again unless m_bInitializeEditTiming is set.
        CheckRange(ref m_f64ExposureValue, NumericUpDown_Exposure.Minimum, NumericUpDown_Exposure.Maximum);
        NumericUpDown_Exposure.Value = (Decimal)m_f64ExposureValue;

        m_CameraParameters.Timing.f64Exposure = m_f64ExposureValue;

      	Update_ExposureTime();
      }
      else
      {
        // On failure the slider is set from the stored exposure time, bounded to the slider's
        // position range and truncated to int.
        CheckRange(ref m_CameraParameters.Timing.f64Exposure, SliderExposureTime.Minimum, SliderExposureTime.Maximum);
        SliderExposureTime.Value = (int)m_CameraParameters.Timing.f64Exposure;

        listBoxErrorState.Items.Add("Error: Can´t set exposure time");
      }
    }

    /// <summary>
    /// Skipped while m_bInitializeEditTiming is set. The typed time is bounded to
    /// m_f64ExposureMin..m_f64ExposureMax, sent to the camera, and the slider is moved to the
    /// matching rounded position. On success the requested time, not dExposureTimeActual, is
    /// stored.
    /// </summary>
    private void NumericUpDown_Exposure_ValueChanged(object sender, EventArgs e)
    {
      if (m_bInitializeEditTiming) return;

      int s32Value = 0;
      double dExposureTimeToSet = 0;
      double dExposureTimeActual = 0;

      dExposureTimeToSet = (double)NumericUpDown_Exposure.Value;

      if (dExposureTimeToSet >= m_f64ExposureMax)
      {
        dExposureTimeToSet = m_f64ExposureMax;
      }

      if (dExposureTimeToSet <= m_f64ExposureMin)
      {
        dExposureTimeToSet = m_f64ExposureMin;
      }

      m_s32Ret = m_device.Get_uEyeObject().SetExposureTime(dExposureTimeToSet, ref dExposureTimeActual);

      // Set Slider
      s32Value = Convert.ToInt32(Math.Round((dExposureTimeToSet - m_f64ExposureMin) / (m_f64ExposureIntervall * 2)));
      CheckRange(ref s32Value, SliderExposureTime.Minimum, SliderExposureTime.Maximum);
      SliderExposureTime.Value = s32Value;

      // Set exposure time
      m_s32Ret = m_device.Get_uEyeObject().SetExposureTime(dExposureTimeToSet, ref dExposureTimeActual);
      if (m_s32Ret == (int)uEye.Defines.Status.Success)
      {
        m_CameraParameters.Timing.f64Exposure = dExposureTimeToSet;
      }
    }

    /// <summary>
    /// Only refreshes exposure settings; the long-time state is also read by Slider_Exposure_Scroll
    /// when the slider is at its maximum.
    /// </summary>
    private void CheckBox_LongTimeExposure_CheckedChanged(object sender, EventArgs e)
    {
      Update_ExposureTime();
    }

    private void Zeiteinstellung_GroupBox_Enter(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Turns user hot pixel correction on or off with a zero pointer and zero size, then refreshes
    /// the hot pixel controls through Update_Hotpixel on success.
    /// </summary>
    private void Hotpixelkorrektur_CheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (Hotpixelkorrektur_CheckBox.Checked)
      {
        m_s32Ret = m_device.Get_uEyeObject().HotPixel((uint)uEye.Defines.HotPixel.Enable_User, (IntPtr)0, 0);
      }
      else
      {
        m_s32Ret = m_device.Get_uEyeObject().HotPixel((uint)uEye.Defines.HotPixel.Disable_User, (IntPtr)0, 0);
      }
      if (m_s32Ret != (int)uEye.Defines.Status.Success)
      {
        listBoxErrorState.Items.Add("Error: Can´t set hotpixel correction");
      }
      else
      {
        Update_Hotpixel();
      }
    }

    /// <summary>
    /// Same pattern as the user correction handler, using the sensor enable and disable commands.
    /// </summary>
    private void Sensor_Hotpixelkorrektur_CheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (Sensor_Hotpixelkorrektur_CheckBox.Checked)
      {
        m_s32Ret = m_device.Get_uEyeObject().HotPixel((uint)uEye.Defines.HotPixel.Enable_Sensor, (IntPtr)0, 0);
      }
      else
      {
        m_s32Ret = m_device.Get_uEyeObject().HotPixel((uint)uEye.Defines.HotPixel.Disable_Sensor, (IntPtr)0, 0);
      }
      if (m_s32Ret != (int)uEye.Defines.Status.Success)
      {
        listBoxErrorState.Items.Add("Error: Can´t set sensor hotpixel correction");
      }
      else
      {
        Update_Hotpixel();
      }
    }

    private void CameraInfo_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Switches every grey world parameter control on or off: sliders, their min and max labels,
    /// title labels and numeric boxes.
    /// </summary>
    private void AutoGreyWorldTools(bool bEnable)
    {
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

    private void AutoKelvinTools(bool bEnable)
    {
      ComboBox_AWB_Kelvin.Enabled = bEnable;
    }

    /// <summary>
    /// True when either mode combo shows one of the two auto texts. string.Compare is
    /// case-sensitive by default, so the text must match exactly.
    /// </summary>
    private bool IsAutoWhiteBalanceEnabled()
    {
      return string.Compare(ComboBox_AWB_Mode_AWB.Text, "Auto (Grey World)") == 0 ||
             string.Compare(ComboBox_AWB_Mode_AWB.Text, "Auto (Kelvin)") == 0 ||
             string.Compare(ComboBox_AWB_Mode_ImageParameter.Text, "Auto (Grey World)") == 0 ||
             string.Compare(ComboBox_AWB_Mode_ImageParameter.Text, "Auto (Kelvin)") == 0;
    }

    /// <summary>
    /// Shared handler for the two AWB mode combos, chosen by the sender's text. Off disables camera
    /// AWB, sensor AWB and the AWB mode. Grey World enables camera AWB with sensor AWB off. Kelvin
    /// turns the camera AWB channel off and enables sensor AWB, then shows the reported Kelvin
    /// preset. Any other text makes no camera calls but still mirrors the selection to the other
    /// combo.
    /// </summary>
    private unsafe void ComboBox_AWB_Mode_SelectedIndexChanged(object sender, EventArgs e)
    {
      uint nAutoControl = 0;
      uint AwbMode = 0;
      uint MultiAWB = 0;

      // The cast throws if the sender is not a ComboBox.
      System.Windows.Forms.ComboBox cbAWB = (System.Windows.Forms.ComboBox)sender;

      if (string.Compare(cbAWB.Text, "Off") == 0)
      {
        // It's a kind of FIX. There is no more red auto mode so switching off wbmode and
        // automatic white balance is the same. No Kelvin Values are supported in this setting...
        m_CameraParameters.Whitebalance.u32Mode = (uint)uEye.Defines.WhiteBalanceMode.Off;
        m_CameraParameters.Whitebalance.u32Type = (uint)uEye.Defines.AutoWBMode.Off;
        AutoKelvinTools(false);
        AutoGreyWorldTools(false);
        double pval1 = 0, pval2 = 0;
        // Both values set to 0 with the Enable and Channel_AWB flags switch the AWB channel off;
        // the Grey World branch passes 1 to switch it on.
        m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((uint)uEye.Defines.AutoParameter.Enable | (uint)uEye.Defines.AutoParameter.Channel_AWB, ref pval1, ref pval2);

        // Sensor AWB
        nAutoControl = (uint)uEye.Defines.AutoFeatures.Sensor_Whitebalance_Disable;
        // The address of the stack local nAutoControl is passed with sizeof(uint); each later
        // AutoParameter call in this method uses the same pattern.
        void* pvoid = &nAutoControl;
        IntPtr input = (System.IntPtr)pvoid;
        m_s32Ret = m_device.Get_uEyeObject().AutoParameter((uint)uEye.Defines.AutoParameter.Set_Auto_Features, input, sizeof(uint));
        if (m_s32Ret != (int)uEye.Defines.Status.Success)
        {
          listBoxErrorState.Items.Add("Error: Can´t set AutoParmeter: enable AWB Kelvin");
        }
        AwbMode = (uint)uEye.Defines.AWB.Cam_Disable;
        void* pvoid1 = &AwbMode;
        IntPtr input1 = (System.IntPtr)pvoid1;
        m_s32Ret = m_device.Get_uEyeObject().AutoParameter((uint)uEye.Defines.AutoParameter.Set_Mode, input1, sizeof(uint));
      }
      else if (string.Compare(cbAWB.Text, "Auto (Grey World)") == 0)
      {
        m_CameraParameters.Whitebalance.u32Mode = (uint)uEye.Defines.WhiteBalanceMode.Enable;

        m_CameraParameters.Whitebalance.u32Type = (uint)uEye.Defines.AutoWBMode.GreyWorld;

        // uEye AWB Grey World
        AutoKelvinTools(false);
        AutoGreyWorldTools(true);

        // Sensor AWB
        nAutoControl = (uint)uEye.Defines.AutoFeatures.Sensor_Whitebalance_Disable;
        void* pvoid = &nAutoControl;
        IntPtr input = (System.IntPtr)pvoid;
        m_s32Ret = m_device.Get_uEyeObject().AutoParameter((uint)uEye.Defines.AutoParameter.Set_Auto_Features, input, sizeof(uint));

        AwbMode = (uint)uEye.Defines.AWB.Cam_Enable;
        void* pvoid1 = &AwbMode;
        IntPtr input1 = (System.IntPtr)pvoid1;
        m_s32Ret = m_device.Get_uEyeObject().AutoParameter((uint)uEye.Defines.AutoParameter.Set_Mode, input1, sizeof(uint));

        double pval1 = 1, pval2 = 0;
        m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((uint)uEye.Defines.AutoParameter.Enable |
                                                              (uint)uEye.Defines.AutoParameter.Channel_AWB,
                                                              ref pval1, ref pval2);
        // Only the last call in this branch is checked; on failure the grey world controls are
        // switched off again.
        if (m_s32Ret != (int)uEye.Defines.Status.Success)
        {
          listBoxErrorState.Items.Add("Error: Can´t set AutoParmeter: enable AWB Grey World");
          AutoGreyWorldTools(false);
        }

        if (CheckBox_AWB_RunOnce.Checked == true)
        {
          // A run-once thread starts only when m_tRunOnce is null, and the run-once checkbox is
          // disabled before it starts.
          if (m_tRunOnce == null)
          {
            CheckBox_AWB_RunOnce.Enabled = false;

            Thread tRunOnce = new Thread(() => RunOnceIsEnabledCallback(null));
            tRunOnce.Start();
          }
        }
      }
      else if (string.Compare(cbAWB.Text, "Auto (Kelvin)") == 0)
      {
        m_CameraParameters.Whitebalance.u32Mode = (uint)uEye.Defines.WhiteBalanceMode.Enable;

        m_CameraParameters.Whitebalance.u32Type = (uint)uEye.Defines.AutoWBMode.Kelvin;

        AutoGreyWorldTools(false);
        AutoKelvinTools(true);

        // Sensor AWB
        double pval1 = 0, pval2 = 0;
        m_s32Ret = m_device.Get_uEyeObject().SetAutoParameter((uint)uEye.Defines.AutoParameter.Enable | (uint)uEye.Defines.AutoParameter.Channel_AWB, ref pval1, ref pval2);

        MultiAWB = (uint)uEye.Defines.AWB.Kelvin_Enable;
        void* pvoid = &MultiAWB;
        IntPtr input = (System.IntPtr)pvoid;
        m_s32Ret = m_device.Get_uEyeObject().AutoParameter((uint)uEye.Defines.AutoParameter.Set_Mode, input, sizeof(uint));

        // uEye AWB Kelvin
        nAutoControl = (uint)uEye.Defines.AutoFeatures.Sensor_Whitebalance_Enable;
        void* pvoid1 = &nAutoControl;
        IntPtr input1 = (System.IntPtr)pvoid1;
        m_s32Ret = m_device.Get_uEyeObject().AutoParameter((uint)uEye.Defines.AutoParameter.Set_Auto_Features, input1, sizeof(uint));

        // This status comes only from the Set_Auto_Features call; on failure the Kelvin combo is
        // switched off again.
        if (m_s32Ret != (int)uEye.Defines.Status.Success)
        {
          listBoxErrorState.Items.Add("Error: Can´t set AutoParmeter: enable AWB Kelvin");
          AutoKelvinTools(false);
        }

        // Kelvin starts at 0, so a failed read stores 0 in
        // m_CameraParameters.Whitebalance.u32Kelvin.
        uint Kelvin = 0;
        void* pvoid2 = &Kelvin;
        IntPtr input2 = (System.IntPtr)pvoid2;
        m_s32Ret = m_device.Get_uEyeObject().AutoParameter((uint)uEye.Defines.AutoParameter.Get_Kelvin_Value, input2, sizeof(uint));
        if (m_s32Ret != (int)uEye.Defines.Status.Success)
        {
          listBoxErrorState.Items.Add("Error: Can´t get AutoParmeter: AWB Kelvin");
        }
        m_CameraParameters.Whitebalance.u32Kelvin = Kelvin;
        // Five preset constants map to combo texts. Any other value leaves
        // ComboBox_AWB_Kelvin.Text unchanged.
        if ((uint)uEye.Defines.AutoWBKelvin.P50_2 == Kelvin)
        {
          ComboBox_AWB_Kelvin.Text = "sRGB D50";
        }
        else if ((uint)uEye.Defines.AutoWBKelvin.P65_1931 == Kelvin)
        {
          ComboBox_AWB_Kelvin.Text = "sRGB D65";
        }
        else if ((uint)uEye.Defines.AutoWBKelvin.PE == Kelvin)
        {
          ComboBox_AWB_Kelvin.Text = "CIE RGB E";
        }
        else if ((uint)uEye.Defines.AutoWBKelvin.ECI_D50 == Kelvin)
        {
          ComboBox_AWB_Kelvin.Text = "ECI RGB D50";
        }
        else if ((uint)uEye.Defines.AutoWBKelvin.P65_2 == Kelvin)
        {
          ComboBox_AWB_Kelvin.Text = "Adobe RGB D65";
        }
        else
        {
        }
        // Unlike the Grey World branch, this branch starts the run-once thread without checking
        // m_tRunOnce.
        if (CheckBox_AWB_RunOnce.Checked == true)
        {
          CheckBox_AWB_RunOnce.Enabled = false;
          Thread tRunOnce = new Thread(() => RunOnceIsEnabledCallback(null));
          tRunOnce.Start();
        }
      }
      else
      {
      }
      // before setting the mode it has to be set with gains and parameters
      if (CheckBox_AWB_RunOnce.Checked == true)
      {
        Update_Gain();
      }
      // The sender is told apart by control Name, so both combos end on the same index. Assigning
      // SelectedIndex raises SelectedIndexChanged only when the index changes. The mirroring
      // therefore stops after one round, and Update_Gain runs in either direction.
      if (cbAWB.Name == "ComboBox_AWB_Mode_ImageParameter")
      {
        ComboBox_AWB_Mode_AWB.SelectedIndex = ComboBox_AWB_Mode_ImageParameter.SelectedIndex;
        Update_Gain();
      }
      if (cbAWB.Name == "ComboBox_AWB_Mode_AWB")
      {
        ComboBox_AWB_Mode_ImageParameter.SelectedIndex = ComboBox_AWB_Mode_AWB.SelectedIndex;
        Update_Gain();
      }
    }


  }
}
