/*
 * Edits a linearization table stored on a device, sending every read and write through the parent
 * form's get and set commands. The constructor reads the table's enabled state. When the form is
 * shown, updateTable fetches the table into lin_table and fills the list view, and the edit fields
 * show row 0. Each edit writes one row to the device and then reloads the whole table. Saving or
 * closing runs verifyAndSaveTable, and closing is cancelled if the table fails its checks.
 * getTableValue and the edit handlers all read the lin_table cache, so updateTable must run before
 * any of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;

namespace DrasaNex
{
    public class frmLinearization:Form
    {
        /// <summary>
        /// Owner form used for every device command, for unlocking its buttons and for the
        /// open-form list this form removes itself from.
        /// </summary>
        frmMX9000 parentForm;
        /// <summary>
        /// Rows of [frequency, kFactor] strings as the device returned them; row i is device table
        /// index i + 1.
        /// </summary>
        string[,] lin_table;

        #region Designer

        private IContainer components;
        private Label label1;
        private NumericUpDown selectedIndex;
        private Label label2;
        private Label label3;
        private Button setTableEntry;
        private NumericUpDown kFactor;
        private GroupBox gbEditTableValues;
        private CheckBox enableLinTable;
        private Label label4;
        private NumericUpDown frequency;
        private ListView displayValues;
        private ColumnHeader index;
        private ColumnHeader kfactorvalue;
        private ColumnHeader frequencyvalue;
        private Button clearTable;
        private Button clearAfterIndex;
        private Button verifySaveTable;

        #endregion

        #region outside functions

        public frmLinearization(SerialPort serialPort, frmMX9000 parent)
        {
            parentForm = parent;

            // updateCheckbox touches enableLinTable, so it has to run after the controls exist.
            InitializeComponent();
            updateCheckbox();
        }

        /// <summary>
        /// Checks the device to see if the linearization table is enabled or not.
        /// </summary>
        public void updateCheckbox()
        {
            // Stays false unless the device answers with exactly 0 or 1; a failed command, a
            // non-numeric reply or any other integer leaves it false.
            bool stateRead = false;
            if (parentForm.sendGetCommand(MX9000GetAddress.LinearizerActive))
            {
                string resp = parentForm.getData[(int)MX9000GetAddress.LinearizerActive];

                int respInt;
                if (int.TryParse(resp, out respInt))
                {
                    if (respInt == 1)
                    {
                        enableLinTable.Checked = true;
                        stateRead = true;
                    }
                    else if(respInt == 0)
                    {
                        enableLinTable.Checked = false;
                        stateRead = true;
                    }
                }
            }

            // Called directly because assigning Checked its current value raises no
            // CheckedChanged. This way the form layout and the device state are always set, even
            // when the box does not change. A state that could not be read is not written back:
            // the form is only laid out as disabled.
            if (stateRead)
            {
                enableLinTable_CheckedChanged(this, new EventArgs());
            }
            else
            {
                disableForm();
            }
        }

        /// <summary>
        /// Gets the table of values from the device.
        /// The table is a list of frequencies and their corresponding k-factors.
        /// If any command fails, a default single-row table is returned.
        /// </summary>
        /// <returns> Linearization table with 2 columns.
        /// Returned as an array of strings.
        /// Column 0 is the frequency and Column 1 is the k-factor.</returns>
        public string[,] getTable()
        {
            // Fallback returned unchanged when the command fails or the reply is malformed.
            string[,] table = new string[,] { { "1", "1" } };

            // get USB FILE TABLE
            if (parentForm.sendGetCommand(MX9000GetAddress.USBkFactor))
            {
                string resp = parentForm.getData[(int)MX9000GetAddress.USBkFactor];
                // The reply must contain exactly one colon, followed by alternating frequency and
                // kFactor values; for example "A:10,51,20,52" becomes rows {10,51} and {20,52}.
                string[] respSplit = resp.Split(new char[] { ':' });

                if (respSplit.Length == 2)
                {
                    respSplit = respSplit[1].Split(new char[] { ',' });
                    // An odd count keeps the fallback; so does an empty list such as "A:", because
                    // splitting an empty string yields one element.
                    if (respSplit.Length % 2 == 0)
                    {
                        table = new string[respSplit.Length / 2, 2];

                        int tableIndex = 0;
                        for (int i = 0; i < respSplit.Length; i += 2)
                        {
                            table[tableIndex, 0] = respSplit[i];
                            table[tableIndex, 1] = respSplit[i + 1];
                            tableIndex++;
                        }
                    }
                }
            }

            return table;
        }

        /// <summary>
        /// Gets table entry.
        /// </summary>
        /// <param name="entry">Where in the table the data is</param>
        /// <param name="index">0 for frequency, 1 for k-factor</param>
        /// <returns>decimal version of the returned value from the device, or 0 if not valid</returns>
        public decimal getTableValue(int entry, int index)
        {
            decimal value = 0;
            // An entry or index past the table bounds returns 0 with no message, so callers see
            // "no row" and "zero value" the same way.
            if (entry < lin_table.GetLength(0) && index < lin_table.GetLength(1))
            {
                // InvariantCulture makes "1.5" parse the same on any locale. A failed parse shows
                // the message and returns 0, because TryParse sets the out value to 0.
                if (decimal.TryParse(lin_table[entry, index], NumberStyles.Number, CultureInfo.InvariantCulture, out value) == false)
                {
                    MessageBox.Show("Unexpected value in field.\nIf this message continues, something went really wrong.", "Error");
                }
            }

            return value;
        }

        /// <summary>
        /// Simple function to retrieve and update the display table with the device's current values.
        /// </summary>
        public void updateTable()
        {
            lin_table = getTable();
            displayTable(lin_table);

            // Resets the widths to the designer values after every refresh.
            displayValues.Columns[0].Width = 38;
            displayValues.Columns[1].Width = 87;
            displayValues.Columns[2].Width = 87;
        }

        /// <summary>
        /// Adds the contents of a table with 2 columns into the GUI.
        /// </summary>
        public void displayTable(string[,] table)
        {
            displayValues.Items.Clear();
            for (int i = 0; i < table.GetLength(0); i++)
            {
                // The list view column order is index, kFactor, frequency, while the array stores
                // frequency in column 0; the shown index is 1-based.
                displayValues.Items.Add((i+1).ToString()).SubItems.Add(new ListViewItem.ListViewSubItem());
                displayValues.Items[i].SubItems[1].Text = table[i, 1];
                displayValues.Items[i].SubItems.Add(table[i, 0]);
            }
        }

        /// <summary>
        /// Populates the user input fields with the table values
        /// </summary>
        /// <param name="index">Index to be displayed.</param>
        public void updateFields(int index)
        {
            // selectedIndex is 1-based. Changing it also raises selectedIndex_ValueChanged, which
            // loads the same two fields.
            selectedIndex.Value = index + 1;
            kFactor.Value = getTableValue(index, 1);
            frequency.Value = getTableValue(index, 0);

            kFactor.Focus();
        }

        /// <summary>
        /// Disables form components while the table is disabled.
        /// </summary>
        public void disableForm()
        {
            displayValues.Enabled = false;
            clearTable.Enabled = false;
            gbEditTableValues.Enabled = false;
        }
        
        /// <summary>
        /// Enables form components while the table is enabled.
        /// </summary>
        public void enableForm()
        {
            displayValues.Enabled = true;
            clearTable.Enabled = true;
            gbEditTableValues.Enabled = true;
        }

        /// <summary>
        /// Ensures that the values in the table are only valid
        /// chooses and index to clear the rest of the table afterwards
        /// </summary>
        /// <returns>True if the table is valid, False otherwise.</returns>
        public bool verifyAndSaveTable()
        {
            // Frequencies must not decrease. A row with zero frequency is skipped in that check,
            // but it becomes the new "last", so rows 10, 0, 5 pass. A table where every row is
            // zero is rejected.
            bool valid = true;
            bool empty = true;
            int firstEmptyIndex = 0;
            decimal last = getTableValue(0, 0);

            for (int i = 0; i < lin_table.GetLength(0); i++)
            {
                if (last > getTableValue(i, 0) && getTableValue(i, 0) != 0)
                {
                    valid = false;
                }

                if (getTableValue(i, 0) != 0 || getTableValue(i, 1) != 0)
                {
                    empty = false;
                    // Ends as the 0-based position of the last row with any nonzero value; for
                    // rows 10/51, 20/52, 0/0 it is 1.
                    firstEmptyIndex = i;
                }
                last = getTableValue(i, 0);
            }

            if (empty)
            {
                valid = false;
            }

            if (valid)
            {
                // goto the last point in the table, and tell the device to clear the rest of the table
                parentForm.sendSetCommand(MX9000SetAddress.USBTableIndex, firstEmptyIndex + 1);
                parentForm.sendSetCommand(MX9000SetAddress.USBTableSize, firstEmptyIndex);
                parentForm.sendSetCommand(MX9000SetAddress.USBClearTableAfterIndex, 0);
            }

            return valid;
        }
        #endregion

        #region event handlers

        /// <summary>
        /// Saves the table and unlocks the parent form when closing; cancels closing if the table is invalid.
        /// </summary>
        private void frmMX9000_Linearzation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On success the parent's buttons are unlocked and this form leaves the parent's list.
            // On failure the close is cancelled, so the form stays open until the table passes.
            if (verifyAndSaveTable())
            {
                parentForm.unlockButtons();
                int myIndex = parentForm.FormList.IndexOf(this);
                parentForm.FormList.RemoveAt(myIndex);
            }
            else
            {
                e.Cancel = true;
                MessageBox.Show("Please make sure the frequency is in order, and the table has data in it.", "Invalid Table");
            }
        }

        private void displayValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching rows raises a deselect event with no selection; only the single-selection
            // event loads fields.
            if (displayValues.SelectedIndices.Count == 1)
            {
                updateFields(displayValues.SelectedIndices[0]);
            }
        }

        private void frmLinearization_Shown(object sender, EventArgs e)
        {
            // The table must be loaded before updateFields reads lin_table.
            updateTable();
            updateFields(0);
        }

        private void enableLinTable_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the device state on every call, including the direct calls from
            // updateCheckbox and clearTable.
            if (enableLinTable.Checked)
            {
                enableForm();
                parentForm.sendSetCommand(MX9000SetAddress.LinearizerActive, 1);
            }
            else
            {
                disableForm();
                parentForm.sendSetCommand(MX9000SetAddress.LinearizerActive, 0);
            }
        }

        private void setTableEntry_Click(object sender, EventArgs e)
        {
            // before validate that the point won't cause the table to go out of order;
            decimal prevFreq;
            // The neighbours are the 0-based rows Value-2 and Value. Rows beyond the table read as
            // 0, and 0 means "no neighbour", so it always passes. Example: with rows 10, 20, 30,
            // setting index 2 to 25 is accepted and setting it to 35 is rejected, since next is
            // 30.
            if (selectedIndex.Value == 1)
            {
                prevFreq = 0;
            }
            else
            {
                prevFreq = getTableValue((int)selectedIndex.Value - 2, 0);
            }

            decimal nextFreq;
            if (selectedIndex.Value == lin_table.GetLength(0))
            {
                nextFreq = 0;
            }
            else
            {
                nextFreq = getTableValue((int)selectedIndex.Value, 0);
            }

            if ((prevFreq <= frequency.Value) || (prevFreq == 0))
            {
                if ((nextFreq >= frequency.Value) || (nextFreq == 0))
                {
                    // send set index to given index
                    if(parentForm.sendSetCommand(MX9000SetAddress.USBTableIndex, selectedIndex.Value))
                    {
                        if(parentForm.sendSetCommand(MX9000SetAddress.USBkFactor, kFactor.Value))
                        {
                            if (parentForm.sendSetCommand(MX9000SetAddress.USBFrequency, frequency.Value))
                            {
                                updateTable();
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Cannot place a frequency value out-of-order in the table", "Invalid table entry");
                }
            }
            else
            {
                MessageBox.Show("Cannot place a frequency value out-of-order in the table", "Invalid table entry");
            }
        }

        private void selectedIndex_ValueChanged(object sender, EventArgs e)
        {
            // Converts the 1-based index to a row; indices past the table (up to 40) load 0 into
            // both fields.
            int index = (int)selectedIndex.Value;

            kFactor.Value = getTableValue(index-1, 1);
            frequency.Value = getTableValue(index-1, 0);
        }

        /// <summary>
        /// Clears part of the table after the indicated index. No danger of knocking the 
        /// table out of order.
        /// </summary>
        private void clearAfterIndex_Click(object sender, EventArgs e)
        {
            // The clear is sent only if the device accepted the index; the reload shows the
            // shortened table.
            if (parentForm.sendSetCommand(MX9000SetAddress.USBTableIndex, selectedIndex.Value))
            {
                parentForm.sendSetCommand(MX9000SetAddress.USBClearTableAfterIndex, 0);
                updateTable();
            }
        }

        /// <summary>
        /// Clears all of the table values by clearing the table after 0,
        /// then resetting index 1 and 2 to their defaults.
        /// </summary>
        private void clearTable_Click(object sender, EventArgs e)
        {
            DialogResult response = MessageBox.Show("Are you sure you want to clear the table?", "", MessageBoxButtons.YesNo);

            if (response == DialogResult.Yes)
            {
                // After the full clear, the device is left with two default rows: frequency 1 and
                // 2, each with kFactor 51.
                parentForm.sendSetCommand(MX9000SetAddress.USBClearTable, 0);

                parentForm.sendSetCommand(MX9000SetAddress.USBTableIndex, 1);
                parentForm.sendSetCommand(MX9000SetAddress.USBFrequency, 1);
                parentForm.sendSetCommand(MX9000SetAddress.USBkFactor, 51);

                parentForm.sendSetCommand(MX9000SetAddress.USBTableIndex, 2);
                parentForm.sendSetCommand(MX9000SetAddress.USBFrequency, 2);
                parentForm.sendSetCommand(MX9000SetAddress.USBkFactor, 51);

                parentForm.sendSetCommand(MX9000SetAddress.USBClearTableAfterIndex, 0);

                enableLinTable.Checked = false;
                // Called directly so the disable command is sent even when the box was already
                // unchecked, which raises no CheckedChanged.
                enableLinTable_CheckedChanged(this, null);

            }

            // Runs on both Yes and No, so the display is refreshed either way.
            updateTable();
        }

        /// <summary>
        /// Verifies and saves the table, and reports the result in the parent form's status.
        /// </summary>
        private void verifySaveTable_Click(object sender, EventArgs e)
        {
            // SAVING is shown first, then replaced by SAVED or ERROR depending on the
            // verification.
            parentForm.updateSettingsStatus(frmMX9000.StatusType.SAVING);
            if (verifyAndSaveTable())
            {             
                parentForm.updateSettingsStatus(frmMX9000.StatusType.SAVED);
            }
            else
            {
                parentForm.updateSettingsStatus(frmMX9000.StatusType.ERROR);
            }
        }

        #endregion

        #region designer code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets selectedIndex to the range 1 to 40. kFactor and frequency take 3 decimals up to
        /// 1000000. Wires the click, value, check, selection, Shown and FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLinearization));
            this.label1 = new System.Windows.Forms.Label();
            this.selectedIndex = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.setTableEntry = new System.Windows.Forms.Button();
            this.kFactor = new System.Windows.Forms.NumericUpDown();
            this.gbEditTableValues = new System.Windows.Forms.GroupBox();
            this.clearAfterIndex = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.frequency = new System.Windows.Forms.NumericUpDown();
            this.enableLinTable = new System.Windows.Forms.CheckBox();
            this.displayValues = new System.Windows.Forms.ListView();
            this.index = new System.Windows.Forms.ColumnHeader();
            this.kfactorvalue = new System.Windows.Forms.ColumnHeader();
            this.frequencyvalue = new System.Windows.Forms.ColumnHeader();
            this.clearTable = new System.Windows.Forms.Button();
            this.verifySaveTable = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.selectedIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kFactor)).BeginInit();
            this.gbEditTableValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frequency)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 18);
            this.label1.TabIndex = 39;
            this.label1.Text = "Linearization Table";
            // 
            // selectedIndex
            // 
            this.selectedIndex.Location = new System.Drawing.Point(8, 34);
            this.selectedIndex.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.selectedIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.selectedIndex.Name = "selectedIndex";
            this.selectedIndex.Size = new System.Drawing.Size(50, 20);
            this.selectedIndex.TabIndex = 40;
            this.selectedIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.selectedIndex.ValueChanged += new System.EventHandler(this.selectedIndex_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 41;
            this.label2.Text = "Index";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(61, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 43;
            this.label3.Text = "kFactor";
            // 
            // setTableEntry
            // 
            this.setTableEntry.Location = new System.Drawing.Point(116, 60);
            this.setTableEntry.Name = "setTableEntry";
            this.setTableEntry.Size = new System.Drawing.Size(111, 23);
            this.setTableEntry.TabIndex = 44;
            this.setTableEntry.Text = "Set";
            this.setTableEntry.UseVisualStyleBackColor = true;
            this.setTableEntry.Click += new System.EventHandler(this.setTableEntry_Click);
            // 
            // kFactor
            // 
            this.kFactor.DecimalPlaces = 3;
            this.kFactor.Location = new System.Drawing.Point(64, 34);
            this.kFactor.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.kFactor.Name = "kFactor";
            this.kFactor.Size = new System.Drawing.Size(78, 20);
            this.kFactor.TabIndex = 45;
            // 
            // gbEditTableValues
            // 
            this.gbEditTableValues.Controls.Add(this.clearAfterIndex);
            this.gbEditTableValues.Controls.Add(this.label4);
            this.gbEditTableValues.Controls.Add(this.frequency);
            this.gbEditTableValues.Controls.Add(this.kFactor);
            this.gbEditTableValues.Controls.Add(this.setTableEntry);
            this.gbEditTableValues.Controls.Add(this.label3);
            this.gbEditTableValues.Controls.Add(this.selectedIndex);
            this.gbEditTableValues.Controls.Add(this.label2);
            this.gbEditTableValues.Location = new System.Drawing.Point(12, 270);
            this.gbEditTableValues.Name = "gbEditTableValues";
            this.gbEditTableValues.Size = new System.Drawing.Size(233, 93);
            this.gbEditTableValues.TabIndex = 47;
            this.gbEditTableValues.TabStop = false;
            this.gbEditTableValues.Text = "Edit Table Values";
            // 
            // clearAfterIndex
            // 
            this.clearAfterIndex.Location = new System.Drawing.Point(6, 60);
            this.clearAfterIndex.Name = "clearAfterIndex";
            this.clearAfterIndex.Size = new System.Drawing.Size(111, 23);
            this.clearAfterIndex.TabIndex = 48;
            this.clearAfterIndex.Text = "Clear After Index";
            this.clearAfterIndex.UseVisualStyleBackColor = true;
            this.clearAfterIndex.Click += new System.EventHandler(this.clearAfterIndex_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(145, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Frequency";
            // 
            // frequency
            // 
            this.frequency.DecimalPlaces = 3;
            this.frequency.Location = new System.Drawing.Point(148, 34);
            this.frequency.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.frequency.Name = "frequency";
            this.frequency.Size = new System.Drawing.Size(78, 20);
            this.frequency.TabIndex = 46;
            // 
            // enableLinTable
            // 
            this.enableLinTable.AutoSize = true;
            this.enableLinTable.Location = new System.Drawing.Point(17, 26);
            this.enableLinTable.Name = "enableLinTable";
            this.enableLinTable.Size = new System.Drawing.Size(151, 17);
            this.enableLinTable.TabIndex = 48;
            this.enableLinTable.Text = "Enable Linearization Table";
            this.enableLinTable.UseVisualStyleBackColor = true;
            this.enableLinTable.CheckedChanged += new System.EventHandler(this.enableLinTable_CheckedChanged);
            // 
            // displayValues
            // 
            this.displayValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.index,
            this.kfactorvalue,
            this.frequencyvalue});
            this.displayValues.GridLines = true;
            this.displayValues.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.displayValues.Location = new System.Drawing.Point(12, 49);
            this.displayValues.Name = "displayValues";
            this.displayValues.Size = new System.Drawing.Size(233, 215);
            this.displayValues.TabIndex = 49;
            this.displayValues.TabStop = false;
            this.displayValues.UseCompatibleStateImageBehavior = false;
            this.displayValues.View = System.Windows.Forms.View.Details;
            this.displayValues.SelectedIndexChanged += new System.EventHandler(this.displayValues_SelectedIndexChanged);
            // 
            // index
            // 
            this.index.Text = "Index";
            this.index.Width = 38;
            // 
            // kfactorvalue
            // 
            this.kfactorvalue.Text = "kFactor";
            this.kfactorvalue.Width = 87;
            // 
            // frequencyvalue
            // 
            this.frequencyvalue.Text = "Frequency";
            this.frequencyvalue.Width = 87;
            // 
            // clearTable
            // 
            this.clearTable.Location = new System.Drawing.Point(170, 22);
            this.clearTable.Name = "clearTable";
            this.clearTable.Size = new System.Drawing.Size(75, 23);
            this.clearTable.TabIndex = 50;
            this.clearTable.Text = "Clear Table";
            this.clearTable.UseVisualStyleBackColor = true;
            this.clearTable.Click += new System.EventHandler(this.clearTable_Click);
            // 
            // verifySaveTable
            // 
            this.verifySaveTable.Location = new System.Drawing.Point(12, 369);
            this.verifySaveTable.Name = "verifySaveTable";
            this.verifySaveTable.Size = new System.Drawing.Size(233, 23);
            this.verifySaveTable.TabIndex = 51;
            this.verifySaveTable.Text = "Save Linearization Table";
            this.verifySaveTable.UseVisualStyleBackColor = true;
            this.verifySaveTable.Click += new System.EventHandler(this.verifySaveTable_Click);
            // 
            // frmLinearization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 400);
            this.Controls.Add(this.verifySaveTable);
            this.Controls.Add(this.clearTable);
            this.Controls.Add(this.displayValues);
            this.Controls.Add(this.enableLinTable);
            this.Controls.Add(this.gbEditTableValues);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLinearization";
            this.Text = "Linearization";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMX9000_Linearzation_FormClosing);
            this.Shown += new System.EventHandler(this.frmLinearization_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.selectedIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kFactor)).EndInit();
            this.gbEditTableValues.ResumeLayout(false);
            this.gbEditTableValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frequency)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
