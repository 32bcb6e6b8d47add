/*
 * Runs a guided two-point calibration of one of the device's two analog outputs, doing all device
 * I/O through the parent form's get and set commands. The user picks a channel and clicks Next;
 * each click runs calibrationMachine, which keeps its progress in next_state. Steps that force an
 * output or show a panel stop and wait for the next click, while steps that only store a reading
 * recurse straight into the following step. A timer shows the chosen channel's live output, and
 * closing the form undoes the forced outputs and the calibration override and restores the
 * parent's state.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DrasaNex
{
  public partial class frmRT50_calibration : Form
  {
    /// <summary>
    /// Every get, set and parameter lookup goes through this form, which stays open underneath the
    /// dialog.
    /// </summary>
    frmRT50 parentForm;
    /// <summary>
    /// The A states work on channel 0 (Vout) and the B states on channel 1 (Iout). FAIL is only
    /// ever returned, never stored in next_state, so a failed step is retried on the next click.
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

    /// <summary>
    /// Scale codes read in the constructor and passed to getOutputFromScale_Calibration. If the
    /// device reply does not parse, the field keeps its default enum value.
    /// </summary>
    output_scale channel0OutputType;
    output_scale channel1OutputType;

    /// <summary>
    /// Decides whether the parent's polling is resumed when this form closes.
    /// </summary>
    bool timer_polling_bool = true;
    /// <summary>
    /// -1 means no channel is polled yet, and the timer tick then leaves the readout unchanged.
    /// </summary>
    int current_polling_channel = -1;

    calibration_states next_state = calibration_states.INIT;

    /// <summary>
    /// Stops the parent's polling timer, which is only restarted on close, and only if
    /// polling_was_enabled was true. Next stays disabled until a channel radio button is checked.
    /// </summary>
    public frmRT50_calibration(frmRT50 parent, bool polling_was_enabled)
    {
      this.parentForm = parent;
      this.InitializeComponent();

      this.parentForm.pollingTimer.Enabled = false;

      this.nextButton.Enabled = false;
      timer_polling_bool = polling_was_enabled;

      // Each get command is sent first, then the cached value is read back as a string through
      // getParam.
      this.parentForm.sendGetCommand(RT50_parsefield.PF_CHANNEL0_OUTPUT_TYPE);
      this.parentForm.sendGetCommand(RT50_parsefield.PF_CHANNEL1_OUTPUT_TYPE);

      int value;

      // The Vout choice is disabled for the loop variant only when the channel 0 type parsed.
      if (int.TryParse(this.parentForm.getParam(RT50_parsefield.PF_CHANNEL0_OUTPUT_TYPE), out value))
      {
        //disable the VOUT selection button
        if(this.parentForm.variant == (uint)RT50_Variant_t.RT50_LOOP)
          this.channelA.Enabled = false;
        this.channel0OutputType = (output_scale)value;
      }

      if (int.TryParse(this.parentForm.getParam(RT50_parsefield.PF_CHANNEL1_OUTPUT_TYPE), out value))
      {
        this.channel1OutputType = (output_scale)value;
      }

    }

    /// <summary>
    /// Shows the live readout for a channel; the 1000 ms timer does the reading.
    /// </summary>
    public void pollChannel(int channel)
    {
      this.current_polling_channel = channel;
      this.pollingTimer.Enabled = true;
    }

    /// <summary>
    /// Each call handles the step held in next_state and returns the step that now waits for the
    /// user, or FAIL if a command or the entered reading failed.
    /// </summary>
    public calibration_states calibrationMachine()
    {
      decimal value;
      calibration_states ret_val = calibration_states.FAIL;

      switch (next_state)
      {
        // Turns on the calibration-constant override (1) before any output is forced; FormClosing
        // later sets it back to 0. The two radio buttons share one group, so at most one branch
        // runs.
        case calibration_states.INIT:
          if (this.parentForm.sendSetCommand(RT50_parsefield.PF_OVERRIDE_CALIBRATION_CONSTANTS, 1))
          {
            if (this.channelA.Checked)
            {
              this.next_state = calibration_states.SELECT_CHANNELA;
              ret_val = calibrationMachine();
            }
            if (this.channelB.Checked)
            {
              this.next_state = calibration_states.SELECT_CHANNELB;
              ret_val = calibrationMachine();
            }
          }
          else
          {
            ret_val = calibration_states.FAIL;
          }
        break;

        case calibration_states.SELECT_CHANNELA:

          this.channelCalibration.Visible = true;
          this.channelCalibration.Text = "Vout Channel Calibration";
					this.readoutUnits.Text = "V";
					this.observedUnits.Text = "V";

          this.pollChannel(0);

          this.next_state = calibration_states.LOW_CHANNELA;
          ret_val = this.next_state;
        break;

        // Forces the output at scale point 0, the low end, and hides the warning text once the
        // output is forced.
        case calibration_states.LOW_CHANNELA:
          decimal outputCode = this.parentForm.getOutputFromScale_Calibration(this.channel0OutputType, 0);
          //Handles the 0mA/0V case
          outputCode = outputCode == 0 ? 1 : outputCode;
          if (this.parentForm.sendSetCommand(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL0, outputCode))
          {
            this.calibrationDescription.Visible = false;
            this.channelCalibration.Text = "Vout Channel Calibration - Low";
            this.next_state = calibration_states.SET_LOW_CHANNELA;
            ret_val = this.next_state;
          }
        break;

        // If the entry does not parse or the set fails, next_state stays here, so the user can
        // correct the value and click Next again. On success it goes straight on into
        // HIGH_CHANNELA, so one click stores the low reading and forces the high output.
        case calibration_states.SET_LOW_CHANNELA:
          if (decimal.TryParse(this.enteredReadout.Text, out value))
          {
            if (this.parentForm.sendSetCommand(RT50_parsefield.PF_CAL_LOW_READING_CH0, value))
            {
              this.next_state = calibration_states.HIGH_CHANNELA;
              ret_val = calibrationMachine();
            }
          }
        break;

        case calibration_states.HIGH_CHANNELA:
          // Cleared so the low reading cannot be submitted again as the high one.
          this.enteredReadout.Text = " ";
          // Scale point 1 is the high end of the same output scale.
          outputCode = this.parentForm.getOutputFromScale_Calibration(this.channel0OutputType, 1);
          //Handles the 0mA/0V case
          outputCode = outputCode == 0 ? 1 : outputCode;
          if (this.parentForm.sendSetCommand(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL0, outputCode))
          {
            this.channelCalibration.Text = "Vout Channel Calibration - High";
            this.next_state = calibration_states.SET_HIGH_CHANNELA;
            ret_val = this.next_state;

          }
        break;

        case calibration_states.SET_HIGH_CHANNELA:
          if (decimal.TryParse(this.enteredReadout.Text, out value))
          {
            if (this.parentForm.sendSetCommand(RT50_parsefield.PF_CAL_HIGH_READING_CH0, value))
            {
              this.next_state = calibration_states.SET_FINAL_CHANNELA;
              ret_val = calibrationMachine();
            }
          }
        break;

        // The argument to PF_CAL_ACTIVATE is the channel index: 0 here, 1 for channel B.
        case calibration_states.SET_FINAL_CHANNELA:
          if (this.parentForm.sendSetCommand(RT50_parsefield.PF_CAL_ACTIVATE, 0))
          {
            this.next_state = calibration_states.DONE;
            ret_val = calibrationMachine();
          }
        break;

        case calibration_states.SELECT_CHANNELB:

          this.channelCalibration.Visible = true;
          this.channelCalibration.Text = "Iout Channel Calibration";
					this.readoutUnits.Text = "mA";
					this.observedUnits.Text = "mA";

          this.pollChannel(1);

          this.next_state = calibration_states.LOW_CHANNELB;
          ret_val = this.next_state;
        break;

        case calibration_states.LOW_CHANNELB:
          // Mirrors the channel A steps, using channel 1's scale, force field and reading fields.
          outputCode = this.parentForm.getOutputFromScale_Calibration(this.channel1OutputType, 0);
          //Handles the 0mA/0V case
          outputCode = outputCode == 0 ? 1 : outputCode;
          if (this.parentForm.sendSetCommand(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL1, outputCode))
          {
            this.next_state = calibration_states.SET_LOW_CHANNELB;
            ret_val = this.next_state;
            this.calibrationDescription.Visible = false;
            this.channelCalibration.Text = "Iout Channel Calibration - Low";
          }
        break;

        case calibration_states.SET_LOW_CHANNELB:
          if (decimal.TryParse(this.enteredReadout.Text, out value))
          {
            if(this.parentForm.sendSetCommand(RT50_parsefield.PF_CAL_LOW_READING_CH1, value))
            {
              this.next_state = calibration_states.HIGH_CHANNELB;
              ret_val = calibrationMachine();
            }
          }
        break;

        case calibration_states.HIGH_CHANNELB:
          // Cleared so the low reading cannot be submitted again as the high one.
          this.enteredReadout.Text = " ";
          outputCode = this.parentForm.getOutputFromScale_Calibration(this.channel1OutputType, 1);
          //Handles the 0mA/0V case
          outputCode = outputCode == 0 ? 1 : outputCode;
          if (this.parentForm.sendSetCommand(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL1, outputCode))
          {
            this.next_state = calibration_states.SET_HIGH_CHANNELB;
            ret_val = this.next_state;
            this.channelCalibration.Text = "Iout Channel Calibration - High";
          }
        break;

        case calibration_states.SET_HIGH_CHANNELB:
          if (decimal.TryParse(this.enteredReadout.Text, out value))
          {
            if (this.parentForm.sendSetCommand(RT50_parsefield.PF_CAL_HIGH_READING_CH1, value))
            {
              this.next_state = calibration_states.SET_FINAL_CHANNELB;
              ret_val = calibrationMachine();
            }
          }
        break;

        case calibration_states.SET_FINAL_CHANNELB:
          if (this.parentForm.sendSetCommand(RT50_parsefield.PF_CAL_ACTIVATE, 1))
          {
            this.next_state = calibration_states.DONE;
            ret_val = calibrationMachine();
          }
        break;

        // Closing the form runs the FormClosing cleanup. ret_val stays FAIL here, and
        // nextButton_Click ignores the return value anyway.
        case calibration_states.DONE:
          MessageBox.Show("Calibration has been sucessfully executed.", "Completed Calibration");
          this.Close();
        break;
      }

      return ret_val;
    }

    /// <summary>
    /// Runs however the form closes (Cancel, DONE or the window's close box) and from any state. It
    /// sends -1 to both forced-output fields and clears the override that INIT set.
    /// </summary>
    private void frmRT50_calibration_FormClosing(object sender, FormClosingEventArgs e)
    {
      this.parentForm.sendSetCommand(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL0, -1);
      this.parentForm.sendSetCommand(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL1, -1);
      this.parentForm.sendSetCommand(RT50_parsefield.PF_OVERRIDE_CALIBRATION_CONSTANTS, 0);

      this.parentForm.unlockButtons();
      if (timer_polling_bool)
      {
        this.parentForm.resume_polling();
      }

      // The form takes itself out of the parent's FormList only if it is listed there, and then
      // the parent is refreshed.
      int formIndex = this.parentForm.FormList.IndexOf(this);

      if (formIndex >= 0)
      {
        this.parentForm.FormList.RemoveAt(formIndex);
      }

      this.parentForm.refreshForm();
    }

    /// <summary>
    /// Cancel is disabled after the first click, but closing the window still runs the full
    /// cleanup.
    /// </summary>
    private void nextButton_Click(object sender, EventArgs e)
    {
      channelCalibration.Visible = true;
      backButton.Enabled = false;
      this.calibrationMachine();
    }

    private void backButton_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Checking either channel is enough to allow Next; the choice is read only once, in the INIT
    /// step.
    /// </summary>
    private void channelA_CheckedChanged(object sender, EventArgs e)
    {
      this.nextButton.Enabled = true;
    }

    private void channelB_CheckedChanged(object sender, EventArgs e)
    {
      this.nextButton.Enabled = true;
    }

    /// <summary>
    /// Parsing uses the invariant culture, so the device must send "." as the decimal point. A
    /// value of 4.2 is shown as "4.200". An unparsable reply or an unset channel leaves the
    /// previous text.
    /// </summary>
    private void pollingTimer_Tick(object sender, EventArgs e)
    {
      decimal measuredValue;
      string resultString = "";
      if (current_polling_channel == 0)
      {
        this.parentForm.sendGetCommand(RT50_parsefield.PF_OUTPUT_VALUE_CHANNEL0);
        resultString = this.parentForm.getParam(RT50_parsefield.PF_OUTPUT_VALUE_CHANNEL0);
      }
      else if (current_polling_channel == 1)
      {
        this.parentForm.sendGetCommand(RT50_parsefield.PF_OUTPUT_VALUE_CHANNEL1);
        resultString = this.parentForm.getParam(RT50_parsefield.PF_OUTPUT_VALUE_CHANNEL1);
      }
      if (decimal.TryParse(resultString, NumberStyles.Number, CultureInfo.InvariantCulture, out measuredValue))
      {
        this.channelReadout.Text = measuredValue.ToString("N3");
      }
    }
  }
}
