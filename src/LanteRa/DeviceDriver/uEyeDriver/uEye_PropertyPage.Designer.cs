namespace LanteRa.DeviceDriver.uEyeDriver {
    public partial class uEye_PropertyPage : System.Windows.Forms.Form {
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uEye_PropertyPage));
            this.Ok_Button = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.CameraInfo = new System.Windows.Forms.TabPage();
            this.CameraInfo_ListBox = new System.Windows.Forms.ListBox();
            this.ImageParameter = new System.Windows.Forms.TabPage();
            this.GrpMasterGain = new System.Windows.Forms.GroupBox();
            this.CheckBox_Bl_Automatic = new System.Windows.Forms.CheckBox();
            this.LblBlacklevelOffsetMax = new System.Windows.Forms.Label();
            this.LblBlacklevelOffsetMin = new System.Windows.Forms.Label();
            this.LblMasterGainMax = new System.Windows.Forms.Label();
            this.LblMasterGainMin = new System.Windows.Forms.Label();
            this.EditBlacklevelOffset = new System.Windows.Forms.NumericUpDown();
            this.EditMasterGain = new System.Windows.Forms.NumericUpDown();
            this.CheckGainBoost = new System.Windows.Forms.CheckBox();
            this.LblBlacklevelOffset = new System.Windows.Forms.Label();
            this.SliderBlacklevelOffset = new System.Windows.Forms.TrackBar();
            this.SliderMasterGain = new System.Windows.Forms.TrackBar();
            this.Verstaerkung_MasterGain_label = new System.Windows.Forms.Label();
            this.GrpEdgeEnhancement = new System.Windows.Forms.GroupBox();
            this.LblEdgeEnhancementMax = new System.Windows.Forms.Label();
            this.CheckEdgeEnhancement = new System.Windows.Forms.CheckBox();
            this.LblEdgeEnhancementMin = new System.Windows.Forms.Label();
            this.SliderEdgeEnhancement = new System.Windows.Forms.TrackBar();
            this.EditEdgeEnhancement = new System.Windows.Forms.NumericUpDown();
            this.GrpColorGain = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LblBlueGain = new System.Windows.Forms.Label();
            this.ComboBox_AWB_Mode_ImageParameter = new System.Windows.Forms.ComboBox();
            this.LblBlueGainMax = new System.Windows.Forms.Label();
            this.EditRedGain = new System.Windows.Forms.NumericUpDown();
            this.EditGreenGain = new System.Windows.Forms.NumericUpDown();
            this.EditBlueGain = new System.Windows.Forms.NumericUpDown();
            this.LblRedGain = new System.Windows.Forms.Label();
            this.LblGreenGain = new System.Windows.Forms.Label();
            this.LblBlueGainMin = new System.Windows.Forms.Label();
            this.LblGreenGainMax = new System.Windows.Forms.Label();
            this.LblGreenGainMin = new System.Windows.Forms.Label();
            this.LblRedGainMax = new System.Windows.Forms.Label();
            this.LblRedGainMin = new System.Windows.Forms.Label();
            this.SliderRedGain = new System.Windows.Forms.TrackBar();
            this.SliderGreenGain = new System.Windows.Forms.TrackBar();
            this.SliderBlueGain = new System.Windows.Forms.TrackBar();
            this.GrpGamma = new System.Windows.Forms.GroupBox();
            this.LblGammaMax = new System.Windows.Forms.Label();
            this.LblGammaMin = new System.Windows.Forms.Label();
            this.SliderGamma = new System.Windows.Forms.TrackBar();
            this.CheckGamma = new System.Windows.Forms.CheckBox();
            this.EditGamma = new System.Windows.Forms.NumericUpDown();
            this.ImageFormat = new System.Windows.Forms.TabPage();
            this.Pixelformat_GroupBox = new System.Windows.Forms.GroupBox();
            this.ComboBox_ImageFormat = new System.Windows.Forms.ComboBox();
            this.Color_RGB32_RadioButton = new System.Windows.Forms.RadioButton();
            this.Mono_Y16_RadioButton = new System.Windows.Forms.RadioButton();
            this.Color_RGB24_RadioButton = new System.Windows.Forms.RadioButton();
            this.RawBayerY16_RadioButton = new System.Windows.Forms.RadioButton();
            this.Mono_Y12_RadioButton = new System.Windows.Forms.RadioButton();
            this.RawBayerY8_RadioButton = new System.Windows.Forms.RadioButton();
            this.RawBayerY12_RadioButton = new System.Windows.Forms.RadioButton();
            this.Mono_Y8_RadioButton = new System.Windows.Forms.RadioButton();
            this.AOI = new System.Windows.Forms.TabPage();
            this.GrpFormat = new System.Windows.Forms.GroupBox();
            this.LblVerticalBinning = new System.Windows.Forms.Label();
            this.LblHorizontalBinning = new System.Windows.Forms.Label();
            this.LblBinning = new System.Windows.Forms.Label();
            this.ComboVerticalBinning = new System.Windows.Forms.ComboBox();
            this.ComboHorizontalBinning = new System.Windows.Forms.ComboBox();
            this.LblVertikalSubsampling = new System.Windows.Forms.Label();
            this.LblHorizontalSubsampling = new System.Windows.Forms.Label();
            this.LblSubsampling = new System.Windows.Forms.Label();
            this.ComboVertikalSubsampling = new System.Windows.Forms.ComboBox();
            this.ComboHorizontalSubsampling = new System.Windows.Forms.ComboBox();
            this.EditPosY = new System.Windows.Forms.NumericUpDown();
            this.EditPosX = new System.Windows.Forms.NumericUpDown();
            this.EditHeight = new System.Windows.Forms.NumericUpDown();
            this.EditWidth = new System.Windows.Forms.NumericUpDown();
            this.CheckShowOnlyAOI = new System.Windows.Forms.CheckBox();
            this.LblPoxY = new System.Windows.Forms.Label();
            this.LblPoxX = new System.Windows.Forms.Label();
            this.LblHeight = new System.Windows.Forms.Label();
            this.LblWidth = new System.Windows.Forms.Label();
            this.GrpAOI = new System.Windows.Forms.GroupBox();
            this.LblPosYMax = new System.Windows.Forms.Label();
            this.LblPosYMin = new System.Windows.Forms.Label();
            this.LblPoxXMax = new System.Windows.Forms.Label();
            this.LblPosXMin = new System.Windows.Forms.Label();
            this.LblHeightMax = new System.Windows.Forms.Label();
            this.LblHeightMin = new System.Windows.Forms.Label();
            this.LblWidthMax = new System.Windows.Forms.Label();
            this.LblWidthMin = new System.Windows.Forms.Label();
            this.SliderWidth = new System.Windows.Forms.TrackBar();
            this.SliderHeight = new System.Windows.Forms.TrackBar();
            this.SliderPosX = new System.Windows.Forms.TrackBar();
            this.SliderPosY = new System.Windows.Forms.TrackBar();
            this.Trigger = new System.Windows.Forms.TabPage();
            this.GrpTrigger = new System.Windows.Forms.GroupBox();
            this.RadioTriggerOff = new System.Windows.Forms.RadioButton();
            this.LblTriggerTimeoutMax = new System.Windows.Forms.Label();
            this.EditTriggerTimeout = new System.Windows.Forms.NumericUpDown();
            this.RadioRisingEdge = new System.Windows.Forms.RadioButton();
            this.LblTriggerTimeout = new System.Windows.Forms.Label();
            this.LblTriggerTimeoutMin = new System.Windows.Forms.Label();
            this.RadioFallingEdge = new System.Windows.Forms.RadioButton();
            this.SliderTriggerTimeout = new System.Windows.Forms.TrackBar();
            this.RadioSoftwareTrigger = new System.Windows.Forms.RadioButton();
            this.LblTriggerDelayMax = new System.Windows.Forms.Label();
            this.LblTriggerDelayMin = new System.Windows.Forms.Label();
            this.CheckTriggerDelay = new System.Windows.Forms.CheckBox();
            this.EditTriggerdelay = new System.Windows.Forms.NumericUpDown();
            this.SliderTriggerdelay = new System.Windows.Forms.TrackBar();
            this.LblTriggerDelay = new System.Windows.Forms.Label();
            this.Timing = new System.Windows.Forms.TabPage();
            this.GrpTiming = new System.Windows.Forms.GroupBox();
            this.DomainUpDown_Pixelclock = new System.Windows.Forms.DomainUpDown();
            this.CheckBox_LongTimeExposure = new System.Windows.Forms.CheckBox();
            this.NumericUpDown_Exposure = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDown_Framerate = new System.Windows.Forms.NumericUpDown();
            this.LblExposureTimeMax = new System.Windows.Forms.Label();
            this.LblExposureTimeMin = new System.Windows.Forms.Label();
            this.LblFramerateMax = new System.Windows.Forms.Label();
            this.LblFramerateMin = new System.Windows.Forms.Label();
            this.LblPixelclockMax = new System.Windows.Forms.Label();
            this.LblPixelclockMin = new System.Windows.Forms.Label();
            this.LblPixelclock = new System.Windows.Forms.Label();
            this.Slider_Pixelclock = new System.Windows.Forms.TrackBar();
            this.LblFramerate = new System.Windows.Forms.Label();
            this.SliderExposureTime = new System.Windows.Forms.TrackBar();
            this.LblExposureTime = new System.Windows.Forms.Label();
            this.SliderFramerate = new System.Windows.Forms.TrackBar();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.WhiteBalance_groupBox = new System.Windows.Forms.GroupBox();
            this.NumericUpDown_AWB_Skipframes = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDown_AWB_Hysteresis = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDown_AWB_Speed = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDown_AWB_Maximum_gain = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDown_AWB_Minimum_gain = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDown_AWB_Blue_offset = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDown_AWB_Red_offset = new System.Windows.Forms.NumericUpDown();
            this.Label_AWB_Speed_max = new System.Windows.Forms.Label();
            this.Label_AWB_Speed_min = new System.Windows.Forms.Label();
            this.Label_AWB_Speed = new System.Windows.Forms.Label();
            this.Slider_AWB_Speed = new System.Windows.Forms.TrackBar();
            this.Label_AWB_Skipframes_max = new System.Windows.Forms.Label();
            this.Label_AWB_Skipframes_min = new System.Windows.Forms.Label();
            this.Label_AWB_Skipframes = new System.Windows.Forms.Label();
            this.Slider_AWB_Skipframes = new System.Windows.Forms.TrackBar();
            this.Label_AWB_Hysteresis_max = new System.Windows.Forms.Label();
            this.Label_AWB_Hysteresis_min = new System.Windows.Forms.Label();
            this.Label_AWB_Hysteresis = new System.Windows.Forms.Label();
            this.Slider_AWB_Hysteresis = new System.Windows.Forms.TrackBar();
            this.Label_AWB_Maximum_gain_max = new System.Windows.Forms.Label();
            this.Label_AWB_Maximum_gain_min = new System.Windows.Forms.Label();
            this.Label_AWB_Maximum_gain = new System.Windows.Forms.Label();
            this.Slider_AWB_Maximum_gain = new System.Windows.Forms.TrackBar();
            this.Label_AWB_Minimum_gain_max = new System.Windows.Forms.Label();
            this.Label_AWB_Minimum_gain_min = new System.Windows.Forms.Label();
            this.Label_AWB_Minimum_gain = new System.Windows.Forms.Label();
            this.Slider_AWB_Minimum_gain = new System.Windows.Forms.TrackBar();
            this.ComboBox_AWB_Kelvin = new System.Windows.Forms.ComboBox();
            this.ComboBox_AWB_Mode_AWB = new System.Windows.Forms.ComboBox();
            this.CheckBox_AWB_RunOnce = new System.Windows.Forms.CheckBox();
            this.Label_AWB_Blue_offset_max = new System.Windows.Forms.Label();
            this.Label_AWB_Blue_offset_min = new System.Windows.Forms.Label();
            this.Label_AWB_Red_offset_max = new System.Windows.Forms.Label();
            this.Label_AWB_Red_offset_min = new System.Windows.Forms.Label();
            this.Label_AWB_Red_offset = new System.Windows.Forms.Label();
            this.Slider_AWB_Red_offset = new System.Windows.Forms.TrackBar();
            this.Label_AWB_Blue_offset = new System.Windows.Forms.Label();
            this.Slider_AWB_Blue_offset = new System.Windows.Forms.TrackBar();
            this.IO = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.IO_Flash_Off_RadioButton = new System.Windows.Forms.RadioButton();
            this.IO_Flash_Delay_Min_Label = new System.Windows.Forms.Label();
            this.IO_Flash_Duration_Max_Label = new System.Windows.Forms.Label();
            this.IO_Flash_Duration_Auto_Checkbox = new System.Windows.Forms.CheckBox();
            this.IO_Flash_Delay_Max_Label = new System.Windows.Forms.Label();
            this.IO_Flash_Constant_High_RadioButton = new System.Windows.Forms.RadioButton();
            this.IO_Flash_Duration_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.IO_Flash_Constant_Low_RadioButton = new System.Windows.Forms.RadioButton();
            this.IO_Flash_PWM_RadioButton = new System.Windows.Forms.RadioButton();
            this.IO_Flash_Duration_Min_Label = new System.Windows.Forms.Label();
            this.IO_Flash_High_Active_RadioButton = new System.Windows.Forms.RadioButton();
            this.IO_Flash_Duration_Slider = new System.Windows.Forms.TrackBar();
            this.IO_Flash_Low_Active_RadioButton = new System.Windows.Forms.RadioButton();
            this.LblFlashDuration = new System.Windows.Forms.Label();
            this.LblFlashDelay = new System.Windows.Forms.Label();
            this.IO_Flash_Delay_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.IO_Flash_Delay_Slider = new System.Windows.Forms.TrackBar();
            this.Miscellaneous = new System.Windows.Forms.TabPage();
            this.Hotpixel_GroupBox = new System.Windows.Forms.GroupBox();
            this.Sensor_Hotpixelkorrektur_CheckBox = new System.Windows.Forms.CheckBox();
            this.Hotpixelkorrektur_CheckBox = new System.Windows.Forms.CheckBox();
            this.uEye_PictureBox = new System.Windows.Forms.PictureBox();
            this.listBoxErrorState = new System.Windows.Forms.ListBox();
            this.Preview_Window = new System.Windows.Forms.PictureBox();
            this.Start_Stop_Preview = new System.Windows.Forms.Button();
            this.Preview = new System.Windows.Forms.Label();
            this.Button_Software_Trigger_Preview = new System.Windows.Forms.Button();
            this.LblFrames = new System.Windows.Forms.Label();
            this.LblDisplayed = new System.Windows.Forms.Label();
            this.LblMissed = new System.Windows.Forms.Label();
            this.LblFailed = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.CameraInfo.SuspendLayout();
            this.ImageParameter.SuspendLayout();
            this.GrpMasterGain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditBlacklevelOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditMasterGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderBlacklevelOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderMasterGain)).BeginInit();
            this.GrpEdgeEnhancement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SliderEdgeEnhancement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditEdgeEnhancement)).BeginInit();
            this.GrpColorGain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditRedGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditGreenGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditBlueGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderRedGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderGreenGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderBlueGain)).BeginInit();
            this.GrpGamma.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SliderGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditGamma)).BeginInit();
            this.ImageFormat.SuspendLayout();
            this.Pixelformat_GroupBox.SuspendLayout();
            this.AOI.SuspendLayout();
            this.GrpFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditPosY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditPosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditWidth)).BeginInit();
            this.GrpAOI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SliderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderPosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderPosY)).BeginInit();
            this.Trigger.SuspendLayout();
            this.GrpTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditTriggerTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderTriggerTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditTriggerdelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderTriggerdelay)).BeginInit();
            this.Timing.SuspendLayout();
            this.GrpTiming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Exposure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Framerate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_Pixelclock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderExposureTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderFramerate)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.WhiteBalance_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_AWB_Skipframes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_AWB_Hysteresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_AWB_Speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_AWB_Maximum_gain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_AWB_Minimum_gain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_AWB_Blue_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_AWB_Red_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_AWB_Speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_AWB_Skipframes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_AWB_Hysteresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_AWB_Maximum_gain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_AWB_Minimum_gain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_AWB_Red_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_AWB_Blue_offset)).BeginInit();
            this.IO.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IO_Flash_Duration_NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IO_Flash_Duration_Slider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IO_Flash_Delay_NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IO_Flash_Delay_Slider)).BeginInit();
            this.Miscellaneous.SuspendLayout();
            this.Hotpixel_GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uEye_PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Preview_Window)).BeginInit();
            this.SuspendLayout();
            // 
            // Ok_Button
            // 
            this.Ok_Button.Location = new System.Drawing.Point(16, 574);
            this.Ok_Button.Name = "Ok_Button";
            this.Ok_Button.Size = new System.Drawing.Size(74, 31);
            this.Ok_Button.TabIndex = 1;
            this.Ok_Button.Text = "Close";
            this.Ok_Button.UseVisualStyleBackColor = true;
            this.Ok_Button.Click += new System.EventHandler(this.Ok_Button_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.CameraInfo);
            this.tabControl1.Controls.Add(this.ImageParameter);
            this.tabControl1.Controls.Add(this.ImageFormat);
            this.tabControl1.Controls.Add(this.AOI);
            this.tabControl1.Controls.Add(this.Trigger);
            this.tabControl1.Controls.Add(this.Timing);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.IO);
            this.tabControl1.Controls.Add(this.Miscellaneous);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(570, 545);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.Click += new System.EventHandler(this.ActiveTab_Click);
            // 
            // CameraInfo
            // 
            this.CameraInfo.Controls.Add(this.CameraInfo_ListBox);
            this.CameraInfo.Location = new System.Drawing.Point(4, 22);
            this.CameraInfo.Name = "CameraInfo";
            this.CameraInfo.Size = new System.Drawing.Size(562, 519);
            this.CameraInfo.TabIndex = 5;
            this.CameraInfo.Text = "Camera Info";
            this.CameraInfo.UseVisualStyleBackColor = true;
            this.CameraInfo.Click += new System.EventHandler(this.CameraInfo_Click);
            // 
            // CameraInfo_ListBox
            // 
            this.CameraInfo_ListBox.Location = new System.Drawing.Point(153, 18);
            this.CameraInfo_ListBox.Name = "CameraInfo_ListBox";
            this.CameraInfo_ListBox.Size = new System.Drawing.Size(228, 485);
            this.CameraInfo_ListBox.TabIndex = 30;
            // 
            // ImageParameter
            // 
            this.ImageParameter.BackColor = System.Drawing.Color.Transparent;
            this.ImageParameter.Controls.Add(this.GrpMasterGain);
            this.ImageParameter.Controls.Add(this.GrpEdgeEnhancement);
            this.ImageParameter.Controls.Add(this.GrpColorGain);
            this.ImageParameter.Controls.Add(this.GrpGamma);
            this.ImageParameter.Location = new System.Drawing.Point(4, 22);
            this.ImageParameter.Name = "ImageParameter";
            this.ImageParameter.Padding = new System.Windows.Forms.Padding(3);
            this.ImageParameter.Size = new System.Drawing.Size(562, 519);
            this.ImageParameter.TabIndex = 0;
            this.ImageParameter.Text = "Image Parameter";
            this.ImageParameter.UseVisualStyleBackColor = true;
            this.ImageParameter.Click += new System.EventHandler(this.ScalarProperties_Click);
            // 
            // GrpMasterGain
            // 
            this.GrpMasterGain.Controls.Add(this.CheckBox_Bl_Automatic);
            this.GrpMasterGain.Controls.Add(this.LblBlacklevelOffsetMax);
            this.GrpMasterGain.Controls.Add(this.LblBlacklevelOffsetMin);
            this.GrpMasterGain.Controls.Add(this.LblMasterGainMax);
            this.GrpMasterGain.Controls.Add(this.LblMasterGainMin);
            this.GrpMasterGain.Controls.Add(this.EditBlacklevelOffset);
            this.GrpMasterGain.Controls.Add(this.EditMasterGain);
            this.GrpMasterGain.Controls.Add(this.CheckGainBoost);
            this.GrpMasterGain.Controls.Add(this.LblBlacklevelOffset);
            this.GrpMasterGain.Controls.Add(this.SliderBlacklevelOffset);
            this.GrpMasterGain.Controls.Add(this.SliderMasterGain);
            this.GrpMasterGain.Controls.Add(this.Verstaerkung_MasterGain_label);
            this.GrpMasterGain.Cursor = System.Windows.Forms.Cursors.Default;
            this.GrpMasterGain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.GrpMasterGain.Location = new System.Drawing.Point(16, 22);
            this.GrpMasterGain.Name = "GrpMasterGain";
            this.GrpMasterGain.Size = new System.Drawing.Size(519, 126);
            this.GrpMasterGain.TabIndex = 29;
            this.GrpMasterGain.TabStop = false;
            this.GrpMasterGain.Text = "Master Gain";
            this.GrpMasterGain.Enter += new System.EventHandler(this.Gesamtverstaerkung_GroupBox_Enter);
            // 
            // CheckBox_Bl_Automatic
            // 
            this.CheckBox_Bl_Automatic.AutoSize = true;
            this.CheckBox_Bl_Automatic.BackColor = System.Drawing.Color.White;
            this.CheckBox_Bl_Automatic.Location = new System.Drawing.Point(7, 93);
            this.CheckBox_Bl_Automatic.Name = "CheckBox_Bl_Automatic";
            this.CheckBox_Bl_Automatic.Size = new System.Drawing.Size(73, 17);
            this.CheckBox_Bl_Automatic.TabIndex = 25;
            this.CheckBox_Bl_Automatic.Text = "Automatic";
            this.CheckBox_Bl_Automatic.UseVisualStyleBackColor = false;
            this.CheckBox_Bl_Automatic.CheckedChanged += new System.EventHandler(this.CheckBox_Bl_Automatic_CheckedChanged);
            // 
            // LblBlacklevelOffsetMax
            // 
            this.LblBlacklevelOffsetMax.AutoSize = true;
            this.LblBlacklevelOffsetMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblBlacklevelOffsetMax.Location = new System.Drawing.Point(397, 102);
            this.LblBlacklevelOffsetMax.Name = "LblBlacklevelOffsetMax";
            this.LblBlacklevelOffsetMax.Size = new System.Drawing.Size(33, 16);
            this.LblBlacklevelOffsetMax.TabIndex = 24;
            this.LblBlacklevelOffsetMax.Text = "max";
            // 
            // LblBlacklevelOffsetMin
            // 
            this.LblBlacklevelOffsetMin.AutoSize = true;
            this.LblBlacklevelOffsetMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblBlacklevelOffsetMin.Location = new System.Drawing.Point(132, 102);
            this.LblBlacklevelOffsetMin.Name = "LblBlacklevelOffsetMin";
            this.LblBlacklevelOffsetMin.Size = new System.Drawing.Size(29, 16);
            this.LblBlacklevelOffsetMin.TabIndex = 23;
            this.LblBlacklevelOffsetMin.Text = "min";
            // 
            // LblMasterGainMax
            // 
            this.LblMasterGainMax.AutoSize = true;
            this.LblMasterGainMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblMasterGainMax.Location = new System.Drawing.Point(397, 47);
            this.LblMasterGainMax.Name = "LblMasterGainMax";
            this.LblMasterGainMax.Size = new System.Drawing.Size(33, 16);
            this.LblMasterGainMax.TabIndex = 22;
            this.LblMasterGainMax.Text = "max";
            // 
            // LblMasterGainMin
            // 
            this.LblMasterGainMin.AutoSize = true;
            this.LblMasterGainMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblMasterGainMin.Location = new System.Drawing.Point(132, 47);
            this.LblMasterGainMin.Name = "LblMasterGainMin";
            this.LblMasterGainMin.Size = new System.Drawing.Size(29, 16);
            this.LblMasterGainMin.TabIndex = 21;
            this.LblMasterGainMin.Text = "min";
            // 
            // EditBlacklevelOffset
            // 
            this.EditBlacklevelOffset.Location = new System.Drawing.Point(439, 73);
            this.EditBlacklevelOffset.Name = "EditBlacklevelOffset";
            this.EditBlacklevelOffset.Size = new System.Drawing.Size(66, 20);
            this.EditBlacklevelOffset.TabIndex = 20;
            this.EditBlacklevelOffset.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.EditBlacklevelOffset.ValueChanged += new System.EventHandler(this.Brightness_NumericBox_ValueChanged);
            // 
            // EditMasterGain
            // 
            this.EditMasterGain.Location = new System.Drawing.Point(439, 18);
            this.EditMasterGain.Name = "EditMasterGain";
            this.EditMasterGain.Size = new System.Drawing.Size(66, 20);
            this.EditMasterGain.TabIndex = 16;
            this.EditMasterGain.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.EditMasterGain.ValueChanged += new System.EventHandler(this.MasterGain_NumericBox_ValueChanged);
            // 
            // CheckGainBoost
            // 
            this.CheckGainBoost.AutoSize = true;
            this.CheckGainBoost.BackColor = System.Drawing.Color.White;
            this.CheckGainBoost.Location = new System.Drawing.Point(7, 43);
            this.CheckGainBoost.Name = "CheckGainBoost";
            this.CheckGainBoost.Size = new System.Drawing.Size(78, 17);
            this.CheckGainBoost.TabIndex = 16;
            this.CheckGainBoost.Text = "Gain Boost";
            this.CheckGainBoost.UseVisualStyleBackColor = false;
            this.CheckGainBoost.CheckedChanged += new System.EventHandler(this.GainBoost_CheckBox_CheckedChanged);
            // 
            // LblBlacklevelOffset
            // 
            this.LblBlacklevelOffset.AutoSize = true;
            this.LblBlacklevelOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblBlacklevelOffset.Location = new System.Drawing.Point(5, 74);
            this.LblBlacklevelOffset.Name = "LblBlacklevelOffset";
            this.LblBlacklevelOffset.Size = new System.Drawing.Size(108, 16);
            this.LblBlacklevelOffset.TabIndex = 6;
            this.LblBlacklevelOffset.Text = "Blacklevel Offset";
            // 
            // SliderBlacklevelOffset
            // 
            this.SliderBlacklevelOffset.BackColor = System.Drawing.SystemColors.Window;
            this.SliderBlacklevelOffset.Cursor = System.Windows.Forms.Cursors.Default;
            this.SliderBlacklevelOffset.Location = new System.Drawing.Point(133, 73);
            this.SliderBlacklevelOffset.Maximum = 100;
            this.SliderBlacklevelOffset.Name = "SliderBlacklevelOffset";
            this.SliderBlacklevelOffset.Size = new System.Drawing.Size(300, 45);
            this.SliderBlacklevelOffset.TabIndex = 5;
            this.SliderBlacklevelOffset.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderBlacklevelOffset.Value = 50;
            this.SliderBlacklevelOffset.Scroll += new System.EventHandler(this.Brightness_Scroll);
            // 
            // SliderMasterGain
            // 
            this.SliderMasterGain.BackColor = System.Drawing.SystemColors.Window;
            this.SliderMasterGain.Cursor = System.Windows.Forms.Cursors.Default;
            this.SliderMasterGain.Location = new System.Drawing.Point(133, 18);
            this.SliderMasterGain.Maximum = 100;
            this.SliderMasterGain.Name = "SliderMasterGain";
            this.SliderMasterGain.Size = new System.Drawing.Size(300, 45);
            this.SliderMasterGain.TabIndex = 0;
            this.SliderMasterGain.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderMasterGain.Value = 100;
            this.SliderMasterGain.Scroll += new System.EventHandler(this.MasterGain_Scroll);
            // 
            // Verstaerkung_MasterGain_label
            // 
            this.Verstaerkung_MasterGain_label.AutoSize = true;
            this.Verstaerkung_MasterGain_label.BackColor = System.Drawing.Color.Transparent;
            this.Verstaerkung_MasterGain_label.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Verstaerkung_MasterGain_label.Location = new System.Drawing.Point(5, 20);
            this.Verstaerkung_MasterGain_label.Name = "Verstaerkung_MasterGain_label";
            this.Verstaerkung_MasterGain_label.Size = new System.Drawing.Size(48, 16);
            this.Verstaerkung_MasterGain_label.TabIndex = 2;
            this.Verstaerkung_MasterGain_label.Text = "Master";
            // 
            // GrpEdgeEnhancement
            // 
            this.GrpEdgeEnhancement.Controls.Add(this.LblEdgeEnhancementMax);
            this.GrpEdgeEnhancement.Controls.Add(this.CheckEdgeEnhancement);
            this.GrpEdgeEnhancement.Controls.Add(this.LblEdgeEnhancementMin);
            this.GrpEdgeEnhancement.Controls.Add(this.SliderEdgeEnhancement);
            this.GrpEdgeEnhancement.Controls.Add(this.EditEdgeEnhancement);
            this.GrpEdgeEnhancement.Location = new System.Drawing.Point(16, 345);
            this.GrpEdgeEnhancement.Name = "GrpEdgeEnhancement";
            this.GrpEdgeEnhancement.Size = new System.Drawing.Size(519, 79);
            this.GrpEdgeEnhancement.TabIndex = 31;
            this.GrpEdgeEnhancement.TabStop = false;
            this.GrpEdgeEnhancement.Text = "Edge Enhancement";
            this.GrpEdgeEnhancement.Enter += new System.EventHandler(this.EdgeEnhancement_GroupBox_Enter);
            // 
            // LblEdgeEnhancementMax
            // 
            this.LblEdgeEnhancementMax.AutoSize = true;
            this.LblEdgeEnhancementMax.Enabled = false;
            this.LblEdgeEnhancementMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblEdgeEnhancementMax.Location = new System.Drawing.Point(397, 57);
            this.LblEdgeEnhancementMax.Name = "LblEdgeEnhancementMax";
            this.LblEdgeEnhancementMax.Size = new System.Drawing.Size(33, 16);
            this.LblEdgeEnhancementMax.TabIndex = 32;
            this.LblEdgeEnhancementMax.Text = "max";
            // 
            // CheckEdgeEnhancement
            // 
            this.CheckEdgeEnhancement.AutoSize = true;
            this.CheckEdgeEnhancement.BackColor = System.Drawing.Color.White;
            this.CheckEdgeEnhancement.Location = new System.Drawing.Point(10, 31);
            this.CheckEdgeEnhancement.Name = "CheckEdgeEnhancement";
            this.CheckEdgeEnhancement.Size = new System.Drawing.Size(59, 17);
            this.CheckEdgeEnhancement.TabIndex = 24;
            this.CheckEdgeEnhancement.Text = "Enable";
            this.CheckEdgeEnhancement.UseVisualStyleBackColor = false;
            this.CheckEdgeEnhancement.CheckedChanged += new System.EventHandler(this.EdgeEnhancement_CheckBox_CheckedChanged);
            // 
            // LblEdgeEnhancementMin
            // 
            this.LblEdgeEnhancementMin.AutoSize = true;
            this.LblEdgeEnhancementMin.Enabled = false;
            this.LblEdgeEnhancementMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblEdgeEnhancementMin.Location = new System.Drawing.Point(132, 57);
            this.LblEdgeEnhancementMin.Name = "LblEdgeEnhancementMin";
            this.LblEdgeEnhancementMin.Size = new System.Drawing.Size(29, 16);
            this.LblEdgeEnhancementMin.TabIndex = 30;
            this.LblEdgeEnhancementMin.Text = "min";
            // 
            // SliderEdgeEnhancement
            // 
            this.SliderEdgeEnhancement.BackColor = System.Drawing.SystemColors.Window;
            this.SliderEdgeEnhancement.Enabled = false;
            this.SliderEdgeEnhancement.Location = new System.Drawing.Point(130, 30);
            this.SliderEdgeEnhancement.Maximum = 9;
            this.SliderEdgeEnhancement.Name = "SliderEdgeEnhancement";
            this.SliderEdgeEnhancement.Size = new System.Drawing.Size(300, 45);
            this.SliderEdgeEnhancement.TabIndex = 25;
            this.SliderEdgeEnhancement.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderEdgeEnhancement.Value = 1;
            this.SliderEdgeEnhancement.Scroll += new System.EventHandler(this.Slider_EdgeEnhancement_Scroll);
            // 
            // EditEdgeEnhancement
            // 
            this.EditEdgeEnhancement.Enabled = false;
            this.EditEdgeEnhancement.Location = new System.Drawing.Point(441, 30);
            this.EditEdgeEnhancement.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.EditEdgeEnhancement.Name = "EditEdgeEnhancement";
            this.EditEdgeEnhancement.Size = new System.Drawing.Size(66, 20);
            this.EditEdgeEnhancement.TabIndex = 26;
            this.EditEdgeEnhancement.ValueChanged += new System.EventHandler(this.EdgeEnhancement_NumericBox_ValueChanged);
            // 
            // GrpColorGain
            // 
            this.GrpColorGain.Controls.Add(this.label1);
            this.GrpColorGain.Controls.Add(this.LblBlueGain);
            this.GrpColorGain.Controls.Add(this.ComboBox_AWB_Mode_ImageParameter);
            this.GrpColorGain.Controls.Add(this.LblBlueGainMax);
            this.GrpColorGain.Controls.Add(this.EditRedGain);
            this.GrpColorGain.Controls.Add(this.EditGreenGain);
            this.GrpColorGain.Controls.Add(this.EditBlueGain);
            this.GrpColorGain.Controls.Add(this.LblRedGain);
            this.GrpColorGain.Controls.Add(this.LblGreenGain);
            this.GrpColorGain.Controls.Add(this.LblBlueGainMin);
            this.GrpColorGain.Controls.Add(this.LblGreenGainMax);
            this.GrpColorGain.Controls.Add(this.LblGreenGainMin);
            this.GrpColorGain.Controls.Add(this.LblRedGainMax);
            this.GrpColorGain.Controls.Add(this.LblRedGainMin);
            this.GrpColorGain.Controls.Add(this.SliderRedGain);
            this.GrpColorGain.Controls.Add(this.SliderGreenGain);
            this.GrpColorGain.Controls.Add(this.SliderBlueGain);
            this.GrpColorGain.Location = new System.Drawing.Point(16, 155);
            this.GrpColorGain.Name = "GrpColorGain";
            this.GrpColorGain.Size = new System.Drawing.Size(519, 184);
            this.GrpColorGain.TabIndex = 28;
            this.GrpColorGain.TabStop = false;
            this.GrpColorGain.Text = "Color Gain";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 55;
            this.label1.Text = "AWB Mode";
            // 
            // LblBlueGain
            // 
            this.LblBlueGain.AutoSize = true;
            this.LblBlueGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblBlueGain.Location = new System.Drawing.Point(4, 123);
            this.LblBlueGain.Name = "LblBlueGain";
            this.LblBlueGain.Size = new System.Drawing.Size(28, 13);
            this.LblBlueGain.TabIndex = 15;
            this.LblBlueGain.Text = "Blue";
            // 
            // ComboBox_AWB_Mode_ImageParameter
            // 
            this.ComboBox_AWB_Mode_ImageParameter.FormattingEnabled = true;
            this.ComboBox_AWB_Mode_ImageParameter.Items.AddRange(new object[] {
            "Off",
            "Auto (Grey World)",
            "Auto (Kelvin)"});
            this.ComboBox_AWB_Mode_ImageParameter.Location = new System.Drawing.Point(135, 11);
            this.ComboBox_AWB_Mode_ImageParameter.Name = "ComboBox_AWB_Mode_ImageParameter";
            this.ComboBox_AWB_Mode_ImageParameter.Size = new System.Drawing.Size(148, 21);
            this.ComboBox_AWB_Mode_ImageParameter.TabIndex = 54;
            this.ComboBox_AWB_Mode_ImageParameter.SelectedIndexChanged += new System.EventHandler(this.ComboBox_AWB_Mode_SelectedIndexChanged);
            // 
            // LblBlueGainMax
            // 
            this.LblBlueGainMax.AutoSize = true;
            this.LblBlueGainMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblBlueGainMax.Location = new System.Drawing.Point(397, 160);
            this.LblBlueGainMax.Name = "LblBlueGainMax";
            this.LblBlueGainMax.Size = new System.Drawing.Size(33, 16);
            this.LblBlueGainMax.TabIndex = 29;
            this.LblBlueGainMax.Text = "max";
            // 
            // EditRedGain
            // 
            this.EditRedGain.Location = new System.Drawing.Point(439, 38);
            this.EditRedGain.Name = "EditRedGain";
            this.EditRedGain.Size = new System.Drawing.Size(66, 20);
            this.EditRedGain.TabIndex = 17;
            this.EditRedGain.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.EditRedGain.ValueChanged += new System.EventHandler(this.RedGain_NumericBox_ValueChanged);
            // 
            // EditGreenGain
            // 
            this.EditGreenGain.Location = new System.Drawing.Point(439, 86);
            this.EditGreenGain.Name = "EditGreenGain";
            this.EditGreenGain.Size = new System.Drawing.Size(66, 20);
            this.EditGreenGain.TabIndex = 18;
            this.EditGreenGain.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.EditGreenGain.ValueChanged += new System.EventHandler(this.GreenGain_NumericBox_ValueChanged);
            // 
            // EditBlueGain
            // 
            this.EditBlueGain.Location = new System.Drawing.Point(439, 137);
            this.EditBlueGain.Name = "EditBlueGain";
            this.EditBlueGain.Size = new System.Drawing.Size(66, 20);
            this.EditBlueGain.TabIndex = 19;
            this.EditBlueGain.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.EditBlueGain.ValueChanged += new System.EventHandler(this.BlueGain_NumericBox_ValueChanged);
            // 
            // LblRedGain
            // 
            this.LblRedGain.AutoSize = true;
            this.LblRedGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblRedGain.Location = new System.Drawing.Point(7, 38);
            this.LblRedGain.Name = "LblRedGain";
            this.LblRedGain.Size = new System.Drawing.Size(27, 13);
            this.LblRedGain.TabIndex = 13;
            this.LblRedGain.Text = "Red";
            // 
            // LblGreenGain
            // 
            this.LblGreenGain.AutoSize = true;
            this.LblGreenGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblGreenGain.Location = new System.Drawing.Point(5, 88);
            this.LblGreenGain.Name = "LblGreenGain";
            this.LblGreenGain.Size = new System.Drawing.Size(36, 13);
            this.LblGreenGain.TabIndex = 14;
            this.LblGreenGain.Text = "Green";
            // 
            // LblBlueGainMin
            // 
            this.LblBlueGainMin.AutoSize = true;
            this.LblBlueGainMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblBlueGainMin.Location = new System.Drawing.Point(132, 160);
            this.LblBlueGainMin.Name = "LblBlueGainMin";
            this.LblBlueGainMin.Size = new System.Drawing.Size(29, 16);
            this.LblBlueGainMin.TabIndex = 28;
            this.LblBlueGainMin.Text = "min";
            // 
            // LblGreenGainMax
            // 
            this.LblGreenGainMax.AutoSize = true;
            this.LblGreenGainMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblGreenGainMax.Location = new System.Drawing.Point(397, 111);
            this.LblGreenGainMax.Name = "LblGreenGainMax";
            this.LblGreenGainMax.Size = new System.Drawing.Size(33, 16);
            this.LblGreenGainMax.TabIndex = 27;
            this.LblGreenGainMax.Text = "max";
            // 
            // LblGreenGainMin
            // 
            this.LblGreenGainMin.AutoSize = true;
            this.LblGreenGainMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblGreenGainMin.Location = new System.Drawing.Point(132, 111);
            this.LblGreenGainMin.Name = "LblGreenGainMin";
            this.LblGreenGainMin.Size = new System.Drawing.Size(29, 16);
            this.LblGreenGainMin.TabIndex = 26;
            this.LblGreenGainMin.Text = "min";
            // 
            // LblRedGainMax
            // 
            this.LblRedGainMax.AutoSize = true;
            this.LblRedGainMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblRedGainMax.Location = new System.Drawing.Point(397, 60);
            this.LblRedGainMax.Name = "LblRedGainMax";
            this.LblRedGainMax.Size = new System.Drawing.Size(33, 16);
            this.LblRedGainMax.TabIndex = 26;
            this.LblRedGainMax.Text = "max";
            // 
            // LblRedGainMin
            // 
            this.LblRedGainMin.AutoSize = true;
            this.LblRedGainMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblRedGainMin.Location = new System.Drawing.Point(132, 61);
            this.LblRedGainMin.MaximumSize = new System.Drawing.Size(0, 15);
            this.LblRedGainMin.Name = "LblRedGainMin";
            this.LblRedGainMin.Size = new System.Drawing.Size(29, 15);
            this.LblRedGainMin.TabIndex = 25;
            this.LblRedGainMin.Text = "min";
            // 
            // SliderRedGain
            // 
            this.SliderRedGain.BackColor = System.Drawing.SystemColors.Window;
            this.SliderRedGain.Cursor = System.Windows.Forms.Cursors.Default;
            this.SliderRedGain.Location = new System.Drawing.Point(133, 38);
            this.SliderRedGain.Maximum = 100;
            this.SliderRedGain.MaximumSize = new System.Drawing.Size(300, 20);
            this.SliderRedGain.Name = "SliderRedGain";
            this.SliderRedGain.Size = new System.Drawing.Size(300, 45);
            this.SliderRedGain.TabIndex = 11;
            this.SliderRedGain.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderRedGain.Value = 50;
            this.SliderRedGain.Scroll += new System.EventHandler(this.RedGain_Scroll);
            // 
            // SliderGreenGain
            // 
            this.SliderGreenGain.BackColor = System.Drawing.SystemColors.Window;
            this.SliderGreenGain.Location = new System.Drawing.Point(133, 88);
            this.SliderGreenGain.Maximum = 100;
            this.SliderGreenGain.MaximumSize = new System.Drawing.Size(300, 20);
            this.SliderGreenGain.Name = "SliderGreenGain";
            this.SliderGreenGain.Size = new System.Drawing.Size(300, 45);
            this.SliderGreenGain.TabIndex = 7;
            this.SliderGreenGain.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderGreenGain.Value = 50;
            this.SliderGreenGain.Scroll += new System.EventHandler(this.GreenGain_Scroll);
            // 
            // SliderBlueGain
            // 
            this.SliderBlueGain.BackColor = System.Drawing.SystemColors.Window;
            this.SliderBlueGain.Location = new System.Drawing.Point(135, 137);
            this.SliderBlueGain.Maximum = 100;
            this.SliderBlueGain.MaximumSize = new System.Drawing.Size(300, 20);
            this.SliderBlueGain.Name = "SliderBlueGain";
            this.SliderBlueGain.Size = new System.Drawing.Size(298, 45);
            this.SliderBlueGain.TabIndex = 8;
            this.SliderBlueGain.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderBlueGain.Value = 50;
            this.SliderBlueGain.Scroll += new System.EventHandler(this.Slider_BlueGain_Scroll);
            // 
            // GrpGamma
            // 
            this.GrpGamma.Controls.Add(this.LblGammaMax);
            this.GrpGamma.Controls.Add(this.LblGammaMin);
            this.GrpGamma.Controls.Add(this.SliderGamma);
            this.GrpGamma.Controls.Add(this.CheckGamma);
            this.GrpGamma.Controls.Add(this.EditGamma);
            this.GrpGamma.Location = new System.Drawing.Point(16, 430);
            this.GrpGamma.Name = "GrpGamma";
            this.GrpGamma.Size = new System.Drawing.Size(519, 67);
            this.GrpGamma.TabIndex = 30;
            this.GrpGamma.TabStop = false;
            this.GrpGamma.Text = "Gamma";
            this.GrpGamma.Enter += new System.EventHandler(this.Gamma_GroupBox_Enter);
            // 
            // LblGammaMax
            // 
            this.LblGammaMax.AutoSize = true;
            this.LblGammaMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblGammaMax.Location = new System.Drawing.Point(397, 46);
            this.LblGammaMax.Name = "LblGammaMax";
            this.LblGammaMax.Size = new System.Drawing.Size(33, 16);
            this.LblGammaMax.TabIndex = 34;
            this.LblGammaMax.Text = "max";
            // 
            // LblGammaMin
            // 
            this.LblGammaMin.AutoSize = true;
            this.LblGammaMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblGammaMin.Location = new System.Drawing.Point(132, 46);
            this.LblGammaMin.Name = "LblGammaMin";
            this.LblGammaMin.Size = new System.Drawing.Size(29, 16);
            this.LblGammaMin.TabIndex = 33;
            this.LblGammaMin.Text = "min";
            // 
            // SliderGamma
            // 
            this.SliderGamma.BackColor = System.Drawing.SystemColors.Window;
            this.SliderGamma.Cursor = System.Windows.Forms.Cursors.Default;
            this.SliderGamma.Location = new System.Drawing.Point(130, 19);
            this.SliderGamma.Maximum = 200;
            this.SliderGamma.Name = "SliderGamma";
            this.SliderGamma.Size = new System.Drawing.Size(300, 45);
            this.SliderGamma.TabIndex = 21;
            this.SliderGamma.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderGamma.Value = 100;
            this.SliderGamma.Scroll += new System.EventHandler(this.Slider_Gamma_Scroll);
            // 
            // CheckGamma
            // 
            this.CheckGamma.AutoSize = true;
            this.CheckGamma.BackColor = System.Drawing.Color.White;
            this.CheckGamma.Location = new System.Drawing.Point(10, 22);
            this.CheckGamma.Name = "CheckGamma";
            this.CheckGamma.Size = new System.Drawing.Size(59, 17);
            this.CheckGamma.TabIndex = 27;
            this.CheckGamma.Text = "Enable";
            this.CheckGamma.UseVisualStyleBackColor = false;
            this.CheckGamma.CheckedChanged += new System.EventHandler(this.Gamma_CheckBox_CheckedChanged);
            // 
            // EditGamma
            // 
            this.EditGamma.Location = new System.Drawing.Point(439, 22);
            this.EditGamma.Name = "EditGamma";
            this.EditGamma.Size = new System.Drawing.Size(66, 20);
            this.EditGamma.TabIndex = 23;
            this.EditGamma.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.EditGamma.ValueChanged += new System.EventHandler(this.Gamma_NumericBox_ValueChanged);
            // 
            // ImageFormat
            // 
            this.ImageFormat.Controls.Add(this.Pixelformat_GroupBox);
            this.ImageFormat.Location = new System.Drawing.Point(4, 22);
            this.ImageFormat.Name = "ImageFormat";
            this.ImageFormat.Padding = new System.Windows.Forms.Padding(3);
            this.ImageFormat.Size = new System.Drawing.Size(562, 519);
            this.ImageFormat.TabIndex = 1;
            this.ImageFormat.Text = "Image Format";
            this.ImageFormat.UseVisualStyleBackColor = true;
            // 
            // Pixelformat_GroupBox
            // 
            this.Pixelformat_GroupBox.Controls.Add(this.ComboBox_ImageFormat);
            this.Pixelformat_GroupBox.Controls.Add(this.Color_RGB32_RadioButton);
            this.Pixelformat_GroupBox.Controls.Add(this.Mono_Y16_RadioButton);
            this.Pixelformat_GroupBox.Controls.Add(this.Color_RGB24_RadioButton);
            this.Pixelformat_GroupBox.Controls.Add(this.RawBayerY16_RadioButton);
            this.Pixelformat_GroupBox.Controls.Add(this.Mono_Y12_RadioButton);
            this.Pixelformat_GroupBox.Controls.Add(this.RawBayerY8_RadioButton);
            this.Pixelformat_GroupBox.Controls.Add(this.RawBayerY12_RadioButton);
            this.Pixelformat_GroupBox.Controls.Add(this.Mono_Y8_RadioButton);
            this.Pixelformat_GroupBox.Location = new System.Drawing.Point(18, 12);
            this.Pixelformat_GroupBox.Name = "Pixelformat_GroupBox";
            this.Pixelformat_GroupBox.Size = new System.Drawing.Size(524, 453);
            this.Pixelformat_GroupBox.TabIndex = 8;
            this.Pixelformat_GroupBox.TabStop = false;
            this.Pixelformat_GroupBox.Text = "Pixelformat";
            this.Pixelformat_GroupBox.Enter += new System.EventHandler(this.Pixelformat_GroupBox_Enter);
            // 
            // ComboBox_ImageFormat
            // 
            this.ComboBox_ImageFormat.FormattingEnabled = true;
            this.ComboBox_ImageFormat.Location = new System.Drawing.Point(257, 45);
            this.ComboBox_ImageFormat.Name = "ComboBox_ImageFormat";
            this.ComboBox_ImageFormat.Size = new System.Drawing.Size(219, 21);
            this.ComboBox_ImageFormat.TabIndex = 54;
            this.ComboBox_ImageFormat.SelectedIndexChanged += new System.EventHandler(this.ComboBox_ImageFormat_SelectedIndexChanged);
            // 
            // Color_RGB32_RadioButton
            // 
            this.Color_RGB32_RadioButton.AutoSize = true;
            this.Color_RGB32_RadioButton.Location = new System.Drawing.Point(17, 243);
            this.Color_RGB32_RadioButton.Name = "Color_RGB32_RadioButton";
            this.Color_RGB32_RadioButton.Size = new System.Drawing.Size(93, 17);
            this.Color_RGB32_RadioButton.TabIndex = 8;
            this.Color_RGB32_RadioButton.Text = "RGB32 (8 8 8)";
            this.Color_RGB32_RadioButton.UseVisualStyleBackColor = true;
            this.Color_RGB32_RadioButton.CheckedChanged += new System.EventHandler(this.Color_RGB32_RadioButton_CheckedChanged);
            // 
            // Mono_Y16_RadioButton
            // 
            this.Mono_Y16_RadioButton.AutoSize = true;
            this.Mono_Y16_RadioButton.Enabled = false;
            this.Mono_Y16_RadioButton.Location = new System.Drawing.Point(17, 181);
            this.Mono_Y16_RadioButton.Name = "Mono_Y16_RadioButton";
            this.Mono_Y16_RadioButton.Size = new System.Drawing.Size(65, 17);
            this.Mono_Y16_RadioButton.TabIndex = 6;
            this.Mono_Y16_RadioButton.Text = "Gray(16)";
            this.Mono_Y16_RadioButton.UseVisualStyleBackColor = true;
            this.Mono_Y16_RadioButton.CheckedChanged += new System.EventHandler(this.Mono_Y16_RadioButton_CheckedChanged);
            // 
            // Color_RGB24_RadioButton
            // 
            this.Color_RGB24_RadioButton.AutoSize = true;
            this.Color_RGB24_RadioButton.Location = new System.Drawing.Point(17, 220);
            this.Color_RGB24_RadioButton.Name = "Color_RGB24_RadioButton";
            this.Color_RGB24_RadioButton.Size = new System.Drawing.Size(93, 17);
            this.Color_RGB24_RadioButton.TabIndex = 7;
            this.Color_RGB24_RadioButton.Text = "RGB24 (8 8 8)";
            this.Color_RGB24_RadioButton.UseVisualStyleBackColor = true;
            this.Color_RGB24_RadioButton.CheckedChanged += new System.EventHandler(this.Color_RGB24_RadioButton_CheckedChanged);
            // 
            // RawBayerY16_RadioButton
            // 
            this.RawBayerY16_RadioButton.AutoSize = true;
            this.RawBayerY16_RadioButton.Enabled = false;
            this.RawBayerY16_RadioButton.Location = new System.Drawing.Point(17, 95);
            this.RawBayerY16_RadioButton.Name = "RawBayerY16_RadioButton";
            this.RawBayerY16_RadioButton.Size = new System.Drawing.Size(134, 17);
            this.RawBayerY16_RadioButton.TabIndex = 3;
            this.RawBayerY16_RadioButton.Text = "Raw Bayer direct (Y16)";
            this.RawBayerY16_RadioButton.UseVisualStyleBackColor = true;
            this.RawBayerY16_RadioButton.CheckedChanged += new System.EventHandler(this.RawBayerY16_RadioButton_CheckedChanged);
            // 
            // Mono_Y12_RadioButton
            // 
            this.Mono_Y12_RadioButton.AutoSize = true;
            this.Mono_Y12_RadioButton.Enabled = false;
            this.Mono_Y12_RadioButton.Location = new System.Drawing.Point(17, 158);
            this.Mono_Y12_RadioButton.Name = "Mono_Y12_RadioButton";
            this.Mono_Y12_RadioButton.Size = new System.Drawing.Size(65, 17);
            this.Mono_Y12_RadioButton.TabIndex = 5;
            this.Mono_Y12_RadioButton.Text = "Gray(12)";
            this.Mono_Y12_RadioButton.UseVisualStyleBackColor = true;
            this.Mono_Y12_RadioButton.CheckedChanged += new System.EventHandler(this.Mono_Y12_RadioButton_CheckedChanged);
            // 
            // RawBayerY8_RadioButton
            // 
            this.RawBayerY8_RadioButton.AutoSize = true;
            this.RawBayerY8_RadioButton.Location = new System.Drawing.Point(17, 49);
            this.RawBayerY8_RadioButton.Name = "RawBayerY8_RadioButton";
            this.RawBayerY8_RadioButton.Size = new System.Drawing.Size(128, 17);
            this.RawBayerY8_RadioButton.TabIndex = 1;
            this.RawBayerY8_RadioButton.TabStop = true;
            this.RawBayerY8_RadioButton.Text = "Raw Bayer direct (Y8)";
            this.RawBayerY8_RadioButton.UseVisualStyleBackColor = true;
            this.RawBayerY8_RadioButton.CheckedChanged += new System.EventHandler(this.RawBayerY8_RadioButton_CheckedChanged);
            // 
            // RawBayerY12_RadioButton
            // 
            this.RawBayerY12_RadioButton.AutoSize = true;
            this.RawBayerY12_RadioButton.Enabled = false;
            this.RawBayerY12_RadioButton.Location = new System.Drawing.Point(17, 72);
            this.RawBayerY12_RadioButton.Name = "RawBayerY12_RadioButton";
            this.RawBayerY12_RadioButton.Size = new System.Drawing.Size(134, 17);
            this.RawBayerY12_RadioButton.TabIndex = 2;
            this.RawBayerY12_RadioButton.Text = "Raw Bayer direct (Y12)";
            this.RawBayerY12_RadioButton.UseVisualStyleBackColor = true;
            this.RawBayerY12_RadioButton.CheckedChanged += new System.EventHandler(this.RawBayerY12_RadioButton_CheckedChanged);
            // 
            // Mono_Y8_RadioButton
            // 
            this.Mono_Y8_RadioButton.AutoSize = true;
            this.Mono_Y8_RadioButton.Location = new System.Drawing.Point(17, 135);
            this.Mono_Y8_RadioButton.Name = "Mono_Y8_RadioButton";
            this.Mono_Y8_RadioButton.Size = new System.Drawing.Size(59, 17);
            this.Mono_Y8_RadioButton.TabIndex = 4;
            this.Mono_Y8_RadioButton.Text = "Gray(8)";
            this.Mono_Y8_RadioButton.UseVisualStyleBackColor = true;
            this.Mono_Y8_RadioButton.CheckedChanged += new System.EventHandler(this.Mono_Y8_RadioButton_CheckedChanged);
            // 
            // AOI
            // 
            this.AOI.Controls.Add(this.GrpFormat);
            this.AOI.Controls.Add(this.EditPosY);
            this.AOI.Controls.Add(this.EditPosX);
            this.AOI.Controls.Add(this.EditHeight);
            this.AOI.Controls.Add(this.EditWidth);
            this.AOI.Controls.Add(this.CheckShowOnlyAOI);
            this.AOI.Controls.Add(this.LblPoxY);
            this.AOI.Controls.Add(this.LblPoxX);
            this.AOI.Controls.Add(this.LblHeight);
            this.AOI.Controls.Add(this.LblWidth);
            this.AOI.Controls.Add(this.GrpAOI);
            this.AOI.Location = new System.Drawing.Point(4, 22);
            this.AOI.Name = "AOI";
            this.AOI.Size = new System.Drawing.Size(562, 519);
            this.AOI.TabIndex = 2;
            this.AOI.Text = "Size";
            this.AOI.UseVisualStyleBackColor = true;
            // 
            // GrpFormat
            // 
            this.GrpFormat.Controls.Add(this.LblVerticalBinning);
            this.GrpFormat.Controls.Add(this.LblHorizontalBinning);
            this.GrpFormat.Controls.Add(this.LblBinning);
            this.GrpFormat.Controls.Add(this.ComboVerticalBinning);
            this.GrpFormat.Controls.Add(this.ComboHorizontalBinning);
            this.GrpFormat.Controls.Add(this.LblVertikalSubsampling);
            this.GrpFormat.Controls.Add(this.LblHorizontalSubsampling);
            this.GrpFormat.Controls.Add(this.LblSubsampling);
            this.GrpFormat.Controls.Add(this.ComboVertikalSubsampling);
            this.GrpFormat.Controls.Add(this.ComboHorizontalSubsampling);
            this.GrpFormat.Location = new System.Drawing.Point(20, 321);
            this.GrpFormat.Name = "GrpFormat";
            this.GrpFormat.Size = new System.Drawing.Size(531, 129);
            this.GrpFormat.TabIndex = 40;
            this.GrpFormat.TabStop = false;
            this.GrpFormat.Text = "Format";
            this.GrpFormat.Enter += new System.EventHandler(this.Format_GroupBox_Enter);
            // 
            // LblVerticalBinning
            // 
            this.LblVerticalBinning.AutoSize = true;
            this.LblVerticalBinning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblVerticalBinning.Location = new System.Drawing.Point(353, 84);
            this.LblVerticalBinning.Name = "LblVerticalBinning";
            this.LblVerticalBinning.Size = new System.Drawing.Size(42, 13);
            this.LblVerticalBinning.TabIndex = 38;
            this.LblVerticalBinning.Text = "Vertical";
            // 
            // LblHorizontalBinning
            // 
            this.LblHorizontalBinning.AutoSize = true;
            this.LblHorizontalBinning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblHorizontalBinning.Location = new System.Drawing.Point(138, 84);
            this.LblHorizontalBinning.Name = "LblHorizontalBinning";
            this.LblHorizontalBinning.Size = new System.Drawing.Size(54, 13);
            this.LblHorizontalBinning.TabIndex = 37;
            this.LblHorizontalBinning.Text = "Horizontal";
            // 
            // LblBinning
            // 
            this.LblBinning.AutoSize = true;
            this.LblBinning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblBinning.Location = new System.Drawing.Point(14, 83);
            this.LblBinning.Name = "LblBinning";
            this.LblBinning.Size = new System.Drawing.Size(52, 16);
            this.LblBinning.TabIndex = 36;
            this.LblBinning.Text = "Binning";
            // 
            // ComboVerticalBinning
            // 
            this.ComboVerticalBinning.FormattingEnabled = true;
            this.ComboVerticalBinning.Items.AddRange(new object[] {
            "1x",
            "2x",
            "4x"});
            this.ComboVerticalBinning.Location = new System.Drawing.Point(450, 80);
            this.ComboVerticalBinning.Name = "ComboVerticalBinning";
            this.ComboVerticalBinning.Size = new System.Drawing.Size(60, 21);
            this.ComboVerticalBinning.TabIndex = 35;
            this.ComboVerticalBinning.SelectedIndexChanged += new System.EventHandler(this.Vertikal_Binning_ComboBox_SelectedIndexChanged);
            this.ComboVerticalBinning.Click += new System.EventHandler(this.Vertikal_Binning_ComboBox_Clicked);
            // 
            // ComboHorizontalBinning
            // 
            this.ComboHorizontalBinning.FormattingEnabled = true;
            this.ComboHorizontalBinning.Items.AddRange(new object[] {
            "1x",
            "2x",
            "4x"});
            this.ComboHorizontalBinning.Location = new System.Drawing.Point(228, 79);
            this.ComboHorizontalBinning.Name = "ComboHorizontalBinning";
            this.ComboHorizontalBinning.Size = new System.Drawing.Size(60, 21);
            this.ComboHorizontalBinning.TabIndex = 34;
            this.ComboHorizontalBinning.SelectedIndexChanged += new System.EventHandler(this.Horizontal_Binning_ComboBox_SelectedIndexChanged);
            this.ComboHorizontalBinning.Click += new System.EventHandler(this.Horizontal_Binning_ComboBox_Clicked);
            // 
            // LblVertikalSubsampling
            // 
            this.LblVertikalSubsampling.AutoSize = true;
            this.LblVertikalSubsampling.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblVertikalSubsampling.Location = new System.Drawing.Point(353, 36);
            this.LblVertikalSubsampling.Name = "LblVertikalSubsampling";
            this.LblVertikalSubsampling.Size = new System.Drawing.Size(42, 13);
            this.LblVertikalSubsampling.TabIndex = 33;
            this.LblVertikalSubsampling.Text = "Vertical";
            // 
            // LblHorizontalSubsampling
            // 
            this.LblHorizontalSubsampling.AutoSize = true;
            this.LblHorizontalSubsampling.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblHorizontalSubsampling.Location = new System.Drawing.Point(138, 35);
            this.LblHorizontalSubsampling.Name = "LblHorizontalSubsampling";
            this.LblHorizontalSubsampling.Size = new System.Drawing.Size(54, 13);
            this.LblHorizontalSubsampling.TabIndex = 32;
            this.LblHorizontalSubsampling.Text = "Horizontal";
            // 
            // LblSubsampling
            // 
            this.LblSubsampling.AutoSize = true;
            this.LblSubsampling.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSubsampling.Location = new System.Drawing.Point(14, 33);
            this.LblSubsampling.Name = "LblSubsampling";
            this.LblSubsampling.Size = new System.Drawing.Size(87, 16);
            this.LblSubsampling.TabIndex = 31;
            this.LblSubsampling.Text = "Subsampling";
            // 
            // ComboVertikalSubsampling
            // 
            this.ComboVertikalSubsampling.FormattingEnabled = true;
            this.ComboVertikalSubsampling.Items.AddRange(new object[] {
            "1x",
            "2x",
            "4x",
            "8x"});
            this.ComboVertikalSubsampling.Location = new System.Drawing.Point(450, 32);
            this.ComboVertikalSubsampling.Name = "ComboVertikalSubsampling";
            this.ComboVertikalSubsampling.Size = new System.Drawing.Size(60, 21);
            this.ComboVertikalSubsampling.TabIndex = 30;
            this.ComboVertikalSubsampling.SelectedIndexChanged += new System.EventHandler(this.Vertikal_Subsampling_ComboBox_SelectedIndexChanged);
            this.ComboVertikalSubsampling.Click += new System.EventHandler(this.Vertikal_Subsampling_ComboBox_Clicked);
            // 
            // ComboHorizontalSubsampling
            // 
            this.ComboHorizontalSubsampling.FormattingEnabled = true;
            this.ComboHorizontalSubsampling.Items.AddRange(new object[] {
            "1x",
            "2x",
            "4x",
            "8x"});
            this.ComboHorizontalSubsampling.Location = new System.Drawing.Point(228, 32);
            this.ComboHorizontalSubsampling.Name = "ComboHorizontalSubsampling";
            this.ComboHorizontalSubsampling.Size = new System.Drawing.Size(60, 21);
            this.ComboHorizontalSubsampling.TabIndex = 29;
            this.ComboHorizontalSubsampling.SelectedIndexChanged += new System.EventHandler(this.Horizontal_Subsampling_ComboBox_SelectedIndexChanged);
            this.ComboHorizontalSubsampling.Click += new System.EventHandler(this.Horizontal_Subsampling_ComboBox_Clicked);
            // 
            // EditPosY
            // 
            this.EditPosY.Location = new System.Drawing.Point(474, 236);
            this.EditPosY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.EditPosY.Name = "EditPosY";
            this.EditPosY.Size = new System.Drawing.Size(60, 20);
            this.EditPosY.TabIndex = 28;
            this.EditPosY.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.EditPosY.ValueChanged += new System.EventHandler(this.Up_AOI_NumericBox_ValueChanged);
            // 
            // EditPosX
            // 
            this.EditPosX.Location = new System.Drawing.Point(474, 185);
            this.EditPosX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.EditPosX.Name = "EditPosX";
            this.EditPosX.Size = new System.Drawing.Size(60, 20);
            this.EditPosX.TabIndex = 27;
            this.EditPosX.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.EditPosX.ValueChanged += new System.EventHandler(this.Left_AOI_NumericBox_ValueChanged);
            // 
            // EditHeight
            // 
            this.EditHeight.Location = new System.Drawing.Point(474, 114);
            this.EditHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.EditHeight.Name = "EditHeight";
            this.EditHeight.Size = new System.Drawing.Size(60, 20);
            this.EditHeight.TabIndex = 26;
            this.EditHeight.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.EditHeight.ValueChanged += new System.EventHandler(this.Height_AOI_NumericBox_ValueChanged);
            // 
            // EditWidth
            // 
            this.EditWidth.Location = new System.Drawing.Point(474, 63);
            this.EditWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.EditWidth.Name = "EditWidth";
            this.EditWidth.Size = new System.Drawing.Size(60, 20);
            this.EditWidth.TabIndex = 25;
            this.EditWidth.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.EditWidth.ValueChanged += new System.EventHandler(this.Width_AOI_NumericBox_ValueChanged);
            // 
            // CheckShowOnlyAOI
            // 
            this.CheckShowOnlyAOI.AutoSize = true;
            this.CheckShowOnlyAOI.Enabled = false;
            this.CheckShowOnlyAOI.Location = new System.Drawing.Point(42, 35);
            this.CheckShowOnlyAOI.Name = "CheckShowOnlyAOI";
            this.CheckShowOnlyAOI.Size = new System.Drawing.Size(96, 17);
            this.CheckShowOnlyAOI.TabIndex = 20;
            this.CheckShowOnlyAOI.Text = "Show only AOI";
            this.CheckShowOnlyAOI.UseVisualStyleBackColor = true;
            this.CheckShowOnlyAOI.CheckedChanged += new System.EventHandler(this.NurBildauschnitt_AOI_CheckBox_CheckedChanged);
            // 
            // LblPoxY
            // 
            this.LblPoxY.AutoSize = true;
            this.LblPoxY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPoxY.Location = new System.Drawing.Point(38, 238);
            this.LblPoxY.Name = "LblPoxY";
            this.LblPoxY.Size = new System.Drawing.Size(33, 16);
            this.LblPoxY.TabIndex = 17;
            this.LblPoxY.Text = "Top";
            // 
            // LblPoxX
            // 
            this.LblPoxX.AutoSize = true;
            this.LblPoxX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPoxX.Location = new System.Drawing.Point(38, 188);
            this.LblPoxX.Name = "LblPoxX";
            this.LblPoxX.Size = new System.Drawing.Size(29, 16);
            this.LblPoxX.TabIndex = 16;
            this.LblPoxX.Text = "Left";
            // 
            // LblHeight
            // 
            this.LblHeight.AutoSize = true;
            this.LblHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblHeight.Location = new System.Drawing.Point(38, 116);
            this.LblHeight.Name = "LblHeight";
            this.LblHeight.Size = new System.Drawing.Size(47, 16);
            this.LblHeight.TabIndex = 15;
            this.LblHeight.Text = "Height";
            // 
            // LblWidth
            // 
            this.LblWidth.AutoSize = true;
            this.LblWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblWidth.Location = new System.Drawing.Point(38, 65);
            this.LblWidth.Name = "LblWidth";
            this.LblWidth.Size = new System.Drawing.Size(42, 16);
            this.LblWidth.TabIndex = 14;
            this.LblWidth.Text = "Width";
            // 
            // GrpAOI
            // 
            this.GrpAOI.Controls.Add(this.LblPosYMax);
            this.GrpAOI.Controls.Add(this.LblPosYMin);
            this.GrpAOI.Controls.Add(this.LblPoxXMax);
            this.GrpAOI.Controls.Add(this.LblPosXMin);
            this.GrpAOI.Controls.Add(this.LblHeightMax);
            this.GrpAOI.Controls.Add(this.LblHeightMin);
            this.GrpAOI.Controls.Add(this.LblWidthMax);
            this.GrpAOI.Controls.Add(this.LblWidthMin);
            this.GrpAOI.Controls.Add(this.SliderWidth);
            this.GrpAOI.Controls.Add(this.SliderHeight);
            this.GrpAOI.Controls.Add(this.SliderPosX);
            this.GrpAOI.Controls.Add(this.SliderPosY);
            this.GrpAOI.Location = new System.Drawing.Point(19, 11);
            this.GrpAOI.Name = "GrpAOI";
            this.GrpAOI.Size = new System.Drawing.Size(532, 288);
            this.GrpAOI.TabIndex = 39;
            this.GrpAOI.TabStop = false;
            this.GrpAOI.Text = "AOI";
            this.GrpAOI.Enter += new System.EventHandler(this.AOI_Bildausschnitt_GroupBox_Enter);
            // 
            // LblPosYMax
            // 
            this.LblPosYMax.AutoSize = true;
            this.LblPosYMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPosYMax.Location = new System.Drawing.Point(396, 254);
            this.LblPosYMax.Name = "LblPosYMax";
            this.LblPosYMax.Size = new System.Drawing.Size(33, 16);
            this.LblPosYMax.TabIndex = 41;
            this.LblPosYMax.Text = "max";
            // 
            // LblPosYMin
            // 
            this.LblPosYMin.AutoSize = true;
            this.LblPosYMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPosYMin.Location = new System.Drawing.Point(126, 252);
            this.LblPosYMin.Name = "LblPosYMin";
            this.LblPosYMin.Size = new System.Drawing.Size(29, 16);
            this.LblPosYMin.TabIndex = 40;
            this.LblPosYMin.Text = "min";
            // 
            // LblPoxXMax
            // 
            this.LblPoxXMax.AutoSize = true;
            this.LblPoxXMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPoxXMax.Location = new System.Drawing.Point(396, 193);
            this.LblPoxXMax.Name = "LblPoxXMax";
            this.LblPoxXMax.Size = new System.Drawing.Size(33, 16);
            this.LblPoxXMax.TabIndex = 39;
            this.LblPoxXMax.Text = "max";
            // 
            // LblPosXMin
            // 
            this.LblPosXMin.AutoSize = true;
            this.LblPosXMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPosXMin.Location = new System.Drawing.Point(126, 193);
            this.LblPosXMin.Name = "LblPosXMin";
            this.LblPosXMin.Size = new System.Drawing.Size(29, 16);
            this.LblPosXMin.TabIndex = 38;
            this.LblPosXMin.Text = "min";
            // 
            // LblHeightMax
            // 
            this.LblHeightMax.AutoSize = true;
            this.LblHeightMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblHeightMax.Location = new System.Drawing.Point(396, 132);
            this.LblHeightMax.Name = "LblHeightMax";
            this.LblHeightMax.Size = new System.Drawing.Size(33, 16);
            this.LblHeightMax.TabIndex = 37;
            this.LblHeightMax.Text = "max";
            // 
            // LblHeightMin
            // 
            this.LblHeightMin.AutoSize = true;
            this.LblHeightMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblHeightMin.Location = new System.Drawing.Point(126, 132);
            this.LblHeightMin.Name = "LblHeightMin";
            this.LblHeightMin.Size = new System.Drawing.Size(29, 16);
            this.LblHeightMin.TabIndex = 36;
            this.LblHeightMin.Text = "min";
            // 
            // LblWidthMax
            // 
            this.LblWidthMax.AutoSize = true;
            this.LblWidthMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblWidthMax.Location = new System.Drawing.Point(396, 72);
            this.LblWidthMax.Name = "LblWidthMax";
            this.LblWidthMax.Size = new System.Drawing.Size(33, 16);
            this.LblWidthMax.TabIndex = 35;
            this.LblWidthMax.Text = "max";
            // 
            // LblWidthMin
            // 
            this.LblWidthMin.AutoSize = true;
            this.LblWidthMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblWidthMin.Location = new System.Drawing.Point(126, 72);
            this.LblWidthMin.Name = "LblWidthMin";
            this.LblWidthMin.Size = new System.Drawing.Size(29, 16);
            this.LblWidthMin.TabIndex = 34;
            this.LblWidthMin.Text = "min";
            // 
            // SliderWidth
            // 
            this.SliderWidth.BackColor = System.Drawing.SystemColors.Window;
            this.SliderWidth.Location = new System.Drawing.Point(129, 52);
            this.SliderWidth.Maximum = 2000;
            this.SliderWidth.Name = "SliderWidth";
            this.SliderWidth.Size = new System.Drawing.Size(300, 45);
            this.SliderWidth.TabIndex = 0;
            this.SliderWidth.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderWidth.Value = 500;
            this.SliderWidth.Scroll += new System.EventHandler(this.Slider_Width_AOI_Scroll);
            // 
            // SliderHeight
            // 
            this.SliderHeight.BackColor = System.Drawing.SystemColors.Window;
            this.SliderHeight.Location = new System.Drawing.Point(129, 103);
            this.SliderHeight.Maximum = 2000;
            this.SliderHeight.Name = "SliderHeight";
            this.SliderHeight.Size = new System.Drawing.Size(300, 45);
            this.SliderHeight.TabIndex = 1;
            this.SliderHeight.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderHeight.Value = 500;
            this.SliderHeight.Scroll += new System.EventHandler(this.Slider_Height_AOI_Scroll);
            // 
            // SliderPosX
            // 
            this.SliderPosX.BackColor = System.Drawing.SystemColors.Window;
            this.SliderPosX.Location = new System.Drawing.Point(129, 174);
            this.SliderPosX.Maximum = 1000;
            this.SliderPosX.Name = "SliderPosX";
            this.SliderPosX.Size = new System.Drawing.Size(300, 45);
            this.SliderPosX.TabIndex = 2;
            this.SliderPosX.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderPosX.Value = 500;
            this.SliderPosX.Scroll += new System.EventHandler(this.Slider_Left_AOI_Scroll);
            // 
            // SliderPosY
            // 
            this.SliderPosY.BackColor = System.Drawing.SystemColors.Window;
            this.SliderPosY.Location = new System.Drawing.Point(129, 225);
            this.SliderPosY.Maximum = 1000;
            this.SliderPosY.Name = "SliderPosY";
            this.SliderPosY.Size = new System.Drawing.Size(300, 45);
            this.SliderPosY.TabIndex = 3;
            this.SliderPosY.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderPosY.Value = 500;
            this.SliderPosY.Scroll += new System.EventHandler(this.Slider_Up_AOI_Scroll);
            // 
            // Trigger
            // 
            this.Trigger.Controls.Add(this.GrpTrigger);
            this.Trigger.Location = new System.Drawing.Point(4, 22);
            this.Trigger.Name = "Trigger";
            this.Trigger.Size = new System.Drawing.Size(562, 519);
            this.Trigger.TabIndex = 3;
            this.Trigger.Text = "Trigger";
            this.Trigger.UseVisualStyleBackColor = true;
            // 
            // GrpTrigger
            // 
            this.GrpTrigger.Controls.Add(this.RadioTriggerOff);
            this.GrpTrigger.Controls.Add(this.LblTriggerTimeoutMax);
            this.GrpTrigger.Controls.Add(this.EditTriggerTimeout);
            this.GrpTrigger.Controls.Add(this.RadioRisingEdge);
            this.GrpTrigger.Controls.Add(this.LblTriggerTimeout);
            this.GrpTrigger.Controls.Add(this.LblTriggerTimeoutMin);
            this.GrpTrigger.Controls.Add(this.RadioFallingEdge);
            this.GrpTrigger.Controls.Add(this.SliderTriggerTimeout);
            this.GrpTrigger.Controls.Add(this.RadioSoftwareTrigger);
            this.GrpTrigger.Controls.Add(this.LblTriggerDelayMax);
            this.GrpTrigger.Controls.Add(this.LblTriggerDelayMin);
            this.GrpTrigger.Controls.Add(this.CheckTriggerDelay);
            this.GrpTrigger.Controls.Add(this.EditTriggerdelay);
            this.GrpTrigger.Controls.Add(this.SliderTriggerdelay);
            this.GrpTrigger.Controls.Add(this.LblTriggerDelay);
            this.GrpTrigger.Location = new System.Drawing.Point(16, 13);
            this.GrpTrigger.Name = "GrpTrigger";
            this.GrpTrigger.Size = new System.Drawing.Size(520, 456);
            this.GrpTrigger.TabIndex = 27;
            this.GrpTrigger.TabStop = false;
            this.GrpTrigger.Text = "Trigger";
            this.GrpTrigger.Enter += new System.EventHandler(this.Eingang_GroupBox_Enter);
            // 
            // RadioTriggerOff
            // 
            this.RadioTriggerOff.AutoSize = true;
            this.RadioTriggerOff.Checked = true;
            this.RadioTriggerOff.Location = new System.Drawing.Point(22, 46);
            this.RadioTriggerOff.Name = "RadioTriggerOff";
            this.RadioTriggerOff.Size = new System.Drawing.Size(39, 17);
            this.RadioTriggerOff.TabIndex = 16;
            this.RadioTriggerOff.TabStop = true;
            this.RadioTriggerOff.Text = "Off";
            this.RadioTriggerOff.UseVisualStyleBackColor = true;
            this.RadioTriggerOff.CheckedChanged += new System.EventHandler(this.RadioTriggerOff_CheckedChanged);
            // 
            // LblTriggerTimeoutMax
            // 
            this.LblTriggerTimeoutMax.AutoSize = true;
            this.LblTriggerTimeoutMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTriggerTimeoutMax.Location = new System.Drawing.Point(378, 312);
            this.LblTriggerTimeoutMax.Name = "LblTriggerTimeoutMax";
            this.LblTriggerTimeoutMax.Size = new System.Drawing.Size(33, 16);
            this.LblTriggerTimeoutMax.TabIndex = 15;
            this.LblTriggerTimeoutMax.Text = "max";
            // 
            // EditTriggerTimeout
            // 
            this.EditTriggerTimeout.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.EditTriggerTimeout.Location = new System.Drawing.Point(414, 283);
            this.EditTriggerTimeout.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.EditTriggerTimeout.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.EditTriggerTimeout.Name = "EditTriggerTimeout";
            this.EditTriggerTimeout.Size = new System.Drawing.Size(80, 20);
            this.EditTriggerTimeout.TabIndex = 13;
            this.EditTriggerTimeout.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.EditTriggerTimeout.ValueChanged += new System.EventHandler(this.Timeout_NumericBox_ValueChanged);
            // 
            // RadioRisingEdge
            // 
            this.RadioRisingEdge.AutoSize = true;
            this.RadioRisingEdge.Location = new System.Drawing.Point(22, 115);
            this.RadioRisingEdge.Name = "RadioRisingEdge";
            this.RadioRisingEdge.Size = new System.Drawing.Size(82, 17);
            this.RadioRisingEdge.TabIndex = 4;
            this.RadioRisingEdge.Text = "Rising Edge";
            this.RadioRisingEdge.UseVisualStyleBackColor = true;
            this.RadioRisingEdge.CheckedChanged += new System.EventHandler(this.SteigendeFlanke_RadioButton_CheckedChanged);
            // 
            // LblTriggerTimeout
            // 
            this.LblTriggerTimeout.AutoSize = true;
            this.LblTriggerTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTriggerTimeout.Location = new System.Drawing.Point(21, 283);
            this.LblTriggerTimeout.Name = "LblTriggerTimeout";
            this.LblTriggerTimeout.Size = new System.Drawing.Size(57, 16);
            this.LblTriggerTimeout.TabIndex = 11;
            this.LblTriggerTimeout.Text = "Timeout";
            // 
            // LblTriggerTimeoutMin
            // 
            this.LblTriggerTimeoutMin.AutoSize = true;
            this.LblTriggerTimeoutMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTriggerTimeoutMin.Location = new System.Drawing.Point(105, 312);
            this.LblTriggerTimeoutMin.Name = "LblTriggerTimeoutMin";
            this.LblTriggerTimeoutMin.Size = new System.Drawing.Size(29, 16);
            this.LblTriggerTimeoutMin.TabIndex = 14;
            this.LblTriggerTimeoutMin.Text = "min";
            // 
            // RadioFallingEdge
            // 
            this.RadioFallingEdge.AutoSize = true;
            this.RadioFallingEdge.Location = new System.Drawing.Point(22, 92);
            this.RadioFallingEdge.Name = "RadioFallingEdge";
            this.RadioFallingEdge.Size = new System.Drawing.Size(83, 17);
            this.RadioFallingEdge.TabIndex = 3;
            this.RadioFallingEdge.Text = "Falling Edge";
            this.RadioFallingEdge.UseVisualStyleBackColor = true;
            this.RadioFallingEdge.CheckedChanged += new System.EventHandler(this.FallendeFlanke_RadioButton_CheckedChanged);
            // 
            // SliderTriggerTimeout
            // 
            this.SliderTriggerTimeout.BackColor = System.Drawing.SystemColors.Window;
            this.SliderTriggerTimeout.LargeChange = 10;
            this.SliderTriggerTimeout.Location = new System.Drawing.Point(108, 283);
            this.SliderTriggerTimeout.Maximum = 3600000;
            this.SliderTriggerTimeout.Minimum = 100;
            this.SliderTriggerTimeout.Name = "SliderTriggerTimeout";
            this.SliderTriggerTimeout.Size = new System.Drawing.Size(300, 45);
            this.SliderTriggerTimeout.SmallChange = 10;
            this.SliderTriggerTimeout.TabIndex = 12;
            this.SliderTriggerTimeout.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderTriggerTimeout.Value = 100;
            this.SliderTriggerTimeout.Scroll += new System.EventHandler(this.Slider_Timeout_Scroll);
            // 
            // RadioSoftwareTrigger
            // 
            this.RadioSoftwareTrigger.AutoSize = true;
            this.RadioSoftwareTrigger.Location = new System.Drawing.Point(22, 69);
            this.RadioSoftwareTrigger.Name = "RadioSoftwareTrigger";
            this.RadioSoftwareTrigger.Size = new System.Drawing.Size(67, 17);
            this.RadioSoftwareTrigger.TabIndex = 2;
            this.RadioSoftwareTrigger.Text = "Software";
            this.RadioSoftwareTrigger.UseVisualStyleBackColor = true;
            this.RadioSoftwareTrigger.CheckedChanged += new System.EventHandler(this.Software_RadioButton_CheckedChanged);
            // 
            // LblTriggerDelayMax
            // 
            this.LblTriggerDelayMax.AutoSize = true;
            this.LblTriggerDelayMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTriggerDelayMax.Location = new System.Drawing.Point(378, 199);
            this.LblTriggerDelayMax.Name = "LblTriggerDelayMax";
            this.LblTriggerDelayMax.Size = new System.Drawing.Size(33, 16);
            this.LblTriggerDelayMax.TabIndex = 10;
            this.LblTriggerDelayMax.Text = "max";
            // 
            // LblTriggerDelayMin
            // 
            this.LblTriggerDelayMin.AutoSize = true;
            this.LblTriggerDelayMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTriggerDelayMin.Location = new System.Drawing.Point(105, 199);
            this.LblTriggerDelayMin.Name = "LblTriggerDelayMin";
            this.LblTriggerDelayMin.Size = new System.Drawing.Size(29, 16);
            this.LblTriggerDelayMin.TabIndex = 9;
            this.LblTriggerDelayMin.Text = "min";
            // 
            // CheckTriggerDelay
            // 
            this.CheckTriggerDelay.AutoSize = true;
            this.CheckTriggerDelay.BackColor = System.Drawing.Color.White;
            this.CheckTriggerDelay.Location = new System.Drawing.Point(24, 200);
            this.CheckTriggerDelay.Name = "CheckTriggerDelay";
            this.CheckTriggerDelay.Size = new System.Drawing.Size(40, 17);
            this.CheckTriggerDelay.TabIndex = 8;
            this.CheckTriggerDelay.Text = "On";
            this.CheckTriggerDelay.UseVisualStyleBackColor = false;
            this.CheckTriggerDelay.CheckedChanged += new System.EventHandler(this.Triggerdelay_CheckBox_CheckedChanged);
            // 
            // EditTriggerdelay
            // 
            this.EditTriggerdelay.Location = new System.Drawing.Point(414, 167);
            this.EditTriggerdelay.Maximum = new decimal(new int[] {
            4000000,
            0,
            0,
            0});
            this.EditTriggerdelay.Name = "EditTriggerdelay";
            this.EditTriggerdelay.Size = new System.Drawing.Size(80, 20);
            this.EditTriggerdelay.TabIndex = 7;
            this.EditTriggerdelay.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.EditTriggerdelay.ValueChanged += new System.EventHandler(this.Triggerdelay_NumericBox_ValueChanged);
            // 
            // SliderTriggerdelay
            // 
            this.SliderTriggerdelay.BackColor = System.Drawing.SystemColors.Window;
            this.SliderTriggerdelay.Location = new System.Drawing.Point(108, 167);
            this.SliderTriggerdelay.Maximum = 4000000;
            this.SliderTriggerdelay.Name = "SliderTriggerdelay";
            this.SliderTriggerdelay.Size = new System.Drawing.Size(300, 45);
            this.SliderTriggerdelay.TabIndex = 6;
            this.SliderTriggerdelay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderTriggerdelay.Scroll += new System.EventHandler(this.Slider_Triggerdelay_Scroll);
            // 
            // LblTriggerDelay
            // 
            this.LblTriggerDelay.AutoSize = true;
            this.LblTriggerDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTriggerDelay.Location = new System.Drawing.Point(19, 167);
            this.LblTriggerDelay.Name = "LblTriggerDelay";
            this.LblTriggerDelay.Size = new System.Drawing.Size(44, 16);
            this.LblTriggerDelay.TabIndex = 5;
            this.LblTriggerDelay.Text = "Delay";
            // 
            // Timing
            // 
            this.Timing.Controls.Add(this.GrpTiming);
            this.Timing.Location = new System.Drawing.Point(4, 22);
            this.Timing.Name = "Timing";
            this.Timing.Size = new System.Drawing.Size(562, 519);
            this.Timing.TabIndex = 4;
            this.Timing.Text = "Timing";
            this.Timing.UseVisualStyleBackColor = true;
            // 
            // GrpTiming
            // 
            this.GrpTiming.Controls.Add(this.DomainUpDown_Pixelclock);
            this.GrpTiming.Controls.Add(this.CheckBox_LongTimeExposure);
            this.GrpTiming.Controls.Add(this.NumericUpDown_Exposure);
            this.GrpTiming.Controls.Add(this.NumericUpDown_Framerate);
            this.GrpTiming.Controls.Add(this.LblExposureTimeMax);
            this.GrpTiming.Controls.Add(this.LblExposureTimeMin);
            this.GrpTiming.Controls.Add(this.LblFramerateMax);
            this.GrpTiming.Controls.Add(this.LblFramerateMin);
            this.GrpTiming.Controls.Add(this.LblPixelclockMax);
            this.GrpTiming.Controls.Add(this.LblPixelclockMin);
            this.GrpTiming.Controls.Add(this.LblPixelclock);
            this.GrpTiming.Controls.Add(this.Slider_Pixelclock);
            this.GrpTiming.Controls.Add(this.LblFramerate);
            this.GrpTiming.Controls.Add(this.SliderExposureTime);
            this.GrpTiming.Controls.Add(this.LblExposureTime);
            this.GrpTiming.Controls.Add(this.SliderFramerate);
            this.GrpTiming.Location = new System.Drawing.Point(15, 15);
            this.GrpTiming.Name = "GrpTiming";
            this.GrpTiming.Size = new System.Drawing.Size(521, 229);
            this.GrpTiming.TabIndex = 29;
            this.GrpTiming.TabStop = false;
            this.GrpTiming.Text = "Timing";
            this.GrpTiming.Enter += new System.EventHandler(this.Zeiteinstellung_GroupBox_Enter);
            // 
            // DomainUpDown_Pixelclock
            // 
            this.DomainUpDown_Pixelclock.Location = new System.Drawing.Point(422, 32);
            this.DomainUpDown_Pixelclock.Name = "DomainUpDown_Pixelclock";
            this.DomainUpDown_Pixelclock.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DomainUpDown_Pixelclock.Size = new System.Drawing.Size(66, 20);
            this.DomainUpDown_Pixelclock.TabIndex = 85;
            this.DomainUpDown_Pixelclock.Text = "0";
            this.DomainUpDown_Pixelclock.TextChanged += new System.EventHandler(this.DomainUpDown_Pixelclock_TextChanged);
            // 
            // CheckBox_LongTimeExposure
            // 
            this.CheckBox_LongTimeExposure.AutoSize = true;
            this.CheckBox_LongTimeExposure.Enabled = false;
            this.CheckBox_LongTimeExposure.Location = new System.Drawing.Point(9, 198);
            this.CheckBox_LongTimeExposure.Name = "CheckBox_LongTimeExposure";
            this.CheckBox_LongTimeExposure.Size = new System.Drawing.Size(115, 17);
            this.CheckBox_LongTimeExposure.TabIndex = 30;
            this.CheckBox_LongTimeExposure.Text = "Longtime exposure";
            this.CheckBox_LongTimeExposure.UseVisualStyleBackColor = true;
            this.CheckBox_LongTimeExposure.CheckedChanged += new System.EventHandler(this.CheckBox_LongTimeExposure_CheckedChanged);
            // 
            // NumericUpDown_Exposure
            // 
            this.NumericUpDown_Exposure.DecimalPlaces = 2;
            this.NumericUpDown_Exposure.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.NumericUpDown_Exposure.Location = new System.Drawing.Point(422, 135);
            this.NumericUpDown_Exposure.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDown_Exposure.Name = "NumericUpDown_Exposure";
            this.NumericUpDown_Exposure.Size = new System.Drawing.Size(66, 20);
            this.NumericUpDown_Exposure.TabIndex = 84;
            this.NumericUpDown_Exposure.ValueChanged += new System.EventHandler(this.NumericUpDown_Exposure_ValueChanged);
            // 
            // NumericUpDown_Framerate
            // 
            this.NumericUpDown_Framerate.DecimalPlaces = 2;
            this.NumericUpDown_Framerate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.NumericUpDown_Framerate.Location = new System.Drawing.Point(422, 80);
            this.NumericUpDown_Framerate.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDown_Framerate.Name = "NumericUpDown_Framerate";
            this.NumericUpDown_Framerate.Size = new System.Drawing.Size(66, 20);
            this.NumericUpDown_Framerate.TabIndex = 83;
            this.NumericUpDown_Framerate.ValueChanged += new System.EventHandler(this.NumericUpDown_Framerate_ValueChanged);
            // 
            // LblExposureTimeMax
            // 
            this.LblExposureTimeMax.AutoSize = true;
            this.LblExposureTimeMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblExposureTimeMax.Location = new System.Drawing.Point(381, 160);
            this.LblExposureTimeMax.Name = "LblExposureTimeMax";
            this.LblExposureTimeMax.Size = new System.Drawing.Size(33, 16);
            this.LblExposureTimeMax.TabIndex = 49;
            this.LblExposureTimeMax.Text = "max";
            // 
            // LblExposureTimeMin
            // 
            this.LblExposureTimeMin.AutoSize = true;
            this.LblExposureTimeMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblExposureTimeMin.Location = new System.Drawing.Point(113, 160);
            this.LblExposureTimeMin.Name = "LblExposureTimeMin";
            this.LblExposureTimeMin.Size = new System.Drawing.Size(29, 16);
            this.LblExposureTimeMin.TabIndex = 48;
            this.LblExposureTimeMin.Text = "min";
            // 
            // LblFramerateMax
            // 
            this.LblFramerateMax.AutoSize = true;
            this.LblFramerateMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblFramerateMax.Location = new System.Drawing.Point(381, 111);
            this.LblFramerateMax.Name = "LblFramerateMax";
            this.LblFramerateMax.Size = new System.Drawing.Size(33, 16);
            this.LblFramerateMax.TabIndex = 47;
            this.LblFramerateMax.Text = "max";
            // 
            // LblFramerateMin
            // 
            this.LblFramerateMin.AutoSize = true;
            this.LblFramerateMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblFramerateMin.Location = new System.Drawing.Point(113, 111);
            this.LblFramerateMin.Name = "LblFramerateMin";
            this.LblFramerateMin.Size = new System.Drawing.Size(29, 16);
            this.LblFramerateMin.TabIndex = 46;
            this.LblFramerateMin.Text = "min";
            // 
            // LblPixelclockMax
            // 
            this.LblPixelclockMax.AutoSize = true;
            this.LblPixelclockMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPixelclockMax.Location = new System.Drawing.Point(381, 57);
            this.LblPixelclockMax.Name = "LblPixelclockMax";
            this.LblPixelclockMax.Size = new System.Drawing.Size(33, 16);
            this.LblPixelclockMax.TabIndex = 45;
            this.LblPixelclockMax.Text = "max";
            // 
            // LblPixelclockMin
            // 
            this.LblPixelclockMin.AutoSize = true;
            this.LblPixelclockMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPixelclockMin.Location = new System.Drawing.Point(113, 57);
            this.LblPixelclockMin.Name = "LblPixelclockMin";
            this.LblPixelclockMin.Size = new System.Drawing.Size(29, 16);
            this.LblPixelclockMin.TabIndex = 44;
            this.LblPixelclockMin.Text = "min";
            // 
            // LblPixelclock
            // 
            this.LblPixelclock.AutoSize = true;
            this.LblPixelclock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPixelclock.Location = new System.Drawing.Point(6, 31);
            this.LblPixelclock.Name = "LblPixelclock";
            this.LblPixelclock.Size = new System.Drawing.Size(69, 16);
            this.LblPixelclock.TabIndex = 15;
            this.LblPixelclock.Text = "Pixelclock";
            // 
            // Slider_Pixelclock
            // 
            this.Slider_Pixelclock.BackColor = System.Drawing.SystemColors.Window;
            this.Slider_Pixelclock.Location = new System.Drawing.Point(116, 31);
            this.Slider_Pixelclock.Maximum = 40;
            this.Slider_Pixelclock.Name = "SliderPixelclock";
            this.Slider_Pixelclock.Size = new System.Drawing.Size(300, 45);
            this.Slider_Pixelclock.TabIndex = 0;
            this.Slider_Pixelclock.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Slider_Pixelclock.Value = 20;
            this.Slider_Pixelclock.Scroll += new System.EventHandler(this.Slider_Pixelclock_Scroll);
            // 
            // LblFramerate
            // 
            this.LblFramerate.AutoSize = true;
            this.LblFramerate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblFramerate.Location = new System.Drawing.Point(6, 84);
            this.LblFramerate.Name = "LblFramerate";
            this.LblFramerate.Size = new System.Drawing.Size(70, 16);
            this.LblFramerate.TabIndex = 16;
            this.LblFramerate.Text = "Framerate";
            // 
            // SliderExposureTime
            // 
            this.SliderExposureTime.BackColor = System.Drawing.SystemColors.Window;
            this.SliderExposureTime.Location = new System.Drawing.Point(116, 135);
            this.SliderExposureTime.Maximum = 100;
            this.SliderExposureTime.Name = "SliderExposureTime";
            this.SliderExposureTime.Size = new System.Drawing.Size(300, 45);
            this.SliderExposureTime.TabIndex = 19;
            this.SliderExposureTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderExposureTime.Value = 50;
            this.SliderExposureTime.Scroll += new System.EventHandler(this.Slider_Exposure_Scroll);
            // 
            // LblExposureTime
            // 
            this.LblExposureTime.AutoSize = true;
            this.LblExposureTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblExposureTime.Location = new System.Drawing.Point(6, 135);
            this.LblExposureTime.Name = "LblExposureTime";
            this.LblExposureTime.Size = new System.Drawing.Size(65, 16);
            this.LblExposureTime.TabIndex = 17;
            this.LblExposureTime.Text = "Exposure";
            // 
            // SliderFramerate
            // 
            this.SliderFramerate.BackColor = System.Drawing.SystemColors.Window;
            this.SliderFramerate.Location = new System.Drawing.Point(116, 84);
            this.SliderFramerate.Maximum = 100;
            this.SliderFramerate.Name = "SliderFramerate";
            this.SliderFramerate.Size = new System.Drawing.Size(300, 45);
            this.SliderFramerate.TabIndex = 18;
            this.SliderFramerate.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SliderFramerate.Value = 50;
            this.SliderFramerate.Scroll += new System.EventHandler(this.Slider_Framerate_Scroll);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.WhiteBalance_groupBox);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(562, 519);
            this.tabPage1.TabIndex = 7;
            this.tabPage1.Text = "AWB";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // WhiteBalance_groupBox
            // 
            this.WhiteBalance_groupBox.Controls.Add(this.NumericUpDown_AWB_Skipframes);
            this.WhiteBalance_groupBox.Controls.Add(this.NumericUpDown_AWB_Hysteresis);
            this.WhiteBalance_groupBox.Controls.Add(this.NumericUpDown_AWB_Speed);
            this.WhiteBalance_groupBox.Controls.Add(this.NumericUpDown_AWB_Maximum_gain);
            this.WhiteBalance_groupBox.Controls.Add(this.NumericUpDown_AWB_Minimum_gain);
            this.WhiteBalance_groupBox.Controls.Add(this.NumericUpDown_AWB_Blue_offset);
            this.WhiteBalance_groupBox.Controls.Add(this.NumericUpDown_AWB_Red_offset);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Speed_max);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Speed_min);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Speed);
            this.WhiteBalance_groupBox.Controls.Add(this.Slider_AWB_Speed);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Skipframes_max);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Skipframes_min);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Skipframes);
            this.WhiteBalance_groupBox.Controls.Add(this.Slider_AWB_Skipframes);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Hysteresis_max);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Hysteresis_min);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Hysteresis);
            this.WhiteBalance_groupBox.Controls.Add(this.Slider_AWB_Hysteresis);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Maximum_gain_max);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Maximum_gain_min);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Maximum_gain);
            this.WhiteBalance_groupBox.Controls.Add(this.Slider_AWB_Maximum_gain);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Minimum_gain_max);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Minimum_gain_min);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Minimum_gain);
            this.WhiteBalance_groupBox.Controls.Add(this.Slider_AWB_Minimum_gain);
            this.WhiteBalance_groupBox.Controls.Add(this.ComboBox_AWB_Kelvin);
            this.WhiteBalance_groupBox.Controls.Add(this.ComboBox_AWB_Mode_AWB);
            this.WhiteBalance_groupBox.Controls.Add(this.CheckBox_AWB_RunOnce);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Blue_offset_max);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Blue_offset_min);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Red_offset_max);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Red_offset_min);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Red_offset);
            this.WhiteBalance_groupBox.Controls.Add(this.Slider_AWB_Red_offset);
            this.WhiteBalance_groupBox.Controls.Add(this.Label_AWB_Blue_offset);
            this.WhiteBalance_groupBox.Controls.Add(this.Slider_AWB_Blue_offset);
            this.WhiteBalance_groupBox.Location = new System.Drawing.Point(19, 20);
            this.WhiteBalance_groupBox.Name = "WhiteBalance_groupBox";
            this.WhiteBalance_groupBox.Size = new System.Drawing.Size(521, 481);
            this.WhiteBalance_groupBox.TabIndex = 30;
            this.WhiteBalance_groupBox.TabStop = false;
            this.WhiteBalance_groupBox.Text = "Whitebalance";
            // 
            // NumericUpDown_AWB_Skipframes
            // 
            this.NumericUpDown_AWB_Skipframes.Location = new System.Drawing.Point(427, 413);
            this.NumericUpDown_AWB_Skipframes.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDown_AWB_Skipframes.Name = "NumericUpDown_AWB_Skipframes";
            this.NumericUpDown_AWB_Skipframes.Size = new System.Drawing.Size(66, 20);
            this.NumericUpDown_AWB_Skipframes.TabIndex = 87;
            this.NumericUpDown_AWB_Skipframes.ValueChanged += new System.EventHandler(this.NumericUpDown_AWB_Skipframes_ValueChanged);
            // 
            // NumericUpDown_AWB_Hysteresis
            // 
            this.NumericUpDown_AWB_Hysteresis.Location = new System.Drawing.Point(427, 363);
            this.NumericUpDown_AWB_Hysteresis.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDown_AWB_Hysteresis.Name = "NumericUpDown_AWB_Hysteresis";
            this.NumericUpDown_AWB_Hysteresis.Size = new System.Drawing.Size(66, 20);
            this.NumericUpDown_AWB_Hysteresis.TabIndex = 86;
            this.NumericUpDown_AWB_Hysteresis.ValueChanged += new System.EventHandler(this.NumericUpDown_AWB_Hysteresis_ValueChanged);
            // 
            // NumericUpDown_AWB_Speed
            // 
            this.NumericUpDown_AWB_Speed.Location = new System.Drawing.Point(427, 310);
            this.NumericUpDown_AWB_Speed.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDown_AWB_Speed.Name = "NumericUpDown_AWB_Speed";
            this.NumericUpDown_AWB_Speed.Size = new System.Drawing.Size(66, 20);
            this.NumericUpDown_AWB_Speed.TabIndex = 85;
            this.NumericUpDown_AWB_Speed.ValueChanged += new System.EventHandler(this.NumericUpDown_AWB_Speed_ValueChanged);
            // 
            // NumericUpDown_AWB_Maximum_gain
            // 
            this.NumericUpDown_AWB_Maximum_gain.Location = new System.Drawing.Point(427, 258);
            this.NumericUpDown_AWB_Maximum_gain.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDown_AWB_Maximum_gain.Name = "NumericUpDown_AWB_Maximum_gain";
            this.NumericUpDown_AWB_Maximum_gain.Size = new System.Drawing.Size(66, 20);
            this.NumericUpDown_AWB_Maximum_gain.TabIndex = 84;
            this.NumericUpDown_AWB_Maximum_gain.ValueChanged += new System.EventHandler(this.NumericUpDown_AWB_Maximum_gain_ValueChanged);
            // 
            // NumericUpDown_AWB_Minimum_gain
            // 
            this.NumericUpDown_AWB_Minimum_gain.Location = new System.Drawing.Point(427, 207);
            this.NumericUpDown_AWB_Minimum_gain.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDown_AWB_Minimum_gain.Name = "NumericUpDown_AWB_Minimum_gain";
            this.NumericUpDown_AWB_Minimum_gain.Size = new System.Drawing.Size(66, 20);
            this.NumericUpDown_AWB_Minimum_gain.TabIndex = 83;
            this.NumericUpDown_AWB_Minimum_gain.ValueChanged += new System.EventHandler(this.NumericUpDown_AWB_Minimum_gain_ValueChanged);
            // 
            // NumericUpDown_AWB_Blue_offset
            // 
            this.NumericUpDown_AWB_Blue_offset.Location = new System.Drawing.Point(427, 156);
            this.NumericUpDown_AWB_Blue_offset.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDown_AWB_Blue_offset.Name = "NumericUpDown_AWB_Blue_offset";
            this.NumericUpDown_AWB_Blue_offset.Size = new System.Drawing.Size(66, 20);
            this.NumericUpDown_AWB_Blue_offset.TabIndex = 82;
            this.NumericUpDown_AWB_Blue_offset.ValueChanged += new System.EventHandler(this.NumericUpDown_AWB_Blue_offset_ValueChanged);
            // 
            // NumericUpDown_AWB_Red_offset
            // 
            this.NumericUpDown_AWB_Red_offset.Location = new System.Drawing.Point(427, 102);
            this.NumericUpDown_AWB_Red_offset.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDown_AWB_Red_offset.Name = "NumericUpDown_AWB_Red_offset";
            this.NumericUpDown_AWB_Red_offset.Size = new System.Drawing.Size(66, 20);
            this.NumericUpDown_AWB_Red_offset.TabIndex = 81;
            this.NumericUpDown_AWB_Red_offset.ValueChanged += new System.EventHandler(this.NumericUpDown_AWB_Red_offset_ValueChanged);
            // 
            // Label_AWB_Speed_max
            // 
            this.Label_AWB_Speed_max.AutoSize = true;
            this.Label_AWB_Speed_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Speed_max.Location = new System.Drawing.Point(386, 336);
            this.Label_AWB_Speed_max.Name = "Label_AWB_Speed_max";
            this.Label_AWB_Speed_max.Size = new System.Drawing.Size(33, 16);
            this.Label_AWB_Speed_max.TabIndex = 79;
            this.Label_AWB_Speed_max.Text = "max";
            // 
            // Label_AWB_Speed_min
            // 
            this.Label_AWB_Speed_min.AutoSize = true;
            this.Label_AWB_Speed_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Speed_min.Location = new System.Drawing.Point(118, 336);
            this.Label_AWB_Speed_min.Name = "Label_AWB_Speed_min";
            this.Label_AWB_Speed_min.Size = new System.Drawing.Size(29, 16);
            this.Label_AWB_Speed_min.TabIndex = 78;
            this.Label_AWB_Speed_min.Text = "min";
            // 
            // Label_AWB_Speed
            // 
            this.Label_AWB_Speed.AutoSize = true;
            this.Label_AWB_Speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Speed.Location = new System.Drawing.Point(11, 313);
            this.Label_AWB_Speed.Name = "Label_AWB_Speed";
            this.Label_AWB_Speed.Size = new System.Drawing.Size(49, 16);
            this.Label_AWB_Speed.TabIndex = 76;
            this.Label_AWB_Speed.Text = "Speed";
            // 
            // Slider_AWB_Speed
            // 
            this.Slider_AWB_Speed.BackColor = System.Drawing.SystemColors.Window;
            this.Slider_AWB_Speed.Location = new System.Drawing.Point(121, 309);
            this.Slider_AWB_Speed.Maximum = 100;
            this.Slider_AWB_Speed.Name = "Slider_AWB_Speed";
            this.Slider_AWB_Speed.Size = new System.Drawing.Size(300, 45);
            this.Slider_AWB_Speed.TabIndex = 77;
            this.Slider_AWB_Speed.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Slider_AWB_Speed.Value = 50;
            this.Slider_AWB_Speed.Scroll += new System.EventHandler(this.Slider_AWB_Speed_Scroll);
            // 
            // Label_AWB_Skipframes_max
            // 
            this.Label_AWB_Skipframes_max.AutoSize = true;
            this.Label_AWB_Skipframes_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Skipframes_max.Location = new System.Drawing.Point(386, 443);
            this.Label_AWB_Skipframes_max.Name = "Label_AWB_Skipframes_max";
            this.Label_AWB_Skipframes_max.Size = new System.Drawing.Size(33, 16);
            this.Label_AWB_Skipframes_max.TabIndex = 74;
            this.Label_AWB_Skipframes_max.Text = "max";
            // 
            // Label_AWB_Skipframes_min
            // 
            this.Label_AWB_Skipframes_min.AutoSize = true;
            this.Label_AWB_Skipframes_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Skipframes_min.Location = new System.Drawing.Point(118, 443);
            this.Label_AWB_Skipframes_min.Name = "Label_AWB_Skipframes_min";
            this.Label_AWB_Skipframes_min.Size = new System.Drawing.Size(29, 16);
            this.Label_AWB_Skipframes_min.TabIndex = 73;
            this.Label_AWB_Skipframes_min.Text = "min";
            // 
            // Label_AWB_Skipframes
            // 
            this.Label_AWB_Skipframes.AutoSize = true;
            this.Label_AWB_Skipframes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Skipframes.Location = new System.Drawing.Point(11, 420);
            this.Label_AWB_Skipframes.Name = "Label_AWB_Skipframes";
            this.Label_AWB_Skipframes.Size = new System.Drawing.Size(76, 16);
            this.Label_AWB_Skipframes.TabIndex = 71;
            this.Label_AWB_Skipframes.Text = "Skipframes";
            // 
            // Slider_AWB_Skipframes
            // 
            this.Slider_AWB_Skipframes.BackColor = System.Drawing.SystemColors.Window;
            this.Slider_AWB_Skipframes.Location = new System.Drawing.Point(121, 412);
            this.Slider_AWB_Skipframes.Maximum = 100;
            this.Slider_AWB_Skipframes.Name = "Slider_AWB_Skipframes";
            this.Slider_AWB_Skipframes.Size = new System.Drawing.Size(300, 45);
            this.Slider_AWB_Skipframes.TabIndex = 72;
            this.Slider_AWB_Skipframes.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Slider_AWB_Skipframes.Value = 50;
            this.Slider_AWB_Skipframes.Scroll += new System.EventHandler(this.Slider_AWB_Skipframes_Scroll);
            // 
            // Label_AWB_Hysteresis_max
            // 
            this.Label_AWB_Hysteresis_max.AutoSize = true;
            this.Label_AWB_Hysteresis_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Hysteresis_max.Location = new System.Drawing.Point(386, 388);
            this.Label_AWB_Hysteresis_max.Name = "Label_AWB_Hysteresis_max";
            this.Label_AWB_Hysteresis_max.Size = new System.Drawing.Size(33, 16);
            this.Label_AWB_Hysteresis_max.TabIndex = 69;
            this.Label_AWB_Hysteresis_max.Text = "max";
            // 
            // Label_AWB_Hysteresis_min
            // 
            this.Label_AWB_Hysteresis_min.AutoSize = true;
            this.Label_AWB_Hysteresis_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Hysteresis_min.Location = new System.Drawing.Point(118, 388);
            this.Label_AWB_Hysteresis_min.Name = "Label_AWB_Hysteresis_min";
            this.Label_AWB_Hysteresis_min.Size = new System.Drawing.Size(29, 16);
            this.Label_AWB_Hysteresis_min.TabIndex = 68;
            this.Label_AWB_Hysteresis_min.Text = "min";
            // 
            // Label_AWB_Hysteresis
            // 
            this.Label_AWB_Hysteresis.AutoSize = true;
            this.Label_AWB_Hysteresis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Hysteresis.Location = new System.Drawing.Point(11, 369);
            this.Label_AWB_Hysteresis.Name = "Label_AWB_Hysteresis";
            this.Label_AWB_Hysteresis.Size = new System.Drawing.Size(72, 16);
            this.Label_AWB_Hysteresis.TabIndex = 66;
            this.Label_AWB_Hysteresis.Text = "Hysteresis";
            // 
            // Slider_AWB_Hysteresis
            // 
            this.Slider_AWB_Hysteresis.BackColor = System.Drawing.SystemColors.Window;
            this.Slider_AWB_Hysteresis.Location = new System.Drawing.Point(121, 361);
            this.Slider_AWB_Hysteresis.Maximum = 100;
            this.Slider_AWB_Hysteresis.Name = "Slider_AWB_Hysteresis";
            this.Slider_AWB_Hysteresis.Size = new System.Drawing.Size(300, 45);
            this.Slider_AWB_Hysteresis.TabIndex = 67;
            this.Slider_AWB_Hysteresis.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Slider_AWB_Hysteresis.Value = 50;
            this.Slider_AWB_Hysteresis.Scroll += new System.EventHandler(this.Slider_AWB_Hysteresis_Scroll);
            // 
            // Label_AWB_Maximum_gain_max
            // 
            this.Label_AWB_Maximum_gain_max.AutoSize = true;
            this.Label_AWB_Maximum_gain_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Maximum_gain_max.Location = new System.Drawing.Point(386, 285);
            this.Label_AWB_Maximum_gain_max.Name = "Label_AWB_Maximum_gain_max";
            this.Label_AWB_Maximum_gain_max.Size = new System.Drawing.Size(33, 16);
            this.Label_AWB_Maximum_gain_max.TabIndex = 64;
            this.Label_AWB_Maximum_gain_max.Text = "max";
            // 
            // Label_AWB_Maximum_gain_min
            // 
            this.Label_AWB_Maximum_gain_min.AutoSize = true;
            this.Label_AWB_Maximum_gain_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Maximum_gain_min.Location = new System.Drawing.Point(118, 285);
            this.Label_AWB_Maximum_gain_min.Name = "Label_AWB_Maximum_gain_min";
            this.Label_AWB_Maximum_gain_min.Size = new System.Drawing.Size(29, 16);
            this.Label_AWB_Maximum_gain_min.TabIndex = 63;
            this.Label_AWB_Maximum_gain_min.Text = "min";
            // 
            // Label_AWB_Maximum_gain
            // 
            this.Label_AWB_Maximum_gain.AutoSize = true;
            this.Label_AWB_Maximum_gain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Maximum_gain.Location = new System.Drawing.Point(11, 258);
            this.Label_AWB_Maximum_gain.Name = "Label_AWB_Maximum_gain";
            this.Label_AWB_Maximum_gain.Size = new System.Drawing.Size(94, 16);
            this.Label_AWB_Maximum_gain.TabIndex = 61;
            this.Label_AWB_Maximum_gain.Text = "Maximum gain";
            // 
            // Slider_AWB_Maximum_gain
            // 
            this.Slider_AWB_Maximum_gain.BackColor = System.Drawing.SystemColors.Window;
            this.Slider_AWB_Maximum_gain.Location = new System.Drawing.Point(121, 258);
            this.Slider_AWB_Maximum_gain.Maximum = 100;
            this.Slider_AWB_Maximum_gain.Name = "Slider_AWB_Maximum_gain";
            this.Slider_AWB_Maximum_gain.Size = new System.Drawing.Size(300, 45);
            this.Slider_AWB_Maximum_gain.TabIndex = 62;
            this.Slider_AWB_Maximum_gain.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Slider_AWB_Maximum_gain.Value = 50;
            this.Slider_AWB_Maximum_gain.Scroll += new System.EventHandler(this.Slider_AWB_Maximum_gain_Scroll);
            // 
            // Label_AWB_Minimum_gain_max
            // 
            this.Label_AWB_Minimum_gain_max.AutoSize = true;
            this.Label_AWB_Minimum_gain_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Minimum_gain_max.Location = new System.Drawing.Point(386, 234);
            this.Label_AWB_Minimum_gain_max.Name = "Label_AWB_Minimum_gain_max";
            this.Label_AWB_Minimum_gain_max.Size = new System.Drawing.Size(33, 16);
            this.Label_AWB_Minimum_gain_max.TabIndex = 59;
            this.Label_AWB_Minimum_gain_max.Text = "max";
            // 
            // Label_AWB_Minimum_gain_min
            // 
            this.Label_AWB_Minimum_gain_min.AutoSize = true;
            this.Label_AWB_Minimum_gain_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Minimum_gain_min.Location = new System.Drawing.Point(118, 234);
            this.Label_AWB_Minimum_gain_min.Name = "Label_AWB_Minimum_gain_min";
            this.Label_AWB_Minimum_gain_min.Size = new System.Drawing.Size(29, 16);
            this.Label_AWB_Minimum_gain_min.TabIndex = 58;
            this.Label_AWB_Minimum_gain_min.Text = "min";
            // 
            // Label_AWB_Minimum_gain
            // 
            this.Label_AWB_Minimum_gain.AutoSize = true;
            this.Label_AWB_Minimum_gain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Minimum_gain.Location = new System.Drawing.Point(11, 207);
            this.Label_AWB_Minimum_gain.Name = "Label_AWB_Minimum_gain";
            this.Label_AWB_Minimum_gain.Size = new System.Drawing.Size(90, 16);
            this.Label_AWB_Minimum_gain.TabIndex = 56;
            this.Label_AWB_Minimum_gain.Text = "Minimum gain";
            // 
            // Slider_AWB_Minimum_gain
            // 
            this.Slider_AWB_Minimum_gain.BackColor = System.Drawing.SystemColors.Window;
            this.Slider_AWB_Minimum_gain.Location = new System.Drawing.Point(121, 207);
            this.Slider_AWB_Minimum_gain.Maximum = 100;
            this.Slider_AWB_Minimum_gain.Name = "Slider_AWB_Minimum_gain";
            this.Slider_AWB_Minimum_gain.Size = new System.Drawing.Size(300, 45);
            this.Slider_AWB_Minimum_gain.TabIndex = 57;
            this.Slider_AWB_Minimum_gain.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Slider_AWB_Minimum_gain.Value = 50;
            this.Slider_AWB_Minimum_gain.Scroll += new System.EventHandler(this.Slider_AWB_Minimum_gain_Scroll);
            // 
            // ComboBox_AWB_Kelvin
            // 
            this.ComboBox_AWB_Kelvin.FormattingEnabled = true;
            this.ComboBox_AWB_Kelvin.Items.AddRange(new object[] {
            "sRGB D50",
            "sRGB D65",
            "CIE RGB E",
            "ECI RGB D50",
            "Adobe RGB D65"});
            this.ComboBox_AWB_Kelvin.Location = new System.Drawing.Point(174, 24);
            this.ComboBox_AWB_Kelvin.Name = "ComboBox_AWB_Kelvin";
            this.ComboBox_AWB_Kelvin.Size = new System.Drawing.Size(130, 21);
            this.ComboBox_AWB_Kelvin.TabIndex = 54;
            this.ComboBox_AWB_Kelvin.SelectedIndexChanged += new System.EventHandler(this.ComboBox_AWB_Kelvin_SelectedIndexChanged);
            // 
            // ComboBox_AWB_Mode_AWB
            // 
            this.ComboBox_AWB_Mode_AWB.FormattingEnabled = true;
            this.ComboBox_AWB_Mode_AWB.Items.AddRange(new object[] {
            "Off",
            "Auto (Grey World)",
            "Auto (Kelvin)"});
            this.ComboBox_AWB_Mode_AWB.Location = new System.Drawing.Point(14, 24);
            this.ComboBox_AWB_Mode_AWB.Name = "ComboBox_AWB_Mode_AWB";
            this.ComboBox_AWB_Mode_AWB.Size = new System.Drawing.Size(131, 21);
            this.ComboBox_AWB_Mode_AWB.TabIndex = 53;
            this.ComboBox_AWB_Mode_AWB.SelectedIndexChanged += new System.EventHandler(this.ComboBox_AWB_Mode_SelectedIndexChanged);
            // 
            // CheckBox_AWB_RunOnce
            // 
            this.CheckBox_AWB_RunOnce.AutoSize = true;
            this.CheckBox_AWB_RunOnce.BackColor = System.Drawing.Color.White;
            this.CheckBox_AWB_RunOnce.Location = new System.Drawing.Point(14, 64);
            this.CheckBox_AWB_RunOnce.Name = "CheckBox_AWB_RunOnce";
            this.CheckBox_AWB_RunOnce.Size = new System.Drawing.Size(73, 17);
            this.CheckBox_AWB_RunOnce.TabIndex = 52;
            this.CheckBox_AWB_RunOnce.Text = "Run once";
            this.CheckBox_AWB_RunOnce.UseVisualStyleBackColor = false;
            this.CheckBox_AWB_RunOnce.CheckedChanged += new System.EventHandler(this.CheckBox_AWB_RunOnce_CheckedChanged);
            // 
            // Label_AWB_Blue_offset_max
            // 
            this.Label_AWB_Blue_offset_max.AutoSize = true;
            this.Label_AWB_Blue_offset_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Blue_offset_max.Location = new System.Drawing.Point(386, 183);
            this.Label_AWB_Blue_offset_max.Name = "Label_AWB_Blue_offset_max";
            this.Label_AWB_Blue_offset_max.Size = new System.Drawing.Size(33, 16);
            this.Label_AWB_Blue_offset_max.TabIndex = 47;
            this.Label_AWB_Blue_offset_max.Text = "max";
            // 
            // Label_AWB_Blue_offset_min
            // 
            this.Label_AWB_Blue_offset_min.AutoSize = true;
            this.Label_AWB_Blue_offset_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Blue_offset_min.Location = new System.Drawing.Point(118, 183);
            this.Label_AWB_Blue_offset_min.Name = "Label_AWB_Blue_offset_min";
            this.Label_AWB_Blue_offset_min.Size = new System.Drawing.Size(29, 16);
            this.Label_AWB_Blue_offset_min.TabIndex = 46;
            this.Label_AWB_Blue_offset_min.Text = "min";
            // 
            // Label_AWB_Red_offset_max
            // 
            this.Label_AWB_Red_offset_max.AutoSize = true;
            this.Label_AWB_Red_offset_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Red_offset_max.Location = new System.Drawing.Point(386, 129);
            this.Label_AWB_Red_offset_max.Name = "Label_AWB_Red_offset_max";
            this.Label_AWB_Red_offset_max.Size = new System.Drawing.Size(33, 16);
            this.Label_AWB_Red_offset_max.TabIndex = 45;
            this.Label_AWB_Red_offset_max.Text = "max";
            // 
            // Label_AWB_Red_offset_min
            // 
            this.Label_AWB_Red_offset_min.AutoSize = true;
            this.Label_AWB_Red_offset_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Red_offset_min.Location = new System.Drawing.Point(118, 129);
            this.Label_AWB_Red_offset_min.Name = "Label_AWB_Red_offset_min";
            this.Label_AWB_Red_offset_min.Size = new System.Drawing.Size(29, 16);
            this.Label_AWB_Red_offset_min.TabIndex = 44;
            this.Label_AWB_Red_offset_min.Text = "min";
            // 
            // Label_AWB_Red_offset
            // 
            this.Label_AWB_Red_offset.AutoSize = true;
            this.Label_AWB_Red_offset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Red_offset.Location = new System.Drawing.Point(11, 103);
            this.Label_AWB_Red_offset.Name = "Label_AWB_Red_offset";
            this.Label_AWB_Red_offset.Size = new System.Drawing.Size(69, 16);
            this.Label_AWB_Red_offset.TabIndex = 15;
            this.Label_AWB_Red_offset.Text = "Red offset";
            // 
            // Slider_AWB_Red_offset
            // 
            this.Slider_AWB_Red_offset.BackColor = System.Drawing.SystemColors.Window;
            this.Slider_AWB_Red_offset.Location = new System.Drawing.Point(121, 103);
            this.Slider_AWB_Red_offset.Maximum = 40;
            this.Slider_AWB_Red_offset.Name = "Slider_AWB_Red_offset";
            this.Slider_AWB_Red_offset.Size = new System.Drawing.Size(300, 45);
            this.Slider_AWB_Red_offset.TabIndex = 0;
            this.Slider_AWB_Red_offset.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Slider_AWB_Red_offset.Value = 20;
            this.Slider_AWB_Red_offset.Scroll += new System.EventHandler(this.Slider_AWB_Red_offset_Scroll);
            // 
            // Label_AWB_Blue_offset
            // 
            this.Label_AWB_Blue_offset.AutoSize = true;
            this.Label_AWB_Blue_offset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_AWB_Blue_offset.Location = new System.Drawing.Point(11, 156);
            this.Label_AWB_Blue_offset.Name = "Label_AWB_Blue_offset";
            this.Label_AWB_Blue_offset.Size = new System.Drawing.Size(70, 16);
            this.Label_AWB_Blue_offset.TabIndex = 16;
            this.Label_AWB_Blue_offset.Text = "Blue offset";
            // 
            // Slider_AWB_Blue_offset
            // 
            this.Slider_AWB_Blue_offset.BackColor = System.Drawing.SystemColors.Window;
            this.Slider_AWB_Blue_offset.Location = new System.Drawing.Point(121, 156);
            this.Slider_AWB_Blue_offset.Maximum = 100;
            this.Slider_AWB_Blue_offset.Name = "Slider_AWB_Blue_offset";
            this.Slider_AWB_Blue_offset.Size = new System.Drawing.Size(300, 45);
            this.Slider_AWB_Blue_offset.TabIndex = 18;
            this.Slider_AWB_Blue_offset.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Slider_AWB_Blue_offset.Value = 50;
            this.Slider_AWB_Blue_offset.Scroll += new System.EventHandler(this.Slider_AWB_Blue_offset_Scroll);
            // 
            // IO
            // 
            this.IO.Controls.Add(this.groupBox1);
            this.IO.Location = new System.Drawing.Point(4, 22);
            this.IO.Name = "IO";
            this.IO.Padding = new System.Windows.Forms.Padding(3);
            this.IO.Size = new System.Drawing.Size(562, 519);
            this.IO.TabIndex = 8;
            this.IO.Text = "IO";
            this.IO.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.IO_Flash_Off_RadioButton);
            this.groupBox1.Controls.Add(this.IO_Flash_Delay_Min_Label);
            this.groupBox1.Controls.Add(this.IO_Flash_Duration_Max_Label);
            this.groupBox1.Controls.Add(this.IO_Flash_Duration_Auto_Checkbox);
            this.groupBox1.Controls.Add(this.IO_Flash_Delay_Max_Label);
            this.groupBox1.Controls.Add(this.IO_Flash_Constant_High_RadioButton);
            this.groupBox1.Controls.Add(this.IO_Flash_Duration_NumericUpDown);
            this.groupBox1.Controls.Add(this.IO_Flash_Constant_Low_RadioButton);
            this.groupBox1.Controls.Add(this.IO_Flash_PWM_RadioButton);
            this.groupBox1.Controls.Add(this.IO_Flash_Duration_Min_Label);
            this.groupBox1.Controls.Add(this.IO_Flash_High_Active_RadioButton);
            this.groupBox1.Controls.Add(this.IO_Flash_Duration_Slider);
            this.groupBox1.Controls.Add(this.IO_Flash_Low_Active_RadioButton);
            this.groupBox1.Controls.Add(this.LblFlashDuration);
            this.groupBox1.Controls.Add(this.LblFlashDelay);
            this.groupBox1.Controls.Add(this.IO_Flash_Delay_NumericUpDown);
            this.groupBox1.Controls.Add(this.IO_Flash_Delay_Slider);
            this.groupBox1.Location = new System.Drawing.Point(20, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(520, 215);
            this.groupBox1.TabIndex = 55;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Flash Output";
            // 
            // IO_Flash_Off_RadioButton
            // 
            this.IO_Flash_Off_RadioButton.AutoSize = true;
            this.IO_Flash_Off_RadioButton.Checked = true;
            this.IO_Flash_Off_RadioButton.Location = new System.Drawing.Point(13, 28);
            this.IO_Flash_Off_RadioButton.Name = "IO_Flash_Off_RadioButton";
            this.IO_Flash_Off_RadioButton.Size = new System.Drawing.Size(39, 17);
            this.IO_Flash_Off_RadioButton.TabIndex = 0;
            this.IO_Flash_Off_RadioButton.TabStop = true;
            this.IO_Flash_Off_RadioButton.Text = "Off";
            this.IO_Flash_Off_RadioButton.UseVisualStyleBackColor = true;
            this.IO_Flash_Off_RadioButton.Click += new System.EventHandler(this.IO_Flash_Off_RadioButton_CheckedChanged_Clicked);
            // 
            // IO_Flash_Delay_Min_Label
            // 
            this.IO_Flash_Delay_Min_Label.AutoSize = true;
            this.IO_Flash_Delay_Min_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IO_Flash_Delay_Min_Label.Location = new System.Drawing.Point(94, 125);
            this.IO_Flash_Delay_Min_Label.Name = "IO_Flash_Delay_Min_Label";
            this.IO_Flash_Delay_Min_Label.Size = new System.Drawing.Size(22, 16);
            this.IO_Flash_Delay_Min_Label.TabIndex = 46;
            this.IO_Flash_Delay_Min_Label.Text = "40";
            // 
            // IO_Flash_Duration_Max_Label
            // 
            this.IO_Flash_Duration_Max_Label.AutoSize = true;
            this.IO_Flash_Duration_Max_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IO_Flash_Duration_Max_Label.Location = new System.Drawing.Point(346, 177);
            this.IO_Flash_Duration_Max_Label.Name = "IO_Flash_Duration_Max_Label";
            this.IO_Flash_Duration_Max_Label.Size = new System.Drawing.Size(57, 16);
            this.IO_Flash_Duration_Max_Label.TabIndex = 52;
            this.IO_Flash_Duration_Max_Label.Text = "4000000";
            // 
            // IO_Flash_Duration_Auto_Checkbox
            // 
            this.IO_Flash_Duration_Auto_Checkbox.AutoSize = true;
            this.IO_Flash_Duration_Auto_Checkbox.Location = new System.Drawing.Point(13, 178);
            this.IO_Flash_Duration_Auto_Checkbox.Name = "IO_Flash_Duration_Auto_Checkbox";
            this.IO_Flash_Duration_Auto_Checkbox.Size = new System.Drawing.Size(48, 17);
            this.IO_Flash_Duration_Auto_Checkbox.TabIndex = 54;
            this.IO_Flash_Duration_Auto_Checkbox.Text = "Auto";
            this.IO_Flash_Duration_Auto_Checkbox.UseVisualStyleBackColor = true;
            this.IO_Flash_Duration_Auto_Checkbox.CheckedChanged += new System.EventHandler(this.IO_Flash_Duration_Auto_Checkbox_CheckedChanged);
            // 
            // IO_Flash_Delay_Max_Label
            // 
            this.IO_Flash_Delay_Max_Label.AutoSize = true;
            this.IO_Flash_Delay_Max_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IO_Flash_Delay_Max_Label.Location = new System.Drawing.Point(346, 125);
            this.IO_Flash_Delay_Max_Label.Name = "IO_Flash_Delay_Max_Label";
            this.IO_Flash_Delay_Max_Label.Size = new System.Drawing.Size(57, 16);
            this.IO_Flash_Delay_Max_Label.TabIndex = 47;
            this.IO_Flash_Delay_Max_Label.Text = "4000000";
            // 
            // IO_Flash_Constant_High_RadioButton
            // 
            this.IO_Flash_Constant_High_RadioButton.AutoSize = true;
            this.IO_Flash_Constant_High_RadioButton.Location = new System.Drawing.Point(192, 28);
            this.IO_Flash_Constant_High_RadioButton.Name = "IO_Flash_Constant_High_RadioButton";
            this.IO_Flash_Constant_High_RadioButton.Size = new System.Drawing.Size(90, 17);
            this.IO_Flash_Constant_High_RadioButton.TabIndex = 1;
            this.IO_Flash_Constant_High_RadioButton.Text = "Constant high";
            this.IO_Flash_Constant_High_RadioButton.UseVisualStyleBackColor = true;
            this.IO_Flash_Constant_High_RadioButton.Click += new System.EventHandler(this.IO_Flash_Constant_High_RadioButton_Click);
            // 
            // IO_Flash_Duration_NumericUpDown
            // 
            this.IO_Flash_Duration_NumericUpDown.Location = new System.Drawing.Point(409, 150);
            this.IO_Flash_Duration_NumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.IO_Flash_Duration_NumericUpDown.Name = "IO_Flash_Duration_NumericUpDown";
            this.IO_Flash_Duration_NumericUpDown.Size = new System.Drawing.Size(79, 20);
            this.IO_Flash_Duration_NumericUpDown.TabIndex = 53;
            // 
            // IO_Flash_Constant_Low_RadioButton
            // 
            this.IO_Flash_Constant_Low_RadioButton.AutoSize = true;
            this.IO_Flash_Constant_Low_RadioButton.Location = new System.Drawing.Point(192, 56);
            this.IO_Flash_Constant_Low_RadioButton.Name = "IO_Flash_Constant_Low_RadioButton";
            this.IO_Flash_Constant_Low_RadioButton.Size = new System.Drawing.Size(86, 17);
            this.IO_Flash_Constant_Low_RadioButton.TabIndex = 2;
            this.IO_Flash_Constant_Low_RadioButton.Text = "Constant low";
            this.IO_Flash_Constant_Low_RadioButton.UseVisualStyleBackColor = true;
            this.IO_Flash_Constant_Low_RadioButton.Click += new System.EventHandler(this.IO_Flash_Constant_Low_RadioButton_Click);
            // 
            // IO_Flash_PWM_RadioButton
            // 
            this.IO_Flash_PWM_RadioButton.AutoSize = true;
            this.IO_Flash_PWM_RadioButton.Enabled = false;
            this.IO_Flash_PWM_RadioButton.Location = new System.Drawing.Point(13, 56);
            this.IO_Flash_PWM_RadioButton.Name = "IO_Flash_PWM_RadioButton";
            this.IO_Flash_PWM_RadioButton.Size = new System.Drawing.Size(52, 17);
            this.IO_Flash_PWM_RadioButton.TabIndex = 3;
            this.IO_Flash_PWM_RadioButton.Text = "PWM";
            this.IO_Flash_PWM_RadioButton.UseVisualStyleBackColor = true;
            this.IO_Flash_PWM_RadioButton.Click += new System.EventHandler(this.IO_Flash_PWM_RadioButton_Click);
            // 
            // IO_Flash_Duration_Min_Label
            // 
            this.IO_Flash_Duration_Min_Label.AutoSize = true;
            this.IO_Flash_Duration_Min_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IO_Flash_Duration_Min_Label.Location = new System.Drawing.Point(94, 179);
            this.IO_Flash_Duration_Min_Label.Name = "IO_Flash_Duration_Min_Label";
            this.IO_Flash_Duration_Min_Label.Size = new System.Drawing.Size(22, 16);
            this.IO_Flash_Duration_Min_Label.TabIndex = 51;
            this.IO_Flash_Duration_Min_Label.Text = "40";
            // 
            // IO_Flash_High_Active_RadioButton
            // 
            this.IO_Flash_High_Active_RadioButton.AutoSize = true;
            this.IO_Flash_High_Active_RadioButton.Location = new System.Drawing.Point(387, 56);
            this.IO_Flash_High_Active_RadioButton.Name = "IO_Flash_High_Active_RadioButton";
            this.IO_Flash_High_Active_RadioButton.Size = new System.Drawing.Size(105, 17);
            this.IO_Flash_High_Active_RadioButton.TabIndex = 4;
            this.IO_Flash_High_Active_RadioButton.Text = "Flash high active";
            this.IO_Flash_High_Active_RadioButton.UseVisualStyleBackColor = true;
            this.IO_Flash_High_Active_RadioButton.Click += new System.EventHandler(this.IO_Flash_High_Active_RadioButton_Click);
            // 
            // IO_Flash_Duration_Slider
            // 
            this.IO_Flash_Duration_Slider.BackColor = System.Drawing.SystemColors.Window;
            this.IO_Flash_Duration_Slider.Cursor = System.Windows.Forms.Cursors.Default;
            this.IO_Flash_Duration_Slider.Location = new System.Drawing.Point(90, 150);
            this.IO_Flash_Duration_Slider.Maximum = 100;
            this.IO_Flash_Duration_Slider.Name = "IO_Flash_Duration_Slider";
            this.IO_Flash_Duration_Slider.Size = new System.Drawing.Size(313, 45);
            this.IO_Flash_Duration_Slider.TabIndex = 50;
            this.IO_Flash_Duration_Slider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.IO_Flash_Duration_Slider.Scroll += new System.EventHandler(this.IO_Flash_Duration_Slider_Scroll);
            this.IO_Flash_Duration_Slider.ValueChanged += new System.EventHandler(this.IO_Flash_Duration_Slider_Scroll_Changed);
            // 
            // IO_Flash_Low_Active_RadioButton
            // 
            this.IO_Flash_Low_Active_RadioButton.AutoSize = true;
            this.IO_Flash_Low_Active_RadioButton.Location = new System.Drawing.Point(387, 28);
            this.IO_Flash_Low_Active_RadioButton.Name = "IO_Flash_Low_Active_RadioButton";
            this.IO_Flash_Low_Active_RadioButton.Size = new System.Drawing.Size(101, 17);
            this.IO_Flash_Low_Active_RadioButton.TabIndex = 5;
            this.IO_Flash_Low_Active_RadioButton.Text = "Flash low active";
            this.IO_Flash_Low_Active_RadioButton.UseVisualStyleBackColor = true;
            this.IO_Flash_Low_Active_RadioButton.Click += new System.EventHandler(this.IO_Flash_Low_Active_RadioButton_Click);
            // 
            // LblFlashDuration
            // 
            this.LblFlashDuration.AutoSize = true;
            this.LblFlashDuration.Location = new System.Drawing.Point(10, 150);
            this.LblFlashDuration.Name = "LblFlashDuration";
            this.LblFlashDuration.Size = new System.Drawing.Size(47, 13);
            this.LblFlashDuration.TabIndex = 49;
            this.LblFlashDuration.Text = "Duration\r\n";
            // 
            // LblFlashDelay
            // 
            this.LblFlashDelay.AutoSize = true;
            this.LblFlashDelay.Location = new System.Drawing.Point(10, 96);
            this.LblFlashDelay.Name = "LblFlashDelay";
            this.LblFlashDelay.Size = new System.Drawing.Size(60, 13);
            this.LblFlashDelay.TabIndex = 6;
            this.LblFlashDelay.Text = "Flash delay";
            // 
            // IO_Flash_Delay_NumericUpDown
            // 
            this.IO_Flash_Delay_NumericUpDown.Location = new System.Drawing.Point(409, 94);
            this.IO_Flash_Delay_NumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.IO_Flash_Delay_NumericUpDown.Name = "IO_Flash_Delay_NumericUpDown";
            this.IO_Flash_Delay_NumericUpDown.Size = new System.Drawing.Size(79, 20);
            this.IO_Flash_Delay_NumericUpDown.TabIndex = 48;
            // 
            // IO_Flash_Delay_Slider
            // 
            this.IO_Flash_Delay_Slider.BackColor = System.Drawing.SystemColors.Window;
            this.IO_Flash_Delay_Slider.Cursor = System.Windows.Forms.Cursors.Default;
            this.IO_Flash_Delay_Slider.Location = new System.Drawing.Point(90, 96);
            this.IO_Flash_Delay_Slider.Maximum = 100;
            this.IO_Flash_Delay_Slider.Name = "IO_Flash_Delay_Slider";
            this.IO_Flash_Delay_Slider.Size = new System.Drawing.Size(313, 45);
            this.IO_Flash_Delay_Slider.TabIndex = 7;
            this.IO_Flash_Delay_Slider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.IO_Flash_Delay_Slider.Scroll += new System.EventHandler(this.IO_Flash_Delay_Slider_Scroll);
            this.IO_Flash_Delay_Slider.ValueChanged += new System.EventHandler(this.IO_Flash_Delay_Slider_Scroll_Changed);
            // 
            // Miscellaneous
            // 
            this.Miscellaneous.Controls.Add(this.Hotpixel_GroupBox);
            this.Miscellaneous.Location = new System.Drawing.Point(4, 22);
            this.Miscellaneous.Name = "Miscellaneous";
            this.Miscellaneous.Padding = new System.Windows.Forms.Padding(3);
            this.Miscellaneous.Size = new System.Drawing.Size(562, 519);
            this.Miscellaneous.TabIndex = 6;
            this.Miscellaneous.Text = "Miscellaneous";
            this.Miscellaneous.UseVisualStyleBackColor = true;
            // 
            // Hotpixel_GroupBox
            // 
            this.Hotpixel_GroupBox.Controls.Add(this.Sensor_Hotpixelkorrektur_CheckBox);
            this.Hotpixel_GroupBox.Controls.Add(this.Hotpixelkorrektur_CheckBox);
            this.Hotpixel_GroupBox.Location = new System.Drawing.Point(15, 19);
            this.Hotpixel_GroupBox.Name = "Hotpixel_GroupBox";
            this.Hotpixel_GroupBox.Size = new System.Drawing.Size(520, 93);
            this.Hotpixel_GroupBox.TabIndex = 32;
            this.Hotpixel_GroupBox.TabStop = false;
            this.Hotpixel_GroupBox.Text = "Hotpixel";
            // 
            // Sensor_Hotpixelkorrektur_CheckBox
            // 
            this.Sensor_Hotpixelkorrektur_CheckBox.AutoSize = true;
            this.Sensor_Hotpixelkorrektur_CheckBox.Location = new System.Drawing.Point(9, 54);
            this.Sensor_Hotpixelkorrektur_CheckBox.Name = "Sensor_Hotpixelkorrektur_CheckBox";
            this.Sensor_Hotpixelkorrektur_CheckBox.Size = new System.Drawing.Size(148, 17);
            this.Sensor_Hotpixelkorrektur_CheckBox.TabIndex = 31;
            this.Sensor_Hotpixelkorrektur_CheckBox.Text = "Sensor hotpixel correction";
            this.Sensor_Hotpixelkorrektur_CheckBox.UseVisualStyleBackColor = true;
            this.Sensor_Hotpixelkorrektur_CheckBox.CheckedChanged += new System.EventHandler(this.Sensor_Hotpixelkorrektur_CheckBox_CheckedChanged);
            // 
            // Hotpixelkorrektur_CheckBox
            // 
            this.Hotpixelkorrektur_CheckBox.AutoSize = true;
            this.Hotpixelkorrektur_CheckBox.Location = new System.Drawing.Point(9, 31);
            this.Hotpixelkorrektur_CheckBox.Name = "Hotpixelkorrektur_CheckBox";
            this.Hotpixelkorrektur_CheckBox.Size = new System.Drawing.Size(114, 17);
            this.Hotpixelkorrektur_CheckBox.TabIndex = 30;
            this.Hotpixelkorrektur_CheckBox.Text = "Hotpixel correction";
            this.Hotpixelkorrektur_CheckBox.UseVisualStyleBackColor = true;
            this.Hotpixelkorrektur_CheckBox.CheckedChanged += new System.EventHandler(this.Hotpixelkorrektur_CheckBox_CheckedChanged);
            // 
            // uEye_PictureBox
            // 
            this.uEye_PictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uEye_PictureBox.BackColor = System.Drawing.SystemColors.Window;
            this.uEye_PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("uEye_PictureBox.Image")));
            this.uEye_PictureBox.Location = new System.Drawing.Point(415, 563);
            this.uEye_PictureBox.Name = "uEye_PictureBox";
            this.uEye_PictureBox.Size = new System.Drawing.Size(152, 57);
            this.uEye_PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.uEye_PictureBox.TabIndex = 8;
            this.uEye_PictureBox.TabStop = false;
            this.uEye_PictureBox.Click += new System.EventHandler(this.uEye_PictureBox_Click);
            // 
            // listBoxErrorState
            // 
            this.listBoxErrorState.Location = new System.Drawing.Point(108, 562);
            this.listBoxErrorState.Name = "listBoxErrorState";
            this.listBoxErrorState.Size = new System.Drawing.Size(301, 56);
            this.listBoxErrorState.TabIndex = 36;
            this.listBoxErrorState.SelectedIndexChanged += new System.EventHandler(this.listBoxErrorState_SelectedIndexChanged);
            // 
            // Preview_Window
            // 
            this.Preview_Window.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Preview_Window.Location = new System.Drawing.Point(588, 34);
            this.Preview_Window.Name = "Preview_Window";
            this.Preview_Window.Size = new System.Drawing.Size(419, 312);
            this.Preview_Window.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Preview_Window.TabIndex = 37;
            this.Preview_Window.TabStop = false;
            // 
            // Start_Stop_Preview
            // 
            this.Start_Stop_Preview.Location = new System.Drawing.Point(588, 352);
            this.Start_Stop_Preview.Name = "Start_Stop_Preview";
            this.Start_Stop_Preview.Size = new System.Drawing.Size(74, 31);
            this.Start_Stop_Preview.TabIndex = 38;
            this.Start_Stop_Preview.Text = "Start";
            this.Start_Stop_Preview.UseVisualStyleBackColor = true;
            this.Start_Stop_Preview.Click += new System.EventHandler(this.Start_Stop_Preview_Click);
            // 
            // Preview
            // 
            this.Preview.AutoSize = true;
            this.Preview.BackColor = System.Drawing.Color.Transparent;
            this.Preview.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Preview.Location = new System.Drawing.Point(585, 12);
            this.Preview.Name = "Preview";
            this.Preview.Size = new System.Drawing.Size(70, 18);
            this.Preview.TabIndex = 39;
            this.Preview.Text = "Preview:";
            // 
            // Button_Software_Trigger_Preview
            // 
            this.Button_Software_Trigger_Preview.Location = new System.Drawing.Point(669, 352);
            this.Button_Software_Trigger_Preview.Name = "Button_Software_Trigger_Preview";
            this.Button_Software_Trigger_Preview.Size = new System.Drawing.Size(74, 31);
            this.Button_Software_Trigger_Preview.TabIndex = 40;
            this.Button_Software_Trigger_Preview.Text = "Trigger";
            this.Button_Software_Trigger_Preview.UseVisualStyleBackColor = true;
            this.Button_Software_Trigger_Preview.Click += new System.EventHandler(this.Software_Trigger_Preview_Click);
            // 
            // LblFrames
            // 
            this.LblFrames.AutoSize = true;
            this.LblFrames.Location = new System.Drawing.Point(585, 605);
            this.LblFrames.Name = "LblFrames";
            this.LblFrames.Size = new System.Drawing.Size(53, 13);
            this.LblFrames.TabIndex = 41;
            this.LblFrames.Text = "Frames: 0";
            // 
            // LblDisplayed
            // 
            this.LblDisplayed.AutoSize = true;
            this.LblDisplayed.Location = new System.Drawing.Point(666, 605);
            this.LblDisplayed.Name = "LblDisplayed";
            this.LblDisplayed.Size = new System.Drawing.Size(65, 13);
            this.LblDisplayed.TabIndex = 42;
            this.LblDisplayed.Text = "Displayed: 0";
            // 
            // LblMissed
            // 
            this.LblMissed.AutoSize = true;
            this.LblMissed.Location = new System.Drawing.Point(756, 605);
            this.LblMissed.Name = "LblMissed";
            this.LblMissed.Size = new System.Drawing.Size(52, 13);
            this.LblMissed.TabIndex = 43;
            this.LblMissed.Text = "Missed: 0";
            // 
            // LblFailed
            // 
            this.LblFailed.AutoSize = true;
            this.LblFailed.Location = new System.Drawing.Point(843, 605);
            this.LblFailed.Name = "LblFailed";
            this.LblFailed.Size = new System.Drawing.Size(47, 13);
            this.LblFailed.TabIndex = 44;
            this.LblFailed.Text = "Failed: 0";
            // 
            // uEye_PropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1019, 630);
            this.Controls.Add(this.LblFailed);
            this.Controls.Add(this.LblMissed);
            this.Controls.Add(this.LblDisplayed);
            this.Controls.Add(this.LblFrames);
            this.Controls.Add(this.Button_Software_Trigger_Preview);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.Preview);
            this.Controls.Add(this.Preview_Window);
            this.Controls.Add(this.Start_Stop_Preview);
            this.Controls.Add(this.listBoxErrorState);
            this.Controls.Add(this.uEye_PictureBox);
            this.Controls.Add(this.Ok_Button);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1035, 668);
            this.MinimumSize = new System.Drawing.Size(1035, 668);
            this.Name = "uEye_PropertyPage";
            this.Text = "uEye Property Page";
            this.Load += new System.EventHandler(this.uEye_PropertyPage_Load);
            this.tabControl1.ResumeLayout(false);
            this.CameraInfo.ResumeLayout(false);
            this.ImageParameter.ResumeLayout(false);
            this.GrpMasterGain.ResumeLayout(false);
            this.GrpMasterGain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditBlacklevelOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditMasterGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderBlacklevelOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderMasterGain)).EndInit();
            this.GrpEdgeEnhancement.ResumeLayout(false);
            this.GrpEdgeEnhancement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SliderEdgeEnhancement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditEdgeEnhancement)).EndInit();
            this.GrpColorGain.ResumeLayout(false);
            this.GrpColorGain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditRedGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditGreenGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditBlueGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderRedGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderGreenGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderBlueGain)).EndInit();
            this.GrpGamma.ResumeLayout(false);
            this.GrpGamma.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SliderGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditGamma)).EndInit();
            this.ImageFormat.ResumeLayout(false);
            this.Pixelformat_GroupBox.ResumeLayout(false);
            this.Pixelformat_GroupBox.PerformLayout();
            this.AOI.ResumeLayout(false);
            this.AOI.PerformLayout();
            this.GrpFormat.ResumeLayout(false);
            this.GrpFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditPosY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditPosX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditWidth)).EndInit();
            this.GrpAOI.ResumeLayout(false);
            this.GrpAOI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SliderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderPosX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderPosY)).EndInit();
            this.Trigger.ResumeLayout(false);
            this.GrpTrigger.ResumeLayout(false);
            this.GrpTrigger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditTriggerTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderTriggerTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditTriggerdelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderTriggerdelay)).EndInit();
            this.Timing.ResumeLayout(false);
            this.GrpTiming.ResumeLayout(false);
            this.GrpTiming.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Exposure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Framerate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_Pixelclock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderExposureTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SliderFramerate)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.WhiteBalance_groupBox.ResumeLayout(false);
            this.WhiteBalance_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_AWB_Skipframes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_AWB_Hysteresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_AWB_Speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_AWB_Maximum_gain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_AWB_Minimum_gain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_AWB_Blue_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_AWB_Red_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_AWB_Speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_AWB_Skipframes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_AWB_Hysteresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_AWB_Maximum_gain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_AWB_Minimum_gain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_AWB_Red_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slider_AWB_Blue_offset)).EndInit();
            this.IO.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IO_Flash_Duration_NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IO_Flash_Duration_Slider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IO_Flash_Delay_NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IO_Flash_Delay_Slider)).EndInit();
            this.Miscellaneous.ResumeLayout(false);
            this.Hotpixel_GroupBox.ResumeLayout(false);
            this.Hotpixel_GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uEye_PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Preview_Window)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
