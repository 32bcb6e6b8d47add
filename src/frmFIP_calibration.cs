/*
 * Walks the user through a two-point calibration of one output channel of the device reached
 * through the parent frmFIP form. Each Next click calls calibrationMachine, which acts on
 * next_state: it turns on the calibration override, forces a low output, stores the user's
 * measured low reading, forces a high output, stores the high reading, activates calibration for
 * that channel and closes. While the sequence runs, pollingTimer reads the channel's live output
 * value every second into the read-only readout box. Closing the form by any route releases the
 * forced outputs, clears the override, restores the parent's polling and buttons, and removes this
 * form from the parent's FormList.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DrasaNex
{
    public partial class frmFIP_calibration : Form
    {
        /// <summary>
        /// States of the calibration sequence, one run per channel. The states normally left in
        /// next_state after a click (LOW_*, SET_LOW_*, SET_HIGH_*) wait for the next click; the
        /// others chain straight into the following state within the same call.
        /// </summary>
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
            DONE
        }
        private frmFIP parentForm;
        /// <summary>
        /// Current position in the sequence. It starts at INIT because that is the enum's default
        /// value, and it only advances when a step's command succeeds, so a failed step is retried
        /// on the next click.
        /// </summary>
        calibration_states next_state;
        /// <summary>
        /// Records whether the parent was polling when this form opened, so FormClosing resumes
        /// polling only in that case.
        /// </summary>
        private bool timer_polling_bool;
        /// <summary>
        /// Output scale of each channel, read from the device in the constructor; stays at the
        /// enum's zero value if the reply does not parse as an integer. It is passed to
        /// getOutputFromScale_Calibration to pick the forced low and high outputs.
        /// </summary>
        private output_scale channel0OutputType;
        private output_scale channel1OutputType;

        /// <summary>
        /// Channel the timer reads: 0 for A and 1 for B. It stays -1 until pollChannel is called,
        /// and while it is -1 each tick leaves the readout unchanged.
        /// </summary>
        private int current_polling_channel = -1;

        /// <summary>
        /// Stops the parent's polling timer for the life of this form and keeps Next disabled until
        /// a channel radio button changes. Both channels' output types are requested and read back
        /// here, before the user picks a channel.
        /// </summary>
        public frmFIP_calibration(frmFIP parent, bool polling_was_enabled)
        {

            parentForm = parent;
            InitializeComponent();
            parentForm.pollingTimer.Enabled = false;
            nextButton.Enabled = false;
            timer_polling_bool = polling_was_enabled;
            parentForm.sendGetCommand(FIP_parsefield.PF_CHANNEL0_OUTPUT_TYPE);
            parentForm.sendGetCommand(FIP_parsefield.PF_CHANNEL1_OUTPUT_TYPE);
            int result;
            if (int.TryParse(parentForm.getParam(FIP_parsefield.PF_CHANNEL0_OUTPUT_TYPE), out result))
            {
                channel0OutputType = (output_scale)result;
            }
            if (int.TryParse(parentForm.getParam(FIP_parsefield.PF_CHANNEL1_OUTPUT_TYPE), out result))
            {
                channel1OutputType = (output_scale)result;
            }
        }

        /// <summary>
        /// Starts the 1000 ms timer for the given channel; a later call only switches which channel
        /// is read.
        /// </summary>
        public void pollChannel(int channel)
        {
            current_polling_channel = channel;
            pollingTimer.Enabled = true;
        }

        /// <summary>
        /// Advances the sequence by one user step per call and recurses to run the states that need
        /// no input in the same call. For channel A: click 1 runs INIT and SELECT_CHANNELA; click 2
        /// forces the low output; click 3 stores the low reading and forces the high output; click
        /// 4 stores the high reading, activates calibration and closes. Returns FAIL when a step's
        /// command fails or the typed reading does not parse.
        /// </summary>
        public calibration_states calibrationMachine()
        {
            decimal decResult, outputResult;
            calibration_states retval = calibration_states.FAIL;
            switch (next_state)
            {
                case calibration_states.INIT:
                    // The override is turned on first; if the device rejects it, next_state stays
                    // INIT and the next click tries again.
                    if (parentForm.sendSetCommand(FIP_parsefield.PF_OVERRIDE_CALIBRATION_CONSTANTS, 1))
                    {
                        // Both radio buttons sit in one group box, so only one of them is checked,
                        // and the matching branch recurses straight into that channel's SELECT
                        // state.
                        if (channelA.Checked)
                        {
                            next_state = calibration_states.SELECT_CHANNELA;
                            retval = calibrationMachine();
                        }
                        if (channelB.Checked)
                        {
                            next_state = calibration_states.SELECT_CHANNELB;
                            retval = calibrationMachine();
                        }
                    }
                    else
                    {
                        retval = calibration_states.FAIL;
                    }
                    break;
                case calibration_states.SELECT_CHANNELA:
                    channelCalibration.Visible = true;
                    channelCalibration.Text = "Channel A Calibration";
                    readoutUnits.Text = "V";
                    observedUnits.Text = "V";
                    // The live readout starts here so the user can see the actual output while the
                    // low and high values are forced.
                    pollChannel(0);
                    next_state = calibration_states.LOW_CHANNELA;
                    retval = next_state;
                    break;
                case calibration_states.LOW_CHANNELA:
                    // A second argument of 0 asks for the low point of the channel's scale;
                    // HIGH_CHANNELA passes 1 for the high point.
                    outputResult = parentForm.getOutputFromScale_Calibration(channel0OutputType, 0);
                    outputResult = outputResult == 0.0M ? 1.0M : outputResult;  // Zero is not a valid value for Channel A, use 1V instead to protect against auto rezero
                    if (parentForm.sendSetCommand(FIP_parsefield.PF_FORCED_OUTPUT_CHANNEL0, outputResult))
                    {
                        // The instruction box lies on top of the readout and entry fields, so
                        // hiding it once the first output is forced exposes them.
                        calibrationDescription.Visible = false;
                        channelCalibration.Text = "Channel A Calibration - Low";
                        next_state = calibration_states.SET_LOW_CHANNELA;
                        retval = next_state;
                    }
                    break;
                case calibration_states.SET_LOW_CHANNELA:
                    // The typed reading is parsed with the current culture. If it does not parse
                    // or the send fails, nothing changes, and the user can correct the value and
                    // click again.
                    if (decimal.TryParse(enteredReadout.Text, out decResult))
                    {
                        if (parentForm.sendSetCommand(FIP_parsefield.PF_CAL_LOW_READING_CH0, decResult))
                        {
                            next_state = calibration_states.HIGH_CHANNELA;
                            // Recursing forces the high output in the same click that stores the
                            // low reading.
                            retval = calibrationMachine();
                        }
                    }
                    break;
                case calibration_states.HIGH_CHANNELA:
                    // Cleared so the low reading cannot be submitted again as the high one.
                    enteredReadout.Text = " ";
                    outputResult = parentForm.getOutputFromScale_Calibration(channel0OutputType, 1);
                    outputResult = outputResult == 0.0M ? 1.0M : outputResult; // Zero is not a valid value for Channel A, use 1V instead to protect against auto rezero
                    if (parentForm.sendSetCommand(FIP_parsefield.PF_FORCED_OUTPUT_CHANNEL0, outputResult))
                    {
                        channelCalibration.Text = "Channel A Calibration - High";
                        next_state = calibration_states.SET_HIGH_CHANNELA;
                        retval = next_state;
                    }
                    break;
                case calibration_states.SET_HIGH_CHANNELA:
                    if (decimal.TryParse(enteredReadout.Text, out decResult))
                    {
                        if (parentForm.sendSetCommand(FIP_parsefield.PF_CAL_HIGH_READING_CH0, decResult))
                        {
                            next_state = calibration_states.SET_FINAL_CHANNELA;
                            retval = calibrationMachine();
                        }
                    }
                    break;
                case calibration_states.SET_FINAL_CHANNELA:
                    // Activates the stored readings; the argument is the channel index, 0 here and
                    // 1 in SET_FINAL_CHANNELB.
                    if (parentForm.sendSetCommand(FIP_parsefield.PF_CAL_ACTIVATE, 0))
                    {
                        next_state = calibration_states.DONE;
                        retval = calibrationMachine();
                    }
                    break;
                // Channel B follows the same steps as channel A, but it shows mA units and uses
                // the channel 1 fields.
                case calibration_states.SELECT_CHANNELB:
                    channelCalibration.Visible = true;
                    channelCalibration.Text = "Channel B Calibration";
                    readoutUnits.Text = "mA";
                    observedUnits.Text = "mA";
                    pollChannel(1);
                    next_state = calibration_states.LOW_CHANNELB;
                    retval = next_state;
                    break;
                case calibration_states.LOW_CHANNELB:
                    outputResult = parentForm.getOutputFromScale_Calibration(channel1OutputType, 0);
                    outputResult = outputResult == 0.0M ? 1.0M : outputResult; // protect against no range output case
                    if (parentForm.sendSetCommand(FIP_parsefield.PF_FORCED_OUTPUT_CHANNEL1, outputResult))
                    {
                        next_state = calibration_states.SET_LOW_CHANNELB;
                        retval = next_state;
                        calibrationDescription.Visible = false;
                        channelCalibration.Text = "Channel B Calibration - Low";
                    }
                    break;
                case calibration_states.SET_LOW_CHANNELB:
                    if (decimal.TryParse(enteredReadout.Text, out decResult))
                    {
                        if (parentForm.sendSetCommand(FIP_parsefield.PF_CAL_LOW_READING_CH1, decResult))
                        {
                            next_state = calibration_states.HIGH_CHANNELB;
                            retval = calibrationMachine();
                        }
                    }
                    break;
                case calibration_states.HIGH_CHANNELB:
                    // Cleared so the low reading cannot be submitted again as the high one.
                    enteredReadout.Text = " ";
                    outputResult = parentForm.getOutputFromScale_Calibration(channel1OutputType, 1);
                    outputResult = outputResult == 0.0M ? 1.0M : outputResult; // protect against no range output case
                    if (parentForm.sendSetCommand(FIP_parsefield.PF_FORCED_OUTPUT_CHANNEL1, outputResult))
                    {
                        next_state = calibration_states.SET_HIGH_CHANNELB;
                        retval = next_state;
                        channelCalibration.Text = "Channel B Calibration - High";
                    }
                    break;
                case calibration_states.SET_HIGH_CHANNELB:
                    if (decimal.TryParse(enteredReadout.Text, out decResult))
                    {
                        if (parentForm.sendSetCommand(FIP_parsefield.PF_CAL_HIGH_READING_CH1, decResult))
                        {
                            next_state = calibration_states.SET_FINAL_CHANNELB;
                            retval = calibrationMachine();
                        }
                    }
                    break;
                case calibration_states.SET_FINAL_CHANNELB:
                    if (parentForm.sendSetCommand(FIP_parsefield.PF_CAL_ACTIVATE, 1))
                    {
                        next_state = calibration_states.DONE;
                        retval = calibrationMachine();
                    }
                    break;
                case calibration_states.DONE:
                    MessageBox.Show("Calibration has been sucessfully executed.", "Completed Calibration");
                    // Closing raises FormClosing, which releases the forced outputs and clears the
                    // override.
                    this.Close();
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Runs on every close, including Cancel before any step has run, so the release commands
        /// are sent even when nothing was forced. It writes -1 to both forced outputs and 0 to the
        /// override flag, reversing the values the sequence writes; the replies are not checked.
        /// </summary>
        private void frmFIP_calibration_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.sendSetCommand(FIP_parsefield.PF_FORCED_OUTPUT_CHANNEL0, -1);
            parentForm.sendSetCommand(FIP_parsefield.PF_FORCED_OUTPUT_CHANNEL1, -1);
            parentForm.sendSetCommand(FIP_parsefield.PF_OVERRIDE_CALIBRATION_CONSTANTS, 0);
            if (timer_polling_bool == true)
            {
                parentForm.resume_polling();
            }
            parentForm.unlockButtons();
            // The form is removed only if it is in the list, so a form not registered in FormList
            // still closes without error.
            int index = parentForm.FormList.IndexOf(this);
            if (index >= 0)
            {
                parentForm.FormList.RemoveAt(index);
            }
            parentForm.refreshForm();
        }

        /// <summary>
        /// Cancel is disabled once the sequence starts, but closing the window still runs
        /// FormClosing.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            channelCalibration.Visible = true;
            backButton.Enabled = false;
            calibrationMachine();
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Either button enabling Next is enough, because INIT reads which channel to calibrate
        /// from Checked when it runs.
        /// </summary>
        private void channelA_CheckedChanged(object sender, EventArgs e)
        {
            nextButton.Enabled = true;
        }

        private void channelB_CheckedChanged(object sender, EventArgs e)
        {
            nextButton.Enabled = true;
        }

        /// <summary>
        /// Requests the polled channel's output value and shows it with three decimals. The device
        /// text is parsed with the invariant culture, so "2.5" is read as two and a half on any
        /// locale and shown as "2.500" in an English locale. An empty or unparsable reply leaves
        /// the previous value on screen.
        /// </summary>
        private void pollingTimer_Tick(object sender, EventArgs e)
        {
            decimal result;
            string realValueParam = "";
            if (current_polling_channel == 0)
            {
                parentForm.sendGetCommand(FIP_parsefield.PF_OUTPUT_VALUE_CHANNEL0);
                realValueParam = parentForm.getParam(FIP_parsefield.PF_OUTPUT_VALUE_CHANNEL0);
            }
            else if (current_polling_channel == 1)
            {
                parentForm.sendGetCommand(FIP_parsefield.PF_OUTPUT_VALUE_CHANNEL1);
                realValueParam = parentForm.getParam(FIP_parsefield.PF_OUTPUT_VALUE_CHANNEL1);
            }
            if (decimal.TryParse(realValueParam, NumberStyles.Number, CultureInfo.InvariantCulture, out result))
            {
                channelReadout.Text = result.ToString("N3");
            }
        }
    }
}
