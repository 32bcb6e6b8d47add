namespace DrasaNex
{
    partial class frmAnalogOut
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnalogOut));
            this.outputTypeSelector = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.input1 = new System.Windows.Forms.NumericUpDown();
            this.input1Label = new System.Windows.Forms.Label();
            this.input2Label = new System.Windows.Forms.Label();
            this.input2 = new System.Windows.Forms.NumericUpDown();
            this.input3 = new System.Windows.Forms.NumericUpDown();
            this.input3Label = new System.Windows.Forms.Label();
            this.input4 = new System.Windows.Forms.NumericUpDown();
            this.input4Label = new System.Windows.Forms.Label();
            this.setButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.input1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input4)).BeginInit();
            this.SuspendLayout();
            // 
            // outputTypeSelector
            // 
            this.outputTypeSelector.FormattingEnabled = true;
            this.outputTypeSelector.Items.AddRange(new object[] {
            "Fixed Output",
            "Rate A",
            "Total A",
            "Grand Total A",
            "Rate B",
            "Total B",
            "Grand Total B",
            "Disabled"});
            this.outputTypeSelector.Location = new System.Drawing.Point(128, 9);
            this.outputTypeSelector.Name = "outputTypeSelector";
            this.outputTypeSelector.Size = new System.Drawing.Size(121, 21);
            this.outputTypeSelector.TabIndex = 0;
            this.outputTypeSelector.SelectedIndexChanged += new System.EventHandler(this.outputTypeSelector_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Analog Output Type";
            // 
            // input1
            // 
            this.input1.DecimalPlaces = 2;
            this.input1.Location = new System.Drawing.Point(167, 48);
            this.input1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.input1.Name = "input1";
            this.input1.Size = new System.Drawing.Size(81, 20);
            this.input1.TabIndex = 2;
            // 
            // input1Label
            // 
            this.input1Label.AutoSize = true;
            this.input1Label.Location = new System.Drawing.Point(12, 50);
            this.input1Label.Name = "input1Label";
            this.input1Label.Size = new System.Drawing.Size(35, 13);
            this.input1Label.TabIndex = 3;
            this.input1Label.Text = "label1";
            // 
            // input2Label
            // 
            this.input2Label.AutoSize = true;
            this.input2Label.Location = new System.Drawing.Point(12, 75);
            this.input2Label.Name = "input2Label";
            this.input2Label.Size = new System.Drawing.Size(35, 13);
            this.input2Label.TabIndex = 4;
            this.input2Label.Text = "label2";
            // 
            // input2
            // 
            this.input2.DecimalPlaces = 2;
            this.input2.Location = new System.Drawing.Point(167, 73);
            this.input2.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.input2.Name = "input2";
            this.input2.Size = new System.Drawing.Size(81, 20);
            this.input2.TabIndex = 5;
            // 
            // input3
            // 
            this.input3.DecimalPlaces = 2;
            this.input3.Location = new System.Drawing.Point(167, 99);
            this.input3.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.input3.Name = "input3";
            this.input3.Size = new System.Drawing.Size(81, 20);
            this.input3.TabIndex = 6;
            // 
            // input3Label
            // 
            this.input3Label.AutoSize = true;
            this.input3Label.Location = new System.Drawing.Point(12, 101);
            this.input3Label.Name = "input3Label";
            this.input3Label.Size = new System.Drawing.Size(35, 13);
            this.input3Label.TabIndex = 7;
            this.input3Label.Text = "label3";
            // 
            // input4
            // 
            this.input4.DecimalPlaces = 2;
            this.input4.Location = new System.Drawing.Point(167, 125);
            this.input4.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.input4.Name = "input4";
            this.input4.Size = new System.Drawing.Size(81, 20);
            this.input4.TabIndex = 8;
            // 
            // input4Label
            // 
            this.input4Label.AutoSize = true;
            this.input4Label.Location = new System.Drawing.Point(12, 127);
            this.input4Label.Name = "input4Label";
            this.input4Label.Size = new System.Drawing.Size(35, 13);
            this.input4Label.TabIndex = 9;
            this.input4Label.Text = "label4";
            // 
            // setButton
            // 
            this.setButton.Location = new System.Drawing.Point(128, 160);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(120, 23);
            this.setButton.TabIndex = 10;
            this.setButton.Text = "Set";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(12, 160);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(110, 23);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // frmAnalogOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 191);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.setButton);
            this.Controls.Add(this.input4Label);
            this.Controls.Add(this.input4);
            this.Controls.Add(this.input3Label);
            this.Controls.Add(this.input3);
            this.Controls.Add(this.input2);
            this.Controls.Add(this.input2Label);
            this.Controls.Add(this.input1Label);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.outputTypeSelector);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAnalogOut";
            this.Text = "Analog Output";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAnalogOut_FormClosing);
            this.Shown += new System.EventHandler(this.frmAnalogOut_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.input1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox outputTypeSelector;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown input1;
        private System.Windows.Forms.Label input1Label;
        private System.Windows.Forms.Label input2Label;
        private System.Windows.Forms.NumericUpDown input2;
        private System.Windows.Forms.NumericUpDown input3;
        private System.Windows.Forms.Label input3Label;
        private System.Windows.Forms.NumericUpDown input4;
        private System.Windows.Forms.Label input4Label;
        private System.Windows.Forms.Button setButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
