namespace DrasaNex
{
    partial class frmCerberus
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.a2comBox = new System.Windows.Forms.GroupBox();
            this.offlineButton = new System.Windows.Forms.Button();
            this.comStatus = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.refreshButton = new System.Windows.Forms.Button();
            this.comList = new System.Windows.Forms.ComboBox();
            this.a2comSelect = new System.Windows.Forms.Label();
            this.openButton = new System.Windows.Forms.Button();
            this.settingsGroupBox = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.SNtextBox = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Linearizer_btn = new System.Windows.Forms.Button();
            this.kFactorInput = new System.Windows.Forms.TextBox();
            this.systemSettingsSet = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.digitalFilter = new System.Windows.Forms.ComboBox();
            this.bluetoothName = new System.Windows.Forms.TextBox();
            this.FWRevTxt = new System.Windows.Forms.Label();
            this.productLbl = new System.Windows.Forms.Label();
            this.fwRevision = new System.Windows.Forms.TextBox();
            this.timeBase = new System.Windows.Forms.ComboBox();
            this.flowUnitsTxt = new System.Windows.Forms.Label();
            this.timebaselbl = new System.Windows.Forms.Label();
            this.flowUnits = new System.Windows.Forms.ComboBox();
            this.maxFlowRate = new System.Windows.Forms.TextBox();
            this.scalingtxt = new System.Windows.Forms.Label();
            this.pollingTimer = new System.Windows.Forms.Timer(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.currentStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.status = new System.Windows.Forms.ToolStripTextBox();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linearizerTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bluetoothSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modbusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.limitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugTerminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pausePollingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeMainboardFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.factoryOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateAvailable = new System.Windows.Forms.ToolStripTextBox();
            this.outputscalingtxt = new System.Windows.Forms.Label();
            this.output0Type = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.channelAOutput = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.channelBOutput = new System.Windows.Forms.TextBox();
            this.forcedOutputAgb = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.channel0Set = new System.Windows.Forms.Button();
            this.forcedOutput0Val = new System.Windows.Forms.TextBox();
            this.forcedOutput0 = new System.Windows.Forms.CheckBox();
            this.forcedOutputBgb = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.channel1Set = new System.Windows.Forms.Button();
            this.forcedOutput1Val = new System.Windows.Forms.TextBox();
            this.forcedOutput1 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.output1Type = new System.Windows.Forms.ComboBox();
            this.analog_out_box = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.maxVolumebaseCB = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.maxFlowSet = new System.Windows.Forms.Button();
            this.maxTimebaseCB = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.FlowRateBox = new System.Windows.Forms.TextBox();
            this.FlowRateLabel = new System.Windows.Forms.Label();
            this.TotalizationGroupBox = new System.Windows.Forms.GroupBox();
            this.ResetGrandTotal_Button = new System.Windows.Forms.Button();
            this.ResetTotal_Button = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.TotalUnitsCB = new System.Windows.Forms.ComboBox();
            this.GrandTotalLabel = new System.Windows.Forms.Label();
            this.TotalBox = new System.Windows.Forms.TextBox();
            this.GrandTotalBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TotalLabel = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.a2comBox.SuspendLayout();
            this.settingsGroupBox.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.forcedOutputAgb.SuspendLayout();
            this.forcedOutputBgb.SuspendLayout();
            this.analog_out_box.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.TotalizationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // a2comBox
            // 
            this.a2comBox.Controls.Add(this.offlineButton);
            this.a2comBox.Controls.Add(this.comStatus);
            this.a2comBox.Controls.Add(this.closeButton);
            this.a2comBox.Controls.Add(this.refreshButton);
            this.a2comBox.Controls.Add(this.comList);
            this.a2comBox.Controls.Add(this.a2comSelect);
            this.a2comBox.Controls.Add(this.openButton);
            this.a2comBox.Location = new System.Drawing.Point(12, 27);
            this.a2comBox.Name = "a2comBox";
            this.a2comBox.Size = new System.Drawing.Size(233, 97);
            this.a2comBox.TabIndex = 2;
            this.a2comBox.TabStop = false;
            this.a2comBox.Text = "Connection";
            // 
            // offlineButton
            // 
            this.offlineButton.Location = new System.Drawing.Point(156, 66);
            this.offlineButton.Name = "offlineButton";
            this.offlineButton.Size = new System.Drawing.Size(67, 23);
            this.offlineButton.TabIndex = 6;
            this.offlineButton.Text = "Offline";
            this.offlineButton.UseVisualStyleBackColor = true;
            this.offlineButton.Click += new System.EventHandler(this.offlineButton_Click);
            // 
            // comStatus
            // 
            this.comStatus.Location = new System.Drawing.Point(13, 37);
            this.comStatus.Name = "comStatus";
            this.comStatus.ReadOnly = true;
            this.comStatus.Size = new System.Drawing.Size(209, 20);
            this.comStatus.TabIndex = 5;
            this.comStatus.TabStop = false;
            this.comStatus.Text = "No COM Port Open";
            this.comStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // closeButton
            // 
            this.closeButton.Enabled = false;
            this.closeButton.Location = new System.Drawing.Point(84, 66);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(67, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(170, 11);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(52, 23);
            this.refreshButton.TabIndex = 1;
            this.refreshButton.TabStop = false;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // comList
            // 
            this.comList.FormattingEnabled = true;
            this.comList.Location = new System.Drawing.Point(72, 12);
            this.comList.Name = "comList";
            this.comList.Size = new System.Drawing.Size(92, 21);
            this.comList.TabIndex = 0;
            this.comList.TabStop = false;
            // 
            // a2comSelect
            // 
            this.a2comSelect.AutoSize = true;
            this.a2comSelect.Location = new System.Drawing.Point(10, 16);
            this.a2comSelect.Name = "a2comSelect";
            this.a2comSelect.Size = new System.Drawing.Size(56, 13);
            this.a2comSelect.TabIndex = 1;
            this.a2comSelect.Text = "COM Port:";
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(11, 66);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(67, 23);
            this.openButton.TabIndex = 2;
            this.openButton.Text = "Open";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // settingsGroupBox
            // 
            this.settingsGroupBox.Controls.Add(this.label10);
            this.settingsGroupBox.Controls.Add(this.SNtextBox);
            this.settingsGroupBox.Controls.Add(this.groupBox4);
            this.settingsGroupBox.Controls.Add(this.label1);
            this.settingsGroupBox.Controls.Add(this.digitalFilter);
            this.settingsGroupBox.Controls.Add(this.bluetoothName);
            this.settingsGroupBox.Controls.Add(this.FWRevTxt);
            this.settingsGroupBox.Controls.Add(this.productLbl);
            this.settingsGroupBox.Controls.Add(this.fwRevision);
            this.settingsGroupBox.Location = new System.Drawing.Point(290, 27);
            this.settingsGroupBox.Name = "settingsGroupBox";
            this.settingsGroupBox.Size = new System.Drawing.Size(228, 215);
            this.settingsGroupBox.TabIndex = 41;
            this.settingsGroupBox.TabStop = false;
            this.settingsGroupBox.Text = "System";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 13);
            this.label10.TabIndex = 84;
            this.label10.Text = "Serial Number";
            // 
            // SNtextBox
            // 
            this.SNtextBox.BackColor = System.Drawing.SystemColors.Control;
            this.SNtextBox.Location = new System.Drawing.Point(122, 19);
            this.SNtextBox.Name = "SNtextBox";
            this.SNtextBox.ReadOnly = true;
            this.SNtextBox.Size = new System.Drawing.Size(100, 20);
            this.SNtextBox.TabIndex = 85;
            this.SNtextBox.Text = "--";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.Linearizer_btn);
            this.groupBox4.Controls.Add(this.kFactorInput);
            this.groupBox4.Controls.Add(this.systemSettingsSet);
            this.groupBox4.Location = new System.Drawing.Point(9, 131);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(213, 67);
            this.groupBox4.TabIndex = 83;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "K-Factor (PPG)";
            // 
            // Linearizer_btn
            // 
            this.Linearizer_btn.Location = new System.Drawing.Point(26, 31);
            this.Linearizer_btn.Name = "Linearizer_btn";
            this.Linearizer_btn.Size = new System.Drawing.Size(171, 23);
            this.Linearizer_btn.TabIndex = 64;
            this.Linearizer_btn.Text = "Disable Linearizer to use K-Factor";
            this.Linearizer_btn.UseVisualStyleBackColor = true;
            this.Linearizer_btn.Visible = false;
            this.Linearizer_btn.Click += new System.EventHandler(this.linearizerTableToolStripMenuItem_Click);
            // 
            // kFactorInput
            // 
            this.kFactorInput.BackColor = System.Drawing.SystemColors.Window;
            this.kFactorInput.Location = new System.Drawing.Point(6, 27);
            this.kFactorInput.Name = "kFactorInput";
            this.kFactorInput.Size = new System.Drawing.Size(136, 20);
            this.kFactorInput.TabIndex = 63;
            this.kFactorInput.Text = "--";
            this.kFactorInput.TextChanged += new System.EventHandler(this.kFactor_TextChanged);
            // 
            // systemSettingsSet
            // 
            this.systemSettingsSet.Location = new System.Drawing.Point(148, 25);
            this.systemSettingsSet.Name = "systemSettingsSet";
            this.systemSettingsSet.Size = new System.Drawing.Size(40, 23);
            this.systemSettingsSet.TabIndex = 60;
            this.systemSettingsSet.Text = "Set";
            this.systemSettingsSet.UseVisualStyleBackColor = true;
            this.systemSettingsSet.Click += new System.EventHandler(this.systemSettingsSet_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 66;
            this.label1.Text = "Digital Filter Sensitivity";
            // 
            // digitalFilter
            // 
            this.digitalFilter.FormattingEnabled = true;
            this.digitalFilter.Items.AddRange(new object[] {
            "Off",
            "Low",
            "Medium",
            "High"});
            this.digitalFilter.Location = new System.Drawing.Point(122, 97);
            this.digitalFilter.Name = "digitalFilter";
            this.digitalFilter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.digitalFilter.Size = new System.Drawing.Size(100, 21);
            this.digitalFilter.TabIndex = 67;
            this.digitalFilter.Text = "--";
            this.digitalFilter.SelectedIndexChanged += new System.EventHandler(this.digitalFilter_SelectedIndexChanged);
            // 
            // bluetoothName
            // 
            this.bluetoothName.BackColor = System.Drawing.SystemColors.Control;
            this.bluetoothName.Location = new System.Drawing.Point(101, 71);
            this.bluetoothName.Name = "bluetoothName";
            this.bluetoothName.ReadOnly = true;
            this.bluetoothName.Size = new System.Drawing.Size(121, 20);
            this.bluetoothName.TabIndex = 62;
            this.bluetoothName.Text = "--";
            // 
            // FWRevTxt
            // 
            this.FWRevTxt.AutoSize = true;
            this.FWRevTxt.Location = new System.Drawing.Point(6, 49);
            this.FWRevTxt.Name = "FWRevTxt";
            this.FWRevTxt.Size = new System.Drawing.Size(93, 13);
            this.FWRevTxt.TabIndex = 54;
            this.FWRevTxt.Text = "Firmware Revision";
            // 
            // productLbl
            // 
            this.productLbl.AutoSize = true;
            this.productLbl.Location = new System.Drawing.Point(6, 74);
            this.productLbl.Name = "productLbl";
            this.productLbl.Size = new System.Drawing.Size(83, 13);
            this.productLbl.TabIndex = 61;
            this.productLbl.Text = "Bluetooth Name";
            // 
            // fwRevision
            // 
            this.fwRevision.BackColor = System.Drawing.SystemColors.Control;
            this.fwRevision.Location = new System.Drawing.Point(122, 45);
            this.fwRevision.Name = "fwRevision";
            this.fwRevision.ReadOnly = true;
            this.fwRevision.Size = new System.Drawing.Size(100, 20);
            this.fwRevision.TabIndex = 56;
            this.fwRevision.Text = "--";
            // 
            // timeBase
            // 
            this.timeBase.FormattingEnabled = true;
            this.timeBase.Items.AddRange(new object[] {
            "Seconds",
            "Minutes",
            "Hours",
            "Days"});
            this.timeBase.Location = new System.Drawing.Point(97, 83);
            this.timeBase.Name = "timeBase";
            this.timeBase.Size = new System.Drawing.Size(100, 21);
            this.timeBase.TabIndex = 59;
            this.timeBase.Text = "--";
            this.timeBase.SelectedIndexChanged += new System.EventHandler(this.timeBase_SelectedIndexChanged);
            // 
            // flowUnitsTxt
            // 
            this.flowUnitsTxt.AutoSize = true;
            this.flowUnitsTxt.Location = new System.Drawing.Point(35, 59);
            this.flowUnitsTxt.Name = "flowUnitsTxt";
            this.flowUnitsTxt.Size = new System.Drawing.Size(56, 13);
            this.flowUnitsTxt.TabIndex = 55;
            this.flowUnitsTxt.Text = "Flow Units";
            // 
            // timebaselbl
            // 
            this.timebaselbl.AutoSize = true;
            this.timebaselbl.Location = new System.Drawing.Point(7, 86);
            this.timebaselbl.Name = "timebaselbl";
            this.timebaselbl.Size = new System.Drawing.Size(84, 13);
            this.timebaselbl.TabIndex = 58;
            this.timebaselbl.Text = "Time Base Units";
            // 
            // flowUnits
            // 
            this.flowUnits.FormattingEnabled = true;
            this.flowUnits.Items.AddRange(new object[] {
            "Pulses",
            "Ounces",
            "Gallons",
            "Barrels (Oil)",
            "Cubic Centimeters",
            "Cubic Meters",
            "Mililiters",
            "Liters"});
            this.flowUnits.Location = new System.Drawing.Point(97, 56);
            this.flowUnits.Name = "flowUnits";
            this.flowUnits.Size = new System.Drawing.Size(100, 21);
            this.flowUnits.TabIndex = 57;
            this.flowUnits.Text = "Gallons";
            this.flowUnits.SelectedIndexChanged += new System.EventHandler(this.flowUnits_SelectedIndexChanged);
            // 
            // maxFlowRate
            // 
            this.maxFlowRate.BackColor = System.Drawing.SystemColors.Window;
            this.maxFlowRate.Location = new System.Drawing.Point(121, 18);
            this.maxFlowRate.Name = "maxFlowRate";
            this.maxFlowRate.Size = new System.Drawing.Size(109, 20);
            this.maxFlowRate.TabIndex = 65;
            this.maxFlowRate.Text = "--";
            this.maxFlowRate.TextChanged += new System.EventHandler(this.maxFlowRate_TextChanged);
            // 
            // scalingtxt
            // 
            this.scalingtxt.AutoSize = true;
            this.scalingtxt.Location = new System.Drawing.Point(7, 21);
            this.scalingtxt.Name = "scalingtxt";
            this.scalingtxt.Size = new System.Drawing.Size(82, 13);
            this.scalingtxt.TabIndex = 64;
            this.scalingtxt.Text = "Max Flow Value";
            // 
            // pollingTimer
            // 
            this.pollingTimer.Interval = 1000;
            this.pollingTimer.Tick += new System.EventHandler(this.pollingTimer_Tick);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.currentStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 631);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(527, 22);
            this.statusStrip.TabIndex = 42;
            this.statusStrip.Text = "statusStrip1";
            // 
            // currentStatusLabel
            // 
            this.currentStatusLabel.Name = "currentStatusLabel";
            this.currentStatusLabel.Size = new System.Drawing.Size(0, 17);
            this.currentStatusLabel.TextChanged += new System.EventHandler(this.currentStatusLabel_TextChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status,
            this.setupToolStripMenuItem,
            this.advancedToolStripMenuItem,
            this.updateAvailable});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(527, 24);
            this.menuStrip1.TabIndex = 43;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // status
            // 
            this.status.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.status.AutoSize = false;
            this.status.BackColor = System.Drawing.SystemColors.Window;
            this.status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.Size = new System.Drawing.Size(80, 20);
            this.status.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // setupToolStripMenuItem
            // 
            this.setupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calibrationToolStripMenuItem,
            this.linearizerTableToolStripMenuItem,
            this.bluetoothSettingsToolStripMenuItem,
            this.modbusToolStripMenuItem,
            this.limitsToolStripMenuItem});
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.setupToolStripMenuItem.Text = "Setup";
            // 
            // calibrationToolStripMenuItem
            // 
            this.calibrationToolStripMenuItem.Name = "calibrationToolStripMenuItem";
            this.calibrationToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.calibrationToolStripMenuItem.Text = "Calibration";
            this.calibrationToolStripMenuItem.Click += new System.EventHandler(this.calibrationToolStripMenuItem_Click);
            // 
            // linearizerTableToolStripMenuItem
            // 
            this.linearizerTableToolStripMenuItem.Name = "linearizerTableToolStripMenuItem";
            this.linearizerTableToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.linearizerTableToolStripMenuItem.Text = "Linearizer Table";
            this.linearizerTableToolStripMenuItem.Click += new System.EventHandler(this.linearizerTableToolStripMenuItem_Click);
            // 
            // bluetoothSettingsToolStripMenuItem
            // 
            this.bluetoothSettingsToolStripMenuItem.Name = "bluetoothSettingsToolStripMenuItem";
            this.bluetoothSettingsToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.bluetoothSettingsToolStripMenuItem.Text = "Bluetooth Settings";
            this.bluetoothSettingsToolStripMenuItem.Click += new System.EventHandler(this.bluetoothSettingsToolStripMenuItem_Click);
            // 
            // modbusToolStripMenuItem
            // 
            this.modbusToolStripMenuItem.Name = "modbusToolStripMenuItem";
            this.modbusToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.modbusToolStripMenuItem.Text = "Modbus";
            this.modbusToolStripMenuItem.Click += new System.EventHandler(this.modbusToolStripMenuItem_Click);
            // 
            // limitsToolStripMenuItem
            // 
            this.limitsToolStripMenuItem.Name = "limitsToolStripMenuItem";
            this.limitsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.limitsToolStripMenuItem.Text = "Digital I/O and Limits";
            this.limitsToolStripMenuItem.Click += new System.EventHandler(this.limitsToolStripMenuItem_Click_1);
            // 
            // advancedToolStripMenuItem
            // 
            this.advancedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugTerminalToolStripMenuItem,
            this.pausePollingToolStripMenuItem,
            this.upgradeMainboardFirmwareToolStripMenuItem,
            this.factoryOptionsToolStripMenuItem});
            this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
            this.advancedToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.advancedToolStripMenuItem.Text = "Advanced";
            // 
            // debugTerminalToolStripMenuItem
            // 
            this.debugTerminalToolStripMenuItem.Name = "debugTerminalToolStripMenuItem";
            this.debugTerminalToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.debugTerminalToolStripMenuItem.Text = "Debug Terminal";
            this.debugTerminalToolStripMenuItem.Click += new System.EventHandler(this.debugTerminalToolStripMenuItem_Click);
            // 
            // pausePollingToolStripMenuItem
            // 
            this.pausePollingToolStripMenuItem.Name = "pausePollingToolStripMenuItem";
            this.pausePollingToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.pausePollingToolStripMenuItem.Text = "Pause Polling";
            this.pausePollingToolStripMenuItem.Click += new System.EventHandler(this.pausePollingToolStripMenuItem_Click);
            // 
            // upgradeMainboardFirmwareToolStripMenuItem
            // 
            this.upgradeMainboardFirmwareToolStripMenuItem.Name = "upgradeMainboardFirmwareToolStripMenuItem";
            this.upgradeMainboardFirmwareToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.upgradeMainboardFirmwareToolStripMenuItem.Text = "Upgrade Mainboard Firmware";
            this.upgradeMainboardFirmwareToolStripMenuItem.Click += new System.EventHandler(this.upgradeMainboardFirmwareToolStripMenuItem_Click);
            // 
            // factoryOptionsToolStripMenuItem
            // 
            this.factoryOptionsToolStripMenuItem.Name = "factoryOptionsToolStripMenuItem";
            this.factoryOptionsToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.factoryOptionsToolStripMenuItem.Text = "Factory Options";
            this.factoryOptionsToolStripMenuItem.Visible = false;
            this.factoryOptionsToolStripMenuItem.Click += new System.EventHandler(this.factoryOptionsToolStripMenuItem_Click);
            // 
            // updateAvailable
            // 
            this.updateAvailable.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.updateAvailable.BackColor = System.Drawing.Color.LimeGreen;
            this.updateAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateAvailable.Name = "updateAvailable";
            this.updateAvailable.ReadOnly = true;
            this.updateAvailable.Size = new System.Drawing.Size(160, 20);
            this.updateAvailable.Text = "Firmware Update Available";
            this.updateAvailable.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.updateAvailable.Visible = false;
            // 
            // outputscalingtxt
            // 
            this.outputscalingtxt.AutoSize = true;
            this.outputscalingtxt.Location = new System.Drawing.Point(7, 24);
            this.outputscalingtxt.Name = "outputscalingtxt";
            this.outputscalingtxt.Size = new System.Drawing.Size(66, 13);
            this.outputscalingtxt.TabIndex = 68;
            this.outputscalingtxt.Text = "Output Type";
            // 
            // output0Type
            // 
            this.output0Type.FormattingEnabled = true;
            this.output0Type.Items.AddRange(new object[] {
            "0-5V",
            "1-5V",
            "0-10V",
            "2-10V"});
            this.output0Type.Location = new System.Drawing.Point(123, 21);
            this.output0Type.Name = "output0Type";
            this.output0Type.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.output0Type.Size = new System.Drawing.Size(100, 21);
            this.output0Type.TabIndex = 69;
            this.output0Type.Text = "--";
            this.output0Type.SelectedIndexChanged += new System.EventHandler(this.output0Type_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 18);
            this.label2.TabIndex = 70;
            this.label2.Text = "Vout Channel";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(20, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 18);
            this.label4.TabIndex = 73;
            this.label4.Text = "Iout Channel";
            // 
            // channelAOutput
            // 
            this.channelAOutput.Font = new System.Drawing.Font("OCR A Extended", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.channelAOutput.Location = new System.Drawing.Point(119, 18);
            this.channelAOutput.Name = "channelAOutput";
            this.channelAOutput.ReadOnly = true;
            this.channelAOutput.Size = new System.Drawing.Size(100, 29);
            this.channelAOutput.TabIndex = 74;
            this.channelAOutput.Text = "0.0";
            this.channelAOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(225, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 17);
            this.label3.TabIndex = 75;
            this.label3.Text = "V";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(225, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 17);
            this.label5.TabIndex = 77;
            this.label5.Text = "mA";
            // 
            // channelBOutput
            // 
            this.channelBOutput.Font = new System.Drawing.Font("OCR A Extended", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.channelBOutput.Location = new System.Drawing.Point(119, 55);
            this.channelBOutput.Name = "channelBOutput";
            this.channelBOutput.ReadOnly = true;
            this.channelBOutput.Size = new System.Drawing.Size(100, 29);
            this.channelBOutput.TabIndex = 76;
            this.channelBOutput.Text = "0.0";
            this.channelBOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // forcedOutputAgb
            // 
            this.forcedOutputAgb.Controls.Add(this.label8);
            this.forcedOutputAgb.Controls.Add(this.channel0Set);
            this.forcedOutputAgb.Controls.Add(this.forcedOutput0Val);
            this.forcedOutputAgb.Controls.Add(this.forcedOutput0);
            this.forcedOutputAgb.Controls.Add(this.outputscalingtxt);
            this.forcedOutputAgb.Controls.Add(this.output0Type);
            this.forcedOutputAgb.Location = new System.Drawing.Point(261, 13);
            this.forcedOutputAgb.Name = "forcedOutputAgb";
            this.forcedOutputAgb.Size = new System.Drawing.Size(233, 105);
            this.forcedOutputAgb.TabIndex = 78;
            this.forcedOutputAgb.TabStop = false;
            this.forcedOutputAgb.Text = "Vout Channel Settings";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(209, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 13);
            this.label8.TabIndex = 75;
            this.label8.Text = "V";
            // 
            // channel0Set
            // 
            this.channel0Set.Location = new System.Drawing.Point(10, 76);
            this.channel0Set.Name = "channel0Set";
            this.channel0Set.Size = new System.Drawing.Size(213, 23);
            this.channel0Set.TabIndex = 68;
            this.channel0Set.Text = "Set";
            this.channel0Set.UseVisualStyleBackColor = true;
            this.channel0Set.Click += new System.EventHandler(this.channel0Set_Click);
            // 
            // forcedOutput0Val
            // 
            this.forcedOutput0Val.Enabled = false;
            this.forcedOutput0Val.Location = new System.Drawing.Point(123, 49);
            this.forcedOutput0Val.Name = "forcedOutput0Val";
            this.forcedOutput0Val.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.forcedOutput0Val.Size = new System.Drawing.Size(80, 20);
            this.forcedOutput0Val.TabIndex = 71;
            this.forcedOutput0Val.TextChanged += new System.EventHandler(this.forcedOutput0Val_TextChanged);
            // 
            // forcedOutput0
            // 
            this.forcedOutput0.AutoSize = true;
            this.forcedOutput0.Location = new System.Drawing.Point(6, 51);
            this.forcedOutput0.Name = "forcedOutput0";
            this.forcedOutput0.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.forcedOutput0.Size = new System.Drawing.Size(94, 17);
            this.forcedOutput0.TabIndex = 70;
            this.forcedOutput0.Text = "Forced Output";
            this.forcedOutput0.UseVisualStyleBackColor = true;
            this.forcedOutput0.CheckedChanged += new System.EventHandler(this.forcedOutput0_CheckedChanged);
            this.forcedOutput0.Click += new System.EventHandler(this.forcedOutput0_Click);
            // 
            // forcedOutputBgb
            // 
            this.forcedOutputBgb.Controls.Add(this.label7);
            this.forcedOutputBgb.Controls.Add(this.channel1Set);
            this.forcedOutputBgb.Controls.Add(this.forcedOutput1Val);
            this.forcedOutputBgb.Controls.Add(this.forcedOutput1);
            this.forcedOutputBgb.Controls.Add(this.label6);
            this.forcedOutputBgb.Controls.Add(this.output1Type);
            this.forcedOutputBgb.Location = new System.Drawing.Point(261, 124);
            this.forcedOutputBgb.Name = "forcedOutputBgb";
            this.forcedOutputBgb.Size = new System.Drawing.Size(233, 105);
            this.forcedOutputBgb.TabIndex = 79;
            this.forcedOutputBgb.TabStop = false;
            this.forcedOutputBgb.Text = "Iout Channel Settings";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(206, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(22, 13);
            this.label7.TabIndex = 74;
            this.label7.Text = "mA";
            // 
            // channel1Set
            // 
            this.channel1Set.Location = new System.Drawing.Point(10, 76);
            this.channel1Set.Name = "channel1Set";
            this.channel1Set.Size = new System.Drawing.Size(213, 23);
            this.channel1Set.TabIndex = 72;
            this.channel1Set.Text = "Set";
            this.channel1Set.UseVisualStyleBackColor = true;
            this.channel1Set.Click += new System.EventHandler(this.channel1Set_Click);
            // 
            // forcedOutput1Val
            // 
            this.forcedOutput1Val.Enabled = false;
            this.forcedOutput1Val.Location = new System.Drawing.Point(122, 49);
            this.forcedOutput1Val.Name = "forcedOutput1Val";
            this.forcedOutput1Val.Size = new System.Drawing.Size(78, 20);
            this.forcedOutput1Val.TabIndex = 73;
            this.forcedOutput1Val.TextChanged += new System.EventHandler(this.forcedOutput1Val_TextChanged);
            // 
            // forcedOutput1
            // 
            this.forcedOutput1.AutoSize = true;
            this.forcedOutput1.Location = new System.Drawing.Point(5, 51);
            this.forcedOutput1.Name = "forcedOutput1";
            this.forcedOutput1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.forcedOutput1.Size = new System.Drawing.Size(94, 17);
            this.forcedOutput1.TabIndex = 72;
            this.forcedOutput1.Text = "Forced Output";
            this.forcedOutput1.UseVisualStyleBackColor = true;
            this.forcedOutput1.CheckedChanged += new System.EventHandler(this.forcedOutput1_CheckedChanged);
            this.forcedOutput1.Click += new System.EventHandler(this.forcedOutput1_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 68;
            this.label6.Text = "Output Type";
            // 
            // output1Type
            // 
            this.output1Type.FormattingEnabled = true;
            this.output1Type.Items.AddRange(new object[] {
            "4-20mA"});
            this.output1Type.Location = new System.Drawing.Point(123, 21);
            this.output1Type.Name = "output1Type";
            this.output1Type.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.output1Type.Size = new System.Drawing.Size(100, 21);
            this.output1Type.TabIndex = 69;
            this.output1Type.Text = "4-20mA";
            // 
            // analog_out_box
            // 
            this.analog_out_box.Controls.Add(this.groupBox3);
            this.analog_out_box.Controls.Add(this.channelAOutput);
            this.analog_out_box.Controls.Add(this.label2);
            this.analog_out_box.Controls.Add(this.forcedOutputBgb);
            this.analog_out_box.Controls.Add(this.forcedOutputAgb);
            this.analog_out_box.Controls.Add(this.label4);
            this.analog_out_box.Controls.Add(this.label3);
            this.analog_out_box.Controls.Add(this.label5);
            this.analog_out_box.Controls.Add(this.channelBOutput);
            this.analog_out_box.Location = new System.Drawing.Point(12, 248);
            this.analog_out_box.Name = "analog_out_box";
            this.analog_out_box.Size = new System.Drawing.Size(506, 240);
            this.analog_out_box.TabIndex = 81;
            this.analog_out_box.TabStop = false;
            this.analog_out_box.Text = "Analog Output";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.maxVolumebaseCB);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.maxFlowSet);
            this.groupBox3.Controls.Add(this.scalingtxt);
            this.groupBox3.Controls.Add(this.maxFlowRate);
            this.groupBox3.Controls.Add(this.maxTimebaseCB);
            this.groupBox3.Location = new System.Drawing.Point(8, 94);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(240, 135);
            this.groupBox3.TabIndex = 83;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Max Flow Rate";
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 51);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(79, 13);
            this.label19.TabIndex = 55;
            this.label19.Text = "Max Flow Units";
            // 
            // maxVolumebaseCB
            // 
            this.maxVolumebaseCB.FormattingEnabled = true;
            this.maxVolumebaseCB.Items.AddRange(new object[] {
            "Pulses",
            "Ounces",
            "Gallons",
            "Barrels (Oil)",
            "Cubic Centimeters",
            "Cubic Meters",
            "Mililiters",
            "Liters"});
            this.maxVolumebaseCB.Location = new System.Drawing.Point(120, 48);
            this.maxVolumebaseCB.Name = "maxVolumebaseCB";
            this.maxVolumebaseCB.Size = new System.Drawing.Size(110, 21);
            this.maxVolumebaseCB.TabIndex = 57;
            this.maxVolumebaseCB.Text = "Gallons";
            this.maxVolumebaseCB.SelectedIndexChanged += new System.EventHandler(this.maxVolumebaseCB_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(7, 82);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(105, 13);
            this.label20.TabIndex = 58;
            this.label20.Text = "Max Flow Time Units";
            // 
            // maxFlowSet
            // 
            this.maxFlowSet.Location = new System.Drawing.Point(194, 106);
            this.maxFlowSet.Name = "maxFlowSet";
            this.maxFlowSet.Size = new System.Drawing.Size(36, 23);
            this.maxFlowSet.TabIndex = 60;
            this.maxFlowSet.Text = "Set";
            this.maxFlowSet.UseVisualStyleBackColor = true;
            this.maxFlowSet.Click += new System.EventHandler(this.maxFlowRateSetClick);
            // 
            // maxTimebaseCB
            // 
            this.maxTimebaseCB.FormattingEnabled = true;
            this.maxTimebaseCB.Items.AddRange(new object[] {
            "Seconds",
            "Minutes",
            "Hours",
            "Days"});
            this.maxTimebaseCB.Location = new System.Drawing.Point(120, 79);
            this.maxTimebaseCB.Name = "maxTimebaseCB";
            this.maxTimebaseCB.Size = new System.Drawing.Size(110, 21);
            this.maxTimebaseCB.TabIndex = 59;
            this.maxTimebaseCB.Text = "--";
            this.maxTimebaseCB.SelectedIndexChanged += new System.EventHandler(this.maxTimebaseCB_SelectedIndexChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.FlowRateBox);
            this.groupBox7.Controls.Add(this.FlowRateLabel);
            this.groupBox7.Controls.Add(this.timeBase);
            this.groupBox7.Controls.Add(this.flowUnitsTxt);
            this.groupBox7.Controls.Add(this.timebaselbl);
            this.groupBox7.Controls.Add(this.flowUnits);
            this.groupBox7.Location = new System.Drawing.Point(12, 130);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(272, 112);
            this.groupBox7.TabIndex = 82;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Flow Rate";
            // 
            // FlowRateBox
            // 
            this.FlowRateBox.Font = new System.Drawing.Font("OCR A Extended", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlowRateBox.Location = new System.Drawing.Point(9, 21);
            this.FlowRateBox.Name = "FlowRateBox";
            this.FlowRateBox.ReadOnly = true;
            this.FlowRateBox.Size = new System.Drawing.Size(188, 29);
            this.FlowRateBox.TabIndex = 85;
            this.FlowRateBox.Text = "0.0";
            this.FlowRateBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // FlowRateLabel
            // 
            this.FlowRateLabel.AutoSize = true;
            this.FlowRateLabel.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlowRateLabel.Location = new System.Drawing.Point(204, 31);
            this.FlowRateLabel.Name = "FlowRateLabel";
            this.FlowRateLabel.Size = new System.Drawing.Size(53, 17);
            this.FlowRateLabel.TabIndex = 86;
            this.FlowRateLabel.Text = "Gal/s";
            // 
            // TotalizationGroupBox
            // 
            this.TotalizationGroupBox.Controls.Add(this.ResetGrandTotal_Button);
            this.TotalizationGroupBox.Controls.Add(this.ResetTotal_Button);
            this.TotalizationGroupBox.Controls.Add(this.label12);
            this.TotalizationGroupBox.Controls.Add(this.TotalUnitsCB);
            this.TotalizationGroupBox.Controls.Add(this.GrandTotalLabel);
            this.TotalizationGroupBox.Controls.Add(this.TotalBox);
            this.TotalizationGroupBox.Controls.Add(this.GrandTotalBox);
            this.TotalizationGroupBox.Controls.Add(this.label13);
            this.TotalizationGroupBox.Controls.Add(this.TotalLabel);
            this.TotalizationGroupBox.Controls.Add(this.label14);
            this.TotalizationGroupBox.Location = new System.Drawing.Point(12, 494);
            this.TotalizationGroupBox.Name = "TotalizationGroupBox";
            this.TotalizationGroupBox.Size = new System.Drawing.Size(506, 123);
            this.TotalizationGroupBox.TabIndex = 84;
            this.TotalizationGroupBox.TabStop = false;
            this.TotalizationGroupBox.Text = "Totalization";
            // 
            // ResetGrandTotal_Button
            // 
            this.ResetGrandTotal_Button.Location = new System.Drawing.Point(355, 58);
            this.ResetGrandTotal_Button.Name = "ResetGrandTotal_Button";
            this.ResetGrandTotal_Button.Size = new System.Drawing.Size(138, 23);
            this.ResetGrandTotal_Button.TabIndex = 84;
            this.ResetGrandTotal_Button.Text = "Reset Grand Total";
            this.ResetGrandTotal_Button.UseVisualStyleBackColor = true;
            this.ResetGrandTotal_Button.Click += new System.EventHandler(this.ResetGrandTotal_Button_Click);
            // 
            // ResetTotal_Button
            // 
            this.ResetTotal_Button.Location = new System.Drawing.Point(355, 24);
            this.ResetTotal_Button.Name = "ResetTotal_Button";
            this.ResetTotal_Button.Size = new System.Drawing.Size(138, 23);
            this.ResetTotal_Button.TabIndex = 83;
            this.ResetTotal_Button.Text = "Reset Total";
            this.ResetTotal_Button.UseVisualStyleBackColor = true;
            this.ResetTotal_Button.Click += new System.EventHandler(this.ResetTotal_Button_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(46, 90);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 18);
            this.label12.TabIndex = 87;
            this.label12.Text = "Units";
            // 
            // TotalUnitsCB
            // 
            this.TotalUnitsCB.FormattingEnabled = true;
            this.TotalUnitsCB.Items.AddRange(new object[] {
            "Pulses",
            "Ounces",
            "Gallons",
            "Barrels",
            "Cubic Centimeters",
            "Cubic Meters",
            "Mililiters",
            "Liters"});
            this.TotalUnitsCB.Location = new System.Drawing.Point(94, 91);
            this.TotalUnitsCB.Name = "TotalUnitsCB";
            this.TotalUnitsCB.Size = new System.Drawing.Size(100, 21);
            this.TotalUnitsCB.TabIndex = 82;
            this.TotalUnitsCB.Text = "Gallons";
            this.TotalUnitsCB.SelectedIndexChanged += new System.EventHandler(this.TotalUnitsCB_SelectedIndexChanged);
            // 
            // GrandTotalLabel
            // 
            this.GrandTotalLabel.AutoSize = true;
            this.GrandTotalLabel.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrandTotalLabel.Location = new System.Drawing.Point(317, 64);
            this.GrandTotalLabel.Name = "GrandTotalLabel";
            this.GrandTotalLabel.Size = new System.Drawing.Size(35, 17);
            this.GrandTotalLabel.TabIndex = 86;
            this.GrandTotalLabel.Text = "Gal";
            // 
            // TotalBox
            // 
            this.TotalBox.Font = new System.Drawing.Font("OCR A Extended", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TotalBox.Location = new System.Drawing.Point(94, 19);
            this.TotalBox.Name = "TotalBox";
            this.TotalBox.ReadOnly = true;
            this.TotalBox.Size = new System.Drawing.Size(217, 29);
            this.TotalBox.TabIndex = 83;
            this.TotalBox.Text = "0.0";
            this.TotalBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GrandTotalBox
            // 
            this.GrandTotalBox.Font = new System.Drawing.Font("OCR A Extended", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrandTotalBox.Location = new System.Drawing.Point(94, 56);
            this.GrandTotalBox.Name = "GrandTotalBox";
            this.GrandTotalBox.ReadOnly = true;
            this.GrandTotalBox.Size = new System.Drawing.Size(217, 29);
            this.GrandTotalBox.TabIndex = 85;
            this.GrandTotalBox.Text = "0.0";
            this.GrandTotalBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(49, 25);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 18);
            this.label13.TabIndex = 81;
            this.label13.Text = "Total";
            // 
            // TotalLabel
            // 
            this.TotalLabel.AutoSize = true;
            this.TotalLabel.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TotalLabel.Location = new System.Drawing.Point(317, 27);
            this.TotalLabel.Name = "TotalLabel";
            this.TotalLabel.Size = new System.Drawing.Size(35, 17);
            this.TotalLabel.TabIndex = 84;
            this.TotalLabel.Text = "Gal";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(7, 63);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(86, 18);
            this.label14.TabIndex = 82;
            this.label14.Text = "Grand Total";
            // 
            // frmCerberus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 653);
            this.Controls.Add(this.TotalizationGroupBox);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.analog_out_box);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.settingsGroupBox);
            this.Controls.Add(this.a2comBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::DrasaNex.Properties.Resources.awicon;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmCerberus";
            this.Text = "Edge Sensor Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCerberus_FormClosing);
            this.Load += new System.EventHandler(this.frmCerberus_Load);
            this.Shown += new System.EventHandler(this.frmCerberus_Shown);
            this.Resize += new System.EventHandler(this.frmCerberus_Resize);
            this.a2comBox.ResumeLayout(false);
            this.a2comBox.PerformLayout();
            this.settingsGroupBox.ResumeLayout(false);
            this.settingsGroupBox.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.forcedOutputAgb.ResumeLayout(false);
            this.forcedOutputAgb.PerformLayout();
            this.forcedOutputBgb.ResumeLayout(false);
            this.forcedOutputBgb.PerformLayout();
            this.analog_out_box.ResumeLayout(false);
            this.analog_out_box.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.TotalizationGroupBox.ResumeLayout(false);
            this.TotalizationGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox a2comBox;
        private System.Windows.Forms.Button offlineButton;
        private System.Windows.Forms.TextBox comStatus;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.ComboBox comList;
        private System.Windows.Forms.Label a2comSelect;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.GroupBox settingsGroupBox;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel currentStatusLabel;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripTextBox status;
        private System.Windows.Forms.ToolStripMenuItem advancedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugTerminalToolStripMenuItem;
        private System.Windows.Forms.TextBox maxFlowRate;
        private System.Windows.Forms.Label scalingtxt;
        private System.Windows.Forms.TextBox kFactorInput;
        private System.Windows.Forms.TextBox bluetoothName;
        private System.Windows.Forms.Label FWRevTxt;
        private System.Windows.Forms.Label productLbl;
        private System.Windows.Forms.Button systemSettingsSet;
        private System.Windows.Forms.ComboBox timeBase;
        private System.Windows.Forms.Label flowUnitsTxt;
        private System.Windows.Forms.Label timebaselbl;
        private System.Windows.Forms.TextBox fwRevision;
        private System.Windows.Forms.ComboBox flowUnits;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox digitalFilter;
        private System.Windows.Forms.Label outputscalingtxt;
        private System.Windows.Forms.ComboBox output0Type;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox channelAOutput;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox channelBOutput;
        private System.Windows.Forms.GroupBox forcedOutputAgb;
        private System.Windows.Forms.GroupBox forcedOutputBgb;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox output1Type;
        private System.Windows.Forms.Button channel0Set;
        private System.Windows.Forms.TextBox forcedOutput0Val;
        private System.Windows.Forms.CheckBox forcedOutput0;
        private System.Windows.Forms.Button channel1Set;
        private System.Windows.Forms.TextBox forcedOutput1Val;
        private System.Windows.Forms.CheckBox forcedOutput1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripMenuItem pausePollingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calibrationToolStripMenuItem;
        public System.Windows.Forms.Timer pollingTimer;
        private System.Windows.Forms.ToolStripMenuItem linearizerTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bluetoothSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upgradeMainboardFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem factoryOptionsToolStripMenuItem;
        private System.Windows.Forms.GroupBox analog_out_box;
        private System.Windows.Forms.Button maxFlowSet;
        private System.Windows.Forms.ComboBox maxTimebaseCB;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox maxVolumebaseCB;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox FlowRateBox;
        private System.Windows.Forms.Label FlowRateLabel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox SNtextBox;
        private System.Windows.Forms.ToolStripTextBox updateAvailable;
        private System.Windows.Forms.Button Linearizer_btn;
        private System.Windows.Forms.ToolStripMenuItem modbusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem limitsToolStripMenuItem;
        private System.Windows.Forms.GroupBox TotalizationGroupBox;
        private System.Windows.Forms.Button ResetGrandTotal_Button;
        private System.Windows.Forms.Button ResetTotal_Button;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox TotalUnitsCB;
        private System.Windows.Forms.Label GrandTotalLabel;
        private System.Windows.Forms.TextBox TotalBox;
        private System.Windows.Forms.TextBox GrandTotalBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label TotalLabel;
        private System.Windows.Forms.Label label14;
    }
}
