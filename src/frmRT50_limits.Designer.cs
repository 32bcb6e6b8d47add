namespace DrasaNex
{
    partial class frmRT50_limits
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRT50_limits));
            this.limit1setbtn = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.Limit1Threshold_f = new System.Windows.Forms.NumericUpDown();
            this.Limit1PercentBound_f = new System.Windows.Forms.NumericUpDown();
            this.per1_text = new System.Windows.Forms.Label();
            this.pctBound1_txt = new System.Windows.Forms.Label();
            this.Limit1SourceBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.Limit1Enabled = new System.Windows.Forms.CheckBox();
            this.Limit1timeBaseBox = new System.Windows.Forms.ComboBox();
            this.flowUnits1Txt = new System.Windows.Forms.Label();
            this.Limit1FlowUnitsBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Limit2Threshold_f = new System.Windows.Forms.NumericUpDown();
            this.Limit2PercentBound_f = new System.Windows.Forms.NumericUpDown();
            this.per2_text = new System.Windows.Forms.Label();
            this.pctBound2_txt = new System.Windows.Forms.Label();
            this.Limit2SourceBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Limit2Enabled = new System.Windows.Forms.CheckBox();
            this.limit2setbtn = new System.Windows.Forms.Button();
            this.Limit2timeBaseBox = new System.Windows.Forms.ComboBox();
            this.flowUnits2Txt = new System.Windows.Forms.Label();
            this.Limit2FlowUnitsBox = new System.Windows.Forms.ComboBox();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Limit1Threshold_f)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Limit1PercentBound_f)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Limit2Threshold_f)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Limit2PercentBound_f)).BeginInit();
            this.SuspendLayout();
            // 
            // limit1setbtn
            // 
            this.limit1setbtn.Location = new System.Drawing.Point(39, 168);
            this.limit1setbtn.Name = "limit1setbtn";
            this.limit1setbtn.Size = new System.Drawing.Size(159, 23);
            this.limit1setbtn.TabIndex = 3;
            this.limit1setbtn.Text = "Set";
            this.limit1setbtn.UseVisualStyleBackColor = true;
            this.limit1setbtn.Click += new System.EventHandler(this.limit1setbtn_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.Limit1Threshold_f);
            this.groupBox7.Controls.Add(this.Limit1PercentBound_f);
            this.groupBox7.Controls.Add(this.per1_text);
            this.groupBox7.Controls.Add(this.pctBound1_txt);
            this.groupBox7.Controls.Add(this.Limit1SourceBox);
            this.groupBox7.Controls.Add(this.label1);
            this.groupBox7.Controls.Add(this.label8);
            this.groupBox7.Controls.Add(this.Limit1Enabled);
            this.groupBox7.Controls.Add(this.limit1setbtn);
            this.groupBox7.Controls.Add(this.Limit1timeBaseBox);
            this.groupBox7.Controls.Add(this.flowUnits1Txt);
            this.groupBox7.Controls.Add(this.Limit1FlowUnitsBox);
            this.groupBox7.Location = new System.Drawing.Point(12, 12);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(367, 210);
            this.groupBox7.TabIndex = 87;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Limit 1";
            // 
            // Limit1Threshold_f
            // 
            this.Limit1Threshold_f.DecimalPlaces = 3;
            this.Limit1Threshold_f.Location = new System.Drawing.Point(97, 63);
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
            this.Limit1PercentBound_f.Location = new System.Drawing.Point(97, 116);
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
            this.per1_text.Location = new System.Drawing.Point(230, 92);
            this.per1_text.Name = "per1_text";
            this.per1_text.Size = new System.Drawing.Size(23, 13);
            this.per1_text.TabIndex = 82;
            this.per1_text.Text = "Per";
            // 
            // pctBound1_txt
            // 
            this.pctBound1_txt.AutoSize = true;
            this.pctBound1_txt.Location = new System.Drawing.Point(7, 119);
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
            this.Limit1SourceBox.Location = new System.Drawing.Point(97, 36);
            this.Limit1SourceBox.Name = "Limit1SourceBox";
            this.Limit1SourceBox.Size = new System.Drawing.Size(128, 21);
            this.Limit1SourceBox.TabIndex = 79;
            this.Limit1SourceBox.Text = "--";
            this.Limit1SourceBox.SelectedIndexChanged += new System.EventHandler(this.Limit1SourceBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 78;
            this.label1.Text = "Source";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 13);
            this.label8.TabIndex = 77;
            this.label8.Text = "Threshold";
            // 
            // Limit1Enabled
            // 
            this.Limit1Enabled.AutoSize = true;
            this.Limit1Enabled.Location = new System.Drawing.Point(6, 19);
            this.Limit1Enabled.Name = "Limit1Enabled";
            this.Limit1Enabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Limit1Enabled.Size = new System.Drawing.Size(65, 17);
            this.Limit1Enabled.TabIndex = 71;
            this.Limit1Enabled.Text = "Enabled";
            this.Limit1Enabled.UseVisualStyleBackColor = true;
            // 
            // Limit1timeBaseBox
            // 
            this.Limit1timeBaseBox.FormattingEnabled = true;
            this.Limit1timeBaseBox.Items.AddRange(new object[] {
            "Second",
            "Minute",
            "Hour",
            "Day"});
            this.Limit1timeBaseBox.Location = new System.Drawing.Point(259, 89);
            this.Limit1timeBaseBox.Name = "Limit1timeBaseBox";
            this.Limit1timeBaseBox.Size = new System.Drawing.Size(101, 21);
            this.Limit1timeBaseBox.TabIndex = 59;
            this.Limit1timeBaseBox.Text = "--";
            // 
            // flowUnits1Txt
            // 
            this.flowUnits1Txt.AutoSize = true;
            this.flowUnits1Txt.Location = new System.Drawing.Point(5, 92);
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
            this.Limit1FlowUnitsBox.Location = new System.Drawing.Point(97, 89);
            this.Limit1FlowUnitsBox.Name = "Limit1FlowUnitsBox";
            this.Limit1FlowUnitsBox.Size = new System.Drawing.Size(128, 21);
            this.Limit1FlowUnitsBox.TabIndex = 57;
            this.Limit1FlowUnitsBox.Text = "--";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Limit2Threshold_f);
            this.groupBox1.Controls.Add(this.Limit2PercentBound_f);
            this.groupBox1.Controls.Add(this.per2_text);
            this.groupBox1.Controls.Add(this.pctBound2_txt);
            this.groupBox1.Controls.Add(this.Limit2SourceBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.Limit2Enabled);
            this.groupBox1.Controls.Add(this.limit2setbtn);
            this.groupBox1.Controls.Add(this.Limit2timeBaseBox);
            this.groupBox1.Controls.Add(this.flowUnits2Txt);
            this.groupBox1.Controls.Add(this.Limit2FlowUnitsBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 228);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(367, 210);
            this.groupBox1.TabIndex = 88;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Limit 2";
            // 
            // Limit2Threshold_f
            // 
            this.Limit2Threshold_f.DecimalPlaces = 3;
            this.Limit2Threshold_f.Location = new System.Drawing.Point(97, 63);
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
            this.Limit2PercentBound_f.Location = new System.Drawing.Point(97, 116);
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
            this.per2_text.Location = new System.Drawing.Point(230, 92);
            this.per2_text.Name = "per2_text";
            this.per2_text.Size = new System.Drawing.Size(23, 13);
            this.per2_text.TabIndex = 82;
            this.per2_text.Text = "Per";
            // 
            // pctBound2_txt
            // 
            this.pctBound2_txt.AutoSize = true;
            this.pctBound2_txt.Location = new System.Drawing.Point(7, 119);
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
            this.Limit2SourceBox.Location = new System.Drawing.Point(97, 36);
            this.Limit2SourceBox.Name = "Limit2SourceBox";
            this.Limit2SourceBox.Size = new System.Drawing.Size(128, 21);
            this.Limit2SourceBox.TabIndex = 79;
            this.Limit2SourceBox.Text = "--";
            this.Limit2SourceBox.SelectedIndexChanged += new System.EventHandler(this.Limit2SourceBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 78;
            this.label4.Text = "Source";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 77;
            this.label5.Text = "Threshold";
            // 
            // Limit2Enabled
            // 
            this.Limit2Enabled.AutoSize = true;
            this.Limit2Enabled.Location = new System.Drawing.Point(6, 19);
            this.Limit2Enabled.Name = "Limit2Enabled";
            this.Limit2Enabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Limit2Enabled.Size = new System.Drawing.Size(65, 17);
            this.Limit2Enabled.TabIndex = 71;
            this.Limit2Enabled.Text = "Enabled";
            this.Limit2Enabled.UseVisualStyleBackColor = true;
            // 
            // limit2setbtn
            // 
            this.limit2setbtn.Location = new System.Drawing.Point(39, 168);
            this.limit2setbtn.Name = "limit2setbtn";
            this.limit2setbtn.Size = new System.Drawing.Size(159, 23);
            this.limit2setbtn.TabIndex = 3;
            this.limit2setbtn.Text = "Set";
            this.limit2setbtn.UseVisualStyleBackColor = true;
            this.limit2setbtn.Click += new System.EventHandler(this.limit2setbtn_Click);
            // 
            // Limit2timeBaseBox
            // 
            this.Limit2timeBaseBox.FormattingEnabled = true;
            this.Limit2timeBaseBox.Items.AddRange(new object[] {
            "Second",
            "Minute",
            "Hour",
            "Day"});
            this.Limit2timeBaseBox.Location = new System.Drawing.Point(259, 89);
            this.Limit2timeBaseBox.Name = "Limit2timeBaseBox";
            this.Limit2timeBaseBox.Size = new System.Drawing.Size(101, 21);
            this.Limit2timeBaseBox.TabIndex = 59;
            this.Limit2timeBaseBox.Text = "--";
            // 
            // flowUnits2Txt
            // 
            this.flowUnits2Txt.AutoSize = true;
            this.flowUnits2Txt.Location = new System.Drawing.Point(5, 92);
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
            this.Limit2FlowUnitsBox.Location = new System.Drawing.Point(97, 89);
            this.Limit2FlowUnitsBox.Name = "Limit2FlowUnitsBox";
            this.Limit2FlowUnitsBox.Size = new System.Drawing.Size(128, 21);
            this.Limit2FlowUnitsBox.TabIndex = 57;
            this.Limit2FlowUnitsBox.Text = "--";
            // 
            // frmRT50_limits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 460);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox7);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRT50_limits";
            this.Text = "Limits";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRT50_limits_FormClosed);
            this.Shown += new System.EventHandler(this.frmRT50_limits_Shown);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Limit1Threshold_f)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Limit1PercentBound_f)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Limit2Threshold_f)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Limit2PercentBound_f)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button limit1setbtn;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label flowUnits1Txt;
        private System.Windows.Forms.ComboBox Limit1FlowUnitsBox;
        private System.Windows.Forms.CheckBox Limit1Enabled;
        private System.Windows.Forms.Label pctBound1_txt;
        private System.Windows.Forms.ComboBox Limit1SourceBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox Limit1timeBaseBox;
        private System.Windows.Forms.Label per1_text;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label per2_text;
        private System.Windows.Forms.Label pctBound2_txt;
        private System.Windows.Forms.ComboBox Limit2SourceBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox Limit2Enabled;
        private System.Windows.Forms.Button limit2setbtn;
        private System.Windows.Forms.ComboBox Limit2timeBaseBox;
        private System.Windows.Forms.Label flowUnits2Txt;
        private System.Windows.Forms.ComboBox Limit2FlowUnitsBox;
        private System.Windows.Forms.NumericUpDown Limit1PercentBound_f;
        private System.Windows.Forms.NumericUpDown Limit2PercentBound_f;
        private System.Windows.Forms.NumericUpDown Limit1Threshold_f;
        private System.Windows.Forms.NumericUpDown Limit2Threshold_f;
    }
}
