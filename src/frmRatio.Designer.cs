namespace DrasaNex
{
    partial class frmRatio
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRatio));
            this.ratioType = new System.Windows.Forms.ComboBox();
            this.ratioTypeLabel = new System.Windows.Forms.Label();
            this.idealRatio = new System.Windows.Forms.NumericUpDown();
            this.warningPrecent = new System.Windows.Forms.NumericUpDown();
            this.targetNumber = new System.Windows.Forms.NumericUpDown();
            this.alarmPrecent = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.setButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.idealRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPrecent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPrecent)).BeginInit();
            this.SuspendLayout();
            // 
            // ratioType
            // 
            this.ratioType.FormattingEnabled = true;
            this.ratioType.Items.AddRange(new object[] {
            "Ratio AB",
            "Ratio BA"});
            this.ratioType.Location = new System.Drawing.Point(128, 9);
            this.ratioType.Name = "ratioType";
            this.ratioType.Size = new System.Drawing.Size(121, 21);
            this.ratioType.TabIndex = 0;
            this.ratioType.Text = "--";
            this.ratioType.SelectedIndexChanged += new System.EventHandler(this.ratioType_SelectedIndexChanged);
            // 
            // ratioTypeLabel
            // 
            this.ratioTypeLabel.AutoSize = true;
            this.ratioTypeLabel.Location = new System.Drawing.Point(12, 12);
            this.ratioTypeLabel.Name = "ratioTypeLabel";
            this.ratioTypeLabel.Size = new System.Drawing.Size(92, 13);
            this.ratioTypeLabel.TabIndex = 1;
            this.ratioTypeLabel.Text = "Select Ratio Type";
            // 
            // idealRatio
            // 
            this.idealRatio.DecimalPlaces = 2;
            this.idealRatio.Location = new System.Drawing.Point(128, 75);
            this.idealRatio.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.idealRatio.Name = "idealRatio";
            this.idealRatio.Size = new System.Drawing.Size(120, 20);
            this.idealRatio.TabIndex = 2;
            // 
            // warningPrecent
            // 
            this.warningPrecent.DecimalPlaces = 2;
            this.warningPrecent.Location = new System.Drawing.Point(128, 101);
            this.warningPrecent.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.warningPrecent.Name = "warningPrecent";
            this.warningPrecent.Size = new System.Drawing.Size(120, 20);
            this.warningPrecent.TabIndex = 3;
            // 
            // targetNumber
            // 
            this.targetNumber.DecimalPlaces = 2;
            this.targetNumber.Location = new System.Drawing.Point(128, 49);
            this.targetNumber.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.targetNumber.Name = "targetNumber";
            this.targetNumber.Size = new System.Drawing.Size(120, 20);
            this.targetNumber.TabIndex = 4;
            // 
            // alarmPrecent
            // 
            this.alarmPrecent.DecimalPlaces = 2;
            this.alarmPrecent.Location = new System.Drawing.Point(128, 127);
            this.alarmPrecent.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.alarmPrecent.Name = "alarmPrecent";
            this.alarmPrecent.Size = new System.Drawing.Size(120, 20);
            this.alarmPrecent.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Ideal Ratio";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Warning %";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Target Number";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Alarm %";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(12, 156);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(110, 23);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // setButton
            // 
            this.setButton.Location = new System.Drawing.Point(128, 156);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(120, 23);
            this.setButton.TabIndex = 12;
            this.setButton.Text = "Set";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            // 
            // frmRatio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 191);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.setButton);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.alarmPrecent);
            this.Controls.Add(this.targetNumber);
            this.Controls.Add(this.warningPrecent);
            this.Controls.Add(this.idealRatio);
            this.Controls.Add(this.ratioTypeLabel);
            this.Controls.Add(this.ratioType);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRatio";
            this.Text = "Ratio Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRatio_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.idealRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPrecent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPrecent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox ratioType;
        private System.Windows.Forms.Label ratioTypeLabel;
        private System.Windows.Forms.NumericUpDown idealRatio;
        private System.Windows.Forms.NumericUpDown warningPrecent;
        private System.Windows.Forms.NumericUpDown targetNumber;
        private System.Windows.Forms.NumericUpDown alarmPrecent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button setButton;
    }
}
