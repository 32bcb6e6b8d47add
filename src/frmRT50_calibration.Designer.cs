namespace DrasaNex {
  partial class frmRT50_calibration {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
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
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrasaNex.frmRT50_calibration));
      this.selectCalType = new System.Windows.Forms.GroupBox();
      this.label1 = new System.Windows.Forms.Label();
      this.channelB = new System.Windows.Forms.RadioButton();
      this.channelA = new System.Windows.Forms.RadioButton();
      this.nextButton = new System.Windows.Forms.Button();
      this.backButton = new System.Windows.Forms.Button();
      this.channelCalibration = new System.Windows.Forms.GroupBox();
      this.calibrationDescription = new System.Windows.Forms.RichTextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.observedUnits = new System.Windows.Forms.Label();
      this.enteredReadout = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.readoutUnits = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.channelReadout = new System.Windows.Forms.TextBox();
      this.pollingTimer = new System.Windows.Forms.Timer(this.components);
      this.selectCalType.SuspendLayout();
      this.channelCalibration.SuspendLayout();
      this.SuspendLayout();
      // 
      // selectCalType
      // 
      this.selectCalType.Controls.Add(this.label1);
      this.selectCalType.Controls.Add(this.channelB);
      this.selectCalType.Controls.Add(this.channelA);
      this.selectCalType.Location = new System.Drawing.Point(9, 13);
      this.selectCalType.Name = "selectCalType";
      this.selectCalType.Size = new System.Drawing.Size(262, 96);
      this.selectCalType.TabIndex = 0;
      this.selectCalType.TabStop = false;
      this.selectCalType.Text = "Select Channel";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(153, 31);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(103, 26);
      this.label1.TabIndex = 2;
      this.label1.Text = "Please select which\r\nchannel to calibrate.";
      // 
      // channelB
      // 
      this.channelB.AutoSize = true;
      this.channelB.Location = new System.Drawing.Point(26, 52);
      this.channelB.Name = "channelB";
      this.channelB.Size = new System.Drawing.Size(85, 17);
      this.channelB.TabIndex = 1;
      this.channelB.TabStop = true;
      this.channelB.Text = "Iout Channel";
      this.channelB.UseVisualStyleBackColor = true;
      this.channelB.CheckedChanged += new System.EventHandler(this.channelB_CheckedChanged);
      // 
      // channelA
      // 
      this.channelA.AutoSize = true;
      this.channelA.Location = new System.Drawing.Point(26, 29);
      this.channelA.Name = "channelA";
      this.channelA.Size = new System.Drawing.Size(89, 17);
      this.channelA.TabIndex = 0;
      this.channelA.TabStop = true;
      this.channelA.Text = "Vout Channel";
      this.channelA.UseVisualStyleBackColor = true;
      this.channelA.CheckedChanged += new System.EventHandler(this.channelA_CheckedChanged);
      // 
      // nextButton
      // 
      this.nextButton.Location = new System.Drawing.Point(143, 115);
      this.nextButton.Name = "nextButton";
      this.nextButton.Size = new System.Drawing.Size(128, 23);
      this.nextButton.TabIndex = 2;
      this.nextButton.Text = "Next";
      this.nextButton.UseVisualStyleBackColor = true;
      this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
      // 
      // backButton
      // 
      this.backButton.Location = new System.Drawing.Point(9, 115);
      this.backButton.Name = "backButton";
      this.backButton.Size = new System.Drawing.Size(128, 23);
      this.backButton.TabIndex = 3;
      this.backButton.Text = "Cancel";
      this.backButton.UseVisualStyleBackColor = true;
      this.backButton.Click += new System.EventHandler(this.backButton_Click);
      // 
      // channelCalibration
      // 
      this.channelCalibration.Controls.Add(this.calibrationDescription);
      this.channelCalibration.Controls.Add(this.label6);
      this.channelCalibration.Controls.Add(this.observedUnits);
      this.channelCalibration.Controls.Add(this.enteredReadout);
      this.channelCalibration.Controls.Add(this.label4);
      this.channelCalibration.Controls.Add(this.readoutUnits);
      this.channelCalibration.Controls.Add(this.label2);
      this.channelCalibration.Controls.Add(this.channelReadout);
      this.channelCalibration.Location = new System.Drawing.Point(9, 13);
      this.channelCalibration.Name = "channelCalibration";
      this.channelCalibration.Size = new System.Drawing.Size(262, 96);
      this.channelCalibration.TabIndex = 3;
      this.channelCalibration.TabStop = false;
      this.channelCalibration.Visible = false;
      // 
      // calibrationDescription
      // 
      this.calibrationDescription.Location = new System.Drawing.Point(6, 18);
      this.calibrationDescription.Name = "calibrationDescription";
      this.calibrationDescription.Size = new System.Drawing.Size(250, 72);
      this.calibrationDescription.TabIndex = 7;
      this.calibrationDescription.Text = "Channel Calibration\n\nWARNING: Keep device plugged in during calibration.";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(43, 18);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(169, 13);
      this.label6.TabIndex = 6;
      this.label6.Text = "Please enter the observed reading";
      // 
      // observedUnits
      // 
      this.observedUnits.AutoSize = true;
      this.observedUnits.Location = new System.Drawing.Point(227, 69);
      this.observedUnits.Name = "observedUnits";
      this.observedUnits.Size = new System.Drawing.Size(14, 13);
      this.observedUnits.TabIndex = 5;
      this.observedUnits.Text = "V";
      // 
      // enteredReadout
      // 
      this.enteredReadout.Location = new System.Drawing.Point(121, 66);
      this.enteredReadout.Name = "enteredReadout";
      this.enteredReadout.Size = new System.Drawing.Size(100, 20);
      this.enteredReadout.TabIndex = 4;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(21, 69);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(97, 13);
      this.label4.TabIndex = 3;
      this.label4.Text = "Current Readout = ";
      // 
      // readoutUnits
      // 
      this.readoutUnits.AutoSize = true;
      this.readoutUnits.Location = new System.Drawing.Point(227, 47);
      this.readoutUnits.Name = "readoutUnits";
      this.readoutUnits.Size = new System.Drawing.Size(14, 13);
      this.readoutUnits.TabIndex = 2;
      this.readoutUnits.Text = "V";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(21, 47);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(78, 13);
      this.label2.TabIndex = 1;
      this.label2.Text = "Output Value =";
      // 
      // channelReadout
      // 
      this.channelReadout.Location = new System.Drawing.Point(121, 44);
      this.channelReadout.Name = "channelReadout";
      this.channelReadout.ReadOnly = true;
      this.channelReadout.Size = new System.Drawing.Size(100, 20);
      this.channelReadout.TabIndex = 0;
      // 
      // pollingTimer
      // 
      this.pollingTimer.Interval = 1000;
      this.pollingTimer.Tick += new System.EventHandler(this.pollingTimer_Tick);
      // 
      // frmRT50_calibration
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(280, 145);
      this.Controls.Add(this.channelCalibration);
      this.Controls.Add(this.backButton);
      this.Controls.Add(this.nextButton);
      this.Controls.Add(this.selectCalType);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmRT50_calibration";
      this.Text = "Output Calibration";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRT50_calibration_FormClosing);
      this.selectCalType.ResumeLayout(false);
      this.selectCalType.PerformLayout();
      this.channelCalibration.ResumeLayout(false);
      this.channelCalibration.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox selectCalType;
    private System.Windows.Forms.Button nextButton;
    private System.Windows.Forms.RadioButton channelB;
    private System.Windows.Forms.RadioButton channelA;
    private System.Windows.Forms.Button backButton;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.GroupBox channelCalibration;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox channelReadout;
    private System.Windows.Forms.Timer pollingTimer;
    private System.Windows.Forms.RichTextBox calibrationDescription;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label observedUnits;
    private System.Windows.Forms.TextBox enteredReadout;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label readoutUnits;
  }
}
