namespace LanteRa.DeviceDriver.uEyeDriver
{
    partial class uEye_MessagePage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBoxErrorState = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBoxErrorState
            // 
            this.listBoxErrorState.Location = new System.Drawing.Point(12, 12);
            this.listBoxErrorState.Name = "listBoxErrorState";
            this.listBoxErrorState.Size = new System.Drawing.Size(296, 95);
            this.listBoxErrorState.TabIndex = 37;
            this.listBoxErrorState.SelectedIndexChanged += new System.EventHandler(this.listBoxErrorState_SelectedIndexChanged);
            // 
            // uEye_MessagePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(115, 0);
            this.Controls.Add(this.listBoxErrorState);
            this.Location = new System.Drawing.Point(-500, -500);
            this.Name = "uEye_MessagePage";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MessagePage";
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.MessagePage_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listBoxErrorState;
    }
}
