namespace Streamer
{
    public partial class Form1
    {
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxEndBar = new System.Windows.Forms.PictureBox();
            this.pictureBoxStreamer3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxStreamer0 = new System.Windows.Forms.PictureBox();
            this.pictureBoxStreamer2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxStreamer1 = new System.Windows.Forms.PictureBox();
            this.trackBarWidth = new System.Windows.Forms.TrackBar();
            this.trackBarStreamerBottomMask = new System.Windows.Forms.TrackBar();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.buttonTrigger = new System.Windows.Forms.Button();
            this.numericUpDownDuration = new System.Windows.Forms.NumericUpDown();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPagePunch = new System.Windows.Forms.TabPage();
            this.pictureBoxText = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonClearText = new System.Windows.Forms.Button();
            this.buttonShowSample = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.numericUpDownSizeText = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.comboBoxBackgroundText = new System.Windows.Forms.ComboBox();
            this.comboBoxForegroundText = new System.Windows.Forms.ComboBox();
            this.groupBoxStreamer = new System.Windows.Forms.GroupBox();
            this.trackBarTransparency = new System.Windows.Forms.TrackBar();
            this.label34 = new System.Windows.Forms.Label();
            this.numericUpDownDelay = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.trackBarStreamerMask = new System.Windows.Forms.TrackBar();
            this.label17 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.checkBoxStreamerPunch = new System.Windows.Forms.CheckBox();
            this.groupBoxLtc = new System.Windows.Forms.GroupBox();
            this.checkBoxLtcVisible = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.numericUpDownLtcSize = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.comboBoxLtcBackground = new System.Windows.Forms.ComboBox();
            this.comboBoxLtcForeground = new System.Windows.Forms.ComboBox();
            this.pictureBoxAnnunciator = new System.Windows.Forms.PictureBox();
            this.pictureBoxLtc = new System.Windows.Forms.PictureBox();
            this.groupBoxRevPunch = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxRevPunch4 = new System.Windows.Forms.CheckBox();
            this.checkBoxRevPunch3 = new System.Windows.Forms.CheckBox();
            this.checkBoxRevPunch2 = new System.Windows.Forms.CheckBox();
            this.checkBoxRevPunch1 = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBoxPunch0 = new System.Windows.Forms.PictureBox();
            this.pictureBoxPunch2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxPunch1 = new System.Windows.Forms.PictureBox();
            this.trackBarPunchRadius = new System.Windows.Forms.TrackBar();
            this.pictureBoxPunch3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxPunch = new System.Windows.Forms.PictureBox();
            this.groupBoxPunchBeeps = new System.Windows.Forms.GroupBox();
            this.checkBoxBeepsEnable = new System.Windows.Forms.CheckBox();
            this.checkBoxPunchEnable = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownPunchDelay = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPunchDuration = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.numericUpDownPunchCount = new System.Windows.Forms.NumericUpDown();
            this.groupBoxAnnunciatorSetup = new System.Windows.Forms.GroupBox();
            this.label44 = new System.Windows.Forms.Label();
            this.comboBoxAnnunciatorBackgroundPlayback = new System.Windows.Forms.ComboBox();
            this.comboBoxAnnunciatorForegroundPlayback = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.comboBoxAnnunciatorBackgroundRecord = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.numericUpDownAnnunciatorSize = new System.Windows.Forms.NumericUpDown();
            this.comboBoxAnnunciatorForegroundRecord = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.comboBoxAnnunciatorBackgroundRehearse = new System.Windows.Forms.ComboBox();
            this.comboBoxAnnunciatorForegroundRehearse = new System.Windows.Forms.ComboBox();
            this.tabPageSetup = new System.Windows.Forms.TabPage();
            this.contextMenuStripSetup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.updateFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateMicroOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromDefaultToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fromFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxCom = new System.Windows.Forms.GroupBox();
            this.radioButtonComSony = new System.Windows.Forms.RadioButton();
            this.radioButtonComMidi = new System.Windows.Forms.RadioButton();
            this.groupBoxLtcList = new System.Windows.Forms.GroupBox();
            this.checkBoxPictureWhenStopped = new System.Windows.Forms.CheckBox();
            this.checkBoxBlackCueBlack = new System.Windows.Forms.CheckBox();
            this.checkBoxGrayScale = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.comboBoxGenerator = new System.Windows.Forms.ComboBox();
            this.labelProgress = new System.Windows.Forms.Label();
            this.progressBarUpdate = new System.Windows.Forms.ProgressBar();
            this.groupBoxPop = new System.Windows.Forms.GroupBox();
            this.radioButtonLtc = new System.Windows.Forms.RadioButton();
            this.radioButtonPop = new System.Windows.Forms.RadioButton();
            this.checkBoxStreamerNonAccum = new System.Windows.Forms.CheckBox();
            this.checkBoxPunch = new System.Windows.Forms.CheckBox();
            this.checkBoxStreamer = new System.Windows.Forms.CheckBox();
            this.groupBoxInput = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.comboBoxInputColorSpace = new System.Windows.Forms.ComboBox();
            this.groupBoxMasking = new System.Windows.Forms.GroupBox();
            this.numericUpDownMatte = new System.Windows.Forms.NumericUpDown();
            this.label36 = new System.Windows.Forms.Label();
            this.numericUpDownRightMask = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.numericUpDownLeftMask = new System.Windows.Forms.NumericUpDown();
            this.label32 = new System.Windows.Forms.Label();
            this.numericUpDownTopMask = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBottomMask = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBoxMidiNote = new System.Windows.Forms.GroupBox();
            this.buttonSendMidiNote = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxVelocity = new System.Windows.Forms.TextBox();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.groupBoxSource = new System.Windows.Forms.GroupBox();
            this.radioButtonHdsdi = new System.Windows.Forms.RadioButton();
            this.radioButtonHdmi = new System.Windows.Forms.RadioButton();
            this.groupBoxFrameRate = new System.Windows.Forms.GroupBox();
            this.radioButtonRateFollowInput = new System.Windows.Forms.RadioButton();
            this.radioButtonRatePulldown = new System.Windows.Forms.RadioButton();
            this.radioButtonRateFlat = new System.Windows.Forms.RadioButton();
            this.checkBoxBars = new System.Windows.Forms.CheckBox();
            this.tabPageCueSheet = new System.Windows.Forms.TabPage();
            this.checkBoxPulldown = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.comboBoxMidiTcType = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBoxMidiStartTc = new System.Windows.Forms.TextBox();
            this.dataGridViewCueSheet = new System.Windows.Forms.DataGridView();
            this.contextMenuStripCue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMIDFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.withTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.triggersOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageDebug = new System.Windows.Forms.TabPage();
            this.buttonStreamerReadback = new System.Windows.Forms.Button();
            this.checkBoxExtendedTiming = new System.Windows.Forms.CheckBox();
            this.buttonGetHdmiTiming = new System.Windows.Forms.Button();
            this.richTextBoxReceive = new System.Windows.Forms.RichTextBox();
            this.buttonClearRxText = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxTransmit = new System.Windows.Forms.TextBox();
            this.buttonQuery = new System.Windows.Forms.Button();
            this.buttonSendMidiWrapper = new System.Windows.Forms.Button();
            this.pictureBoxBars = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.radioButtonAnnunciatorOff = new System.Windows.Forms.RadioButton();
            this.radioButtonAnnunciatorRehearse = new System.Windows.Forms.RadioButton();
            this.groupBoxAnnunciator = new System.Windows.Forms.GroupBox();
            this.radioButtonAnnunciatorPlayback = new System.Windows.Forms.RadioButton();
            this.radioButtonAnnunciatorRecord = new System.Windows.Forms.RadioButton();
            this.groupBoxTrim = new System.Windows.Forms.GroupBox();
            this.textBoxTrim = new System.Windows.Forms.TextBox();
            this.buttonRetard = new System.Windows.Forms.Button();
            this.buttonAdvance = new System.Windows.Forms.Button();
            this.checkBoxBypass = new System.Windows.Forms.CheckBox();
            this.checkBoxTestPattern = new System.Windows.Forms.CheckBox();
            this.contextMenuStripMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showTcFpsDialogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hdmiTimingDialogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBoxShowMidiRx = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEndBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStreamer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStreamer0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStreamer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStreamer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStreamerBottomMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPagePunch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxText)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeText)).BeginInit();
            this.groupBoxStreamer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTransparency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStreamerMask)).BeginInit();
            this.groupBoxLtc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLtcSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnnunciator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLtc)).BeginInit();
            this.groupBoxRevPunch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPunch0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPunch2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPunch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPunchRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPunch3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPunch)).BeginInit();
            this.groupBoxPunchBeeps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPunchDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPunchDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPunchCount)).BeginInit();
            this.groupBoxAnnunciatorSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnnunciatorSize)).BeginInit();
            this.tabPageSetup.SuspendLayout();
            this.contextMenuStripSetup.SuspendLayout();
            this.groupBoxCom.SuspendLayout();
            this.groupBoxLtcList.SuspendLayout();
            this.groupBoxPop.SuspendLayout();
            this.groupBoxInput.SuspendLayout();
            this.groupBoxMasking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMatte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRightMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeftMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTopMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBottomMask)).BeginInit();
            this.groupBoxMidiNote.SuspendLayout();
            this.groupBoxSource.SuspendLayout();
            this.groupBoxFrameRate.SuspendLayout();
            this.tabPageCueSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCueSheet)).BeginInit();
            this.contextMenuStripCue.SuspendLayout();
            this.tabPageDebug.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBars)).BeginInit();
            this.groupBoxAnnunciator.SuspendLayout();
            this.groupBoxTrim.SuspendLayout();
            this.contextMenuStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "end bar";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(35, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "4";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(35, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "1";
            // 
            // pictureBoxEndBar
            // 
            this.pictureBoxEndBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxEndBar.Location = new System.Drawing.Point(54, 122);
            this.pictureBoxEndBar.Name = "pictureBoxEndBar";
            this.pictureBoxEndBar.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxEndBar.TabIndex = 22;
            this.pictureBoxEndBar.TabStop = false;
            this.pictureBoxEndBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEndBar_MouseDown);
            // 
            // pictureBoxStreamer3
            // 
            this.pictureBoxStreamer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxStreamer3.Location = new System.Drawing.Point(54, 96);
            this.pictureBoxStreamer3.Name = "pictureBoxStreamer3";
            this.pictureBoxStreamer3.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxStreamer3.TabIndex = 21;
            this.pictureBoxStreamer3.TabStop = false;
            this.pictureBoxStreamer3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxStreamer3_MouseDown);
            // 
            // pictureBoxStreamer0
            // 
            this.pictureBoxStreamer0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxStreamer0.Location = new System.Drawing.Point(54, 18);
            this.pictureBoxStreamer0.Name = "pictureBoxStreamer0";
            this.pictureBoxStreamer0.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxStreamer0.TabIndex = 18;
            this.pictureBoxStreamer0.TabStop = false;
            this.pictureBoxStreamer0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxStreamer0_MouseDown);
            // 
            // pictureBoxStreamer2
            // 
            this.pictureBoxStreamer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxStreamer2.Location = new System.Drawing.Point(54, 70);
            this.pictureBoxStreamer2.Name = "pictureBoxStreamer2";
            this.pictureBoxStreamer2.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxStreamer2.TabIndex = 20;
            this.pictureBoxStreamer2.TabStop = false;
            this.pictureBoxStreamer2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxStreamer2_MouseDown);
            // 
            // pictureBoxStreamer1
            // 
            this.pictureBoxStreamer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxStreamer1.Location = new System.Drawing.Point(54, 44);
            this.pictureBoxStreamer1.Name = "pictureBoxStreamer1";
            this.pictureBoxStreamer1.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxStreamer1.TabIndex = 19;
            this.pictureBoxStreamer1.TabStop = false;
            this.pictureBoxStreamer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxStreamer1_MouseDown);
            // 
            // trackBarWidth
            // 
            this.trackBarWidth.Location = new System.Drawing.Point(185, 16);
            this.trackBarWidth.Maximum = 100;
            this.trackBarWidth.Minimum = 10;
            this.trackBarWidth.Name = "trackBarWidth";
            this.trackBarWidth.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarWidth.Size = new System.Drawing.Size(42, 221);
            this.trackBarWidth.TabIndex = 9;
            this.trackBarWidth.TickFrequency = 9;
            this.trackBarWidth.Value = 40;
            this.trackBarWidth.Scroll += new System.EventHandler(this.trackBarWidth_Scroll);
            // 
            // trackBarStreamerBottomMask
            // 
            this.trackBarStreamerBottomMask.Location = new System.Drawing.Point(233, 16);
            this.trackBarStreamerBottomMask.Maximum = 255;
            this.trackBarStreamerBottomMask.Name = "trackBarStreamerBottomMask";
            this.trackBarStreamerBottomMask.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarStreamerBottomMask.Size = new System.Drawing.Size(42, 221);
            this.trackBarStreamerBottomMask.TabIndex = 10;
            this.trackBarStreamerBottomMask.TickFrequency = 25;
            this.trackBarStreamerBottomMask.Scroll += new System.EventHandler(this.trackBarStreamerBottomMask_Scroll);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(80, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "duration seconds";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(182, 240);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "width";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(230, 240);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "bottom";
            // 
            // buttonTrigger
            // 
            this.buttonTrigger.Location = new System.Drawing.Point(95, 119);
            this.buttonTrigger.Name = "buttonTrigger";
            this.buttonTrigger.Size = new System.Drawing.Size(58, 26);
            this.buttonTrigger.TabIndex = 14;
            this.buttonTrigger.Text = "trigger";
            this.buttonTrigger.UseVisualStyleBackColor = true;
            this.buttonTrigger.Click += new System.EventHandler(this.buttonTrigger_Click);
            // 
            // numericUpDownDuration
            // 
            this.numericUpDownDuration.DecimalPlaces = 2;
            this.numericUpDownDuration.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            this.numericUpDownDuration.Location = new System.Drawing.Point(98, 93);
            this.numericUpDownDuration.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDownDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDuration.Name = "numericUpDownDuration";
            this.numericUpDownDuration.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownDuration.TabIndex = 15;
            this.numericUpDownDuration.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownDuration.ValueChanged += new System.EventHandler(this.numericUpDownSeconds_ValueChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPagePunch);
            this.tabControl1.Controls.Add(this.tabPageSetup);
            this.tabControl1.Controls.Add(this.tabPageCueSheet);
            this.tabControl1.Controls.Add(this.tabPageDebug);
            this.tabControl1.Location = new System.Drawing.Point(12, 140);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(870, 454);
            this.tabControl1.TabIndex = 16;
            this.tabControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseDown);
            // 
            // tabPagePunch
            // 
            this.tabPagePunch.Controls.Add(this.pictureBoxText);
            this.tabPagePunch.Controls.Add(this.groupBox1);
            this.tabPagePunch.Controls.Add(this.groupBoxStreamer);
            this.tabPagePunch.Controls.Add(this.groupBoxLtc);
            this.tabPagePunch.Controls.Add(this.pictureBoxAnnunciator);
            this.tabPagePunch.Controls.Add(this.pictureBoxLtc);
            this.tabPagePunch.Controls.Add(this.groupBoxRevPunch);
            this.tabPagePunch.Controls.Add(this.pictureBoxPunch);
            this.tabPagePunch.Controls.Add(this.groupBoxPunchBeeps);
            this.tabPagePunch.Controls.Add(this.groupBoxAnnunciatorSetup);
            this.tabPagePunch.Location = new System.Drawing.Point(4, 22);
            this.tabPagePunch.Name = "tabPagePunch";
            this.tabPagePunch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePunch.Size = new System.Drawing.Size(862, 428);
            this.tabPagePunch.TabIndex = 1;
            this.tabPagePunch.Text = "Streamer";
            this.tabPagePunch.UseVisualStyleBackColor = true;
            this.tabPagePunch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabPagePunch_MouseDown);
            // 
            // pictureBoxText
            // 
            this.pictureBoxText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxText.Location = new System.Drawing.Point(98, 50);
            this.pictureBoxText.Name = "pictureBoxText";
            this.pictureBoxText.Size = new System.Drawing.Size(43, 14);
            this.pictureBoxText.TabIndex = 49;
            this.pictureBoxText.TabStop = false;
            this.pictureBoxText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxText_MouseMove);
            this.pictureBoxText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxText_MouseDown);
            this.pictureBoxText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxText_MouseUp);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonClearText);
            this.groupBox1.Controls.Add(this.buttonShowSample);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.numericUpDownSizeText);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.comboBoxBackgroundText);
            this.groupBox1.Controls.Add(this.comboBoxForegroundText);
            this.groupBox1.Location = new System.Drawing.Point(673, 268);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(110, 150);
            this.groupBox1.TabIndex = 48;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Text";
            // 
            // buttonClearText
            // 
            this.buttonClearText.Location = new System.Drawing.Point(56, 124);
            this.buttonClearText.Name = "buttonClearText";
            this.buttonClearText.Size = new System.Drawing.Size(45, 20);
            this.buttonClearText.TabIndex = 46;
            this.buttonClearText.Text = "clear";
            this.buttonClearText.UseVisualStyleBackColor = true;
            this.buttonClearText.Click += new System.EventHandler(this.buttonClearText_Click);
            // 
            // buttonShowSample
            // 
            this.buttonShowSample.Location = new System.Drawing.Point(5, 124);
            this.buttonShowSample.Name = "buttonShowSample";
            this.buttonShowSample.Size = new System.Drawing.Size(45, 20);
            this.buttonShowSample.TabIndex = 45;
            this.buttonShowSample.Text = "show";
            this.buttonShowSample.UseVisualStyleBackColor = true;
            this.buttonShowSample.Click += new System.EventHandler(this.buttonShowSample_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(56, 100);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(25, 13);
            this.label20.TabIndex = 44;
            this.label20.Text = "size";
            // 
            // numericUpDownSizeText
            // 
            this.numericUpDownSizeText.Location = new System.Drawing.Point(9, 98);
            this.numericUpDownSizeText.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownSizeText.Name = "numericUpDownSizeText";
            this.numericUpDownSizeText.Size = new System.Drawing.Size(41, 20);
            this.numericUpDownSizeText.TabIndex = 43;
            this.numericUpDownSizeText.ValueChanged += new System.EventHandler(this.numericUpDownSizeText_ValueChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(22, 55);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(64, 13);
            this.label21.TabIndex = 40;
            this.label21.Text = "background";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(25, 14);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(58, 13);
            this.label39.TabIndex = 38;
            this.label39.Text = "foreground";
            // 
            // comboBoxBackgroundText
            // 
            this.comboBoxBackgroundText.FormattingEnabled = true;
            this.comboBoxBackgroundText.Items.AddRange(new object[] {
            "white",
            "yellow",
            "cyan",
            "green",
            "magenta",
            "red",
            "blue",
            "black",
            "transparent"});
            this.comboBoxBackgroundText.Location = new System.Drawing.Point(9, 71);
            this.comboBoxBackgroundText.Name = "comboBoxBackgroundText";
            this.comboBoxBackgroundText.Size = new System.Drawing.Size(91, 21);
            this.comboBoxBackgroundText.TabIndex = 39;
            this.comboBoxBackgroundText.SelectedIndexChanged += new System.EventHandler(this.comboBoxBackgroundText_SelectedIndexChanged);
            // 
            // comboBoxForegroundText
            // 
            this.comboBoxForegroundText.FormattingEnabled = true;
            this.comboBoxForegroundText.Items.AddRange(new object[] {
            "white",
            "yellow",
            "cyan",
            "green",
            "magenta",
            "red",
            "blue",
            "black"});
            this.comboBoxForegroundText.Location = new System.Drawing.Point(9, 30);
            this.comboBoxForegroundText.Name = "comboBoxForegroundText";
            this.comboBoxForegroundText.Size = new System.Drawing.Size(91, 21);
            this.comboBoxForegroundText.TabIndex = 37;
            this.comboBoxForegroundText.SelectedIndexChanged += new System.EventHandler(this.comboBoxForegroundText_SelectedIndexChanged);
            // 
            // groupBoxStreamer
            // 
            this.groupBoxStreamer.Controls.Add(this.trackBarTransparency);
            this.groupBoxStreamer.Controls.Add(this.pictureBoxStreamer0);
            this.groupBoxStreamer.Controls.Add(this.label3);
            this.groupBoxStreamer.Controls.Add(this.pictureBoxStreamer3);
            this.groupBoxStreamer.Controls.Add(this.label1);
            this.groupBoxStreamer.Controls.Add(this.pictureBoxStreamer2);
            this.groupBoxStreamer.Controls.Add(this.pictureBoxEndBar);
            this.groupBoxStreamer.Controls.Add(this.pictureBoxStreamer1);
            this.groupBoxStreamer.Controls.Add(this.label2);
            this.groupBoxStreamer.Controls.Add(this.label34);
            this.groupBoxStreamer.Controls.Add(this.numericUpDownDelay);
            this.groupBoxStreamer.Controls.Add(this.label4);
            this.groupBoxStreamer.Controls.Add(this.label7);
            this.groupBoxStreamer.Controls.Add(this.label11);
            this.groupBoxStreamer.Controls.Add(this.trackBarStreamerMask);
            this.groupBoxStreamer.Controls.Add(this.numericUpDownDuration);
            this.groupBoxStreamer.Controls.Add(this.label5);
            this.groupBoxStreamer.Controls.Add(this.label9);
            this.groupBoxStreamer.Controls.Add(this.label17);
            this.groupBoxStreamer.Controls.Add(this.label24);
            this.groupBoxStreamer.Controls.Add(this.buttonTrigger);
            this.groupBoxStreamer.Controls.Add(this.label8);
            this.groupBoxStreamer.Controls.Add(this.checkBoxStreamerPunch);
            this.groupBoxStreamer.Controls.Add(this.trackBarStreamerBottomMask);
            this.groupBoxStreamer.Controls.Add(this.trackBarWidth);
            this.groupBoxStreamer.Location = new System.Drawing.Point(465, 6);
            this.groupBoxStreamer.Name = "groupBoxStreamer";
            this.groupBoxStreamer.Size = new System.Drawing.Size(389, 256);
            this.groupBoxStreamer.TabIndex = 40;
            this.groupBoxStreamer.TabStop = false;
            this.groupBoxStreamer.Text = "Streamer";
            // 
            // trackBarTransparency
            // 
            this.trackBarTransparency.Location = new System.Drawing.Point(329, 14);
            this.trackBarTransparency.Maximum = 255;
            this.trackBarTransparency.Name = "trackBarTransparency";
            this.trackBarTransparency.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarTransparency.Size = new System.Drawing.Size(42, 221);
            this.trackBarTransparency.TabIndex = 39;
            this.trackBarTransparency.TickFrequency = 25;
            this.trackBarTransparency.Scroll += new System.EventHandler(this.trackBarTransparency_Scroll);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(315, 240);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(68, 13);
            this.label34.TabIndex = 40;
            this.label34.Text = "transparency";
            // 
            // numericUpDownDelay
            // 
            this.numericUpDownDelay.DecimalPlaces = 2;
            this.numericUpDownDelay.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            this.numericUpDownDelay.Location = new System.Drawing.Point(98, 54);
            this.numericUpDownDelay.Maximum = new decimal(new int[] {
            51,
            0,
            0,
            65536});
            this.numericUpDownDelay.Name = "numericUpDownDelay";
            this.numericUpDownDelay.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownDelay.TabIndex = 30;
            this.numericUpDownDelay.ValueChanged += new System.EventHandler(this.numericUpDownDelay_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(51, 145);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 28;
            this.label11.Text = "colors";
            // 
            // trackBarStreamerMask
            // 
            this.trackBarStreamerMask.Location = new System.Drawing.Point(281, 16);
            this.trackBarStreamerMask.Maximum = 255;
            this.trackBarStreamerMask.Name = "trackBarStreamerMask";
            this.trackBarStreamerMask.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarStreamerMask.Size = new System.Drawing.Size(42, 221);
            this.trackBarStreamerMask.TabIndex = 37;
            this.trackBarStreamerMask.TickFrequency = 25;
            this.trackBarStreamerMask.Value = 255;
            this.trackBarStreamerMask.Scroll += new System.EventHandler(this.trackBarStreamerMask_Scroll);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(87, 38);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(75, 13);
            this.label17.TabIndex = 29;
            this.label17.Text = "delay seconds";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(278, 240);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(22, 13);
            this.label24.TabIndex = 38;
            this.label24.Text = "top";
            // 
            // checkBoxStreamerPunch
            // 
            this.checkBoxStreamerPunch.AutoSize = true;
            this.checkBoxStreamerPunch.Location = new System.Drawing.Point(102, 18);
            this.checkBoxStreamerPunch.Name = "checkBoxStreamerPunch";
            this.checkBoxStreamerPunch.Size = new System.Drawing.Size(77, 17);
            this.checkBoxStreamerPunch.TabIndex = 16;
            this.checkBoxStreamerPunch.Text = "end punch";
            this.checkBoxStreamerPunch.UseVisualStyleBackColor = true;
            this.checkBoxStreamerPunch.CheckedChanged += new System.EventHandler(this.checkBoxStreamerPunch_CheckedChanged);
            // 
            // groupBoxLtc
            // 
            this.groupBoxLtc.Controls.Add(this.checkBoxLtcVisible);
            this.groupBoxLtc.Controls.Add(this.label27);
            this.groupBoxLtc.Controls.Add(this.numericUpDownLtcSize);
            this.groupBoxLtc.Controls.Add(this.label37);
            this.groupBoxLtc.Controls.Add(this.label38);
            this.groupBoxLtc.Controls.Add(this.comboBoxLtcBackground);
            this.groupBoxLtc.Controls.Add(this.comboBoxLtcForeground);
            this.groupBoxLtc.Location = new System.Drawing.Point(557, 268);
            this.groupBoxLtc.Name = "groupBoxLtc";
            this.groupBoxLtc.Size = new System.Drawing.Size(110, 150);
            this.groupBoxLtc.TabIndex = 47;
            this.groupBoxLtc.TabStop = false;
            this.groupBoxLtc.Text = "LTC";
            // 
            // checkBoxLtcVisible
            // 
            this.checkBoxLtcVisible.AutoSize = true;
            this.checkBoxLtcVisible.Location = new System.Drawing.Point(9, 124);
            this.checkBoxLtcVisible.Name = "checkBoxLtcVisible";
            this.checkBoxLtcVisible.Size = new System.Drawing.Size(55, 17);
            this.checkBoxLtcVisible.TabIndex = 45;
            this.checkBoxLtcVisible.Text = "visible";
            this.checkBoxLtcVisible.UseVisualStyleBackColor = true;
            this.checkBoxLtcVisible.CheckedChanged += new System.EventHandler(this.checkBoxLtcVisible_CheckedChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(56, 100);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(25, 13);
            this.label27.TabIndex = 44;
            this.label27.Text = "size";
            // 
            // numericUpDownLtcSize
            // 
            this.numericUpDownLtcSize.Location = new System.Drawing.Point(9, 98);
            this.numericUpDownLtcSize.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDownLtcSize.Name = "numericUpDownLtcSize";
            this.numericUpDownLtcSize.Size = new System.Drawing.Size(41, 20);
            this.numericUpDownLtcSize.TabIndex = 43;
            this.numericUpDownLtcSize.ValueChanged += new System.EventHandler(this.numericUpDownLtcSize_ValueChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(22, 55);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(64, 13);
            this.label37.TabIndex = 40;
            this.label37.Text = "background";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(25, 14);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(58, 13);
            this.label38.TabIndex = 38;
            this.label38.Text = "foreground";
            // 
            // comboBoxLtcBackground
            // 
            this.comboBoxLtcBackground.FormattingEnabled = true;
            this.comboBoxLtcBackground.Items.AddRange(new object[] {
            "white",
            "yellow",
            "cyan",
            "green",
            "magenta",
            "red",
            "blue",
            "black",
            "transparent"});
            this.comboBoxLtcBackground.Location = new System.Drawing.Point(9, 71);
            this.comboBoxLtcBackground.Name = "comboBoxLtcBackground";
            this.comboBoxLtcBackground.Size = new System.Drawing.Size(91, 21);
            this.comboBoxLtcBackground.TabIndex = 39;
            this.comboBoxLtcBackground.SelectedIndexChanged += new System.EventHandler(this.comboBoxLtcBackground_SelectedIndexChanged);
            // 
            // comboBoxLtcForeground
            // 
            this.comboBoxLtcForeground.FormattingEnabled = true;
            this.comboBoxLtcForeground.Items.AddRange(new object[] {
            "white",
            "yellow",
            "cyan",
            "green",
            "magenta",
            "red",
            "blue",
            "black"});
            this.comboBoxLtcForeground.Location = new System.Drawing.Point(9, 30);
            this.comboBoxLtcForeground.Name = "comboBoxLtcForeground";
            this.comboBoxLtcForeground.Size = new System.Drawing.Size(91, 21);
            this.comboBoxLtcForeground.TabIndex = 37;
            this.comboBoxLtcForeground.SelectedIndexChanged += new System.EventHandler(this.comboBoxLtcForeground_SelectedIndexChanged);
            // 
            // pictureBoxAnnunciator
            // 
            this.pictureBoxAnnunciator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxAnnunciator.Location = new System.Drawing.Point(94, 118);
            this.pictureBoxAnnunciator.Name = "pictureBoxAnnunciator";
            this.pictureBoxAnnunciator.Size = new System.Drawing.Size(43, 14);
            this.pictureBoxAnnunciator.TabIndex = 46;
            this.pictureBoxAnnunciator.TabStop = false;
            this.pictureBoxAnnunciator.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAnnunciator_MouseMove);
            this.pictureBoxAnnunciator.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAnnunciator_MouseDown);
            this.pictureBoxAnnunciator.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAnnunciator_MouseUp);
            // 
            // pictureBoxLtc
            // 
            this.pictureBoxLtc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLtc.Location = new System.Drawing.Point(18, 22);
            this.pictureBoxLtc.Name = "pictureBoxLtc";
            this.pictureBoxLtc.Size = new System.Drawing.Size(43, 14);
            this.pictureBoxLtc.TabIndex = 45;
            this.pictureBoxLtc.TabStop = false;
            this.pictureBoxLtc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLtc_MouseMove);
            this.pictureBoxLtc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLtc_MouseDown);
            this.pictureBoxLtc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLtc_MouseUp);
            // 
            // groupBoxRevPunch
            // 
            this.groupBoxRevPunch.Controls.Add(this.label15);
            this.groupBoxRevPunch.Controls.Add(this.label6);
            this.groupBoxRevPunch.Controls.Add(this.checkBoxRevPunch4);
            this.groupBoxRevPunch.Controls.Add(this.checkBoxRevPunch3);
            this.groupBoxRevPunch.Controls.Add(this.checkBoxRevPunch2);
            this.groupBoxRevPunch.Controls.Add(this.checkBoxRevPunch1);
            this.groupBoxRevPunch.Controls.Add(this.label10);
            this.groupBoxRevPunch.Controls.Add(this.pictureBoxPunch0);
            this.groupBoxRevPunch.Controls.Add(this.pictureBoxPunch2);
            this.groupBoxRevPunch.Controls.Add(this.pictureBoxPunch1);
            this.groupBoxRevPunch.Controls.Add(this.trackBarPunchRadius);
            this.groupBoxRevPunch.Controls.Add(this.pictureBoxPunch3);
            this.groupBoxRevPunch.Location = new System.Drawing.Point(6, 268);
            this.groupBoxRevPunch.Name = "groupBoxRevPunch";
            this.groupBoxRevPunch.Size = new System.Drawing.Size(147, 150);
            this.groupBoxRevPunch.TabIndex = 39;
            this.groupBoxRevPunch.TabStop = false;
            this.groupBoxRevPunch.Text = "Punch";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 120);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 13);
            this.label15.TabIndex = 34;
            this.label15.Text = "rev video";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(63, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "colors";
            // 
            // checkBoxRevPunch4
            // 
            this.checkBoxRevPunch4.AutoSize = true;
            this.checkBoxRevPunch4.Location = new System.Drawing.Point(18, 96);
            this.checkBoxRevPunch4.Name = "checkBoxRevPunch4";
            this.checkBoxRevPunch4.Size = new System.Drawing.Size(32, 17);
            this.checkBoxRevPunch4.TabIndex = 3;
            this.checkBoxRevPunch4.Text = "4";
            this.checkBoxRevPunch4.UseVisualStyleBackColor = true;
            this.checkBoxRevPunch4.CheckedChanged += new System.EventHandler(this.checkBoxRevPunch1_CheckedChanged);
            // 
            // checkBoxRevPunch3
            // 
            this.checkBoxRevPunch3.AutoSize = true;
            this.checkBoxRevPunch3.Location = new System.Drawing.Point(18, 70);
            this.checkBoxRevPunch3.Name = "checkBoxRevPunch3";
            this.checkBoxRevPunch3.Size = new System.Drawing.Size(32, 17);
            this.checkBoxRevPunch3.TabIndex = 2;
            this.checkBoxRevPunch3.Text = "3";
            this.checkBoxRevPunch3.UseVisualStyleBackColor = true;
            this.checkBoxRevPunch3.CheckedChanged += new System.EventHandler(this.checkBoxRevPunch1_CheckedChanged);
            // 
            // checkBoxRevPunch2
            // 
            this.checkBoxRevPunch2.AutoSize = true;
            this.checkBoxRevPunch2.Location = new System.Drawing.Point(18, 44);
            this.checkBoxRevPunch2.Name = "checkBoxRevPunch2";
            this.checkBoxRevPunch2.Size = new System.Drawing.Size(32, 17);
            this.checkBoxRevPunch2.TabIndex = 1;
            this.checkBoxRevPunch2.Text = "2";
            this.checkBoxRevPunch2.UseVisualStyleBackColor = true;
            this.checkBoxRevPunch2.CheckedChanged += new System.EventHandler(this.checkBoxRevPunch1_CheckedChanged);
            // 
            // checkBoxRevPunch1
            // 
            this.checkBoxRevPunch1.AutoSize = true;
            this.checkBoxRevPunch1.Location = new System.Drawing.Point(18, 18);
            this.checkBoxRevPunch1.Name = "checkBoxRevPunch1";
            this.checkBoxRevPunch1.Size = new System.Drawing.Size(32, 17);
            this.checkBoxRevPunch1.TabIndex = 0;
            this.checkBoxRevPunch1.Text = "1";
            this.checkBoxRevPunch1.UseVisualStyleBackColor = true;
            this.checkBoxRevPunch1.CheckedChanged += new System.EventHandler(this.checkBoxRevPunch1_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(104, 120);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(25, 13);
            this.label10.TabIndex = 38;
            this.label10.Text = "size";
            // 
            // pictureBoxPunch0
            // 
            this.pictureBoxPunch0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxPunch0.Location = new System.Drawing.Point(68, 16);
            this.pictureBoxPunch0.Name = "pictureBoxPunch0";
            this.pictureBoxPunch0.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxPunch0.TabIndex = 29;
            this.pictureBoxPunch0.TabStop = false;
            this.pictureBoxPunch0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPunch0_MouseDown);
            // 
            // pictureBoxPunch2
            // 
            this.pictureBoxPunch2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxPunch2.Location = new System.Drawing.Point(68, 68);
            this.pictureBoxPunch2.Name = "pictureBoxPunch2";
            this.pictureBoxPunch2.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxPunch2.TabIndex = 31;
            this.pictureBoxPunch2.TabStop = false;
            this.pictureBoxPunch2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPunch2_MouseDown);
            // 
            // pictureBoxPunch1
            // 
            this.pictureBoxPunch1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxPunch1.Location = new System.Drawing.Point(68, 42);
            this.pictureBoxPunch1.Name = "pictureBoxPunch1";
            this.pictureBoxPunch1.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxPunch1.TabIndex = 30;
            this.pictureBoxPunch1.TabStop = false;
            this.pictureBoxPunch1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPunch1_MouseDown);
            // 
            // trackBarPunchRadius
            // 
            this.trackBarPunchRadius.Location = new System.Drawing.Point(99, 16);
            this.trackBarPunchRadius.Maximum = 270;
            this.trackBarPunchRadius.Minimum = 34;
            this.trackBarPunchRadius.Name = "trackBarPunchRadius";
            this.trackBarPunchRadius.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarPunchRadius.Size = new System.Drawing.Size(42, 101);
            this.trackBarPunchRadius.TabIndex = 30;
            this.trackBarPunchRadius.TickFrequency = 24;
            this.trackBarPunchRadius.Value = 65;
            this.trackBarPunchRadius.Scroll += new System.EventHandler(this.trackBarPunchSize_Scroll);
            // 
            // pictureBoxPunch3
            // 
            this.pictureBoxPunch3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxPunch3.Location = new System.Drawing.Point(68, 94);
            this.pictureBoxPunch3.Name = "pictureBoxPunch3";
            this.pictureBoxPunch3.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxPunch3.TabIndex = 32;
            this.pictureBoxPunch3.TabStop = false;
            this.pictureBoxPunch3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPunch3_MouseDown);
            // 
            // pictureBoxPunch
            // 
            this.pictureBoxPunch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPunch.Location = new System.Drawing.Point(3, 6);
            this.pictureBoxPunch.Name = "pictureBoxPunch";
            this.pictureBoxPunch.Size = new System.Drawing.Size(456, 256);
            this.pictureBoxPunch.TabIndex = 33;
            this.pictureBoxPunch.TabStop = false;
            this.pictureBoxPunch.MouseLeave += new System.EventHandler(this.pictureBoxPunch_MouseLeave);
            this.pictureBoxPunch.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPunch_MouseMove);
            this.pictureBoxPunch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPunch_MouseDown);
            this.pictureBoxPunch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPunch_MouseUp);
            // 
            // groupBoxPunchBeeps
            // 
            this.groupBoxPunchBeeps.Controls.Add(this.checkBoxBeepsEnable);
            this.groupBoxPunchBeeps.Controls.Add(this.checkBoxPunchEnable);
            this.groupBoxPunchBeeps.Controls.Add(this.label16);
            this.groupBoxPunchBeeps.Controls.Add(this.numericUpDownPunchDelay);
            this.groupBoxPunchBeeps.Controls.Add(this.numericUpDownPunchDuration);
            this.groupBoxPunchBeeps.Controls.Add(this.label31);
            this.groupBoxPunchBeeps.Controls.Add(this.label30);
            this.groupBoxPunchBeeps.Controls.Add(this.numericUpDownPunchCount);
            this.groupBoxPunchBeeps.Location = new System.Drawing.Point(159, 268);
            this.groupBoxPunchBeeps.Name = "groupBoxPunchBeeps";
            this.groupBoxPunchBeeps.Size = new System.Drawing.Size(155, 150);
            this.groupBoxPunchBeeps.TabIndex = 44;
            this.groupBoxPunchBeeps.TabStop = false;
            this.groupBoxPunchBeeps.Text = "Punch/beeps";
            // 
            // checkBoxBeepsEnable
            // 
            this.checkBoxBeepsEnable.AutoSize = true;
            this.checkBoxBeepsEnable.Location = new System.Drawing.Point(6, 120);
            this.checkBoxBeepsEnable.Name = "checkBoxBeepsEnable";
            this.checkBoxBeepsEnable.Size = new System.Drawing.Size(90, 17);
            this.checkBoxBeepsEnable.TabIndex = 45;
            this.checkBoxBeepsEnable.Text = "beeps enable";
            this.checkBoxBeepsEnable.UseVisualStyleBackColor = true;
            this.checkBoxBeepsEnable.CheckedChanged += new System.EventHandler(this.checkBoxBeepsEnable_CheckedChanged);
            // 
            // checkBoxPunchEnable
            // 
            this.checkBoxPunchEnable.AutoSize = true;
            this.checkBoxPunchEnable.Location = new System.Drawing.Point(6, 97);
            this.checkBoxPunchEnable.Name = "checkBoxPunchEnable";
            this.checkBoxPunchEnable.Size = new System.Drawing.Size(91, 17);
            this.checkBoxPunchEnable.TabIndex = 44;
            this.checkBoxPunchEnable.Text = "punch enable";
            this.checkBoxPunchEnable.UseVisualStyleBackColor = true;
            this.checkBoxPunchEnable.CheckedChanged += new System.EventHandler(this.checkBoxPunchEnable_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(65, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(79, 13);
            this.label16.TabIndex = 25;
            this.label16.Text = "duration frames";
            // 
            // numericUpDownPunchDelay
            // 
            this.numericUpDownPunchDelay.DecimalPlaces = 2;
            this.numericUpDownPunchDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownPunchDelay.Location = new System.Drawing.Point(6, 71);
            this.numericUpDownPunchDelay.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPunchDelay.Name = "numericUpDownPunchDelay";
            this.numericUpDownPunchDelay.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownPunchDelay.TabIndex = 43;
            this.numericUpDownPunchDelay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPunchDelay.ValueChanged += new System.EventHandler(this.numericUpDownPunchDelay_ValueChanged);
            // 
            // numericUpDownPunchDuration
            // 
            this.numericUpDownPunchDuration.Location = new System.Drawing.Point(6, 19);
            this.numericUpDownPunchDuration.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownPunchDuration.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownPunchDuration.Name = "numericUpDownPunchDuration";
            this.numericUpDownPunchDuration.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownPunchDuration.TabIndex = 29;
            this.numericUpDownPunchDuration.Value = new decimal(new int[] {
            20,
            0,
            0,
            65536});
            this.numericUpDownPunchDuration.ValueChanged += new System.EventHandler(this.numericUpDownPunchDuration_ValueChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(65, 73);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(80, 13);
            this.label31.TabIndex = 42;
            this.label31.Text = "repeat seconds";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(65, 47);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(67, 13);
            this.label30.TabIndex = 40;
            this.label30.Text = "repeat count";
            // 
            // numericUpDownPunchCount
            // 
            this.numericUpDownPunchCount.Location = new System.Drawing.Point(6, 45);
            this.numericUpDownPunchCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownPunchCount.Name = "numericUpDownPunchCount";
            this.numericUpDownPunchCount.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownPunchCount.TabIndex = 41;
            this.numericUpDownPunchCount.Value = new decimal(new int[] {
            20,
            0,
            0,
            65536});
            this.numericUpDownPunchCount.ValueChanged += new System.EventHandler(this.numericUpDownPunchCount_ValueChanged);
            // 
            // groupBoxAnnunciatorSetup
            // 
            this.groupBoxAnnunciatorSetup.Controls.Add(this.label44);
            this.groupBoxAnnunciatorSetup.Controls.Add(this.comboBoxAnnunciatorBackgroundPlayback);
            this.groupBoxAnnunciatorSetup.Controls.Add(this.comboBoxAnnunciatorForegroundPlayback);
            this.groupBoxAnnunciatorSetup.Controls.Add(this.label42);
            this.groupBoxAnnunciatorSetup.Controls.Add(this.comboBoxAnnunciatorBackgroundRecord);
            this.groupBoxAnnunciatorSetup.Controls.Add(this.label28);
            this.groupBoxAnnunciatorSetup.Controls.Add(this.label43);
            this.groupBoxAnnunciatorSetup.Controls.Add(this.numericUpDownAnnunciatorSize);
            this.groupBoxAnnunciatorSetup.Controls.Add(this.comboBoxAnnunciatorForegroundRecord);
            this.groupBoxAnnunciatorSetup.Controls.Add(this.label26);
            this.groupBoxAnnunciatorSetup.Controls.Add(this.label25);
            this.groupBoxAnnunciatorSetup.Controls.Add(this.comboBoxAnnunciatorBackgroundRehearse);
            this.groupBoxAnnunciatorSetup.Controls.Add(this.comboBoxAnnunciatorForegroundRehearse);
            this.groupBoxAnnunciatorSetup.Location = new System.Drawing.Point(320, 268);
            this.groupBoxAnnunciatorSetup.Name = "groupBoxAnnunciatorSetup";
            this.groupBoxAnnunciatorSetup.Size = new System.Drawing.Size(231, 150);
            this.groupBoxAnnunciatorSetup.TabIndex = 37;
            this.groupBoxAnnunciatorSetup.TabStop = false;
            this.groupBoxAnnunciatorSetup.Text = "Annunciator";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(176, 87);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(50, 13);
            this.label44.TabIndex = 51;
            this.label44.Text = "playback";
            // 
            // comboBoxAnnunciatorBackgroundPlayback
            // 
            this.comboBoxAnnunciatorBackgroundPlayback.FormattingEnabled = true;
            this.comboBoxAnnunciatorBackgroundPlayback.Items.AddRange(new object[] {
            "white",
            "yellow",
            "cyan",
            "green",
            "magenta",
            "red",
            "blue",
            "black",
            "transparent"});
            this.comboBoxAnnunciatorBackgroundPlayback.Location = new System.Drawing.Point(8, 84);
            this.comboBoxAnnunciatorBackgroundPlayback.Name = "comboBoxAnnunciatorBackgroundPlayback";
            this.comboBoxAnnunciatorBackgroundPlayback.Size = new System.Drawing.Size(78, 21);
            this.comboBoxAnnunciatorBackgroundPlayback.TabIndex = 50;
            this.comboBoxAnnunciatorBackgroundPlayback.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnnunciator_SelectedIndexChanged);
            // 
            // comboBoxAnnunciatorForegroundPlayback
            // 
            this.comboBoxAnnunciatorForegroundPlayback.FormattingEnabled = true;
            this.comboBoxAnnunciatorForegroundPlayback.Items.AddRange(new object[] {
            "white",
            "yellow",
            "cyan",
            "green",
            "magenta",
            "red",
            "blue",
            "black"});
            this.comboBoxAnnunciatorForegroundPlayback.Location = new System.Drawing.Point(92, 84);
            this.comboBoxAnnunciatorForegroundPlayback.Name = "comboBoxAnnunciatorForegroundPlayback";
            this.comboBoxAnnunciatorForegroundPlayback.Size = new System.Drawing.Size(78, 21);
            this.comboBoxAnnunciatorForegroundPlayback.TabIndex = 49;
            this.comboBoxAnnunciatorForegroundPlayback.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnnunciator_SelectedIndexChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(176, 33);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(48, 13);
            this.label42.TabIndex = 48;
            this.label42.Text = "rehearse";
            // 
            // comboBoxAnnunciatorBackgroundRecord
            // 
            this.comboBoxAnnunciatorBackgroundRecord.FormattingEnabled = true;
            this.comboBoxAnnunciatorBackgroundRecord.Items.AddRange(new object[] {
            "white",
            "yellow",
            "cyan",
            "green",
            "magenta",
            "red",
            "blue",
            "black",
            "transparent"});
            this.comboBoxAnnunciatorBackgroundRecord.Location = new System.Drawing.Point(8, 57);
            this.comboBoxAnnunciatorBackgroundRecord.Name = "comboBoxAnnunciatorBackgroundRecord";
            this.comboBoxAnnunciatorBackgroundRecord.Size = new System.Drawing.Size(78, 21);
            this.comboBoxAnnunciatorBackgroundRecord.TabIndex = 47;
            this.comboBoxAnnunciatorBackgroundRecord.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnnunciator_SelectedIndexChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(54, 113);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(25, 13);
            this.label28.TabIndex = 44;
            this.label28.Text = "size";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(102, 14);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(58, 13);
            this.label43.TabIndex = 46;
            this.label43.Text = "foreground";
            // 
            // numericUpDownAnnunciatorSize
            // 
            this.numericUpDownAnnunciatorSize.Location = new System.Drawing.Point(7, 111);
            this.numericUpDownAnnunciatorSize.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownAnnunciatorSize.Name = "numericUpDownAnnunciatorSize";
            this.numericUpDownAnnunciatorSize.Size = new System.Drawing.Size(41, 20);
            this.numericUpDownAnnunciatorSize.TabIndex = 43;
            this.numericUpDownAnnunciatorSize.ValueChanged += new System.EventHandler(this.numericUpDownAnnunciatorSize_ValueChanged);
            // 
            // comboBoxAnnunciatorForegroundRecord
            // 
            this.comboBoxAnnunciatorForegroundRecord.FormattingEnabled = true;
            this.comboBoxAnnunciatorForegroundRecord.Items.AddRange(new object[] {
            "white",
            "yellow",
            "cyan",
            "green",
            "magenta",
            "red",
            "blue",
            "black"});
            this.comboBoxAnnunciatorForegroundRecord.Location = new System.Drawing.Point(92, 57);
            this.comboBoxAnnunciatorForegroundRecord.Name = "comboBoxAnnunciatorForegroundRecord";
            this.comboBoxAnnunciatorForegroundRecord.Size = new System.Drawing.Size(78, 21);
            this.comboBoxAnnunciatorForegroundRecord.TabIndex = 45;
            this.comboBoxAnnunciatorForegroundRecord.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnnunciator_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(15, 14);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(64, 13);
            this.label26.TabIndex = 40;
            this.label26.Text = "background";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(176, 60);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(37, 13);
            this.label25.TabIndex = 38;
            this.label25.Text = "record";
            // 
            // comboBoxAnnunciatorBackgroundRehearse
            // 
            this.comboBoxAnnunciatorBackgroundRehearse.FormattingEnabled = true;
            this.comboBoxAnnunciatorBackgroundRehearse.Items.AddRange(new object[] {
            "white",
            "yellow",
            "cyan",
            "green",
            "magenta",
            "red",
            "blue",
            "black",
            "transparent"});
            this.comboBoxAnnunciatorBackgroundRehearse.Location = new System.Drawing.Point(8, 30);
            this.comboBoxAnnunciatorBackgroundRehearse.Name = "comboBoxAnnunciatorBackgroundRehearse";
            this.comboBoxAnnunciatorBackgroundRehearse.Size = new System.Drawing.Size(78, 21);
            this.comboBoxAnnunciatorBackgroundRehearse.TabIndex = 39;
            this.comboBoxAnnunciatorBackgroundRehearse.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnnunciator_SelectedIndexChanged);
            // 
            // comboBoxAnnunciatorForegroundRehearse
            // 
            this.comboBoxAnnunciatorForegroundRehearse.FormattingEnabled = true;
            this.comboBoxAnnunciatorForegroundRehearse.Items.AddRange(new object[] {
            "white",
            "yellow",
            "cyan",
            "green",
            "magenta",
            "red",
            "blue",
            "black"});
            this.comboBoxAnnunciatorForegroundRehearse.Location = new System.Drawing.Point(92, 30);
            this.comboBoxAnnunciatorForegroundRehearse.Name = "comboBoxAnnunciatorForegroundRehearse";
            this.comboBoxAnnunciatorForegroundRehearse.Size = new System.Drawing.Size(78, 21);
            this.comboBoxAnnunciatorForegroundRehearse.TabIndex = 37;
            this.comboBoxAnnunciatorForegroundRehearse.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnnunciator_SelectedIndexChanged);
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.ContextMenuStrip = this.contextMenuStripSetup;
            this.tabPageSetup.Controls.Add(this.groupBoxCom);
            this.tabPageSetup.Controls.Add(this.groupBoxLtcList);
            this.tabPageSetup.Controls.Add(this.checkBoxGrayScale);
            this.tabPageSetup.Controls.Add(this.label35);
            this.tabPageSetup.Controls.Add(this.comboBoxGenerator);
            this.tabPageSetup.Controls.Add(this.labelProgress);
            this.tabPageSetup.Controls.Add(this.progressBarUpdate);
            this.tabPageSetup.Controls.Add(this.groupBoxPop);
            this.tabPageSetup.Controls.Add(this.groupBoxInput);
            this.tabPageSetup.Controls.Add(this.groupBoxMasking);
            this.tabPageSetup.Controls.Add(this.groupBoxMidiNote);
            this.tabPageSetup.Controls.Add(this.groupBoxSource);
            this.tabPageSetup.Controls.Add(this.groupBoxFrameRate);
            this.tabPageSetup.Controls.Add(this.checkBoxBars);
            this.tabPageSetup.Location = new System.Drawing.Point(4, 22);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetup.Size = new System.Drawing.Size(862, 428);
            this.tabPageSetup.TabIndex = 2;
            this.tabPageSetup.Text = "Setup";
            this.tabPageSetup.UseVisualStyleBackColor = true;
            // 
            // contextMenuStripSetup
            // 
            this.contextMenuStripSetup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateFirmwareToolStripMenuItem,
            this.updateMicroOnlyToolStripMenuItem});
            this.contextMenuStripSetup.Name = "contextMenuStripSetup";
            this.contextMenuStripSetup.Size = new System.Drawing.Size(160, 48);
            // 
            // updateFirmwareToolStripMenuItem
            // 
            this.updateFirmwareToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fromDefaultToolStripMenuItem,
            this.fromFileToolStripMenuItem});
            this.updateFirmwareToolStripMenuItem.Name = "updateFirmwareToolStripMenuItem";
            this.updateFirmwareToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.updateFirmwareToolStripMenuItem.Text = "update firmware";
            // 
            // fromDefaultToolStripMenuItem
            // 
            this.fromDefaultToolStripMenuItem.Name = "fromDefaultToolStripMenuItem";
            this.fromDefaultToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.fromDefaultToolStripMenuItem.Text = "from default";
            this.fromDefaultToolStripMenuItem.Click += new System.EventHandler(this.fromDefaultToolStripMenuItem_Click);
            // 
            // fromFileToolStripMenuItem
            // 
            this.fromFileToolStripMenuItem.Name = "fromFileToolStripMenuItem";
            this.fromFileToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.fromFileToolStripMenuItem.Text = "from file";
            this.fromFileToolStripMenuItem.Click += new System.EventHandler(this.fromFileToolStripMenuItem_Click);
            // 
            // updateMicroOnlyToolStripMenuItem
            // 
            this.updateMicroOnlyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fromDefaultToolStripMenuItem1,
            this.fromFileToolStripMenuItem1});
            this.updateMicroOnlyToolStripMenuItem.Name = "updateMicroOnlyToolStripMenuItem";
            this.updateMicroOnlyToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.updateMicroOnlyToolStripMenuItem.Text = "update micro only";
            // 
            // fromDefaultToolStripMenuItem1
            // 
            this.fromDefaultToolStripMenuItem1.Name = "fromDefaultToolStripMenuItem1";
            this.fromDefaultToolStripMenuItem1.Size = new System.Drawing.Size(133, 22);
            this.fromDefaultToolStripMenuItem1.Text = "from default";
            this.fromDefaultToolStripMenuItem1.Click += new System.EventHandler(this.fromDefaultToolStripMenuItem1_Click);
            // 
            // fromFileToolStripMenuItem1
            // 
            this.fromFileToolStripMenuItem1.Name = "fromFileToolStripMenuItem1";
            this.fromFileToolStripMenuItem1.Size = new System.Drawing.Size(133, 22);
            this.fromFileToolStripMenuItem1.Text = "from file";
            this.fromFileToolStripMenuItem1.Click += new System.EventHandler(this.fromFileToolStripMenuItem1_Click);
            // 
            // groupBoxCom
            // 
            this.groupBoxCom.Controls.Add(this.radioButtonComSony);
            this.groupBoxCom.Controls.Add(this.radioButtonComMidi);
            this.groupBoxCom.Location = new System.Drawing.Point(355, 80);
            this.groupBoxCom.Name = "groupBoxCom";
            this.groupBoxCom.Size = new System.Drawing.Size(146, 70);
            this.groupBoxCom.TabIndex = 49;
            this.groupBoxCom.TabStop = false;
            this.groupBoxCom.Text = "COM";
            // 
            // radioButtonComSony
            // 
            this.radioButtonComSony.AutoSize = true;
            this.radioButtonComSony.Location = new System.Drawing.Point(6, 42);
            this.radioButtonComSony.Name = "radioButtonComSony";
            this.radioButtonComSony.Size = new System.Drawing.Size(90, 17);
            this.radioButtonComSony.TabIndex = 1;
            this.radioButtonComSony.TabStop = true;
            this.radioButtonComSony.Text = "Sony protocol";
            this.radioButtonComSony.UseVisualStyleBackColor = true;
            this.radioButtonComSony.CheckedChanged += new System.EventHandler(this.radioButtonComSony_CheckedChanged);
            // 
            // radioButtonComMidi
            // 
            this.radioButtonComMidi.AutoSize = true;
            this.radioButtonComMidi.Checked = true;
            this.radioButtonComMidi.Location = new System.Drawing.Point(6, 19);
            this.radioButtonComMidi.Name = "radioButtonComMidi";
            this.radioButtonComMidi.Size = new System.Drawing.Size(59, 17);
            this.radioButtonComMidi.TabIndex = 0;
            this.radioButtonComMidi.TabStop = true;
            this.radioButtonComMidi.Text = "MIDI in";
            this.radioButtonComMidi.UseVisualStyleBackColor = true;
            this.radioButtonComMidi.CheckedChanged += new System.EventHandler(this.radioButtonComMidi_CheckedChanged);
            // 
            // groupBoxLtcList
            // 
            this.groupBoxLtcList.Controls.Add(this.checkBoxPictureWhenStopped);
            this.groupBoxLtcList.Controls.Add(this.checkBoxBlackCueBlack);
            this.groupBoxLtcList.Location = new System.Drawing.Point(355, 6);
            this.groupBoxLtcList.Name = "groupBoxLtcList";
            this.groupBoxLtcList.Size = new System.Drawing.Size(146, 74);
            this.groupBoxLtcList.TabIndex = 48;
            this.groupBoxLtcList.TabStop = false;
            this.groupBoxLtcList.Text = "Cue in/out behavior";
            // 
            // checkBoxPictureWhenStopped
            // 
            this.checkBoxPictureWhenStopped.AutoSize = true;
            this.checkBoxPictureWhenStopped.Location = new System.Drawing.Point(6, 42);
            this.checkBoxPictureWhenStopped.Name = "checkBoxPictureWhenStopped";
            this.checkBoxPictureWhenStopped.Size = new System.Drawing.Size(128, 17);
            this.checkBoxPictureWhenStopped.TabIndex = 1;
            this.checkBoxPictureWhenStopped.Text = "picture when stopped";
            this.checkBoxPictureWhenStopped.UseVisualStyleBackColor = true;
            this.checkBoxPictureWhenStopped.CheckedChanged += new System.EventHandler(this.checkBoxPictureWhenStopped_CheckedChanged);
            // 
            // checkBoxBlackCueBlack
            // 
            this.checkBoxBlackCueBlack.AutoSize = true;
            this.checkBoxBlackCueBlack.Location = new System.Drawing.Point(6, 19);
            this.checkBoxBlackCueBlack.Name = "checkBoxBlackCueBlack";
            this.checkBoxBlackCueBlack.Size = new System.Drawing.Size(133, 17);
            this.checkBoxBlackCueBlack.TabIndex = 0;
            this.checkBoxBlackCueBlack.Text = "picture during cue only";
            this.checkBoxBlackCueBlack.UseVisualStyleBackColor = true;
            this.checkBoxBlackCueBlack.CheckedChanged += new System.EventHandler(this.checkBoxBlackCueBlack_CheckedChanged);
            // 
            // checkBoxGrayScale
            // 
            this.checkBoxGrayScale.AutoSize = true;
            this.checkBoxGrayScale.Location = new System.Drawing.Point(6, 199);
            this.checkBoxGrayScale.Name = "checkBoxGrayScale";
            this.checkBoxGrayScale.Size = new System.Drawing.Size(74, 17);
            this.checkBoxGrayScale.TabIndex = 47;
            this.checkBoxGrayScale.Text = "gray scale";
            this.checkBoxGrayScale.UseVisualStyleBackColor = true;
            this.checkBoxGrayScale.Visible = false;
            this.checkBoxGrayScale.CheckedChanged += new System.EventHandler(this.checkBoxGrayScale_CheckedChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(317, 158);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(68, 13);
            this.label35.TabIndex = 46;
            this.label35.Text = "sdi generator";
            // 
            // comboBoxGenerator
            // 
            this.comboBoxGenerator.FormattingEnabled = true;
            this.comboBoxGenerator.Items.AddRange(new object[] {
            "SMPTE_260M_1035i_30_Hz",
            "SMPTE_295M_1080i_25_Hz",
            "SMPTE_274M_1080i_or_1080sF_30_Hz",
            "SMPTE_274M_1080i_or_1080sF_25_Hz",
            "SMPTE_274M_1080p_30_Hz",
            "SMPTE_274M_1080p_25_Hz",
            "SMPTE_274M_1080p_24_Hz",
            "SMPTE_296M_720p_60_Hz",
            "SMPTE_274M_1080sF_24_Hz",
            "SMPTE_296M_720p_50_Hz",
            "SMPTE_296M_720p_30_Hz",
            "SMPTE_296M_720p_25_Hz",
            "SMPTE_296M_720p_24_Hz",
            "SMPTE_259M_480i_30_Hz",
            "SMPTE_259M_480i_25_Hz",
            "GENERATOR OFF"});
            this.comboBoxGenerator.Location = new System.Drawing.Point(236, 175);
            this.comboBoxGenerator.Name = "comboBoxGenerator";
            this.comboBoxGenerator.Size = new System.Drawing.Size(229, 21);
            this.comboBoxGenerator.TabIndex = 45;
            this.comboBoxGenerator.SelectedIndexChanged += new System.EventHandler(this.comboBoxGenerator_SelectedIndexChanged);
            // 
            // labelProgress
            // 
            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new System.Drawing.Point(302, 223);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(83, 13);
            this.labelProgress.TabIndex = 44;
            this.labelProgress.Text = "update progress";
            this.labelProgress.Visible = false;
            // 
            // progressBarUpdate
            // 
            this.progressBarUpdate.Location = new System.Drawing.Point(243, 210);
            this.progressBarUpdate.Name = "progressBarUpdate";
            this.progressBarUpdate.Size = new System.Drawing.Size(200, 10);
            this.progressBarUpdate.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarUpdate.TabIndex = 43;
            this.progressBarUpdate.Visible = false;
            // 
            // groupBoxPop
            // 
            this.groupBoxPop.Controls.Add(this.radioButtonLtc);
            this.groupBoxPop.Controls.Add(this.radioButtonPop);
            this.groupBoxPop.Controls.Add(this.checkBoxStreamerNonAccum);
            this.groupBoxPop.Controls.Add(this.checkBoxPunch);
            this.groupBoxPop.Controls.Add(this.checkBoxStreamer);
            this.groupBoxPop.Location = new System.Drawing.Point(234, 6);
            this.groupBoxPop.Name = "groupBoxPop";
            this.groupBoxPop.Size = new System.Drawing.Size(115, 134);
            this.groupBoxPop.TabIndex = 42;
            this.groupBoxPop.TabStop = false;
            this.groupBoxPop.Text = "Pop/LTC enables";
            // 
            // radioButtonLtc
            // 
            this.radioButtonLtc.AutoSize = true;
            this.radioButtonLtc.Location = new System.Drawing.Point(6, 42);
            this.radioButtonLtc.Name = "radioButtonLtc";
            this.radioButtonLtc.Size = new System.Drawing.Size(45, 17);
            this.radioButtonLtc.TabIndex = 4;
            this.radioButtonLtc.TabStop = true;
            this.radioButtonLtc.Text = "LTC";
            this.radioButtonLtc.UseVisualStyleBackColor = true;
            this.radioButtonLtc.CheckedChanged += new System.EventHandler(this.radioButtonLtc_CheckedChanged);
            // 
            // radioButtonPop
            // 
            this.radioButtonPop.AutoSize = true;
            this.radioButtonPop.Checked = true;
            this.radioButtonPop.Location = new System.Drawing.Point(6, 19);
            this.radioButtonPop.Name = "radioButtonPop";
            this.radioButtonPop.Size = new System.Drawing.Size(43, 17);
            this.radioButtonPop.TabIndex = 3;
            this.radioButtonPop.TabStop = true;
            this.radioButtonPop.Text = "pop";
            this.radioButtonPop.UseVisualStyleBackColor = true;
            this.radioButtonPop.CheckedChanged += new System.EventHandler(this.radioButtonPop_CheckedChanged);
            // 
            // checkBoxStreamerNonAccum
            // 
            this.checkBoxStreamerNonAccum.AutoSize = true;
            this.checkBoxStreamerNonAccum.Location = new System.Drawing.Point(6, 111);
            this.checkBoxStreamerNonAccum.Name = "checkBoxStreamerNonAccum";
            this.checkBoxStreamerNonAccum.Size = new System.Drawing.Size(66, 17);
            this.checkBoxStreamerNonAccum.TabIndex = 2;
            this.checkBoxStreamerNonAccum.Text = "streamer";
            this.checkBoxStreamerNonAccum.UseVisualStyleBackColor = true;
            this.checkBoxStreamerNonAccum.CheckedChanged += new System.EventHandler(this.checkBoxStreamerNonAccum_CheckedChanged);
            // 
            // checkBoxPunch
            // 
            this.checkBoxPunch.AutoSize = true;
            this.checkBoxPunch.Location = new System.Drawing.Point(6, 65);
            this.checkBoxPunch.Name = "checkBoxPunch";
            this.checkBoxPunch.Size = new System.Drawing.Size(56, 17);
            this.checkBoxPunch.TabIndex = 1;
            this.checkBoxPunch.Text = "punch";
            this.checkBoxPunch.UseVisualStyleBackColor = true;
            this.checkBoxPunch.CheckedChanged += new System.EventHandler(this.checkBoxPop_CheckedChanged);
            // 
            // checkBoxStreamer
            // 
            this.checkBoxStreamer.AutoSize = true;
            this.checkBoxStreamer.Location = new System.Drawing.Point(6, 88);
            this.checkBoxStreamer.Name = "checkBoxStreamer";
            this.checkBoxStreamer.Size = new System.Drawing.Size(101, 17);
            this.checkBoxStreamer.TabIndex = 0;
            this.checkBoxStreamer.Text = "streamer accum";
            this.checkBoxStreamer.UseVisualStyleBackColor = true;
            this.checkBoxStreamer.CheckedChanged += new System.EventHandler(this.checkBoxStreamer_CheckedChanged);
            // 
            // groupBoxInput
            // 
            this.groupBoxInput.Controls.Add(this.label29);
            this.groupBoxInput.Controls.Add(this.comboBoxInputColorSpace);
            this.groupBoxInput.Location = new System.Drawing.Point(507, 6);
            this.groupBoxInput.Name = "groupBoxInput";
            this.groupBoxInput.Size = new System.Drawing.Size(117, 67);
            this.groupBoxInput.TabIndex = 41;
            this.groupBoxInput.TabStop = false;
            this.groupBoxInput.Text = "HDMI input";
            this.groupBoxInput.Enter += new System.EventHandler(this.groupBoxInput_Enter);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(27, 16);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(62, 13);
            this.label29.TabIndex = 39;
            this.label29.Text = "color space";
            // 
            // comboBoxInputColorSpace
            // 
            this.comboBoxInputColorSpace.FormattingEnabled = true;
            this.comboBoxInputColorSpace.Items.AddRange(new object[] {
            "RGB_LIMITED",
            "RGB_FULL",
            "YUV_601",
            "YUV_709",
            "XVYCC_601",
            "XVYCC_709",
            "YUV_601_FULL",
            "YUV_709_FULL",
            "AUTO"});
            this.comboBoxInputColorSpace.Location = new System.Drawing.Point(6, 32);
            this.comboBoxInputColorSpace.Name = "comboBoxInputColorSpace";
            this.comboBoxInputColorSpace.Size = new System.Drawing.Size(105, 21);
            this.comboBoxInputColorSpace.TabIndex = 38;
            this.comboBoxInputColorSpace.SelectedIndexChanged += new System.EventHandler(this.comboBoxInputColorSpace_SelectedIndexChanged);
            // 
            // groupBoxMasking
            // 
            this.groupBoxMasking.Controls.Add(this.numericUpDownMatte);
            this.groupBoxMasking.Controls.Add(this.label36);
            this.groupBoxMasking.Controls.Add(this.numericUpDownRightMask);
            this.groupBoxMasking.Controls.Add(this.label33);
            this.groupBoxMasking.Controls.Add(this.numericUpDownLeftMask);
            this.groupBoxMasking.Controls.Add(this.label32);
            this.groupBoxMasking.Controls.Add(this.numericUpDownTopMask);
            this.groupBoxMasking.Controls.Add(this.numericUpDownBottomMask);
            this.groupBoxMasking.Controls.Add(this.label13);
            this.groupBoxMasking.Controls.Add(this.label14);
            this.groupBoxMasking.Location = new System.Drawing.Point(113, 6);
            this.groupBoxMasking.Name = "groupBoxMasking";
            this.groupBoxMasking.Size = new System.Drawing.Size(115, 149);
            this.groupBoxMasking.TabIndex = 35;
            this.groupBoxMasking.TabStop = false;
            this.groupBoxMasking.Text = "Masking";
            // 
            // numericUpDownMatte
            // 
            this.numericUpDownMatte.Location = new System.Drawing.Point(6, 124);
            this.numericUpDownMatte.Maximum = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.numericUpDownMatte.Name = "numericUpDownMatte";
            this.numericUpDownMatte.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownMatte.TabIndex = 37;
            this.numericUpDownMatte.ValueChanged += new System.EventHandler(this.numericUpDownMatte_ValueChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(66, 126);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(33, 13);
            this.label36.TabIndex = 38;
            this.label36.Text = "matte";
            // 
            // numericUpDownRightMask
            // 
            this.numericUpDownRightMask.Location = new System.Drawing.Point(6, 98);
            this.numericUpDownRightMask.Maximum = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.numericUpDownRightMask.Name = "numericUpDownRightMask";
            this.numericUpDownRightMask.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownRightMask.TabIndex = 35;
            this.numericUpDownRightMask.ValueChanged += new System.EventHandler(this.numericUpDownRightMask_ValueChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(66, 100);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(27, 13);
            this.label33.TabIndex = 36;
            this.label33.Text = "right";
            // 
            // numericUpDownLeftMask
            // 
            this.numericUpDownLeftMask.Location = new System.Drawing.Point(6, 72);
            this.numericUpDownLeftMask.Maximum = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.numericUpDownLeftMask.Name = "numericUpDownLeftMask";
            this.numericUpDownLeftMask.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownLeftMask.TabIndex = 33;
            this.numericUpDownLeftMask.ValueChanged += new System.EventHandler(this.numericUpDownLeftMask_ValueChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(66, 74);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(21, 13);
            this.label32.TabIndex = 34;
            this.label32.Text = "left";
            // 
            // numericUpDownTopMask
            // 
            this.numericUpDownTopMask.Location = new System.Drawing.Point(6, 19);
            this.numericUpDownTopMask.Maximum = new decimal(new int[] {
            1080,
            0,
            0,
            0});
            this.numericUpDownTopMask.Name = "numericUpDownTopMask";
            this.numericUpDownTopMask.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownTopMask.TabIndex = 29;
            this.numericUpDownTopMask.ValueChanged += new System.EventHandler(this.numericUpDownTopMask_ValueChanged);
            // 
            // numericUpDownBottomMask
            // 
            this.numericUpDownBottomMask.Location = new System.Drawing.Point(6, 45);
            this.numericUpDownBottomMask.Maximum = new decimal(new int[] {
            1080,
            0,
            0,
            0});
            this.numericUpDownBottomMask.Name = "numericUpDownBottomMask";
            this.numericUpDownBottomMask.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownBottomMask.TabIndex = 30;
            this.numericUpDownBottomMask.ValueChanged += new System.EventHandler(this.numericUpDownBottomMask_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(66, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 31;
            this.label13.Text = "top";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(66, 47);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(39, 13);
            this.label14.TabIndex = 32;
            this.label14.Text = "bottom";
            // 
            // groupBoxMidiNote
            // 
            this.groupBoxMidiNote.Controls.Add(this.buttonSendMidiNote);
            this.groupBoxMidiNote.Controls.Add(this.label23);
            this.groupBoxMidiNote.Controls.Add(this.label22);
            this.groupBoxMidiNote.Controls.Add(this.textBoxVelocity);
            this.groupBoxMidiNote.Controls.Add(this.textBoxNote);
            this.groupBoxMidiNote.Location = new System.Drawing.Point(507, 79);
            this.groupBoxMidiNote.Name = "groupBoxMidiNote";
            this.groupBoxMidiNote.Size = new System.Drawing.Size(117, 107);
            this.groupBoxMidiNote.TabIndex = 34;
            this.groupBoxMidiNote.TabStop = false;
            this.groupBoxMidiNote.Text = "Send MIDI note";
            // 
            // buttonSendMidiNote
            // 
            this.buttonSendMidiNote.Location = new System.Drawing.Point(13, 63);
            this.buttonSendMidiNote.Name = "buttonSendMidiNote";
            this.buttonSendMidiNote.Size = new System.Drawing.Size(91, 24);
            this.buttonSendMidiNote.TabIndex = 4;
            this.buttonSendMidiNote.Text = "Send";
            this.buttonSendMidiNote.UseVisualStyleBackColor = true;
            this.buttonSendMidiNote.Click += new System.EventHandler(this.buttonSendMidiNote_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(60, 16);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(44, 13);
            this.label23.TabIndex = 3;
            this.label23.Text = "Velocity";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(12, 16);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(37, 13);
            this.label22.TabIndex = 2;
            this.label22.Text = "Note#";
            // 
            // textBoxVelocity
            // 
            this.textBoxVelocity.Location = new System.Drawing.Point(60, 32);
            this.textBoxVelocity.Name = "textBoxVelocity";
            this.textBoxVelocity.Size = new System.Drawing.Size(48, 20);
            this.textBoxVelocity.TabIndex = 1;
            // 
            // textBoxNote
            // 
            this.textBoxNote.Location = new System.Drawing.Point(6, 32);
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new System.Drawing.Size(48, 20);
            this.textBoxNote.TabIndex = 0;
            // 
            // groupBoxSource
            // 
            this.groupBoxSource.Controls.Add(this.radioButtonHdsdi);
            this.groupBoxSource.Controls.Add(this.radioButtonHdmi);
            this.groupBoxSource.Location = new System.Drawing.Point(3, 6);
            this.groupBoxSource.Name = "groupBoxSource";
            this.groupBoxSource.Size = new System.Drawing.Size(101, 68);
            this.groupBoxSource.TabIndex = 18;
            this.groupBoxSource.TabStop = false;
            this.groupBoxSource.Text = "Input priority";
            // 
            // radioButtonHdsdi
            // 
            this.radioButtonHdsdi.AutoSize = true;
            this.radioButtonHdsdi.Location = new System.Drawing.Point(6, 40);
            this.radioButtonHdsdi.Name = "radioButtonHdsdi";
            this.radioButtonHdsdi.Size = new System.Drawing.Size(59, 17);
            this.radioButtonHdsdi.TabIndex = 1;
            this.radioButtonHdsdi.Text = "HDSDI";
            this.radioButtonHdsdi.UseVisualStyleBackColor = true;
            this.radioButtonHdsdi.CheckedChanged += new System.EventHandler(this.radioButtonRatePulldown_CheckedChanged);
            // 
            // radioButtonHdmi
            // 
            this.radioButtonHdmi.AutoSize = true;
            this.radioButtonHdmi.Location = new System.Drawing.Point(6, 17);
            this.radioButtonHdmi.Name = "radioButtonHdmi";
            this.radioButtonHdmi.Size = new System.Drawing.Size(53, 17);
            this.radioButtonHdmi.TabIndex = 0;
            this.radioButtonHdmi.Text = "HDMI";
            this.radioButtonHdmi.UseVisualStyleBackColor = true;
            this.radioButtonHdmi.CheckedChanged += new System.EventHandler(this.radioButtonRatePulldown_CheckedChanged);
            // 
            // groupBoxFrameRate
            // 
            this.groupBoxFrameRate.Controls.Add(this.radioButtonRateFollowInput);
            this.groupBoxFrameRate.Controls.Add(this.radioButtonRatePulldown);
            this.groupBoxFrameRate.Controls.Add(this.radioButtonRateFlat);
            this.groupBoxFrameRate.Location = new System.Drawing.Point(3, 80);
            this.groupBoxFrameRate.Name = "groupBoxFrameRate";
            this.groupBoxFrameRate.Size = new System.Drawing.Size(101, 89);
            this.groupBoxFrameRate.TabIndex = 16;
            this.groupBoxFrameRate.TabStop = false;
            this.groupBoxFrameRate.Text = "Frame rate";
            // 
            // radioButtonRateFollowInput
            // 
            this.radioButtonRateFollowInput.AutoSize = true;
            this.radioButtonRateFollowInput.Checked = true;
            this.radioButtonRateFollowInput.Location = new System.Drawing.Point(6, 63);
            this.radioButtonRateFollowInput.Name = "radioButtonRateFollowInput";
            this.radioButtonRateFollowInput.Size = new System.Drawing.Size(78, 17);
            this.radioButtonRateFollowInput.TabIndex = 2;
            this.radioButtonRateFollowInput.TabStop = true;
            this.radioButtonRateFollowInput.Text = "follow input";
            this.radioButtonRateFollowInput.UseVisualStyleBackColor = true;
            this.radioButtonRateFollowInput.CheckedChanged += new System.EventHandler(this.radioButtonRatePulldown_CheckedChanged);
            // 
            // radioButtonRatePulldown
            // 
            this.radioButtonRatePulldown.AutoSize = true;
            this.radioButtonRatePulldown.Location = new System.Drawing.Point(6, 40);
            this.radioButtonRatePulldown.Name = "radioButtonRatePulldown";
            this.radioButtonRatePulldown.Size = new System.Drawing.Size(73, 17);
            this.radioButtonRatePulldown.TabIndex = 1;
            this.radioButtonRatePulldown.Text = "HD/1.001";
            this.radioButtonRatePulldown.UseVisualStyleBackColor = true;
            this.radioButtonRatePulldown.CheckedChanged += new System.EventHandler(this.radioButtonRatePulldown_CheckedChanged);
            // 
            // radioButtonRateFlat
            // 
            this.radioButtonRateFlat.AutoSize = true;
            this.radioButtonRateFlat.Location = new System.Drawing.Point(6, 17);
            this.radioButtonRateFlat.Name = "radioButtonRateFlat";
            this.radioButtonRateFlat.Size = new System.Drawing.Size(62, 17);
            this.radioButtonRateFlat.TabIndex = 0;
            this.radioButtonRateFlat.Text = "SD, HD";
            this.radioButtonRateFlat.UseVisualStyleBackColor = true;
            this.radioButtonRateFlat.CheckedChanged += new System.EventHandler(this.radioButtonRatePulldown_CheckedChanged);
            // 
            // checkBoxBars
            // 
            this.checkBoxBars.AutoSize = true;
            this.checkBoxBars.Location = new System.Drawing.Point(6, 176);
            this.checkBoxBars.Name = "checkBoxBars";
            this.checkBoxBars.Size = new System.Drawing.Size(74, 17);
            this.checkBoxBars.TabIndex = 17;
            this.checkBoxBars.Text = "A out bars";
            this.checkBoxBars.UseVisualStyleBackColor = true;
            this.checkBoxBars.CheckedChanged += new System.EventHandler(this.checkBoxBars_CheckedChanged);
            // 
            // tabPageCueSheet
            // 
            this.tabPageCueSheet.Controls.Add(this.checkBoxPulldown);
            this.tabPageCueSheet.Controls.Add(this.label41);
            this.tabPageCueSheet.Controls.Add(this.comboBoxMidiTcType);
            this.tabPageCueSheet.Controls.Add(this.label40);
            this.tabPageCueSheet.Controls.Add(this.textBoxMidiStartTc);
            this.tabPageCueSheet.Controls.Add(this.dataGridViewCueSheet);
            this.tabPageCueSheet.Location = new System.Drawing.Point(4, 22);
            this.tabPageCueSheet.Name = "tabPageCueSheet";
            this.tabPageCueSheet.Size = new System.Drawing.Size(862, 428);
            this.tabPageCueSheet.TabIndex = 4;
            this.tabPageCueSheet.Text = "Cue sheet";
            this.tabPageCueSheet.UseVisualStyleBackColor = true;
            // 
            // checkBoxPulldown
            // 
            this.checkBoxPulldown.AutoSize = true;
            this.checkBoxPulldown.Location = new System.Drawing.Point(316, 6);
            this.checkBoxPulldown.Name = "checkBoxPulldown";
            this.checkBoxPulldown.Size = new System.Drawing.Size(68, 17);
            this.checkBoxPulldown.TabIndex = 5;
            this.checkBoxPulldown.Text = "pulldown";
            this.checkBoxPulldown.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(266, 6);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(44, 13);
            this.label41.TabIndex = 4;
            this.label41.Text = "TC type";
            // 
            // comboBoxMidiTcType
            // 
            this.comboBoxMidiTcType.FormattingEnabled = true;
            this.comboBoxMidiTcType.Items.AddRange(new object[] {
            "24",
            "25",
            "DF",
            "30"});
            this.comboBoxMidiTcType.Location = new System.Drawing.Point(213, 3);
            this.comboBoxMidiTcType.Name = "comboBoxMidiTcType";
            this.comboBoxMidiTcType.Size = new System.Drawing.Size(47, 21);
            this.comboBoxMidiTcType.TabIndex = 3;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(84, 6);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(91, 13);
            this.label40.TabIndex = 2;
            this.label40.Text = "MIDI file start time";
            // 
            // textBoxMidiStartTc
            // 
            this.textBoxMidiStartTc.Location = new System.Drawing.Point(3, 3);
            this.textBoxMidiStartTc.Name = "textBoxMidiStartTc";
            this.textBoxMidiStartTc.Size = new System.Drawing.Size(75, 20);
            this.textBoxMidiStartTc.TabIndex = 1;
            this.textBoxMidiStartTc.Text = "01:00:00:00";
            // 
            // dataGridViewCueSheet
            // 
            this.dataGridViewCueSheet.AllowDrop = true;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.dataGridViewCueSheet.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewCueSheet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCueSheet.ContextMenuStrip = this.contextMenuStripCue;
            this.dataGridViewCueSheet.Location = new System.Drawing.Point(0, 30);
            this.dataGridViewCueSheet.Name = "dataGridViewCueSheet";
            this.dataGridViewCueSheet.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataGridViewCueSheet.Size = new System.Drawing.Size(859, 395);
            this.dataGridViewCueSheet.TabIndex = 0;
            this.dataGridViewCueSheet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewCueSheet_MouseClick);
            this.dataGridViewCueSheet.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewCueSheet_DataError);
            this.dataGridViewCueSheet.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewCueSheet_RowsAdded);
            this.dataGridViewCueSheet.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridViewCueSheet_RowsRemoved);
            this.dataGridViewCueSheet.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCueSheet_CellEndEdit);
            this.dataGridViewCueSheet.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridViewCueSheet_DragDrop);
            this.dataGridViewCueSheet.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridViewCueSheet_DragEnter);
            this.dataGridViewCueSheet.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridViewCueSheet_DragOver);
            this.dataGridViewCueSheet.DragLeave += new System.EventHandler(this.dataGridViewCueSheet_DragLeave);
            // 
            // contextMenuStripCue
            // 
            this.contextMenuStripCue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.exportMIDFileToolStripMenuItem});
            this.contextMenuStripCue.Name = "contextMenuStripCue";
            this.contextMenuStripCue.Size = new System.Drawing.Size(150, 48);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.clearToolStripMenuItem.Text = "clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // exportMIDFileToolStripMenuItem
            // 
            this.exportMIDFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.withTextToolStripMenuItem,
            this.triggersOnlyToolStripMenuItem});
            this.exportMIDFileToolStripMenuItem.Name = "exportMIDFileToolStripMenuItem";
            this.exportMIDFileToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.exportMIDFileToolStripMenuItem.Text = "export .MID file";
            // 
            // withTextToolStripMenuItem
            // 
            this.withTextToolStripMenuItem.Name = "withTextToolStripMenuItem";
            this.withTextToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.withTextToolStripMenuItem.Text = "triggers and text";
            this.withTextToolStripMenuItem.Click += new System.EventHandler(this.exportMIDFileToolStripMenuItem_Click);
            // 
            // triggersOnlyToolStripMenuItem
            // 
            this.triggersOnlyToolStripMenuItem.Name = "triggersOnlyToolStripMenuItem";
            this.triggersOnlyToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.triggersOnlyToolStripMenuItem.Text = "triggers only";
            this.triggersOnlyToolStripMenuItem.Click += new System.EventHandler(this.triggersOnlyToolStripMenuItem_Click);
            // 
            // tabPageDebug
            // 
            this.tabPageDebug.Controls.Add(this.checkBoxShowMidiRx);
            this.tabPageDebug.Controls.Add(this.buttonStreamerReadback);
            this.tabPageDebug.Controls.Add(this.checkBoxExtendedTiming);
            this.tabPageDebug.Controls.Add(this.buttonGetHdmiTiming);
            this.tabPageDebug.Controls.Add(this.richTextBoxReceive);
            this.tabPageDebug.Controls.Add(this.buttonClearRxText);
            this.tabPageDebug.Controls.Add(this.label19);
            this.tabPageDebug.Controls.Add(this.label18);
            this.tabPageDebug.Controls.Add(this.textBoxTransmit);
            this.tabPageDebug.Location = new System.Drawing.Point(4, 22);
            this.tabPageDebug.Name = "tabPageDebug";
            this.tabPageDebug.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDebug.Size = new System.Drawing.Size(862, 428);
            this.tabPageDebug.TabIndex = 3;
            this.tabPageDebug.Text = "Debug";
            this.tabPageDebug.UseVisualStyleBackColor = true;
            // 
            // buttonStreamerReadback
            // 
            this.buttonStreamerReadback.Location = new System.Drawing.Point(719, 6);
            this.buttonStreamerReadback.Name = "buttonStreamerReadback";
            this.buttonStreamerReadback.Size = new System.Drawing.Size(108, 29);
            this.buttonStreamerReadback.TabIndex = 8;
            this.buttonStreamerReadback.Text = "get streamer fields";
            this.buttonStreamerReadback.UseVisualStyleBackColor = true;
            this.buttonStreamerReadback.Click += new System.EventHandler(this.buttonStreamerReadback_Click);
            // 
            // checkBoxExtendedTiming
            // 
            this.checkBoxExtendedTiming.AutoSize = true;
            this.checkBoxExtendedTiming.Location = new System.Drawing.Point(618, 41);
            this.checkBoxExtendedTiming.Name = "checkBoxExtendedTiming";
            this.checkBoxExtendedTiming.Size = new System.Drawing.Size(100, 17);
            this.checkBoxExtendedTiming.TabIndex = 7;
            this.checkBoxExtendedTiming.Text = "extended timing";
            this.checkBoxExtendedTiming.UseVisualStyleBackColor = true;
            // 
            // buttonGetHdmiTiming
            // 
            this.buttonGetHdmiTiming.Location = new System.Drawing.Point(618, 6);
            this.buttonGetHdmiTiming.Name = "buttonGetHdmiTiming";
            this.buttonGetHdmiTiming.Size = new System.Drawing.Size(95, 29);
            this.buttonGetHdmiTiming.TabIndex = 6;
            this.buttonGetHdmiTiming.Text = "get HDMI timing";
            this.buttonGetHdmiTiming.UseVisualStyleBackColor = true;
            this.buttonGetHdmiTiming.Click += new System.EventHandler(this.buttonGetHdmiTiming_Click);
            // 
            // richTextBoxReceive
            // 
            this.richTextBoxReceive.Location = new System.Drawing.Point(3, 95);
            this.richTextBoxReceive.Name = "richTextBoxReceive";
            this.richTextBoxReceive.Size = new System.Drawing.Size(853, 327);
            this.richTextBoxReceive.TabIndex = 5;
            this.richTextBoxReceive.Text = "";
            // 
            // buttonClearRxText
            // 
            this.buttonClearRxText.Location = new System.Drawing.Point(536, 6);
            this.buttonClearRxText.Name = "buttonClearRxText";
            this.buttonClearRxText.Size = new System.Drawing.Size(76, 29);
            this.buttonClearRxText.TabIndex = 4;
            this.buttonClearRxText.Text = "clear rx text";
            this.buttonClearRxText.UseVisualStyleBackColor = true;
            this.buttonClearRxText.Click += new System.EventHandler(this.buttonClearRxText_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 3);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(43, 13);
            this.label19.TabIndex = 3;
            this.label19.Text = "transmit";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(0, 79);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(42, 13);
            this.label18.TabIndex = 2;
            this.label18.Text = "receive";
            // 
            // textBoxTransmit
            // 
            this.textBoxTransmit.AcceptsReturn = true;
            this.textBoxTransmit.Location = new System.Drawing.Point(6, 19);
            this.textBoxTransmit.Multiline = true;
            this.textBoxTransmit.Name = "textBoxTransmit";
            this.textBoxTransmit.Size = new System.Drawing.Size(524, 47);
            this.textBoxTransmit.TabIndex = 1;
            this.textBoxTransmit.TextChanged += new System.EventHandler(this.textBoxTransmit_TextChanged);
            // 
            // buttonQuery
            // 
            this.buttonQuery.Location = new System.Drawing.Point(508, 48);
            this.buttonQuery.Name = "buttonQuery";
            this.buttonQuery.Size = new System.Drawing.Size(73, 36);
            this.buttonQuery.TabIndex = 36;
            this.buttonQuery.Text = "regexp";
            this.buttonQuery.UseVisualStyleBackColor = true;
            this.buttonQuery.Visible = false;
            this.buttonQuery.Click += new System.EventHandler(this.buttonQuery_Click);
            // 
            // buttonSendMidiWrapper
            // 
            this.buttonSendMidiWrapper.Location = new System.Drawing.Point(603, 48);
            this.buttonSendMidiWrapper.Name = "buttonSendMidiWrapper";
            this.buttonSendMidiWrapper.Size = new System.Drawing.Size(37, 34);
            this.buttonSendMidiWrapper.TabIndex = 7;
            this.buttonSendMidiWrapper.Text = "send MIDI wrapper";
            this.buttonSendMidiWrapper.UseVisualStyleBackColor = true;
            this.buttonSendMidiWrapper.Visible = false;
            this.buttonSendMidiWrapper.Click += new System.EventHandler(this.buttonSendMidiWrapper_Click);
            // 
            // pictureBoxBars
            // 
            this.pictureBoxBars.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxBars.Location = new System.Drawing.Point(16, 62);
            this.pictureBoxBars.Name = "pictureBoxBars";
            this.pictureBoxBars.Size = new System.Drawing.Size(145, 20);
            this.pictureBoxBars.TabIndex = 17;
            this.pictureBoxBars.TabStop = false;
            this.pictureBoxBars.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxBars_MouseDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(71, 44);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 13);
            this.label12.TabIndex = 18;
            this.label12.Text = "palette";
            // 
            // radioButtonAnnunciatorOff
            // 
            this.radioButtonAnnunciatorOff.AutoSize = true;
            this.radioButtonAnnunciatorOff.Checked = true;
            this.radioButtonAnnunciatorOff.Location = new System.Drawing.Point(6, 19);
            this.radioButtonAnnunciatorOff.Name = "radioButtonAnnunciatorOff";
            this.radioButtonAnnunciatorOff.Size = new System.Drawing.Size(37, 17);
            this.radioButtonAnnunciatorOff.TabIndex = 33;
            this.radioButtonAnnunciatorOff.TabStop = true;
            this.radioButtonAnnunciatorOff.Text = "off";
            this.radioButtonAnnunciatorOff.UseVisualStyleBackColor = true;
            this.radioButtonAnnunciatorOff.CheckedChanged += new System.EventHandler(this.radioButtonAnnunciatorOff_CheckedChanged);
            // 
            // radioButtonAnnunciatorRehearse
            // 
            this.radioButtonAnnunciatorRehearse.AutoSize = true;
            this.radioButtonAnnunciatorRehearse.Location = new System.Drawing.Point(6, 42);
            this.radioButtonAnnunciatorRehearse.Name = "radioButtonAnnunciatorRehearse";
            this.radioButtonAnnunciatorRehearse.Size = new System.Drawing.Size(71, 17);
            this.radioButtonAnnunciatorRehearse.TabIndex = 34;
            this.radioButtonAnnunciatorRehearse.TabStop = true;
            this.radioButtonAnnunciatorRehearse.Text = "Rehearse";
            this.radioButtonAnnunciatorRehearse.UseVisualStyleBackColor = true;
            this.radioButtonAnnunciatorRehearse.CheckedChanged += new System.EventHandler(this.radioButtonAnnunciatorRehearse_CheckedChanged);
            // 
            // groupBoxAnnunciator
            // 
            this.groupBoxAnnunciator.Controls.Add(this.radioButtonAnnunciatorPlayback);
            this.groupBoxAnnunciator.Controls.Add(this.radioButtonAnnunciatorRecord);
            this.groupBoxAnnunciator.Controls.Add(this.radioButtonAnnunciatorOff);
            this.groupBoxAnnunciator.Controls.Add(this.radioButtonAnnunciatorRehearse);
            this.groupBoxAnnunciator.Location = new System.Drawing.Point(201, 12);
            this.groupBoxAnnunciator.Name = "groupBoxAnnunciator";
            this.groupBoxAnnunciator.Size = new System.Drawing.Size(103, 122);
            this.groupBoxAnnunciator.TabIndex = 36;
            this.groupBoxAnnunciator.TabStop = false;
            this.groupBoxAnnunciator.Text = "Annunciator";
            // 
            // radioButtonAnnunciatorPlayback
            // 
            this.radioButtonAnnunciatorPlayback.AutoSize = true;
            this.radioButtonAnnunciatorPlayback.Location = new System.Drawing.Point(6, 88);
            this.radioButtonAnnunciatorPlayback.Name = "radioButtonAnnunciatorPlayback";
            this.radioButtonAnnunciatorPlayback.Size = new System.Drawing.Size(69, 17);
            this.radioButtonAnnunciatorPlayback.TabIndex = 36;
            this.radioButtonAnnunciatorPlayback.TabStop = true;
            this.radioButtonAnnunciatorPlayback.Text = "Playback";
            this.radioButtonAnnunciatorPlayback.UseVisualStyleBackColor = true;
            this.radioButtonAnnunciatorPlayback.CheckedChanged += new System.EventHandler(this.radioButtonAnnunciatorPlayback_CheckedChanged);
            // 
            // radioButtonAnnunciatorRecord
            // 
            this.radioButtonAnnunciatorRecord.AutoSize = true;
            this.radioButtonAnnunciatorRecord.Location = new System.Drawing.Point(6, 65);
            this.radioButtonAnnunciatorRecord.Name = "radioButtonAnnunciatorRecord";
            this.radioButtonAnnunciatorRecord.Size = new System.Drawing.Size(60, 17);
            this.radioButtonAnnunciatorRecord.TabIndex = 35;
            this.radioButtonAnnunciatorRecord.TabStop = true;
            this.radioButtonAnnunciatorRecord.Text = "Record";
            this.radioButtonAnnunciatorRecord.UseVisualStyleBackColor = true;
            this.radioButtonAnnunciatorRecord.CheckedChanged += new System.EventHandler(this.radioButtonAnnunciatorRecord_CheckedChanged);
            // 
            // groupBoxTrim
            // 
            this.groupBoxTrim.Controls.Add(this.textBoxTrim);
            this.groupBoxTrim.Controls.Add(this.buttonRetard);
            this.groupBoxTrim.Controls.Add(this.buttonAdvance);
            this.groupBoxTrim.Location = new System.Drawing.Point(336, 12);
            this.groupBoxTrim.Name = "groupBoxTrim";
            this.groupBoxTrim.Size = new System.Drawing.Size(95, 111);
            this.groupBoxTrim.TabIndex = 37;
            this.groupBoxTrim.TabStop = false;
            this.groupBoxTrim.Text = "20 ms trim";
            // 
            // textBoxTrim
            // 
            this.textBoxTrim.Location = new System.Drawing.Point(9, 50);
            this.textBoxTrim.Multiline = true;
            this.textBoxTrim.Name = "textBoxTrim";
            this.textBoxTrim.Size = new System.Drawing.Size(75, 20);
            this.textBoxTrim.TabIndex = 2;
            this.textBoxTrim.Text = ".000";
            this.textBoxTrim.TextChanged += new System.EventHandler(this.textBoxTrim_TextChanged);
            // 
            // buttonRetard
            // 
            this.buttonRetard.Location = new System.Drawing.Point(9, 76);
            this.buttonRetard.Name = "buttonRetard";
            this.buttonRetard.Size = new System.Drawing.Size(75, 24);
            this.buttonRetard.TabIndex = 1;
            this.buttonRetard.Text = "retard";
            this.buttonRetard.UseVisualStyleBackColor = true;
            this.buttonRetard.Click += new System.EventHandler(this.buttonRetard_Click);
            // 
            // buttonAdvance
            // 
            this.buttonAdvance.Location = new System.Drawing.Point(9, 20);
            this.buttonAdvance.Name = "buttonAdvance";
            this.buttonAdvance.Size = new System.Drawing.Size(75, 24);
            this.buttonAdvance.TabIndex = 0;
            this.buttonAdvance.Text = "advance";
            this.buttonAdvance.UseVisualStyleBackColor = true;
            this.buttonAdvance.Click += new System.EventHandler(this.buttonAdvance_Click);
            // 
            // checkBoxBypass
            // 
            this.checkBoxBypass.AutoSize = true;
            this.checkBoxBypass.Location = new System.Drawing.Point(16, 117);
            this.checkBoxBypass.Name = "checkBoxBypass";
            this.checkBoxBypass.Size = new System.Drawing.Size(60, 17);
            this.checkBoxBypass.TabIndex = 38;
            this.checkBoxBypass.Text = "Bypass";
            this.checkBoxBypass.UseVisualStyleBackColor = true;
            this.checkBoxBypass.CheckedChanged += new System.EventHandler(this.checkBoxBypass_CheckedChanged);
            // 
            // checkBoxTestPattern
            // 
            this.checkBoxTestPattern.AutoSize = true;
            this.checkBoxTestPattern.Location = new System.Drawing.Point(516, 12);
            this.checkBoxTestPattern.Name = "checkBoxTestPattern";
            this.checkBoxTestPattern.Size = new System.Drawing.Size(79, 17);
            this.checkBoxTestPattern.TabIndex = 39;
            this.checkBoxTestPattern.Text = "test pattern";
            this.checkBoxTestPattern.UseVisualStyleBackColor = true;
            this.checkBoxTestPattern.Visible = false;
            this.checkBoxTestPattern.CheckedChanged += new System.EventHandler(this.checkBoxTestPattern_CheckedChanged);
            // 
            // contextMenuStripMain
            // 
            this.contextMenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showTcFpsDialogToolStripMenuItem,
            this.hdmiTimingDialogToolStripMenuItem});
            this.contextMenuStripMain.Name = "contextMenuStripMain";
            this.contextMenuStripMain.Size = new System.Drawing.Size(161, 48);
            // 
            // showTcFpsDialogToolStripMenuItem
            // 
            this.showTcFpsDialogToolStripMenuItem.Name = "showTcFpsDialogToolStripMenuItem";
            this.showTcFpsDialogToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.showTcFpsDialogToolStripMenuItem.Text = "show tc fps dialog";
            this.showTcFpsDialogToolStripMenuItem.Click += new System.EventHandler(this.showTcFpsDialogToolStripMenuItem_Click);
            // 
            // hdmiTimingDialogToolStripMenuItem
            // 
            this.hdmiTimingDialogToolStripMenuItem.Name = "hdmiTimingDialogToolStripMenuItem";
            this.hdmiTimingDialogToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.hdmiTimingDialogToolStripMenuItem.Text = "hdmi timing dialog";
            this.hdmiTimingDialogToolStripMenuItem.Click += new System.EventHandler(this.hdmiTimingDialogToolStripMenuItem_Click);
            // 
            // checkBoxShowMidiRx
            // 
            this.checkBoxShowMidiRx.AutoSize = true;
            this.checkBoxShowMidiRx.Location = new System.Drawing.Point(48, 78);
            this.checkBoxShowMidiRx.Name = "checkBoxShowMidiRx";
            this.checkBoxShowMidiRx.Size = new System.Drawing.Size(88, 17);
            this.checkBoxShowMidiRx.TabIndex = 9;
            this.checkBoxShowMidiRx.Text = "show MIDI rx";
            this.checkBoxShowMidiRx.UseVisualStyleBackColor = true;
            this.checkBoxShowMidiRx.CheckedChanged += new System.EventHandler(this.checkBoxShowMidiRx_CheckedChanged);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 601);
            this.ContextMenuStrip = this.contextMenuStripMain;
            this.Controls.Add(this.checkBoxTestPattern);
            this.Controls.Add(this.checkBoxBypass);
            this.Controls.Add(this.groupBoxTrim);
            this.Controls.Add(this.buttonQuery);
            this.Controls.Add(this.buttonSendMidiWrapper);
            this.Controls.Add(this.groupBoxAnnunciator);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pictureBoxBars);
            this.Name = "Form1";
            this.Text = "VM-15 Control Panel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEndBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStreamer3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStreamer0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStreamer2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStreamer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStreamerBottomMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPagePunch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxText)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeText)).EndInit();
            this.groupBoxStreamer.ResumeLayout(false);
            this.groupBoxStreamer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTransparency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStreamerMask)).EndInit();
            this.groupBoxLtc.ResumeLayout(false);
            this.groupBoxLtc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLtcSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnnunciator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLtc)).EndInit();
            this.groupBoxRevPunch.ResumeLayout(false);
            this.groupBoxRevPunch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPunch0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPunch2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPunch1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPunchRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPunch3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPunch)).EndInit();
            this.groupBoxPunchBeeps.ResumeLayout(false);
            this.groupBoxPunchBeeps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPunchDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPunchDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPunchCount)).EndInit();
            this.groupBoxAnnunciatorSetup.ResumeLayout(false);
            this.groupBoxAnnunciatorSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnnunciatorSize)).EndInit();
            this.tabPageSetup.ResumeLayout(false);
            this.tabPageSetup.PerformLayout();
            this.contextMenuStripSetup.ResumeLayout(false);
            this.groupBoxCom.ResumeLayout(false);
            this.groupBoxCom.PerformLayout();
            this.groupBoxLtcList.ResumeLayout(false);
            this.groupBoxLtcList.PerformLayout();
            this.groupBoxPop.ResumeLayout(false);
            this.groupBoxPop.PerformLayout();
            this.groupBoxInput.ResumeLayout(false);
            this.groupBoxInput.PerformLayout();
            this.groupBoxMasking.ResumeLayout(false);
            this.groupBoxMasking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMatte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRightMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeftMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTopMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBottomMask)).EndInit();
            this.groupBoxMidiNote.ResumeLayout(false);
            this.groupBoxMidiNote.PerformLayout();
            this.groupBoxSource.ResumeLayout(false);
            this.groupBoxSource.PerformLayout();
            this.groupBoxFrameRate.ResumeLayout(false);
            this.groupBoxFrameRate.PerformLayout();
            this.tabPageCueSheet.ResumeLayout(false);
            this.tabPageCueSheet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCueSheet)).EndInit();
            this.contextMenuStripCue.ResumeLayout(false);
            this.tabPageDebug.ResumeLayout(false);
            this.tabPageDebug.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBars)).EndInit();
            this.groupBoxAnnunciator.ResumeLayout(false);
            this.groupBoxAnnunciator.PerformLayout();
            this.groupBoxTrim.ResumeLayout(false);
            this.groupBoxTrim.PerformLayout();
            this.contextMenuStripMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
