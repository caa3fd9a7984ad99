/*
 * Drives the capture statistics, flash output controls and live preview of the camera's property
 * page through the uEye object that m_device hands out. Start_Stop_Preview_Click,
 * Preview_StartCapture and Preview_StopCapture share two flags: m_bLive says live video is
 * running, and m_bPreviewClicked says the user asked for a preview. Because of that split, a
 * preview that was stopped can be started again by Preview_StartCapture. Preview_RenderImage
 * updates the counters through UpdateErrorMessages before it draws each image. The flash handlers
 * keep the sliders, the numeric boxes and m_CameraParameters.IO in step.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace LanteRa.DeviceDriver.uEyeDriver
{
    public partial class uEye_PropertyPage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the capture status into a struct on the stack and adds it to the page's running
        /// totals. The unsafe block is needed to take the struct's address and size for the native
        /// call. Every call counts as one more frame, whatever the status says.
        /// </summary>
        private void UpdateErrorMessages()
        {
            unsafe
            {
                uEye.UEYE_CAPTURE_STATUS_INFO CaptureInfo = new uEye.UEYE_CAPTURE_STATUS_INFO();

                IntPtr ptr = (IntPtr)(&CaptureInfo);

                int ret = m_device.Get_uEyeObject().CaptureStatus(2u, ptr, (uint)sizeof(uEye.UEYE_CAPTURE_STATUS_INFO));

                // The detail counters sit in a fixed buffer and are read by index through a
                // pointer to its first element.
                uint* pDetail = &CaptureInfo.CapStatusCnt_Detail.FixedElementField;
                uint nTimeout = pDetail[214];
                uint ndwConversionFailed = pDetail[162];
                uint nBufferOverrunCnt = pDetail[165];
                uint nFramesDropped = pDetail[178];
                uint nInvalidBuffer = pDetail[180];
                uint nMissingCapture = pDetail[199];
                // The 64-bit total is cast to int without a check, so in the default unchecked
                // context a count above int.MaxValue wraps.
                int s32TotalAnz = (int)CaptureInfo.u64CapStatusCnt_Total;


                int s32Anz = (int)m_device.Get_uEyeObject().CameraStatus(20, 32768);

                // The status is queried a second time, with another selector, only when one of
                // these five counters is above zero. The tallies below still use the values read
                // by the first query.
                if (nTimeout > 0 || nInvalidBuffer > 0 || nFramesDropped > 0 || nBufferOverrunCnt > 0 || nMissingCapture > 0)
                {
                    ret = m_device.Get_uEyeObject().CaptureStatus(1u, ptr, (uint)sizeof(uEye.UEYE_CAPTURE_STATUS_INFO));
                }

                m_s32tCaptureOK += 1;

                LblDisplayed.Text = "Displayed: " + m_s32tCaptureOK;
                LblFrames.Text = "Frames: " + m_s32tCaptureOK;

                if (nTimeout != 0)
                    m_s32tTimeout += 1;
                // Missed and Failed are running totals that add the current counts on each call
                // rather than replacing them.
                m_s32tTriggerLost += s32Anz;

                LblMissed.Text = "Missed: " + m_s32tTriggerLost;
                // For example, a total of 3 read on each of two calls shows Failed: 6.
                m_s32TransferFailed += s32TotalAnz;
                LblFailed.Text = "Failed: " + m_s32TransferFailed;
            }
        }

        #region Flash mode
        private void IO_Flash_Delay_NumericUpDown_Change(object sender, System.EventArgs e)
        {
            int s32DelayValue = (int)IO_Flash_Delay_NumericUpDown.Value;
            int s32DurationValue = (int)IO_Flash_Duration_NumericUpDown.Value;

            // CheckRange takes the values by ref and checks them against each box's own limits.
            // The slider and the stored delay get the value after that check.
            CheckRange(ref s32DelayValue, IO_Flash_Delay_NumericUpDown.Minimum, IO_Flash_Delay_NumericUpDown.Maximum);
            CheckRange(ref s32DurationValue, IO_Flash_Duration_NumericUpDown.Minimum, IO_Flash_Duration_NumericUpDown.Maximum);

            IO_Flash_Delay_Slider.Value = s32DelayValue;
            m_CameraParameters.IO.u32CurrentFlashDelay = s32DelayValue;
        }

        private void IO_Flash_Duration_NumericUpDown_Change(object sender, System.EventArgs e)
        {
            int s32DelayValue = (int)IO_Flash_Delay_NumericUpDown.Value;
            int s32DurationValue = (int)IO_Flash_Duration_NumericUpDown.Value;

            CheckRange(ref s32DelayValue, IO_Flash_Delay_NumericUpDown.Minimum, IO_Flash_Delay_NumericUpDown.Maximum);
            CheckRange(ref s32DurationValue, IO_Flash_Duration_NumericUpDown.Minimum, IO_Flash_Duration_NumericUpDown.Maximum);

            IO_Flash_Duration_Slider.Value = s32DurationValue;
            m_CameraParameters.IO.u32CurrentFlashDuration = (uint)s32DurationValue;
        }

        private void IO_Flash_Duration_Auto_Checkbox_CheckedChanged(object sender, System.EventArgs e)
        {
            // True means manual: the delay and duration controls are enabled only while the auto
            // box is unchecked.
            bool u32CurrentFlashDurationAuto = !IO_Flash_Duration_Auto_Checkbox.Checked;
            IO_Flash_Delay_Slider.Enabled = u32CurrentFlashDurationAuto;
            IO_Flash_Delay_NumericUpDown.Enabled = u32CurrentFlashDurationAuto;
            IO_Flash_Duration_Slider.Enabled = u32CurrentFlashDurationAuto;
            IO_Flash_Duration_NumericUpDown.Enabled = u32CurrentFlashDurationAuto;

            // Unchecked gives mode 0 and checked gives mode 1. The controls above change even if
            // IO_Set_Auto_Mode fails, but the stored mode changes only when it returns 0.
            int mode = (u32CurrentFlashDurationAuto) ? 0 : 1;
            if (0 == IO_Set_Auto_Mode(mode))
            {
                m_CameraParameters.IO.u32CurrentFlashDurationAuto = mode;
            }
        }
        #endregion Flash mode

        #region Flash visual state

        private void Enable_IO_Flash_Basic_UI(bool bEnabled)
        {
            IO_Flash_Off_RadioButton.Enabled = bEnabled;
            IO_Flash_Constant_High_RadioButton.Enabled = bEnabled;
            IO_Flash_Constant_Low_RadioButton.Enabled = bEnabled;
            IO_Flash_High_Active_RadioButton.Enabled = bEnabled;
            IO_Flash_Low_Active_RadioButton.Enabled = bEnabled;
        }

        private void Enable_IO_Flash_Extended_UI(uint u32FlashMode)
        {
            // Modes 1 and 2 belong to the low- and high-active radio buttons in
            // Enable_IO_Flash_Initial_UI, while 5 and 6 have no button there. Only these four
            // modes enable the auto box, and the sliders and boxes also need that box to be
            // unchecked.
            bool bEnabled =
            (u32FlashMode == 5u) ||
            (u32FlashMode == 6u) ||
            (u32FlashMode == 1u) ||
            (u32FlashMode == 2u);

            IO_Flash_Duration_Auto_Checkbox.Enabled = bEnabled;
            bEnabled = bEnabled && (IO_Flash_Duration_Auto_Checkbox.Checked == false);
            IO_Flash_Delay_Slider.Enabled = bEnabled;
            IO_Flash_Delay_NumericUpDown.Enabled = bEnabled;
            IO_Flash_Duration_Slider.Enabled = bEnabled;
            IO_Flash_Duration_NumericUpDown.Enabled = bEnabled;
        }

        private void Enable_IO_Flash_Initial_UI(uint u32FlashMode)
        {
            // A mode with no case here leaves the radio buttons as they are.
            switch (u32FlashMode)
            {
                case 0u: IO_Flash_Off_RadioButton.Checked = true; break;
                case 3u: IO_Flash_Constant_High_RadioButton.Checked = true; break;
                case 4u: IO_Flash_Constant_Low_RadioButton.Checked = true; break;
                case 2u: IO_Flash_High_Active_RadioButton.Checked = true; break;
                case 1u: IO_Flash_Low_Active_RadioButton.Checked = true; break;
            }
        }
        #endregion Flash visual state

        #region Preview tab
        private void Software_Trigger_Preview_Click(object sender, System.EventArgs e)
        {
            // Live video is stopped first so the single frame is taken on its own.
            // m_bPreviewClicked stays set, so Preview_StartCapture can restart live video later.
            Preview_StopCapture();
            int ret = m_device.Get_uEyeObject().FreezeVideo(1);
        }

        private void Start_Stop_Preview_Click(object sender, System.EventArgs e)
        {
            // The click toggles on m_bLive: a running preview is stopped, otherwise capture is
            // started.
            bool bIsTimeout = false;
            // if live display is active, stop it
            if (m_bLive == true)
            {
                m_bPreviewClicked = false;
                m_s32Ret = m_device.Get_uEyeObject().StopLiveVideo(1);
                Start_Stop_Preview.Text = "Start";
                m_bLive = false;
            }
            else
            {
                // The device event is reset before capture starts, so WaitForSingleObj below waits
                // on an event that was reset here.
                m_device.ResetTheEvent();
                m_bPreviewClicked = true;

                unsafe
                {
                    UInt32 Value = 0;
                    IntPtr p_Value = (IntPtr)(&Value);
                    // Only the call's return code is used. On 0 or 155, live video starts with the
                    // slider's trigger timeout; on any other code, it starts with 0 and the code
                    // waits once on the device event.
                    m_s32Ret = m_device.Get_uEyeObject().Exposure(17u, p_Value, 4);
                    if ((m_s32Ret == 0) || (155 == m_s32Ret))
                    {
                        m_s32Ret = m_device.Get_uEyeObject().CaptureVideo(SliderTriggerTimeout.Value);
                        Start_Stop_Preview.Text = "Stop";
                        m_bLive = true;
                    }
                    else
                    {
                        m_s32Ret = m_device.Get_uEyeObject().CaptureVideo(0);

                        m_s32Ret = m_device.WaitForSingleObj(ref bIsTimeout);

                        // in trigger mode, it might occur that a timeout is detected
                        // if this is the case display an error message and
                        // cancel the preview mode
                        if (!bIsTimeout)
                        {
                            listBoxErrorState.Items.Add("Error: Trigger timeout");

                            m_s32Ret = m_device.Get_uEyeObject().StopLiveVideo(1);
                            Start_Stop_Preview.Text = "Start";
                            m_bPreviewClicked = false;
                            m_bLive = false;
                        }
                        else
                        {
                            Start_Stop_Preview.Text = "Stop";
                            m_bLive = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Restarts live video only when the user asked for a preview and live video is not
        /// running. Otherwise it returns 0 without touching the camera.
        /// </summary>
        private int Preview_StartCapture()
        {
            int ret = 0;

            // if window was closed return immediately
            if (m_bPreviewClicked == true)
            {
                if (m_bLive == false)
                {
                    ret = m_device.Get_uEyeObject().CaptureVideo(1);
                    Start_Stop_Preview.Text = "Stop";
                    m_bLive = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Stops live video unconditionally and leaves m_bPreviewClicked as it is, so a later
        /// Preview_StartCapture can start it again.
        /// </summary>
        private int Preview_StopCapture()
        {
            int ret = 0;
            ret = m_device.Get_uEyeObject().StopLiveVideo(1);
            Start_Stop_Preview.Text = "Start";
            m_bLive = false;

            return ret;
        }

        private int Preview_RenderImage()
        {
            int ret = 0;

            // The statistics are updated once for each rendered image.
            int nSeqBufId = m_device.GetActiveSequenceBufferID();
            UpdateErrorMessages();

            // Picks the ID before the active one in the ring 1, 2, 3: active 1 renders 3, active 2
            // renders 1, and active 3 renders 2. Any other ID is rendered as it is.
            if (nSeqBufId == 1)
                nSeqBufId = 3;
            else if (nSeqBufId == 2)
                nSeqBufId = 1;
            else if (nSeqBufId == 3)
                nSeqBufId = 2;

            ret = m_device.Get_uEyeObject().RenderBitmap(nSeqBufId, Preview_Window.Handle.ToInt32(), 2);
            return ret;
        }

        #endregion Preview tab
    }
}
