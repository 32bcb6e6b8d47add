/*
 * Reads and sets a device's Modbus slave ID through the parent form. On Shown it fetches the
 * current ID into the text box. Set sends the text as typed, waits, reads the value back and
 * compares it. Closing unlocks the parent and resumes its polling.
 */
namespace DrasaNex
{
    using System;
    using System.Windows.Forms;
  
    public partial class frmCerberus_modbus : Form
    {
        /// <summary>
        /// Whether the parent was polling when this form opened; closing resumes polling only in
        /// that case.
        /// </summary>
        private bool timer_polling_bool = true;
        private frmCerberus parentForm;

        public frmCerberus_modbus(frmCerberus parent, bool polling_was_enabled)
        {
            this.parentForm = parent;
            this.InitializeComponent();
            this.timer_polling_bool = polling_was_enabled;
            this.status_txt.Text = "";
        }

        private void frmCerberus_modbus_Shown(object sender, EventArgs e)
        {
            //Get the current Modbus Slave ID
            if (this.parentForm.sendGetCommand(Cerberus_parsefield.PF_MODBUS_SLAVE_ID))
            {
                Int32 idnum;
                // The reply is shown as a parsed integer, so "007" appears as "7". An unparsable
                // reply shows an error instead, and a failed request leaves the box unchanged.
                if (Int32.TryParse(this.parentForm.getParam(Cerberus_parsefield.PF_MODBUS_SLAVE_ID), out idnum))
                {
                    string id_num_str = idnum.ToString();
                    this.mb_slaved_id_txt.Text = id_num_str;
                    this.Update();
                }
                else
                {
                    Int32.TryParse(this.parentForm.getParam(Cerberus_parsefield.PF_MODBUS_SLAVE_ID), out idnum);
                    this.status_txt.Text = "Slave ID read failed";
                    this.status_txt.Visible = true;
                    this.Update();
                }
            }
        }

        /// <summary>
        /// Unlocks the parent's buttons, resumes its polling only if it ran before, removes this
        /// form from FormList and refreshes the parent.
        /// </summary>
        private void frmCerberus_modbus_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.unlockButtons();
            if (this.timer_polling_bool)
            {
                parentForm.resume_polling();
            }
            int formIndex = parentForm.FormList.IndexOf(this);
            if (formIndex >= 0)
            {
                parentForm.FormList.RemoveAt(formIndex);
            }
            parentForm.refreshForm();
        }

        /// <summary>
        /// Errors 1, 2 and 3 mean the set failed, the read-back failed and the read-back differed.
        /// The read-back comes after a 1.5 s pause. The comparison is exact text after carriage
        /// returns are removed, so a typed 5 matches a reply of 5 followed by a carriage return.
        /// The box then shows the device's value in every case that reaches the read-back.
        /// </summary>
        private void setbtn_Click(object sender, EventArgs e)
        {
            setbtn.Enabled = false;
        
            status_txt.Text = "Status: Updating...";
            status_txt.Visible = true;
            this.Update();

            if (parentForm.sendSetCommand(Cerberus_parsefield.PF_MODBUS_SLAVE_ID, this.mb_slaved_id_txt.Text))
            {
                System.Threading.Thread.Sleep(1500);
                //Get the current Modbus Slave ID
                if (parentForm.sendGetCommand(Cerberus_parsefield.PF_MODBUS_SLAVE_ID))
                {
                    status_txt.Text = "Status: Verifying...";
                    this.Update();
                    string slave_id_num_str;
                    slave_id_num_str = parentForm.getParam(Cerberus_parsefield.PF_MODBUS_SLAVE_ID);
                    slave_id_num_str = slave_id_num_str.Replace("\r", "");
                    if (this.mb_slaved_id_txt.Text != slave_id_num_str)
                    {
                        status_txt.Text = "Error 3, please retry";
                    }
                    else
                    {
                        status_txt.Text = "Status: Modbus Slave ID set";
                        this.Update();
                    }
                    this.mb_slaved_id_txt.Text = slave_id_num_str;
                }
                else
                {
                    status_txt.Text = "Error 2, please retry";
                    this.Update();
                }
            }
            else
            { 
                status_txt.Text = "Error 1, please retry";
                this.Update();
            }

            setbtn.Enabled = true;

            this.Update();
        }


    }
}
