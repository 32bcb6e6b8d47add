namespace DrasaNex
{
    partial class frmCerberus_bootload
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCerberus_bootload));
            this.firmwareFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.fwLoadStatus = new System.Windows.Forms.Label();
            this.startButton = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.Status_Text = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // firmwareFile
            // 
            this.firmwareFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firmwareFile.Location = new System.Drawing.Point(52, 12);
            this.firmwareFile.Name = "firmwareFile";
            this.firmwareFile.Size = new System.Drawing.Size(543, 20);
            this.firmwareFile.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "File:";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(52, 44);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(543, 34);
            this.progressBar.TabIndex = 3;
            // 
            // fwLoadStatus
            // 
            this.fwLoadStatus.AutoSize = true;
            this.fwLoadStatus.Location = new System.Drawing.Point(49, 65);
            this.fwLoadStatus.Name = "fwLoadStatus";
            this.fwLoadStatus.Size = new System.Drawing.Size(0, 13);
            this.fwLoadStatus.TabIndex = 4;
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(614, 44);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(97, 34);
            this.startButton.TabIndex = 5;
            this.startButton.Text = "Start Upgrade";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(614, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(39, 26);
            this.button1.TabIndex = 2;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Status_Text
            // 
            this.Status_Text.AutoSize = true;
            this.Status_Text.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Status_Text.Location = new System.Drawing.Point(48, 84);
            this.Status_Text.Name = "Status_Text";
            this.Status_Text.Size = new System.Drawing.Size(334, 20);
            this.Status_Text.TabIndex = 6;
            this.Status_Text.Text = "Select a firmware file and press Start Upgrade";
            // 
            // frmCerberus_bootload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 112);
            this.Controls.Add(this.Status_Text);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.fwLoadStatus);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.firmwareFile);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCerberus_bootload";
            this.Text = "Edge Sensor Bootloader";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCerberus_bootload_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox firmwareFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label fwLoadStatus;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label Status_Text;
    }
}
