/*
 * Fills the property page's white balance, flash I/O and image area controls from values it reads
 * back from the camera object returned by m_device.Get_uEyeObject(). Each initializer queries
 * limits first and then current values, so that every slider and numeric box gets its Minimum and
 * Maximum before its Value. The flags m_bInitialize_AWB, m_bInitializeEditRange and
 * m_bUpdateSliders are raised around blocks of control updates and lowered afterwards. Is_XS
 * compares the sensor ID against a fixed set; the flash I/O setup and the size setup branch on it.
 * Initialize_Size runs subsampling, binning and then the newer area-of-interest setup in that
 * order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanteRa.DeviceDriver.SimpleExample
{
    public partial class uEye_PropertyPage : Form
    {
        private void Initialize_Whitebalance()
        {
            Int32 s32Ret = 0;
            double dValue = 0;
            double dMin = 0;

            // Raised for the whole method and lowered at its end; the method has no early return,
            // so only an exception can leave it set.
            m_bInitialize_AWB = true;


            // Blank the range labels first, so a range whose query fails below stays empty instead
            // of showing stale numbers.
            Label_AWB_Red_offset_min.Text = "";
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


            // The mode combo and run-once box start enabled, while the Kelvin combo and every
            // detail slider, number box and label start disabled; enabling them is left to other
            // code.
            ComboBox_AWB_Mode_AWB.Enabled = true;
            CheckBox_AWB_RunOnce.Enabled = true;
            ComboBox_AWB_Kelvin.Enabled = false;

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



            double dEnable = 1;         // == bAutoEnable
            double dDisable = 0;        // == bAutoEnable

            // Both calls pass 1 and 0 by reference; m_s32Ret is overwritten by the second, so only
            // the second call's result decides the branch below.
            m_s32Ret = this.m_device.Get_uEyeObject().SetAutoParameter(
                34821,
                ref dEnable,
                ref dDisable
            );
            m_s32Ret = this.m_device.Get_uEyeObject().SetAutoParameter(
                34820,
                ref dEnable,
                ref dDisable
            );

            // On failure the page shows both modes as "Off", turns off the grey-world and Kelvin
            // tool groups and locks the mode controls, handing control back to the manual
            // per-channel gain UI.
            if (m_s32Ret != 0)
            {
                this.ComboBox_AWB_Mode_AWB.Text = "Off";
                this.ComboBox_AWB_Mode_ImageParameter.Text = "Off";

                AutoGreyWorldTools(false);

                AutoKelvinTools(false);

                this.CheckBox_AWB_RunOnce.Enabled = false;
                this.ComboBox_AWB_Mode_AWB.Enabled = false;
                this.ComboBox_AWB_Mode_ImageParameter.Enabled = false;

                EnableGainControlUIRed();
                EnableGainControlUIGreen();
                EnableGainControlUIBlue();
            }



            // Both stay 0 if their reads fail, and 0 selects "Off" in the mode switch further
            // down.
            UInt32 nEnableMode = 0;
            UInt32 nEnableTypes = 0;



            // The addresses of the two stack locals are passed as raw pointers together with a
            // 4-byte size, so the driver writes the results straight into nEnableMode and
            // nEnableTypes.
            unsafe
            {
                void* ptrEnable = &nEnableMode;
                void* ptrSupported = &nEnableTypes;
                m_s32Ret = this.m_device.Get_uEyeObject().AutoParameter(4u,
                    (IntPtr)ptrEnable, sizeof(UInt32));
                if (m_s32Ret != 0)
                {
                    // A failed read is only logged to the error list; the method goes on with
                    // whatever value the variable holds.
                    listBoxErrorState.Items.Add("Error: Can´t set AutoParmeter: AWB get enable mode");
                }
                m_s32Ret = this.m_device.Get_uEyeObject().AutoParameter(2u,
                    (IntPtr)ptrSupported, sizeof(UInt32));
                if (m_s32Ret != 0)
                {
                    listBoxErrorState.Items.Add("Error: Can´t set AutoParmeter: AWB get enable types");
                }
            }


            // Mode 1 picks the combo entry from the type value: 1 gives grey world and 2 gives
            // Kelvin; any other type leaves the selection unchanged.
            if (nEnableMode == 0)
            {
                this.ComboBox_AWB_Mode_AWB.SelectedItem = "Off";
            }
            else if (nEnableMode == 1)
            {
                if (nEnableTypes == 1)
                {
                    this.ComboBox_AWB_Mode_AWB.SelectedItem = "Auto (Grey World)";
                }
                if (nEnableTypes == 2)
                {
                    this.ComboBox_AWB_Mode_AWB.SelectedItem = "Auto (Kelvin)";
                }

            }
            else
            {
                //Damit gar nichts passiert
            }



            //Minuimum and Maximum and current value of Hardware_Gain_Offset_Red_And_Blue_Channel

            dValue = 0;
            dMin = 0;

            // The call fills both ref arguments; the first becomes the red offset and the second
            // the blue offset, and both controls share one range built from them.
            s32Ret = this.m_device.Get_uEyeObject().SetAutoParameter(32777, ref dMin, ref dValue);
            if (s32Ret == 0)
            {
                // The shared range runs from 50 below the smaller value to 50 above the larger,
                // e.g. first -20 and second 10 give -70..60, so both current values always fit
                // when assigned below.
                Int32 iMin_show = -50 + Math.Min((Int32)dMin, (Int32)dValue);
                Int32 iMax_show = 50 + Math.Max((Int32)dMin, (Int32)dValue);



                this.Label_AWB_Red_offset_min.Text = Convert.ToString(iMin_show);
                this.Label_AWB_Red_offset_max.Text = Convert.ToString(iMax_show);

                this.Label_AWB_Blue_offset_min.Text = Convert.ToString(iMin_show);
                this.Label_AWB_Blue_offset_max.Text = Convert.ToString(iMax_show);

                this.NumericUpDown_AWB_Red_offset.Minimum = Convert.ToDecimal(iMin_show);
                this.NumericUpDown_AWB_Red_offset.Maximum = Convert.ToDecimal(iMax_show);

                this.NumericUpDown_AWB_Blue_offset.Minimum = Convert.ToDecimal(iMin_show);
                this.NumericUpDown_AWB_Blue_offset.Maximum = Convert.ToDecimal(iMax_show);

                this.Slider_AWB_Red_offset.Minimum = iMin_show;
                this.Slider_AWB_Red_offset.Maximum = iMax_show;

                this.Slider_AWB_Blue_offset.Minimum = iMin_show;
                this.Slider_AWB_Blue_offset.Maximum = iMax_show;

                // Convert.ToInt32 rounds to the nearest integer with ties to even, so a value of
                // 2.5 puts the slider at 2 while the number box shows 2.5.
                this.NumericUpDown_AWB_Red_offset.Value = Convert.ToDecimal(dMin);
                this.NumericUpDown_AWB_Blue_offset.Value = Convert.ToDecimal(dValue);

                this.Slider_AWB_Red_offset.Value = Convert.ToInt32(dMin);
                this.Slider_AWB_Blue_offset.Value = Convert.ToInt32(dValue);
            }

            //Minuimum and Maximum and current value of Hardware_Gain_Maximum  and Minimum


            dValue = 0;
            dMin = 0;

            // The two returned values set the inner bounds: the minimum-gain control spans 0 to
            // the second value and the maximum-gain control spans the first value to 100.
            s32Ret = this.m_device.Get_uEyeObject().SetAutoParameter(32779, ref dMin, ref dValue);
            if (s32Ret == 0)
            {
                this.Label_AWB_Minimum_gain_min.Text = "0";
                this.Label_AWB_Minimum_gain_max.Text = Convert.ToString(dValue);

                this.Label_AWB_Maximum_gain_min.Text = Convert.ToString(dMin);
                this.Label_AWB_Maximum_gain_max.Text = "100";

                this.NumericUpDown_AWB_Minimum_gain.Minimum = Convert.ToDecimal(0);
                this.NumericUpDown_AWB_Minimum_gain.Maximum = Convert.ToDecimal(dValue);

                this.NumericUpDown_AWB_Maximum_gain.Minimum = Convert.ToDecimal(dMin);
                this.NumericUpDown_AWB_Maximum_gain.Maximum = Convert.ToDecimal(100);

                this.Slider_AWB_Minimum_gain.Minimum = 0;
                this.Slider_AWB_Maximum_gain.Minimum = Convert.ToInt32(dMin);

                this.Slider_AWB_Minimum_gain.Maximum = Convert.ToInt32(dValue);
                this.Slider_AWB_Maximum_gain.Maximum = 100;

                // The minimum-gain control shows the first value and the maximum-gain control the
                // second, e.g. 20 and 80 give 20 inside 0..80 and 80 inside 20..100; a first value
                // below 0 or a second above 100 makes the Value assignments throw
                // ArgumentOutOfRangeException.
                this.NumericUpDown_AWB_Minimum_gain.Value = Convert.ToDecimal(dMin);
                this.NumericUpDown_AWB_Maximum_gain.Value = Convert.ToDecimal(dValue);

                this.Slider_AWB_Minimum_gain.Value = Convert.ToInt32(dMin);
                this.Slider_AWB_Maximum_gain.Value = Convert.ToInt32(dValue);
            }



            //Minuimum and Maximum and current value of Hardware_Gain_Speed


            dValue = 0;
            dMin = 0;

            // Speed uses a fixed 0..100 range regardless of the query; only the first returned
            // value is used, as the current speed.
            s32Ret = this.m_device.Get_uEyeObject().SetAutoParameter(32781, ref dMin, ref dValue);
            if (s32Ret == 0)
            {
                this.Label_AWB_Speed_min.Text = Convert.ToString(0);
                this.Label_AWB_Speed_max.Text = Convert.ToString(100);

                this.NumericUpDown_AWB_Speed.Minimum = Convert.ToDecimal(0);
                this.NumericUpDown_AWB_Speed.Maximum = Convert.ToDecimal(100);

                this.Slider_AWB_Speed.Minimum = 0;
                this.Slider_AWB_Speed.Maximum = 100;

                // A first value outside 0..100 makes these assignments throw, because the range
                // was fixed just above.
                this.NumericUpDown_AWB_Speed.Value = Convert.ToDecimal(dMin);
                this.Slider_AWB_Speed.Value = Convert.ToInt32(dMin);
            }


            //Minuimum and Maximum and current value of White_Balance_Hysteresis


            dValue = 0;
            dMin = 0;

            // The first and second returned values become the lower and upper hysteresis bounds;
            // the current value is read by the nested call only when the range query succeeded.
            s32Ret = this.m_device.Get_uEyeObject().SetAutoParameter(32791, ref dMin, ref dValue);
            if (s32Ret == 0)
            {
                this.Label_AWB_Hysteresis_min.Text = Convert.ToString(dMin);
                this.Label_AWB_Hysteresis_max.Text = Convert.ToString(dValue);

                this.NumericUpDown_AWB_Hysteresis.Minimum = Convert.ToDecimal(dMin);
                this.NumericUpDown_AWB_Hysteresis.Maximum = Convert.ToDecimal(dValue);

                this.Slider_AWB_Hysteresis.Minimum = Convert.ToInt32(dMin);
                this.Slider_AWB_Hysteresis.Maximum = Convert.ToInt32(dValue);


                dValue = 0;
                dMin = 0;

                // Only the first ref argument of this second query is used, as the current
                // hysteresis shown in both controls.
                s32Ret = this.m_device.Get_uEyeObject().SetAutoParameter(32790, ref dMin, ref dValue);
                if (s32Ret == 0)
                {
                    this.NumericUpDown_AWB_Hysteresis.Value = Convert.ToDecimal(dMin);
                    this.Slider_AWB_Hysteresis.Value = Convert.ToInt32(dMin);
                }
            }

            //Minuimum and Maximum and current value of White_Balance_Skipframe


            dValue = 0;
            dMin = 0;

            // Same two-step pattern as hysteresis: one query gives the skip-frame bounds, and a
            // second, run only on success, gives the current value in its first argument.
            s32Ret = this.m_device.Get_uEyeObject().SetAutoParameter(32794, ref dMin, ref dValue);
            if (s32Ret == 0)
            {
                this.Label_AWB_Skipframes_min.Text = Convert.ToString(dMin);
                this.Label_AWB_Skipframes_max.Text = Convert.ToString(dValue);

                this.NumericUpDown_AWB_Skipframes.Minimum = Convert.ToDecimal(dMin);
                this.NumericUpDown_AWB_Skipframes.Maximum = Convert.ToDecimal(dValue);

                this.Slider_AWB_Skipframes.Minimum = Convert.ToInt32(dMin);
                this.Slider_AWB_Skipframes.Maximum = Convert.ToInt32(dValue);


                dValue = 0;
                dMin = 0;

                s32Ret = this.m_device.Get_uEyeObject().SetAutoParameter(32796, ref dMin, ref dValue);
                if (s32Ret == 0)
                {
                    this.NumericUpDown_AWB_Skipframes.Value = Convert.ToDecimal(dMin);
                    this.Slider_AWB_Skipframes.Value = Convert.ToInt32(dMin);
                }
            }

            // Lowered only after every range and value above has been written.
            m_bInitialize_AWB = false;
        }

        /// <summary>
        /// Returns true when the sensor ID reported by GetSensorInfo equals one of four listed IDs;
        /// the call's return code is not checked, so a failed query is judged on the struct's
        /// default contents.
        /// </summary>
        private bool Is_XS()
        {
            //Get Sensor type

            uEye.SENSORINFO sensorInfo = new uEye.SENSORINFO();
            this.m_device.Get_uEyeObject().GetSensorInfo(ref sensorInfo);
            if (sensorInfo.SensorID == (uint)76 ||
                sensorInfo.SensorID == (uint)77 ||
                sensorInfo.SensorID == (uint)522 ||
                sensorInfo.SensorID == (uint)523
                )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Flash I/O counts as supported exactly when the sensor is not one of the IDs matched by
        /// Is_XS.
        /// </summary>
        private bool Is_IO_Supported()
        {
            return !Is_XS();
        }

        private void Initialize_IO()
        {
            // The flash mode and the auto-duration mode are copied into m_CameraParameters.IO
            // before any UI is enabled, so the UI helpers and later handlers see the same state.
            uint FlashMode = this.IO_Get_Mode();
            bool IO_Supported = this.Is_IO_Supported();

            //Store current object state
            this.m_CameraParameters.IO.u32FlashMode = FlashMode;

            int AutoMode = this.IO_Get_Auto_Mode();
            this.m_CameraParameters.IO.u32CurrentFlashDurationAuto = AutoMode;
            // Any auto mode greater than 0 ticks the box; 0 or a negative value leaves it clear.
            this.IO_Flash_Duration_Auto_Checkbox.Checked = (AutoMode > 0) ? true : false;

            // The initial and extended flash UI are driven by the flash mode, and the basic flash
            // UI only by whether the sensor supports I/O.
            this.Enable_IO_Flash_Initial_UI(FlashMode);
            this.Enable_IO_Flash_Basic_UI(IO_Supported);
            this.Enable_IO_Flash_Extended_UI(FlashMode);

            uEye.IO_FLASH_PARAMS PARAMS = new uEye.IO_FLASH_PARAMS();
            int Ret;
            // PARAMS is one struct reused for every query below, so each read overwrites the
            // previous one; this first read's return code is ignored and its contents are stored
            // as the current delay and duration.
            unsafe { Ret = this.m_device.Get_uEyeObject().IO(17u, (IntPtr)(&PARAMS), (UInt32)sizeof(uEye.IO_FLASH_PARAMS)); }

            m_CameraParameters.IO.u32CurrentFlashDelay = PARAMS.s32Delay;
            m_CameraParameters.IO.u32CurrentFlashDuration = PARAMS.u32Duration;

            //Receive min. values
            unsafe { Ret = this.m_device.Get_uEyeObject().IO(14u, (IntPtr)(&PARAMS), (UInt32)sizeof(uEye.IO_FLASH_PARAMS)); }
            // Minimums are written only when the query succeeds; otherwise the controls keep their
            // previous limits.
            if (Ret == 0)
            {
                //Store min. values
                this.IO_Flash_Delay_Slider.Minimum = PARAMS.s32Delay;
                this.IO_Flash_Delay_NumericUpDown.Minimum = PARAMS.s32Delay;
                // The unsigned duration is cast to int for the controls, so a value above
                // Int32.MaxValue would wrap to a negative number.
                this.IO_Flash_Duration_Slider.Minimum = (int)PARAMS.u32Duration;
                this.IO_Flash_Duration_NumericUpDown.Minimum = (int)PARAMS.u32Duration;

                //Store minimum values in labels
                this.IO_Flash_Delay_Min_Label.Text = Convert.ToString(PARAMS.s32Delay);
                this.IO_Flash_Duration_Min_Label.Text = Convert.ToString(PARAMS.u32Duration);
            }

            //Receive max. values
            unsafe { Ret = this.m_device.Get_uEyeObject().IO(15u, (IntPtr)(&PARAMS), (UInt32)sizeof(uEye.IO_FLASH_PARAMS)); }
            // Maximums follow the minimums so both bounds are in place before any Value is
            // assigned below.
            if (Ret == 0)
            {
                //Store max. values
                this.IO_Flash_Delay_Slider.Maximum = PARAMS.s32Delay;
                this.IO_Flash_Duration_Slider.Maximum = (int)PARAMS.u32Duration;
                this.IO_Flash_Delay_NumericUpDown.Maximum = PARAMS.s32Delay;
                this.IO_Flash_Duration_NumericUpDown.Maximum = (int)PARAMS.u32Duration;

                //Store maximum values in labels
                this.IO_Flash_Delay_Max_Label.Text = Convert.ToString(PARAMS.s32Delay);
                this.IO_Flash_Duration_Max_Label.Text = Convert.ToString(PARAMS.u32Duration);
            }

            //Receive increments
            unsafe { Ret = this.m_device.Get_uEyeObject().IO(16u, (IntPtr)(&PARAMS), (UInt32)sizeof(uEye.IO_FLASH_PARAMS)); }
            // The increment query sets both the small and the large step of each slider to the
            // same value; the number boxes keep their own increments.
            if (Ret == 0)
            {
                //Store increments
                this.IO_Flash_Delay_Slider.SmallChange = PARAMS.s32Delay;
                this.IO_Flash_Delay_Slider.LargeChange = PARAMS.s32Delay;
                this.IO_Flash_Duration_Slider.SmallChange = (int)PARAMS.u32Duration;
                this.IO_Flash_Duration_Slider.LargeChange = (int)PARAMS.u32Duration;
            }

            //Receive current values
            unsafe { Ret = this.m_device.Get_uEyeObject().IO(17u, (IntPtr)(&PARAMS), (UInt32)sizeof(uEye.IO_FLASH_PARAMS)); }
            // Only this read's return code is used; the values checked against the slider bounds
            // and shown are those stored from the first read of PARAMS.
            if (Ret == 0)
            {
                //Check if current values are within the bounds
                CheckRange(ref m_CameraParameters.IO.u32CurrentFlashDelay, IO_Flash_Delay_Slider.Minimum, IO_Flash_Delay_Slider.Maximum);
                CheckRange(ref m_CameraParameters.IO.u32CurrentFlashDuration, IO_Flash_Duration_Slider.Minimum, IO_Flash_Duration_Slider.Maximum);

                //Now store them in the controls
                this.IO_Flash_Delay_Slider.Value = (int)m_CameraParameters.IO.u32CurrentFlashDelay;
                // Slider bounds and number-box bounds were set from the same queries, so a value
                // passed through CheckRange against the slider limits is meant to fit the number
                // boxes too.
                this.IO_Flash_Duration_Slider.Value = (int)m_CameraParameters.IO.u32CurrentFlashDuration;
                this.IO_Flash_Delay_NumericUpDown.Value = (int)m_CameraParameters.IO.u32CurrentFlashDelay;
                this.IO_Flash_Duration_NumericUpDown.Value = (int)m_CameraParameters.IO.u32CurrentFlashDuration;
            }

            // The change handlers are attached only after the initial values are written, so
            // filling the controls above does not run them.
            this.IO_Flash_Delay_NumericUpDown.ValueChanged += new EventHandler(IO_Flash_Delay_NumericUpDown_Change);
            this.IO_Flash_Duration_NumericUpDown.ValueChanged += new EventHandler(IO_Flash_Duration_NumericUpDown_Change);
        }

        private void Initialize_Size()
        {
            // Subsampling and binning run before the area-of-interest setup, so the area limits it
            // reads reflect the modes already applied.
            Initialize_Subsampling();
            Initialize_Binning();
            Initialize_AOI_New();
        }

        /// <summary>
        /// Reads the current area and its position and size limits and increments, updates the
        /// controls and finally pushes the area back to the camera through SetNewAOI_New.
        /// </summary>
        private void Initialize_AOI()
        {
            Int32 nRet = 0;
            uEye.IS_RECT AOISize = new uEye.IS_RECT();
            uEye.IS_POINT_2D incPosAbs = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D posMin = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D posMax = new uEye.IS_POINT_2D();
            uEye.IS_SIZE_2D sizeMin = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D sizeMax = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D sizeInc = new uEye.IS_SIZE_2D();

            unsafe
            {
                //Get the current Image Rect
                void* ptr = &AOISize;
                // Each query writes into a local struct through its address; any nonzero return
                // ends the method, leaving the controls untouched but possibly after the increment
                // fields below were already stored.
                nRet = this.m_device.Get_uEyeObject().AOI(2u, (IntPtr)ptr, (uint)sizeof(uEye.IS_RECT));
                if (nRet != 0)
                {
                    return;
                }

                //Get the minimal Image position
                ptr = &posMin;
                nRet = this.m_device.Get_uEyeObject().AOI(7u, (IntPtr)ptr, (uint)sizeof(uEye.IS_POINT_2D));
                if (nRet != 0)
                {
                    return;
                }

                //Get the maximal Image position
                ptr = &posMax;
                nRet = this.m_device.Get_uEyeObject().AOI(9u, (IntPtr)ptr, (uint)sizeof(uEye.IS_POINT_2D));
                if (nRet != 0)
                {
                    return;
                }

                //Get the minimal Image size
                ptr = &sizeMin;
                nRet = this.m_device.Get_uEyeObject().AOI(8u, (IntPtr)ptr, (uint)sizeof(uEye.IS_SIZE_2D));
                if (nRet != 0)
                {
                    return;
                }

                //Get the maximal Image size
                ptr = &sizeMax;
                nRet = this.m_device.Get_uEyeObject().AOI(16u, (IntPtr)ptr, (uint)sizeof(uEye.IS_SIZE_2D));
                if (nRet != 0)
                {
                    return;
                }

                //Get the Image position increment
                ptr = &incPosAbs;
                nRet = this.m_device.Get_uEyeObject().AOI(17u, (IntPtr)ptr, (uint)sizeof(uEye.IS_POINT_2D));
                if (nRet != 0)
                {
                    return;
                }

                // The position step is stored before the size-step query, so a failure there
                // leaves new position steps with old size steps.
                this.m_s32IncPosX = incPosAbs.s32X;
                this.m_s32IncPosY = incPosAbs.s32Y;


                //Get the Image size increment
                ptr = &sizeInc;
                nRet = this.m_device.Get_uEyeObject().AOI(18u, (IntPtr)ptr, (uint)sizeof(uEye.IS_SIZE_2D));
                if (nRet != 0)
                {
                    return;
                }

                this.m_s32IncSizeX = sizeInc.s32Width;
                this.m_s32IncSizeY = sizeInc.s32Height;

                //Set the slider ranges
                this.SliderPosX.Minimum = posMin.s32X;
                // The position number boxes keep their existing Minimum and Maximum here; only
                // their values are checked against those bounds further down.
                this.SliderPosY.Minimum = posMin.s32Y;
                this.SliderPosX.Maximum = posMax.s32X;
                this.SliderPosY.Maximum = posMax.s32Y;

                this.LblPosXMin.Text = Convert.ToString(SliderPosX.Minimum);
                this.LblPosYMin.Text = Convert.ToString(SliderPosY.Minimum);
                this.LblPoxXMax.Text = Convert.ToString(SliderPosX.Maximum);
                this.LblPosYMax.Text = Convert.ToString(SliderPosY.Maximum);

                this.SliderWidth.Minimum = sizeMin.s32Width;
                this.SliderHeight.Minimum = sizeMin.s32Height;
                this.SliderWidth.Maximum = sizeMax.s32Width;
                this.SliderHeight.Maximum = sizeMax.s32Height;

                // m_bInitializeEditRange is raised while the width and height boxes' bounds
                // change, marking these range changes as part of initialization.
                this.m_bInitializeEditRange = true;
                this.EditWidth.Minimum = this.SliderWidth.Minimum;
                this.EditHeight.Minimum = this.SliderHeight.Minimum;
                this.EditWidth.Maximum = this.SliderWidth.Maximum;
                this.EditHeight.Maximum = this.SliderHeight.Maximum;
                this.m_bInitializeEditRange = false;

                LblWidthMin.Text = Convert.ToString(SliderWidth.Minimum);
                LblHeightMin.Text = Convert.ToString(SliderHeight.Minimum);
                LblWidthMax.Text = Convert.ToString(SliderWidth.Maximum);
                LblHeightMax.Text = Convert.ToString(SliderHeight.Maximum);

                // Slider updates are switched off while both sets of controls receive values, so
                // they are not echoed between each other.
                this.m_bUpdateSliders = false;

                // Each coordinate goes through CheckRange by reference against the number box's
                // bounds and then against the slider's, so the same field can be adjusted twice
                // before it reaches the slider.
                CheckRange(ref AOISize.s32X, EditPosX.Minimum, EditPosX.Maximum);
                EditPosX.Value = AOISize.s32X;
                CheckRange(ref AOISize.s32Y, EditPosY.Minimum, EditPosY.Maximum);
                EditPosY.Value = AOISize.s32Y;
                CheckRange(ref AOISize.s32Width, EditWidth.Minimum, EditWidth.Maximum);
                EditWidth.Value = AOISize.s32Width;
                CheckRange(ref AOISize.s32Height, EditHeight.Minimum, EditHeight.Maximum);
                EditHeight.Value = AOISize.s32Height;

                CheckRange(ref AOISize.s32Width, SliderWidth.Minimum, SliderWidth.Maximum);
                this.SliderWidth.Value = AOISize.s32Width;
                CheckRange(ref AOISize.s32Height, SliderHeight.Minimum, SliderHeight.Maximum);
                this.SliderHeight.Value = AOISize.s32Height;
                CheckRange(ref AOISize.s32X, SliderPosX.Minimum, SliderPosX.Maximum);
                this.SliderPosX.Value = AOISize.s32X;
                CheckRange(ref AOISize.s32Y, SliderPosY.Minimum, SliderPosY.Maximum);
                this.SliderPosY.Value = AOISize.s32Y;

                // Slider updates are switched back on before the area is sent, so SetNewAOI_New
                // runs with normal syncing.
                this.m_bUpdateSliders = true;

                //Set the AOISize to the IDS
                this.SetNewAOI_New();
            }
        }

        private void Initialize_AOI_New()
        {
            // The sensors matched by Is_XS get no area setup: every size and position control and
            // its labels, including the binning and subsampling labels, are disabled and nothing
            // is queried.
            if (Is_XS() == true)
            {
                //On the XS all controls regarding AOI/binning/subsampling are disabled
                this.SliderWidth.Enabled = false;
                this.SliderHeight.Enabled = false;
                this.SliderPosX.Enabled = false;
                this.SliderPosY.Enabled = false;
                this.EditWidth.Enabled = false;
                this.EditHeight.Enabled = false;
                this.EditPosX.Enabled = false;
                this.EditPosY.Enabled = false;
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

            // Reads every limit and increment plus the current area before touching any control,
            // so a failing query returns with the UI fully unchanged.
            int nRet = 0;
            uEye.IS_SIZE_2D sizeMin = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D sizeMax = new uEye.IS_SIZE_2D();
            uEye.IS_SIZE_2D sizeInc = new uEye.IS_SIZE_2D();
            uEye.IS_POINT_2D posMin = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D posMax = new uEye.IS_POINT_2D();
            uEye.IS_POINT_2D posInc = new uEye.IS_POINT_2D();
            uEye.IS_RECT AOISize = new uEye.IS_RECT();

            unsafe
            {
                //Get the minimal Image size
                void* ptr = &sizeMin;
                nRet = this.m_device.Get_uEyeObject().AOI(8u, (IntPtr)ptr, (uint)sizeof(uEye.IS_SIZE_2D));
                if (nRet != 0)
                {
                    // Each early return also leaves m_s32IncSizeX/Y and m_s32IncPosX/Y at their
                    // earlier values, because they are stored only at the very end.
                    return;
                }

                //Get the maximal Image size
                ptr = &sizeMax;
                nRet = this.m_device.Get_uEyeObject().AOI(16u, (IntPtr)ptr, (uint)sizeof(uEye.IS_SIZE_2D));
                if (nRet != 0)
                {
                    return;
                }

                //Get the Image size increment
                ptr = &sizeInc;
                nRet = this.m_device.Get_uEyeObject().AOI(18u, (IntPtr)ptr, (uint)sizeof(uEye.IS_SIZE_2D));
                if (nRet != 0)
                {
                    return;
                }

                //Get the minimal Image position
                ptr = &posMin;
                nRet = m_device.Get_uEyeObject().AOI(7u, (IntPtr)ptr, (uint)sizeof(uEye.IS_POINT_2D));
                if (nRet != 0)
                {
                    return;
                }

                //Get the maximal Image position
                ptr = &posMax;
                nRet = m_device.Get_uEyeObject().AOI(9u, (IntPtr)ptr, (uint)sizeof(uEye.IS_POINT_2D));
                if (nRet != 0)
                {
                    return;
                }

                //Get the Image position increment
                ptr = &posInc;
                nRet = m_device.Get_uEyeObject().AOI(17u, (IntPtr)ptr, (uint)sizeof(uEye.IS_POINT_2D));
                if (nRet != 0)
                {
                    return;
                }

                //Get the current AOISize
                ptr = &AOISize;
                nRet = m_device.Get_uEyeObject().AOI(2u, (IntPtr)ptr, (uint)sizeof(uEye.IS_RECT));
                if (nRet != 0)
                {
                    return;
                }

                //Set the slider ranges
                this.SliderWidth.Minimum = sizeMin.s32Width;
                // Slider ranges come first, and the number boxes copy their bounds from the
                // sliders, so both controls of each pair share one range.
                this.SliderHeight.Minimum = sizeMin.s32Height;
                this.SliderWidth.Maximum = sizeMax.s32Width;
                this.SliderHeight.Maximum = sizeMax.s32Height;
                this.SliderPosX.Minimum = posMin.s32X;
                this.SliderPosY.Minimum = posMin.s32Y;
                this.SliderPosX.Maximum = posMax.s32X;
                this.SliderPosY.Maximum = posMax.s32Y;

                // Unlike the older setup, this also copies the position bounds into the position
                // number boxes inside the same flagged block.
                this.m_bInitializeEditRange = true;
                this.EditWidth.Minimum = this.SliderWidth.Minimum;
                this.EditHeight.Minimum = this.SliderHeight.Minimum;
                this.EditWidth.Maximum = this.SliderWidth.Maximum;
                this.EditHeight.Maximum = this.SliderHeight.Maximum;
                this.EditPosX.Minimum = this.SliderPosX.Minimum;
                this.EditPosY.Minimum = this.SliderPosY.Minimum;
                this.EditPosX.Maximum = this.SliderPosX.Maximum;
                this.EditPosY.Maximum = this.SliderPosY.Maximum;
                this.m_bInitializeEditRange = false;

                LblWidthMin.Text = Convert.ToString(sizeMin.s32Width);
                LblHeightMin.Text = Convert.ToString(sizeMin.s32Height);
                LblWidthMax.Text = Convert.ToString(sizeMax.s32Width);
                LblHeightMax.Text = Convert.ToString(sizeMax.s32Height);
                LblPosXMin.Text = Convert.ToString(posMin.s32X);
                LblPosYMin.Text = Convert.ToString(posMin.s32Y);
                LblPoxXMax.Text = Convert.ToString(posMax.s32X);
                LblPosYMax.Text = Convert.ToString(posMax.s32Y);

                // Slider syncing stays off until both the sliders and the number boxes hold the
                // current area.
                this.m_bUpdateSliders = false;

                // Values go through CheckRange against the slider bounds before the sliders are
                // set, then again against the number-box bounds, which equal the slider bounds set
                // above.
                CheckRange(ref AOISize.s32Width, SliderWidth.Minimum, SliderWidth.Maximum);
                CheckRange(ref AOISize.s32Height, SliderHeight.Minimum, SliderHeight.Maximum);
                CheckRange(ref AOISize.s32X, SliderPosX.Minimum, SliderPosX.Maximum);
                CheckRange(ref AOISize.s32Y, SliderPosY.Minimum, SliderPosY.Maximum);

                SliderWidth.Value = AOISize.s32Width;
                SliderHeight.Value = AOISize.s32Height;
                SliderPosX.Value = AOISize.s32X;
                SliderPosY.Value = AOISize.s32Y;

                CheckRange(ref AOISize.s32Width, EditWidth.Minimum, EditWidth.Maximum);
                CheckRange(ref AOISize.s32Height, EditHeight.Minimum, EditHeight.Maximum);
                CheckRange(ref AOISize.s32X, EditPosX.Minimum, EditPosX.Maximum);
                CheckRange(ref AOISize.s32Y, EditPosY.Minimum, EditPosY.Maximum);

                EditPosX.Value = AOISize.s32X;
                EditPosY.Value = AOISize.s32Y;
                EditWidth.Value = AOISize.s32Width;
                EditHeight.Value = AOISize.s32Height;

                this.m_bUpdateSliders = true;

                // The size and position steps are stored only after all queries succeeded and the
                // controls were filled; this method does not send the area back to the camera.
                this.m_s32IncSizeX = sizeInc.s32Width;
                this.m_s32IncSizeY = sizeInc.s32Height;

                this.m_s32IncPosX = posInc.s32X;
                this.m_s32IncPosY = posInc.s32Y;
            }
        }
    }
}
