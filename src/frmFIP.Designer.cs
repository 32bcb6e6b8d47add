namespace DrasaNex
{
    partial class frmFIP
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.status = new System.Windows.Forms.ToolStripTextBox();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linearizerTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bluetoothSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugTerminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pausePollingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.a2comBox = new System.Windows.Forms.GroupBox();
            this.offlineButton = new System.Windows.Forms.Button();
            this.comStatus = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.refreshButton = new System.Windows.Forms.Button();
            this.comList = new System.Windows.Forms.ComboBox();
            this.a2comSelect = new System.Windows.Forms.Label();
            this.openButton = new System.Windows.Forms.Button();
            this.systemGroupBox = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.SNtextBox = new System.Windows.Forms.TextBox();
            this.FW_Rev_txt = new System.Windows.Forms.Label();
            this.fwRevision = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.FrequencyBox = new System.Windows.Forms.TextBox();
            this.FrequencyLabel = new System.Windows.Forms.Label();
            this.FlowRateBox = new System.Windows.Forms.TextBox();
            this.FlowRateLabel = new System.Windows.Forms.Label();
            this.pollingTimer = new System.Windows.Forms.Timer(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.currentStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.a2comBox.SuspendLayout();
            this.systemGroupBox.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status,
            this.setupToolStripMenuItem,
            this.advancedToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(497, 24);
            this.menuStrip1.TabIndex = 0;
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
            this.bluetoothSettingsToolStripMenuItem});
            this.setupToolStripMenuItem.Enabled = false;
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.setupToolStripMenuItem.Text = "Setup";
            // 
            // calibrationToolStripMenuItem
            // 
            this.calibrationToolStripMenuItem.Name = "calibrationToolStripMenuItem";
            this.calibrationToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.calibrationToolStripMenuItem.Text = "Calibration";
            this.calibrationToolStripMenuItem.Click += new System.EventHandler(this.calibrationToolStripMenuItem_Click);
            // 
            // linearizerTableToolStripMenuItem
            // 
            this.linearizerTableToolStripMenuItem.Name = "linearizerTableToolStripMenuItem";
            this.linearizerTableToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.linearizerTableToolStripMenuItem.Text = "Linearizer Table";
            this.linearizerTableToolStripMenuItem.Click += new System.EventHandler(this.linearizerTableToolStripMenuItem_Click);
            // 
            // bluetoothSettingsToolStripMenuItem
            // 
            this.bluetoothSettingsToolStripMenuItem.Name = "bluetoothSettingsToolStripMenuItem";
            this.bluetoothSettingsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.bluetoothSettingsToolStripMenuItem.Text = "Bluetooth Settings";
            this.bluetoothSettingsToolStripMenuItem.Click += new System.EventHandler(this.bluetoothSettingsToolStripMenuItem_Click);
            // 
            // advancedToolStripMenuItem
            // 
            this.advancedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugTerminalToolStripMenuItem,
            this.pausePollingToolStripMenuItem,
            this.upgradeFirmwareToolStripMenuItem});
            this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
            this.advancedToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.advancedToolStripMenuItem.Text = "Advanced";
            // 
            // debugTerminalToolStripMenuItem
            // 
            this.debugTerminalToolStripMenuItem.Name = "debugTerminalToolStripMenuItem";
            this.debugTerminalToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.debugTerminalToolStripMenuItem.Text = "Debug Terminal";
            this.debugTerminalToolStripMenuItem.Click += new System.EventHandler(this.debugTerminalToolStripMenuItem_Click);
            // 
            // pausePollingToolStripMenuItem
            // 
            this.pausePollingToolStripMenuItem.Enabled = false;
            this.pausePollingToolStripMenuItem.Name = "pausePollingToolStripMenuItem";
            this.pausePollingToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.pausePollingToolStripMenuItem.Text = "Pause Polling";
            this.pausePollingToolStripMenuItem.Click += new System.EventHandler(this.pausePollingToolStripMenuItem_Click);
            // 
            // upgradeFirmwareToolStripMenuItem
            // 
            this.upgradeFirmwareToolStripMenuItem.Enabled = false;
            this.upgradeFirmwareToolStripMenuItem.Name = "upgradeFirmwareToolStripMenuItem";
            this.upgradeFirmwareToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.upgradeFirmwareToolStripMenuItem.Text = "Upgrade Firmware";
            this.upgradeFirmwareToolStripMenuItem.Click += new System.EventHandler(this.upgradeFirmwareToolStripMenuItem_Click);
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
            this.comStatus.TabIndex = 3;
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
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(170, 11);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(52, 23);
            this.refreshButton.TabIndex = 2;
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
            this.comList.TabIndex = 1;
            // 
            // a2comSelect
            // 
            this.a2comSelect.AutoSize = true;
            this.a2comSelect.Location = new System.Drawing.Point(10, 15);
            this.a2comSelect.Name = "a2comSelect";
            this.a2comSelect.Size = new System.Drawing.Size(56, 13);
            this.a2comSelect.TabIndex = 0;
            this.a2comSelect.Text = "COM Port:";
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(11, 66);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(67, 23);
            this.openButton.TabIndex = 4;
            this.openButton.Text = "Open";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // systemGroupBox
            // 
            this.systemGroupBox.Controls.Add(this.SNtextBox);
            this.systemGroupBox.Controls.Add(this.label10);
            this.systemGroupBox.Controls.Add(this.fwRevision);
            this.systemGroupBox.Controls.Add(this.FW_Rev_txt);
            this.systemGroupBox.Location = new System.Drawing.Point(251, 27);
            this.systemGroupBox.Name = "systemGroupBox";
            this.systemGroupBox.Size = new System.Drawing.Size(234, 97);
            this.systemGroupBox.TabIndex = 2;
            this.systemGroupBox.TabStop = false;
            this.systemGroupBox.Text = "System";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Serial Number";
            // 
            // SNtextBox
            // 
            this.SNtextBox.Location = new System.Drawing.Point(112, 22);
            this.SNtextBox.Name = "SNtextBox";
            this.SNtextBox.ReadOnly = true;
            this.SNtextBox.Size = new System.Drawing.Size(114, 20);
            this.SNtextBox.TabIndex = 1;
            this.SNtextBox.Text = "--";
            // 
            // FW_Rev_txt
            // 
            this.FW_Rev_txt.AutoSize = true;
            this.FW_Rev_txt.Location = new System.Drawing.Point(6, 55);
            this.FW_Rev_txt.Name = "FW_Rev_txt";
            this.FW_Rev_txt.Size = new System.Drawing.Size(92, 13);
            this.FW_Rev_txt.TabIndex = 2;
            this.FW_Rev_txt.Text = "Firmware Revision";
            // 
            // fwRevision
            // 
            this.fwRevision.Location = new System.Drawing.Point(112, 52);
            this.fwRevision.Name = "fwRevision";
            this.fwRevision.ReadOnly = true;
            this.fwRevision.Size = new System.Drawing.Size(114, 20);
            this.fwRevision.TabIndex = 3;
            this.fwRevision.Text = "--";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.FlowRateLabel);
            this.groupBox7.Controls.Add(this.FlowRateBox);
            this.groupBox7.Controls.Add(this.FrequencyLabel);
            this.groupBox7.Controls.Add(this.FrequencyBox);
            this.groupBox7.Location = new System.Drawing.Point(12, 130);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(473, 97);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Live Values";
            // 
            // FrequencyBox
            // 
            this.FrequencyBox.Font = new System.Drawing.Font("OCR A Extended", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrequencyBox.Location = new System.Drawing.Point(9, 21);
            this.FrequencyBox.Name = "FrequencyBox";
            this.FrequencyBox.ReadOnly = true;
            this.FrequencyBox.Size = new System.Drawing.Size(188, 29);
            this.FrequencyBox.TabIndex = 0;
            this.FrequencyBox.Text = "0.0";
            this.FrequencyBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // FrequencyLabel
            // 
            this.FrequencyLabel.AutoSize = true;
            this.FrequencyLabel.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrequencyLabel.Location = new System.Drawing.Point(203, 26);
            this.FrequencyLabel.Name = "FrequencyLabel";
            this.FrequencyLabel.Size = new System.Drawing.Size(28, 17);
            this.FrequencyLabel.TabIndex = 1;
            this.FrequencyLabel.Text = "Hz";
            // 
            // FlowRateBox
            // 
            this.FlowRateBox.Font = new System.Drawing.Font("OCR A Extended", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlowRateBox.Location = new System.Drawing.Point(9, 57);
            this.FlowRateBox.Name = "FlowRateBox";
            this.FlowRateBox.ReadOnly = true;
            this.FlowRateBox.Size = new System.Drawing.Size(188, 29);
            this.FlowRateBox.TabIndex = 2;
            this.FlowRateBox.Text = "0.0";
            this.FlowRateBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // FlowRateLabel
            // 
            this.FlowRateLabel.AutoSize = true;
            this.FlowRateLabel.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlowRateLabel.Location = new System.Drawing.Point(203, 62);
            this.FlowRateLabel.Name = "FlowRateLabel";
            this.FlowRateLabel.Size = new System.Drawing.Size(48, 17);
            this.FlowRateLabel.TabIndex = 3;
            this.FlowRateLabel.Text = "Gal/s";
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
            this.statusStrip.Location = new System.Drawing.Point(0, 236);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(497, 22);
            this.statusStrip.TabIndex = 4;
            this.statusStrip.Text = "statusStrip1";
            // 
            // currentStatusLabel
            // 
            this.currentStatusLabel.Name = "currentStatusLabel";
            this.currentStatusLabel.Size = new System.Drawing.Size(0, 17);
            this.currentStatusLabel.TextChanged += new System.EventHandler(this.currentStatusLabel_TextChanged);
            // 
            // frmFIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 258);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.systemGroupBox);
            this.Controls.Add(this.a2comBox);
            this.Controls.Add(this.menuStrip1);
            this.Icon = global::DrasaNex.Properties.Resources.awicon;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmFIP";
            this.Text = "FIP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFIP_FormClosing);
            this.Shown += new System.EventHandler(this.frmFIP_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.a2comBox.ResumeLayout(false);
            this.a2comBox.PerformLayout();
            this.systemGroupBox.ResumeLayout(false);
            this.systemGroupBox.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripTextBox status;
        private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calibrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linearizerTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bluetoothSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugTerminalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pausePollingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upgradeFirmwareToolStripMenuItem;
        private System.Windows.Forms.GroupBox a2comBox;
        private System.Windows.Forms.Button offlineButton;
        private System.Windows.Forms.TextBox comStatus;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.ComboBox comList;
        private System.Windows.Forms.Label a2comSelect;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.GroupBox systemGroupBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox SNtextBox;
        private System.Windows.Forms.Label FW_Rev_txt;
        private System.Windows.Forms.TextBox fwRevision;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox FrequencyBox;
        private System.Windows.Forms.Label FrequencyLabel;
        private System.Windows.Forms.TextBox FlowRateBox;
        private System.Windows.Forms.Label FlowRateLabel;
        public System.Windows.Forms.Timer pollingTimer;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel currentStatusLabel;
    }
}
