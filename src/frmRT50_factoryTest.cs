/*
 * Runs a factory test of an RT50 device from a child window of the RT50 main form. The window
 * pauses the parent's polling while it is open, and reads the device's serial number into a text
 * box. The test button unlocks the device, writes that serial number back, and compares it with
 * the value read back. Each step's result is appended to a log label, ending in an overall PASS or
 * FAIL line. Closing the window re-enables the parent's buttons, resumes polling and removes the
 * window from the parent's FormList.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace DrasaNex
{
    public partial class frmRT50_factoryTest : Form
    {
        /// <summary>
        /// Set at the start of each test run, and cleared when the unlock fails so that the
        /// serial-number step is skipped.
        /// </summary>
        private bool continue_test;

        private frmRT50 parentForm;

        public frmRT50_factoryTest(frmRT50 parent)
        {
            parentForm = parent;
            InitializeComponent();
            // The parent's polling timer is stopped so its requests do not interleave with this
            // window's commands. FormClosing resumes polling unconditionally.
            parentForm.pollingTimer.Enabled = false;

            // stop polling on the parent before this panel opens
            if (parentForm.sendGetCommand(RT50_parsefield.PF_SERIAL_NUMBER))
            {
                Thread.Sleep(100);
                SerialNumberTextBox.Text = parentForm.getParam(RT50_parsefield.PF_SERIAL_NUMBER);
            }
        }

        private void systemSettingsSet_Click(object sender, EventArgs e)
        {
            int fail_count = 0;
            // Reset on every click, so a failed unlock in an earlier run does not block a new
            // test; the following block therefore always runs.
            continue_test = true;

            if (continue_test)
            {
                test_button.Enabled = false;
                // Assigning rather than appending starts a fresh log on each run; the escaped
                // slashes and colon make those characters literal in any culture.
                label2.Text = "Test log:" + DateTime.Now.ToString(@"MM\/dd\/yyyy h\:mm tt");
                if (!parentForm.sendSetCommand(RT50_parsefield.PF_PASSWORD_UNLOCK, "11223344"))
                {
                    fail_count++;
                    label2.Text += "\r\nDevice would not unlock, FAIL";
                    continue_test = false;
                }
            }

            // ------------ Serial Number
            if (continue_test)
            {
                string sendbackValue = SerialNumberTextBox.Text;
                // CR and LF are removed from both the sent and the returned value, so line endings
                // alone never cause a mismatch.
                sendbackValue = sendbackValue.Replace("\r", string.Empty);
                sendbackValue = sendbackValue.Replace("\n", string.Empty);

                if (parentForm.sendSetCommand(RT50_parsefield.PF_SERIAL_NUMBER, sendbackValue))
                {
                    if (parentForm.sendGetCommand(RT50_parsefield.PF_SERIAL_NUMBER))
                    {
                        string returnback = parentForm.getParam(RT50_parsefield.PF_SERIAL_NUMBER);

                        returnback = returnback.Replace("\r", string.Empty);
                        returnback = returnback.Replace("\n", string.Empty);


                        if (sendbackValue != returnback)
                        {
                            label2.Text += "\r\nSerial number FAIL, set to: " + returnback; fail_count++;
                        }
                        else
                        {
                            label2.Text += "\r\nSerial number set to: " + returnback;
                        }
                    }
                    else
                    {
                        fail_count++; label2.Text += "\r\nSerial number FAIL";
                    }                  
                }
                else
                {
                    fail_count++; label2.Text += "\r\nSerial number FAIL";
                }
            }

            // PASS requires no counted failures and a successful unlock.
            if (fail_count == 0 && continue_test )
            {
                label2.Text += "\r\nDevice test result: PASS";
            }
            else
            {
                label2.Text += "\r\nDevice test result: FAIL";
            }
            // The button is re-enabled with a new label so that the same handler can start another
            // run.
            test_button.Text = "New Test";
            test_button.Enabled = true;
        }

        private void frmRT50_factoryTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.unlockButtons();
            parentForm.resume_polling();

            // The window is only removed, and the parent only refreshed, when the window is found
            // in the parent's FormList.
            int index = parentForm.FormList.IndexOf(this);
            if (index >= 0)
            {
                parentForm.FormList.RemoveAt(index);
                parentForm.refreshForm();
            }
        }
    }
}
