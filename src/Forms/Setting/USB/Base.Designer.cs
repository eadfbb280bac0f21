namespace LanroVel.Forms.Setting.USB
{
    partial class Base
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBase = new System.Windows.Forms.Panel();
            this.sptcBase = new System.Windows.Forms.SplitContainer();
            this.spcPar = new System.Windows.Forms.SplitContainer();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lbCycle = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gbDevice = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.gbOperate = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.gbRecord = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.gbOther = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lboxSerialId = new LanroVel.Controls.LabelTextBoxSerial();
            this.lboxTravelId = new LanroVel.Controls.LabelTextBox();
            this.lcbxProbeMode = new LanroVel.Controls.LabelComboBox();
            this.lableProcessBar1 = new LanroVel.Controls.lableProcessBar();
            this.lcbxStartMode = new LanroVel.Controls.LabelComboBox();
            this.lcbxPauseAllow = new LanroVel.Controls.LabelComboBox();
            this.lcbxKeyTone = new LanroVel.Controls.LabelComboBox();
            this.lcbxAlarmTone = new LanroVel.Controls.LabelComboBox();
            this.lcbxAlarmToneInterval = new LanroVel.Controls.LabelComboBox();
            this.lcbxAllowCycle = new LanroVel.Controls.LabelComboBox();
            this.lcbxRepeatedly = new LanroVel.Controls.LabelComboBox();
            this.lcbxTempUnit = new LanroVel.Controls.LabelComboBox();
            this.ludRegulateSensor1 = new LanroVel.Controls.labelUpDown();
            this.ludRegulateSensor2 = new LanroVel.Controls.labelUpDown();
            this.lcbxIllumination = new LanroVel.Controls.LabelComboBox();
            this.lcbxShortended = new LanroVel.Controls.LabelComboBox();
            this.lcbxTimeZone = new LanroVel.Controls.LabelComboBox();
            this.lcbxLanguage = new LanroVel.Controls.LabelComboBox();
            this.lcbxTemporaryPdf = new LanroVel.Controls.LabelComboBox();
            this.lcbxDisplayTime = new LanroVel.Controls.LabelComboBox();
            this.lcbxLight = new LanroVel.Controls.LabelComboBox();
            this.pnlDeviceName = new System.Windows.Forms.Panel();
            this.lbDeviceName = new System.Windows.Forms.Label();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTravelDesc = new System.Windows.Forms.Label();
            this.txtTravelDesc = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtpTimingStart = new System.Windows.Forms.DateTimePicker();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblStartDelay = new System.Windows.Forms.Label();
            this.dtpStartDelay = new System.Windows.Forms.DateTimePicker();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.chkStopByButton = new System.Windows.Forms.CheckBox();
            this.chkStopBySoftware = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbtnInterval = new System.Windows.Forms.RadioButton();
            this.intervalHMS1 = new LanroVel.Controls.IntervalHMS();
            this.rbtnCycle = new System.Windows.Forms.RadioButton();
            this.cbxCycle = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbCycel = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.chkPassword = new System.Windows.Forms.CheckBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.chkCSV = new System.Windows.Forms.CheckBox();
            this.lbCSV = new System.Windows.Forms.Label();
            this.tlpAlarm = new System.Windows.Forms.TableLayoutPanel();
            this.rdbNoAlarm = new System.Windows.Forms.RadioButton();
            this.rdbSinglAlarm = new System.Windows.Forms.RadioButton();
            this.rdbMultipleAlarm = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.lbAlarmValue = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkTempAlarmH3 = new System.Windows.Forms.CheckBox();
            this.txtTempAlarmValueH3 = new System.Windows.Forms.TextBox();
            this.cbxTempAlarmH3 = new System.Windows.Forms.ComboBox();
            this.adbTempAlarmDelayH3 = new LanroVel.Controls.AlarmDelayBoxHms();
            this.chkTempAlarmH2 = new System.Windows.Forms.CheckBox();
            this.txtTempAlarmValueH2 = new System.Windows.Forms.TextBox();
            this.cbxTempAlarmH2 = new System.Windows.Forms.ComboBox();
            this.adbTempAlarmDelayH2 = new LanroVel.Controls.AlarmDelayBoxHms();
            this.chkTempAlarmH1 = new System.Windows.Forms.CheckBox();
            this.txtTempAlarmValueH1 = new System.Windows.Forms.TextBox();
            this.cbxTempAlarmH1 = new System.Windows.Forms.ComboBox();
            this.adbTempAlarmDelayH1 = new LanroVel.Controls.AlarmDelayBoxHms();
            this.chkTempAlarmL1 = new System.Windows.Forms.CheckBox();
            this.txtTempAlarmValueL1 = new System.Windows.Forms.TextBox();
            this.cbxTempAlarmL1 = new System.Windows.Forms.ComboBox();
            this.adbTempAlarmDelayL1 = new LanroVel.Controls.AlarmDelayBoxHms();
            this.chkTempAlarmL2 = new System.Windows.Forms.CheckBox();
            this.txtTempAlarmValueL2 = new System.Windows.Forms.TextBox();
            this.cbxTempAlarmL2 = new System.Windows.Forms.ComboBox();
            this.adbTempAlarmDelayL2 = new LanroVel.Controls.AlarmDelayBoxHms();
            this.chkHumiAlarmH1 = new System.Windows.Forms.CheckBox();
            this.txtHumiAlarmValueH1 = new System.Windows.Forms.TextBox();
            this.cbxHumiAlarmH1 = new System.Windows.Forms.ComboBox();
            this.adbHumiAlarmDelayH1 = new LanroVel.Controls.AlarmDelayBoxHms();
            this.chkHumiAlarmL1 = new System.Windows.Forms.CheckBox();
            this.txtHumiAlarmValueL1 = new System.Windows.Forms.TextBox();
            this.cbxHumiAlarmL1 = new System.Windows.Forms.ComboBox();
            this.adbHumiAlarmDelayL1 = new LanroVel.Controls.AlarmDelayBoxHms();
            this.panelBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptcBase)).BeginInit();
            this.sptcBase.Panel1.SuspendLayout();
            this.sptcBase.Panel2.SuspendLayout();
            this.sptcBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcPar)).BeginInit();
            this.spcPar.Panel1.SuspendLayout();
            this.spcPar.Panel2.SuspendLayout();
            this.spcPar.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbDevice.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbOperate.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.gbRecord.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.gbOther.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.pnlDeviceName.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tlpAlarm.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBase
            // 
            this.panelBase.Controls.Add(this.sptcBase);
            this.panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBase.Location = new System.Drawing.Point(0, 0);
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new System.Drawing.Size(784, 660);
            this.panelBase.TabIndex = 0;
            // 
            // sptcBase
            // 
            this.sptcBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptcBase.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sptcBase.IsSplitterFixed = true;
            this.sptcBase.Location = new System.Drawing.Point(0, 0);
            this.sptcBase.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sptcBase.Panel1.Controls.Add(this.spcPar);
            this.sptcBase.Panel2.Controls.Add(this.lbCycle);
            this.sptcBase.Panel2.Controls.Add(this.button1);
            this.sptcBase.Panel2.Controls.Add(this.btnExport);
            this.sptcBase.Panel2.Controls.Add(this.btnSave);
            this.sptcBase.Name = "sptcBase";
            this.sptcBase.Size = new System.Drawing.Size(784, 660);
            this.sptcBase.SplitterDistance = 615;
            this.sptcBase.TabIndex = 1;
            // 
            // spcPar
            // 
            this.spcPar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcPar.Location = new System.Drawing.Point(0, 0);
            this.spcPar.Panel1.AutoScroll = true;
            this.spcPar.Panel1.Controls.Add(this.tableLayoutPanel2);
            this.spcPar.Panel2.AutoScroll = true;
            this.spcPar.Panel2.Controls.Add(this.tlpAlarm);
            this.spcPar.Name = "spcPar";
            this.spcPar.Size = new System.Drawing.Size(784, 615);
            this.spcPar.SplitterDistance = 350;
            this.spcPar.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 28);
            this.btnSave.Text = "保存参数";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.TabIndex = 3;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(128, 7);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(110, 28);
            this.btnExport.Text = "导出模板";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.TabIndex = 4;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(244, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 28);
            this.button1.Text = "插入模板";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.TabIndex = 5;
            // 
            // lbCycle
            // 
            this.lbCycle.AutoSize = true;
            this.lbCycle.Location = new System.Drawing.Point(370, 15);
            this.lbCycle.Name = "lbCycle";
            this.lbCycle.Size = new System.Drawing.Size(0, 12);
            this.lbCycle.TabIndex = 6;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.gbDevice, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.gbOperate, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.gbRecord, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.gbOther, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 406F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 406F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 406F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 406F));
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Size = new System.Drawing.Size(333, 1624);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // gbDevice
            // 
            this.gbDevice.Controls.Add(this.tableLayoutPanel3);
            this.gbDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDevice.Name = "gbDevice";
            this.gbDevice.Size = new System.Drawing.Size(327, 400);
            this.gbDevice.TabStop = false;
            this.gbDevice.Text = "设备信息";
            this.gbDevice.SizeChanged += new System.EventHandler(this.GroupBox_SizeChanged);
            this.gbDevice.TabIndex = 8;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lboxSerialId, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.pnlDeviceName, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lboxTravelId, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lcbxProbeMode, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.lableProcessBar1, 0, 5);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Size = new System.Drawing.Size(321, 380);
            this.tableLayoutPanel3.TabIndex = 9;
            // 
            // gbOperate
            // 
            this.gbOperate.Controls.Add(this.tableLayoutPanel4);
            this.gbOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOperate.Name = "gbOperate";
            this.gbOperate.Size = new System.Drawing.Size(327, 400);
            this.gbOperate.TabStop = false;
            this.gbOperate.Text = "操作设置";
            this.gbOperate.SizeChanged += new System.EventHandler(this.GroupBox_SizeChanged);
            this.gbOperate.TabIndex = 10;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.lcbxStartMode, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.lcbxPauseAllow, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.panel8, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.lcbxKeyTone, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.lcbxAlarmTone, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.lcbxAlarmToneInterval, 0, 7);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel4.RowCount = 8;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Size = new System.Drawing.Size(321, 380);
            this.tableLayoutPanel4.TabIndex = 11;
            // 
            // gbRecord
            // 
            this.gbRecord.Controls.Add(this.tableLayoutPanel5);
            this.gbRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRecord.Name = "gbRecord";
            this.gbRecord.Size = new System.Drawing.Size(327, 400);
            this.gbRecord.TabStop = false;
            this.gbRecord.Text = "记录设置";
            this.gbRecord.SizeChanged += new System.EventHandler(this.GroupBox_SizeChanged);
            this.gbRecord.TabIndex = 12;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lcbxAllowCycle, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.lcbxRepeatedly, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.lcbxTempUnit, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.ludRegulateSensor1, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.ludRegulateSensor2, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.lcbxIllumination, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.lcbxShortended, 0, 7);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel5.RowCount = 8;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.Size = new System.Drawing.Size(321, 380);
            this.tableLayoutPanel5.TabIndex = 13;
            // 
            // gbOther
            // 
            this.gbOther.Controls.Add(this.tableLayoutPanel6);
            this.gbOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOther.Name = "gbOther";
            this.gbOther.Size = new System.Drawing.Size(327, 400);
            this.gbOther.TabStop = false;
            this.gbOther.Text = "其他设置";
            this.gbOther.SizeChanged += new System.EventHandler(this.GroupBox_SizeChanged);
            this.gbOther.TabIndex = 14;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.lcbxTimeZone, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.lcbxLanguage, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.lcbxTemporaryPdf, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.panel7, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.lcbxDisplayTime, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.lcbxLight, 0, 5);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel6.RowCount = 6;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.Size = new System.Drawing.Size(321, 380);
            this.tableLayoutPanel6.TabIndex = 15;
            // 
            // lboxSerialId
            // 
            this.lboxSerialId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lboxSerialId.Caption = "序列号";
            this.lboxSerialId.Location = new System.Drawing.Point(3, 0);
            this.lboxSerialId.Name = "lboxSerialId";
            this.lboxSerialId.Size = new System.Drawing.Size(315, 23);
            this.lboxSerialId.TabIndex = 16;
            // 
            // lboxTravelId
            // 
            this.lboxTravelId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lboxTravelId.Caption = "行程编码";
            this.lboxTravelId.Location = new System.Drawing.Point(3, 0);
            this.lboxTravelId.Name = "lboxTravelId";
            this.lboxTravelId.Size = new System.Drawing.Size(315, 23);
            this.lboxTravelId.TabIndex = 17;
            // 
            // lcbxProbeMode
            // 
            this.lcbxProbeMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxProbeMode.Caption = "传感器类型";
            this.lcbxProbeMode.Location = new System.Drawing.Point(3, 0);
            this.lcbxProbeMode.Name = "lcbxProbeMode";
            this.lcbxProbeMode.Size = new System.Drawing.Size(315, 23);
            this.lcbxProbeMode.TabIndex = 18;
            // 
            // lableProcessBar1
            // 
            this.lableProcessBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lableProcessBar1.Caption = "设备电量";
            this.lableProcessBar1.Location = new System.Drawing.Point(3, 0);
            this.lableProcessBar1.Name = "lableProcessBar1";
            this.lableProcessBar1.Size = new System.Drawing.Size(315, 23);
            this.lableProcessBar1.TabIndex = 19;
            // 
            // lcbxStartMode
            // 
            this.lcbxStartMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxStartMode.Caption = "启动模式";
            this.lcbxStartMode.Location = new System.Drawing.Point(3, 0);
            this.lcbxStartMode.Name = "lcbxStartMode";
            this.lcbxStartMode.Size = new System.Drawing.Size(315, 23);
            this.lcbxStartMode.TabIndex = 20;
            // 
            // lcbxPauseAllow
            // 
            this.lcbxPauseAllow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxPauseAllow.Caption = "允许暂停";
            this.lcbxPauseAllow.Location = new System.Drawing.Point(3, 0);
            this.lcbxPauseAllow.Name = "lcbxPauseAllow";
            this.lcbxPauseAllow.Size = new System.Drawing.Size(315, 23);
            this.lcbxPauseAllow.TabIndex = 21;
            // 
            // lcbxKeyTone
            // 
            this.lcbxKeyTone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxKeyTone.Caption = "按键提示音";
            this.lcbxKeyTone.Location = new System.Drawing.Point(3, 0);
            this.lcbxKeyTone.Name = "lcbxKeyTone";
            this.lcbxKeyTone.Size = new System.Drawing.Size(315, 23);
            this.lcbxKeyTone.TabIndex = 22;
            // 
            // lcbxAlarmTone
            // 
            this.lcbxAlarmTone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxAlarmTone.Caption = "声音报警";
            this.lcbxAlarmTone.Location = new System.Drawing.Point(3, 0);
            this.lcbxAlarmTone.Name = "lcbxAlarmTone";
            this.lcbxAlarmTone.Size = new System.Drawing.Size(315, 23);
            this.lcbxAlarmTone.TabIndex = 23;
            // 
            // lcbxAlarmToneInterval
            // 
            this.lcbxAlarmToneInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxAlarmToneInterval.Caption = "声音报警间隔";
            this.lcbxAlarmToneInterval.Location = new System.Drawing.Point(3, 0);
            this.lcbxAlarmToneInterval.Name = "lcbxAlarmToneInterval";
            this.lcbxAlarmToneInterval.Size = new System.Drawing.Size(315, 23);
            this.lcbxAlarmToneInterval.TabIndex = 24;
            // 
            // lcbxAllowCycle
            // 
            this.lcbxAllowCycle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxAllowCycle.Caption = "循环存储";
            this.lcbxAllowCycle.Location = new System.Drawing.Point(3, 0);
            this.lcbxAllowCycle.Name = "lcbxAllowCycle";
            this.lcbxAllowCycle.Size = new System.Drawing.Size(315, 23);
            this.lcbxAllowCycle.TabIndex = 25;
            // 
            // lcbxRepeatedly
            // 
            this.lcbxRepeatedly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxRepeatedly.Caption = "多重启动";
            this.lcbxRepeatedly.Location = new System.Drawing.Point(3, 0);
            this.lcbxRepeatedly.Name = "lcbxRepeatedly";
            this.lcbxRepeatedly.Size = new System.Drawing.Size(315, 23);
            this.lcbxRepeatedly.TabIndex = 26;
            // 
            // lcbxTempUnit
            // 
            this.lcbxTempUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxTempUnit.Caption = "温度单位";
            this.lcbxTempUnit.Location = new System.Drawing.Point(3, 0);
            this.lcbxTempUnit.Name = "lcbxTempUnit";
            this.lcbxTempUnit.Size = new System.Drawing.Size(315, 23);
            this.lcbxTempUnit.TabIndex = 27;
            // 
            // ludRegulateSensor1
            // 
            this.ludRegulateSensor1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ludRegulateSensor1.Caption = "校正 (温度)";
            this.ludRegulateSensor1.Location = new System.Drawing.Point(3, 0);
            this.ludRegulateSensor1.Name = "ludRegulateSensor1";
            this.ludRegulateSensor1.Size = new System.Drawing.Size(315, 23);
            this.ludRegulateSensor1.TabIndex = 28;
            // 
            // ludRegulateSensor2
            // 
            this.ludRegulateSensor2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ludRegulateSensor2.Caption = "校正 (湿度)";
            this.ludRegulateSensor2.Location = new System.Drawing.Point(3, 0);
            this.ludRegulateSensor2.Name = "ludRegulateSensor2";
            this.ludRegulateSensor2.Size = new System.Drawing.Size(315, 23);
            this.ludRegulateSensor2.TabIndex = 29;
            // 
            // lcbxIllumination
            // 
            this.lcbxIllumination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxIllumination.Caption = "光传感器";
            this.lcbxIllumination.Location = new System.Drawing.Point(3, 0);
            this.lcbxIllumination.Name = "lcbxIllumination";
            this.lcbxIllumination.Size = new System.Drawing.Size(315, 23);
            this.lcbxIllumination.TabIndex = 30;
            // 
            // lcbxShortended
            // 
            this.lcbxShortended.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxShortended.Caption = "超限后间隔缩短";
            this.lcbxShortended.Location = new System.Drawing.Point(3, 0);
            this.lcbxShortended.Name = "lcbxShortended";
            this.lcbxShortended.Size = new System.Drawing.Size(315, 23);
            this.lcbxShortended.TabIndex = 31;
            // 
            // lcbxTimeZone
            // 
            this.lcbxTimeZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxTimeZone.Caption = "时区";
            this.lcbxTimeZone.Location = new System.Drawing.Point(3, 0);
            this.lcbxTimeZone.Name = "lcbxTimeZone";
            this.lcbxTimeZone.Size = new System.Drawing.Size(315, 23);
            this.lcbxTimeZone.TabIndex = 32;
            // 
            // lcbxLanguage
            // 
            this.lcbxLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxLanguage.Caption = "PDF 语言";
            this.lcbxLanguage.Location = new System.Drawing.Point(3, 0);
            this.lcbxLanguage.Name = "lcbxLanguage";
            this.lcbxLanguage.Size = new System.Drawing.Size(315, 23);
            this.lcbxLanguage.TabIndex = 33;
            // 
            // lcbxTemporaryPdf
            // 
            this.lcbxTemporaryPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxTemporaryPdf.Caption = "临时 PDF";
            this.lcbxTemporaryPdf.Location = new System.Drawing.Point(3, 0);
            this.lcbxTemporaryPdf.Name = "lcbxTemporaryPdf";
            this.lcbxTemporaryPdf.Size = new System.Drawing.Size(315, 23);
            this.lcbxTemporaryPdf.TabIndex = 34;
            // 
            // lcbxDisplayTime
            // 
            this.lcbxDisplayTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxDisplayTime.Caption = "屏幕显示时间";
            this.lcbxDisplayTime.Location = new System.Drawing.Point(3, 0);
            this.lcbxDisplayTime.Name = "lcbxDisplayTime";
            this.lcbxDisplayTime.Size = new System.Drawing.Size(315, 23);
            this.lcbxDisplayTime.TabIndex = 35;
            // 
            // lcbxLight
            // 
            this.lcbxLight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcbxLight.Caption = "背光灯";
            this.lcbxLight.Location = new System.Drawing.Point(3, 0);
            this.lcbxLight.Name = "lcbxLight";
            this.lcbxLight.Size = new System.Drawing.Size(315, 23);
            this.lcbxLight.TabIndex = 36;
            // 
            // pnlDeviceName
            // 
            this.pnlDeviceName.Controls.Add(this.txtDeviceName);
            this.pnlDeviceName.Controls.Add(this.lbDeviceName);
            this.pnlDeviceName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDeviceName.Location = new System.Drawing.Point(3, 0);
            this.pnlDeviceName.Name = "pnlDeviceName";
            this.pnlDeviceName.Size = new System.Drawing.Size(315, 23);
            this.pnlDeviceName.TabIndex = 37;
            // 
            // lbDeviceName
            // 
            this.lbDeviceName.AutoEllipsis = true;
            this.lbDeviceName.Location = new System.Drawing.Point(0, 4);
            this.lbDeviceName.Name = "lbDeviceName";
            this.lbDeviceName.Size = new System.Drawing.Size(150, 15);
            this.lbDeviceName.Text = "设备名称";
            this.lbDeviceName.TabIndex = 38;
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeviceName.TextChanged += new System.EventHandler(this.txtDeviceName_TextChanged);
            this.txtDeviceName.Location = new System.Drawing.Point(153, 0);
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new System.Drawing.Size(162, 21);
            this.txtDeviceName.TabIndex = 39;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtTravelDesc);
            this.panel2.Controls.Add(this.lblTravelDesc);
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Location = new System.Drawing.Point(3, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(315, 23);
            this.panel2.TabIndex = 40;
            // 
            // lblTravelDesc
            // 
            this.lblTravelDesc.AutoEllipsis = true;
            this.lblTravelDesc.Location = new System.Drawing.Point(0, 4);
            this.lblTravelDesc.Name = "lblTravelDesc";
            this.lblTravelDesc.Size = new System.Drawing.Size(150, 15);
            this.lblTravelDesc.Text = "行程描述";
            this.lblTravelDesc.TabIndex = 41;
            // 
            // txtTravelDesc
            // 
            this.txtTravelDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTravelDesc.MaxLength = 100;
            this.txtTravelDesc.Location = new System.Drawing.Point(153, 0);
            this.txtTravelDesc.Name = "txtTravelDesc";
            this.txtTravelDesc.Size = new System.Drawing.Size(162, 21);
            this.txtTravelDesc.TabIndex = 42;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dtpTimingStart);
            this.panel3.Controls.Add(this.lblStartTime);
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Location = new System.Drawing.Point(3, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(315, 23);
            this.panel3.TabIndex = 43;
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoEllipsis = true;
            this.lblStartTime.Location = new System.Drawing.Point(0, 4);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(150, 15);
            this.lblStartTime.Text = "启动时间";
            this.lblStartTime.TabIndex = 44;
            // 
            // dtpTimingStart
            // 
            this.dtpTimingStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpTimingStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimingStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpTimingStart.Location = new System.Drawing.Point(153, 0);
            this.dtpTimingStart.Name = "dtpTimingStart";
            this.dtpTimingStart.Size = new System.Drawing.Size(162, 21);
            this.dtpTimingStart.TabIndex = 45;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dtpStartDelay);
            this.panel4.Controls.Add(this.lblStartDelay);
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Location = new System.Drawing.Point(3, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(315, 23);
            this.panel4.TabIndex = 46;
            // 
            // lblStartDelay
            // 
            this.lblStartDelay.AutoEllipsis = true;
            this.lblStartDelay.Location = new System.Drawing.Point(0, 4);
            this.lblStartDelay.Name = "lblStartDelay";
            this.lblStartDelay.Size = new System.Drawing.Size(150, 15);
            this.lblStartDelay.Text = "启动延时 (HH:MM)";
            this.lblStartDelay.TabIndex = 47;
            // 
            // dtpStartDelay
            // 
            this.dtpStartDelay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpStartDelay.CustomFormat = "HH:mm";
            this.dtpStartDelay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDelay.ShowUpDown = true;
            this.dtpStartDelay.Location = new System.Drawing.Point(153, 0);
            this.dtpStartDelay.Name = "dtpStartDelay";
            this.dtpStartDelay.Size = new System.Drawing.Size(162, 21);
            this.dtpStartDelay.TabIndex = 48;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.chkStopBySoftware);
            this.panel8.Controls.Add(this.chkStopByButton);
            this.panel8.Controls.Add(this.label5);
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel8.Location = new System.Drawing.Point(3, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(315, 23);
            this.panel8.TabIndex = 49;
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.Location = new System.Drawing.Point(0, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 15);
            this.label5.Text = "停止模式";
            this.label5.TabIndex = 50;
            // 
            // chkStopByButton
            // 
            this.chkStopByButton.Location = new System.Drawing.Point(103, 2);
            this.chkStopByButton.Name = "chkStopByButton";
            this.chkStopByButton.Size = new System.Drawing.Size(100, 18);
            this.chkStopByButton.Text = "按键停止";
            this.chkStopByButton.UseVisualStyleBackColor = true;
            this.chkStopByButton.TabIndex = 51;
            // 
            // chkStopBySoftware
            // 
            this.chkStopBySoftware.Location = new System.Drawing.Point(208, 2);
            this.chkStopBySoftware.Name = "chkStopBySoftware";
            this.chkStopBySoftware.Size = new System.Drawing.Size(100, 18);
            this.chkStopBySoftware.Text = "软件停止";
            this.chkStopBySoftware.UseVisualStyleBackColor = true;
            this.chkStopBySoftware.TabIndex = 52;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbCycel);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cbxCycle);
            this.panel1.Controls.Add(this.rbtnCycle);
            this.panel1.Controls.Add(this.intervalHMS1);
            this.panel1.Controls.Add(this.rbtnInterval);
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(315, 46);
            this.panel1.TabIndex = 53;
            // 
            // rbtnInterval
            // 
            this.rbtnInterval.Checked = true;
            this.rbtnInterval.Location = new System.Drawing.Point(3, 2);
            this.rbtnInterval.Name = "rbtnInterval";
            this.rbtnInterval.Size = new System.Drawing.Size(150, 18);
            this.rbtnInterval.TabStop = true;
            this.rbtnInterval.Text = "记录间隔";
            this.rbtnInterval.UseVisualStyleBackColor = true;
            this.rbtnInterval.TabIndex = 54;
            // 
            // intervalHMS1
            // 
            this.intervalHMS1.Location = new System.Drawing.Point(0, 22);
            this.intervalHMS1.Name = "intervalHMS1";
            this.intervalHMS1.Size = new System.Drawing.Size(167, 23);
            this.intervalHMS1.TabIndex = 55;
            // 
            // rbtnCycle
            // 
            this.rbtnCycle.Location = new System.Drawing.Point(210, 2);
            this.rbtnCycle.Name = "rbtnCycle";
            this.rbtnCycle.Size = new System.Drawing.Size(100, 18);
            this.rbtnCycle.Text = "记录周期";
            this.rbtnCycle.UseVisualStyleBackColor = true;
            this.rbtnCycle.TabIndex = 56;
            // 
            // cbxCycle
            // 
            this.cbxCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCycle.FormattingEnabled = true;
            this.cbxCycle.Location = new System.Drawing.Point(210, 22);
            this.cbxCycle.Name = "cbxCycle";
            this.cbxCycle.Size = new System.Drawing.Size(60, 20);
            this.cbxCycle.Visible = false;
            this.cbxCycle.TabIndex = 57;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(275, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.Text = "天";
            this.label2.Visible = false;
            this.label2.TabIndex = 58;
            // 
            // lbCycel
            // 
            this.lbCycel.AutoSize = true;
            this.lbCycel.Location = new System.Drawing.Point(210, 26);
            this.lbCycel.Name = "lbCycel";
            this.lbCycel.Size = new System.Drawing.Size(0, 12);
            this.lbCycel.TabIndex = 59;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lbCSV);
            this.panel7.Controls.Add(this.chkCSV);
            this.panel7.Controls.Add(this.txtPassword);
            this.panel7.Controls.Add(this.lblPassword);
            this.panel7.Controls.Add(this.chkPassword);
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.Location = new System.Drawing.Point(3, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(315, 46);
            this.panel7.TabIndex = 60;
            // 
            // chkPassword
            // 
            this.chkPassword.Location = new System.Drawing.Point(3, 2);
            this.chkPassword.Name = "chkPassword";
            this.chkPassword.Size = new System.Drawing.Size(18, 18);
            this.chkPassword.UseVisualStyleBackColor = true;
            this.chkPassword.TabIndex = 61;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoEllipsis = true;
            this.lblPassword.Location = new System.Drawing.Point(22, 4);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(130, 15);
            this.lblPassword.Text = "设置密码";
            this.lblPassword.TabIndex = 62;
            // 
            // txtPassword
            // 
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new System.Drawing.Point(52, 23);
            this.txtPassword.MaxLength = 6;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(100, 21);
            this.txtPassword.Click += new System.EventHandler(this.txtPassword_Click);
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            this.txtPassword.TabIndex = 63;
            // 
            // chkCSV
            // 
            this.chkCSV.Location = new System.Drawing.Point(160, 2);
            this.chkCSV.Name = "chkCSV";
            this.chkCSV.Size = new System.Drawing.Size(18, 18);
            this.chkCSV.UseVisualStyleBackColor = true;
            this.chkCSV.TabIndex = 64;
            // 
            // lbCSV
            // 
            this.lbCSV.AutoSize = true;
            this.lbCSV.Location = new System.Drawing.Point(179, 4);
            this.lbCSV.Name = "lbCSV";
            this.lbCSV.Size = new System.Drawing.Size(23, 12);
            this.lbCSV.Text = "CSV";
            this.lbCSV.TabIndex = 65;
            // 
            // tlpAlarm
            // 
            this.tlpAlarm.ColumnCount = 4;
            this.tlpAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 195F));
            this.tlpAlarm.Controls.Add(this.rdbNoAlarm, 0, 0);
            this.tlpAlarm.Controls.Add(this.rdbSinglAlarm, 1, 0);
            this.tlpAlarm.Controls.Add(this.rdbMultipleAlarm, 3, 0);
            this.tlpAlarm.Controls.Add(this.label9, 0, 1);
            this.tlpAlarm.Controls.Add(this.lbAlarmValue, 1, 1);
            this.tlpAlarm.Controls.Add(this.label7, 2, 1);
            this.tlpAlarm.Controls.Add(this.label6, 3, 1);
            this.tlpAlarm.Controls.Add(this.chkTempAlarmH3, 0, 2);
            this.tlpAlarm.Controls.Add(this.txtTempAlarmValueH3, 1, 2);
            this.tlpAlarm.Controls.Add(this.cbxTempAlarmH3, 2, 2);
            this.tlpAlarm.Controls.Add(this.adbTempAlarmDelayH3, 3, 2);
            this.tlpAlarm.Controls.Add(this.chkTempAlarmH2, 0, 3);
            this.tlpAlarm.Controls.Add(this.txtTempAlarmValueH2, 1, 3);
            this.tlpAlarm.Controls.Add(this.cbxTempAlarmH2, 2, 3);
            this.tlpAlarm.Controls.Add(this.adbTempAlarmDelayH2, 3, 3);
            this.tlpAlarm.Controls.Add(this.chkTempAlarmH1, 0, 4);
            this.tlpAlarm.Controls.Add(this.txtTempAlarmValueH1, 1, 4);
            this.tlpAlarm.Controls.Add(this.cbxTempAlarmH1, 2, 4);
            this.tlpAlarm.Controls.Add(this.adbTempAlarmDelayH1, 3, 4);
            this.tlpAlarm.Controls.Add(this.chkTempAlarmL1, 0, 5);
            this.tlpAlarm.Controls.Add(this.txtTempAlarmValueL1, 1, 5);
            this.tlpAlarm.Controls.Add(this.cbxTempAlarmL1, 2, 5);
            this.tlpAlarm.Controls.Add(this.adbTempAlarmDelayL1, 3, 5);
            this.tlpAlarm.Controls.Add(this.chkTempAlarmL2, 0, 6);
            this.tlpAlarm.Controls.Add(this.txtTempAlarmValueL2, 1, 6);
            this.tlpAlarm.Controls.Add(this.cbxTempAlarmL2, 2, 6);
            this.tlpAlarm.Controls.Add(this.adbTempAlarmDelayL2, 3, 6);
            this.tlpAlarm.Controls.Add(this.chkHumiAlarmH1, 0, 7);
            this.tlpAlarm.Controls.Add(this.txtHumiAlarmValueH1, 1, 7);
            this.tlpAlarm.Controls.Add(this.cbxHumiAlarmH1, 2, 7);
            this.tlpAlarm.Controls.Add(this.adbHumiAlarmDelayH1, 3, 7);
            this.tlpAlarm.Controls.Add(this.chkHumiAlarmL1, 0, 8);
            this.tlpAlarm.Controls.Add(this.txtHumiAlarmValueL1, 1, 8);
            this.tlpAlarm.Controls.Add(this.cbxHumiAlarmL1, 2, 8);
            this.tlpAlarm.Controls.Add(this.adbHumiAlarmDelayL1, 3, 8);
            this.tlpAlarm.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpAlarm.Location = new System.Drawing.Point(0, 0);
            this.tlpAlarm.RowCount = 9;
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpAlarm.SetColumnSpan(this.rdbSinglAlarm, 2);
            this.tlpAlarm.Name = "tlpAlarm";
            this.tlpAlarm.Size = new System.Drawing.Size(430, 288);
            this.tlpAlarm.TabIndex = 66;
            // 
            // rdbNoAlarm
            // 
            this.rdbNoAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbNoAlarm.Name = "rdbNoAlarm";
            this.rdbNoAlarm.Size = new System.Drawing.Size(120, 18);
            this.rdbNoAlarm.Text = "无报警";
            this.rdbNoAlarm.UseVisualStyleBackColor = true;
            this.rdbNoAlarm.TabIndex = 67;
            // 
            // rdbSinglAlarm
            // 
            this.rdbSinglAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbSinglAlarm.Name = "rdbSinglAlarm";
            this.rdbSinglAlarm.Size = new System.Drawing.Size(120, 18);
            this.rdbSinglAlarm.Text = "单报警";
            this.rdbSinglAlarm.UseVisualStyleBackColor = true;
            this.rdbSinglAlarm.TabIndex = 68;
            // 
            // rdbMultipleAlarm
            // 
            this.rdbMultipleAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbMultipleAlarm.Name = "rdbMultipleAlarm";
            this.rdbMultipleAlarm.Size = new System.Drawing.Size(120, 18);
            this.rdbMultipleAlarm.Text = "多重报警";
            this.rdbMultipleAlarm.UseVisualStyleBackColor = true;
            this.rdbMultipleAlarm.TabIndex = 69;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.Text = "报警";
            this.label9.TabIndex = 70;
            // 
            // lbAlarmValue
            // 
            this.lbAlarmValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbAlarmValue.AutoSize = true;
            this.lbAlarmValue.Name = "lbAlarmValue";
            this.lbAlarmValue.Size = new System.Drawing.Size(29, 12);
            this.lbAlarmValue.Text = "报警阈值";
            this.lbAlarmValue.TabIndex = 71;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.Text = "报警类型";
            this.label7.TabIndex = 72;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.Text = "报警延时";
            this.label6.TabIndex = 73;
            // 
            // chkTempAlarmH3
            // 
            this.chkTempAlarmH3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTempAlarmH3.Name = "chkTempAlarmH3";
            this.chkTempAlarmH3.Size = new System.Drawing.Size(97, 18);
            this.chkTempAlarmH3.Text = "高于3:(温度)";
            this.chkTempAlarmH3.UseVisualStyleBackColor = true;
            this.chkTempAlarmH3.TabIndex = 74;
            // 
            // txtTempAlarmValueH3
            // 
            this.txtTempAlarmValueH3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempAlarmValueH3.Enabled = false;
            this.txtTempAlarmValueH3.Name = "txtTempAlarmValueH3";
            this.txtTempAlarmValueH3.Size = new System.Drawing.Size(49, 21);
            this.txtTempAlarmValueH3.TabIndex = 75;
            // 
            // cbxTempAlarmH3
            // 
            this.cbxTempAlarmH3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTempAlarmH3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempAlarmH3.Enabled = false;
            this.cbxTempAlarmH3.FormattingEnabled = true;
            this.cbxTempAlarmH3.Name = "cbxTempAlarmH3";
            this.cbxTempAlarmH3.Size = new System.Drawing.Size(74, 20);
            this.cbxTempAlarmH3.TabIndex = 76;
            // 
            // adbTempAlarmDelayH3
            // 
            this.adbTempAlarmDelayH3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.adbTempAlarmDelayH3.Enabled = false;
            this.adbTempAlarmDelayH3.Name = "adbTempAlarmDelayH3";
            this.adbTempAlarmDelayH3.Size = new System.Drawing.Size(189, 20);
            this.adbTempAlarmDelayH3.TabIndex = 77;
            // 
            // chkTempAlarmH2
            // 
            this.chkTempAlarmH2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTempAlarmH2.Name = "chkTempAlarmH2";
            this.chkTempAlarmH2.Size = new System.Drawing.Size(97, 18);
            this.chkTempAlarmH2.Text = "高于2:(温度)";
            this.chkTempAlarmH2.UseVisualStyleBackColor = true;
            this.chkTempAlarmH2.TabIndex = 78;
            // 
            // txtTempAlarmValueH2
            // 
            this.txtTempAlarmValueH2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempAlarmValueH2.Enabled = false;
            this.txtTempAlarmValueH2.Name = "txtTempAlarmValueH2";
            this.txtTempAlarmValueH2.Size = new System.Drawing.Size(49, 21);
            this.txtTempAlarmValueH2.TabIndex = 79;
            // 
            // cbxTempAlarmH2
            // 
            this.cbxTempAlarmH2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTempAlarmH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempAlarmH2.Enabled = false;
            this.cbxTempAlarmH2.FormattingEnabled = true;
            this.cbxTempAlarmH2.Name = "cbxTempAlarmH2";
            this.cbxTempAlarmH2.Size = new System.Drawing.Size(74, 20);
            this.cbxTempAlarmH2.TabIndex = 80;
            // 
            // adbTempAlarmDelayH2
            // 
            this.adbTempAlarmDelayH2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.adbTempAlarmDelayH2.Enabled = false;
            this.adbTempAlarmDelayH2.Name = "adbTempAlarmDelayH2";
            this.adbTempAlarmDelayH2.Size = new System.Drawing.Size(189, 20);
            this.adbTempAlarmDelayH2.TabIndex = 81;
            // 
            // chkTempAlarmH1
            // 
            this.chkTempAlarmH1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTempAlarmH1.Name = "chkTempAlarmH1";
            this.chkTempAlarmH1.Size = new System.Drawing.Size(97, 18);
            this.chkTempAlarmH1.Text = "高于1:(温度)";
            this.chkTempAlarmH1.UseVisualStyleBackColor = true;
            this.chkTempAlarmH1.TabIndex = 82;
            // 
            // txtTempAlarmValueH1
            // 
            this.txtTempAlarmValueH1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempAlarmValueH1.Enabled = false;
            this.txtTempAlarmValueH1.Name = "txtTempAlarmValueH1";
            this.txtTempAlarmValueH1.Size = new System.Drawing.Size(49, 21);
            this.txtTempAlarmValueH1.TabIndex = 83;
            // 
            // cbxTempAlarmH1
            // 
            this.cbxTempAlarmH1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTempAlarmH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempAlarmH1.Enabled = false;
            this.cbxTempAlarmH1.FormattingEnabled = true;
            this.cbxTempAlarmH1.Name = "cbxTempAlarmH1";
            this.cbxTempAlarmH1.Size = new System.Drawing.Size(74, 20);
            this.cbxTempAlarmH1.TabIndex = 84;
            // 
            // adbTempAlarmDelayH1
            // 
            this.adbTempAlarmDelayH1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.adbTempAlarmDelayH1.Enabled = false;
            this.adbTempAlarmDelayH1.Name = "adbTempAlarmDelayH1";
            this.adbTempAlarmDelayH1.Size = new System.Drawing.Size(189, 20);
            this.adbTempAlarmDelayH1.TabIndex = 85;
            // 
            // chkTempAlarmL1
            // 
            this.chkTempAlarmL1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTempAlarmL1.Name = "chkTempAlarmL1";
            this.chkTempAlarmL1.Size = new System.Drawing.Size(97, 18);
            this.chkTempAlarmL1.Text = "低于1:(温度)";
            this.chkTempAlarmL1.UseVisualStyleBackColor = true;
            this.chkTempAlarmL1.TabIndex = 86;
            // 
            // txtTempAlarmValueL1
            // 
            this.txtTempAlarmValueL1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempAlarmValueL1.Enabled = false;
            this.txtTempAlarmValueL1.Name = "txtTempAlarmValueL1";
            this.txtTempAlarmValueL1.Size = new System.Drawing.Size(49, 21);
            this.txtTempAlarmValueL1.TabIndex = 87;
            // 
            // cbxTempAlarmL1
            // 
            this.cbxTempAlarmL1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTempAlarmL1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempAlarmL1.Enabled = false;
            this.cbxTempAlarmL1.FormattingEnabled = true;
            this.cbxTempAlarmL1.Name = "cbxTempAlarmL1";
            this.cbxTempAlarmL1.Size = new System.Drawing.Size(74, 20);
            this.cbxTempAlarmL1.TabIndex = 88;
            // 
            // adbTempAlarmDelayL1
            // 
            this.adbTempAlarmDelayL1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.adbTempAlarmDelayL1.Enabled = false;
            this.adbTempAlarmDelayL1.Name = "adbTempAlarmDelayL1";
            this.adbTempAlarmDelayL1.Size = new System.Drawing.Size(189, 20);
            this.adbTempAlarmDelayL1.TabIndex = 89;
            // 
            // chkTempAlarmL2
            // 
            this.chkTempAlarmL2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTempAlarmL2.Name = "chkTempAlarmL2";
            this.chkTempAlarmL2.Size = new System.Drawing.Size(97, 18);
            this.chkTempAlarmL2.Text = "低于2:(温度)";
            this.chkTempAlarmL2.UseVisualStyleBackColor = true;
            this.chkTempAlarmL2.TabIndex = 90;
            // 
            // txtTempAlarmValueL2
            // 
            this.txtTempAlarmValueL2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempAlarmValueL2.Enabled = false;
            this.txtTempAlarmValueL2.Name = "txtTempAlarmValueL2";
            this.txtTempAlarmValueL2.Size = new System.Drawing.Size(49, 21);
            this.txtTempAlarmValueL2.TabIndex = 91;
            // 
            // cbxTempAlarmL2
            // 
            this.cbxTempAlarmL2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTempAlarmL2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempAlarmL2.Enabled = false;
            this.cbxTempAlarmL2.FormattingEnabled = true;
            this.cbxTempAlarmL2.Name = "cbxTempAlarmL2";
            this.cbxTempAlarmL2.Size = new System.Drawing.Size(74, 20);
            this.cbxTempAlarmL2.TabIndex = 92;
            // 
            // adbTempAlarmDelayL2
            // 
            this.adbTempAlarmDelayL2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.adbTempAlarmDelayL2.Enabled = false;
            this.adbTempAlarmDelayL2.Name = "adbTempAlarmDelayL2";
            this.adbTempAlarmDelayL2.Size = new System.Drawing.Size(189, 20);
            this.adbTempAlarmDelayL2.TabIndex = 93;
            // 
            // chkHumiAlarmH1
            // 
            this.chkHumiAlarmH1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkHumiAlarmH1.Name = "chkHumiAlarmH1";
            this.chkHumiAlarmH1.Size = new System.Drawing.Size(97, 18);
            this.chkHumiAlarmH1.Text = "高于1:(湿度)";
            this.chkHumiAlarmH1.UseVisualStyleBackColor = true;
            this.chkHumiAlarmH1.TabIndex = 94;
            // 
            // txtHumiAlarmValueH1
            // 
            this.txtHumiAlarmValueH1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHumiAlarmValueH1.Enabled = false;
            this.txtHumiAlarmValueH1.Name = "txtHumiAlarmValueH1";
            this.txtHumiAlarmValueH1.Size = new System.Drawing.Size(49, 21);
            this.txtHumiAlarmValueH1.TabIndex = 95;
            // 
            // cbxHumiAlarmH1
            // 
            this.cbxHumiAlarmH1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxHumiAlarmH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHumiAlarmH1.Enabled = false;
            this.cbxHumiAlarmH1.FormattingEnabled = true;
            this.cbxHumiAlarmH1.Name = "cbxHumiAlarmH1";
            this.cbxHumiAlarmH1.Size = new System.Drawing.Size(74, 20);
            this.cbxHumiAlarmH1.TabIndex = 96;
            // 
            // adbHumiAlarmDelayH1
            // 
            this.adbHumiAlarmDelayH1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.adbHumiAlarmDelayH1.Enabled = false;
            this.adbHumiAlarmDelayH1.Name = "adbHumiAlarmDelayH1";
            this.adbHumiAlarmDelayH1.Size = new System.Drawing.Size(189, 20);
            this.adbHumiAlarmDelayH1.TabIndex = 97;
            // 
            // chkHumiAlarmL1
            // 
            this.chkHumiAlarmL1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkHumiAlarmL1.Name = "chkHumiAlarmL1";
            this.chkHumiAlarmL1.Size = new System.Drawing.Size(97, 18);
            this.chkHumiAlarmL1.Text = "低于1:(湿度)";
            this.chkHumiAlarmL1.UseVisualStyleBackColor = true;
            this.chkHumiAlarmL1.TabIndex = 98;
            // 
            // txtHumiAlarmValueL1
            // 
            this.txtHumiAlarmValueL1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHumiAlarmValueL1.Enabled = false;
            this.txtHumiAlarmValueL1.Name = "txtHumiAlarmValueL1";
            this.txtHumiAlarmValueL1.Size = new System.Drawing.Size(49, 21);
            this.txtHumiAlarmValueL1.TabIndex = 99;
            // 
            // cbxHumiAlarmL1
            // 
            this.cbxHumiAlarmL1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxHumiAlarmL1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHumiAlarmL1.Enabled = false;
            this.cbxHumiAlarmL1.FormattingEnabled = true;
            this.cbxHumiAlarmL1.Name = "cbxHumiAlarmL1";
            this.cbxHumiAlarmL1.Size = new System.Drawing.Size(74, 20);
            this.cbxHumiAlarmL1.TabIndex = 100;
            // 
            // adbHumiAlarmDelayL1
            // 
            this.adbHumiAlarmDelayL1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.adbHumiAlarmDelayL1.Enabled = false;
            this.adbHumiAlarmDelayL1.Name = "adbHumiAlarmDelayL1";
            this.adbHumiAlarmDelayL1.Size = new System.Drawing.Size(189, 20);
            this.adbHumiAlarmDelayL1.TabIndex = 101;
            // 
            // Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 660);
            this.Controls.Add(this.panelBase);
            this.Name = "Base";
            this.Text = "Base";
            this.Load += new System.EventHandler(this.Base_Load);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.tlpAlarm.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlDeviceName.ResumeLayout(false);
            this.pnlDeviceName.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.gbOther.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.gbRecord.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.gbOperate.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.gbDevice.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.spcPar.Panel1.ResumeLayout(false);
            this.spcPar.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcPar)).EndInit();
            this.spcPar.ResumeLayout(false);
            this.sptcBase.Panel1.ResumeLayout(false);
            this.sptcBase.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sptcBase)).EndInit();
            this.sptcBase.ResumeLayout(false);
            this.panelBase.ResumeLayout(false);
            this.panelBase.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
