/*
 * Reads one custom rate-per-gallon number from the device into a text box and writes it back on
 * Set. The reply is parsed in the invariant culture but displayed in the current culture; on Set,
 * the current-culture text is parsed and sent in invariant form.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace DrasaNex
{
    public partial class frmCustomUnitSettings : Form
    {
        private frmMX9000 parentForm;

        public frmCustomUnitSettings(frmMX9000 parent)
        {
            InitializeComponent();
            parentForm = parent;

            // Queries the device in the constructor, before the form is shown; if the get or the
            // parse fails, the box stays empty.
            getFields();
        }

        private void getFields()
        {
            double DoubleVal;
            if (parentForm.sendGetCommand(MX9000GetAddress.CustomRateUnitValue))
            {
                if (Double.TryParse(parentForm.getData[(int)MX9000GetAddress.CustomRateUnitValue], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out DoubleVal))
                {
                    // ToString() uses the current culture, so 2.5 shows as "2,5" where the comma
                    // is the decimal separator, and the parse in setButton_Click reads that back.
                    ratePerGallonValue.Text = DoubleVal.ToString();
                }
            }
        }

        private void ratePerGallonValue_TextChanged(object sender, EventArgs e)
        {

        }

        private void setButton_Click(object sender, EventArgs e)
        {
           bool allgood =true;
            double tmp;
            // An empty or unparseable entry turns the box red, shows the message and keeps the
            // form open; a valid entry resets the colour and closes the form.
            if (Double.TryParse(ratePerGallonValue.Text, out tmp))
            {
                parentForm.sendSetCommand(MX9000SetAddress.CustomRateUnitValue, tmp.ToString(CultureInfo.InvariantCulture)); 
                ratePerGallonValue.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                ratePerGallonValue.BackColor = System.Drawing.Color.Red;
                allgood = false;
            }
            if (!allgood)
            {
                MessageBox.Show("Invalid value, please re-enter the values highlighted in red");
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// This form must be in the parent's FormList, because RemoveAt(-1) throws otherwise.
        /// </summary>
        private void frmCustomUnitSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.unlockButtons();
            int i = parentForm.FormList.IndexOf(this);
            parentForm.FormList.RemoveAt(i);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
    }
}
