/*
 * Edits the device's target number and one set of ratio limits, AB or BA, chosen in a combo box.
 * Picking a ratio type reads the target plus that type's ideal, warning and alarm values from the
 * device into the boxes. Set writes the target and the three values back under the chosen type's
 * addresses, and Cancel only closes. All device traffic goes through the owning frmMX9000, and
 * closing unlocks its buttons and removes this form from its FormList.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;

namespace DrasaNex
{
    public partial class frmRatio : Form
    {
        /// <summary>
        /// The owner through which every get and set command is sent.
        /// </summary>
        private frmMX9000 parentForm;

        public frmRatio(SerialPort serialPort, frmMX9000 parent)
        {
     
            parentForm = parent;
            InitializeComponent();
        }

        /// <summary>
        /// The target number is written for either type; index 0 writes the AB addresses, 1 writes
        /// the BA ones, and any other index writes nothing more.
        /// </summary>
        private void setRatioSettings()
        {
            parentForm.sendSetCommand(MX9000SetAddress.TargetNumber, targetNumber.Value);
            switch (ratioType.SelectedIndex)
            {
                case 0:
                    parentForm.sendSetCommand(MX9000SetAddress.IdealAB, idealRatio.Value);
                    parentForm.sendSetCommand(MX9000SetAddress.WarningAB, warningPrecent.Value);
                    parentForm.sendSetCommand(MX9000SetAddress.AlarmAB, alarmPrecent.Value);
                    break;
                case 1:
                    parentForm.sendSetCommand(MX9000SetAddress.IdealBA, idealRatio.Value);
                    parentForm.sendSetCommand(MX9000SetAddress.WarningBA, warningPrecent.Value);
                    parentForm.sendSetCommand(MX9000SetAddress.AlarmBA, alarmPrecent.Value);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Runs on every way of closing, whether Set, Cancel or the window button, so the owner's
        /// buttons are always unlocked.
        /// </summary>
        private void frmRatio_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.unlockButtons();
            int myIndex = parentForm.FormList.IndexOf(this);
            parentForm.FormList.RemoveAt(myIndex);
        }

        private void setButton_Click(object sender, EventArgs e)
        {
            // The combo box starts with the text "--" and nothing selected, so pressing Set before
            // choosing a type closes without sending anything.
            if (ratioType.Text != "--")
            {
                setRatioSettings();
            }
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each value is read only when its get command reports success. It is then parsed from
        /// getData at the address's enum index with the invariant culture, so "12.50" reads the
        /// same on any locale. A value that fails to parse leaves its box unchanged, and the boxes
        /// take 0 to 99999 with two decimals.
        /// </summary>
        private void ratioType_SelectedIndexChanged(object sender, EventArgs e)
        {
            decimal tempVal;
            if (parentForm.sendGetCommand(MX9000GetAddress.TargetNumber))
            {
                if (decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.TargetNumber], NumberStyles.Number, CultureInfo.InvariantCulture, out tempVal)) targetNumber.Value = tempVal;
            }
            switch (ratioType.SelectedIndex)
            {
                case 0:
                    if (parentForm.sendGetCommand(MX9000GetAddress.IdealAB))
                    {
                        if (decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.IdealAB], NumberStyles.Number, CultureInfo.InvariantCulture, out tempVal)) idealRatio.Value = tempVal;
                    }
                    if (parentForm.sendGetCommand(MX9000GetAddress.WarningAB))
                    {
                        if (decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.WarningAB], NumberStyles.Number, CultureInfo.InvariantCulture, out tempVal)) warningPrecent.Value = tempVal;
                    }
                    if (parentForm.sendGetCommand(MX9000GetAddress.AlarmAB))
                    {
                        if (decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.AlarmAB], NumberStyles.Number, CultureInfo.InvariantCulture, out tempVal)) alarmPrecent.Value = tempVal;
                    }
                    break;
                case 1:
                    if (parentForm.sendGetCommand(MX9000GetAddress.IdealBA))
                    {
                        if (decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.IdealBA], NumberStyles.Number, CultureInfo.InvariantCulture, out tempVal)) idealRatio.Value = tempVal;
                    }
                    if (parentForm.sendGetCommand(MX9000GetAddress.WarningBA))
                    {
                        if (decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.WarningBA], NumberStyles.Number, CultureInfo.InvariantCulture, out tempVal)) warningPrecent.Value = tempVal;
                    }
                    if (parentForm.sendGetCommand(MX9000GetAddress.AlarmBA))
                    {
                        if (decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.AlarmBA], NumberStyles.Number, CultureInfo.InvariantCulture, out tempVal)) alarmPrecent.Value = tempVal;
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
