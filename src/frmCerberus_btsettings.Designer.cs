namespace DrasaNex
{
    partial class frmCerberus_btsettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCerberus_btsettings));
            this.setbtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.bluetoothName = new System.Windows.Forms.TextBox();
            this.bt_status_txt = new System.Windows.Forms.Label();
            this.DigitalIOGroupBox = new System.Windows.Forms.GroupBox();
            this.awl_bt_fw_version_txt = new System.Windows.Forms.Label();
            this.mac_addr_txt = new System.Windows.Forms.Label();
            this.DigitalIOGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // setbtn
            // 
            this.setbtn.Location = new System.Drawing.Point(188, 38);
            this.setbtn.Name = "setbtn";
            this.setbtn.Size = new System.Drawing.Size(65, 23);
            this.setbtn.TabIndex = 3;
            this.setbtn.Text = "Set";
            this.setbtn.UseVisualStyleBackColor = true;
            this.setbtn.Click += new System.EventHandler(this.setbtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Device Name";
            // 
            // bluetoothName
            // 
            this.bluetoothName.Location = new System.Drawing.Point(80, 12);
            this.bluetoothName.MaxLength = 14;
            this.bluetoothName.Name = "bluetoothName";
            this.bluetoothName.Size = new System.Drawing.Size(173, 20);
            this.bluetoothName.TabIndex = 5;
            this.bluetoothName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.bluetoothName_KeyPress);
            // 
            // bt_status_txt
            // 
            this.bt_status_txt.AutoSize = true;
            this.bt_status_txt.Location = new System.Drawing.Point(2, 43);
            this.bt_status_txt.Name = "bt_status_txt";
            this.bt_status_txt.Size = new System.Drawing.Size(37, 13);
            this.bt_status_txt.TabIndex = 6;
            this.bt_status_txt.Text = "Status";
            // 
            // DigitalIOGroupBox
            // 
            this.DigitalIOGroupBox.Controls.Add(this.awl_bt_fw_version_txt);
            this.DigitalIOGroupBox.Controls.Add(this.mac_addr_txt);
            this.DigitalIOGroupBox.Location = new System.Drawing.Point(12, 74);
            this.DigitalIOGroupBox.Name = "DigitalIOGroupBox";
            this.DigitalIOGroupBox.Size = new System.Drawing.Size(241, 64);
            this.DigitalIOGroupBox.TabIndex = 85;
            this.DigitalIOGroupBox.TabStop = false;
            this.DigitalIOGroupBox.Text = "Bluetooth Info";
            // 
            // awl_bt_fw_version_txt
            // 
            this.awl_bt_fw_version_txt.AutoSize = true;
            this.awl_bt_fw_version_txt.Location = new System.Drawing.Point(17, 41);
            this.awl_bt_fw_version_txt.Name = "awl_bt_fw_version_txt";
            this.awl_bt_fw_version_txt.Size = new System.Drawing.Size(113, 13);
            this.awl_bt_fw_version_txt.TabIndex = 8;
            this.awl_bt_fw_version_txt.Text = "Bluetooth FW Version:";
            // 
            // mac_addr_txt
            // 
            this.mac_addr_txt.AutoSize = true;
            this.mac_addr_txt.Location = new System.Drawing.Point(17, 19);
            this.mac_addr_txt.Name = "mac_addr_txt";
            this.mac_addr_txt.Size = new System.Drawing.Size(74, 13);
            this.mac_addr_txt.TabIndex = 7;
            this.mac_addr_txt.Text = "MAC Address:";
            // 
            // frmCerberus_btsettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(265, 150);
            this.Controls.Add(this.DigitalIOGroupBox);
            this.Controls.Add(this.bt_status_txt);
            this.Controls.Add(this.bluetoothName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.setbtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCerberus_btsettings";
            this.Text = "Bluetooth Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCerberus_btsettings_FormClosing);
            this.Shown += new System.EventHandler(this.frmCerberus_btsettings_Shown);
            this.DigitalIOGroupBox.ResumeLayout(false);
            this.DigitalIOGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button setbtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox bluetoothName;
        private System.Windows.Forms.Label bt_status_txt;
        private System.Windows.Forms.GroupBox DigitalIOGroupBox;
        private System.Windows.Forms.Label awl_bt_fw_version_txt;
        private System.Windows.Forms.Label mac_addr_txt;
    }
}
