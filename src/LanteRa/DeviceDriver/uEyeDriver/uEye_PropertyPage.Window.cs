/*
 * Handles one custom window message for the preview and clamps property values in place. WndProc
 * catches message 1280 and passes its parameters to Preview_HandleUeyeMessage, which either counts
 * a frame and redraws the preview or counts a failed transfer. The CheckRange overloads convert
 * object bounds and clamp an int, uint or double by reference.
 */
using LanteRa.BaseTypes;
using System;
using System.Windows.Forms;

namespace LanteRa.DeviceDriver.uEyeDriver
{
    public partial class uEye_PropertyPage : Form
    {
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            int m_Msg = m.Msg;
            if (m_Msg == 1280)
            {
                this.Preview_HandleUeyeMessage((int)m.WParam, (int)m.LParam);
            }
            // Every message, including 1280, still goes to the base handler, so normal form
            // processing continues.
            base.WndProc(ref m);
        }

        private void Preview_HandleUeyeMessage(int wParam, int lParam)
        {
            // wParam 0 counts a frame and renders it, 3 counts a failed transfer, and any other
            // value is ignored.
            if (wParam != 0)
            {
                if (wParam == 3)
                {
                    this.m_s32TransferFailed++;
                }
            }
            else
            {
                this.m_s32FrameCount++;
                this.Preview_RenderImage();
            }
        }

        public void ActiveTab_Click(object sender, EventArgs e)
        {
            this.UpdatePropertys();
        }

        public void CheckRange(ref int s32Value, object objMinimum, object objMaximum)
        {
            int s32Minimum = Convert.ToInt32(objMinimum);
            int s32Maximum = Convert.ToInt32(objMaximum);
            // The two checks run in order, so if the minimum exceeds the maximum the result is
            // always the maximum: value 5, minimum 10, maximum 3 becomes 10, then 3.
            if (s32Value <= s32Minimum)
            {
                s32Value = s32Minimum;
            }
            if (s32Value >= s32Maximum)
            {
                s32Value = s32Maximum;
            }
        }

        public void CheckRange(ref uint u32Value, object objMinimum, object objMaximum)
        {
            uint u32Minimum = Convert.ToUInt32(objMinimum);
            uint u32Maximum = Convert.ToUInt32(objMaximum);
            if (u32Value <= u32Minimum)
            {
                u32Value = u32Minimum;
            }
            if (u32Value >= u32Maximum)
            {
                u32Value = u32Maximum;
            }
        }

        public void CheckRange(ref double f64Value, object objMinimum, object objMaximum)
        {
            double f64Minimum = Convert.ToDouble(objMinimum);
            double f64Maximum = Convert.ToDouble(objMaximum);
            // A NaN value fails both comparisons and comes back unchanged.
            if (f64Value <= f64Minimum)
            {
                f64Value = f64Minimum;
            }
            if (f64Value >= f64Maximum)
            {
                f64Value = f64Maximum;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not from a finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
