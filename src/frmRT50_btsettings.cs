/*
 * Shows and edits the RT50's Bluetooth device name. When the form is shown, it reads the name from
 * the device through the parent form. DC and Loop units also report their MAC address and
 * Bluetooth firmware version. The Set button writes the name, waits, and reads it back to confirm
 * it took. On close, the parent's buttons are unlocked, polling resumes if it was on, and this
 * form leaves the parent's list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DrasaNex
{
    public class frmRT50_btsettings : Form
    {
        private frmRT50 parentForm;
        private bool timer_polling_bool = true; // True if polling has been enabled

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button setbtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox bluetoothName;
        private System.Windows.Forms.Label bt_status_txt;
        private System.Windows.Forms.GroupBox DigitalIOGroupBox;
        private System.Windows.Forms.Label awl_bt_fw_version_txt;
        private System.Windows.Forms.Label mac_addr_txt;

        public frmRT50_btsettings(frmRT50 parent, bool polling_was_enabled)
        {
            parentForm = parent;
            InitializeComponent();
            // Battery units never show MAC or firmware version, so the info box is hidden and the
            // form shrunk to the name row.
            if (parentForm.variant == (uint)RT50_Variant_t.RT50_BATTERY) // RT50 Battery
            {
                Size = new System.Drawing.Size(281, 107);
                DigitalIOGroupBox.Visible = false;
            }

            timer_polling_bool = polling_was_enabled;
            // Clears the designer's placeholder so no status shows until Set is pressed.
            bt_status_txt.Text = "";
        }

        /// <summary>
        /// Update Device Information
        /// </summary>
        private void update()
        {
            // Update Device Name
            if(parentForm.sendGetCommand(RT50_parsefield.PF_BLUETOOTH_NAME))
            {
                // Device replies can carry carriage returns, which are stripped before display;
                // each field is only updated when its get command succeeds.
                string name = parentForm.getParam(RT50_parsefield.PF_BLUETOOTH_NAME);
                
                name = name.Replace("\r", "");
                
                bluetoothName.Text = name;
            }

            // If this isn't an RT50 -1V Model
            if (parentForm.variant == (uint)RT50_Variant_t.RT50_DC
                || parentForm.variant == (uint)RT50_Variant_t.RT50_LOOP
                ) // Loop / DC
            {
                update_DC_LOOP();
            }
        }

        private void update_DC_LOOP()
        {
            // Update MAC Address
            if (parentForm.sendGetCommand(RT50_parsefield.PF_BT_MAC_ADDR))
            {
                string macAddress = parentForm.getParam(RT50_parsefield.PF_BT_MAC_ADDR);

                macAddress = macAddress.Replace("\r", "");

                mac_addr_txt.Text = "MAC Address: " + macAddress;
            }

            // Update BT FW AWL Version
            if (parentForm.sendGetCommand(RT50_parsefield.PF_BT_FW_AWL_VERSION))
            {
                string version = parentForm.getParam(RT50_parsefield.PF_BT_FW_AWL_VERSION);

                version = version.Replace("\r", "");

                awl_bt_fw_version_txt.Text = "Bluetooth FW Version: " + version;
            }
        }

        /// <summary>
        /// Update the user controls per the description in the constructor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmRT50_btsettings_Shown(object sender, EventArgs e)
        {
            update();
        }

        /// <summary>
        /// Set button callback, sets the device name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setbtn_Click(object sender, EventArgs e)
        {
            //Disable set button no matter what the result
            setbtn.Enabled = false;

            // Error 1 means the set failed, Error 2 the read-back failed, and Error 3 the
            // read-back differs from the entered text. In every case the button is enabled again
            // at the end.
            bt_status_txt.Text = "Status: Updating...";

            // Update Device Name
            if (parentForm.sendSetCommand(RT50_parsefield.PF_BLUETOOTH_NAME, bluetoothName.Text))
            {
                // Wait for update to get through
                System.Threading.Thread.Sleep(1500);

                // Verify device name set
                if (parentForm.sendGetCommand(RT50_parsefield.PF_BLUETOOTH_NAME))
                {
                    bt_status_txt.Text = "Status: Verifying...";

                    string name = parentForm.getParam(RT50_parsefield.PF_BLUETOOTH_NAME);

                    name = name.Replace("\r", "");

                    // The comparison uses the reply with carriage returns removed, so a trailing
                    // return from the device is not counted as a mismatch.
                    if(bluetoothName.Text != name)
                    {
                        bt_status_txt.Text = "Error 3, please retry";
                    }
                    else
                    {
                        // Update sucessful!
                        bt_status_txt.Text = "Status: BT Name changed";
                    }

                    // Show the name the device reports
                    bluetoothName.Text = name;
                }
                else
                {
                    bt_status_txt.Text = "Error 2, please retry";
                }
            }
            else
            {
                bt_status_txt.Text = "Error 1, please retry";
            }

            // Enable "set" button
            setbtn.Enabled = true;
        }

        /// <summary>
        /// Form closed callback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmRT50_btsettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Same close handling as the bootloader form: parent buttons unlocked, polling
            // restarted only if it was on, and this form removed from FormList if found.
            parentForm.unlockButtons();
            // Resume polling
            if (timer_polling_bool == true)
            {
                parentForm.resume_polling();
            }
            int j = parentForm.FormList.IndexOf(this);
            if (j >= 0)
            {
                parentForm.FormList.RemoveAt(j);
            }
            parentForm.refreshForm();
        }

        private void bluetoothName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The pattern matches any character outside - ^ / * ( ) $ &, so a key is swallowed
            // only when it is one of those. MaxLength 14 on the box separately caps the name
            // length.
            if (!Regex.IsMatch(e.KeyChar.ToString(), @"[^\-^\/^\*^\(^\)\$\&]"))
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; it wires the Set click, the name KeyPress filter, and the Shown and
        /// FormClosed events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRT50_btsettings));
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
            // frmRT50_btsettings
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
            this.Name = "frmRT50_btsettings";
            this.Text = "Bluetooth Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRT50_btsettings_FormClosed);
            this.Shown += new System.EventHandler(this.frmRT50_btsettings_Shown);
            this.DigitalIOGroupBox.ResumeLayout(false);
            this.DigitalIOGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
