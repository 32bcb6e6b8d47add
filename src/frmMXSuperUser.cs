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

        private void frmMXSuperUser_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.unlockButtons();
            parentForm.updateLimitType();
            parentForm.updateAnalogType();
            parentForm.updateSystemString();
            int myIndex = parentForm.FormList.IndexOf(this);
            parentForm.FormList.RemoveAt(myIndex);
        }

        private void setButton_Click(object sender, EventArgs e)
        {
        }

        private void frmMXSuperUser_Shown(object sender, EventArgs e)
        {
            if(!parentForm.suenbld)
            {
                frmCustomLogin customLogin = new frmCustomLogin(parentForm);
                customLogin.Show();

                if (!parentForm.suenbld) this.Close();
            }
        }
    }
}
