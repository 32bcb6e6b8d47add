/*
 * Reads the analog output mode and its scaling values from the device through the parent form, and
 * writes them back. The constructor ties an AnalogOutputLogic to the combo box and the four
 * inputs, then rebuilds the combo box list from the parent's system configuration. Once the form
 * is shown, getAnalogOutput reads the mode, selects it, lays out the inputs and fills them; every
 * later change of selection repeats the layout and the read. Set writes the values for the chosen
 * type and then the mode. Closing the form unlocks the parent's buttons and removes the form from
 * the parent's FormList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;

namespace DrasaNex
{
    public partial class frmAnalogOut : Form
    {

        /// <summary>
        /// Owner that runs every get and set command; getData is read at the index of the address
        /// just requested, so each read must follow a successful sendGetCommand for that address.
        /// </summary>
        private frmMX9000 parentForm;
        /// <summary>
        /// List used when config[0] is below 2: four channel-A entries, with no channel B and no
        /// Disabled entry.
        /// </summary>
        private string[] singlechannel = { "Fixed Output", "Rate A", "Total A", "Grand Total A" };
        /// <summary>
        /// List used when config[0] is 2 or more; entry positions match the enum ordinals 0–6, and
        /// the eighth entry, Disabled, sits at index 7.
        /// </summary>
        private string[] dualchannel = { "Fixed Output", "Rate A","Total A", "Grand Total A", 
                                           "Rate B","Total B", "Grand Total B"
                                           ,"Disabled" };
        private AnalogOutputLogic analogOutputLogic;

        private int modelNumberInt;
        private int optionBoardNumberInt;
        private int analogActiveInt;

        public frmAnalogOut(SerialPort serialPort, frmMX9000 parent)
        {
            parentForm = parent;
            InitializeComponent();

            // Built after InitializeComponent so the controls exist; its constructor runs
            // updateView while the designer list is in place and nothing is selected, so all
            // inputs start hidden.
            analogOutputLogic = new AnalogOutputLogic(outputTypeSelector,input1, input2, input3, input4, input1Label,
                                                        input2Label, input3Label, input4Label);

            // The list is replaced only when the parent returns exactly three values; otherwise
            // the designer's eight entries stay. A config[0] of 2 or more picks the dual-channel
            // list; a value of 1, for example, gives only the four channel-A entries.
            int[] config = parentForm.getSystemConfig();
            if (config != null && config.Length == 3)
            {
                modelNumberInt = config[0];
                optionBoardNumberInt = config[1];
                analogActiveInt = config[2];

                outputTypeSelector.Items.Clear();

                if (modelNumberInt >= 2)
                {
                    outputTypeSelector.Items.AddRange(dualchannel);
                }
                else
                {
                    outputTypeSelector.Items.AddRange(singlechannel);
                }

            }

        }

        private void outputTypeSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // updateView sets every input to 0, so it must run before the read that fills them
            // again. The index is cast straight to the enum, so -1, or 7 for Disabled, matches no
            // case in getAnalogOutputValues and nothing is read.
            analogOutputLogic.updateView();
            getAnalogOutputValues((AnalogOutputLogic.AnalogOutputType) outputTypeSelector.SelectedIndex);
        }

        private void setButton_Click(object sender, EventArgs e)
        {
            // The form stays open when setAnalogOutput returns false.
            bool setValue = setAnalogOutput();

            if (setValue)
            {
                this.Close();
            }
        }

        /// <summary>
        /// If the get command fails or the reply is not a valid index, type stays AnalogDisable:
        /// the current selection is laid out again and no values are read.
        /// </summary>
        private void getAnalogOutput()
        {
            int analogOutput;
            AnalogOutputLogic.AnalogOutputType type = AnalogOutputLogic.AnalogOutputType.AnalogDisable;
            if (parentForm.sendGetCommand(MX9000GetAddress.AnalogOutPutMode))
            {
                if (Int32.TryParse( parentForm.getData[(int)MX9000GetAddress.AnalogOutPutMode], out analogOutput) &&
                    analogOutput >= 0 && analogOutput < outputTypeSelector.Items.Count)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, which already reads the
                    // values once; the calls below repeat that read. A reply outside the list
                    // built for the model is treated like a failed read.
                    outputTypeSelector.SelectedIndex = analogOutput;
                    // In the dual list, index 7 casts to AnalogRatioAB, which has no case in
                    // getAnalogOutputValues, so no values are read for it.
                    type = (AnalogOutputLogic.AnalogOutputType) analogOutput;
                }
            }

            analogOutputLogic.updateView();
            getAnalogOutputValues(type);
        }

        /// <summary>
        /// Each block requests one address and puts the value into the matching input only if the
        /// command succeeds and its reply parses. A failed get or parse leaves that input at the 0
        /// set by resetView. NumberStyles.Number with the invariant culture takes '.' as the
        /// decimal point and ',' as the group separator, so "1,234.50" becomes 1234.50.
        /// </summary>
        private void getAnalogOutputValues( AnalogOutputLogic.AnalogOutputType type)
        {
            decimal analogValue;

            // Types with no case here, such as AnalogDisable or a cast index of 7, fall through
            // without any read.
            switch (type)
            {
                case AnalogOutputLogic.AnalogOutputType.AnalogFixed:
                    {
                        if( parentForm.sendGetCommand( MX9000GetAddress.FixedMaOutput ))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.FixedMaOutput], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                // Assigning Value throws ArgumentOutOfRangeException when the
                                // parsed number lies outside the control's range: the default
                                // minimum of 0 up to the designer's maximum of 1,000,000.
                                input1.Value = analogValue;
                            }
                        }
                        break;
                    }
                case AnalogOutputLogic.AnalogOutputType.AnalogRateA:
                    {
                        // Rate types fill all four inputs in the order max rate, min rate, max mA,
                        // min mA, matching the Rate A label row.
                        if (parentForm.sendGetCommand( MX9000GetAddress.MaxFlowRate ))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MaxFlowRate], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input1.Value = analogValue;
                            }
                        }
                        if (parentForm.sendGetCommand( MX9000GetAddress.MinFlowRate))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MinFlowRate], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                 input2.Value = analogValue;
                            }
                        }
                        if (parentForm.sendGetCommand( MX9000GetAddress.MaxFlowrateMaOutput))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MaxFlowrateMaOutput], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input3.Value = analogValue;
                            }
                        }
                        if (parentForm.sendGetCommand(MX9000GetAddress.MinFlowrateMaOutput))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MinFlowrateMaOutput], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input4.Value = analogValue;
                            }
                        }

                        break;
                    }
                case AnalogOutputLogic.AnalogOutputType.AnalogTotalA:
                    {
                        // Total types use only the first three inputs; input4 stays hidden and at
                        // 0.
                        if (parentForm.sendGetCommand(MX9000GetAddress.TotalMilliAmps))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.TotalMilliAmps], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input1.Value = analogValue;
                            }
                        }
                        if (parentForm.sendGetCommand(MX9000GetAddress.MaxTotal_AnalogTotal))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MaxTotal_AnalogTotal], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input2.Value = analogValue;
                            }
                        }
                        if (parentForm.sendGetCommand(MX9000GetAddress.MaxTotalMa_AnalogTotal))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MaxTotalMa_AnalogTotal], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input3.Value = analogValue;
                            }
                        }

                        break;
                    }
                case AnalogOutputLogic.AnalogOutputType.AnalogGrandTotalA:
                    {
                        if (parentForm.sendGetCommand(MX9000GetAddress.GrandTotalMilliAmps))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.GrandTotalMilliAmps], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue	))
                            {
                                input1.Value = analogValue;
                            }
                        }
                        if (parentForm.sendGetCommand(MX9000GetAddress.MaxTotal_AnalogGrandTotal))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MaxTotal_AnalogGrandTotal], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue	))
                            {
                                input2.Value = analogValue;
                            }
                        }
                        if (parentForm.sendGetCommand(MX9000GetAddress.MaxTotalMa_AnalogGrandTotal))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MaxTotalMa_AnalogGrandTotal], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input3.Value = analogValue;
                            }
                        }

                        break;
                    }
                case AnalogOutputLogic.AnalogOutputType.AnalogRateB:
                    {
                        // Channel B reads the addresses ending in 2 into the same inputs that
                        // channel A uses.
                        if (parentForm.sendGetCommand(MX9000GetAddress.MaxFlowRate2))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MaxFlowRate2], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input1.Value = analogValue;
                            }
                        }
                        if (parentForm.sendGetCommand(MX9000GetAddress.MinFlowRate2))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MinFlowRate2], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input2.Value = analogValue;
                            }
                        }
                        if (parentForm.sendGetCommand(MX9000GetAddress.MaxFlowrateMaOutput2))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MaxFlowrateMaOutput2], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input3.Value = analogValue;
                            }
                        }
                        if (parentForm.sendGetCommand(MX9000GetAddress.MinFlowrateMaOutput2))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MinFlowrateMaOutput2], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input4.Value = analogValue;
                            }
                        }

                        break;
                    }
                case AnalogOutputLogic.AnalogOutputType.AnalogTotalB:
                    {
                        if (parentForm.sendGetCommand(MX9000GetAddress.TotalMilliAmps2))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.TotalMilliAmps2], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input1.Value = analogValue;
                            }
                        }
                        if (parentForm.sendGetCommand(MX9000GetAddress.MaxTotal_AnalogTotal2))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MaxTotal_AnalogTotal2], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input2.Value = analogValue;
                            }
                        }
                        if (parentForm.sendGetCommand(MX9000GetAddress.MaxTotalMa_AnalogTotal2))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MaxTotalMa_AnalogTotal2], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input3.Value = analogValue;
                            }
                        }

                        break;
                    }
                case AnalogOutputLogic.AnalogOutputType.AnalogGrandTotalB:
                    {
                        if (parentForm.sendGetCommand(MX9000GetAddress.GrandTotalMilliAmps2))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.GrandTotalMilliAmps2], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input1.Value = analogValue;
                            }
                        }
                        if (parentForm.sendGetCommand(MX9000GetAddress.MaxTotal_AnalogGrandTotal2))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MaxTotal_AnalogGrandTotal2], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input2.Value = analogValue;
                            }
                        }
                        if (parentForm.sendGetCommand(MX9000GetAddress.MaxTotalMa_AnalogGrandTotal2))
                        {
                            if (Decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.MaxTotalMa_AnalogGrandTotal2], NumberStyles.Number, CultureInfo.InvariantCulture, out analogValue))
                            {
                                input3.Value = analogValue;
                            }
                        }

                        break;
                    }

            }

        }

        /// <summary>
        /// The type comes from getAnalogOutputType rather than from a cast of SelectedIndex, so the
        /// Disabled entry at index 7 and an empty selection both become AnalogDisable here.
        /// </summary>
        private Boolean setAnalogOutput()
        {
            Boolean retVal = false;

            AnalogOutputLogic.AnalogOutputType type = analogOutputLogic.getAnalogOutputType();

            retVal = setAnalogOutputType(type);

            return retVal;
        }

        /// <summary>
        /// Returns false only for a type with no case here; AnalogDisable has no values and returns
        /// true. The mode is written below either way. The set commands' own results are not
        /// checked.
        /// </summary>
        private bool setAnalogOutputType( AnalogOutputLogic.AnalogOutputType type )
        {
            bool retVal = false;

             // Each case sends only the inputs its label row shows; Total A, for example, sends
             // input1 to input3 and never the hidden input4.
             switch(type)
            {

                 case AnalogOutputLogic.AnalogOutputType.AnalogFixed:
                    {
                        retVal = true;
                        parentForm.sendSetCommand(MX9000SetAddress.FixedMaOutput, input1.Value); 
                        break;
                    }
               case AnalogOutputLogic.AnalogOutputType.AnalogRateA:
                    {
                        retVal = true;
                        // Rate values go out in the order min mA, min rate, max mA, then max rate;
                        // the channel-B case below uses the same order.
                        parentForm.sendSetCommand(MX9000SetAddress.MinFlowrateMaOutput, input4.Value);
                        parentForm.sendSetCommand(MX9000SetAddress.MinFlowRate,input2.Value);
                        parentForm.sendSetCommand(MX9000SetAddress.MaxFlowrateMaOutput,input3.Value);
                        parentForm.sendSetCommand(MX9000SetAddress.MaxFlowRate,input1.Value);
                        break;
                    }
                 case AnalogOutputLogic.AnalogOutputType.AnalogTotalA:
                    {
                        retVal = true;
                        parentForm.sendSetCommand(MX9000SetAddress.TotalMilliAmps, input1.Value);
                        parentForm.sendSetCommand(MX9000SetAddress.MaxTotal_AnalogTotal,input2.Value);
                        parentForm.sendSetCommand(MX9000SetAddress.MaxTotalMa_AnalogTotal,input3.Value);
                        break;
                    }
                 case AnalogOutputLogic.AnalogOutputType.AnalogGrandTotalA:
                    {
                        retVal = true;
                        parentForm.sendSetCommand(MX9000SetAddress.GrandTotalMilliAmps, input1.Value);
                        parentForm.sendSetCommand(MX9000SetAddress.MaxTotal_AnalogGrandTotal,input2.Value);
                        parentForm.sendSetCommand(MX9000SetAddress.MaxTotalMa_AnalogGrandTotal,input3.Value);
                        break;
                    }
                 case AnalogOutputLogic.AnalogOutputType.AnalogRateB:
                    {
                        retVal = true;
                        parentForm.sendSetCommand(MX9000SetAddress.MinFlowrateMaOutput2,input4.Value);
                        parentForm.sendSetCommand(MX9000SetAddress.MinFlowRate2,input2.Value);
                        parentForm.sendSetCommand(MX9000SetAddress.MaxFlowrateMaOutput2,input3.Value);
                        parentForm.sendSetCommand(MX9000SetAddress.MaxFlowRate2,input1.Value);
                        break;
                    }
                 case AnalogOutputLogic.AnalogOutputType.AnalogTotalB:
                    {
                        retVal = true;
                        parentForm.sendSetCommand(MX9000SetAddress.TotalMilliAmps2, input1.Value);
                        parentForm.sendSetCommand(MX9000SetAddress.MaxTotal_AnalogTotal2,input2.Value);
                        parentForm.sendSetCommand(MX9000SetAddress.MaxTotalMa_AnalogTotal2,input3.Value);
                        break;
                    }
                 case AnalogOutputLogic.AnalogOutputType.AnalogGrandTotalB:
                    {
                        retVal = true;
                        parentForm.sendSetCommand(MX9000SetAddress.GrandTotalMilliAmps2, input1.Value);
                        parentForm.sendSetCommand(MX9000SetAddress.MaxTotal_AnalogGrandTotal2,input2.Value);
                        parentForm.sendSetCommand(MX9000SetAddress.MaxTotalMa_AnalogGrandTotal2,input3.Value);
                        break;
                    }
                 case AnalogOutputLogic.AnalogOutputType.AnalogDisable:
                    {
                        retVal = true;
                        break;
                    }

            }
            
            // Sent after the values for the type, with the enum ordinal as the value: Fixed sends
            // 0, Rate B sends 4 and AnalogDisable sends 10.
            parentForm.sendSetCommand(MX9000SetAddress.AnalogOutPutMode, (int) type);

            return retVal;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which does the parent clean-up for Set and Cancel alike.
            this.Close();
        }


        /// <summary>
        /// Runs on every close, whether by Set, Cancel or the window frame. The form must be in
        /// FormList: otherwise IndexOf returns -1 and RemoveAt(-1) throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void frmAnalogOut_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.unlockButtons();
            parentForm.updateAnalogType();
            int i = parentForm.FormList.IndexOf(this);
            parentForm.FormList.RemoveAt(i);

        }

        private void frmAnalogOut_Shown(object sender, EventArgs e)
        {
            // Reading here rather than in the constructor lets the window appear before the device
            // commands run.
            getAnalogOutput();
        }
    }
}
