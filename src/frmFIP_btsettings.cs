/*
 * Reads the device's Bluetooth name into the box when the form is first shown. Set writes the
 * typed name through the parent frmFIP form, waits 3.5 s, reads it back and reports whether the
 * device now holds it. Closing unlocks the parent, resumes its polling if it was on, and removes
 * this form from FormList.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;

namespace DrasaNex
{
    public partial class frmFIP_btsettings : Form
    {
        frmFIP parentForm;
        bool timer_polling_bool = true;

        public frmFIP_btsettings(frmFIP parent, bool polling_was_enabled)
        {
            parentForm = parent;
            InitializeComponent();
            timer_polling_bool = polling_was_enabled;
            bt_status_txt.Text = "";
        }

        /// <summary>
        /// Leaves the box unchanged if the get fails; carriage returns in the reply are removed.
        /// </summary>
        private void update()
        {
            if (parentForm.sendGetCommand(FIP_parsefield.PF_BLUETOOTH_NAME))
            {
                string tmp;
                tmp = parentForm.getParam(FIP_parsefield.PF_BLUETOOTH_NAME).Replace("\r", "");
                bluetoothName.Text = tmp;
            }
        }


        private void frmFIP_btsettings_Shown(object sender, EventArgs e)
        {
            update();
        }

        private void setbtn_Click(object sender, EventArgs e)
        {
            // Set stays disabled for the whole exchange, including the 3.5 s wait. Error 1 means
            // the set failed, Error 2 the read-back get failed, and Error 3 the name read back
            // differs; the box then shows the device's value.
            this.setbtn.Enabled = false;
            bt_status_txt.Text = "Status: Updating...";
            if (parentForm.sendSetCommand(FIP_parsefield.PF_BLUETOOTH_NAME, bluetoothName.Text))
            {
                Thread.Sleep(3500);

                if (parentForm.sendGetCommand(FIP_parsefield.PF_BLUETOOTH_NAME))
                {
                    bt_status_txt.Text = "Status: Verifying...";
                    string tmp;
                    tmp = parentForm.getParam(FIP_parsefield.PF_BLUETOOTH_NAME).Replace("\r", "");
                    if (bluetoothName.Text != tmp)
                    {
                        bt_status_txt.Text = "Error 3, please retry";
                    }
                    else
                    {
                        bt_status_txt.Text = "Status: BT Name changed";
                    }
                    bluetoothName.Text = tmp;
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

        private void frmFIP_btsettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            parentForm.unlockButtons();
            if (timer_polling_bool == true)
            {
                parentForm.resume_polling();
            }

            int index = parentForm.FormList.IndexOf(this);
            if (index >= 0)
            {
                parentForm.FormList.RemoveAt(index);
            }
            parentForm.refreshForm();
        }

        private void bluetoothName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The pattern matches any character except -, ^, /, *, (, ), $ and &, so only those
            // keys are suppressed; for example, typing $ sets Handled and nothing is entered.
            if (!(Regex.IsMatch(e.KeyChar.ToString(), @"[^\-^\/^\*^\(^\)^\$^\&]")))
            {
                e.Handled = true;
            }
        }

        
    }
}
