/*
 * Guides the user through a two-point calibration of one output channel on the device attached to
 * the parent form. Each Next click runs calibrationMachine, which acts on next_state; steps that
 * only commit data recurse straight into the following state, so one click can run several states.
 * While a channel is being calibrated, a one-second timer shows its live output. Closing the form
 * writes the device settings back, resumes parent polling if it had been on, and removes the form
 * from the parent's FormList.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DrasaNex
{
    public partial class frmCerberus_calibration : Form
    {
        /// <summary>
        /// Every device read and write in this form goes through this parent.
        /// </summary>
        private frmCerberus parentForm;

        /// <summary>
        /// Scale types read in the constructor and passed to getOutputFromScale_Calibration to pick
        /// the forced low and high outputs.
        /// </summary>
        private output_scale channel0OutputType;
        private output_scale channel1OutputType;

        /// <summary>
        /// Whether the parent was polling when this form opened; FormClosing resumes polling only
        /// when this is true.
        /// </summary>
        private bool timer_polling_bool = true;
        /// <summary>
        /// Channel read by pollingTimer_Tick; while it is -1 a tick finds nothing to parse and
        /// leaves the readout unchanged.
        /// </summary>
        private int current_polling_channel = -1;

        /// <summary>
        /// Each output type is requested with sendGetCommand before getParam reads it back. If the
        /// text is not an integer, the field keeps its default of zero cast to output_scale.
        /// </summary>
        public frmCerberus_calibration(frmCerberus parent, bool polling_was_enabled)
        {
            parentForm = parent;
            InitializeComponent();
            timer_polling_bool = polling_was_enabled;
            nextButton.Enabled = false;

            // need to know how to have these on the scales
            parentForm.sendGetCommand(Cerberus_parsefield.PF_CHANNEL0_OUTPUT_TYPE);
            parentForm.sendGetCommand(Cerberus_parsefield.PF_CHANNEL1_OUTPUT_TYPE);

            int ans;
            if (int.TryParse(parentForm.getParam(Cerberus_parsefield.PF_CHANNEL0_OUTPUT_TYPE), out ans))
                channel0OutputType = (output_scale)ans;

            if (int.TryParse(parentForm.getParam(Cerberus_parsefield.PF_CHANNEL1_OUTPUT_TYPE), out ans))
                channel1OutputType = (output_scale)ans;
        }

        /// <summary>
        /// The one-second interval is set in the designer.
        /// </summary>
        public void pollChannel(int channel)
        {
            current_polling_channel = channel;
            pollingTimer.Enabled = true;
        }

        public enum calibration_states
        {
            INIT,
            FAIL,
            SELECT_CHANNELA,
            LOW_CHANNELA,
            SET_LOW_CHANNELA,
            HIGH_CHANNELA,
            SET_HIGH_CHANNELA,
            SET_FINAL_CHANNELA,
            SELECT_CHANNELB,
            LOW_CHANNELB,
            SET_LOW_CHANNELB,
            HIGH_CHANNELB,
            SET_HIGH_CHANNELB,
            SET_FINAL_CHANNELB,
            DONE,
        };

        /// <summary>
        /// Starts at INIT, the enum's default. It advances only when a step succeeds, so a refused
        /// write or an unparseable reading leaves it unchanged and the next Next click retries that
        /// step.
        /// </summary>
        private calibration_states next_state;

        /// <summary>
        /// Returns the state now waiting for the user, or FAIL. For channel A, click 1 runs INIT
        /// and SELECT_CHANNELA, click 2 forces the low output, click 3 stores the low reading and
        /// forces the high output, and click 4 stores the high reading, activates the calibration
        /// and closes the form.
        /// </summary>
        public calibration_states calibrationMachine ()
        {
            decimal setValue, getValue;
            calibration_states return_state = calibration_states.FAIL;

            switch (next_state)
            {
                case calibration_states.INIT:
                    // Nothing else runs unless the device accepts 1 for the override flag;
                    // FormClosing writes it back to 0.
                    if (parentForm.sendSetCommand(Cerberus_parsefield.PF_OVERRIDE_CALIBRATION_CONSTANTS, 1))
                    {
                        // Both radio buttons sit in one group box, so at most one of these
                        // branches runs.
                        if (channelA.Checked)
                        {
                            next_state = calibration_states.SELECT_CHANNELA;
                            return_state = calibrationMachine();
                        }
                        if (channelB.Checked)
                        {
                            next_state = calibration_states.SELECT_CHANNELB;
                            return_state = calibrationMachine();
                        }
                    }
                    else
                        return_state = calibration_states.FAIL;
                        break;
                case calibration_states.SELECT_CHANNELA:
                    channelCalibration.Visible = true;
                    channelCalibration.Text = "Vout Channel Calibration";
                    readoutUnits.Text = "V";
                    observedUnits.Text = "V";
                    pollChannel(0);
                    next_state = calibration_states.LOW_CHANNELA;
                    return_state = next_state;
                    break;

                case calibration_states.LOW_CHANNELA:
                    // Index 0 asks for the low point of the scale. A result of exactly 0 is
                    // replaced by 1, so a scale starting at 0 forces 1.
                    getValue = parentForm.getOutputFromScale_Calibration(channel0OutputType, 0);
                    getValue = (getValue == decimal.Zero) ? decimal.One : getValue;
                    if (parentForm.sendSetCommand(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL0, getValue))
                    {
                        // The description box overlaps the entry labels and text boxes, so hiding
                        // it reveals them.
                        calibrationDescription.Visible = false;
                        channelCalibration.Text = "Vout Channel Calibration - Low";
                        next_state = calibration_states.SET_LOW_CHANNELA;
                        return_state = next_state;
                    }
                    break;

                case calibration_states.SET_LOW_CHANNELA:
                    // The reading is parsed with the current culture.
                    if (decimal.TryParse(enteredReadout.Text, out setValue))
                    {
                        if (parentForm.sendSetCommand(Cerberus_parsefield.PF_CAL_LOW_READING_CH0, setValue))
                        {
                            next_state = calibration_states.HIGH_CHANNELA;
                            // Recursing runs HIGH_CHANNELA in the same click, so the high output
                            // is forced as soon as the low reading is stored.
                            return_state = calibrationMachine();
                        }
                    }
                    break;

                case calibration_states.HIGH_CHANNELA:
                    enteredReadout.Text = " ";
                    // Index 1 selects the high point of the scale.
                    getValue = parentForm.getOutputFromScale_Calibration(channel0OutputType, 1);
                    getValue = (getValue == decimal.Zero) ? decimal.One : getValue;
                    if (parentForm.sendSetCommand(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL0, getValue))
                    {
                        channelCalibration.Text = "Vout Channel Calibration - High";
                        next_state = calibration_states.SET_HIGH_CHANNELA;
                        return_state = next_state;
                    }
                    break;

                case calibration_states.SET_HIGH_CHANNELA:

                    if (decimal.TryParse(enteredReadout.Text, out setValue))
                    {
                        if (parentForm.sendSetCommand(Cerberus_parsefield.PF_CAL_HIGH_READING_CH0, setValue))
                        {
                            next_state = calibration_states.SET_FINAL_CHANNELA;
                            return_state = calibrationMachine();
                        }
                    }
                    break;

                case calibration_states.SET_FINAL_CHANNELA:
                    // CAL_ACTIVATE receives the channel number: 0 here and 1 for channel B.
                    if (parentForm.sendSetCommand(Cerberus_parsefield.PF_CAL_ACTIVATE, 0))
                    {
                        next_state = calibration_states.DONE;
                        return_state = calibrationMachine();
                    }
                    break;

                // Same sequence as channel A, on channel 1 and in mA.
                case calibration_states.SELECT_CHANNELB:
                    channelCalibration.Visible = true;
                    channelCalibration.Text = "Iout Channel Calibration";
                    readoutUnits.Text = "mA";
                    observedUnits.Text = "mA";
                    pollChannel(1);
                    next_state = calibration_states.LOW_CHANNELB;
                    return_state = next_state;
                    break;

                case calibration_states.LOW_CHANNELB:                  
                    getValue = parentForm.getOutputFromScale_Calibration(channel1OutputType, 0);
                    getValue = (getValue == decimal.Zero) ? decimal.One : getValue;
                    if (parentForm.sendSetCommand(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL1, getValue))
                    {
                        next_state = calibration_states.SET_LOW_CHANNELB;
                        return_state = next_state;
                        calibrationDescription.Visible = false;
                        channelCalibration.Text = "Iout Channel Calibration - Low";
                    }
                    break;

                case calibration_states.SET_LOW_CHANNELB:
                    if(decimal.TryParse(enteredReadout.Text, out setValue))
                    {
                        if (parentForm.sendSetCommand(Cerberus_parsefield.PF_CAL_LOW_READING_CH1, setValue))
                        {
                            next_state = calibration_states.HIGH_CHANNELB;
                            return_state = calibrationMachine();
                        }
                    }
                    break;

                case calibration_states.HIGH_CHANNELB:
                    // Cleared as for channel A, so the low reading is not taken as the high one.
                    enteredReadout.Text = " ";
                    getValue = parentForm.getOutputFromScale_Calibration(channel1OutputType, 1);
                    getValue = (getValue == decimal.Zero) ? decimal.One : getValue;
                    if (parentForm.sendSetCommand(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL1, getValue))
                    {
                        next_state = calibration_states.SET_HIGH_CHANNELB;
                        return_state = next_state;
                        channelCalibration.Text = "Iout Channel Calibration - High";
                    }
                    break;

                case calibration_states.SET_HIGH_CHANNELB:
                    if (decimal.TryParse(enteredReadout.Text, out setValue))
                    {
                        if (parentForm.sendSetCommand(Cerberus_parsefield.PF_CAL_HIGH_READING_CH1, setValue))
                        {
                            next_state = calibration_states.SET_FINAL_CHANNELB;
                            return_state = calibrationMachine();
                        }
                    }
                    break;

                case calibration_states.SET_FINAL_CHANNELB:
                    if (parentForm.sendSetCommand(Cerberus_parsefield.PF_CAL_ACTIVATE, 1))
                    {
                        next_state = calibration_states.DONE;
                        return_state = calibrationMachine();
                    }
                    break;

                // Reached only by recursion from a SET_FINAL state. Close raises FormClosing,
                // which writes the device settings back.
                case calibration_states.DONE:
                    MessageBox.Show("Calibration has been sucessfully executed.", "Completed Calibration");
                    Close();
                    break;
            }

            return return_state;
        }

        /// <summary>
        /// Runs however the form closes. It writes -1 to both forced-output fields and sets the
        /// override flag back to 0, undoing INIT. The form then removes itself from the parent's
        /// FormList before the parent refreshes.
        /// </summary>
        private void frmCerberus_calibration_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.sendSetCommand(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL0, -1);
            parentForm.sendSetCommand(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL1, -1);
            parentForm.sendSetCommand(Cerberus_parsefield.PF_OVERRIDE_CALIBRATION_CONSTANTS, 0);
            parentForm.unlockButtons();
            if (timer_polling_bool)
                parentForm.resume_polling();
            int index = parentForm.FormList.IndexOf(this);
            if (index >= 0)
            {
                parentForm.FormList.RemoveAt(index);
            }
            parentForm.refreshForm();
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            channelCalibration.Visible = true;
            // Cancel is disabled once the first step runs.
            backButton.Enabled = false;
            calibrationMachine();
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Any change leaves one channel checked, so INIT finds a selection.
        /// </summary>
        private void channelA_CheckedChanged(object sender, EventArgs e)
        {
            nextButton.Enabled = true;
        }

        private void channelB_CheckedChanged(object sender, EventArgs e)
        {
            nextButton.Enabled = true;
        }

        private void pollingTimer_Tick(object sender, EventArgs e)
        {
            decimal readout;
            String returnString = "";
            if (current_polling_channel == 0)
            {
                parentForm.sendGetCommand(Cerberus_parsefield.PF_OUTPUT_VALUE_CHANNEL0);
                returnString = parentForm.getParam(Cerberus_parsefield.PF_OUTPUT_VALUE_CHANNEL0);
            }
            else if (current_polling_channel == 1)
            {
                parentForm.sendGetCommand(Cerberus_parsefield.PF_OUTPUT_VALUE_CHANNEL1);
                returnString = parentForm.getParam(Cerberus_parsefield.PF_OUTPUT_VALUE_CHANNEL1);
            }

            // Only text that parses as an invariant-culture number replaces the readout. It is
            // shown with three decimals, so 4.5 appears as 4.500.
            if (decimal.TryParse(returnString, NumberStyles.Number, CultureInfo.InvariantCulture, out readout))
            {
                channelReadout.Text = readout.ToString("N3");
            }
            
        }
    }
}
