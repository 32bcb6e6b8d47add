/*
 * Edits two limit settings on an RT50 device, passing every read and write through the parent
 * form's sendGetCommand/getParam and sendSetCommand calls. When the form is first shown, each
 * limit's fields are fetched one by one and loaded into their controls. A source index of 0 shows
 * the time base and percent bound controls, and indexes 1 to 3 hide them. Each Set button writes
 * its limit's fields, waits, and then reads them back so the controls show what the device holds.
 * Closing the form hands control back to the parent: its buttons are unlocked, polling is
 * restarted if it was running before, and this form leaves the parent's form list.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DrasaNex
{
    public partial class frmRT50_limits : Form
    {
        private frmRT50 parentForm;
        /// <summary>
        /// Records whether the parent was polling when this form opened, so FormClosed restarts
        /// polling only in that case.
        /// </summary>
        private bool timer_polling_bool = true;

        /// <summary>
        /// The caller passes its polling state, and the form does not change it, so the value set
        /// at construction decides what FormClosed does.
        /// </summary>
        public frmRT50_limits(frmRT50 parent,bool polling_was_enabled)
	    {
		    parentForm = parent;
		    InitializeComponent();
            timer_polling_bool = polling_was_enabled;
	    }

        private void update()
	    {
		    if (parentForm.sendGetCommand (RT50_parsefield.PF_BLUETOOTH_NAME))
		    {
			    string name = parentForm.getParam(RT50_parsefield.PF_BLUETOOTH_NAME);
                name = name.Replace("\r", "");
		    }

		    // Limit fields are read only for the DC and loop variants. For other variants the
		    // controls keep their designer defaults.
		    if (parentForm.variant == (uint)RT50_Variant_t.RT50_DC || parentForm.variant == (uint)RT50_Variant_t.RT50_LOOP)
		    {
			    update_limit1 ();
			    update_limit2 ();
		    }
        }

	    /// <summary>
	    /// Each field is a separate round trip: sendGetCommand must succeed before getParam is
	    /// read. A failed request or an unparsable reply leaves that control as it was, so one bad
	    /// field does not stop the others.
	    /// </summary>
	    private void update_limit1()
	    {
		    decimal num_val;
		    if (parentForm.sendGetCommand (RT50_parsefield.PF_LIM1_EN)) 
		    {
			    if(Decimal.TryParse(parentForm.getParam(RT50_parsefield.PF_LIM1_EN), NumberStyles.Number, CultureInfo.InvariantCulture, out num_val))
			    {
				    // Any nonzero value counts as enabled, so a reply of "2" or "0.5" also ticks
				    // the box.
				    if (num_val == 0)
				    {
					    Limit1Enabled.Checked = false;
				    }
				    else
				    {
					    Limit1Enabled.Checked = true;
				    }
			    }
		    }

		    if (parentForm.sendGetCommand (RT50_parsefield.PF_LIM1_SOURCE)) 
		    {
                int value;
			    if(int.TryParse(parentForm.getParam(RT50_parsefield.PF_LIM1_SOURCE), out value))
			    {
                    // The index goes through the graphics helper rather than straight to the combo
                    // box, so the related controls are shown or hidden to match the source.
                    update_limit1_source_graphics(value);
			    }
		    }

		    if (parentForm.sendGetCommand (RT50_parsefield.PF_LIM1_VOLUMEBASE)) 
		    {
                int value;
                if(int.TryParse(parentForm.getParam(RT50_parsefield.PF_LIM1_VOLUMEBASE), out value))
			    {
                    // The device value is used directly as a list position, 0 to 7 in the
                    // designer's unit list. A value outside -1..7 makes the ComboBox setter throw.
                    Limit1FlowUnitsBox.SelectedIndex = value;
			    }
		    }

            if (parentForm.sendGetCommand(RT50_parsefield.PF_LIM1_TIMEBASE)) 
		    {
                int value;
                if(int.TryParse(parentForm.getParam(RT50_parsefield.PF_LIM1_TIMEBASE), out value))
			    {
                    Limit1timeBaseBox.SelectedIndex = value;
			    }
		    }

		    if (parentForm.sendGetCommand (RT50_parsefield.PF_LIM1_THRESHOLD)) 
		    {
                decimal value;
                if(decimal.TryParse(parentForm.getParam(RT50_parsefield.PF_LIM1_THRESHOLD), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
			    {
                    // "N3" formats with the current culture, so 1234.5 becomes "1,234.500" under
                    // en-US even though the reply was parsed with the invariant culture.
                    Limit1Threshold_f.Text = value.ToString("N3");
			    }
		    }

		    if (parentForm.sendGetCommand (RT50_parsefield.PF_LIM1_RATE_PERCENT_BOUND)) 
		    {
                decimal value;
                if(decimal.TryParse(parentForm.getParam(RT50_parsefield.PF_LIM1_RATE_PERCENT_BOUND), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
			    {
                    Limit1PercentBound_f.Text = value.ToString("N3");
			    }
		    }
	    }

	    /// <summary>
	    /// Same sequence as update_limit1, using the LIM2 fields and the Limit 2 controls.
	    /// </summary>
	    private void update_limit2()
	    {
		    decimal num_val;
		    if (parentForm.sendGetCommand (RT50_parsefield.PF_LIM2_EN)) 
		    {
			    if(Decimal.TryParse(parentForm.getParam(RT50_parsefield.PF_LIM2_EN), NumberStyles.Number, CultureInfo.InvariantCulture, out num_val))
			    {
				    if (num_val == 0)
				    {
					    Limit2Enabled.Checked = false;
				    }
				    else
				    {
					    Limit2Enabled.Checked = true;
				    }
			    }

		    }

		    if (parentForm.sendGetCommand (RT50_parsefield.PF_LIM2_SOURCE)) 
		    {
                int value;
                if(int.TryParse(parentForm.getParam(RT50_parsefield.PF_LIM2_SOURCE), out value))
			    {
                    update_limit2_source_graphics(value);
			    }
		    }

		    if (parentForm.sendGetCommand (RT50_parsefield.PF_LIM2_VOLUMEBASE)) 
		    {
                int value;
                if(int.TryParse(parentForm.getParam(RT50_parsefield.PF_LIM2_VOLUMEBASE), out value))
			    {
                    Limit2FlowUnitsBox.SelectedIndex = value;
			    }
		    }


		    if (parentForm.sendGetCommand (RT50_parsefield.PF_LIM2_TIMEBASE)) 
		    {
                int value;
                if(int.TryParse(parentForm.getParam(RT50_parsefield.PF_LIM2_TIMEBASE), out value))
			    {
                    Limit2timeBaseBox.SelectedIndex = value;
			    }
		    }

		    if (parentForm.sendGetCommand (RT50_parsefield.PF_LIM2_THRESHOLD)) 
		    {
                decimal value;
                if(decimal.TryParse(parentForm.getParam(RT50_parsefield.PF_LIM2_THRESHOLD), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
			    {
                    Limit2Threshold_f.Text = value.ToString("N3");
			    }
		    }

		    if (parentForm.sendGetCommand (RT50_parsefield.PF_LIM2_RATE_PERCENT_BOUND)) 
		    {
                decimal value;
                if(decimal.TryParse(parentForm.getParam(RT50_parsefield.PF_LIM2_RATE_PERCENT_BOUND), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
			    {
                    Limit2PercentBound_f.Text = value.ToString("N3");
			    }
		    }
	    }

        /// <summary>
        /// Index 0 is the rate source, which needs a time base and a percent bound. Indexes 1 to 3
        /// are volume sources, which need neither. Any other index, such as -1, changes the
        /// selection but leaves the labels and visibility as they were.
        /// </summary>
        private void update_limit1_source_graphics(int index)
	    {
            // Setting SelectedIndex raises SelectedIndexChanged when the value changes, and that
            // handler calls this method again with the same index. The nested call sets the same
            // index, so it does not raise the event again.
            Limit1SourceBox.SelectedIndex = index;
		    switch (index) 
		    {
		    case 0:
                flowUnits1Txt.Text = "Rate Units";
                Limit1timeBaseBox.Visible = true;
			    per1_text.Visible = true;
                Limit1PercentBound_f.Visible = true;
			    pctBound1_txt.Visible = true;
                break;
            case 1:
            case 2:
            case 3:
                flowUnits1Txt.Text = "Volume Units";
			    Limit1timeBaseBox.Visible = false;
			    per1_text.Visible = false;
			    Limit1PercentBound_f.Visible = false;
			    pctBound1_txt.Visible = false;
			    break;
            }
        }

        private void update_limit2_source_graphics(int index)
	    {
            Limit2SourceBox.SelectedIndex = index;
            switch (index)
            {
                case 0:
                    flowUnits2Txt.Text = "Rate Units";
                    Limit2timeBaseBox.Visible = true;
                    per2_text.Visible = true;
                    Limit2PercentBound_f.Visible = true;
                    pctBound2_txt.Visible = true;
                    break;
                case 1:
                case 2:
                case 3:
                    flowUnits2Txt.Text = "Volume Units";
                    Limit2timeBaseBox.Visible = false;
                    per2_text.Visible = false;
                    Limit2PercentBound_f.Visible = false;
                    pctBound2_txt.Visible = false;
                    break;
            }
        }


	    /// <summary>
	    /// The device is read on Shown, so the controls are loaded when the form first appears.
	    /// </summary>
	    private void frmRT50_limits_Shown(object sender, EventArgs e)
	    {
		    update();
	    }

	    /// <summary>
	    /// Runs synchronously on the UI thread. The button is disabled for the whole sequence, so a
	    /// second click cannot start an overlapping write.
	    /// </summary>
	    private void limit1setbtn_Click(object sender, EventArgs e)
	    {
		    limit1setbtn.Enabled = false;
		    limit1setbtn.Text = "Status: Updating...";
		    if (Limit1Enabled.Checked)
		    {
   			    parentForm.sendSetCommand (RT50_parsefield.PF_LIM1_EN, 1);
		    }
		    else
		    {
			    parentForm.sendSetCommand (RT50_parsefield.PF_LIM1_EN, 0);
		    }

		    parentForm.sendSetCommand (RT50_parsefield.PF_LIM1_THRESHOLD, Limit1Threshold_f.Value);

		    // If nothing was chosen (the box still shows "--"), SelectedIndex is -1, and -1 is
		    // sent as the source.
		    decimal val = Limit1SourceBox.SelectedIndex;
		    parentForm.sendSetCommand (RT50_parsefield.PF_LIM1_SOURCE, val);
		    // Time base and percent bound matter only for the rate source, so other sources leave
		    // the device's stored values for these fields unchanged.
		    if(val == 0)
		    {
			    val = Limit1timeBaseBox.SelectedIndex;
			    parentForm.sendSetCommand(RT50_parsefield.PF_LIM1_TIMEBASE, val);
			    parentForm.sendSetCommand (RT50_parsefield.PF_LIM1_RATE_PERCENT_BOUND, Limit1PercentBound_f.Value);
		    }

		    // The volume base is sent for every source, because the flow units box is shown for
		    // both rate and volume.
		    val = Limit1FlowUnitsBox.SelectedIndex;
		    parentForm.sendSetCommand (RT50_parsefield.PF_LIM1_VOLUMEBASE, val);

		    // Pauses 500 ms before reading back, then calls update_limit1 so the controls show
		    // what the device reports rather than what was typed.
		    System.Threading.Thread.Sleep (500);
		    limit1setbtn.Text = "Status: Verifying...";
		    update_limit1 ();

		    System.Threading.Thread.Sleep (500);
		    limit1setbtn.Text = "Set";
		    limit1setbtn.Enabled =true;

	    }

	    /// <summary>
	    /// Same write, wait and verify sequence as limit1setbtn_Click, using the LIM2 fields.
	    /// </summary>
	    private void limit2setbtn_Click(object sender, EventArgs e)
	    {
		    limit2setbtn.Enabled = false;
		    limit2setbtn.Text = "Status: Updating...";
		    if (Limit2Enabled.Checked)
		    {
			    parentForm.sendSetCommand (RT50_parsefield.PF_LIM2_EN, 1);
		    }
		    else
		    {
			    parentForm.sendSetCommand (RT50_parsefield.PF_LIM2_EN, 0);
		    }

		    parentForm.sendSetCommand (RT50_parsefield.PF_LIM2_THRESHOLD, Limit2Threshold_f.Value);

		    decimal val = Limit2SourceBox.SelectedIndex;
		    parentForm.sendSetCommand (RT50_parsefield.PF_LIM2_SOURCE, val);
		    if(val == 0)
		    {
			    val = Limit2timeBaseBox.SelectedIndex;
			    parentForm.sendSetCommand(RT50_parsefield.PF_LIM2_TIMEBASE, val);
			    parentForm.sendSetCommand (RT50_parsefield.PF_LIM2_RATE_PERCENT_BOUND, Limit2PercentBound_f.Value);
		    }

		    val = Limit2FlowUnitsBox.SelectedIndex;
		    parentForm.sendSetCommand (RT50_parsefield.PF_LIM2_VOLUMEBASE, val);

		    System.Threading.Thread.Sleep (500);
		    limit2setbtn.Text = "Status: Verifying...";
		    update_limit2 ();

		    System.Threading.Thread.Sleep (500);
		    limit2setbtn.Text = "Set";
		    limit2setbtn.Enabled =true;

	    }

	    /// <summary>
	    /// Lets a user's source choice update the visible controls right away, before anything is
	    /// sent.
	    /// </summary>
	    private void Limit1SourceBox_SelectedIndexChanged(object sender, EventArgs e)
	    {
		    update_limit1_source_graphics(Limit1SourceBox.SelectedIndex);  
	    }

	    private void Limit2SourceBox_SelectedIndexChanged(object sender, EventArgs e)
	    {
		    update_limit2_source_graphics(Limit2SourceBox.SelectedIndex);  
	    }

	    /// <summary>
	    /// Releases the parent's controls when this form goes away, whether the user closes it or
	    /// it is closed in code.
	    /// </summary>
	    private void frmRT50_limits_FormClosed(object sender, FormClosedEventArgs e)
	    {
		    parentForm.unlockButtons ();

		    // Polling restarts only if it was on when this form was constructed, so a parent that
		    // was not polling stays idle.
		    if (timer_polling_bool) 
		    {
			    parentForm.resume_polling ();
		    }

		    // IndexOf returns -1 if this form was never added to the list or is already gone, and
		    // the guard skips RemoveAt in that case.
		    int index = parentForm.FormList.IndexOf(this);
		    if(index >= 0)
		    {
			    parentForm.FormList.RemoveAt(index);
		    }
		    // The parent refreshes after this form has been removed from FormList.
		    parentForm.refreshForm ();
	    }
    }
}
