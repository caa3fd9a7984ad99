/*
 * Reads the current settings of the open camera through the object returned by
 * m_device.Get_uEyeObject() and writes them into the page's sliders, numeric editors, range labels
 * and combo boxes, copying most values into the shared m_CameraParameters structure. Each Update_
 * method follows the same order: it gets a range, sets the controls' Minimum and Maximum, passes
 * the current value by reference to CheckRange with those bounds, and then assigns Value. That
 * order matters because TrackBar and NumericUpDown throw when Value lies outside their bounds.
 * Several methods record the last driver status in the shared field m_s32Ret, which each later
 * call overwrites. The Load handler fills a camera information list, and the OK button frees the
 * image memory before closing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LanteRa.Graphics;

namespace LanteRa.DeviceDriver.SimpleExample
{
    /// <summary>
    /// Description of uEye_PropertyPage.
    /// define the Properties to configure the uEye
    /// </summary>
    public partial class uEye_PropertyPage : Form
    {

        #region Update methods

        /// <summary>
        /// Updates the gain.
        /// </summary>
        void Update_Gain()
        {
            // Update_Gain reads the sensor capabilities first, and it handles the gain channels
            // only when GetSensorInfo succeeds. If that call fails, the empty else branch leaves
            // every gain control as it was. For each of red, green, blue and master, a set
            // capability flag loads the current gain into a fixed 0 to 100 range, while a clear
            // flag resets the controls to their minimum and disables them.
            int ret = 0;
            int gain = 0;
            int gainR = 0;
            int gainG = 0;
            int gainB = 0;
            uEye.SENSORINFO sensorinfo = new uEye.SENSORINFO();
            // try to retrieve sensor information/////////////////////////////

            ret = m_device.Get_uEyeObject().GetSensorInfo(ref sensorinfo);
            if (ret == uEye.IS_SUCCESS)
            {


                // RED GAIN //
                if (sensorinfo.bRGain)
                {
                    // The red controls are switched on through a helper before any values are
                    // written; the else branch below is where they are switched off again.
                    EnableGainControlUIRed();

                    // get red gain //
                    gainR = m_device.Get_uEyeObject().SetHardwareGain(uEye.IS_GET_RED_GAIN, uEye.IS_IGNORE_PARAMETER,
                                                                      uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER);

                    // set range and current value //
                    SliderRedGain.Minimum = 0;
                    // The bounds are fixed at 0 to 100 rather than read from the camera. They are
                    // set before Value because TrackBar.Value must lie within Minimum and Maximum.
                    SliderRedGain.Maximum = 100;
                    // gainR goes to CheckRange by reference, so any change made there also reaches
                    // the slider, m_CameraParameters and the NumericUpDown below.
                    CheckRange(ref gainR, SliderRedGain.Minimum, SliderRedGain.Maximum);
                    SliderRedGain.Value = gainR;
                    // The stored red gain is the value after CheckRange, which is the same figure
                    // the controls show, not necessarily the raw camera reading.
                    m_CameraParameters.ScalarProperty.s32RedGain = gainR;

                    // show range to user //
                    LblRedGainMin.Text = Convert.ToString(SliderRedGain.Minimum);
                    // The range labels always show 0 and 100 here, because the bounds are
                    // constants.
                    LblRedGainMax.Text = Convert.ToString(SliderRedGain.Maximum);

                    // set range and current value for NumericUpDown //
                    EditRedGain.Minimum = 0;
                    EditRedGain.Maximum = 100;
                    // The NumericUpDown has its own decimal bounds, so the gain is checked again
                    // against them before it is assigned.
                    CheckRange(ref gainR, EditRedGain.Minimum, EditRedGain.Maximum);
                    EditRedGain.Value = gainR;
                }
                else
                {
                    // When the sensor has no red gain, both controls are reset to their current
                    // Minimum before they are disabled. s32RedGain in m_CameraParameters is not
                    // written in this branch.
                    SliderRedGain.Value = SliderRedGain.Minimum;
                    EditRedGain.Value = EditRedGain.Minimum;

                    // disable red gain controls //
                    SliderRedGain.Enabled = false;
                    LblRedGainMin.Enabled = false;
                    LblRedGainMax.Enabled = false;
                    EditRedGain.Enabled = false;
                }


                // GREEN GAIN //
                if (sensorinfo.bGGain)
                {
                    // Green follows the same sequence as red, with its own helper, controls and
                    // the s32GreenGain field.
                    EnableGainControlUIGreen();

                    // get green gain //
                    gainG = m_device.Get_uEyeObject().SetHardwareGain(uEye.IS_GET_GREEN_GAIN, uEye.IS_IGNORE_PARAMETER,
                                                                      uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER);

                    // set range and current value //
                    SliderGreenGain.Minimum = 0;
                    SliderGreenGain.Maximum = 100;
                    CheckRange(ref gainG, SliderGreenGain.Minimum, SliderGreenGain.Maximum);
                    SliderGreenGain.Value = gainG;
                    // The value stored for green is the one already passed through CheckRange
                    // against the slider bounds.
                    m_CameraParameters.ScalarProperty.s32GreenGain = gainG;

                    // show range to user //
                    LblGreenGainMin.Text = Convert.ToString(SliderGreenGain.Minimum);
                    LblGreenGainMax.Text = Convert.ToString(SliderGreenGain.Maximum);

                    // set range and current value for NumericUpDown //
                    EditGreenGain.Minimum = 0;
                    EditGreenGain.Maximum = 100;
                    CheckRange(ref gainG, EditGreenGain.Minimum, EditGreenGain.Maximum);
                    EditGreenGain.Value = gainG;

                }

                else
                {

                    // Without green gain support, the controls fall back to their minimum and are
                    // disabled, and s32GreenGain keeps whatever it held before.
                    SliderGreenGain.Value = SliderGreenGain.Minimum;
                    EditGreenGain.Value = EditGreenGain.Minimum;

                    // disable green gain controls //
                    SliderGreenGain.Enabled = false;
                    LblGreenGainMin.Enabled = false;
                    LblGreenGainMax.Enabled = false;
                    EditGreenGain.Enabled = false;
                }


                // BLUE GAIN //
                if (sensorinfo.bBGain)
                {
                    // Blue repeats the red sequence and writes s32BlueGain.
                    EnableGainControlUIBlue();

                    // get blue gain //
                    gainB = m_device.Get_uEyeObject().SetHardwareGain(uEye.IS_GET_BLUE_GAIN, uEye.IS_IGNORE_PARAMETER,
                                                                      uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER);

                    // set range and current value //
                    SliderBlueGain.Minimum = 0;
                    SliderBlueGain.Maximum = 100;
                    CheckRange(ref gainB, SliderBlueGain.Minimum, SliderBlueGain.Maximum);
                    SliderBlueGain.Value = gainB;
                    m_CameraParameters.ScalarProperty.s32BlueGain = gainB;

                    // show range to user //
                    LblBlueGainMin.Text = Convert.ToString(SliderBlueGain.Minimum);
                    LblBlueGainMax.Text = Convert.ToString(SliderBlueGain.Maximum);

                    // set range and current value for NumericUpDown //
                    EditBlueGain.Minimum = 0;
                    EditBlueGain.Maximum = 100;
                    CheckRange(ref gainB, EditBlueGain.Minimum, EditBlueGain.Maximum);
                    EditBlueGain.Value = gainB;

                }

                else
                {

                    // Without blue gain support, the controls are reset and disabled, and
                    // s32BlueGain is left unchanged.
                    SliderBlueGain.Value = SliderBlueGain.Minimum;
                    EditBlueGain.Value = EditBlueGain.Minimum;

                    // disable blue gain controls //
                    SliderBlueGain.Enabled = false;
                    LblBlueGainMin.Enabled = false;
                    LblBlueGainMax.Enabled = false;
                    EditBlueGain.Enabled = false;
                }


                // MASTER GAIN //
                if (sensorinfo.bMasterGain)
                {

                    // show master gain controls //
                    SliderMasterGain.Enabled = true;
                    // Unlike the colour channels, the master gain controls are enabled directly
                    // here. This re-enables controls that an earlier call may have disabled in the
                    // else branch below.
                    LblMasterGainMin.Enabled = true;
                    LblMasterGainMax.Enabled = true;
                    EditMasterGain.Enabled = true;

                    // get master gain //
                    gain = m_device.Get_uEyeObject().SetHardwareGain(uEye.IS_GET_MASTER_GAIN, uEye.IS_IGNORE_PARAMETER,
                                                                     uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER);

                    // set range and current value //
                    SliderMasterGain.Minimum = 0;
                    SliderMasterGain.Maximum = 100;
                    CheckRange(ref gain, SliderMasterGain.Minimum, SliderMasterGain.Maximum);
                    SliderMasterGain.Value = gain;
                    // s32MasterGain set here is also the value UpdateMasterGain puts the controls
                    // back to when writing a new master gain fails.
                    m_CameraParameters.ScalarProperty.s32MasterGain = gain;

                    // show range to user //
                    LblMasterGainMin.Text = Convert.ToString(SliderMasterGain.Minimum);
                    LblMasterGainMax.Text = Convert.ToString(SliderMasterGain.Maximum);

                    // set range and current value for NumericUpDown //
                    EditMasterGain.Minimum = 0;
                    EditMasterGain.Maximum = 100;
                    CheckRange(ref gain, EditMasterGain.Minimum, EditMasterGain.Maximum);
                    EditMasterGain.Value = gain;

                }

                else
                {
                    // Without master gain support, the slider and editor return to their minimum
                    // and are disabled together with both range labels.
                    SliderMasterGain.Value = SliderMasterGain.Minimum;
                    EditMasterGain.Value = EditMasterGain.Minimum;

                    // hide master gain controls //
                    SliderMasterGain.Enabled = false;
                    LblMasterGainMin.Enabled = false;
                    LblMasterGainMax.Enabled = false;
                    EditMasterGain.Enabled = false;
                }
            }
            else
            {
            }
        }


        /// <summary>
        /// Updates the pixel clock.
        /// </summary>
        void Update_PixelClock()
        {
            // Update_PixelClock reads the current clock and the allowed range. It applies the
            // range to the slider, the NumericUpDown and m_CameraParameters.Timing, then fits the
            // current clock into that range. The bounds used are whatever nRange_Min and
            // nRange_Max hold after GetPixelClockRange, starting from their initial 0.
            int nPixelClockDefault = 0;
            int nRange_Min = 0;
            int nRange_Max = 0;


            // retrieve current pixel clock //
            nPixelClockDefault = m_device.Get_uEyeObject().SetPixelClock(uEye.IS_GET_PIXEL_CLOCK);


            // retrieve available pixel clock range //
            m_s32Ret = m_device.Get_uEyeObject().GetPixelClockRange(ref nRange_Min, ref nRange_Max);


            // assign values //
            SliderPixelclock.Minimum = nRange_Min;
            // The slider bounds are set before its Value so that the later assignment is checked
            // against the camera's range.
            SliderPixelclock.Maximum = nRange_Max;

            // The range is kept in Timing as well, and the labels below read it from there rather
            // than from the locals.
            m_CameraParameters.Timing.s32MinPixelclock = nRange_Min;
            m_CameraParameters.Timing.s32MaxPixelclock = nRange_Max;

            // The NumericUpDown needs decimal bounds, so the integer range is converted.
            NumericUpDown_Pixelclock.Minimum = Convert.ToDecimal(nRange_Min);
            NumericUpDown_Pixelclock.Maximum = Convert.ToDecimal(nRange_Max);


            // adjust value - if required - to fit current range //
            CheckRange(ref nPixelClockDefault, SliderPixelclock.Minimum, SliderPixelclock.Maximum);
            // nPixelClockDefault has been passed through CheckRange with the slider bounds just
            // set, so it is ready for the slider.
            SliderPixelclock.Value = nPixelClockDefault;

            // The editor copies the slider's Value instead of the raw reading, so both controls
            // show the same clock.
            NumericUpDown_Pixelclock.Value = Convert.ToDecimal(SliderPixelclock.Value);


            // show range to user //
            LblPixelclockMin.Text = Convert.ToString(m_CameraParameters.Timing.s32MinPixelclock) + " MHz";
            // Both labels append " MHz" to the stored integer bounds.
            LblPixelclockMax.Text = Convert.ToString(m_CameraParameters.Timing.s32MaxPixelclock) + " MHz";
        }



        /// <summary>
        /// Updates the framerate.
        /// </summary>
        void Update_Framerate()
        {
            // return values for frame rate range //
            double minimalFramerate = 0f;
            // Update_Framerate takes the frame time range from GetFrameTimeRange and inverts it
            // into frame rates. It maps those rates onto an integer slider whose step is twice the
            // rate interval at the fast end. If the range query fails, nothing on the page
            // changes.
            double maximalFramerate = 0f;
            double framerateIntervall = 0f;

            // return value of current framerate //
            double dblFPS = 0;

            int framerateTrackBarValue = 0;
            int framerateRange = 0;

            // get range value from camera and initialise the Framerateslider //
            m_s32Ret = m_device.Get_uEyeObject().GetFrameTimeRange(ref minimalFramerate, ref maximalFramerate, ref framerateIntervall);
            // Every control update below depends on this status; there is no failure branch.
            if (m_s32Ret == uEye.IS_SUCCESS)
            {
                // adjust default value, if required - to fit in current range //
                // calculating the right max value //
                m_f64FramerateMin = 1f / maximalFramerate;
                // The shortest frame time gives the highest rate and the longest gives the lowest.
                // With times 0.01 to 1.0 and a step of 0.0001, the minimum rate is 1 / 1.0 = 1 and
                // the maximum is 1 / 0.01 = 100.
                m_f64FramerateMax = 1f / minimalFramerate;
                // The interval is the rate difference between the two shortest frame times.
                // Because rate falls off as 1/t, this is the widest rate step in the range. In the
                // example, 100 - 1 / 0.0101 ≈ 0.99.
                m_f64FramerateInterval = 1f / minimalFramerate - 1f / (minimalFramerate + framerateIntervall);
                // The slider gets one position per two intervals, and the cast truncates. In the
                // example, (100 - 1) / (0.99 * 2) = 50.
                framerateRange = (int)((m_f64FramerateMax - m_f64FramerateMin) / (m_f64FramerateInterval * 2f));


                // set Slider-Min- & MaxValue and Increment //
                SliderFramerate.Minimum = 0;
                // The slider works in positions from 0 to framerateRange, while the NumericUpDown
                // below takes the rate in fps directly.
                SliderFramerate.Maximum = framerateRange;


                NumericUpDown_Framerate.Minimum = Convert.ToDecimal(m_f64FramerateMin);
                NumericUpDown_Framerate.Maximum = Convert.ToDecimal(m_f64FramerateMax);

                // These two Timing fields receive the slider's position bounds, 0 and
                // framerateRange, not the fps values shown in the labels.
                m_CameraParameters.Timing.f64MinFramerate = SliderFramerate.Minimum;
                m_CameraParameters.Timing.f64MaxFramerate = SliderFramerate.Maximum;

                // get current Frames per Second value //
                m_device.Get_uEyeObject().SetFrameRate(uEye.IS_GET_FRAMERATE, ref dblFPS);

                // calculate and set range and current value for slider //
                framerateTrackBarValue = (int)((dblFPS - m_f64FramerateMin) / (m_f64FramerateInterval * 2f));
                // The current rate becomes a slider position relative to the minimum rate. At 50
                // fps with the numbers above, (50 - 1) / 1.98 ≈ 24.7, which truncates to position
                // 24.
                CheckRange(ref framerateTrackBarValue, SliderFramerate.Minimum, SliderFramerate.Maximum);
                SliderFramerate.Value = framerateTrackBarValue;

                // set range and current value for NumericUpDown //
                CheckRange(ref dblFPS, NumericUpDown_Framerate.Minimum, NumericUpDown_Framerate.Maximum);
                // dblFPS is a double while the editor bounds are decimal, so a CheckRange overload
                // taking both is used. The checked double is then converted for the NumericUpDown.
                NumericUpDown_Framerate.Value = Convert.ToDecimal(dblFPS);



                // show range to user //
                LblFramerateMin.Text = String.Format("{0:0.##} fps", m_f64FramerateMin);
                // The "0.##" format prints at most two decimals and drops trailing zeros, so rates
                // of 1 and 99.5 become "1 fps" and "99.5 fps".
                LblFramerateMax.Text = String.Format("{0:0.##} fps", m_f64FramerateMax);
            }
        }



        /// <summary>
        /// Decides whether long exposure may be chosen, then reads the exposure range and step
        /// through pointer-based Exposure calls. For one SensorID band in triggered mode, it
        /// narrows the maximum, and it maps the range onto a slider whose step is twice the
        /// exposure increment. If the final status is not success or the step is not positive, the
        /// exposure slider and editor are disabled instead. Each pointer refers to a local whose
        /// size matches the byte count passed with it.
        /// </summary>
        void Update_ExposureTime()
        {
            double pval1 = 0;	// minimum value
            double pval2 = 0;	// maximum value
            double pval3 = 0;	// increment
            double pval4 = 0;   // current value

            // range and value count slider positions, not milliseconds.
            int range = 0;
            int value = 0;

            unsafe
            {
                // unsafe pointers //
                System.IntPtr pnval4 = new System.IntPtr(&pval4);
                // Locals live on the stack and do not move, so their addresses can be taken inside
                // the unsafe block without a fixed statement. They are wrapped as IntPtr for
                // Exposure to write through.
                System.IntPtr pnval1 = new System.IntPtr(&pval1);
                System.IntPtr pnval2 = new System.IntPtr(&pval2);
                System.IntPtr pnval3 = new System.IntPtr(&pval3);

                // The trigger mode read here only feeds the long exposure decision; a second read
                // before the range adjustment is used for the maximum.
                int externTrigger = m_device.Get_uEyeObject().SetExternalTrigger(uEye.IS_GET_EXTERNALTRIGGER);

                //  long exposure support 
                if (m_device.IsLongExposureSupported())
                {
                    // Long exposure is offered whenever m_device reports support for it.
                    CheckBox_LongTimeExposure.Enabled = true;

                }
                else
                {
                    // Otherwise the checkbox starts disabled, and only one of the two fallbacks
                    // below can enable it.
                    CheckBox_LongTimeExposure.Enabled = false;
                    //  check special Sensor: UI409x
                    if (128 <= m_sensorInfo.SensorID && m_sensorInfo.SensorID <= 153 && externTrigger != 0)
                    {                        
                        // For SensorID 128 through 153 inclusive, a non-zero trigger mode alone
                        // enables long exposure, with no capability query.
                        CheckBox_LongTimeExposure.Enabled = true;
                        
                    }
                    else
                    {
                        // capsExp is a four-byte flag word, matching the size of 4 passed in the
                        // next call.
                        UInt32 capsExp = 0;
                        System.IntPtr pnCaps = new System.IntPtr(&capsExp);
                        //  long exposure supported is not given by SensorInfo structure(old sensors), so get from Exposure command
                        m_s32Ret = m_device.Get_uEyeObject().Exposure(uEye.IS_EXPOSURE_CMD_GET_CAPS, pnCaps, 4);
                        if (m_s32Ret == uEye.IS_SUCCESS)
                        {
                            // Only the long exposure bit is tested. If the capability query fails,
                            // the checkbox stays disabled.
                            if ((capsExp & uEye.IS_EXPOSURE_CAP_LONG_EXPOSURE) != 0)
                            {
                                CheckBox_LongTimeExposure.Enabled = true;
                            }
                        }
                    }
                }

                //  exposure range
                UInt32 nCaps = 0;
                // nCaps receives a capability word that is not read afterwards; only the status of
                // this call decides whether the range queries run.
                System.IntPtr pnCaps1 = new System.IntPtr(&nCaps);
                m_s32Ret = m_device.Get_uEyeObject().Exposure(17, pnCaps1, 4);
                // The range queries run for either success or a status of 155; any other status
                // skips straight to the check below with pval3 still 0.
                if (m_s32Ret == uEye.IS_SUCCESS || 155 == m_s32Ret)
                {
                    // get the range //

                    m_s32Ret = m_device.Get_uEyeObject().Exposure(uEye.IS_EXPOSURE_CMD_GET_EXPOSURE_RANGE_MIN, pnval1,
                     Convert.ToUInt32(Marshal.SizeOf(pval1)));
                    // Each range query overwrites m_s32Ret, so the check below sees only the
                    // status of the last call made: the increment query, or the frame rate query
                    // in the sensor branch.
                    m_s32Ret = m_device.Get_uEyeObject().Exposure(uEye.IS_EXPOSURE_CMD_GET_EXPOSURE_RANGE_MAX, pnval2,
                      Convert.ToUInt32(Marshal.SizeOf(pval2)));
                    m_s32Ret = m_device.Get_uEyeObject().Exposure(uEye.IS_EXPOSURE_CMD_GET_EXPOSURE_RANGE_INC, pnval3,
                     Convert.ToUInt32(Marshal.SizeOf(pval3)));


                    // The trigger mode is read again here rather than reusing externTrigger from
                    // the start of the method.
                    int nExternTrigger = m_device.Get_uEyeObject().SetExternalTrigger(uEye.IS_GET_EXTERNALTRIGGER);

                    //  special Sensor: UI409x
                    if (128 <= m_sensorInfo.SensorID && m_sensorInfo.SensorID <= 153 && nExternTrigger != 0)
                    {

                        // For the same SensorID band in triggered mode, while long exposure is
                        // unchecked, the maximum exposure is limited to one frame period.
                        double db_FrameRate = 0;
                        m_s32Ret = m_device.Get_uEyeObject().SetFrameRate(uEye.IS_GET_FRAMERATE, ref db_FrameRate);
                        if (uEye.IS_SUCCESS == m_s32Ret)
                        {
                            if (!CheckBox_LongTimeExposure.Checked)
                            {
                                // A non-positive frame rate is skipped, which also avoids dividing
                                // by zero.
                                if (db_FrameRate > 0)
                                {
                                    // The frame period is taken as 1000 / rate. At 20 fps that is
                                    // 50. With a minimum of 0.05 and a step of 0.1, 50 - 0.05 =
                                    // 49.95, or 499.5 steps, which truncate to 499. The maximum
                                    // becomes 0.05 + 499 * 0.1 = 49.95, which lies on the step
                                    // grid.
                                    pval2 = 1000 / db_FrameRate;
                                    pval2 -= pval1;
                                    int nInc = (int)(pval2 / pval3);
                                    pval2 = pval1 + (nInc * pval3);
                                }
                            }
                        }
                    }
                }

                // The pval3 > 0 test also prevents the divisions below from dividing by zero.
                if (m_s32Ret == uEye.IS_SUCCESS && pval3 > 0)
                {
                    // Convert.ToInt32 rounds to the nearest integer, with halves going to even,
                    // unlike the truncating cast in Update_Framerate. For a range of 0.02 to 10.02
                    // with step 0.01, (10.02 - 0.02) / 0.02 = 500 positions.
                    range = System.Convert.ToInt32((pval2 - pval1) / (pval3 * 2f));


                    // set Slider-Min- and -MaxValue and Increment //
                    m_f64ExposureMin = pval1;
                    // The range and step are kept in fields that outlive this call, separately
                    // from the Timing copies written at the end.
                    m_f64ExposureMax = pval2;
                    m_f64ExposureIntervall = pval3;
                    // The slider counts positions from 0, while the NumericUpDown below takes
                    // milliseconds directly.
                    SliderExposureTime.Minimum = 0;
                    SliderExposureTime.Maximum = range;


                    // Bounds go on the editor before its Value is assigned further down.
                    NumericUpDown_Exposure.Minimum = Convert.ToDecimal(pval1);
                    NumericUpDown_Exposure.Maximum = Convert.ToDecimal(pval2);



                    // get current exposure time //


                    m_s32Ret = m_device.Get_uEyeObject().Exposure(uEye.IS_EXPOSURE_CMD_GET_EXPOSURE, pnval4,
                        8);
                        


                    // adjust default value - if required - to fit in current range //
                    value = System.Convert.ToInt32((pval4 - pval1) / (pval3 * 2f));
                    // The current exposure comes from the read above, whose size of 8 matches the
                    // double pval4. In the example range, an exposure of 5.02 gives (5.02 - 0.02)
                    // / 0.02 = 250. pval4 starts at 0 if the read writes nothing.
                    CheckRange(ref value, SliderExposureTime.Minimum, SliderExposureTime.Maximum);
                    SliderExposureTime.Value = value;

                    // A CheckRange overload taking a double and decimal bounds is used before the
                    // conversion to decimal.
                    CheckRange(ref pval4, NumericUpDown_Exposure.Minimum, NumericUpDown_Exposure.Maximum);
                    NumericUpDown_Exposure.Value = Convert.ToDecimal(pval4);


                    // show range to user //
                    LblExposureTimeMin.Text = String.Format("{0:0.##} ms", pval1);
                    // The "0.##" format prints up to two decimals with a ms suffix, for example
                    // "10.02 ms".
                    LblExposureTimeMax.Text = String.Format("{0:0.##} ms", pval2);


                    // The Timing range is written only on this success path.
                    m_CameraParameters.Timing.f64MinExposure = pval1;
                    m_CameraParameters.Timing.f64MaxExposure = pval2;
                }

                else
                {
                    // When the range cannot be read or the step is not positive, both exposure
                    // controls are disabled.
                    SliderExposureTime.Enabled = false;
                    NumericUpDown_Exposure.Enabled = false;
                }
            }
        }


        /// <summary>
        /// Updates the hot pixel.
        /// </summary>
        void Update_Hotpixel()
        {
        // Update_Hotpixel reads the current correction mode, then applies the two checkboxes to
        // camera and sensor correction, each as an enable or a disable call. Finally it stores the
        // mode that was read at the start. If the read fails, nothing is changed.
        int mode = 0;
        unsafe
        {
            // unsafe pointer //
            System.IntPtr pnmode = new System.IntPtr(&mode);
            // mode is a four-byte int, matching the size passed with its pointer.
            m_s32Ret = m_device.Get_uEyeObject().HotPixel(uEye.IS_HOTPIXEL_GET_CORRECTION_MODE, pnmode, 4);

            if (m_s32Ret == uEye.IS_SUCCESS)
            {
                // Hardware Hotpixelkorrektur check //
                if (Hotpixelkorrektur_CheckBox.Checked)
                {
                    // These commands carry no data, so a zero pointer and a size of 0 are passed.
                    m_s32Ret = m_device.Get_uEyeObject().HotPixel(uEye.IS_HOTPIXEL_ENABLE_CAMERA_CORRECTION, 
                    (System.IntPtr)0, 0);
                }
                else
                    m_s32Ret = m_device.Get_uEyeObject().HotPixel(uEye.IS_HOTPIXEL_DISABLE_CORRECTION, 
                    (System.IntPtr)0, 0);

                // Sensor Hotpixelkorrektur check //
                if (Sensor_Hotpixelkorrektur_CheckBox.Checked)
                {
                    // The sensor call follows the camera call, and each overwrites m_s32Ret, so
                    // only the sensor call's status remains afterwards.
                    m_s32Ret = m_device.Get_uEyeObject().HotPixel(uEye.IS_HOTPIXEL_ENABLE_SENSOR_CORRECTION,
                    (System.IntPtr)0, 0);
                }
                else
                    m_s32Ret = m_device.Get_uEyeObject().HotPixel(uEye.IS_HOTPIXEL_DISABLE_SENSOR_CORRECTION,
                    (System.IntPtr)0, 0);

                // mode holds the value read before the enable and disable calls above, so it can
                // differ from the checkbox states just applied.
                m_CameraParameters.Correction.s32HotpixelMode = mode;
            }
        }
        }


        /// <summary>
        /// Updates the timeout and the trigger.
        /// </summary>
        void Update_TimeoutAndTrigger()
        {
            // Update_TimeoutAndTrigger fills the trigger delay controls from bounds and a value
            // read from the camera. It then reads the timeout with GetTimeout and places it in the
            // timeout controls. If the timeout read fails, an error line goes to listBoxErrorState
            // instead.
            int nMax = 0;
            int nRange = 0;
            int value = 0;
            uint nTimeout = 0;

            // Triggerdelay //


            // Check Trigger delay status  //

            SliderTriggerdelay.Minimum = m_device.Get_uEyeObject().SetTriggerDelay(uEye.IS_GET_MIN_TRIGGER_DELAY);
            // The minimum and maximum delays come straight from the return values and become the
            // slider bounds before any Value is assigned.
            SliderTriggerdelay.Maximum = m_device.Get_uEyeObject().SetTriggerDelay(uEye.IS_GET_MAX_TRIGGER_DELAY);


            value = m_device.Get_uEyeObject().SetTriggerDelay(uEye.IS_GET_TRIGGER_DELAY);
            // The delay read from the camera is checked against the bounds that were just set.
            CheckRange(ref value, SliderTriggerdelay.Minimum, SliderTriggerdelay.Maximum);
            SliderTriggerdelay.Value = value;

            // The editor takes the slider's checked value, then checks it against its own bounds,
            // which are not set in this method.
            nRange = SliderTriggerdelay.Value;
            CheckRange(ref nRange, EditTriggerdelay.Minimum, EditTriggerdelay.Maximum);
            EditTriggerdelay.Value = nRange;

            LblTriggerDelayMin.Text = Convert.ToString(SliderTriggerdelay.Minimum) + " µs";
            // The seconds figure uses integer division, so 2000000 µs shows "2 s" and 1500000 µs
            // shows "1 s".
            LblTriggerDelayMax.Text = Convert.ToString(SliderTriggerdelay.Maximum) + " µs (" + Convert.ToString(SliderTriggerdelay.Maximum / 1000000) + " s)";



            // Timeout //

            m_s32Ret = m_device.Get_uEyeObject().GetTimeout(0, ref nTimeout);
            if (m_s32Ret == uEye.IS_SUCCESS)
            {
                // Check if HardTimeout exist//
                CheckRange(ref nTimeout, SliderTriggerTimeout.Minimum, SliderTriggerTimeout.Maximum);
                // nTimeout is a uint, so a uint overload of CheckRange is used. Convert.ToInt32
                // throws OverflowException for values above Int32.MaxValue.
                SliderTriggerTimeout.Value = Convert.ToInt32(nTimeout);


                // nMax is the slider's value, which is then checked against the editor's own
                // bounds.
                nMax = SliderTriggerTimeout.Value;

                CheckRange(ref nMax, EditTriggerTimeout.Minimum, EditTriggerTimeout.Maximum);
                EditTriggerTimeout.Value = nMax;

                // The slider bounds 100 and 3600000 are assigned after the slider's Value in this
                // method.
                SliderTriggerTimeout.Minimum = 100;
                SliderTriggerTimeout.Maximum = 3600000;

                LblTriggerTimeoutMin.Text = Convert.ToString(SliderTriggerTimeout.Minimum) + " ms";
                // 3600000 / 60000 = 60, so the label reads "3600000 ms (60 min)".
                LblTriggerTimeoutMax.Text = Convert.ToString(SliderTriggerTimeout.Maximum) + " ms (" + Convert.ToString(SliderTriggerTimeout.Maximum / 60000) + " min)";
            }

                // HardTimeout doesn´t exist for this camera yet (update in progress)//
            else
            {
                // On failure only a message is added, and the timeout controls keep their earlier
                // values.
                listBoxErrorState.Items.Add("Error: Can´t get timeout");
            }
        }



        /// <summary>
        /// Updates the subsampling.
        /// </summary>
        void Update_Subsampling()
        {
            // Update_Subsampling decodes one mode word that holds both horizontal and vertical
            // flags. Each axis tests its factors in ascending order, 2, 3, 4, 5, 6, 8, 16, and the
            // first set flag wins. The factor goes both to the combo box text and to
            // m_CameraParameters.Size.
            int nCurrentMode;

            // get actual subsampling-factor //
            nCurrentMode = m_device.Get_uEyeObject().SetSubSampling(uEye.IS_GET_SUBSAMPLING);
            // horizontal subsampling //
            if ((nCurrentMode & uEye.IS_SUBSAMPLING_2X_HORIZONTAL) != 0)
            {
                ComboHorizontalSubsampling.Text = "2x";
                m_CameraParameters.Size.s32Subsampling_Horizontal = 2;
            }
            else if ((nCurrentMode & uEye.IS_SUBSAMPLING_3X_HORIZONTAL) != 0)
            {
                ComboHorizontalSubsampling.Text = "3x";
                m_CameraParameters.Size.s32Subsampling_Horizontal = 3;
            }
            else if ((nCurrentMode & uEye.IS_SUBSAMPLING_4X_HORIZONTAL) != 0)
            {
                ComboHorizontalSubsampling.Text = "4x";
                m_CameraParameters.Size.s32Subsampling_Horizontal = 4;
            }
            else if ((nCurrentMode & uEye.IS_SUBSAMPLING_5X_HORIZONTAL) != 0)
            {
                ComboHorizontalSubsampling.Text = "5x";
                m_CameraParameters.Size.s32Subsampling_Horizontal = 5;
            }
            else if ((nCurrentMode & uEye.IS_SUBSAMPLING_6X_HORIZONTAL) != 0)
            {
                ComboHorizontalSubsampling.Text = "6x";
                m_CameraParameters.Size.s32Subsampling_Horizontal = 6;
            }
            else if ((nCurrentMode & uEye.IS_SUBSAMPLING_8X_HORIZONTAL) != 0)
            {
                ComboHorizontalSubsampling.Text = "8x";
                m_CameraParameters.Size.s32Subsampling_Horizontal = 8;
            }
            else if ((nCurrentMode & uEye.IS_SUBSAMPLING_16X_HORIZONTAL) != 0)
            {
                ComboHorizontalSubsampling.Text = "16x";
                m_CameraParameters.Size.s32Subsampling_Horizontal = 16;
            }
            else
            {
                // A mode word with no horizontal flag set is treated as factor 1.
                ComboHorizontalSubsampling.Text = "1x";
                m_CameraParameters.Size.s32Subsampling_Horizontal = 1;
            }


            // vertical subsampling //
            if ((nCurrentMode & uEye.IS_SUBSAMPLING_2X_VERTICAL) != 0)
            {
                // The vertical flags are decoded independently, so a word with the 2x horizontal
                // and 4x vertical flags yields "2x" and "4x".
                ComboVertikalSubsampling.Text = "2x";
                m_CameraParameters.Size.s32Subsampling_Vertikal = 2;
            }
            else if ((nCurrentMode & uEye.IS_SUBSAMPLING_3X_VERTICAL) != 0)
            {
                ComboVertikalSubsampling.Text = "3x";
                m_CameraParameters.Size.s32Subsampling_Vertikal = 3;
            }
            else if ((nCurrentMode & uEye.IS_SUBSAMPLING_4X_VERTICAL) != 0)
            {
                ComboVertikalSubsampling.Text = "4x";
                m_CameraParameters.Size.s32Subsampling_Vertikal = 4;
            }
            else if ((nCurrentMode & uEye.IS_SUBSAMPLING_5X_VERTICAL) != 0)
            {
                ComboVertikalSubsampling.Text = "5x";
                m_CameraParameters.Size.s32Subsampling_Vertikal = 5;
            }
            else if ((nCurrentMode & uEye.IS_SUBSAMPLING_6X_VERTICAL) != 0)
            {
                ComboVertikalSubsampling.Text = "6x";
                m_CameraParameters.Size.s32Subsampling_Vertikal = 6;
            }
            else if ((nCurrentMode & uEye.IS_SUBSAMPLING_8X_VERTICAL) != 0)
            {
                ComboVertikalSubsampling.Text = "8x";
                m_CameraParameters.Size.s32Subsampling_Vertikal = 8;
            }
            else if ((nCurrentMode & uEye.IS_SUBSAMPLING_16X_VERTICAL) != 0)
            {
                ComboVertikalSubsampling.Text = "16x";
                m_CameraParameters.Size.s32Subsampling_Vertikal = 16;
            }
            else
            {
                // A mode word with no vertical flag set falls back to "1x" and a factor of 1.
                ComboVertikalSubsampling.Text = "1x";
                m_CameraParameters.Size.s32Subsampling_Vertikal = 1;
            }
        }



        /// <summary>
        /// Updates the binning.
        /// </summary>
        void Update_Binning()
        {
        // Update_Binning decodes the binning mode word exactly as Update_Subsampling does, with
        // ascending factor tests per axis and a fallback to 1. It also keeps the raw word.
        int nCurrentmode;

        // get current Binning-factor //
        nCurrentmode = m_device.Get_uEyeObject().SetBinning(uEye.IS_GET_BINNING);
        // The raw mode is stored before decoding, so m_CameraParameters holds both the flag word
        // and the per-axis factors.
        m_CameraParameters.Size.s32Binning_Mode = nCurrentmode;
        // horizontal binning //
        if ((nCurrentmode & uEye.IS_BINNING_2X_HORIZONTAL) != 0)
        {
            ComboHorizontalBinning.Text = "2x";
            m_CameraParameters.Size.s32Binning_Horizontal = 2;
        }
        else if ((nCurrentmode & uEye.IS_BINNING_3X_HORIZONTAL) != 0)
        {
            ComboHorizontalBinning.Text = "3x";
            m_CameraParameters.Size.s32Binning_Horizontal = 3;
        }
        else if ((nCurrentmode & uEye.IS_BINNING_4X_HORIZONTAL) != 0)
        {
            ComboHorizontalBinning.Text = "4x";
            m_CameraParameters.Size.s32Binning_Horizontal = 4;
        }
        else if ((nCurrentmode & uEye.IS_BINNING_5X_HORIZONTAL) != 0)
        {
            ComboHorizontalBinning.Text = "5x";
            m_CameraParameters.Size.s32Binning_Horizontal = 5;
        }
        else if ((nCurrentmode & uEye.IS_BINNING_6X_HORIZONTAL) != 0)
        {
            ComboHorizontalBinning.Text = "6x";
            m_CameraParameters.Size.s32Binning_Horizontal = 6;
        }
        else if ((nCurrentmode & uEye.IS_BINNING_8X_HORIZONTAL) != 0)
        {
            ComboHorizontalBinning.Text = "8x";
        m_CameraParameters.Size.s32Binning_Horizontal = 8;
        }
        else if ((nCurrentmode & uEye.IS_BINNING_16X_HORIZONTAL) != 0)
        {
        ComboHorizontalBinning.Text = "16x";
        m_CameraParameters.Size.s32Binning_Horizontal = 16;
        }
        else
        {
            // No horizontal binning flag set means factor 1.
            ComboHorizontalBinning.Text = "1x";
            m_CameraParameters.Size.s32Binning_Horizontal = 1;
        }


        // vertical binning //
        if ((nCurrentmode & uEye.IS_BINNING_2X_VERTICAL) != 0)
        {
            // The vertical binning flags are tested on the same word independently of the
            // horizontal result.
            ComboVerticalBinning.Text = "2x";
            m_CameraParameters.Size.s32Binning_Vertikal = 2;
        }
        else if ((nCurrentmode & uEye.IS_BINNING_3X_VERTICAL) != 0)
        {
            ComboVerticalBinning.Text = "3x";
            m_CameraParameters.Size.s32Binning_Vertikal = 3;
        }
        else if ((nCurrentmode & uEye.IS_BINNING_4X_VERTICAL) != 0)
        {
            ComboVerticalBinning.Text = "4x";
            m_CameraParameters.Size.s32Binning_Vertikal = 4;
        }
        else if ((nCurrentmode & uEye.IS_BINNING_5X_VERTICAL) != 0)
        {
            ComboVerticalBinning.Text = "5x";
            m_CameraParameters.Size.s32Binning_Vertikal = 5;
        }
        else if ((nCurrentmode & uEye.IS_BINNING_6X_VERTICAL) != 0)
        {
            ComboVerticalBinning.Text = "6x";
            m_CameraParameters.Size.s32Binning_Vertikal = 6;
        }
        else if ((nCurrentmode & uEye.IS_BINNING_8X_VERTICAL) != 0)
        {
            ComboVerticalBinning.Text = "8x";
            m_CameraParameters.Size.s32Binning_Vertikal = 8;
        }
        else if ((nCurrentmode & uEye.IS_BINNING_16X_VERTICAL) != 0)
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



        /// <summary>
        /// Updates the brightness and gamma.
        /// </summary>
        void Update_BrightnessAndGamma()
        {
            // Update_BrightnessAndGamma sets up the black level offset controls according to a
            // capability word, then loads the gamma into a fixed 100 to 220 range. It enables or
            // disables the gamma controls depending on whether the value is 100.
            int range = 0;
            int value = 0;
            int value1 = 0;

            unsafe
            {
                System.IntPtr nMode = new System.IntPtr(&range);
                // range is reused here to receive the black level capability word; it is not a
                // range in this method.
                m_s32Ret = m_device.Get_uEyeObject().Blacklevel(uEye.IS_BLACKLEVEL_CMD_GET_CAPS, nMode, sizeof(Int32));

                // A capability word of 0 gives fixed 0 to 255 controls set to the minimum, and
                // s32BlacklevelOffset is not written.
                if (range == 0)
                {
                    SliderBlacklevelOffset.Minimum = 0;
                    EditBlacklevelOffset.Minimum = 0;
                    SliderBlacklevelOffset.Maximum = 255;
                    EditBlacklevelOffset.Maximum = 255;

                    EditBlacklevelOffset.Value = EditBlacklevelOffset.Minimum;
                    SliderBlacklevelOffset.Value = SliderBlacklevelOffset.Minimum;

                    LblBlacklevelOffsetMin.Text = Convert.ToString(SliderBlacklevelOffset.Minimum);
                    LblBlacklevelOffsetMax.Text = Convert.ToString(SliderBlacklevelOffset.Maximum);

                }
                else
                {
                    System.IntPtr pnValue1 = new System.IntPtr(&value);
                    // Only when the capability word is non-zero is the current offset read into
                    // value through a pointer sized for Int32.
                    m_s32Ret = m_device.Get_uEyeObject().Blacklevel(uEye.IS_BLACKLEVEL_CMD_GET_OFFSET, pnValue1, sizeof(Int32));

                    // Blacklevel offset//
                    SliderBlacklevelOffset.Minimum = 0;
                    EditBlacklevelOffset.Minimum = 0;
                    SliderBlacklevelOffset.Maximum = 255;
                    EditBlacklevelOffset.Maximum = 255;

                    // adjust default value - if required - to fit in current range //
                    CheckRange(ref value, SliderBlacklevelOffset.Minimum, SliderBlacklevelOffset.Maximum);
                    // value was passed to CheckRange with the slider bounds, and the same adjusted
                    // value then goes through the editor's bounds.
                    SliderBlacklevelOffset.Value = value;

                    CheckRange(ref value, EditBlacklevelOffset.Minimum, EditBlacklevelOffset.Maximum);
                    EditBlacklevelOffset.Value = value;
                    // The stored offset is the value after both checks.
                    m_CameraParameters.ScalarProperty.s32BlacklevelOffset = value;

                    // show range to user //
                    LblBlacklevelOffsetMin.Text = Convert.ToString(SliderBlacklevelOffset.Minimum);
                    LblBlacklevelOffsetMax.Text = Convert.ToString(SliderBlacklevelOffset.Maximum);
                }
            }

            // SetGamma with the get constant returns the gamma itself, which is used as the value
            // here.
            value1 = m_device.Get_uEyeObject().SetGamma(uEye.IS_GET_GAMMA);

            // Gamma //
            SliderGamma.Minimum = 100;
            // Gamma uses fixed bounds of 100 to 220 for both controls, set before either Value.
            EditGamma.Minimum = 100;
            SliderGamma.Maximum = 220;
            EditGamma.Maximum = 220;



            // adjust default value - in case - to fit in current range //
            CheckRange(ref value1, SliderGamma.Minimum, SliderGamma.Maximum);
            SliderGamma.Value = value1;
            CheckRange(ref value1, EditGamma.Minimum, EditGamma.Maximum);
            EditGamma.Value = value1;
            // The stored gamma is the checked value, which may differ from the raw reading.
            m_CameraParameters.ScalarProperty.s32Gamma = value1;

            // show range to user //
            LblGammaMin.Text = Convert.ToString(SliderGamma.Minimum);
            LblGammaMax.Text = Convert.ToString(SliderGamma.Maximum);


            // check if gamma has the default value //
            if (value1 != 100)
            {
                // A gamma of exactly 100 is treated as the default: the checkbox is cleared and
                // the controls are disabled. Any other value, such as 160, checks the box and
                // enables them. Changing CheckGamma.Checked raises its CheckedChanged event.
                SliderGamma.Enabled = true;
                CheckGamma.Checked = true;
                EditGamma.Enabled = true;
                LblGammaMin.Enabled = true;
                LblGammaMax.Enabled = true;
            }
            else
            {
                SliderGamma.Enabled = false;
                CheckGamma.Checked = false;
                EditGamma.Enabled = false;
                LblGammaMin.Enabled = false;
                LblGammaMax.Enabled = false;
            }
        }


        // Update Functions
        //
        // The range of an effect is examined and the settings of the
        // single buttons and elements are updated on the basis of the range
        //
        unsafe void Update_EdgeEnhancement()
        {
            // Update_EdgeEnhancement reads the current value and then a three-integer range, and
            // applies both to the slider, the editor, the labels and m_CameraParameters. If the
            // range read fails, the bounds stay 0 and 0.
            System.IntPtr ptemp;
            UInt32 nvalue = 0;
            UInt32 nrange_min = 0;
            UInt32 nrange_max = 0;
            UInt32 ninc = 0;
            int nvalue1 = 0;

            // An array in which the range can be stored is initialised //
            int[] ndata = new int[3];

            // unsafe pointer//
            uint* pnvalue = &nvalue;
            // nvalue is a stack local, so its address is stable without fixed.
            ptemp = new IntPtr(pnvalue);
            


            // get current value //
            m_s32Ret = m_device.Get_uEyeObject().EdgeEnhancement(uEye.EDGE_ENHANCEMENT_CMD_GET, ptemp, 
                Convert.ToUInt32(Marshal.SizeOf(nvalue)));

            // fixed pointer mean, the reference of the GC is suppressed.
	        // this guarantees the fixation of the pointer address on a certain memory position.
            fixed (int* pndata32 = ndata)
            {
                // The array lives on the managed heap, so fixed pins it for the call. The pointer
                // is valid only inside this block. The size passed is 3 * 4 = 12 bytes.
                ptemp = new System.IntPtr(pndata32);
                m_s32Ret = m_device.Get_uEyeObject().EdgeEnhancement(1,
                    ptemp, sizeof(Int32) * 3);

                // show range to user //
                if (m_s32Ret == uEye.IS_SUCCESS)
                {
                    // The array elements are read in order as minimum, maximum and increment, and
                    // only when the call succeeds.
                    nrange_min = Convert.ToUInt32(ndata[0]);
                    nrange_max = Convert.ToUInt32(ndata[1]);
                    ninc = Convert.ToUInt32(ndata[2]);
                }
            }

            // EdgeEnhancement//
            SliderEdgeEnhancement.Minimum = Convert.ToInt32(nrange_min);
            // Convert.ToInt32 on a UInt32 throws OverflowException above Int32.MaxValue. With
            // failed range data, both bounds are 0 and the controls accept only 0.
            EditEdgeEnhancement.Minimum = Convert.ToInt32(nrange_min);
            SliderEdgeEnhancement.Maximum = Convert.ToInt32(nrange_max);
            EditEdgeEnhancement.Maximum = Convert.ToInt32(nrange_max);

            // nvalue is a UInt32, so a uint overload of CheckRange is used with the slider's int
            // bounds.
            CheckRange(ref nvalue, SliderEdgeEnhancement.Minimum, SliderEdgeEnhancement.Maximum);
            SliderEdgeEnhancement.Value = Convert.ToInt32(nvalue);
            // The stored edge enhancement is the checked value, converted to int.
            m_CameraParameters.ScalarProperty.s32EdgeEnhancement = Convert.ToInt32(nvalue);

            // The editor takes the slider's checked value and checks it again against its own
            // bounds.
            nvalue1 = SliderEdgeEnhancement.Value;
            CheckRange(ref nvalue1, EditEdgeEnhancement.Minimum, EditEdgeEnhancement.Maximum);
            EditEdgeEnhancement.Value = nvalue1;

            LblEdgeEnhancementMin.Text = Convert.ToString(SliderEdgeEnhancement.Minimum);
            LblEdgeEnhancementMax.Text = Convert.ToString(SliderEdgeEnhancement.Maximum);
        }
        
        #endregion


        #region Event handlers

        /// <summary>
        /// Handles the Load event of the uEye_PropertyPage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void uEye_PropertyPage_Load(object sender, EventArgs e)
        {
            // show information to the open camera //
            CameraInfoList();
        }


        /// <summary>
        /// Handles the Click event of the Ok_Button control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void Ok_Button_Click(object sender, EventArgs e)
        {
            // release memory //
            m_s32Ret = m_device.Get_uEyeObject().FreeImageMem(m_pMemory, m_s32MemId);

            // close form //
            this.Close();
        }



        /// <summary>
        /// A click on the picture box has no effect.
        /// </summary>
        void uEye_PictureBox_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Handles the SelectedIndexChanged event of the ListboxErrorState control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void listBoxErrorState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // no work here
        }

        #endregion



        /// <summary>
        /// Cameras the information list.
        /// </summary>
        public void CameraInfoList()
        {
            // CameraInfoList clears the information list box and refills it with details of the
            // open camera. Identity fields come from m_device, shutter type and sensor size come
            // from the sensor info, and revision numbers come from the revision info.
            int nCameraCount = 0;
            int nCameraID = 0;
            int nDeviceID = 0;
            int nSensorID = 0;
            String cameraModelName = "";
            String cameraSerialNo = "";
            String shutterMode = "";
            bool bisGlobalShutter = false;


            // A separate uEye object, not the device's, is used here only to count the devices and
            // get the camera list.
            uEye ueye = new uEye();
            uEye.REVISIONINFO revisionInfo = new uEye.REVISIONINFO();
            uEye.UEYE_CAMERA_LIST camerainfolist = new uEye.UEYE_CAMERA_LIST();
            uEye.SENSORINFO sensorinfo = new uEye.SENSORINFO();

            // The list is cleared first, so calling this method again does not duplicate entries.
            CameraInfo_ListBox.Items.Clear();


            // get number of devices //
            nCameraCount = ueye.GetNumberOfDevices();

            camerainfolist.dwCount = nCameraCount;
            // dwCount and the uci array are both set to the device count before GetCameraList
            // fills the structure.
            camerainfolist.uci = new uEye.UEYE_CAMERA_INFO[nCameraCount];

            m_s32Ret = ueye.GetCameraList(ref camerainfolist);

            // The revision and sensor info come from the open camera's object; their call statuses
            // go to m_s32Ret one after another.
            m_s32Ret = m_device.Get_uEyeObject().GetRevisionInfo(ref revisionInfo);

            // information of the current open camera //
            m_s32Ret = m_device.Get_uEyeObject().GetSensorInfo(ref sensorinfo);
            // Name, serial number and IDs are taken from m_device fields, not from the sensor info
            // just read.
            cameraModelName = m_device.m_strCameraName;
            cameraSerialNo = m_device.m_strCameraSerNo;
            nCameraID = m_device.m_s32CameraID;
            nDeviceID = m_device.m_s32DeviceID;
            nSensorID = m_device.m_s32SensorID;

            CameraInfo_ListBox.Items.Add("Camera Name:     " + cameraModelName);
            CameraInfo_ListBox.Items.Add("-----------------------------------------------------------------------");
            CameraInfo_ListBox.Items.Add("");
            CameraInfo_ListBox.Items.Add("Serial Number:          " + cameraSerialNo);
            CameraInfo_ListBox.Items.Add("uEye Camera ID:      " + nCameraID);
            CameraInfo_ListBox.Items.Add("uEye Sensor ID:      " + nSensorID);
            CameraInfo_ListBox.Items.Add("uEye Device ID:      " + nDeviceID);
            CameraInfo_ListBox.Items.Add("");
            // The shutter text depends only on bGlobShutter: true gives "Global Shutter", false
            // gives "Rolling Shutter".
            bisGlobalShutter = sensorinfo.bGlobShutter;
            shutterMode = "default";
            if (bisGlobalShutter)
            {
                shutterMode = "Global Shutter";
            }
            else
            {
                shutterMode = "Rolling Shutter";
            }
            CameraInfo_ListBox.Items.Add("Shutter Mode:          " + shutterMode);
            CameraInfo_ListBox.Items.Add("");
            // These lines show the maximum width and height reported in the sensor info.
            CameraInfo_ListBox.Items.Add("Image Widht:         " + sensorinfo.nMaxWidth);
            CameraInfo_ListBox.Items.Add("Image Height:         " + sensorinfo.nMaxHeight);
            CameraInfo_ListBox.Items.Add("");
            CameraInfo_ListBox.Items.Add("Revision size: " + revisionInfo.size);
            CameraInfo_ListBox.Items.Add("Revision Sensor: " + revisionInfo.Sensor);
            CameraInfo_ListBox.Items.Add("Revision Cypress: " + revisionInfo.Cypress);
            CameraInfo_ListBox.Items.Add("Revision Blackfin: " + revisionInfo.Blackfin);
            CameraInfo_ListBox.Items.Add("Revision DspFirmware: " + revisionInfo.DspFirmware);
            CameraInfo_ListBox.Items.Add("Revision USB_Board: " + revisionInfo.USB_Board);
            CameraInfo_ListBox.Items.Add("Revision Sensor_Board: " + revisionInfo.Sensor_Board);
            CameraInfo_ListBox.Items.Add("Revision Processing_Board: " + revisionInfo.Processing_Board);
            CameraInfo_ListBox.Items.Add("Revision Memory_Board: " + revisionInfo.Memory_Board);
            CameraInfo_ListBox.Items.Add("Revision Housing: " + revisionInfo.Housing);
            CameraInfo_ListBox.Items.Add("Revision Filter: " + revisionInfo.Filter);
            CameraInfo_ListBox.Items.Add("Revision Timing_Board: " + revisionInfo.Timing_Board);
            CameraInfo_ListBox.Items.Add("Revision Product: " + revisionInfo.Product);
            CameraInfo_ListBox.Items.Add("");
            CameraInfo_ListBox.Items.Add("Manufacturer:          IDS Imaging Development Systems GmbH");
            CameraInfo_ListBox.Items.Add("");
            // information of the cameras end //
        }


        /// <summary>
        /// Updates the master gain.
        /// </summary>
        void UpdateMasterGain()
        {
            // set master gain //


            m_s32Ret = m_device.Get_uEyeObject().SetHardwareGain(SliderMasterGain.Value, uEye.IS_IGNORE_PARAMETER,
                                                                 uEye.IS_IGNORE_PARAMETER, uEye.IS_IGNORE_PARAMETER);

            // UpdateMasterGain writes the slider's value as the master gain and treats the return
            // value as a status. On success, the new value is stored. On failure, the last stored
            // master gain is checked against the editor bounds, passed by reference straight on
            // the field, and both controls are set back to it.
            if (m_s32Ret == uEye.IS_SUCCESS)
            {
                // value was set successfully //
                m_CameraParameters.ScalarProperty.s32MasterGain = SliderMasterGain.Value;
            }
            else
            {

                // check, if the value has been adapted//
                CheckRange(ref m_CameraParameters.ScalarProperty.s32MasterGain, EditMasterGain.Minimum, EditMasterGain.Maximum);

                // update values //
                EditMasterGain.Value = m_CameraParameters.ScalarProperty.s32MasterGain;
                // The slider is set back to the same stored value as the editor, so both controls
                // agree after a failed write.
                SliderMasterGain.Value = m_CameraParameters.ScalarProperty.s32MasterGain;
            }
        }

    }
}
