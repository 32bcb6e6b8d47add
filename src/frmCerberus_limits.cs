/*
 * Reads the device's digital output and limit settings through the parent form, shows them in this
 * form's boxes, and writes edited values back. When the form is shown, update first reads the
 * device variant, which can hide channel 2 and shorten the channel 1 source list, and then fills
 * the output boxes and both limit groups. Each read is a sendGetCommand followed by getParam and a
 * TryParse, and a failed step leaves that control as it was. Each set button sends its channel's
 * fields with sendSetCommand, waits, and reads the limit fields back. On close, control goes back
 * to the parent form.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace DrasaNex
{
    public partial class frmCerberus_limits : Form
    {
        /// <summary>
        /// Static, so every instance of the form shares it. It holds the last variant parsed from
        /// the device; until a read succeeds it keeps the enum's default value, and the layout
        /// switch runs on that.
        /// </summary>
        private static cerberus_Variant_t cerberus_variant;
        /// <summary>
        /// True only after a single-output variant trims Fout1ConfigCB to two entries. In that
        /// list, index 1 means device value 4, and both the read and the set paths translate
        /// between the two.
        /// </summary>
        private bool short_output_options_list;
        private frmCerberus parentForm;
        /// <summary>
        /// Tells whether the parent was polling when this form opened; the close handler reads it
        /// to decide whether to resume polling.
        /// </summary>
        private bool timer_polling_bool = true;

        #region Constructors
        /// <summary>
        /// No device traffic happens here; all reads wait for the Shown event, so the constructor
        /// only stores the parent and the polling flag.
        /// </summary>
        public frmCerberus_limits(frmCerberus parent, bool polling_was_enabled)
        {
            parentForm = parent;
            InitializeComponent();
            timer_polling_bool = polling_was_enabled;
        }
        #endregion

        #region PublicMethods

        /// <summary>
        /// The variant must be set before updateDigitalIOBox runs, because the shortened source
        /// list changes how the device's FOUT1 value maps to a combo box index.
        /// </summary>
        void update()
        {
            if (parentForm.sendGetCommand(DrasaNex.Cerberus_parsefield.PF_BLUETOOTH_NAME))
            {
                string name = parentForm.getParam(Cerberus_parsefield.PF_BLUETOOTH_NAME);
                name = name.Replace("\r", "");
            }

            set_form_for_cerberus_variant();
            updateDigitalIOBox();
            update_limit1();
            update_limit2();
        }

        private void set_form_for_cerberus_variant()
        {
            // Check to see which Cerberus variant we have. A failed get or a reply that is not a
            // whole number keeps the last variant read; the field is static, so every instance of
            // this form shares it.
            int variant;
            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_CERBERUS_VARIANT) &&
                Int32.TryParse(parentForm.getParam(Cerberus_parsefield.PF_CERBERUS_VARIANT), out variant))
            {
                cerberus_variant = (cerberus_Variant_t)variant;
            }
            // The three dual-output variants keep the default layout. A value that matches none of
            // the listed cases leaves the form unchanged.
            switch (cerberus_variant)
            {
                case cerberus_Variant_t.CERBERUS_DUALOUT_NO_MODUBS:
                case cerberus_Variant_t.CERBERUS_DUALOUT_W_MODUBS:
                case cerberus_Variant_t.CERBERUS_SINGLE_BOARD_DUAL_IN:
                    break;
                case cerberus_Variant_t.CERBERUS_SINGLEOUT_NO_MODUBS:
                case cerberus_Variant_t.CERBERUS_SINGLEOUT_W_MODUBS:
                case cerberus_Variant_t.CERBERUS_SINGLE_BOARD_SINGLE_IN:
                    // Hide channel 2 group box
                    Channel2GroupBox.Visible = false;
                    // Re-size form to be smaller than the default
                    try
                    {
                        this.Size = new Size(446, 306);
                        short_output_options_list = true;
                        // Items are removed from the highest index down so that earlier indices do
                        // not shift. Removing 3, 2 and then 1 takes out Direction, Signal 1 + 2
                        // and Signal 2, which leaves Signal 1 at index 0 and Limit at index 1. On
                        // a second pass the list has only two items, so RemoveAt(3) throws and the
                        // catch leaves the list as it is.
                        Fout1ConfigCB.Items.RemoveAt(3);
                        Fout1ConfigCB.Items.RemoveAt(2);
                        Fout1ConfigCB.Items.RemoveAt(1);
                    }
                    catch {}
                    break;
            }
        }

        /// <summary>
        /// All four gets must succeed before any box is set, and the &amp;&amp; stops sending
        /// further gets after the first failure. If any get fails, none of the four boxes changes.
        /// </summary>
        public void updateDigitalIOBox()
        {
            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_FOUT1_CONFIG) &&
                parentForm.sendGetCommand(Cerberus_parsefield.PF_FOUT2_CONFIG) &&
                parentForm.sendGetCommand(Cerberus_parsefield.PF_FOUT1_OUTPUT_MODE) &&
                parentForm.sendGetCommand(Cerberus_parsefield.PF_FOUT2_OUTPUT_MODE))
            {
                int index;
                if (Int32.TryParse(parentForm.getParam(Cerberus_parsefield.PF_FOUT1_CONFIG),
                    out index))
                {
                    // If cerberus is the cerebrus with single board in only, the 
                    // long output source option list is not available.  The option
                    // list is shortened and skipped over the options to the index that
                    // should be selected.
                    if (short_output_options_list && (index == 4))
                    {
                        Fout1ConfigCB.SelectedIndex = 1;
                    }
                    else
                    {
                        Fout1ConfigCB.SelectedIndex = index;
                    }
                }

                if (Int32.TryParse(parentForm.getParam(Cerberus_parsefield.PF_FOUT2_CONFIG),
                    out index))
                {
                    Fout2ConfigCB.SelectedIndex = index;
                }

                if (Int32.TryParse(parentForm.getParam(Cerberus_parsefield.PF_FOUT1_OUTPUT_MODE),
                    out index))
                {
                    OutputMode1CB.SelectedIndex = index;
                }

                if (Int32.TryParse(parentForm.getParam(Cerberus_parsefield.PF_FOUT2_OUTPUT_MODE),
                    out index))
                {
                    OutputMode2CB.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Each field is fetched and applied on its own, so one failed get or bad reply leaves only
        /// that control unchanged. Decimal replies are parsed with the invariant culture, which
        /// means a reply like "12.5" reads the same under any regional settings.
        /// </summary>
        private void update_limit1()
        {
            int index;
            decimal value;
            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_LIM1_SOURCE) &&
                Int32.TryParse(parentForm.getParam(Cerberus_parsefield.PF_LIM1_SOURCE), out index))
            {
                update_limit1_source_graphics(index);
            }

            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_LIM1_VOLUMEBASE) &&
                Int32.TryParse(parentForm.getParam(Cerberus_parsefield.PF_LIM1_VOLUMEBASE), out index))
            {
                Limit1FlowUnitsBox.SelectedIndex = index;
            }

            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_LIM1_TIMEBASE) &&
                Int32.TryParse(parentForm.getParam(Cerberus_parsefield.PF_LIM1_TIMEBASE), out index))
            {
                Limit1timeBaseBox.SelectedIndex = index;
            }

            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_LIM1_THRESHOLD) &&
                decimal.TryParse(parentForm.getParam(Cerberus_parsefield.PF_LIM1_THRESHOLD),
                NumberStyles.Number, CultureInfo.InvariantCulture, out value))
            {
                // The parsed value goes in through Text rather than Value, formatted with three
                // decimals in the current culture; for example, 12.5 becomes "12.500" under en-US.
                Limit1Threshold_f.Text = value.ToString("N3");
            }

            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_LIM1_RATE_PERCENT_BOUND) &&
                decimal.TryParse(parentForm.getParam(Cerberus_parsefield.PF_LIM1_RATE_PERCENT_BOUND),
                NumberStyles.Number, CultureInfo.InvariantCulture, out value))
            {
                Limit1PercentBound_f.Text = value.ToString("N3");
            }
        }

        /// <summary>
        /// Mirrors update_limit1 for the second limit's fields and controls, with the same rule
        /// that each field updates on its own.
        /// </summary>
        private void update_limit2()
        {
            int index;
            decimal value;
            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_LIM2_SOURCE) &&
                Int32.TryParse(parentForm.getParam(Cerberus_parsefield.PF_LIM2_SOURCE), out index))
            {
                update_limit2_source_graphics(index);
            }

            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_LIM2_VOLUMEBASE) &&
                Int32.TryParse(parentForm.getParam(Cerberus_parsefield.PF_LIM2_VOLUMEBASE), out index))
            {
                Limit2FlowUnitsBox.SelectedIndex = index;
            }

            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_LIM2_TIMEBASE) &&
                Int32.TryParse(parentForm.getParam(Cerberus_parsefield.PF_LIM2_TIMEBASE), out index))
            {
                Limit2timeBaseBox.SelectedIndex = index;
            }

            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_LIM2_THRESHOLD) &&
                decimal.TryParse(parentForm.getParam(Cerberus_parsefield.PF_LIM2_THRESHOLD),
                NumberStyles.Number, CultureInfo.InvariantCulture, out value))
            {
                Limit2Threshold_f.Text = value.ToString("N3");
            }

            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_LIM2_RATE_PERCENT_BOUND) &&
                decimal.TryParse(parentForm.getParam(Cerberus_parsefield.PF_LIM2_RATE_PERCENT_BOUND),
                NumberStyles.Number, CultureInfo.InvariantCulture, out value))
            {
                Limit2PercentBound_f.Text = value.ToString("N3");
            }
        }

        /// <summary>
        /// Setting SelectedIndex to a new value raises Limit1SourceBox_SelectedIndexChanged, which
        /// calls this method again with the same index. That second call sets an unchanged index,
        /// raises no event, and so ends the chain. Rate (0) shows the time base, "Per" and percent
        /// bound controls, and sources 1 to 3 hide them. Any other index, such as -1, leaves their
        /// visibility and label as they were.
        /// </summary>
        private void update_limit1_source_graphics(int index)
        {
            Limit1SourceBox.SelectedIndex = index;
            switch (index)
            {
                case 0: // Rate
                    flowUnits1Txt.Text = "Rate Units";
                    Limit1timeBaseBox.Visible = true;
                    per1_text.Visible = true;
                    pctBound1_txt.Visible = true;
                    Limit1PercentBound_f.Visible = true;
                    break;
                case 1: // Total
                case 2: // Grand Total
                case 3: // Cycle Output
                    flowUnits1Txt.Text = "Volume Units";
                    Limit1timeBaseBox.Visible = false;
                    per1_text.Visible = false;
                    pctBound1_txt.Visible = false;
                    Limit1PercentBound_f.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Same logic as update_limit1_source_graphics, applied to the limit 2 controls.
        /// </summary>
        private void update_limit2_source_graphics(int index)
        {
            Limit2SourceBox.SelectedIndex = index;
            switch (index)
            {
                case 0: // Rate
                    flowUnits2Txt.Text = "Rate Units";
                    Limit2timeBaseBox.Visible = true;
                    per2_text.Visible = true;
                    pctBound2_txt.Visible = true;
                    Limit2PercentBound_f.Visible = true;
                    break;
                case 1: // Total
                case 2: // Grand Total
                case 3: // Cycle Output
                    flowUnits2Txt.Text = "Volume Units";
                    Limit2timeBaseBox.Visible = false;
                    per2_text.Visible = false;
                    pctBound2_txt.Visible = false;
                    Limit2PercentBound_f.Visible = false;
                    break;
            }
        }
        #endregion

        #region EventHandlers

        /// <summary>
        /// All device reads start here, after the form is on screen, rather than in the
        /// constructor.
        /// </summary>
        private void frmCerberus_limits_Shown(object sender, EventArgs e)
        {
            update();
        }

        /// <summary>
        /// Both set buttons are disabled so that neither can start another send while this one
        /// runs. The whole sequence, including both sleeps, runs on the UI thread, so the form does
        /// not respond for at least a second.
        /// </summary>
        private void Output1Setbtn_Click(object sender, EventArgs e)
        {
            Output1Setbtn.Enabled = false;
            Output2Setbtn.Enabled = false;
            Output1Setbtn.Text = "Status: Updating...";

            // This reverses the mapping in updateDigitalIOBox: with the short list, index 1
            // (Limit) is sent as 4.
            if (short_output_options_list && (Fout1ConfigCB.SelectedIndex == 1))
            {
                parentForm.sendSetCommand(Cerberus_parsefield.PF_FOUT1_CONFIG, 4);
            }
            else
            {
                parentForm.sendSetCommand(Cerberus_parsefield.PF_FOUT1_CONFIG,
                    Fout1ConfigCB.SelectedIndex);
            }
            parentForm.sendSetCommand(Cerberus_parsefield.PF_FOUT1_OUTPUT_MODE,
                OutputMode1CB.SelectedIndex);

            parentForm.sendSetCommand(Cerberus_parsefield.PF_LIM1_THRESHOLD,
                Limit1Threshold_f.Value);

            decimal value = Limit1SourceBox.SelectedIndex;
            parentForm.sendSetCommand(Cerberus_parsefield.PF_LIM1_SOURCE, value);
            // The time base and percent bound are sent only for the Rate source (0). For the other
            // sources the device keeps whatever values it already had.
            if (value == 0)
            {
                value = Limit1timeBaseBox.SelectedIndex;
                parentForm.sendSetCommand(Cerberus_parsefield.PF_LIM1_TIMEBASE, value);

                parentForm.sendSetCommand(Cerberus_parsefield.PF_LIM1_RATE_PERCENT_BOUND,
                    Limit1PercentBound_f.Value);
            }

            value = Limit1FlowUnitsBox.SelectedIndex;
            parentForm.sendSetCommand(Cerberus_parsefield.PF_LIM1_VOLUMEBASE, value);

            // Waits 500 ms before reading back. The verify step reads only the limit 1 fields, so
            // the output source and mode boxes keep the values the user picked.
            Thread.Sleep(500);
            Output1Setbtn.Text = "Status: Verifying...";
            update_limit1();

            Thread.Sleep(500);
            Output1Setbtn.Text = "Set Output 1";
            Output1Setbtn.Enabled = true;
            Output2Setbtn.Enabled = true;
        }

        /// <summary>
        /// No short-list translation is done here, because single-output variants hide the whole
        /// channel 2 group.
        /// </summary>
        private void Output2Setbtn_Click(object sender, EventArgs e)
        {
            Output2Setbtn.Enabled = false;
            Output1Setbtn.Enabled = false;
            Output2Setbtn.Text = "Status: Updating...";
            parentForm.sendSetCommand(Cerberus_parsefield.PF_FOUT2_CONFIG,
                Fout2ConfigCB.SelectedIndex);
            parentForm.sendSetCommand(Cerberus_parsefield.PF_FOUT2_OUTPUT_MODE,
                OutputMode2CB.SelectedIndex);

            parentForm.sendSetCommand(Cerberus_parsefield.PF_LIM2_THRESHOLD,
                Limit2Threshold_f.Value);

            decimal value = Limit2SourceBox.SelectedIndex;
            parentForm.sendSetCommand(Cerberus_parsefield.PF_LIM2_SOURCE, value);
            // As with limit 1, the time base and percent bound are sent only when the source is
            // Rate.
            if (value == 0)
            {
                value = Limit2timeBaseBox.SelectedIndex;
                parentForm.sendSetCommand(Cerberus_parsefield.PF_LIM2_TIMEBASE, value);

                parentForm.sendSetCommand(Cerberus_parsefield.PF_LIM2_RATE_PERCENT_BOUND,
                    Limit2PercentBound_f.Value);
            }

            value = Limit2FlowUnitsBox.SelectedIndex;
            parentForm.sendSetCommand(Cerberus_parsefield.PF_LIM2_VOLUMEBASE, value);

            Thread.Sleep(500);
            Output2Setbtn.Text = "Status: Verifying...";
            update_limit2();

            Thread.Sleep(500);
            Output2Setbtn.Text = "Set Output 2";
            Output2Setbtn.Enabled = true;
            Output1Setbtn.Enabled = true;
        }

        /// <summary>
        /// A user change of source updates which controls are visible at once, before anything is
        /// sent to the device.
        /// </summary>
        private void Limit1SourceBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            update_limit1_source_graphics(Limit1SourceBox.SelectedIndex);
        }

        private void Limit2SourceBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            update_limit2_source_graphics(Limit2SourceBox.SelectedIndex);
        }
        #endregion

        /// <summary>
        /// Runs in this order: unlock the parent's buttons, resume polling only if it was on when
        /// this form opened, remove this form from the parent's FormList, then refresh the parent.
        /// IndexOf returns -1 when the form is not in the list, and in that case nothing is
        /// removed.
        /// </summary>
        private void frmCerberus_limits_FormClosed(object sender, FormClosedEventArgs e)
        {
            parentForm.unlockButtons();
            if (timer_polling_bool)
            {
                parentForm.resume_polling();
            }
            // If this Form was in the refrence count list, remove the
            // entery.
            int form_index = parentForm.FormList.IndexOf(this);
            if (form_index >= 0)
                parentForm.FormList.RemoveAt(form_index);

            parentForm.refreshForm();
        }

        private void Fout1ConfigCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            int limit_entry_index;
            // The Limit entry's index depends on the list length. For example, with the short
            // list, picking Limit (1) enables the limit group, while Signal 1 (0) or no selection
            // (-1) disables it.
            if (short_output_options_list)
            {
                limit_entry_index = 1;
            }
            else
            {
                limit_entry_index = 4;
            }
            // Four is the index of the limit setting in the combo box.
            if (Fout1ConfigCB.SelectedIndex == limit_entry_index)
            {
                Limit1GroupBox.Enabled = true;
            }
            else
            {
                Limit1GroupBox.Enabled = false;
            }
        }

        /// <summary>
        /// Same enable rule as Fout1ConfigCB_SelectedIndexChanged, applied to the channel 2 source
        /// box and limit group.
        /// </summary>
        private void Fout2ConfigCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            int limit_entry_index;
            if (short_output_options_list)
            {
                limit_entry_index = 1;
            }
            else
            {
                limit_entry_index = 4;
            }
            // Four is the index of the limit setting in the combo box.
            if (Fout2ConfigCB.SelectedIndex == limit_entry_index)
            {
                Limit2GroupBox.Enabled = true;
            }
            else
            {
                Limit2GroupBox.Enabled = false;
            }
        }
    }
}
