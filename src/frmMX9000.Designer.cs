namespace DrasaNex
{
    partial class frmMX9000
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] { "Rate", "--", "--" }, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] { "Total", "--", "--" }, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] { "Grand Total", "--", "--" }, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] { "K-Factor", "--", "pulses/Gal" }, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] { "Gate Time", "--", "s" }, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] { "Rate", "--", "--" }, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] { "Total", "--", "--" }, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] { "Grand Total", "--", "--" }, -1);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] { "K-Factor", "--", "pulses/Gal" }, -1);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] { "Gate Time", "--", "s" }, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMX9000));
            this.a2comBox = new System.Windows.Forms.GroupBox();
            this.offlineButton = new System.Windows.Forms.Button();
            this.comStatus = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.refreshButton = new System.Windows.Forms.Button();
            this.comList = new System.Windows.Forms.ComboBox();
            this.a2comSelect = new System.Windows.Forms.Label();
            this.openButton = new System.Windows.Forms.Button();
            this.RateScalingBoxA = new System.Windows.Forms.GroupBox();
            this.kFactorAValue = new System.Windows.Forms.TextBox();
            this.RateUnitsAtxt = new System.Windows.Forms.Label();
            this.RateUnitsA = new System.Windows.Forms.ComboBox();
            this.rateScalingASet = new System.Windows.Forms.Button();
            this.gateANum = new System.Windows.Forms.NumericUpDown();
            this.gateAtxt = new System.Windows.Forms.Label();
            this.TimeBaseA = new System.Windows.Forms.ComboBox();
            this.TimeBaseATxt = new System.Windows.Forms.Label();
            this.unitsACombo = new System.Windows.Forms.ComboBox();
            this.AUnitsTxt = new System.Windows.Forms.Label();
            this.lblradiogroup = new System.Windows.Forms.Label();
            this.gateBNum = new System.Windows.Forms.NumericUpDown();
            this.TimeBaseB = new System.Windows.Forms.ComboBox();
            this.gateBtxt = new System.Windows.Forms.Label();
            this.TimeBaseBTxt = new System.Windows.Forms.Label();
            this.unitsBCombo = new System.Windows.Forms.ComboBox();
            this.bUnitsTxt = new System.Windows.Forms.Label();
            this.lblsensorontime = new System.Windows.Forms.Label();
            this.displayValuesViewA = new System.Windows.Forms.ListView();
            this.item = new System.Windows.Forms.ColumnHeader();
            this.value = new System.Windows.Forms.ColumnHeader();
            this.Units = new System.Windows.Forms.ColumnHeader();
            this.pollingTimer = new System.Windows.Forms.Timer(this.components);
            this.LoggingBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.loggingPathBtn = new System.Windows.Forms.Button();
            this.loggingPath = new System.Windows.Forms.TextBox();
            this.loggingIntervalVal = new System.Windows.Forms.NumericUpDown();
            this.logStartStopBtn = new System.Windows.Forms.Button();
            this.logIntervalText = new System.Windows.Forms.Label();
            this.LoggingPathDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.limitsProgrammingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analogOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ratioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linearziationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customUnitSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.status = new System.Windows.Forms.ToolStripTextBox();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serialPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.superuserSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SystemBox = new System.Windows.Forms.GroupBox();
            this.modelNumberKey = new System.Windows.Forms.TextBox();
            this.productLbl = new System.Windows.Forms.Label();
            this.systemSettingsSet = new System.Windows.Forms.Button();
            this.Limit2ColorComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SerialNumberDisp = new System.Windows.Forms.TextBox();
            this.SNtxt = new System.Windows.Forms.Label();
            this.DeciamalPlacesCB = new System.Windows.Forms.ComboBox();
            this.Limit1ColorComboBox = new System.Windows.Forms.ComboBox();
            this.DecTxt = new System.Windows.Forms.Label();
            this.Limit1Colortxt = new System.Windows.Forms.Label();
            this.ColorComboBox = new System.Windows.Forms.ComboBox();
            this.ColorTxt = new System.Windows.Forms.Label();
            this.LimitsBox = new System.Windows.Forms.GroupBox();
            this.configLimitBtn = new System.Windows.Forms.Button();
            this.Limit2Type = new System.Windows.Forms.TextBox();
            this.Limit1Type = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Limit2Status = new System.Windows.Forms.TextBox();
            this.Limit1Status = new System.Windows.Forms.TextBox();
            this.Limit2Txt = new System.Windows.Forms.Label();
            this.Limit1Txt = new System.Windows.Forms.Label();
            this.displayValuesViewB = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.RateScalingBoxB = new System.Windows.Forms.GroupBox();
            this.kFactorBValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rateScalingBSet = new System.Windows.Forms.Button();
            this.RateUnitsB = new System.Windows.Forms.ComboBox();
            this.liveDataALabel = new System.Windows.Forms.Label();
            this.liveDataBLabel = new System.Windows.Forms.Label();
            this.currentStatus = new System.Windows.Forms.StatusStrip();
            this.currentStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.analogOutputType = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.configAnalogOutBtn = new System.Windows.Forms.Button();
            this.a2comBox.SuspendLayout();
            this.RateScalingBoxA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gateANum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gateBNum)).BeginInit();
            this.LoggingBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loggingIntervalVal)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SystemBox.SuspendLayout();
            this.LimitsBox.SuspendLayout();
            this.RateScalingBoxB.SuspendLayout();
            this.currentStatus.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.a2comBox.Location = new System.Drawing.Point(16, 28);
            this.a2comBox.Name = "a2comBox";
            this.a2comBox.Size = new System.Drawing.Size(233, 97);
            this.a2comBox.TabIndex = 1;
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
            // RateScalingBoxA
            // 
            this.RateScalingBoxA.BackColor = System.Drawing.SystemColors.Control;
            this.RateScalingBoxA.Controls.Add(this.kFactorAValue);
            this.RateScalingBoxA.Controls.Add(this.RateUnitsAtxt);
            this.RateScalingBoxA.Controls.Add(this.RateUnitsA);
            this.RateScalingBoxA.Controls.Add(this.rateScalingASet);
            this.RateScalingBoxA.Controls.Add(this.gateANum);
            this.RateScalingBoxA.Controls.Add(this.gateAtxt);
            this.RateScalingBoxA.Controls.Add(this.TimeBaseA);
            this.RateScalingBoxA.Controls.Add(this.TimeBaseATxt);
            this.RateScalingBoxA.Controls.Add(this.unitsACombo);
            this.RateScalingBoxA.Controls.Add(this.AUnitsTxt);
            this.RateScalingBoxA.Controls.Add(this.lblradiogroup);
            this.RateScalingBoxA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RateScalingBoxA.Location = new System.Drawing.Point(16, 285);
            this.RateScalingBoxA.Name = "RateScalingBoxA";
            this.RateScalingBoxA.Size = new System.Drawing.Size(233, 186);
            this.RateScalingBoxA.TabIndex = 6;
            this.RateScalingBoxA.TabStop = false;
            this.RateScalingBoxA.Text = "Rate/Scaling A";
            // 
            // kFactorAValue
            // 
            this.kFactorAValue.Location = new System.Drawing.Point(120, 17);
            this.kFactorAValue.Name = "kFactorAValue";
            this.kFactorAValue.Size = new System.Drawing.Size(100, 20);
            this.kFactorAValue.TabIndex = 43;
            this.kFactorAValue.Text = "1.000";
            this.kFactorAValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kFactorAValue.TextChanged += new System.EventHandler(this.kFactorAValue_ValueChanged);
            // 
            // RateUnitsAtxt
            // 
            this.RateUnitsAtxt.AutoSize = true;
            this.RateUnitsAtxt.Location = new System.Drawing.Point(4, 127);
            this.RateUnitsAtxt.Name = "RateUnitsAtxt";
            this.RateUnitsAtxt.Size = new System.Drawing.Size(67, 13);
            this.RateUnitsAtxt.TabIndex = 42;
            this.RateUnitsAtxt.Text = "Rate Units A";
            // 
            // RateUnitsA
            // 
            this.RateUnitsA.FormattingEnabled = true;
            this.RateUnitsA.Items.AddRange(new object[] {
            "Gallons",
            "Liters",
            "CC",
            "Barrels",
            "ML",
            "Cubic Meters",
            "Ounces",
            "Pulses",
            "Custom"});
            this.RateUnitsA.Location = new System.Drawing.Point(120, 124);
            this.RateUnitsA.Name = "RateUnitsA";
            this.RateUnitsA.Size = new System.Drawing.Size(100, 21);
            this.RateUnitsA.TabIndex = 41;
            this.RateUnitsA.Text = "--";
            this.RateUnitsA.SelectedIndexChanged += new System.EventHandler(this.RateUnitsA_SelectedIndexChanged);
            // 
            // rateScalingASet
            // 
            this.rateScalingASet.Location = new System.Drawing.Point(8, 151);
            this.rateScalingASet.Name = "rateScalingASet";
            this.rateScalingASet.Size = new System.Drawing.Size(214, 23);
            this.rateScalingASet.TabIndex = 40;
            this.rateScalingASet.Text = "Set";
            this.rateScalingASet.UseVisualStyleBackColor = true;
            this.rateScalingASet.Click += new System.EventHandler(this.rateScalingASet_Click);
            // 
            // gateANum
            // 
            this.gateANum.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.gateANum.DecimalPlaces = 1;
            this.gateANum.InterceptArrowKeys = false;
            this.gateANum.Location = new System.Drawing.Point(120, 43);
            this.gateANum.Maximum = new decimal(new int[] { 9999, 0, 0, 65536 });
            this.gateANum.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.gateANum.Name = "gateANum";
            this.gateANum.Size = new System.Drawing.Size(101, 20);
            this.gateANum.TabIndex = 37;
            this.gateANum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.gateANum.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            this.gateANum.ValueChanged += new System.EventHandler(this.gateANum_ValueChanged);
            // 
            // gateAtxt
            // 
            this.gateAtxt.AutoSize = true;
            this.gateAtxt.Location = new System.Drawing.Point(5, 45);
            this.gateAtxt.Name = "gateAtxt";
            this.gateAtxt.Size = new System.Drawing.Size(66, 13);
            this.gateAtxt.TabIndex = 35;
            this.gateAtxt.Text = "Gate Time A";
            // 
            // TimeBaseA
            // 
            this.TimeBaseA.FormattingEnabled = true;
            this.TimeBaseA.Items.AddRange(new object[] {
            "sec",
            "min",
            "hour",
            "day"});
            this.TimeBaseA.Location = new System.Drawing.Point(120, 97);
            this.TimeBaseA.Name = "TimeBaseA";
            this.TimeBaseA.Size = new System.Drawing.Size(100, 21);
            this.TimeBaseA.TabIndex = 39;
            this.TimeBaseA.Text = "--";
            this.TimeBaseA.SelectedIndexChanged += new System.EventHandler(this.TimeBaseA_SelectedIndexChanged);
            // 
            // TimeBaseATxt
            // 
            this.TimeBaseATxt.AutoSize = true;
            this.TimeBaseATxt.Location = new System.Drawing.Point(4, 100);
            this.TimeBaseATxt.Name = "TimeBaseATxt";
            this.TimeBaseATxt.Size = new System.Drawing.Size(67, 13);
            this.TimeBaseATxt.TabIndex = 38;
            this.TimeBaseATxt.Text = "Time Base A";
            // 
            // unitsACombo
            // 
            this.unitsACombo.FormattingEnabled = true;
            this.unitsACombo.Items.AddRange(new object[] {
            "Gal",
            "L",
            "cc",
            "bbl",
            "mL",
            "m^3",
            "oz",
            "Pulses",
            "Custom"});
            this.unitsACombo.Location = new System.Drawing.Point(120, 70);
            this.unitsACombo.Name = "unitsACombo";
            this.unitsACombo.Size = new System.Drawing.Size(100, 21);
            this.unitsACombo.TabIndex = 36;
            this.unitsACombo.Text = "--";
            this.unitsACombo.SelectedIndexChanged += new System.EventHandler(this.unitsACombo_SelectedIndexChanged);
            // 
            // AUnitsTxt
            // 
            this.AUnitsTxt.AutoSize = true;
            this.AUnitsTxt.Location = new System.Drawing.Point(4, 73);
            this.AUnitsTxt.Name = "AUnitsTxt";
            this.AUnitsTxt.Size = new System.Drawing.Size(68, 13);
            this.AUnitsTxt.TabIndex = 33;
            this.AUnitsTxt.Text = "Total Units A";
            // 
            // lblradiogroup
            // 
            this.lblradiogroup.AutoSize = true;
            this.lblradiogroup.Location = new System.Drawing.Point(6, 17);
            this.lblradiogroup.Name = "lblradiogroup";
            this.lblradiogroup.Size = new System.Drawing.Size(57, 13);
            this.lblradiogroup.TabIndex = 0;
            this.lblradiogroup.Text = "K-Factor A";
            // 
            // gateBNum
            // 
            this.gateBNum.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.gateBNum.DecimalPlaces = 1;
            this.gateBNum.InterceptArrowKeys = false;
            this.gateBNum.Location = new System.Drawing.Point(122, 42);
            this.gateBNum.Maximum = new decimal(new int[] { 9999, 0, 0, 65536 });
            this.gateBNum.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.gateBNum.Name = "gateBNum";
            this.gateBNum.Size = new System.Drawing.Size(100, 20);
            this.gateBNum.TabIndex = 40;
            this.gateBNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.gateBNum.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            this.gateBNum.ValueChanged += new System.EventHandler(this.gateBNum_ValueChanged);
            // 
            // TimeBaseB
            // 
            this.TimeBaseB.FormattingEnabled = true;
            this.TimeBaseB.Items.AddRange(new object[] {
            "sec",
            "min",
            "hour",
            "day"});
            this.TimeBaseB.Location = new System.Drawing.Point(122, 96);
            this.TimeBaseB.Name = "TimeBaseB";
            this.TimeBaseB.Size = new System.Drawing.Size(100, 21);
            this.TimeBaseB.TabIndex = 41;
            this.TimeBaseB.Text = "--";
            this.TimeBaseB.SelectedIndexChanged += new System.EventHandler(this.TimeBaseB_SelectedIndexChanged);
            // 
            // gateBtxt
            // 
            this.gateBtxt.AutoSize = true;
            this.gateBtxt.Location = new System.Drawing.Point(7, 44);
            this.gateBtxt.Name = "gateBtxt";
            this.gateBtxt.Size = new System.Drawing.Size(66, 13);
            this.gateBtxt.TabIndex = 38;
            this.gateBtxt.Text = "Gate Time B";
            // 
            // TimeBaseBTxt
            // 
            this.TimeBaseBTxt.AutoSize = true;
            this.TimeBaseBTxt.Location = new System.Drawing.Point(6, 99);
            this.TimeBaseBTxt.Name = "TimeBaseBTxt";
            this.TimeBaseBTxt.Size = new System.Drawing.Size(67, 13);
            this.TimeBaseBTxt.TabIndex = 40;
            this.TimeBaseBTxt.Text = "Time Base B";
            // 
            // unitsBCombo
            // 
            this.unitsBCombo.FormattingEnabled = true;
            this.unitsBCombo.Items.AddRange(new object[] {
            "Gal",
            "L",
            "cc",
            "bbl",
            "mL",
            "m^3",
            "oz",
            "Pulses",
            "Custom"});
            this.unitsBCombo.Location = new System.Drawing.Point(122, 69);
            this.unitsBCombo.Name = "unitsBCombo";
            this.unitsBCombo.Size = new System.Drawing.Size(100, 21);
            this.unitsBCombo.TabIndex = 37;
            this.unitsBCombo.Text = "--";
            this.unitsBCombo.SelectedIndexChanged += new System.EventHandler(this.unitsBCombo_SelectedIndexChanged);
            // 
            // bUnitsTxt
            // 
            this.bUnitsTxt.AutoSize = true;
            this.bUnitsTxt.Location = new System.Drawing.Point(7, 72);
            this.bUnitsTxt.Name = "bUnitsTxt";
            this.bUnitsTxt.Size = new System.Drawing.Size(68, 13);
            this.bUnitsTxt.TabIndex = 21;
            this.bUnitsTxt.Text = "Total Units B";
            // 
            // lblsensorontime
            // 
            this.lblsensorontime.AutoSize = true;
            this.lblsensorontime.Location = new System.Drawing.Point(6, 16);
            this.lblsensorontime.Name = "lblsensorontime";
            this.lblsensorontime.Size = new System.Drawing.Size(57, 13);
            this.lblsensorontime.TabIndex = 15;
            this.lblsensorontime.Text = "K-Factor B";
            // 
            // displayValuesViewA
            // 
            this.displayValuesViewA.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.item,
            this.value,
            this.Units});
            this.displayValuesViewA.GridLines = true;
            this.displayValuesViewA.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.displayValuesViewA.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5});
            this.displayValuesViewA.Location = new System.Drawing.Point(16, 155);
            this.displayValuesViewA.Name = "displayValuesViewA";
            this.displayValuesViewA.Size = new System.Drawing.Size(233, 128);
            this.displayValuesViewA.TabIndex = 30;
            this.displayValuesViewA.TabStop = false;
            this.displayValuesViewA.UseCompatibleStateImageBehavior = false;
            this.displayValuesViewA.View = System.Windows.Forms.View.Details;
            // 
            // item
            // 
            this.item.Text = "Item";
            this.item.Width = 70;
            // 
            // value
            // 
            this.value.Text = "Value";
            this.value.Width = 80;
            // 
            // Units
            // 
            this.Units.Text = "Units";
            this.Units.Width = 70;
            // 
            // pollingTimer
            // 
            this.pollingTimer.Interval = 1000;
            this.pollingTimer.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // LoggingBox
            // 
            this.LoggingBox.Controls.Add(this.label1);
            this.LoggingBox.Controls.Add(this.loggingPathBtn);
            this.LoggingBox.Controls.Add(this.loggingPath);
            this.LoggingBox.Controls.Add(this.loggingIntervalVal);
            this.LoggingBox.Controls.Add(this.logStartStopBtn);
            this.LoggingBox.Controls.Add(this.logIntervalText);
            this.LoggingBox.Location = new System.Drawing.Point(276, 25);
            this.LoggingBox.Name = "LoggingBox";
            this.LoggingBox.Size = new System.Drawing.Size(233, 100);
            this.LoggingBox.TabIndex = 31;
            this.LoggingBox.TabStop = false;
            this.LoggingBox.Text = "Logging";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Save to:";
            // 
            // loggingPathBtn
            // 
            this.loggingPathBtn.Location = new System.Drawing.Point(148, 70);
            this.loggingPathBtn.Name = "loggingPathBtn";
            this.loggingPathBtn.Size = new System.Drawing.Size(74, 22);
            this.loggingPathBtn.TabIndex = 36;
            this.loggingPathBtn.Text = "Browse";
            this.loggingPathBtn.UseVisualStyleBackColor = true;
            this.loggingPathBtn.Click += new System.EventHandler(this.loggingPathBtn_Click);
            // 
            // loggingPath
            // 
            this.loggingPath.Location = new System.Drawing.Point(59, 44);
            this.loggingPath.Name = "loggingPath";
            this.loggingPath.ReadOnly = true;
            this.loggingPath.Size = new System.Drawing.Size(163, 20);
            this.loggingPath.TabIndex = 35;
            // 
            // loggingIntervalVal
            // 
            this.loggingIntervalVal.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.loggingIntervalVal.InterceptArrowKeys = false;
            this.loggingIntervalVal.Location = new System.Drawing.Point(86, 16);
            this.loggingIntervalVal.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.loggingIntervalVal.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.loggingIntervalVal.Name = "loggingIntervalVal";
            this.loggingIntervalVal.Size = new System.Drawing.Size(56, 20);
            this.loggingIntervalVal.TabIndex = 34;
            this.loggingIntervalVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.loggingIntervalVal.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // logStartStopBtn
            // 
            this.logStartStopBtn.Location = new System.Drawing.Point(148, 15);
            this.logStartStopBtn.Name = "logStartStopBtn";
            this.logStartStopBtn.Size = new System.Drawing.Size(74, 22);
            this.logStartStopBtn.TabIndex = 5;
            this.logStartStopBtn.Text = "Start logging";
            this.logStartStopBtn.UseVisualStyleBackColor = true;
            this.logStartStopBtn.Click += new System.EventHandler(this.logStartStopBtn_Click);
            // 
            // logIntervalText
            // 
            this.logIntervalText.AutoSize = true;
            this.logIntervalText.Location = new System.Drawing.Point(6, 18);
            this.logIntervalText.Name = "logIntervalText";
            this.logIntervalText.Size = new System.Drawing.Size(77, 13);
            this.logIntervalText.TabIndex = 17;
            this.logIntervalText.Text = "Log Interval (s)";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.status,
            this.debugToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(779, 24);
            this.menuStrip1.TabIndex = 32;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.limitsProgrammingToolStripMenuItem,
            this.analogOutToolStripMenuItem,
            this.ratioToolStripMenuItem,
            this.linearziationToolStripMenuItem,
            this.customUnitSettingsToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // limitsProgrammingToolStripMenuItem
            // 
            this.limitsProgrammingToolStripMenuItem.Name = "limitsProgrammingToolStripMenuItem";
            this.limitsProgrammingToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.limitsProgrammingToolStripMenuItem.Text = "Limits Programming";
            this.limitsProgrammingToolStripMenuItem.Click += new System.EventHandler(this.limitsProgrammingToolStripMenuItem_Click);
            // 
            // analogOutToolStripMenuItem
            // 
            this.analogOutToolStripMenuItem.Name = "analogOutToolStripMenuItem";
            this.analogOutToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.analogOutToolStripMenuItem.Text = "Analog Output";
            this.analogOutToolStripMenuItem.Click += new System.EventHandler(this.analogOutToolStripMenuItem_Click);
            // 
            // ratioToolStripMenuItem
            // 
            this.ratioToolStripMenuItem.Name = "ratioToolStripMenuItem";
            this.ratioToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.ratioToolStripMenuItem.Text = "Ratio";
            this.ratioToolStripMenuItem.Click += new System.EventHandler(this.ratioToolStripMenuItem_Click);
            // 
            // linearziationToolStripMenuItem
            // 
            this.linearziationToolStripMenuItem.Name = "linearziationToolStripMenuItem";
            this.linearziationToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.linearziationToolStripMenuItem.Text = "Linearziation";
            this.linearziationToolStripMenuItem.Click += new System.EventHandler(this.linearziationToolStripMenuItem_Click);
            // 
            // customUnitSettingsToolStripMenuItem
            // 
            this.customUnitSettingsToolStripMenuItem.Name = "customUnitSettingsToolStripMenuItem";
            this.customUnitSettingsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.customUnitSettingsToolStripMenuItem.Text = "Custom Unit Settings";
            this.customUnitSettingsToolStripMenuItem.Visible = false;
            this.customUnitSettingsToolStripMenuItem.Click += new System.EventHandler(this.customUnitSettingsToolStripMenuItem_Click);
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
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serialPortToolStripMenuItem,
            this.superuserSettingsToolStripMenuItem});
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.debugToolStripMenuItem.Text = "Advanced";
            // 
            // serialPortToolStripMenuItem
            // 
            this.serialPortToolStripMenuItem.Name = "serialPortToolStripMenuItem";
            this.serialPortToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.serialPortToolStripMenuItem.Text = "Debug Terminal";
            this.serialPortToolStripMenuItem.Click += new System.EventHandler(this.serialPortToolStripMenuItem_Click);
            // 
            // superuserSettingsToolStripMenuItem
            // 
            this.superuserSettingsToolStripMenuItem.Name = "superuserSettingsToolStripMenuItem";
            this.superuserSettingsToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.superuserSettingsToolStripMenuItem.Text = "Superuser Settings";
            this.superuserSettingsToolStripMenuItem.Visible = false;
            this.superuserSettingsToolStripMenuItem.Click += new System.EventHandler(this.superuserSettingsToolStripMenuItem_Click);
            // 
            // SystemBox
            // 
            this.SystemBox.Controls.Add(this.modelNumberKey);
            this.SystemBox.Controls.Add(this.productLbl);
            this.SystemBox.Controls.Add(this.systemSettingsSet);
            this.SystemBox.Controls.Add(this.Limit2ColorComboBox);
            this.SystemBox.Controls.Add(this.label3);
            this.SystemBox.Controls.Add(this.SerialNumberDisp);
            this.SystemBox.Controls.Add(this.SNtxt);
            this.SystemBox.Controls.Add(this.DeciamalPlacesCB);
            this.SystemBox.Controls.Add(this.Limit1ColorComboBox);
            this.SystemBox.Controls.Add(this.DecTxt);
            this.SystemBox.Controls.Add(this.Limit1Colortxt);
            this.SystemBox.Controls.Add(this.ColorComboBox);
            this.SystemBox.Controls.Add(this.ColorTxt);
            this.SystemBox.Location = new System.Drawing.Point(538, 25);
            this.SystemBox.Name = "SystemBox";
            this.SystemBox.Size = new System.Drawing.Size(228, 245);
            this.SystemBox.TabIndex = 33;
            this.SystemBox.TabStop = false;
            this.SystemBox.Text = "System";
            // 
            // modelNumberKey
            // 
            this.modelNumberKey.BackColor = System.Drawing.SystemColors.Control;
            this.modelNumberKey.Location = new System.Drawing.Point(122, 47);
            this.modelNumberKey.Name = "modelNumberKey";
            this.modelNumberKey.ReadOnly = true;
            this.modelNumberKey.Size = new System.Drawing.Size(100, 20);
            this.modelNumberKey.TabIndex = 49;
            this.modelNumberKey.Text = "--";
            // 
            // productLbl
            // 
            this.productLbl.AutoSize = true;
            this.productLbl.Location = new System.Drawing.Point(6, 50);
            this.productLbl.Name = "productLbl";
            this.productLbl.Size = new System.Drawing.Size(76, 13);
            this.productLbl.TabIndex = 48;
            this.productLbl.Text = "Model Number";
            // 
            // systemSettingsSet
            // 
            this.systemSettingsSet.Location = new System.Drawing.Point(9, 210);
            this.systemSettingsSet.Name = "systemSettingsSet";
            this.systemSettingsSet.Size = new System.Drawing.Size(213, 23);
            this.systemSettingsSet.TabIndex = 47;
            this.systemSettingsSet.Text = "Set";
            this.systemSettingsSet.UseVisualStyleBackColor = true;
            this.systemSettingsSet.Click += new System.EventHandler(this.systemSettingsSet_Click);
            // 
            // Limit2ColorComboBox
            // 
            this.Limit2ColorComboBox.FormattingEnabled = true;
            this.Limit2ColorComboBox.Items.AddRange(new object[] {
            "Green",
            "Blue",
            "Red"});
            this.Limit2ColorComboBox.Location = new System.Drawing.Point(122, 146);
            this.Limit2ColorComboBox.Name = "Limit2ColorComboBox";
            this.Limit2ColorComboBox.Size = new System.Drawing.Size(100, 21);
            this.Limit2ColorComboBox.TabIndex = 46;
            this.Limit2ColorComboBox.Text = "--";
            this.Limit2ColorComboBox.SelectedIndexChanged += new System.EventHandler(this.Limit2ColorComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 149);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 45;
            this.label3.Text = "Limit 2 Color";
            // 
            // SerialNumberDisp
            // 
            this.SerialNumberDisp.BackColor = System.Drawing.SystemColors.Control;
            this.SerialNumberDisp.Location = new System.Drawing.Point(122, 17);
            this.SerialNumberDisp.Name = "SerialNumberDisp";
            this.SerialNumberDisp.ReadOnly = true;
            this.SerialNumberDisp.Size = new System.Drawing.Size(100, 20);
            this.SerialNumberDisp.TabIndex = 44;
            this.SerialNumberDisp.Text = "--";
            // 
            // SNtxt
            // 
            this.SNtxt.AutoSize = true;
            this.SNtxt.Location = new System.Drawing.Point(6, 20);
            this.SNtxt.Name = "SNtxt";
            this.SNtxt.Size = new System.Drawing.Size(73, 13);
            this.SNtxt.TabIndex = 43;
            this.SNtxt.Text = "Serial Number";
            // 
            // DeciamalPlacesCB
            // 
            this.DeciamalPlacesCB.FormattingEnabled = true;
            this.DeciamalPlacesCB.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.DeciamalPlacesCB.Location = new System.Drawing.Point(122, 179);
            this.DeciamalPlacesCB.Name = "DeciamalPlacesCB";
            this.DeciamalPlacesCB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DeciamalPlacesCB.Size = new System.Drawing.Size(100, 21);
            this.DeciamalPlacesCB.TabIndex = 40;
            this.DeciamalPlacesCB.Text = "--";
            this.DeciamalPlacesCB.SelectedIndexChanged += new System.EventHandler(this.DeciamalPlacesCB_SelectedIndexChanged);
            // 
            // Limit1ColorComboBox
            // 
            this.Limit1ColorComboBox.FormattingEnabled = true;
            this.Limit1ColorComboBox.Items.AddRange(new object[] {
            "Green",
            "Blue",
            "Red"});
            this.Limit1ColorComboBox.Location = new System.Drawing.Point(122, 111);
            this.Limit1ColorComboBox.Name = "Limit1ColorComboBox";
            this.Limit1ColorComboBox.Size = new System.Drawing.Size(100, 21);
            this.Limit1ColorComboBox.TabIndex = 44;
            this.Limit1ColorComboBox.Text = "--";
            this.Limit1ColorComboBox.SelectedIndexChanged += new System.EventHandler(this.Limit1ColorComboBox_SelectedIndexChanged);
            // 
            // DecTxt
            // 
            this.DecTxt.AutoSize = true;
            this.DecTxt.Location = new System.Drawing.Point(6, 182);
            this.DecTxt.Name = "DecTxt";
            this.DecTxt.Size = new System.Drawing.Size(80, 13);
            this.DecTxt.TabIndex = 39;
            this.DecTxt.Text = "Decimal Places";
            // 
            // Limit1Colortxt
            // 
            this.Limit1Colortxt.AutoSize = true;
            this.Limit1Colortxt.Location = new System.Drawing.Point(5, 114);
            this.Limit1Colortxt.Name = "Limit1Colortxt";
            this.Limit1Colortxt.Size = new System.Drawing.Size(64, 13);
            this.Limit1Colortxt.TabIndex = 43;
            this.Limit1Colortxt.Text = "Limit 1 Color";
            // 
            // ColorComboBox
            // 
            this.ColorComboBox.FormattingEnabled = true;
            this.ColorComboBox.Items.AddRange(new object[] {
            "Green",
            "Blue",
            "Red"});
            this.ColorComboBox.Location = new System.Drawing.Point(122, 79);
            this.ColorComboBox.Name = "ColorComboBox";
            this.ColorComboBox.Size = new System.Drawing.Size(100, 21);
            this.ColorComboBox.TabIndex = 38;
            this.ColorComboBox.Text = "--";
            this.ColorComboBox.SelectedIndexChanged += new System.EventHandler(this.ColorComboBox_SelectedIndexChanged);
            // 
            // ColorTxt
            // 
            this.ColorTxt.AutoSize = true;
            this.ColorTxt.Location = new System.Drawing.Point(6, 82);
            this.ColorTxt.Name = "ColorTxt";
            this.ColorTxt.Size = new System.Drawing.Size(55, 13);
            this.ColorTxt.TabIndex = 37;
            this.ColorTxt.Text = "LCD Color";
            // 
            // LimitsBox
            // 
            this.LimitsBox.Controls.Add(this.configLimitBtn);
            this.LimitsBox.Controls.Add(this.Limit2Type);
            this.LimitsBox.Controls.Add(this.Limit1Type);
            this.LimitsBox.Controls.Add(this.label5);
            this.LimitsBox.Controls.Add(this.label2);
            this.LimitsBox.Controls.Add(this.Limit2Status);
            this.LimitsBox.Controls.Add(this.Limit1Status);
            this.LimitsBox.Controls.Add(this.Limit2Txt);
            this.LimitsBox.Controls.Add(this.Limit1Txt);
            this.LimitsBox.Location = new System.Drawing.Point(538, 276);
            this.LimitsBox.Name = "LimitsBox";
            this.LimitsBox.Size = new System.Drawing.Size(228, 107);
            this.LimitsBox.TabIndex = 36;
            this.LimitsBox.TabStop = false;
            this.LimitsBox.Text = "Limits Status";
            // 
            // configLimitBtn
            // 
            this.configLimitBtn.Location = new System.Drawing.Point(9, 72);
            this.configLimitBtn.Name = "configLimitBtn";
            this.configLimitBtn.Size = new System.Drawing.Size(213, 23);
            this.configLimitBtn.TabIndex = 45;
            this.configLimitBtn.Text = "Configure Limits";
            this.configLimitBtn.UseVisualStyleBackColor = true;
            this.configLimitBtn.Click += new System.EventHandler(this.configLimitBtn_Click);
            // 
            // Limit2Type
            // 
            this.Limit2Type.BackColor = System.Drawing.SystemColors.Control;
            this.Limit2Type.Location = new System.Drawing.Point(154, 45);
            this.Limit2Type.Name = "Limit2Type";
            this.Limit2Type.ReadOnly = true;
            this.Limit2Type.Size = new System.Drawing.Size(68, 20);
            this.Limit2Type.TabIndex = 46;
            this.Limit2Type.Text = "--";
            // 
            // Limit1Type
            // 
            this.Limit1Type.BackColor = System.Drawing.SystemColors.Control;
            this.Limit1Type.Location = new System.Drawing.Point(39, 45);
            this.Limit1Type.Name = "Limit1Type";
            this.Limit1Type.ReadOnly = true;
            this.Limit1Type.Size = new System.Drawing.Size(68, 20);
            this.Limit1Type.TabIndex = 45;
            this.Limit1Type.Text = "--";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(121, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 44;
            this.label5.Text = "Type";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 43;
            this.label2.Text = "Type";
            // 
            // Limit2Status
            // 
            this.Limit2Status.BackColor = System.Drawing.SystemColors.Control;
            this.Limit2Status.Location = new System.Drawing.Point(164, 19);
            this.Limit2Status.Name = "Limit2Status";
            this.Limit2Status.ReadOnly = true;
            this.Limit2Status.Size = new System.Drawing.Size(58, 20);
            this.Limit2Status.TabIndex = 42;
            this.Limit2Status.Text = "--";
            this.Limit2Status.TextChanged += new System.EventHandler(this.Limit2Status_TextChanged);
            // 
            // Limit1Status
            // 
            this.Limit1Status.BackColor = System.Drawing.SystemColors.Control;
            this.Limit1Status.Location = new System.Drawing.Point(49, 19);
            this.Limit1Status.Name = "Limit1Status";
            this.Limit1Status.ReadOnly = true;
            this.Limit1Status.Size = new System.Drawing.Size(58, 20);
            this.Limit1Status.TabIndex = 39;
            this.Limit1Status.Text = "--";
            this.Limit1Status.TextChanged += new System.EventHandler(this.Limit1Status_TextChanged);
            // 
            // Limit2Txt
            // 
            this.Limit2Txt.AutoSize = true;
            this.Limit2Txt.Location = new System.Drawing.Point(121, 22);
            this.Limit2Txt.Name = "Limit2Txt";
            this.Limit2Txt.Size = new System.Drawing.Size(37, 13);
            this.Limit2Txt.TabIndex = 40;
            this.Limit2Txt.Text = "Limit 2";
            // 
            // Limit1Txt
            // 
            this.Limit1Txt.AutoSize = true;
            this.Limit1Txt.Location = new System.Drawing.Point(6, 22);
            this.Limit1Txt.Name = "Limit1Txt";
            this.Limit1Txt.Size = new System.Drawing.Size(37, 13);
            this.Limit1Txt.TabIndex = 37;
            this.Limit1Txt.Text = "Limit 1";
            // 
            // displayValuesViewB
            // 
            this.displayValuesViewB.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.displayValuesViewB.GridLines = true;
            this.displayValuesViewB.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.displayValuesViewB.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10});
            this.displayValuesViewB.Location = new System.Drawing.Point(276, 155);
            this.displayValuesViewB.Name = "displayValuesViewB";
            this.displayValuesViewB.Size = new System.Drawing.Size(233, 128);
            this.displayValuesViewB.TabIndex = 37;
            this.displayValuesViewB.TabStop = false;
            this.displayValuesViewB.UseCompatibleStateImageBehavior = false;
            this.displayValuesViewB.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Item";
            this.columnHeader1.Width = 70;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Units";
            this.columnHeader3.Width = 70;
            // 
            // RateScalingBoxB
            // 
            this.RateScalingBoxB.Controls.Add(this.kFactorBValue);
            this.RateScalingBoxB.Controls.Add(this.label4);
            this.RateScalingBoxB.Controls.Add(this.rateScalingBSet);
            this.RateScalingBoxB.Controls.Add(this.RateUnitsB);
            this.RateScalingBoxB.Controls.Add(this.gateBNum);
            this.RateScalingBoxB.Controls.Add(this.lblsensorontime);
            this.RateScalingBoxB.Controls.Add(this.gateBtxt);
            this.RateScalingBoxB.Controls.Add(this.TimeBaseB);
            this.RateScalingBoxB.Controls.Add(this.bUnitsTxt);
            this.RateScalingBoxB.Controls.Add(this.unitsBCombo);
            this.RateScalingBoxB.Controls.Add(this.TimeBaseBTxt);
            this.RateScalingBoxB.Location = new System.Drawing.Point(276, 286);
            this.RateScalingBoxB.Name = "RateScalingBoxB";
            this.RateScalingBoxB.Size = new System.Drawing.Size(233, 185);
            this.RateScalingBoxB.TabIndex = 38;
            this.RateScalingBoxB.TabStop = false;
            this.RateScalingBoxB.Text = "Rate/Scaling B";
            // 
            // kFactorBValue
            // 
            this.kFactorBValue.Location = new System.Drawing.Point(122, 16);
            this.kFactorBValue.Name = "kFactorBValue";
            this.kFactorBValue.Size = new System.Drawing.Size(100, 20);
            this.kFactorBValue.TabIndex = 45;
            this.kFactorBValue.Text = "1.000";
            this.kFactorBValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kFactorBValue.TextChanged += new System.EventHandler(this.kFactorBValue_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 44;
            this.label4.Text = "Rate Units B";
            // 
            // rateScalingBSet
            // 
            this.rateScalingBSet.Location = new System.Drawing.Point(9, 150);
            this.rateScalingBSet.Name = "rateScalingBSet";
            this.rateScalingBSet.Size = new System.Drawing.Size(213, 23);
            this.rateScalingBSet.TabIndex = 41;
            this.rateScalingBSet.Text = "Set";
            this.rateScalingBSet.UseVisualStyleBackColor = true;
            this.rateScalingBSet.Click += new System.EventHandler(this.rateScalingBSet_Click);
            // 
            // RateUnitsB
            // 
            this.RateUnitsB.FormattingEnabled = true;
            this.RateUnitsB.Items.AddRange(new object[] {
            "Gallons",
            "Liters",
            "CC",
            "Barrels",
            "ML",
            "Cubic Meters",
            "Ounces",
            "Pulses",
            "Custom"});
            this.RateUnitsB.Location = new System.Drawing.Point(122, 123);
            this.RateUnitsB.Name = "RateUnitsB";
            this.RateUnitsB.Size = new System.Drawing.Size(100, 21);
            this.RateUnitsB.TabIndex = 43;
            this.RateUnitsB.Text = "--";
            this.RateUnitsB.SelectedIndexChanged += new System.EventHandler(this.RateUnitsB_SelectedIndexChanged);
            // 
            // liveDataALabel
            // 
            this.liveDataALabel.AutoSize = true;
            this.liveDataALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.liveDataALabel.Location = new System.Drawing.Point(22, 134);
            this.liveDataALabel.Name = "liveDataALabel";
            this.liveDataALabel.Size = new System.Drawing.Size(93, 18);
            this.liveDataALabel.TabIndex = 39;
            this.liveDataALabel.Text = "Live Data A";
            // 
            // liveDataBLabel
            // 
            this.liveDataBLabel.AutoSize = true;
            this.liveDataBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.liveDataBLabel.Location = new System.Drawing.Point(282, 134);
            this.liveDataBLabel.Name = "liveDataBLabel";
            this.liveDataBLabel.Size = new System.Drawing.Size(94, 18);
            this.liveDataBLabel.TabIndex = 40;
            this.liveDataBLabel.Text = "Live Data B";
            // 
            // currentStatus
            // 
            this.currentStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.currentStatusLabel});
            this.currentStatus.Location = new System.Drawing.Point(0, 474);
            this.currentStatus.Name = "currentStatus";
            this.currentStatus.Size = new System.Drawing.Size(779, 22);
            this.currentStatus.TabIndex = 41;
            this.currentStatus.Text = "statusStrip1";
            // 
            // currentStatusLabel
            // 
            this.currentStatusLabel.Name = "currentStatusLabel";
            this.currentStatusLabel.Size = new System.Drawing.Size(106, 17);
            this.currentStatusLabel.Text = "OK - Disconnected";
            this.currentStatusLabel.TextChanged += new System.EventHandler(this.currentStatusLabel_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.analogOutputType);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.configAnalogOutBtn);
            this.groupBox1.Location = new System.Drawing.Point(536, 385);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(229, 85);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Analog Output";
            // 
            // analogOutputType
            // 
            this.analogOutputType.BackColor = System.Drawing.SystemColors.Control;
            this.analogOutputType.Location = new System.Drawing.Point(80, 21);
            this.analogOutputType.Name = "analogOutputType";
            this.analogOutputType.ReadOnly = true;
            this.analogOutputType.Size = new System.Drawing.Size(143, 20);
            this.analogOutputType.TabIndex = 47;
            this.analogOutputType.Text = "--";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 47;
            this.label6.Text = "Output Type";
            // 
            // configAnalogOutBtn
            // 
            this.configAnalogOutBtn.Location = new System.Drawing.Point(10, 51);
            this.configAnalogOutBtn.Name = "configAnalogOutBtn";
            this.configAnalogOutBtn.Size = new System.Drawing.Size(213, 23);
            this.configAnalogOutBtn.TabIndex = 47;
            this.configAnalogOutBtn.Text = "Configure Analog Output";
            this.configAnalogOutBtn.UseVisualStyleBackColor = true;
            this.configAnalogOutBtn.Click += new System.EventHandler(this.configAnalogOutBtn_Click);
            // 
            // frmMX9000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 496);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.currentStatus);
            this.Controls.Add(this.liveDataBLabel);
            this.Controls.Add(this.liveDataALabel);
            this.Controls.Add(this.RateScalingBoxB);
            this.Controls.Add(this.displayValuesViewB);
            this.Controls.Add(this.LimitsBox);
            this.Controls.Add(this.SystemBox);
            this.Controls.Add(this.LoggingBox);
            this.Controls.Add(this.displayValuesViewA);
            this.Controls.Add(this.RateScalingBoxA);
            this.Controls.Add(this.a2comBox);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMX9000";
            this.Text = "MX 9000 Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMX9000_FormClosing);
            this.Shown += new System.EventHandler(this.frmMX9000_Shown);
            this.a2comBox.ResumeLayout(false);
            this.a2comBox.PerformLayout();
            this.RateScalingBoxA.ResumeLayout(false);
            this.RateScalingBoxA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gateANum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gateBNum)).EndInit();
            this.LoggingBox.ResumeLayout(false);
            this.LoggingBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loggingIntervalVal)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.SystemBox.ResumeLayout(false);
            this.SystemBox.PerformLayout();
            this.LimitsBox.ResumeLayout(false);
            this.LimitsBox.PerformLayout();
            this.RateScalingBoxB.ResumeLayout(false);
            this.RateScalingBoxB.PerformLayout();
            this.currentStatus.ResumeLayout(false);
            this.currentStatus.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox a2comBox;
        private System.Windows.Forms.Button offlineButton;
        private System.Windows.Forms.TextBox comStatus;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.ComboBox comList;
        private System.Windows.Forms.Label a2comSelect;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.GroupBox RateScalingBoxA;
        private System.Windows.Forms.Label bUnitsTxt;
        private System.Windows.Forms.Label lblsensorontime;
        private System.Windows.Forms.Label lblradiogroup;
        private System.Windows.Forms.ListView displayValuesViewA;
        private System.Windows.Forms.ColumnHeader item;
        private System.Windows.Forms.ColumnHeader value;
        private System.Windows.Forms.GroupBox LoggingBox;
        private System.Windows.Forms.NumericUpDown loggingIntervalVal;
        private System.Windows.Forms.Button logStartStopBtn;
        private System.Windows.Forms.Label logIntervalText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button loggingPathBtn;
        private System.Windows.Forms.TextBox loggingPath;
        private System.Windows.Forms.FolderBrowserDialog LoggingPathDialog;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serialPortToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader Units;
        private System.Windows.Forms.GroupBox SystemBox;
        private System.Windows.Forms.Label AUnitsTxt;
        private System.Windows.Forms.ComboBox unitsBCombo;
        private System.Windows.Forms.ComboBox unitsACombo;
        private System.Windows.Forms.ComboBox ColorComboBox;
        private System.Windows.Forms.Label ColorTxt;
        private System.Windows.Forms.ComboBox Limit2ColorComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox Limit1ColorComboBox;
        private System.Windows.Forms.Label Limit1Colortxt;
        private System.Windows.Forms.ComboBox TimeBaseA;
        private System.Windows.Forms.Label TimeBaseATxt;
        private System.Windows.Forms.ComboBox TimeBaseB;
        private System.Windows.Forms.Label TimeBaseBTxt;
        private System.Windows.Forms.ComboBox DeciamalPlacesCB;
        private System.Windows.Forms.Label DecTxt;
        private System.Windows.Forms.TextBox SerialNumberDisp;
        private System.Windows.Forms.Label SNtxt;
        private System.Windows.Forms.NumericUpDown gateBNum;
        private System.Windows.Forms.NumericUpDown gateANum;
        private System.Windows.Forms.Label gateBtxt;
        private System.Windows.Forms.Label gateAtxt;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem limitsProgrammingToolStripMenuItem;
        private System.Windows.Forms.GroupBox LimitsBox;
        private System.Windows.Forms.TextBox Limit2Status;
        private System.Windows.Forms.TextBox Limit1Status;
        private System.Windows.Forms.Label Limit2Txt;
        private System.Windows.Forms.Label Limit1Txt;
        private System.Windows.Forms.ListView displayValuesViewB;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.GroupBox RateScalingBoxB;
        private System.Windows.Forms.Button rateScalingASet;
        private System.Windows.Forms.Button rateScalingBSet;
        private System.Windows.Forms.Label liveDataALabel;
        private System.Windows.Forms.Label liveDataBLabel;
        private System.Windows.Forms.Button systemSettingsSet;
        private System.Windows.Forms.StatusStrip currentStatus;
        private System.Windows.Forms.ToolStripStatusLabel currentStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem analogOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ratioToolStripMenuItem;
        private System.Windows.Forms.ComboBox RateUnitsA;
        private System.Windows.Forms.Label RateUnitsAtxt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox RateUnitsB;
        private System.Windows.Forms.ToolStripTextBox status;
        private System.Windows.Forms.Button configLimitBtn;
        private System.Windows.Forms.TextBox Limit2Type;
        private System.Windows.Forms.TextBox Limit1Type;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox analogOutputType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button configAnalogOutBtn;
        private System.Windows.Forms.ToolStripMenuItem linearziationToolStripMenuItem;
        private System.Windows.Forms.TextBox modelNumberKey;
        private System.Windows.Forms.Label productLbl;
        public System.Windows.Forms.Timer pollingTimer;
        private System.Windows.Forms.TextBox kFactorAValue;
        private System.Windows.Forms.TextBox kFactorBValue;
        public System.Windows.Forms.ToolStripMenuItem superuserSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customUnitSettingsToolStripMenuItem;
    }
}
