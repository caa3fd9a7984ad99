/*
 * Backs the camera property page's image settings. It fills a read-only information list for the
 * opened device and connects the sliders, numeric boxes and check boxes for gain, black level,
 * gamma and edge enhancement to the driver object returned by m_device.Get_uEyeObject(). Most
 * sliders and their numeric boxes copy values into each other through CheckRange, then call a
 * shared Update method that sends the value and, on success, stores it in
 * m_CameraParameters.ScalarProperty. Pixel format and image format changes stop the preview,
 * change the camera, and then restart the preview, recording accepted choices in
 * m_CameraParameters.ImageFormat. AOI controls round to step sizes kept in shared fields and hand
 * off to SetNewAOI_New. The shared m_s32Ret field holds the most recent driver return code.
 */
using System;
using System.Resources;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LanteRa.BaseTypes;
using DEFINE = global::uEye;

namespace LanteRa.DeviceDriver.uEyeDriver
{
    public partial class uEye_PropertyPage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds CameraInfo_ListBox from scratch. A newly created uEye object supplies the
        /// device count and camera list. Revision and sensor data come from the driver object of
        /// the device bound to this page, and the name, serial number and IDs are copied from
        /// fields of m_device. Lines are appended in a fixed order: name, IDs, shutter mode, sensor
        /// size, revision fields and a manufacturer line.
        /// </summary>
        public void CameraInfoList()
        {
            int m_s32CameraID, m_s32DeviceID, m_s32SensorID;
            string m_strCameraName, m_strCameraSerNo, strShutterMode;
            int NumberOfDevices;

            uEye m_uEyeObject = new uEye();
            uEye.REVISIONINFO m_RevInfo = new uEye.REVISIONINFO();
            uEye.UEYE_CAMERA_LIST m_ListInfo = new uEye.UEYE_CAMERA_LIST();
            uEye.SENSORINFO m_SensorInfo = new uEye.SENSORINFO();

            // clear listbox
            CameraInfo_ListBox.Items.Clear();

            // read number of cameras
            NumberOfDevices = m_uEyeObject.GetNumberOfDevices();

            // get device list info
            m_ListInfo.dwCount = NumberOfDevices;
            // The array is sized to the reported device count before GetCameraList, so the list
            // struct has one slot per camera; with zero devices it is an empty array.
            m_ListInfo.uci = new uEye.UEYE_CAMERA_INFO[NumberOfDevices];
            m_s32Ret = m_uEyeObject.GetCameraList(ref m_ListInfo);

            // Read revision
            m_s32Ret = m_device.Get_uEyeObject().GetRevisionInfo(ref m_RevInfo);

            // Read Sensor info
            m_s32Ret = m_device.Get_uEyeObject().GetSensorInfo(ref m_SensorInfo);

            // fill camera name
            m_strCameraName = m_device.m_strCameraName;

            // fill serial number
            m_strCameraSerNo = m_device.m_strCameraSerNo;

            // read camera IDs
            m_s32CameraID = m_device.m_s32CameraID;
            m_s32DeviceID = m_device.m_s32DeviceID;
            m_s32SensorID = m_device.m_s32SensorID;

            // Add Camera Information to Listbox
            CameraInfo_ListBox.Items.Add("Camera Name:     " + m_strCameraName);
            CameraInfo_ListBox.Items.Add("-----------------------------------------------------------------------");
            CameraInfo_ListBox.Items.Add("");
            CameraInfo_ListBox.Items.Add("Serial Number:          " + m_strCameraSerNo);
            CameraInfo_ListBox.Items.Add("uEye Camera ID:      " + m_s32CameraID.ToString());
            CameraInfo_ListBox.Items.Add("uEye Sensor ID:      " + m_s32SensorID.ToString());
            CameraInfo_ListBox.Items.Add("uEye Device ID:      " + m_s32DeviceID.ToString());
            CameraInfo_ListBox.Items.Add("");

            // bGlobShutter picks one of two labels, and one of the two branches always overwrites
            // the initial "default".
            bool m_SensorIsGlobalShutter = m_SensorInfo.bGlobShutter;

            strShutterMode = "default";
            if (m_SensorIsGlobalShutter)
            {
                strShutterMode = "Global Shutter";
            }
            else
            {
                strShutterMode = "Rolling Shutter";
            }

            CameraInfo_ListBox.Items.Add("Shutter Mode:          " + strShutterMode);
            CameraInfo_ListBox.Items.Add("");
            // nMaxWidth and nMaxHeight are the sensor maxima from SENSORINFO, not the size of the
            // current AOI.
            CameraInfo_ListBox.Items.Add("Image Widht:         " + m_SensorInfo.nMaxWidth.ToString());
            CameraInfo_ListBox.Items.Add("Image Height:         " + m_SensorInfo.nMaxHeight.ToString());
            CameraInfo_ListBox.Items.Add("");
            CameraInfo_ListBox.Items.Add("Revision size: " + m_RevInfo.size.ToString());
            CameraInfo_ListBox.Items.Add("Revision Sensor: " + m_RevInfo.Sensor.ToString());
            CameraInfo_ListBox.Items.Add("Revision Cypress: " + m_RevInfo.Cypress.ToString());
            CameraInfo_ListBox.Items.Add("Revision Blackfin: " + m_RevInfo.Blackfin.ToString());
            CameraInfo_ListBox.Items.Add("Revision DspFirmware: " + m_RevInfo.DspFirmware.ToString());
            CameraInfo_ListBox.Items.Add("Revision USB_Board: " + m_RevInfo.USB_Board.ToString());
            CameraInfo_ListBox.Items.Add("Revision Sensor_Board: " + m_RevInfo.Sensor_Board.ToString());
            CameraInfo_ListBox.Items.Add("Revision Processing_Board: " + m_RevInfo.Processing_Board.ToString());
            CameraInfo_ListBox.Items.Add("Revision Memory_Board: " + m_RevInfo.Memory_Board.ToString());
            CameraInfo_ListBox.Items.Add("Revision Housing: " + m_RevInfo.Housing.ToString());
            CameraInfo_ListBox.Items.Add("Revision Filter: " + m_RevInfo.Filter.ToString());
            CameraInfo_ListBox.Items.Add("Revision Timing_Board: " + m_RevInfo.Timing_Board.ToString());
            CameraInfo_ListBox.Items.Add("Revision Product: " + m_RevInfo.Product.ToString());
            CameraInfo_ListBox.Items.Add("");
            // Fixed text, not read from the camera.
            CameraInfo_ListBox.Items.Add("Manufacturer:          IDS Imaging Development Systems GmbH");
            CameraInfo_ListBox.Items.Add("");
        }
        /// <summary>
        /// Sends only the master channel; the other three arguments are IS_IGNORE_PARAMETER, so the
        /// colour channel gains are not touched by this call. On success the slider value becomes
        /// the stored master gain. On any other return code the previously stored gain goes through
        /// CheckRange against the numeric box limits and is written back into both controls, so the
        /// UI returns to the last value the camera accepted.
        /// </summary>
        private void UpdateMasterGain()
        {
            m_s32Ret = m_device.Get_uEyeObject().SetHardwareGain(SliderMasterGain.Value, DEFINE.IS_IGNORE_PARAMETER,
                DEFINE.IS_IGNORE_PARAMETER, DEFINE.IS_IGNORE_PARAMETER);

            if (m_s32Ret != DEFINE.IS_SUCCESS)
            {
                CheckRange(ref m_CameraParameters.ScalarProperty.s32MasterGain, EditMasterGain.Minimum, EditMasterGain.Maximum);
                EditMasterGain.Value = (decimal)m_CameraParameters.ScalarProperty.s32MasterGain;
                SliderMasterGain.Value = m_CameraParameters.ScalarProperty.s32MasterGain;
            }
            else m_CameraParameters.ScalarProperty.s32MasterGain = SliderMasterGain.Value;
        }

        /// <summary>
        /// Scroll path: slider to numeric box to camera. Assigning a NumericUpDown Value raises its
        /// ValueChanged event whenever the value differs, so a handler bound to EditMasterGain also
        /// runs from this assignment.
        /// </summary>
        private void MasterGain_Scroll(System.Object sender, System.EventArgs e)
        {
            int Master_Gain = SliderMasterGain.Value;
            CheckRange(ref Master_Gain, EditMasterGain.Minimum, EditMasterGain.Maximum);
            EditMasterGain.Value = Master_Gain;
            UpdateMasterGain();
        }

        /// <summary>
        /// Reverse path: numeric box to slider to camera. Convert.ToInt32 rounds a fractional
        /// decimal to the nearest integer (ties to even) before CheckRange applies the slider's
        /// limits. Setting TrackBar.Value in code does not raise Scroll, so this assignment does
        /// not start the scroll handler.
        /// </summary>
        private void MasterGain_NumericBox_ValueChanged(System.Object sender, System.EventArgs e)
        {
            int Master_Gain = Convert.ToInt32(EditMasterGain.Value);
            CheckRange(ref Master_Gain, SliderMasterGain.Minimum, SliderMasterGain.Maximum);
            SliderMasterGain.Value = Master_Gain;
            UpdateMasterGain();
        }

        /// <summary>
        /// Sends IS_SET_GAINBOOST_ON or IS_SET_GAINBOOST_OFF according to the check box and stores
        /// the same constant, cast to int, in s32GainBoost. The return value of SetGainBoost is not
        /// captured.
        /// </summary>
        private void GainBoost_CheckBox_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            bool newValue;
            newValue = CheckGainBoost.Checked;

            if (newValue == true)
            {
                m_device.Get_uEyeObject().SetGainBoost(DEFINE.IS_SET_GAINBOOST_ON);
                m_CameraParameters.ScalarProperty.s32GainBoost = (int)DEFINE.IS_SET_GAINBOOST_ON;
            }
            else
            {
                m_device.Get_uEyeObject().SetGainBoost(DEFINE.IS_SET_GAINBOOST_OFF);
                m_CameraParameters.ScalarProperty.s32GainBoost = (int)DEFINE.IS_SET_GAINBOOST_OFF;
            }
        }

        private void Gesamtverstaerkung_GroupBox_Enter(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Same scheme as the master gain, with the red value in the second SetHardwareGain
        /// position. On failure the stored value is checked twice: first against the numeric box
        /// limits and then against the slider limits. Each check comes right before the control it
        /// feeds, because assigning a NumericUpDown or TrackBar Value outside its Minimum..Maximum
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private void UpdateRedGain()
        {
            m_s32Ret = m_device.Get_uEyeObject().SetHardwareGain(DEFINE.IS_IGNORE_PARAMETER, SliderRedGain.Value,
                DEFINE.IS_IGNORE_PARAMETER, DEFINE.IS_IGNORE_PARAMETER);
            if (m_s32Ret != DEFINE.IS_SUCCESS)
            {
                CheckRange(ref m_CameraParameters.ScalarProperty.s32RedGain, EditRedGain.Minimum, EditRedGain.Maximum);
                EditRedGain.Value = (decimal)m_CameraParameters.ScalarProperty.s32RedGain;
                CheckRange(ref m_CameraParameters.ScalarProperty.s32RedGain, SliderRedGain.Minimum, SliderRedGain.Maximum);
                SliderRedGain.Value = (int)m_CameraParameters.ScalarProperty.s32RedGain;
            }
            else m_CameraParameters.ScalarProperty.s32RedGain = SliderRedGain.Value;
        }

        /// <summary>
        /// Copies the slider position into EditRedGain, then sends it through UpdateRedGain.
        /// </summary>
        private void RedGain_Scroll(System.Object sender, System.EventArgs e)
        {
            int Red_Gain = SliderRedGain.Value;
            CheckRange(ref Red_Gain, EditRedGain.Minimum, EditRedGain.Maximum);
            EditRedGain.Value = Red_Gain;
            UpdateRedGain();
        }

        /// <summary>
        /// Copies the numeric box value, rounded by Convert.ToInt32 and checked against the slider
        /// limits, into SliderRedGain before sending it.
        /// </summary>
        private void RedGain_NumericBox_ValueChanged(System.Object sender, System.EventArgs e)
        {
            int Red_Gain = Convert.ToInt32(EditRedGain.Value);
            CheckRange(ref Red_Gain, SliderRedGain.Minimum, SliderRedGain.Maximum);
            SliderRedGain.Value = Red_Gain;
            UpdateRedGain();
        }

        /// <summary>
        /// Green gain goes in the third SetHardwareGain position; success and failure handling
        /// match UpdateRedGain.
        /// </summary>
        private void UpdateGreenGain()
        {
            m_s32Ret = m_device.Get_uEyeObject().SetHardwareGain(DEFINE.IS_IGNORE_PARAMETER,
                DEFINE.IS_IGNORE_PARAMETER, SliderGreenGain.Value, DEFINE.IS_IGNORE_PARAMETER);
            if (m_s32Ret != DEFINE.IS_SUCCESS)
            {
                CheckRange(ref m_CameraParameters.ScalarProperty.s32GreenGain, EditGreenGain.Minimum, EditGreenGain.Maximum);
                EditGreenGain.Value = (decimal)m_CameraParameters.ScalarProperty.s32GreenGain;
                CheckRange(ref m_CameraParameters.ScalarProperty.s32GreenGain, SliderGreenGain.Minimum, SliderGreenGain.Maximum);
                SliderGreenGain.Value = m_CameraParameters.ScalarProperty.s32GreenGain;
            }
            else m_CameraParameters.ScalarProperty.s32GreenGain = SliderGreenGain.Value;
        }

        /// <summary>
        /// Slider to numeric box, then camera, as for the other channels.
        /// </summary>
        private void GreenGain_Scroll(System.Object sender, System.EventArgs e)
        {
            int Green_Gain = SliderGreenGain.Value;
            CheckRange(ref Green_Gain, EditGreenGain.Minimum, EditGreenGain.Maximum);
            EditGreenGain.Value = Green_Gain;
            UpdateGreenGain();
        }

        /// <summary>
        /// Numeric box to slider, then camera.
        /// </summary>
        private void GreenGain_NumericBox_ValueChanged(System.Object sender, System.EventArgs e)
        {
            int Green_Gain = Convert.ToInt32(EditGreenGain.Value);
            CheckRange(ref Green_Gain, SliderGreenGain.Minimum, SliderGreenGain.Maximum);
            SliderGreenGain.Value = Green_Gain;

            UpdateGreenGain();
        }

        /// <summary>
        /// Blue gain goes in the fourth position. Here the return code is compared inline, so
        /// m_s32Ret keeps whatever the previous driver call left in it.
        /// </summary>
        private void UpdateBlueGain()
        {
            if (m_device.Get_uEyeObject().SetHardwareGain(DEFINE.IS_IGNORE_PARAMETER, DEFINE.IS_IGNORE_PARAMETER,
                        DEFINE.IS_IGNORE_PARAMETER, SliderBlueGain.Value) != DEFINE.IS_SUCCESS)
            {
                CheckRange(ref m_CameraParameters.ScalarProperty.s32BlueGain, EditBlueGain.Minimum, EditBlueGain.Maximum);
                EditBlueGain.Value = (decimal)m_CameraParameters.ScalarProperty.s32BlueGain;
                CheckRange(ref m_CameraParameters.ScalarProperty.s32BlueGain, SliderBlueGain.Minimum, SliderBlueGain.Maximum);
                SliderBlueGain.Value = m_CameraParameters.ScalarProperty.s32BlueGain;
            }
            else m_CameraParameters.ScalarProperty.s32BlueGain = SliderBlueGain.Value;
        }

        /// <summary>
        /// Slider to numeric box, then camera.
        /// </summary>
        private void Slider_BlueGain_Scroll(System.Object sender, System.EventArgs e)
        {
            int Blue_Gain = SliderBlueGain.Value;
            CheckRange(ref Blue_Gain, EditBlueGain.Minimum, EditBlueGain.Maximum);
            EditBlueGain.Value = Blue_Gain;
            UpdateBlueGain();
        }

        /// <summary>
        /// Numeric box to slider, then camera.
        /// </summary>
        private void BlueGain_NumericBox_ValueChanged(System.Object sender, System.EventArgs e)
        {
            int Blue_Gain = Convert.ToInt32(EditBlueGain.Value);
            CheckRange(ref Blue_Gain, SliderBlueGain.Minimum, SliderBlueGain.Maximum);
            SliderBlueGain.Value = Blue_Gain;
            UpdateBlueGain();
        }

        private void Farbverstaerkung_GroupBox_Enter(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Reads the black level capabilities into mode and tests two masks. Mask 1 allows
        /// switching automatic black level on or off according to CheckBox_Bl_Automatic. Mask 2
        /// allows storing and sending the slider offset. For example, mode 3 sends both the mode
        /// and the offset, mode 2 sends only the offset, and mode 0 sends neither and resets the
        /// controls.
        /// </summary>
        private void UpdateBlacklevelOffset()
        {
            int mode = 0;
            int bOffsetMode = 0;
            int nOffsetMin = 0;
            unsafe
            {
                // Each Blacklevel call receives the address of an int local and the size 4, the
                // byte size of an int. The unsafe block is what permits taking these addresses.
                m_s32Ret = m_device.Get_uEyeObject().Blacklevel(DEFINE.IS_BLACKLEVEL_CMD_GET_CAPS,
                    new IntPtr(&mode), 4);
                if ((mode & 1) == 1)
                {
                    if (CheckBox_Bl_Automatic.Checked == true)
                    {
                        bOffsetMode = DEFINE.IS_AUTO_BLACKLEVEL_ON;
                        m_s32Ret = m_device.Get_uEyeObject().Blacklevel(DEFINE.IS_BLACKLEVEL_CMD_SET_MODE,
                            new IntPtr(&bOffsetMode), 4);
                    }
                    else
                    {
                        bOffsetMode = DEFINE.IS_AUTO_BLACKLEVEL_OFF;
                        m_s32Ret = m_device.Get_uEyeObject().Blacklevel(DEFINE.IS_BLACKLEVEL_CMD_SET_MODE,
                            new IntPtr(&bOffsetMode), 4);
                    }
                }
                // s32BlacklevelOffset is set from the slider before the call, so after this block
                // it holds the requested offset whatever the camera returns.
                if ((mode & 2) == 2)
                {
                    m_CameraParameters.ScalarProperty.s32BlacklevelOffset = SliderBlacklevelOffset.Value;
                    nOffsetMin = SliderBlacklevelOffset.Value;
                    m_s32Ret = m_device.Get_uEyeObject().Blacklevel(DEFINE.IS_BLACKLEVEL_CMD_SET_OFFSET, new IntPtr(&nOffsetMin), 4);
                }
                // With neither mask set, the controls move to their Minimum and both range labels
                // are refreshed from the slider limits.
                if (mode == 0)
                {
                    EditBlacklevelOffset.Value = EditBlacklevelOffset.Minimum;
                    SliderBlacklevelOffset.Value = SliderBlacklevelOffset.Minimum;
                    LblBlacklevelOffsetMin.Text = Convert.ToString(SliderBlacklevelOffset.Minimum);
                    LblBlacklevelOffsetMax.Text = Convert.ToString(SliderBlacklevelOffset.Maximum);
                }
                // m_s32Ret holds the result of the last Blacklevel call made: the offset command
                // when mask 2 is set, otherwise the mode command or the capability query. On
                // failure the stored offset is checked against each control's limits before being
                // written back, and an error line is added to listBoxErrorState.
                if (m_s32Ret != DEFINE.IS_SUCCESS)
                {
                    CheckRange(ref m_CameraParameters.ScalarProperty.s32BlacklevelOffset, EditBlacklevelOffset.Minimum, EditBlacklevelOffset.Maximum);
                    EditBlacklevelOffset.Value = (decimal)m_CameraParameters.ScalarProperty.s32BlacklevelOffset;
                    CheckRange(ref m_CameraParameters.ScalarProperty.s32BlacklevelOffset, SliderBlacklevelOffset.Minimum, SliderBlacklevelOffset.Maximum);
                    SliderBlacklevelOffset.Value = m_CameraParameters.ScalarProperty.s32BlacklevelOffset;
                    listBoxErrorState.Items.Add("Error: Can´t set blacklevel");
                }

            }
        }

        /// <summary>
        /// Slider to numeric box, then the full capability-driven update.
        /// </summary>
        private void Brightness_Scroll(System.Object sender, System.EventArgs e)
        {
            int Blacklevel_Offset = SliderBlacklevelOffset.Value;
            CheckRange(ref Blacklevel_Offset, EditBlacklevelOffset.Minimum, EditBlacklevelOffset.Maximum);
            EditBlacklevelOffset.Value = Blacklevel_Offset;
            UpdateBlacklevelOffset();

        }

        /// <summary>
        /// Sends only the automatic black level mode chosen by the check box. It does not query
        /// capabilities first the way UpdateBlacklevelOffset does. The local starts at the OFF
        /// constant, and each branch reassigns it before its address is passed.
        /// </summary>
        private void CheckBox_Bl_Automatic_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            int autoBlacklevelOffset = DEFINE.IS_AUTO_BLACKLEVEL_OFF;
            unsafe
            {
                if (CheckBox_Bl_Automatic.Checked == true)
                {
                    autoBlacklevelOffset = DEFINE.IS_AUTO_BLACKLEVEL_ON;
                    m_s32Ret = m_device.Get_uEyeObject().Blacklevel(DEFINE.IS_BLACKLEVEL_CMD_SET_MODE,
                             new IntPtr(&autoBlacklevelOffset), 4);
                }
                else
                {
                    autoBlacklevelOffset = DEFINE.IS_AUTO_BLACKLEVEL_OFF;
                    m_s32Ret = m_device.Get_uEyeObject().Blacklevel(DEFINE.IS_BLACKLEVEL_CMD_SET_MODE,
                             new IntPtr(&autoBlacklevelOffset), 4);

                }
            }
        }

        /// <summary>
        /// The (int) cast truncates toward zero, whereas the other numeric handlers round with
        /// Convert.ToInt32; for example 7.9 becomes 7 here.
        /// </summary>
        private void Brightness_NumericBox_ValueChanged(System.Object sender, System.EventArgs e)
        {
            int Blacklevel_Offset = (int)EditBlacklevelOffset.Value;
            CheckRange(ref Blacklevel_Offset, SliderBlacklevelOffset.Minimum, SliderBlacklevelOffset.Maximum);
            SliderBlacklevelOffset.Value = Blacklevel_Offset;
            UpdateBlacklevelOffset();
        }

        /// <summary>
        /// Unlike the gain updates, a rejected gamma is not replaced by the last stored value. Both
        /// controls drop to their Minimum, and s32Gamma keeps its earlier value. Setting EditGamma
        /// can raise its ValueChanged event, and a handler bound to it would send that minimum back
        /// through this method.
        /// </summary>
        private void UpdateGamma()
        {
            m_s32Ret = m_device.Get_uEyeObject().SetGamma(SliderGamma.Value);
            if (m_s32Ret == DEFINE.IS_SUCCESS)
                m_CameraParameters.ScalarProperty.s32Gamma = SliderGamma.Value;
            else
            {
                EditGamma.Value = EditGamma.Minimum;
                SliderGamma.Value = SliderGamma.Minimum;
            }
        }

        /// <summary>
        /// Slider to numeric box, then camera.
        /// </summary>
        private void Slider_Gamma_Scroll(System.Object sender, System.EventArgs e)
        {
            int Gamma = SliderGamma.Value;
            CheckRange(ref Gamma, EditGamma.Minimum, EditGamma.Maximum);
            EditGamma.Value = Gamma;
            UpdateGamma();
        }

        /// <summary>
        /// Numeric box to slider, then camera.
        /// </summary>
        private void Gamma_NumericBox_ValueChanged(System.Object sender, System.EventArgs e)
        {
            int Gamma = Convert.ToInt32(EditGamma.Value);
            CheckRange(ref Gamma, SliderGamma.Minimum, SliderGamma.Maximum);
            SliderGamma.Value = Gamma;
            UpdateGamma();
        }

        /// <summary>
        /// Checking only enables the four gamma controls and sends nothing. Unchecking disables
        /// them and puts a gamma of 100, after CheckRange against the slider limits, into both
        /// controls before UpdateGamma sends the slider value.
        /// </summary>
        private void Gamma_CheckBox_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            int Gamma = 0;
            if (CheckGamma.Checked == true)
            {
                SliderGamma.Enabled = true;
                EditGamma.Enabled = true;
                LblGammaMin.Enabled = true;
                LblGammaMax.Enabled = true;
            }
            else
            {
                SliderGamma.Enabled = false;
                EditGamma.Enabled = false;
                LblGammaMin.Enabled = false;
                LblGammaMax.Enabled = false;
                Gamma = 100;
                CheckRange(ref Gamma, SliderGamma.Minimum, SliderGamma.Maximum);
                SliderGamma.Value = Gamma;
                // Gamma is set to 100 again because the first CheckRange takes it by ref and may
                // have changed it.
                Gamma = 100;
                CheckRange(ref Gamma, SliderGamma.Minimum, SliderGamma.Maximum);
                EditGamma.Value = Gamma;
                UpdateGamma();
            }
        }

        private void Gamma_GroupBox_Enter(System.Object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The slider value is stored in s32EdgeEnhancement before it is sent. On failure an error
        /// line is logged, and both controls are refilled from that stored value after it is
        /// checked against the numeric box limits and then the slider limits.
        /// </summary>
        private void UpdateEdgeEnhancement()
        {
            int EdgeEnhancement = SliderEdgeEnhancement.Value;
            m_CameraParameters.ScalarProperty.s32EdgeEnhancement = EdgeEnhancement;
            unsafe
            {
                m_s32Ret = m_device.Get_uEyeObject().EdgeEnhancement(DEFINE.IS_EDGE_ENHANCEMENT_CMD_SET, new IntPtr(&EdgeEnhancement), 4);
                if (m_s32Ret != DEFINE.IS_SUCCESS)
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
        /// Slider to numeric box, then camera.
        /// </summary>
        private void Slider_EdgeEnhancement_Scroll(System.Object sender, System.EventArgs e)
        {
            int EdgeEnhancement = SliderEdgeEnhancement.Value;
            CheckRange(ref EdgeEnhancement, EditEdgeEnhancement.Minimum, EditEdgeEnhancement.Maximum);
            EditEdgeEnhancement.Value = EdgeEnhancement;
            UpdateEdgeEnhancement();
        }

        /// <summary>
        /// Numeric box to slider, then camera.
        /// </summary>
        private void EdgeEnhancement_NumericBox_ValueChanged(System.Object sender, System.EventArgs e)
        {
            int EdgeEnhancement = Convert.ToInt32(EditEdgeEnhancement.Value);
            CheckRange(ref EdgeEnhancement, SliderEdgeEnhancement.Minimum, SliderEdgeEnhancement.Maximum);
            SliderEdgeEnhancement.Value = EdgeEnhancement;
            UpdateEdgeEnhancement();
        }

        /// <summary>
        /// Checking only re-enables the controls. Unchecking sets the slider to 0, disables the
        /// controls, puts 0 through CheckRange into both controls, stores 0 and sends it directly.
        /// It then calls UpdateEdgeEnhancement, which reads the slider and sends and stores its
        /// value a second time.
        /// </summary>
        private void EdgeEnhancement_CheckBox_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            int Enhancemant = 0;
            int EnhancementOff = 0;

            unsafe
            {
                if (CheckEdgeEnhancement.Checked == true)
                {
                    SliderEdgeEnhancement.Enabled = true;
                    EditEdgeEnhancement.Enabled = true;
                    LblEdgeEnhancementMin.Enabled = true;
                    LblEdgeEnhancementMax.Enabled = true;
                }
                else
                {
                    SliderEdgeEnhancement.Value = 0;
                    SliderEdgeEnhancement.Enabled = false;
                    EditEdgeEnhancement.Enabled = false;
                    LblEdgeEnhancementMin.Enabled = false;
                    LblEdgeEnhancementMax.Enabled = false;
                    Enhancemant = 0;
                    CheckRange(ref Enhancemant, SliderEdgeEnhancement.Minimum, SliderEdgeEnhancement.Maximum);
                    SliderEdgeEnhancement.Value = Enhancemant;
                    Enhancemant = 0;
                    CheckRange(ref Enhancemant, EditEdgeEnhancement.Minimum, EditEdgeEnhancement.Maximum);
                    EditEdgeEnhancement.Value = Enhancemant;
                    m_CameraParameters.ScalarProperty.s32EdgeEnhancement = EnhancementOff;
                    m_s32Ret = m_device.Get_uEyeObject().EdgeEnhancement(DEFINE.IS_EDGE_ENHANCEMENT_CMD_SET, new IntPtr(&EnhancementOff), 4);
                    UpdateEdgeEnhancement();
                }
            }
        }

        private void EdgeEnhancement_GroupBox_Enter(System.Object sender, System.EventArgs e)
        {

        }

        private void ScalarProperties_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pixel format sequence shared by all the radio buttons below. Stop the preview, ask the
        /// camera for the mode, and on success record it in s32ColorMode and call
        /// m_device.AllocteImageMemory while capture is stopped. Initialize_ImageParameter and
        /// Preview_StartCapture run on both outcomes, so a rejected mode still restarts the
        /// preview. WinForms raises CheckedChanged both when a button becomes checked and when it
        /// becomes unchecked, and this body does not test Checked.
        /// </summary>
        private void RawBayerY8_RadioButton_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            Preview_StopCapture();

            int m_ColorMode = DEFINE.IS_CM_SENSOR_RAW8;
            m_s32Ret = m_device.Get_uEyeObject().SetColorMode(m_ColorMode);
            if (m_s32Ret == DEFINE.IS_SUCCESS)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = m_ColorMode;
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
        /// Same sequence as RawBayerY8 with IS_CM_SENSOR_RAW12; only the constant and the error
        /// text differ.
        /// </summary>
        private void RawBayerY12_RadioButton_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            Preview_StopCapture();

            int m_ColorMode = DEFINE.IS_CM_SENSOR_RAW12;
            m_s32Ret = m_device.Get_uEyeObject().SetColorMode(m_ColorMode);
            if (m_s32Ret == DEFINE.IS_SUCCESS)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = m_ColorMode;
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
        /// Same sequence with IS_CM_SENSOR_RAW16.
        /// </summary>
        private void RawBayerY16_RadioButton_CheckedChanged(System.Object sender, System.EventArgs e)
        {

            Preview_StopCapture();

            int m_ColorMode = DEFINE.IS_CM_SENSOR_RAW16;
            m_s32Ret = m_device.Get_uEyeObject().SetColorMode(m_ColorMode);
            if (m_s32Ret == DEFINE.IS_SUCCESS)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = m_ColorMode;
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
        /// Same sequence with IS_CM_MONO8.
        /// </summary>
        private void Mono_Y8_RadioButton_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            Preview_StopCapture();
            int m_ColorMode = DEFINE.IS_CM_MONO8;
            m_s32Ret = m_device.Get_uEyeObject().SetColorMode(m_ColorMode);
            if (m_s32Ret == DEFINE.IS_SUCCESS)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = m_ColorMode;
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
        /// Same sequence with IS_CM_MONO12.
        /// </summary>
        private void Mono_Y12_RadioButton_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            Preview_StopCapture();

            int m_ColorMode = DEFINE.IS_CM_MONO12;
            m_s32Ret = m_device.Get_uEyeObject().SetColorMode(m_ColorMode);
            if (m_s32Ret == DEFINE.IS_SUCCESS)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = m_ColorMode;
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
        /// Same sequence with IS_CM_MONO16.
        /// </summary>
        private void Mono_Y16_RadioButton_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            Preview_StopCapture();

            int m_ColorMode = DEFINE.IS_CM_MONO16;
            m_s32Ret = m_device.Get_uEyeObject().SetColorMode(m_ColorMode);
            if (m_s32Ret == DEFINE.IS_SUCCESS)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = m_ColorMode;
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
        /// Same sequence with IS_CM_BGR8_PACKED.
        /// </summary>
        private void Color_RGB24_RadioButton_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            Preview_StopCapture();

            int m_ColorMode = DEFINE.IS_CM_BGR8_PACKED;
            m_s32Ret = m_device.Get_uEyeObject().SetColorMode(m_ColorMode);
            if (m_s32Ret == DEFINE.IS_SUCCESS)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = m_ColorMode;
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
        /// Same sequence with IS_CM_BGRA8_PACKED.
        /// </summary>
        private void Color_RGB32_RadioButton_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            Preview_StopCapture();

            int m_ColorMode = DEFINE.IS_CM_BGRA8_PACKED;
            m_s32Ret = m_device.Get_uEyeObject().SetColorMode(m_ColorMode);
            if (m_s32Ret == DEFINE.IS_SUCCESS)
            {
                m_CameraParameters.ImageFormat.s32ColorMode = m_ColorMode;
                m_device.AllocteImageMemory();
            }
            else
            {
                listBoxErrorState.Items.Add("Error: Can´t set colormode (RGB32)");
            }

            Initialize_ImageParameter();
            Preview_StartCapture();
        }

        private void Pixelformat_GroupBox_Enter(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The list query needs a buffer prepared by the caller. The entry count is queried first,
        /// the buffer is sized for that many entries, and a header is written before the pointer is
        /// passed. The parsed entries then refresh FormatInfoList, and the entry whose name matches
        /// the combo box text is sent to the camera with IMGFRMT_CMD_SET_FORMAT.
        /// </summary>
        private unsafe void ComboBox_ImageFormat_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            Preview_StopCapture();

            int s32Index = 0;
            int offset = 24;
            int i, j = 0;
            byte[] bytes;

            uint nCount = 0;
            m_s32Ret = m_device.Get_uEyeObject().ImageFormat(DEFINE.IMGFRMT_CMD_GET_NUM_ENTRIES, (IntPtr)(&nCount), 4);
            // Worked size: nCount = 3 gives 216 + 2 × 192 = 600 bytes. Entries are read from byte
            // offsets 24, 216 and 408, each 192 bytes long, so the third ends exactly at byte 600.
            uint sizeOfCopy = 216u + (nCount - 1u) * 192u;
            bytes = new byte[sizeOfCopy];

            // The header ints are written with BitConverter, so they use the machine's byte order.
            // The first int is 192 and the second is the entry count.
            Buffer.BlockCopy(BitConverter.GetBytes(192), 0, bytes, 0
                , 4);
            Buffer.BlockCopy(BitConverter.GetBytes(nCount), 0, bytes, 4, 4);

            // fixed pins the array, so the garbage collector cannot move it while the driver
            // writes through ptrMem1.
            fixed (byte* tmpbuf = &bytes[0])
            {
                IntPtr ptrMem1 = (IntPtr)tmpbuf;
                s32Index = m_device.Get_uEyeObject().ImageFormat(DEFINE.IMGFRMT_CMD_GET_LIST, ptrMem1, sizeOfCopy);

                // The start index into FormatInfoList comes from HasUndefinedImageFormat, given
                // the last index of the array. Because j starts at 0, buffer entry k is written to
                // FormatInfoList[start + k].
                int nUndefinedImageFormatOffset = (int)HasUndefinedImageFormat(((uint)((this.FormatInfoList).Length - 1)));
                if (s32Index == DEFINE.IS_SUCCESS)
                {

                    // Choosing the "undefined" entry only records the name and returns early. No
                    // format is set and UpdatePreview is not called, so the preview stopped above
                    // is started again here.
                    if (string.Compare((string)"undefined", (string)(this.FormatInfoList[ComboBox_ImageFormat.SelectedIndex].FormatName)) == 0)
                    {
                        m_CameraParameters.ImageFormat.sFormatName = "undefined";
                        Preview_StartCapture();
                        return;
                    }

                    // The number of passes comes from FormatInfoList.Length, not from nCount. As
                    // read here, each entry holds the ID at +0, width +4, height +8, X +12, Y +16,
                    // capture mode +20, binning +24, subsampling +28, a 64-byte name at +32 and a
                    // double scaler factor at +96, all relative to offset + j.
                    for (i = nUndefinedImageFormatOffset; i < FormatInfoList.Length; i++)
                    {
                        this.FormatInfoList[i].FormatID = BitConverter.ToInt32(bytes, offset + j);
                        int width = BitConverter.ToInt32(bytes, offset + j + 4);
                        int height = BitConverter.ToInt32(bytes, offset + j + 8);

                        this.FormatInfoList[i].Size = new uEye1.Types.Size<int>(width, height);

                        int PosX = BitConverter.ToInt32(bytes, offset + j + 12);
                        int PosY = BitConverter.ToInt32(bytes, offset + j + 16);

                        this.FormatInfoList[i].Position = new uEye1.Types.Point<int>(PosX, PosY);

                        this.FormatInfoList[i].CaptureMode = (uEye1.Defines.CaptureMode)BitConverter.ToUInt32(bytes, offset + j + 20);
                        this.FormatInfoList[i].BinningMode = (uEye1.Defines.BinningMode)BitConverter.ToUInt32(bytes, offset + j + 24);
                        this.FormatInfoList[i].SubsamplingMode = (uEye1.Defines.SubsamplingMode)BitConverter.ToUInt32(bytes, offset + j + 28);
                        // The 64 name bytes are decoded as UTF-8 and cut at the first NUL
                        // character.
                        string strName = System.Text.Encoding.UTF8.GetString(bytes, offset + j + 32, 64);
                        this.FormatInfoList[i].FormatName = strName.Substring(0, strName.IndexOf("\0"));
                        this.FormatInfoList[i].SensorScalerFactor = BitConverter.ToDouble(bytes, offset + j + 96);
                        j += 192;

                        // Matching happens during parsing and compares the combo box Text with
                        // each parsed name, so entries after a match are still parsed. If several
                        // entries share that name, each one triggers its own set and
                        // UpdatePreview.
                        if (String.Compare(ComboBox_ImageFormat.Text, FormatInfoList[i].FormatName) == 0)
                        {
                            int iFormatId = FormatInfoList[i].FormatID;
                            IntPtr iPtrFormatID = (IntPtr)(&iFormatId);
                            // The format ID is passed as the address of an int local with size 4.
                            // Only on success are the ID and the combo box text recorded, but
                            // UpdatePreview runs on both outcomes.
                            s32Index = m_device.Get_uEyeObject().ImageFormat(DEFINE.IMGFRMT_CMD_SET_FORMAT, iPtrFormatID, 4);
                            if (s32Index == DEFINE.IS_SUCCESS)
                            {
                                m_CameraParameters.ImageFormat.s32FormatID = iFormatId;
                                m_CameraParameters.ImageFormat.sFormatName = ComboBox_ImageFormat.Text;
                            }

                            UpdatePreview();

                        }
                    }
                }
            }
            // Also when the list query failed or no name matched, the preview runs again.
            Preview_StartCapture();
        }

        /// <summary>
        /// Width and height sliders go straight to SetNewAOI_New without touching their numeric
        /// boxes.
        /// </summary>
        private void Slider_Width_AOI_Scroll(System.Object sender, System.EventArgs e)
        {
            SetNewAOI_New();
        }

        private void Slider_Height_AOI_Scroll(System.Object sender, System.EventArgs e)
        {
            SetNewAOI_New();
        }

        /// <summary>
        /// The X position is copied into EditPosX through CheckRange before the AOI is applied.
        /// </summary>
        private void Slider_Left_AOI_Scroll(System.Object sender, System.EventArgs e)
        {
            int PosX = SliderPosX.Value;
            CheckRange(ref PosX, EditPosX.Minimum, EditPosX.Maximum);
            EditPosX.Value = PosX;
            SetNewAOI_New();

        }

        /// <summary>
        /// The Y position is copied into EditPosY the same way.
        /// </summary>
        private void Slider_Up_AOI_Scroll(System.Object sender, System.EventArgs e)
        {
            int PosY = SliderPosY.Value;
            CheckRange(ref PosY, EditPosY.Minimum, EditPosY.Maximum);
            EditPosY.Value = PosY;
            SetNewAOI_New();
        }

        /// <summary>
        /// Does nothing while m_bInitializeEditRange is true. Otherwise it copies the slider's
        /// Maximum and the step m_s32IncSizeX into the numeric box and rounds the typed width down
        /// to a multiple of the step. For example, 1027 with step 8 gives 1027 / 8 = 128, times 8 =
        /// 1024. A step of 0 would divide by zero, so that case moves the slider to its Maximum.
        /// </summary>
        private void Width_AOI_NumericBox_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bInitializeEditRange)
                return;

            int s32ImageWiddth = 0;

            EditWidth.Maximum = SliderWidth.Maximum;
            EditWidth.Increment = m_s32IncSizeX;

            if (m_s32IncSizeX != 0)
            {
                s32ImageWiddth = ((int)EditWidth.Value) / m_s32IncSizeX * m_s32IncSizeX;
                CheckRange(ref s32ImageWiddth, SliderWidth.Minimum, SliderWidth.Maximum);
                SliderWidth.Value = s32ImageWiddth;
            }
            else
            {
                SliderWidth.Value = SliderWidth.Maximum;
            }
            SetNewAOI_New();
        }

        /// <summary>
        /// Same as the width handler, using m_s32IncSizeY; a step of 0 moves the height slider to
        /// its Maximum.
        /// </summary>
        private void Height_AOI_NumericBox_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bInitializeEditRange)
                return;

            int s32ImageHeight = 0;

            EditHeight.Maximum = SliderHeight.Maximum;
            EditHeight.Increment = m_s32IncSizeY;

            if (m_s32IncSizeY != 0)
            {
                s32ImageHeight = ((int)EditHeight.Value) / m_s32IncSizeY * m_s32IncSizeY;
                CheckRange(ref s32ImageHeight, SliderHeight.Minimum, SliderHeight.Maximum);
                SliderHeight.Value = s32ImageHeight;
            }
            else
            {
                SliderHeight.Value = SliderHeight.Maximum;
            }
            SetNewAOI_New();
        }

        /// <summary>
        /// Rounds down to a multiple of m_s32IncPosX the same way. A step of 0 falls back to the
        /// numeric box Minimum, and the result is checked against the numeric box limits before it
        /// is assigned to the slider.
        /// </summary>
        private void Left_AOI_NumericBox_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bInitializeEditRange)
                return;

            int s32PosX = 0;

            EditPosX.Maximum = SliderPosX.Maximum;
            EditPosX.Increment = m_s32IncPosX;

            if (m_s32IncPosX != 0)
            {
                s32PosX = ((int)EditPosX.Value) / m_s32IncPosX * m_s32IncPosX;
            }
            else
            {
                s32PosX = Convert.ToInt32(EditPosX.Minimum);
            }

            CheckRange(ref s32PosX, EditPosX.Minimum, EditPosX.Maximum);
            SliderPosX.Value = s32PosX;
            SetNewAOI_New();
        }

        /// <summary>
        /// Y counterpart of the X handler with m_s32IncPosY. Here the result is checked against the
        /// slider limits before it is assigned to the slider.
        /// </summary>
        private void Up_AOI_NumericBox_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bInitializeEditRange)
                return;

            int s32PosY = 0;

            EditPosY.Maximum = SliderPosY.Maximum;
            EditPosY.Increment = m_s32IncPosY;

            if (m_s32IncPosY != 0)
            {
                s32PosY = ((int)EditPosY.Value) / m_s32IncPosY * m_s32IncPosY;
            }
            else
            {
                s32PosY = Convert.ToInt32(EditPosY.Minimum);
            }

            CheckRange(ref s32PosY, SliderPosY.Minimum, SliderPosY.Maximum);
            SliderPosY.Value = s32PosY;
            SetNewAOI_New();
        }

        private void NurBildauschnitt_AOI_CheckBox_CheckedChanged(System.Object sender, System.EventArgs e)
        {

        }

        private void AOI_Bildausschnitt_GroupBox_Enter(System.Object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Only sets m_bHorizontalSubsamplingClicked; no camera call is made here.
        /// </summary>
        private void Horizontal_Subsampling_ComboBox_Clicked(Object sender, EventArgs e)
        {
            m_bHorizontalSubsamplingClicked = true;
        }



    }

}
