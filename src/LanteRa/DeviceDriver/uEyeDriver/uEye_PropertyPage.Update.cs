/*
 * Reads the camera's current settings through m_device.Get_uEyeObject() and copies them into the
 * property page. Each Update_ method sets the bounds of a slider and its numeric twin, sets their
 * values and the min/max labels, and stores what it read in m_CameraParameters. Most values go
 * through CheckRange before they are assigned to a bounded control, because TrackBar and
 * NumericUpDown throw when Value lies outside Minimum..Maximum. Several methods share m_s32Ret as
 * a scratch return code, and the derived limits are kept in the m_f64Framerate* and m_f64Exposure*
 * fields. The handlers at the end load the page, and the OK handler frees the image buffer before
 * the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanteRa;
using LanteRa.DeviceDriver.uEyeDriver.Properties;

namespace LanteRa.DeviceDriver.uEyeDriver
{
	/// <summary>
	/// Interface uEye Property Page
	/// </summary>
	public partial class uEye_PropertyPage : System.Windows.Forms.Form 
	{
        #region private methods

        // Initialisiert die Colormode Radio Buttons mit den aktuellen Einstellung
		private void Update_ColorMode()
		{
			// The camera's answer to the IS_GET_COLOR_MODE query is read back and mirrored both into the
			// radio buttons and into m_CameraParameters. A value not listed in the switch leaves
			// both untouched, so the previous selection and s32ColorMode stay as they were.
			int uiColorMode = 0;
			uiColorMode = m_device.Get_uEyeObject().SetColorMode((int)uEye.IS_GET_CMD.IS_GET_COLOR_MODE);
      switch (uiColorMode) 
      {
			  // RGB24 packed
			  case 1:
          Color_RGB24_RadioButton.Checked = true;
          // Each case stores the code the camera returned, unchanged, so m_CameraParameters only
          // ever gets a mode that has a radio button here.
          m_CameraParameters.ImageFormat.s32ColorMode = 1;
				  break;
			  // RGB32
			  case 0:
          Color_RGB32_RadioButton.Checked = true;
          m_CameraParameters.ImageFormat.s32ColorMode = 0;
				  break;
			  // Mono 8
			  case 6:
          Mono_Y8_RadioButton.Checked = true;
          m_CameraParameters.ImageFormat.s32ColorMode = 6;
				  break;
        // Mono 16
			  case 28:
          Mono_Y16_RadioButton.Checked = true;
          m_CameraParameters.ImageFormat.s32ColorMode = 28;
				  break;
        // Raw Bayer Color
        case 11: 
          RawBayerY8_RadioButton.Checked = true;
          m_CameraParameters.ImageFormat.s32ColorMode = 11;
          break;
        
        // Raw Bayer Color
        case 27:
          RawBayerY12_RadioButton.Checked = true;
          m_CameraParameters.ImageFormat.s32ColorMode = 27;
          break;
        case 29:
          RawBayerY16_RadioButton.Checked = true;
          m_CameraParameters.ImageFormat.s32ColorMode = 29;
          break;
        // Mono 12
        case 26:
          Mono_Y12_RadioButton.Checked = true;
          m_CameraParameters.ImageFormat.s32ColorMode = 26;
          break;
			}
		}
    /// <summary>
    /// The control is enabled only while IsAutoWhiteBalanceEnabled() returns false, so the manual
    /// colour gain controls are greyed out whenever automatic white balance is reported on.
    /// Update_Gain calls this for each supported channel, so the state follows the white-balance
    /// setting at the moment of the refresh.
    /// </summary>
    private void EnableGainControl(Control ctrl)
    {
      if(IsAutoWhiteBalanceEnabled() == true)
      {
        ctrl.Enabled = false;   
      }
      else
      {
        ctrl.Enabled = true;
      }
    }

    /// <summary>
    /// Applies the white-balance rule to all four red controls: slider, both range labels and
    /// numeric box. The green and blue helpers below do the same for their channels.
    /// </summary>
    private void EnableGainControlUIRed()
    {
      EnableGainControl(SliderRedGain);
      EnableGainControl(LblRedGainMin);
      EnableGainControl(LblRedGainMax);
      EnableGainControl(EditRedGain);
    }
    private void EnableGainControlUIGreen()
    {
      EnableGainControl(SliderGreenGain);
      EnableGainControl(LblGreenGainMin);
      EnableGainControl(LblGreenGainMax);
      EnableGainControl(EditGreenGain);
    }

    private void EnableGainControlUIBlue()
    {
      EnableGainControl(SliderBlueGain);
      EnableGainControl(LblBlueGainMin);
      EnableGainControl(LblBlueGainMax);
      EnableGainControl(EditBlueGain);
    }

    // Initialisiert die Gainregler mit den aktuellen Einstellungen
    private void Update_Gain()
    {
      // Every channel (red, green, blue, master) follows one of two paths. A supported channel
      // gets a fixed 0..100 range, its current hardware gain and a copy in m_CameraParameters. An
      // unsupported channel is reset to its minimum and disabled, and its m_CameraParameters field
      // is left as it was.
      int s32Master = 0;
      int s32Red = 0;
      int s32Green = 0;
      int s32Blue = 0;
      // Nothing is done at all unless GetSensorInfo returns 0. On any other result, every gain
      // control and m_CameraParameters keep their previous state.
      uEye.SENSORINFO f32Sensorinfo = new uEye.SENSORINFO();

      // Capabilities for RGB Gain abfragen
      if(m_device.Get_uEyeObject().GetSensorInfo(ref f32Sensorinfo) == 0)
      {
        // Wenn bRGain = true
        if(f32Sensorinfo.bRGain == true)
        {
          // Setting the controls
          EnableGainControlUIRed();

          // Get current hw gain for red
          s32Red = m_device.Get_uEyeObject().SetHardwareGain((int)uEye.IS_GET_CMD.IS_GET_RED_GAIN, -1, -1, -1);
          SliderRedGain.Minimum = 0;
          SliderRedGain.Maximum = 100;
          // The gain is checked against the slider bounds set just above, because TrackBar.Value
          // throws outside Minimum..Maximum. The same adjusted s32Red is what goes into
          // s32RedGain.
          CheckRange(ref s32Red, SliderRedGain.Minimum, SliderRedGain.Maximum);
          SliderRedGain.Value = s32Red;
          m_CameraParameters.ScalarProperty.s32RedGain = s32Red;
          LblRedGainMin.Text = System.Convert.ToString(SliderRedGain.Minimum);
          LblRedGainMax.Text = System.Convert.ToString(SliderRedGain.Maximum);

          // The numeric box gets its own identical 0..100 bounds and its own check, so the slider
          // and the box show the same value.
          EditRedGain.Minimum = 0;
          EditRedGain.Maximum = 100;
          CheckRange(ref s32Red, EditRedGain.Minimum, EditRedGain.Maximum);
          EditRedGain.Value   = s32Red;
        }
        else
        {
          // Setting the controls
          SliderRedGain.Value = SliderRedGain.Minimum;
          // The values are reset to their minimum before the controls are disabled, so an
          // unsupported channel shows its lowest setting rather than a stale one. s32RedGain is
          // not touched on this path.
          EditRedGain.Value = EditRedGain.Minimum;
          SliderRedGain.Enabled = false;
          LblRedGainMin.Enabled = false;
          LblRedGainMax.Enabled = false;
          EditRedGain.Enabled = false;
        }

        // Wenn bGGain = true
        if(f32Sensorinfo.bGGain == true)
        {
          // Setting the Controls Is AutoWB
          EnableGainControlUIGreen();

          // Get current hw gain for green
          s32Green = m_device.Get_uEyeObject().SetHardwareGain((int)uEye.IS_GET_CMD.IS_GET_GREEN_GAIN, -1, -1, -1);
          SliderGreenGain.Minimum = 0;
          SliderGreenGain.Maximum = 100;
          CheckRange(ref s32Green, SliderGreenGain.Minimum, SliderGreenGain.Maximum);
          SliderGreenGain.Value = s32Green;
          m_CameraParameters.ScalarProperty.s32GreenGain = s32Green;
          LblGreenGainMin.Text = System.Convert.ToString(SliderGreenGain.Minimum);
          LblGreenGainMax.Text = System.Convert.ToString(SliderGreenGain.Maximum);

          EditGreenGain.Minimum = 0;
          EditGreenGain.Maximum = 100;
          CheckRange(ref s32Green, EditGreenGain.Minimum, EditGreenGain.Maximum);
          EditGreenGain.Value = s32Green;
        }
        else
        {
          // Setting the controls
          SliderGreenGain.Value = SliderGreenGain.Minimum;
          // Same reset-then-disable order as the red channel. s32GreenGain keeps whatever value it
          // had.
          EditGreenGain.Value   = EditGreenGain.Minimum;
          SliderGreenGain.Enabled = false;
          LblGreenGainMin.Enabled = false;
          LblGreenGainMax.Enabled = false;
          EditGreenGain.Enabled = false;
        }

        // Wenn bBGain = true
        if(f32Sensorinfo.bBGain == true)
        {
          // Setting the Controls
          EnableGainControlUIBlue();

          // Get current hw gain for blue
          s32Blue = m_device.Get_uEyeObject().SetHardwareGain((int)uEye.IS_GET_CMD.IS_GET_BLUE_GAIN, -1, -1, -1);
          SliderBlueGain.Minimum = 0;
          SliderBlueGain.Maximum = 100;
          CheckRange(ref s32Blue, SliderBlueGain.Minimum, SliderBlueGain.Maximum);
          SliderBlueGain.Value = s32Blue;
          m_CameraParameters.ScalarProperty.s32BlueGain = s32Blue;
          LblBlueGainMin.Text = System.Convert.ToString(SliderBlueGain.Minimum);
          LblBlueGainMax.Text = System.Convert.ToString(SliderBlueGain.Maximum);

          EditBlueGain.Minimum = 0;
          EditBlueGain.Maximum = 100;
          CheckRange(ref s32Blue, EditBlueGain.Minimum, EditBlueGain.Maximum);
          EditBlueGain.Value = s32Blue;
        }
        else
        {
          // Setting the controls
          SliderBlueGain.Value = SliderBlueGain.Minimum;
          // Same as the other colour channels: the controls are reset, then disabled, and
          // s32BlueGain stays unchanged.
          EditBlueGain.Value = EditBlueGain.Minimum;
          SliderBlueGain.Enabled = false;
          LblBlueGainMin.Enabled = false;
          LblBlueGainMax.Enabled = false;
          EditBlueGain.Enabled = false;
        }

        // Hardware Gain Controls Master only
        if(f32Sensorinfo.bMasterGain == true)
        {
          // Setting the Controls
          SliderMasterGain.Enabled = true;
          // Unlike the colour channels, the master gain controls are enabled directly here,
          // without the auto-white-balance check that EnableGainControl applies.
          LblMasterGainMin.Enabled = true;
          LblMasterGainMax.Enabled = true;
          EditMasterGain.Enabled = true;

          // Get current hw gain for maseter
				  s32Master = m_device.Get_uEyeObject().SetHardwareGain((int)uEye.IS_GET_CMD.IS_GET_MASTER_GAIN, -1, -1, -1);
          // Survey innitial value und set limits for StaticCtrl 
          SliderMasterGain.Minimum = 0;
          SliderMasterGain.Maximum = 100;
          CheckRange(ref s32Master, SliderMasterGain.Minimum, SliderMasterGain.Maximum);
          SliderMasterGain.Value = s32Master;
          // s32MasterGain receives the value after the check, so it matches what the slider shows.
          m_CameraParameters.ScalarProperty.s32MasterGain = s32Master;
          LblMasterGainMin.Text = System.Convert.ToString(SliderMasterGain.Minimum);
          LblMasterGainMax.Text = System.Convert.ToString(SliderMasterGain.Maximum);

          // Setting SpinCtrl
          EditMasterGain.Minimum = 0;
          EditMasterGain.Maximum = 100;
          CheckRange(ref s32Master, EditMasterGain.Minimum, EditMasterGain.Maximum);
          EditMasterGain.Value = s32Master;
        }
        else
        {
          // Setting the controls
          SliderMasterGain.Value = SliderMasterGain.Minimum;
          EditMasterGain.Value   = EditMasterGain.Minimum;
          SliderMasterGain.Enabled = false;
          LblMasterGainMin.Enabled = false;
          LblMasterGainMax.Enabled = false;
          EditMasterGain.Enabled = false;
        }
      }
    }

    private void Update_PixelClock()
    {

      // The cast throws InvalidCastException if the property registered under "PixelClock" has
      // another type.
      var pixelclock = ((Properties.uEyeProperties.PixelClock)Properties.uEyeProperties.GetProperty(m_device, "PixelClock"));

      // range() is called before get() and the index queries. Its result is not used by this
      // method.
      pixelclock.range();

      var pixelclock_now = (int)pixelclock.get();
      var pixelclock_num = pixelclock.num();

      // initiate pixelclock ScrollBar
      Slider_Pixelclock.Minimum = 0;
      // The slider works in index space rather than in MHz. With num() = 5 available clocks it
      // spans 0..4, and index() places it on the current clock.
      Slider_Pixelclock.Maximum = (int)pixelclock_num - 1;
      Slider_Pixelclock.Value = pixelclock.index();

      //*** initiate pixelclock DomainUpDown
      DomainUpDown_Pixelclock.SelectedIndex = -1;
      DomainUpDown_Pixelclock.Items.Clear();
      foreach (var clock in pixelclock.rclocks()) {
        DomainUpDown_Pixelclock.Items.Add(clock);
      }
      DomainUpDown_Pixelclock.Text = pixelclock_now.ToString();
      DomainUpDown_Pixelclock.SelectedIndex = pixelclock.rindex();

      // initiate pixelclock range label
      LblPixelclockMin.Text = Convert.ToString(m_CameraParameters.Timing.s32MinPixelclock) + " MHz";
      LblPixelclockMax.Text = Convert.ToString(m_CameraParameters.Timing.s32MaxPixelclock) + " MHz";

      // update Pixelclock configuration
      Update_PixelClockConfiguration();
    }

    private void Update_PixelClockSlider()
    {

    }
    private void Update_PixelClockConfiguration()
    {
      // range()[0] and range()[1] go into the min and max Timing fields, and get() goes into
      // s32Pixelclock; each is truncated to int. range() is queried once per bound.
      var pixelclock = ((Properties.uEyeProperties.PixelClock)Properties.uEyeProperties.GetProperty(m_device, "PixelClock"));
      // Update Camera parameters
      m_CameraParameters.Timing.s32MinPixelclock = (int)(pixelclock.range()[0]);
      m_CameraParameters.Timing.s32MaxPixelclock = (int)(pixelclock.range()[1]);
      m_CameraParameters.Timing.s32Pixelclock = (int)pixelclock.get();
    }

    // Liest die Einstellungen aus der Kamera zur Framerate aus. Schreibt sie in die Kameraoberfläche.
    private void Update_Framerate()
    {

      double f64MinFrameTime = 0;
      double f64MaxFrameTime = 0;
      double f64frameTimeIntervall = 0;
      double f64ActFramerate = 0;

      int sliderValue = 0;
      int iMaxFramerateSlider;

      // UEye funktion aufrufen
      m_s32Ret = m_device.Get_uEyeObject().GetFrameTimeRange(ref f64MinFrameTime, ref f64MaxFrameTime, ref f64frameTimeIntervall);
      // Frame-time limits are turned into frame-rate limits by taking their reciprocals: the
      // longest frame time gives the lowest rate and the shortest gives the highest. If
      // GetFrameTimeRange returns non-zero, neither the controls nor m_CameraParameters change.
      if (m_s32Ret == 0)
      {
        // Framerate berechnen
        m_f64FramerateMin      =  1 / f64MaxFrameTime;        
        m_f64FramerateMax      =  1 / f64MinFrameTime;       
        // The interval is the rate step at the fast end of the range. With a minimum frame time of
        // 0.01 and an increment of 0.001, it is 100 - 1/0.011 ≈ 9.09 fps. Because 1/t is not
        // linear, the steps at the slow end are smaller than this.
        m_f64FramerateInterval = (1 / f64MinFrameTime) - (1 / (f64MinFrameTime + f64frameTimeIntervall));

        // set the maximum for the Slider 
        iMaxFramerateSlider = (int)((m_f64FramerateMax-m_f64FramerateMin)/(m_f64FramerateInterval*2.0));


        //// StaticCtrl und Trackbar werden initialisiert  
        SliderFramerate.Minimum = 0;
        // Each slider step covers two rate intervals, and the (int) cast truncates. For rates
        // 1..100 with an interval of 9.09, the maximum is 99 / 18.18 ≈ 5.44, which becomes 5.
        SliderFramerate.Maximum = iMaxFramerateSlider;
        NumericUpDown_Framerate.Minimum = Convert.ToDecimal(m_f64FramerateMin);
        NumericUpDown_Framerate.Maximum = Convert.ToDecimal(m_f64FramerateMax);

        m_CameraParameters.Timing.f64MinFramerate = m_f64FramerateMin;
        m_CameraParameters.Timing.f64MaxFramerate = m_f64FramerateMax;

        // Aktuellen Wert auslesen
				m_device.Get_uEyeObject().SetFrameRate((double)uEye.IS_GET_CMD.IS_GET_FRAMERATE, ref f64ActFramerate);
        
        // The current rate uses the same mapping from the minimum: 50 fps gives 49 / 18.18 ≈ 2.69,
        // truncated to 2. The slider is only a coarse position; NumericUpDown_Framerate carries
        // the finer value.
        sliderValue = (int)((f64ActFramerate - m_f64FramerateMin)/(m_f64FramerateInterval*2.0));
        CheckRange(ref sliderValue, SliderFramerate.Minimum, SliderFramerate.Maximum);
        SliderFramerate.Value = sliderValue;

        // The rate is checked against the decimal bounds made from the double limits. The checked
        // value is what is stored in f64Framerate.
        CheckRange(ref f64ActFramerate, NumericUpDown_Framerate.Minimum, NumericUpDown_Framerate.Maximum);
        NumericUpDown_Framerate.Value = Convert.ToDecimal(f64ActFramerate);
        m_CameraParameters.Timing.f64Framerate = f64ActFramerate;

        // The format 0.## shows at most two decimals. A minimum of 1 prints as "1 fps" and 9.0909
        // would print as "9.09 fps".
        LblFramerateMin.Text = string.Format("{0:0.##} fps", m_f64FramerateMin);
        LblFramerateMax.Text = string.Format("{0:0.##} fps", m_f64FramerateMax);
      }
    }

    // Liest die Einstellungen aus der Kamera zur ExposureTime aus. Schreibt sie in die Kameraoberfläche.
    private unsafe void Update_ExposureTime()
    {
      // UEye Parameter für Min, Max, Intervall und Isttwert 
      double f64ExposureMin = 0;
      // Min, max and increment set both the slider mapping and the numeric bounds. On success they
      // are also kept in m_f64ExposureMin, m_f64ExposureMax and m_f64ExposureIntervall.
      double f64ExposureMax = 0;
      double f64ExposureIncrement = 0;
      double f64ExposureActValue = 0;

      // Slider- und Spin-Init. Variable
      int iMaxExposureTimeSlider = 0;
      int iNowExposureTimeSlider = 0;

      // uEye Rückgabewert an die Funktion übergeben
      IntPtr IpExposureMin = (IntPtr)(&f64ExposureMin);
      // Each IntPtr is the address of a stack local declared above, which is why the method is
      // unsafe. Exposure(n, ptr, 8) writes directly into that double, and 8 is the size of one
      // double.
      IntPtr IpExposureMax = (IntPtr)(&f64ExposureMax);
      IntPtr IpExposureIncrement = (IntPtr)(&f64ExposureIncrement);
      IntPtr IpExposureActValue = (IntPtr)(&f64ExposureActValue);

      // The external trigger state is read here for the long-exposure checkbox and read again
      // after the range query.
      int IsExternTrigger = m_device.Get_uEyeObject().SetExternalTrigger((int)uEye.IS_GET_CMD.IS_GET_EXTERNALTRIGGER);


      // CheckBox_LongTimeExposure is enabled by any one of three routes. The device reports
      // long-exposure support; or the sensor ID is in 128..153 with the external trigger non-zero;
      // or Exposure command 1 returns 0 with bit value 4 set in the capability word. If none
      // applies, it stays disabled.
      if (m_device.IsLongExposureSupported())
      {
        CheckBox_LongTimeExposure.Enabled = true;
      }
      else
      {
        CheckBox_LongTimeExposure.Enabled = false;
        if ((m_sensorInfo.SensorID >= 128) && (m_sensorInfo.SensorID <= 153) && (IsExternTrigger != 0))
        {
          CheckBox_LongTimeExposure.Enabled = true;
        }
        else
        {
          uint u32CapExposureLongExp = 0;
          IntPtr IpCapExposureLongExp = (IntPtr)(&u32CapExposureLongExp);
					m_s32Ret = m_device.Get_uEyeObject().Exposure(1, IpCapExposureLongExp, 4);
          if ((m_s32Ret == 0) && ((u32CapExposureLongExp & 4) != 0))
          {
            CheckBox_LongTimeExposure.Enabled = true;
          }
        }
      }
      uint u32Command = 0;
      IntPtr IpCommand = (IntPtr)(&u32Command);

      // Min, max and increment are queried only when this call returns 0 or 155. Any other return
      // leaves them at 0 and m_s32Ret non-zero, which leads to the branch below that disables the
      // exposure controls.
      m_s32Ret = m_device.Get_uEyeObject().Exposure(17, IpCommand, 4);
      
      if (m_s32Ret == 0 || (155 == m_s32Ret))
      {
        // Wert vom Min-,Maxslider und aktuellen Wert holen
        m_s32Ret = m_device.Get_uEyeObject().Exposure(3, IpExposureMin, 8);
        // m_s32Ret is overwritten by each call. The success test further down therefore reflects
        // only the last call made: the increment query, or the frame-rate read in the multi-frame
        // branch.
        m_s32Ret = m_device.Get_uEyeObject().Exposure(4, IpExposureMax, 8);
        m_s32Ret = m_device.Get_uEyeObject().Exposure(5, IpExposureIncrement, 8);

        int IsExternTrigger2 = m_device.Get_uEyeObject().SetExternalTrigger((int)uEye.IS_GET_CMD.IS_GET_EXTERNALTRIGGER);

        // For sensors with multiple frame exposure, exposure time is multiplied by inner frame rate.
        // The total frame time is therefore higher than the exposure time. Therefore, the maximum possible exposure time is limited by frame time-exposure.
        // The theoretical exposure time straive will in this case be lowered with counter trigger.
        if (((m_sensorInfo.SensorID >= 128) && (m_sensorInfo.SensorID <= 153)) && (IsExternTrigger2 != 0))
        {
          // The inner rate comes from the GET form of SetFrameRate. If that call returns non-zero,
          // m_s32Ret carries it into the success test and the controls are disabled.
          double f64FrameInnerRate = 0;
					m_s32Ret = m_device.Get_uEyeObject().SetFrameRate((double)uEye.IS_GET_CMD.IS_GET_FRAMERATE, ref f64FrameInnerRate);
          if (m_s32Ret == 0)
          {
            if ((!CheckBox_LongTimeExposure.Checked) && (f64FrameInnerRate > 0.0))
            {
              // ensure that frame time is at least the minimum exposure longer than exposure
              f64ExposureMax = 1000.0 / f64FrameInnerRate;
              // The cap applies only while the long-exposure box is unchecked and the rate is
              // positive; the positive check also guards the division. Example with min 1,
              // increment 0.5 and rate 30: 1000/30 - 1 = 32.33, n = (int)(32.33 / 0.5) = 64, so
              // f64ExposureMax = 1 + 64 * 0.5 = 33, which lies on the increment grid.
              f64ExposureMax -= f64ExposureMin;

              // allow exposure times of integral multiple of ExposureIncrement
              int n = (int)(f64ExposureMax / f64ExposureIncrement);
              f64ExposureMax = f64ExposureMin + (n * f64ExposureIncrement);
            }
          }
        }
      }

      // Success needs m_s32Ret to be 0 and a positive increment. The increment test also prevents
      // dividing by zero in the slider mapping.
      if ((m_s32Ret == 0) && (f64ExposureIncrement > 0.0))
      {
        // Alle 3 Werte wurden erfolgreich gelesen
        // Werte Slideraten-Berechnung holen
        m_f64ExposureMin = f64ExposureMin;
        m_f64ExposureMax = f64ExposureMax;
        m_f64ExposureIntervall = f64ExposureIncrement;

        // Convert.ToInt32 rounds to the nearest integer, whereas the framerate cast truncates.
        // With min 0.1, max 10.1 and increment 0.1 this gives 10 / 0.2 = 50 steps, each spanning
        // two increments.
        iMaxExposureTimeSlider = System.Convert.ToInt32((f64ExposureMax - f64ExposureMin) / (f64ExposureIncrement * 2.0));

        // StaticCtrl und Trackbar werden initialisiert
        SliderExposureTime.Minimum = 0;
        SliderExposureTime.Maximum = iMaxExposureTimeSlider;

        NumericUpDown_Exposure.Minimum = Convert.ToDecimal(f64ExposureMin);
        NumericUpDown_Exposure.Maximum = Convert.ToDecimal(f64ExposureMax);

        // aktuellen Wert auslesen
        m_s32Ret = m_device.Get_uEyeObject().Exposure(7, IpExposureActValue, 8);
        // The current exposure is mapped the same way: 2.5 ms with min 0.1 and increment 0.1 gives
        // 2.4 / 0.2 = 12.
        iNowExposureTimeSlider = System.Convert.ToInt32((f64ExposureActValue - f64ExposureMin) / (f64ExposureIncrement * 2.0));
        CheckRange(ref iNowExposureTimeSlider, SliderExposureTime.Minimum, SliderExposureTime.Maximum);
        SliderExposureTime.Value = iNowExposureTimeSlider;

        CheckRange(ref f64ExposureActValue, NumericUpDown_Exposure.Minimum, NumericUpDown_Exposure.Maximum);
        NumericUpDown_Exposure.Value = Convert.ToDecimal(f64ExposureActValue);

        // Unlike the pixel-clock labels, these use the freshly read limits, including the capped
        // maximum.
        LblExposureTimeMin.Text = string.Format("{0:0.##} ms", f64ExposureMin);
        LblExposureTimeMax.Text = string.Format("{0:0.##} ms", f64ExposureMax);

        // m_CameraParameters receives the current, min and max exposure only on success. After a
        // failed read these fields keep their earlier values.
        m_CameraParameters.Timing.f64Exposure    = f64ExposureActValue;
        m_CameraParameters.Timing.f64MinExposure = f64ExposureMin;
        m_CameraParameters.Timing.f64MaxExposure = f64ExposureMax;
      }
      else
      {
        // Sind die Werte nicht lesbar, werden die Belichtungsregler deaktiviert
        SliderExposureTime.Enabled = false;
        // Only the slider and the numeric box are disabled. The labels and the long-exposure
        // checkbox keep their state.
        NumericUpDown_Exposure.Enabled = false;
      }
    }
    private unsafe void Update_Hotpixel()
    {
      // Unlike the other Update_ methods, this one also writes to the camera. After
      // HotPixel(0x8000) fills nState, the two checkboxes decide which HotPixel command is sent
      // for camera correction and for sensor correction. If the first call fails, no command is
      // sent.
      int nState = 0;
      IntPtr IpHotpixelState = (IntPtr)(&nState);
      m_s32Ret = m_device.Get_uEyeObject().HotPixel(0x8000, IpHotpixelState, 4);

      if (m_s32Ret == 0)
      {
        // Camera Hotpixelkorrektur ein/ausschalten
        if (Hotpixelkorrektur_CheckBox.Checked)
        {
          m_s32Ret = m_device.Get_uEyeObject().HotPixel(2, (IntPtr)0, 0);
        }
        else
        {
          m_s32Ret = m_device.Get_uEyeObject().HotPixel(0, (IntPtr)0, 0);
        }
        // Sensor Hotpixelkorrektur ein/ausschalten
        if (Sensor_Hotpixelkorrektur_CheckBox.Checked)
        {
          m_s32Ret = m_device.Get_uEyeObject().HotPixel(1, (IntPtr)0, 0);
        }
        else
        {
          m_s32Ret = m_device.Get_uEyeObject().HotPixel(8, (IntPtr)0, 0);
        }

        // nState is the value read before the commands above, so s32HotpixelMode does not include
        // the changes that were just sent.
        m_CameraParameters.Correction.s32HotpixelMode = nState;
      }
    }
    private void Update_TimeoutAndTrigger()
    {
      // Triggerdelay
      SliderTriggerdelay.Minimum = m_device.Get_uEyeObject().SetTriggerDelay((int)uEye.IS_GET_CMD.IS_GET_MIN_TRIGGER_DELAY);
      // The slider bounds come straight from the driver's min and max queries, and the current
      // delay is checked against them. The slider value is then checked again against
      // EditTriggerdelay's own bounds, which this method does not set.
      SliderTriggerdelay.Maximum = m_device.Get_uEyeObject().SetTriggerDelay((int)uEye.IS_GET_CMD.IS_GET_MAX_TRIGGER_DELAY);
      int s32TriggerDelay = 0;
      s32TriggerDelay = m_device.Get_uEyeObject().SetTriggerDelay((int)uEye.IS_GET_CMD.IS_GET_TRIGGER_DELAY);
      CheckRange(ref s32TriggerDelay, SliderTriggerdelay.Minimum, SliderTriggerdelay.Maximum);
      SliderTriggerdelay.Value = s32TriggerDelay;
      int temp = SliderTriggerdelay.Value;
      CheckRange(ref temp, EditTriggerdelay.Minimum, EditTriggerdelay.Maximum);
      EditTriggerdelay.Value = temp;
      LblTriggerDelayMin.Text = Convert.ToString(SliderTriggerdelay.Minimum) + " µs";
      // Integer division keeps the seconds part whole: a maximum of 2500000 µs reads "2500000 µs
      // (2 s)".
      LblTriggerDelayMax.Text = Convert.ToString(SliderTriggerdelay.Maximum) + " µs (" + Convert.ToString(SliderTriggerdelay.Maximum / 1000000) + " s)";

      // Timeout 

      uint u32TriggerTimeout = 0;
			m_s32Ret = m_device.Get_uEyeObject().GetTimeout(0, ref u32TriggerTimeout);
      if (m_s32Ret == 0)
      {
        // The timeout is checked against one tenth of the control bounds and then multiplied by
        // 10, so the controls work in units ten times finer than the driver value; a driver value
        // of 500 becomes 5000. The bounds used are those the controls had on entry, before the new
        // range is assigned below.
        CheckRange(ref u32TriggerTimeout, SliderTriggerTimeout.Minimum / 10, SliderTriggerTimeout.Maximum / 10);
        SliderTriggerTimeout.Value = Convert.ToInt32(u32TriggerTimeout * 10);
        CheckRange(ref u32TriggerTimeout, Convert.ToDecimal(EditTriggerTimeout.Minimum / 10), Convert.ToDecimal(EditTriggerTimeout.Maximum / 10));
        EditTriggerTimeout.Value = Convert.ToInt32(u32TriggerTimeout * 10);

        // Anzeige update
        SliderTriggerTimeout.Minimum = 100;
        // From here on, the slider range is fixed at 100..3600000. The label also shows the
        // maximum in minutes: 3600000 / 60000 = 60.
        SliderTriggerTimeout.Maximum = 3600000;

        LblTriggerTimeoutMin.Text = Convert.ToString(SliderTriggerTimeout.Minimum) + " ms";
        LblTriggerTimeoutMax.Text = Convert.ToString(SliderTriggerTimeout.Maximum) + " ms (" + Convert.ToString(SliderTriggerTimeout.Maximum / 60000) + " min)";
      }
      else
      {
        // On failure, the timeout controls keep their previous state and only a line is added to
        // the error list.
        listBoxErrorState.Items.Add("Error: Can´t get timeout");
      }
    }
    private void Update_Subsampling()
    {
      // A single GET query returns one bit mask that covers both directions; each direction is
      // decoded from its own set of bits. Each chain tests its bits in ascending factor order (2,
      // 3, 4, 5, 6, 8, 16), the first match wins, and 1x is used when no bit matches. For example,
      // temp = 6 gives 2x horizontal and 4x vertical; temp = 40 gives 3x horizontal; temp = 0
      // gives 1x in both directions.
      int temp = 0;
      // horizontale Subsampling setzen
      temp = m_device.Get_uEyeObject().SetSubSampling((int)uEye.IS_GET_CMD.IS_GET_SUBSAMPLING);
      if ((temp & 2) != 0)
      {
        ComboHorizontalSubsampling.Text = "2x";
        m_CameraParameters.Size.s32Subsampling_Horizontal = 2;
      }
      else if ((temp & 32) != 0)
      {
        ComboHorizontalSubsampling.Text = "3x";
        m_CameraParameters.Size.s32Subsampling_Horizontal = 3;
      }
      else if ((temp & 8) != 0)
      {
        ComboHorizontalSubsampling.Text = "4x";
        m_CameraParameters.Size.s32Subsampling_Horizontal = 4;
      }
      else if ((temp & 128) != 0)
      {
        ComboHorizontalSubsampling.Text = "5x";
        m_CameraParameters.Size.s32Subsampling_Horizontal = 5;
      }
      else if ((temp & 512) != 0)
      {
        ComboHorizontalSubsampling.Text = "6x";
        m_CameraParameters.Size.s32Subsampling_Horizontal = 6;
      }
      else if ((temp & 2048) != 0)
      {
        ComboHorizontalSubsampling.Text = "8x";
        m_CameraParameters.Size.s32Subsampling_Horizontal = 8;
      }
      else if ((temp & 8192) != 0)
      {
        ComboHorizontalSubsampling.Text = "16x";
        m_CameraParameters.Size.s32Subsampling_Horizontal = 16;
      }
      else
      {
        ComboHorizontalSubsampling.Text = "1x";
        m_CameraParameters.Size.s32Subsampling_Horizontal = 1;
      }

      // Vertikale Subsampling setzen
      if ((temp & 1) != 0)
      {
        ComboVertikalSubsampling.Text = "2x";
        m_CameraParameters.Size.s32Subsampling_Vertikal = 2;
      }
      else if ((temp & 16) != 0)
      {
        ComboVertikalSubsampling.Text = "3x";
        m_CameraParameters.Size.s32Subsampling_Vertikal = 3;
      }
      else if ((temp & 4) != 0)
      {
        ComboVertikalSubsampling.Text = "4x";
        m_CameraParameters.Size.s32Subsampling_Vertikal = 4;
      }
      else if ((temp & 64) != 0)
      {
        ComboVertikalSubsampling.Text = "5x";
        m_CameraParameters.Size.s32Subsampling_Vertikal = 5;
      }
      else if ((temp & 256) != 0)
      {
        ComboVertikalSubsampling.Text = "6x";
        m_CameraParameters.Size.s32Subsampling_Vertikal = 6;
      }
      else if ((temp & 1024) != 0)
      {
        ComboVertikalSubsampling.Text = "8x";
        m_CameraParameters.Size.s32Subsampling_Vertikal = 8;
      }
      else if ((temp & 4096) != 0)
      {
        ComboVertikalSubsampling.Text = "16x";
        m_CameraParameters.Size.s32Subsampling_Vertikal = 16;
      }
      else
      {
        ComboVertikalSubsampling.Text = "1x";
        m_CameraParameters.Size.s32Subsampling_Vertikal = 1;
      }
    }
    private void Update_Binning()
    {
      // Uses the same bit-to-factor mapping and first-match order as Update_Subsampling. It also
      // stores the raw mask in s32Binning_Mode before decoding, so that field keeps every bit the
      // camera reported.
      int temp = 0;

      // horizontales und vertikales Binning setzen
      temp = m_device.Get_uEyeObject().SetBinning((int)uEye.IS_GET_CMD.IS_GET_BINNING);

      // Binningmodus auslesen
      m_CameraParameters.Size.s32Binning_Mode = temp;


      // Horizontalesa Binning
      if ((temp & 2) != 0)
      {
        ComboHorizontalBinning.Text = "2x";
        m_CameraParameters.Size.s32Binning_Horizontal = 2;
      }
      else if ((temp & 32) != 0)
      {
        ComboHorizontalBinning.Text = "3x";
        m_CameraParameters.Size.s32Binning_Horizontal = 3;
      }
      else if ((temp & 8) != 0)
      {
        ComboHorizontalBinning.Text = "4x";
        m_CameraParameters.Size.s32Binning_Horizontal = 4;
      }
      else if ((temp & 128) != 0)
      {
        ComboHorizontalBinning.Text = "5x";
        m_CameraParameters.Size.s32Binning_Horizontal = 5;
      }
      else if ((temp & 512) != 0)
      {
        ComboHorizontalBinning.Text = "6x";
        m_CameraParameters.Size.s32Binning_Horizontal = 6;
      }
      else if ((temp & 2048) != 0)
      {
        ComboHorizontalBinning.Text = "8x";
        m_CameraParameters.Size.s32Binning_Horizontal = 8;
      }
      else if ((temp & 8192) != 0)
      {
        ComboHorizontalBinning.Text = "16x";
        m_CameraParameters.Size.s32Binning_Horizontal = 16;
      }
      else
      {
        ComboHorizontalBinning.Text = "1x";
        m_CameraParameters.Size.s32Binning_Horizontal = 1;
      }

      // Vertikaler Binning setzen
      if ((temp & 1) != 0)
      {
        ComboVerticalBinning.Text = "2x";
        m_CameraParameters.Size.s32Binning_Vertikal = 2;
      }
      else if ((temp & 16) != 0)
      {
        ComboVerticalBinning.Text = "3x";
        m_CameraParameters.Size.s32Binning_Vertikal = 3;
      }
      else if ((temp & 4) != 0)
      {
        ComboVerticalBinning.Text = "4x";
        m_CameraParameters.Size.s32Binning_Vertikal = 4;
      }
      else if ((temp & 64) != 0)
      {
        ComboVerticalBinning.Text = "5x";
        m_CameraParameters.Size.s32Binning_Vertikal = 5;
      }
      else if ((temp & 256) != 0)
      {
        ComboVerticalBinning.Text = "6x";
        m_CameraParameters.Size.s32Binning_Vertikal = 6;
      }
      else if ((temp & 1024) != 0)
      {
        ComboVerticalBinning.Text = "8x";
        m_CameraParameters.Size.s32Binning_Vertikal = 8;
      }
      else if ((temp & 4096) != 0)
      {
        ComboVerticalBinning.Text = "16x";
        m_CameraParameters.Size.s32Binning_Vertikal = 16;
      }
      else
      {
        ComboVerticalBinning.Text = "1x";
        m_CameraParameters.Size.s32Binning_Vertikal = 1;
      }
    }

    // Initialisiert die Gamma- und Realtime_BlackLevelFirmwareFunktion entsprechend den Anforderungen für C-Kameras
    private unsafe void Update_BrightnessAndGamma()
    {
      // Blacklevel writes 4-byte ints through the addresses of these two locals.
      int nMode = 0;
      int nState = 0;

      IntPtr IpMode = (IntPtr)(&nMode);
      IntPtr IpState = (IntPtr)(&nState);

      // Black level
      m_s32Ret = m_device.Get_uEyeObject().Blacklevel(1, IpMode, 4);

      // When the mode reads 0, the offset controls get the fixed 0..255 range and are reset to 0
      // without reading an offset from the camera, and s32BlacklevelOffset is left unchanged. Any
      // other mode reads the offset with command 7, checks it against 0..255 and stores it.
      if (nMode == 0)
      {
        // Master
        SliderBlacklevelOffset.Minimum = 0;
        EditBlacklevelOffset.Minimum = Convert.ToDecimal(0);
        SliderBlacklevelOffset.Maximum = 255;
        EditBlacklevelOffset.Maximum = Convert.ToDecimal(255);

        EditBlacklevelOffset.Value = EditBlacklevelOffset.Minimum;
        SliderBlacklevelOffset.Value = SliderBlacklevelOffset.Minimum;

        LblBlacklevelOffsetMin.Text = Convert.ToString(SliderBlacklevelOffset.Minimum);
        LblBlacklevelOffsetMax.Text = Convert.ToString(SliderBlacklevelOffset.Maximum);
      }
      else
      {
        // adjustable
        // Blacklevel
        m_s32Ret = m_device.Get_uEyeObject().Blacklevel(7, IpState, 4);

        SliderBlacklevelOffset.Minimum = 0;
        EditBlacklevelOffset.Minimum = Convert.ToDecimal(0);
        SliderBlacklevelOffset.Maximum = 255;
        EditBlacklevelOffset.Maximum = Convert.ToDecimal(255);

        CheckRange(ref nState, SliderBlacklevelOffset.Minimum, SliderBlacklevelOffset.Maximum);
        SliderBlacklevelOffset.Value = nState;
        CheckRange(ref nState, EditBlacklevelOffset.Minimum, EditBlacklevelOffset.Maximum);
        EditBlacklevelOffset.Value = nState;
        m_CameraParameters.ScalarProperty.s32BlacklevelOffset = nState;

        LblBlacklevelOffsetMin.Text = Convert.ToString(SliderBlacklevelOffset.Minimum);
        LblBlacklevelOffsetMax.Text = Convert.ToString(SliderBlacklevelOffset.Maximum);
      }
      // Gamma
      int nGamma = m_device.Get_uEyeObject().SetGamma((int)uEye.IS_GET_CMD.IS_GET_GAMMA);
      // Gamma is read with the GET form of SetGamma and shown on a fixed scale of 100..220.
      SliderGamma.Minimum = 100;
      EditGamma.Minimum = Convert.ToDecimal(100);
      SliderGamma.Maximum = 220;
      EditGamma.Maximum = Convert.ToDecimal(220);

      CheckRange(ref nGamma, SliderGamma.Minimum, SliderGamma.Maximum);
      SliderGamma.Value = nGamma;
      CheckRange(ref nGamma, EditGamma.Minimum, EditGamma.Maximum);
      EditGamma.Value = nGamma;

      m_CameraParameters.ScalarProperty.s32Gamma = nGamma;

      LblGammaMin.Text = Convert.ToString(SliderGamma.Minimum);
      LblGammaMax.Text = Convert.ToString(SliderGamma.Maximum);

      // A gamma of exactly 100 counts as off: CheckGamma is cleared and the controls are greyed
      // out, although 100 is still written to the slider, the box and s32Gamma. Any other value,
      // such as 160, ticks CheckGamma and enables the controls.
      if (nGamma != 100)
      {
        SliderGamma.Enabled = true;
        CheckGamma.Checked = true;
        EditGamma.Enabled = true;

        LblGammaMin.Enabled = true;
        LblGammaMax.Enabled = true;
      }
      else
      {
        // Wenn unnötig, Controls ausgrauen
        SliderGamma.Enabled = false;
        CheckGamma.Checked = false;
        EditGamma.Enabled = false;

        LblGammaMin.Enabled = false;
        LblGammaMax.Enabled = false;
      }
    }
    private unsafe void Update_EdgeEnhancement()
    {
      /*
       * init the control( scroll bar ) of Edge enhanacement
       */

      IntPtr pParam = IntPtr.Zero;

      uint nDefault = 0, nMin = 0, nMax = 0, nInc = 0;

      // The driver writes three ints into this array; the code reads index 0 as the minimum, 1 as
      // the maximum and 2 as the increment.
      int[] range = new int[3];

      // get default enable
      pParam = (IntPtr)(&nDefault);
      // Command 3 writes into nDefault through its address. That value becomes both the slider
      // position and s32EdgeEnhancement below.
      m_s32Ret = m_device.Get_uEyeObject().EdgeEnhancement(
          3,
          pParam,
          4
          );

      // get range[min, max, increment]
      fixed (int* p = range)
      {
        // The array is pinned by fixed for the duration of the call, so the native write lands in
        // range without the garbage collector moving it.
        pParam = (IntPtr)p;

        m_s32Ret = m_device.Get_uEyeObject().EdgeEnhancement(
            1,
            pParam,
            sizeof(int) * 3
            );

        // If the range query fails, nMin and nMax stay 0. Both controls then get a 0..0 range, and
        // nDefault is checked against it.
        if (m_s32Ret == 0) {
          nMin = Convert.ToUInt32(range[0]);
          nMax = Convert.ToUInt32(range[1]);
          nInc = Convert.ToUInt32(range[2]);
        }
      }
      // init the control
      SliderEdgeEnhancement.Minimum = Convert.ToInt32(nMin);
      EditEdgeEnhancement.Minimum = Convert.ToInt32(nMin);
      SliderEdgeEnhancement.Maximum = Convert.ToInt32(nMax);
      EditEdgeEnhancement.Maximum = Convert.ToInt32(nMax);

      CheckRange(ref nDefault, SliderEdgeEnhancement.Minimum, SliderEdgeEnhancement.Maximum);
      SliderEdgeEnhancement.Value = Convert.ToInt32(nDefault);
      m_CameraParameters.ScalarProperty.s32EdgeEnhancement = Convert.ToInt32(nDefault);

      // The slider value, after its check, is checked again against the numeric box bounds, so
      // both controls show the same setting.
      int value = SliderEdgeEnhancement.Value;
      CheckRange(ref value, EditEdgeEnhancement.Minimum, EditEdgeEnhancement.Maximum);
      EditEdgeEnhancement.Value = value;

      LblEdgeEnhancementMin.Text = Convert.ToString(SliderEdgeEnhancement.Minimum);
      LblEdgeEnhancementMax.Text = Convert.ToString(SliderEdgeEnhancement.Maximum);
    }
        #endregion
        #region Ereignisbehandlungsmethoden

        // Initialisierung
        private void uEye_PropertyPage_Load(object sender, System.EventArgs e)
    {
      CameraInfoList();
    }

		// OK-Button
		private void Ok_Button_Click(object sender, System.EventArgs e)
		{
			// Releases the image memory identified by m_pMemory and m_s32MemId before the form
			// closes. The return code goes into m_s32Ret and does not prevent Close().
			m_s32Ret = m_device.Get_uEyeObject().FreeImageMem(m_pMemory, m_s32MemId); 
			Close();
		}

		// Bildfenster
		private void uEye_PictureBox_Click(object sender, System.EventArgs e) {}

		#endregion

		private void listBoxErrorState_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}
	}

}
