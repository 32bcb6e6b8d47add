/*
 * Lets the user view and change the device's Bluetooth name, and shows its Bluetooth MAC address
 * and firmware version, all through the parent form's serial commands. Each read is a
 * sendGetCommand followed by getParam, and carriage returns are stripped from the reply. On
 * closing, the form unlocks the parent's buttons and resumes polling only if polling was on when
 * the form opened. It then removes itself from the parent's FormList and refreshes the parent.
 */
namespace DrasaNex
{
    using System;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;

    public partial class frmCerberus_btsettings : Form
    {
        /// <summary>
        /// Replaced by the constructor's polling_was_enabled, so closing restarts the parent's
        /// polling only when it was running before this form opened.
        /// </summary>
        private bool timer_polling_bool = true;
        private frmCerberus parentForm;

        public frmCerberus_btsettings(frmCerberus parent, bool polling_was_enabled)
        {
            this.parentForm = parent;
            this.InitializeComponent();
            this.timer_polling_bool = polling_was_enabled;
            // Clears the designer's "Status" placeholder until Set is pressed.
            this.bt_status_txt.Text = "";
        }

        /// <summary>
        /// Reads the device name and the Bluetooth info on Shown, so the window appears before the
        /// serial reads block.
        /// </summary>
        private void frmCerberus_btsettings_Shown(object sender, EventArgs e)
        {
            // Each label updates only when its get succeeds; otherwise the designer text stays,
            // e.g. "MAC Address:" with no value.
            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_BLUETOOTH_NAME))
            {
                bluetoothName.Text = parentForm.getParam(Cerberus_parsefield.PF_BLUETOOTH_NAME).Replace("\r", "");
            }
            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_BT_MAC_ADDR))
            {
                mac_addr_txt.Text = "MAC Address: " + parentForm.getParam(Cerberus_parsefield.PF_BT_MAC_ADDR).Replace("\r", "");
            }
            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_BT_FW_AWL_VERSION))
            {
                awl_bt_fw_version_txt.Text = "Bluetooth FW Version: " + parentForm.getParam(Cerberus_parsefield.PF_BT_FW_AWL_VERSION).Replace("\r", "");
            }
        }

        private void frmCerberus_btsettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.unlockButtons();
            if (this.timer_polling_bool)
            {
                parentForm.resume_polling();
            }
            // IndexOf gives -1 when this form is not in the list, and then nothing is removed.
            int formIndex = parentForm.FormList.IndexOf(this);
            if (formIndex >= 0)
            {
                parentForm.FormList.RemoveAt(formIndex);
            }
            parentForm.refreshForm();
        }

        private void setbtn_Click(object sender, EventArgs e)
        {
            // Stays disabled for the whole blocking set-and-verify sequence and is re-enabled on
            // every outcome.
            setbtn.Enabled = false;

            bt_status_txt.Text = "Status: Updating...";
            // Forces the status label to repaint now, because the sleep and serial calls below
            // hold the UI thread before a normal paint could run.
            this.Update();

            // After a 1.5 s wait the name is read back; it counts as set only when the read-back
            // matches the text box exactly, and the box then shows what the device reports.
            if (parentForm.sendSetCommand(Cerberus_parsefield.PF_BLUETOOTH_NAME, bluetoothName.Text))
            {
                System.Threading.Thread.Sleep(1500);
                if (parentForm.sendGetCommand(Cerberus_parsefield.PF_BLUETOOTH_NAME))
                {
                    bt_status_txt.Text = "Status: Verifying...";
                    string name = parentForm.getParam(Cerberus_parsefield.PF_BLUETOOTH_NAME).Replace("\r", "");
                    if (bluetoothName.Text != name)
                    {
                        bt_status_txt.Text = "Error 3, please retry";
                    }
                    else
                    {
                        bt_status_txt.Text = "Status: BT Name changed";
                    }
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

            setbtn.Enabled = true;
        }

        private void bluetoothName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks -, /, *, (, ), $ and & when typed. Pasted text is not filtered.
            if (!Regex.IsMatch(e.KeyChar.ToString(), @"[^\-^\/^\*^\(^\)\$\&]"))
            {
                // Drops the keystroke. Each later ^ inside the class is a literal, so '^' is
                // dropped as well; 'a' or Backspace matches the class and is kept.
                e.Handled = true;
            }
        }
    }
}
