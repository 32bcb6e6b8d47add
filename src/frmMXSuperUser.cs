/*
 * A small settings window for serial number, model, option board, analog flag and polling rate,
 * all read from and written to the device through the owning frmMX9000. It fills its controls when
 * shown, but only once the owner's suenbld flag is set. On closing, it lets the owner refresh its
 * status text and removes itself from the owner's FormList.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace DrasaNex
{
    public partial class frmMXSuperUser : Form
    {
        public frmMXSuperUser(SerialPort serialPort, frmMX9000 parent)
        {
            parentForm = parent;
            InitializeComponent();
        }

        private frmMX9000 parentForm;

        /// <summary>
        /// Unlocks the owner's buttons and refreshes its limit, analog and system strings so that
        /// changes made here show at once; the form must already be in FormList, since RemoveAt is
        /// given its index.
        /// </summary>
        private void frmMXSuperUser_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.unlockButtons();
            parentForm.updateLimitType();
            parentForm.updateAnalogType();
            parentForm.updateSystemString();
            int myIndex = parentForm.FormList.IndexOf(this);
            parentForm.FormList.RemoveAt(myIndex);
        }

        /// <summary>
        /// Writes the system settings; a failed set shows on the main window's status line. The
        /// polling interval box is in seconds.
        /// </summary>
        private void setButton_Click(object sender, EventArgs e)
        {
            parentForm.sendSetCommand(MX9000SetAddress.SerialNumber, serialNumber.Text);
            parentForm.sendSetCommand(MX9000SetAddress.ModelNumber, modelNumber.SelectedIndex);
            parentForm.sendSetCommand(MX9000SetAddress.OptionBoardNumber, optionBoard.SelectedIndex);
            parentForm.sendSetCommand(MX9000SetAddress.AnalogActive, analogActive.Checked ? 1 : 0);
            parentForm.pollingTimer.Interval = (int)(pollingInterval.Value * 1000);
            this.Close();
        }

        private void frmMXSuperUser_Shown(object sender, EventArgs e)
        {
            // Without suenbld set, the login form is shown, and this window closes itself unless
            // the flag is set by then.
            if(!parentForm.suenbld)
            {
                frmCustomLogin customLogin = new frmCustomLogin(parentForm);
                customLogin.Show();

                if (!parentForm.suenbld) this.Close();
            }
            else
            {
                // Model, option board and analog flag come back in that order, as the main window
                // reads them for its system string.
                int[] config = parentForm.getSystemConfig();
                if (config != null)
                {
                    modelNumber.SelectedIndex = config[0];
                    optionBoard.SelectedIndex = config[1];
                    analogActive.Checked = config[2] == 1;
                }
                if (parentForm.sendGetCommand(MX9000GetAddress.SerialNumber))
                {
                    serialNumber.Text = parentForm.getData[(int)MX9000GetAddress.SerialNumber];
                }
                // The timer interval is in milliseconds and the box is in seconds with three
                // decimals, so 2500 ms shows as 2.500.
                pollingInterval.Value = parentForm.pollingTimer.Interval / 1000m;
            }
        }
    }
}
