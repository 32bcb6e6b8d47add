namespace DrasaNex
{
    partial class frmCerberus_limits
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCerberus_limits));
            this.Limit1GroupBox = new System.Windows.Forms.GroupBox();
            this.Limit1Threshold_f = new System.Windows.Forms.NumericUpDown();
            this.Limit1PercentBound_f = new System.Windows.Forms.NumericUpDown();
            this.per1_text = new System.Windows.Forms.Label();
            this.pctBound1_txt = new System.Windows.Forms.Label();
            this.Limit1SourceBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.Limit1timeBaseBox = new System.Windows.Forms.ComboBox();
            this.flowUnits1Txt = new System.Windows.Forms.Label();
            this.Limit1FlowUnitsBox = new System.Windows.Forms.ComboBox();
            this.Limit2GroupBox = new System.Windows.Forms.GroupBox();
            this.Limit2Threshold_f = new System.Windows.Forms.NumericUpDown();
            this.Limit2PercentBound_f = new System.Windows.Forms.NumericUpDown();
            this.per2_text = new System.Windows.Forms.Label();
            this.pctBound2_txt = new System.Windows.Forms.Label();
            this.Limit2SourceBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Limit2timeBaseBox = new System.Windows.Forms.ComboBox();
            this.flowUnits2Txt = new System.Windows.Forms.Label();
            this.Limit2FlowUnitsBox = new System.Windows.Forms.ComboBox();
            this.Channel2GroupBox = new System.Windows.Forms.GroupBox();
            this.Output2Setbtn = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.OutputMode2CB = new System.Windows.Forms.ComboBox();
            this.Fout2ConfigCB = new System.Windows.Forms.ComboBox();
            this.Fout2_config = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.Output1Setbtn = new System.Windows.Forms.Button();
            this.OutputMode1CB = new System.Windows.Forms.ComboBox();
            this.Fout1_config = new System.Windows.Forms.Label();
            this.Fout1ConfigCB = new System.Windows.Forms.ComboBox();
            this.Limit1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Limit1Threshold_f)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Limit1PercentBound_f)).BeginInit();
            this.Limit2GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Limit2Threshold_f)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Limit2PercentBound_f)).BeginInit();
            this.Channel2GroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Limit1GroupBox
            // 
            this.Limit1GroupBox.Controls.Add(this.Limit1Threshold_f);
            this.Limit1GroupBox.Controls.Add(this.Limit1PercentBound_f);
            this.Limit1GroupBox.Controls.Add(this.per1_text);
            this.Limit1GroupBox.Controls.Add(this.pctBound1_txt);
            this.Limit1GroupBox.Controls.Add(this.Limit1SourceBox);
            this.Limit1GroupBox.Controls.Add(this.label1);
            this.Limit1GroupBox.Controls.Add(this.label8);
            this.Limit1GroupBox.Controls.Add(this.Limit1timeBaseBox);
            this.Limit1GroupBox.Controls.Add(this.flowUnits1Txt);
            this.Limit1GroupBox.Controls.Add(this.Limit1FlowUnitsBox);
            this.Limit1GroupBox.Location = new System.Drawing.Point(10, 74);
            this.Limit1GroupBox.Name = "Limit1GroupBox";
            this.Limit1GroupBox.Size = new System.Drawing.Size(367, 134);
            this.Limit1GroupBox.TabIndex = 87;
            this.Limit1GroupBox.TabStop = false;
            this.Limit1GroupBox.Text = "Limit 1";
            // 
            // Limit1Threshold_f
            // 
            this.Limit1Threshold_f.DecimalPlaces = 3;
            this.Limit1Threshold_f.Location = new System.Drawing.Point(97, 46);
            this.Limit1Threshold_f.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            65536});
            this.Limit1Threshold_f.Name = "Limit1Threshold_f";
            this.Limit1Threshold_f.Size = new System.Drawing.Size(128, 20);
            this.Limit1Threshold_f.TabIndex = 84;
            // 
            // Limit1PercentBound_f
            // 
            this.Limit1PercentBound_f.DecimalPlaces = 2;
            this.Limit1PercentBound_f.Location = new System.Drawing.Point(97, 99);
            this.Limit1PercentBound_f.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.Limit1PercentBound_f.Name = "Limit1PercentBound_f";
            this.Limit1PercentBound_f.Size = new System.Drawing.Size(128, 20);
            this.Limit1PercentBound_f.TabIndex = 83;
            // 
            // per1_text
            // 
            this.per1_text.AutoSize = true;
            this.per1_text.Location = new System.Drawing.Point(230, 75);
            this.per1_text.Name = "per1_text";
            this.per1_text.Size = new System.Drawing.Size(23, 13);
            this.per1_text.TabIndex = 82;
            this.per1_text.Text = "Per";
            // 
            // pctBound1_txt
            // 
            this.pctBound1_txt.AutoSize = true;
            this.pctBound1_txt.Location = new System.Drawing.Point(7, 102);
            this.pctBound1_txt.Name = "pctBound1_txt";
            this.pctBound1_txt.Size = new System.Drawing.Size(78, 13);
            this.pctBound1_txt.TabIndex = 81;
            this.pctBound1_txt.Text = "Percent Bound";
            // 
            // Limit1SourceBox
            // 
            this.Limit1SourceBox.FormattingEnabled = true;
            this.Limit1SourceBox.Items.AddRange(new object[] {
            "Rate",
            "Total",
            "Grand Total",
            "Cycle Output"});
            this.Limit1SourceBox.Location = new System.Drawing.Point(97, 19);
            this.Limit1SourceBox.Name = "Limit1SourceBox";
            this.Limit1SourceBox.Size = new System.Drawing.Size(128, 21);
            this.Limit1SourceBox.TabIndex = 79;
            this.Limit1SourceBox.Text = "--";
            this.Limit1SourceBox.SelectedIndexChanged += new System.EventHandler(this.Limit1SourceBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 78;
            this.label1.Text = "Source";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 13);
            this.label8.TabIndex = 77;
            this.label8.Text = "Threshold";
            // 
            // Limit1timeBaseBox
            // 
            this.Limit1timeBaseBox.FormattingEnabled = true;
            this.Limit1timeBaseBox.Items.AddRange(new object[] {
            "Second",
            "Minute",
            "Hour",
            "Day"});
            this.Limit1timeBaseBox.Location = new System.Drawing.Point(259, 72);
            this.Limit1timeBaseBox.Name = "Limit1timeBaseBox";
            this.Limit1timeBaseBox.Size = new System.Drawing.Size(101, 21);
            this.Limit1timeBaseBox.TabIndex = 59;
            this.Limit1timeBaseBox.Text = "--";
            // 
            // flowUnits1Txt
            // 
            this.flowUnits1Txt.AutoSize = true;
            this.flowUnits1Txt.Location = new System.Drawing.Point(5, 75);
            this.flowUnits1Txt.Name = "flowUnits1Txt";
            this.flowUnits1Txt.Size = new System.Drawing.Size(56, 13);
            this.flowUnits1Txt.TabIndex = 55;
            this.flowUnits1Txt.Text = "Flow Units";
            // 
            // Limit1FlowUnitsBox
            // 
            this.Limit1FlowUnitsBox.FormattingEnabled = true;
            this.Limit1FlowUnitsBox.Items.AddRange(new object[] {
            "Pulses",
            "Ounces",
            "Gallons",
            "Barrels",
            "Cubic Centimeters",
            "Cubic Meters",
            "Mililiters",
            "Liters"});
            this.Limit1FlowUnitsBox.Location = new System.Drawing.Point(97, 72);
            this.Limit1FlowUnitsBox.Name = "Limit1FlowUnitsBox";
            this.Limit1FlowUnitsBox.Size = new System.Drawing.Size(128, 21);
            this.Limit1FlowUnitsBox.TabIndex = 57;
            this.Limit1FlowUnitsBox.Text = "--";
            // 
            // Limit2GroupBox
            // 
            this.Limit2GroupBox.Controls.Add(this.Limit2Threshold_f);
            this.Limit2GroupBox.Controls.Add(this.Limit2PercentBound_f);
            this.Limit2GroupBox.Controls.Add(this.per2_text);
            this.Limit2GroupBox.Controls.Add(this.pctBound2_txt);
            this.Limit2GroupBox.Controls.Add(this.Limit2SourceBox);
            this.Limit2GroupBox.Controls.Add(this.label4);
            this.Limit2GroupBox.Controls.Add(this.label5);
            this.Limit2GroupBox.Controls.Add(this.Limit2timeBaseBox);
            this.Limit2GroupBox.Controls.Add(this.flowUnits2Txt);
            this.Limit2GroupBox.Controls.Add(this.Limit2FlowUnitsBox);
            this.Limit2GroupBox.Location = new System.Drawing.Point(6, 74);
            this.Limit2GroupBox.Name = "Limit2GroupBox";
            this.Limit2GroupBox.Size = new System.Drawing.Size(367, 134);
            this.Limit2GroupBox.TabIndex = 88;
            this.Limit2GroupBox.TabStop = false;
            this.Limit2GroupBox.Text = "Limit 2";
            // 
            // Limit2Threshold_f
            // 
            this.Limit2Threshold_f.DecimalPlaces = 3;
            this.Limit2Threshold_f.Location = new System.Drawing.Point(97, 46);
            this.Limit2Threshold_f.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            65536});
            this.Limit2Threshold_f.Name = "Limit2Threshold_f";
            this.Limit2Threshold_f.Size = new System.Drawing.Size(128, 20);
            this.Limit2Threshold_f.TabIndex = 85;
            // 
            // Limit2PercentBound_f
            // 
            this.Limit2PercentBound_f.DecimalPlaces = 2;
            this.Limit2PercentBound_f.Location = new System.Drawing.Point(97, 99);
            this.Limit2PercentBound_f.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.Limit2PercentBound_f.Name = "Limit2PercentBound_f";
            this.Limit2PercentBound_f.Size = new System.Drawing.Size(128, 20);
            this.Limit2PercentBound_f.TabIndex = 84;
            // 
            // per2_text
            // 
            this.per2_text.AutoSize = true;
            this.per2_text.Location = new System.Drawing.Point(230, 75);
            this.per2_text.Name = "per2_text";
            this.per2_text.Size = new System.Drawing.Size(23, 13);
            this.per2_text.TabIndex = 82;
            this.per2_text.Text = "Per";
            // 
            // pctBound2_txt
            // 
            this.pctBound2_txt.AutoSize = true;
            this.pctBound2_txt.Location = new System.Drawing.Point(7, 102);
            this.pctBound2_txt.Name = "pctBound2_txt";
            this.pctBound2_txt.Size = new System.Drawing.Size(78, 13);
            this.pctBound2_txt.TabIndex = 81;
            this.pctBound2_txt.Text = "Percent Bound";
            // 
            // Limit2SourceBox
            // 
            this.Limit2SourceBox.FormattingEnabled = true;
            this.Limit2SourceBox.Items.AddRange(new object[] {
            "Rate",
            "Total",
            "Grand Total",
            "Cycle Output"});
            this.Limit2SourceBox.Location = new System.Drawing.Point(97, 19);
            this.Limit2SourceBox.Name = "Limit2SourceBox";
            this.Limit2SourceBox.Size = new System.Drawing.Size(128, 21);
            this.Limit2SourceBox.TabIndex = 79;
            this.Limit2SourceBox.Text = "--";
            this.Limit2SourceBox.SelectedIndexChanged += new System.EventHandler(this.Limit2SourceBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 78;
            this.label4.Text = "Source";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 77;
            this.label5.Text = "Threshold";
            // 
            // Limit2timeBaseBox
            // 
            this.Limit2timeBaseBox.FormattingEnabled = true;
            this.Limit2timeBaseBox.Items.AddRange(new object[] {
            "Second",
            "Minute",
            "Hour",
            "Day"});
            this.Limit2timeBaseBox.Location = new System.Drawing.Point(259, 72);
            this.Limit2timeBaseBox.Name = "Limit2timeBaseBox";
            this.Limit2timeBaseBox.Size = new System.Drawing.Size(101, 21);
            this.Limit2timeBaseBox.TabIndex = 59;
            this.Limit2timeBaseBox.Text = "--";
            // 
            // flowUnits2Txt
            // 
            this.flowUnits2Txt.AutoSize = true;
            this.flowUnits2Txt.Location = new System.Drawing.Point(5, 75);
            this.flowUnits2Txt.Name = "flowUnits2Txt";
            this.flowUnits2Txt.Size = new System.Drawing.Size(56, 13);
            this.flowUnits2Txt.TabIndex = 55;
            this.flowUnits2Txt.Text = "Flow Units";
            // 
            // Limit2FlowUnitsBox
            // 
            this.Limit2FlowUnitsBox.FormattingEnabled = true;
            this.Limit2FlowUnitsBox.Items.AddRange(new object[] {
            "Pulses",
            "Ounces",
            "Gallons",
            "Barrels",
            "Cubic Centimeters",
            "Cubic Meters",
            "Mililiters",
            "Liters"});
            this.Limit2FlowUnitsBox.Location = new System.Drawing.Point(97, 72);
            this.Limit2FlowUnitsBox.Name = "Limit2FlowUnitsBox";
            this.Limit2FlowUnitsBox.Size = new System.Drawing.Size(128, 21);
            this.Limit2FlowUnitsBox.TabIndex = 57;
            this.Limit2FlowUnitsBox.Text = "--";
            // 
            // Channel2GroupBox
            // 
            this.Channel2GroupBox.Controls.Add(this.Output2Setbtn);
            this.Channel2GroupBox.Controls.Add(this.label11);
            this.Channel2GroupBox.Controls.Add(this.OutputMode2CB);
            this.Channel2GroupBox.Controls.Add(this.Limit2GroupBox);
            this.Channel2GroupBox.Controls.Add(this.Fout2ConfigCB);
            this.Channel2GroupBox.Controls.Add(this.Fout2_config);
            this.Channel2GroupBox.Location = new System.Drawing.Point(12, 268);
            this.Channel2GroupBox.Name = "Channel2GroupBox";
            this.Channel2GroupBox.Size = new System.Drawing.Size(399, 250);
            this.Channel2GroupBox.TabIndex = 85;
            this.Channel2GroupBox.TabStop = false;
            this.Channel2GroupBox.Text = "Channel 2 Output Settings";
            // 
            // Output2Setbtn
            // 
            this.Output2Setbtn.Location = new System.Drawing.Point(6, 214);
            this.Output2Setbtn.Name = "Output2Setbtn";
            this.Output2Setbtn.Size = new System.Drawing.Size(233, 23);
            this.Output2Setbtn.TabIndex = 89;
            this.Output2Setbtn.Text = "Set Output 2";
            this.Output2Setbtn.UseVisualStyleBackColor = true;
            this.Output2Setbtn.Click += new System.EventHandler(this.Output2Setbtn_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 13);
            this.label11.TabIndex = 62;
            this.label11.Text = "Output Mode";
            // 
            // OutputMode2CB
            // 
            this.OutputMode2CB.FormattingEnabled = true;
            this.OutputMode2CB.Items.AddRange(new object[] {
            "Push-Pull",
            "Sinking",
            "Sourcing"});
            this.OutputMode2CB.Location = new System.Drawing.Point(94, 47);
            this.OutputMode2CB.Name = "OutputMode2CB";
            this.OutputMode2CB.Size = new System.Drawing.Size(133, 21);
            this.OutputMode2CB.TabIndex = 63;
            this.OutputMode2CB.Text = "--";
            // 
            // Fout2ConfigCB
            // 
            this.Fout2ConfigCB.FormattingEnabled = true;
            this.Fout2ConfigCB.Items.AddRange(new object[] {
            "Signal 1",
            "Signal 2",
            "Signal 1 + 2",
            "Direction",
            "Limit"});
            this.Fout2ConfigCB.Location = new System.Drawing.Point(94, 17);
            this.Fout2ConfigCB.Name = "Fout2ConfigCB";
            this.Fout2ConfigCB.Size = new System.Drawing.Size(134, 21);
            this.Fout2ConfigCB.TabIndex = 61;
            this.Fout2ConfigCB.Text = "--";
            this.Fout2ConfigCB.SelectedIndexChanged += new System.EventHandler(this.Fout2ConfigCB_SelectedIndexChanged);
            // 
            // Fout2_config
            // 
            this.Fout2_config.AutoSize = true;
            this.Fout2_config.Location = new System.Drawing.Point(4, 20);
            this.Fout2_config.Name = "Fout2_config";
            this.Fout2_config.Size = new System.Drawing.Size(68, 13);
            this.Fout2_config.TabIndex = 60;
            this.Fout2_config.Text = "Input Source";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.Output1Setbtn);
            this.groupBox2.Controls.Add(this.OutputMode1CB);
            this.groupBox2.Controls.Add(this.Fout1_config);
            this.groupBox2.Controls.Add(this.Fout1ConfigCB);
            this.groupBox2.Controls.Add(this.Limit1GroupBox);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(399, 250);
            this.groupBox2.TabIndex = 84;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Channel 1 Output Settings";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 53);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 13);
            this.label9.TabIndex = 60;
            this.label9.Text = "Output Mode";
            // 
            // Output1Setbtn
            // 
            this.Output1Setbtn.Location = new System.Drawing.Point(10, 214);
            this.Output1Setbtn.Name = "Output1Setbtn";
            this.Output1Setbtn.Size = new System.Drawing.Size(233, 23);
            this.Output1Setbtn.TabIndex = 62;
            this.Output1Setbtn.Text = "Set Output 1";
            this.Output1Setbtn.UseVisualStyleBackColor = true;
            this.Output1Setbtn.Click += new System.EventHandler(this.Output1Setbtn_Click);
            // 
            // OutputMode1CB
            // 
            this.OutputMode1CB.FormattingEnabled = true;
            this.OutputMode1CB.Items.AddRange(new object[] {
            "Push-Pull",
            "Sinking",
            "Sourcing"});
            this.OutputMode1CB.Location = new System.Drawing.Point(94, 47);
            this.OutputMode1CB.Name = "OutputMode1CB";
            this.OutputMode1CB.Size = new System.Drawing.Size(133, 21);
            this.OutputMode1CB.TabIndex = 61;
            this.OutputMode1CB.Text = "--";
            // 
            // Fout1_config
            // 
            this.Fout1_config.AutoSize = true;
            this.Fout1_config.Location = new System.Drawing.Point(7, 20);
            this.Fout1_config.Name = "Fout1_config";
            this.Fout1_config.Size = new System.Drawing.Size(68, 13);
            this.Fout1_config.TabIndex = 58;
            this.Fout1_config.Text = "Input Source";
            // 
            // Fout1ConfigCB
            // 
            this.Fout1ConfigCB.FormattingEnabled = true;
            this.Fout1ConfigCB.Items.AddRange(new object[] {
            "Signal 1",
            "Signal 2",
            "Signal 1 + 2",
            "Direction",
            "Limit"});
            this.Fout1ConfigCB.Location = new System.Drawing.Point(94, 17);
            this.Fout1ConfigCB.Name = "Fout1ConfigCB";
            this.Fout1ConfigCB.Size = new System.Drawing.Size(133, 21);
            this.Fout1ConfigCB.TabIndex = 59;
            this.Fout1ConfigCB.Text = "--";
            this.Fout1ConfigCB.SelectedIndexChanged += new System.EventHandler(this.Fout1ConfigCB_SelectedIndexChanged);
            // 
            // frmCerberus_limits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 533);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.Channel2GroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCerberus_limits";
            this.Text = "Digtal I/O Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCerberus_limits_FormClosed);
            this.Shown += new System.EventHandler(this.frmCerberus_limits_Shown);
            this.Limit1GroupBox.ResumeLayout(false);
            this.Limit1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Limit1Threshold_f)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Limit1PercentBound_f)).EndInit();
            this.Limit2GroupBox.ResumeLayout(false);
            this.Limit2GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Limit2Threshold_f)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Limit2PercentBound_f)).EndInit();
            this.Channel2GroupBox.ResumeLayout(false);
            this.Channel2GroupBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox Limit1GroupBox;
        private System.Windows.Forms.Label flowUnits1Txt;
        private System.Windows.Forms.ComboBox Limit1FlowUnitsBox;
        private System.Windows.Forms.Label pctBound1_txt;
        private System.Windows.Forms.ComboBox Limit1SourceBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox Limit1timeBaseBox;
        private System.Windows.Forms.Label per1_text;
        private System.Windows.Forms.GroupBox Limit2GroupBox;
        private System.Windows.Forms.Label per2_text;
        private System.Windows.Forms.Label pctBound2_txt;
        private System.Windows.Forms.ComboBox Limit2SourceBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox Limit2timeBaseBox;
        private System.Windows.Forms.Label flowUnits2Txt;
        private System.Windows.Forms.ComboBox Limit2FlowUnitsBox;
        private System.Windows.Forms.NumericUpDown Limit1PercentBound_f;
        private System.Windows.Forms.NumericUpDown Limit2PercentBound_f;
        private System.Windows.Forms.NumericUpDown Limit1Threshold_f;
        private System.Windows.Forms.NumericUpDown Limit2Threshold_f;
        private System.Windows.Forms.GroupBox Channel2GroupBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox OutputMode2CB;
        private System.Windows.Forms.ComboBox Fout2ConfigCB;
        private System.Windows.Forms.Label Fout2_config;
        private System.Windows.Forms.Button Output1Setbtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox OutputMode1CB;
        private System.Windows.Forms.Label Fout1_config;
        private System.Windows.Forms.ComboBox Fout1ConfigCB;
        private System.Windows.Forms.Button Output2Setbtn;
    }
}
