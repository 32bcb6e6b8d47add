/*
 * Shows and edits a ten-row frequency/K-factor table kept in a BindingList bound to a read-only
 * grid, and moves it to and from a device through the parent form. Reads run on Shown and on Read
 * Table, asking the parent for the enable flag and for each row. Set Table sorts the rows, sends
 * each one, waits and reads back. Add New Row and Clear Selected Row change only the local list
 * and paint Set Table yellow, which Read Table treats as unsaved changes. A row whose K-factor is
 * zero or less counts as empty, and filled rows are kept at the top in ascending frequency.
 */
namespace DrasaNex
{
    using DrasaNex.Cerberus;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class frmCerberus_lintable : Form
    {
        /// <summary>
        /// Every loop and index in this form assumes the list holds exactly this many rows, which
        /// the constructor creates.
        /// </summary>
        private int LIN_TABLE_SIZE = 10;
        private frmCerberus parentForm;
        private BindingList<LintableData> LinTableData = new BindingList<LintableData>();
        /// <summary>
        /// Whether the parent was polling when this form opened; closing resumes polling only in
        /// that case.
        /// </summary>
        private bool timer_polling_bool = true;

        public frmCerberus_lintable(frmCerberus parent, bool polling_was_enabled)
        {
            this.parentForm = parent;
            this.InitializeComponent();
            this.timer_polling_bool = polling_was_enabled;
            this.linTableEnable_txt.Visible = false;

            this.lintable.DoubleBuffered(true);


            // Columns are added by hand and bound by property name; all three are read-only, so
            // rows change only through the Add and Clear buttons or device reads.
            this.lintable.AutoGenerateColumns = false;
            this.lintable.DataSource = LinTableData;

            DataGridViewTextBoxColumn idTableCol = new DataGridViewTextBoxColumn();
            idTableCol.DataPropertyName = "Index";
            idTableCol.Name = "Index";
            idTableCol.ReadOnly = true;
            idTableCol.Width = 40;
            this.lintable.Columns.Add(idTableCol);

            DataGridViewTextBoxColumn frequencyTableCol = new DataGridViewTextBoxColumn();
            frequencyTableCol.DataPropertyName = "Frequency";
            frequencyTableCol.Name = "Frequency";
            frequencyTableCol.ReadOnly = true;
            frequencyTableCol.Width = 100;
            this.lintable.Columns.Add(frequencyTableCol);

            DataGridViewTextBoxColumn kFactorCol = new DataGridViewTextBoxColumn();
            kFactorCol.DataPropertyName = "KFactor";
            kFactorCol.Name = "K-Factor";
            kFactorCol.ReadOnly = true;
            kFactorCol.Width = 100;
            this.lintable.Columns.Add(kFactorCol);

            // Pre-fills all ten rows with zeros so the index-based access in the other methods
            // finds every row present; a zero K-factor marks each one empty.
            for (int i = 0; i < LIN_TABLE_SIZE; i++)
            {
                LintableData lobj = new LintableData(i, 0, 0);
                LinTableData.Add(lobj);
            }

            this.lintable.RefreshEdit();
        }

        /// <summary>
        /// Replaces the whole row object rather than editing it, so the BindingList reports the
        /// change to the grid. Returns false for an index of 10 or more. A K-factor of -1, the
        /// empty marker that Set Table also sends, is stored as a zeroed row.
        /// </summary>
        public bool addTableEntry(int index, decimal frequency, decimal kFactor)
        {
            bool success = false;
            if (index < LIN_TABLE_SIZE)
            {
                if (kFactor != -1)
                {
                    LinTableData[index] = new LintableData(index, frequency, kFactor);
                }
                else
                {
                    LinTableData[index] = new LintableData(index, 0, 0);
                }
                success = true;
            }
            return success;
        }

        public void sortTableEntryByFreq()
        {
            // Swaps the first adjacent out-of-order pair, repaints, pauses 100 ms on the UI
            // thread, then restarts from row 0. Example: frequencies 30,10,20,0 become 10,30,20,
            // then 10,20,30; on the next pass 30 > 0 with an empty next row ends the loop. Rows
            // past that first empty row are not examined. Ten filled rows in reverse order take 45
            // swaps, about 4.5 s.
            for (int i = 0; i < (LIN_TABLE_SIZE - 1); i++)
            {
                //Check if the next table entry is earliest than the current
                if (LinTableData[i].frequency > LinTableData[i+1].frequency)
                {
                    //if there is nothing in the next table entry, there is nothing to sort
                    if (LinTableData[i + 1].kFactor <= 0)
                    {
                        
                        break;
                    }
                    // Values are swapped field by field on the existing row objects, so the grid
                    // is refreshed explicitly after each swap.
                    decimal temp_k = LinTableData[i].kFactor;
                    decimal temp_f = LinTableData[i].frequency;
                    LinTableData[i].frequency = LinTableData[i + 1].frequency;
                    LinTableData[i].kFactor = LinTableData[i + 1].kFactor;
                    LinTableData[i + 1].frequency = temp_f;
                    LinTableData[i + 1].kFactor = temp_k;
                    this.lintable.Update();
                    this.lintable.Refresh();
                    System.Threading.Thread.Sleep(100);
                    //this wouldn't work without this reset, each time the rows are rearranged, the table needs to start over
                    i = -1;
                }     
            }
        }

        /// <summary>
        /// Inserts one row in frequency order, pushing later rows down. Example: frequencies 10,30
        /// and a new 20 give num_entries 1. The scan stops at row 1 (30 &gt; 20), row 1 is copied
        /// to row 2 and the new values go into row 1, giving 10,20,30. Always returns true.
        /// </summary>
        public bool addTableEntrySorted(decimal frequency, decimal kFactor)
        {
            //first find out how many entries are in the frequency table
            int num_entries = LIN_TABLE_SIZE - 1;
            //by default put the new entry at the end of the table.
            int insert_index = LIN_TABLE_SIZE-1;
            for (int i = 0; i < LIN_TABLE_SIZE; i++)
            {
                // num_entries ends as the index of the last filled row: 0 both for an empty table
                // and for a single row, and 9 when no row is empty.
                if (LinTableData[i].kFactor <= 0)
                {
                    if (i > 0)
                    {
                        num_entries = (i - 1);
                        break;
                    }
                    else
                    {
                        num_entries = 0;
                        break;
                    }
                }
            }

            for (int i = 0; i <= num_entries; i++)
            {
                if (i >= LIN_TABLE_SIZE)
                {
                    break;
                }
                // A zero frequency marks an empty row, so if no larger frequency comes first the
                // new entry lands in the first free slot, which is row 0 for an empty table.
                if ((LinTableData[i].frequency > frequency) || (LinTableData[i].frequency == 0))
                {
                    insert_index = i;
                    break;
                }
                else
                {
                    insert_index = (i + 1);
                }
            }

            // With a full table and a frequency above all the others, the index reaches 10;
            // clamping makes the new entry overwrite row 9.
            if (insert_index >= LIN_TABLE_SIZE)
            {
                insert_index = LIN_TABLE_SIZE - 1;
            }

            //Shift entries down
            for (int i = num_entries; i >= insert_index; i--)
            {
                //the last row of a full table has nowhere to go and is dropped
                if (i >= (LIN_TABLE_SIZE - 1))
                {
                    continue;
                }
                LinTableData[i + 1].frequency = LinTableData[i].frequency;
                LinTableData[i + 1].kFactor = LinTableData[i].kFactor;
            }

            // The whole-table sort that follows still runs, with its visible 100 ms steps for any
            // pair left out of order.
            LinTableData[insert_index].kFactor = kFactor;
            LinTableData[insert_index].frequency = frequency;

            sortTableEntryByFreq();

            this.lintable.Update();
            this.lintable.Refresh();

            return true;
        }

        /// <summary>
        /// Reads the enable flag and requests all ten rows from the device. A parsed value of 1
        /// checks the box and any other number unchecks it; a failed request or unparsable reply
        /// leaves the box unchanged. Setting Checked here does not raise Click, so no set command
        /// is sent back. The row requests' results are not used here, so this method writes no rows
        /// itself.
        /// </summary>
        private void updateTable()
        {
            if (parentForm.sendGetCommand(Cerberus_parsefield.PF_LINEARIZATION_TABLE_ENABLED))
            {
                Int32 num;
                if (Int32.TryParse(parentForm.getParam(Cerberus_parsefield.PF_LINEARIZATION_TABLE_ENABLED), out num))
                {
                    if (num == 1)
                    {
                        this.enableLinTable.Checked = true;
                    }
                    else
                    {
                        this.enableLinTable.Checked = false;
                    }
                }
            }
            for (int i = 0; i < LIN_TABLE_SIZE; i++)
            {
                parentForm.sendGetLTCommand(i);
            }
        }

        /// <summary>
        /// Hands control back to the parent: unlocks its buttons, resumes polling only if it was
        /// running when this form opened, removes this form from FormList (IndexOf returns -1 when
        /// it is absent) and refreshes the parent.
        /// </summary>
        private void frmCerberus_lintable_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.unlockButtons();
            if (timer_polling_bool)
            {
                parentForm.resume_polling();
            }
            int formIndex = parentForm.FormList.IndexOf(this);
            if (formIndex >= 0)
            {
                parentForm.FormList.RemoveAt(formIndex);
            }
            parentForm.refreshForm();
        }

        /// <summary>
        /// Reads on Shown rather than in the constructor, so the window is already drawn while the
        /// blocking requests run.
        /// </summary>
        private void frmCerberus_lintable_Shown(object sender, EventArgs e)
        {
            this.updateTable();
        }

        private void readlintablebtn_Click(object sender, EventArgs e)
        {
            // A yellow Set Table button marks local edits not yet sent, so the user must confirm
            // before a read overwrites them.
            if (setlintablebtn.BackColor == System.Drawing.Color.Yellow)
            {
                string message = "Reading the table will erase changes. Proceed?";
                string title = "Table read warning";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(message, title, buttons);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    read_lintable();
                }
                else
                {
                    return;
                }
            }
            else
            {
                read_lintable();
            }
        }

        /// <summary>
        /// Buttons stay disabled during the blocking read. The yellow unsaved marker is then
        /// cleared, because the grid now holds device data.
        /// </summary>
        private void read_lintable()
        {
            readlintablebtn.Enabled = false;
            setlintablebtn.Enabled = false;
            this.updateTable();
            readlintablebtn.Enabled = true;
            setlintablebtn.Enabled = true;
            setlintablebtn.BackColor = System.Drawing.Color.Empty;
            setlintablebtn.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Click fires after the checkbox has toggled, so Checked already holds the state to send
        /// as 1 or 0. All controls are disabled through the two 1.2 s pauses on the UI thread. Each
        /// Update call paints the current label text before the thread sleeps.
        /// </summary>
        private void enableLinTable_Click(object sender, EventArgs e)
        {
            readlintablebtn.Enabled = false;
            setlintablebtn.Enabled = false;
            clearRow.Enabled = false;
            AddRow_btn.Enabled = false;
            enableLinTable.Enabled = false;
            linTableEnable_txt.Visible = true;
            if (this.enableLinTable.Checked)
            {
                this.linTableEnable_txt.Text = "Enabling Linearizer";
            }
            else
            {
                this.linTableEnable_txt.Text = "Disabling Linearizer";
            }
            this.Update();
            System.Threading.Thread.Sleep(1200);
            parentForm.sendSetCommand(Cerberus_parsefield.PF_LINEARIZATION_TABLE_ENABLED, this.enableLinTable.Checked ? 1 : 0);
            if (this.enableLinTable.Checked)
            {
                this.linTableEnable_txt.Text = "Linearizer Enabled";
            }
            else
            {
                this.linTableEnable_txt.Text = "Linearizer Disabled";
            }
            this.Update();
            System.Threading.Thread.Sleep(1200);
            readlintablebtn.Enabled = true;
            setlintablebtn.Enabled = true;
            clearRow.Enabled = true;
            AddRow_btn.Enabled = true;
            enableLinTable.Enabled = true;
            linTableEnable_txt.Visible = false;
            this.Update();
        }

        /// <summary>
        /// Sorts first so rows go to the device in ascending frequency. It then sends all ten rows
        /// by index, waits 1.2 s and re-reads through updateTable, so the grid ends up showing what
        /// the device stored.
        /// </summary>
        private void setlintablebtn_Click(object sender, EventArgs e)
        {
            //Hide the table while the new table is being set
            lintable.Visible = false;
            lintablestatus.Text = "Setting Table...";
            lintablestatus.Visible = true;
            setlintablebtn.BackColor = System.Drawing.Color.Empty;
            this.Update();

            sortTableEntryByFreq();

            //Save the changes in the data grid to the Linearizer table
            this.lintable.CommitEdit(DataGridViewDataErrorContexts.Commit);

            readlintablebtn.Enabled = false;
            setlintablebtn.Enabled = false;
            clearRow.Enabled = false;
            AddRow_btn.Enabled = false;

            for (int i = 0; i < LIN_TABLE_SIZE; i++)
            {
                decimal kFactorValue;
                decimal freqValue;
                // Grid rows follow LinTableData order because the grid is bound to it; column 1 is
                // frequency and column 2 is K-factor.
                DataGridViewRow row = this.lintable.Rows[i];
                if (decimal.TryParse(row.Cells[2].Value.ToString(), out kFactorValue)
                    && decimal.TryParse(row.Cells[1].Value.ToString(), out freqValue))
                {
                    // Empty rows are sent as -1/-1 so the device clears that slot; addTableEntry
                    // maps the same marker back to zeros.
                    if (kFactorValue <= 0)
                    {
                        this.parentForm.updateSettingsStatus(frmCerberus.StatusType.SAVING);
                        if (this.parentForm.sendSetLTCommand(i, "-1", "-1"))
                        {
                            this.parentForm.updateSettingsStatus(frmCerberus.StatusType.SAVED);
                        }
                        continue;
                    }
                    // The device reads a point as the decimal separator, whatever the PC's locale.
                    string freq = freqValue.ToString(CultureInfo.InvariantCulture);
                    // Example: 12.5 goes out as "12.5" even where the PC would write "12,5". The
                    // TryParse calls above read the cell text in the current culture, the same
                    // culture ToString used to write it.
                    string kFactor = kFactorValue.ToString(CultureInfo.InvariantCulture);
                    this.parentForm.updateSettingsStatus(frmCerberus.StatusType.SAVING);
                    if (this.parentForm.sendSetLTCommand(i, freq, kFactor))
                    {
                        this.parentForm.updateSettingsStatus(frmCerberus.StatusType.SAVED);
                    }
                }
                else
                {
                    // A cell that does not parse is reported as an error, and its slot is cleared
                    // on the device.
                    this.parentForm.updateSettingsStatus(frmCerberus.StatusType.ERROR);
                    this.parentForm.sendSetLTCommand(i, "-1", "-1");
                }
            }
            lintablestatus.Text = "Verifying table...";
            this.Update();
            System.Threading.Thread.Sleep(1200);
            
            this.updateTable();
            this.lintable.Update();
            this.lintable.Refresh();
            lintablestatus.Visible = false;
            lintable.Visible = true;
            this.parentForm.updateSettingsStatus(frmCerberus.StatusType.OK);
            readlintablebtn.Enabled = true;
            setlintablebtn.Enabled = true;
            AddRow_btn.Enabled = true;
            clearRow.Enabled = true;
            // Clears the unsaved marker because the grid now shows the table read back from the
            // device.
            setlintablebtn.BackColor = System.Drawing.Color.Empty;
            setlintablebtn.UseVisualStyleBackColor = true;
        }


        /// <summary>
        /// Removes the selected row locally by moving every later row up one and zeroing row 9.
        /// Example: 10,20,30 with row 1 selected becomes 10,30 followed by empty rows. Nothing is
        /// sent until Set Table.
        /// </summary>
        private void clearRow_Click(object sender, EventArgs e)
        {
            //first find out how many entries are in the frequency table
            int num_entries = LIN_TABLE_SIZE - 1;
            int insert_index = LIN_TABLE_SIZE - 1;

            for (int i = lintable.CurrentCell.RowIndex; i < (LIN_TABLE_SIZE-1); i++)
            {
                LinTableData[i].frequency = LinTableData[i + 1].frequency;
                LinTableData[i].kFactor = LinTableData[i + 1].kFactor;
            }
            LinTableData[(LIN_TABLE_SIZE - 1)].frequency = 0;
            LinTableData[(LIN_TABLE_SIZE - 1)].kFactor = 0;

            // Same count of filled rows as in addTableEntrySorted.
            for (int i = 0; i < LIN_TABLE_SIZE; i++)
            {
                if (LinTableData[i].kFactor <= 0)
                {
                    if (i > 0)
                    {
                        num_entries = (i - 1);
                        break;
                    }
                    else
                    {
                        num_entries = 0;
                        break;
                    }
                }
            }
            // num_entries is 0 both when the table is empty and when one row is filled; Set is
            // disabled only when no row is left.
            if (num_entries < 1 && LinTableData[0].kFactor <= 0)
            {
                this.setlintablebtn.Enabled = false;
                this.setlintablebtn.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                this.setlintablebtn.Enabled = true;
                // Yellow marks unsaved local changes, which Read Table warns about.
                this.setlintablebtn.BackColor = System.Drawing.Color.Yellow;
            }
            this.lintable.Update();
            this.lintable.Refresh();
        }

        private void lintable_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits each change at once so the bound LintableData sees it without waiting for
            // the cell to lose focus.
            this.lintable.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void lintable_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {

        }

        /// <summary>
        /// Builds a modal dialog in code. OK and Cancel set DialogResult, and AcceptButton and
        /// CancelButton map Enter and Esc to them.
        /// </summary>
        private void AddRow_btn_Click(object sender, EventArgs e)
        {
            decimal kFactorValue;
            decimal freqValue;
            Form prompt = new Form() { Text = "Add Row" };
            Label frequencyLabel = new Label() { Text = "Frequency" };
            Label kFactorLabel = new Label() { Text = "K-Factor (PPG)" };
            TextBox kFactorInputBox = new TextBox() { Text = "" };
            TextBox frequencyInputBox = new TextBox() { Text = "" };
            Button confirm_btn = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel_btn = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };

            frequencyLabel.SetBounds(9, 15, 372, 13);
            kFactorLabel.SetBounds(9, 64, 372, 13);
            frequencyInputBox.SetBounds(12, 31, 297, 20);
            kFactorInputBox.SetBounds(12, 80, 297, 20);
            confirm_btn.SetBounds(153, 121, 75, 23);
            cancel_btn.SetBounds(234, 121, 75, 23);

            frequencyLabel.AutoSize = true;
            kFactorInputBox.Anchor = kFactorInputBox.Anchor | AnchorStyles.Right;
            frequencyInputBox.Anchor = frequencyInputBox.Anchor | AnchorStyles.Right;
            confirm_btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancel_btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            prompt.ClientSize = new Size(321, 156);
            prompt.Controls.AddRange(new Control[] { frequencyLabel, kFactorLabel, frequencyInputBox, kFactorInputBox, confirm_btn, cancel_btn });

            // Widens the dialog to the label's right edge plus 10 px, with a minimum of 300.
            prompt.ClientSize = new Size(System.Math.Max(300, frequencyLabel.Right + 10), prompt.ClientSize.Height);

            prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
            prompt.StartPosition = FormStartPosition.CenterScreen;
            prompt.MinimizeBox = false;
            prompt.MaximizeBox = false;
            prompt.AcceptButton = confirm_btn;
            prompt.CancelButton = cancel_btn;



            DialogResult result = prompt.ShowDialog();



            if (result == DialogResult.OK)
            {
                // Both numbers parse in the current culture. Both must be above zero, because zero
                // or less marks an empty row.
                if (decimal.TryParse(kFactorInputBox.Text, out kFactorValue)
                && decimal.TryParse(frequencyInputBox.Text, out freqValue))
                {
                    if ((freqValue > 0)&&(kFactorValue > 0))
                    {
                        this.addTableEntrySorted(freqValue, kFactorValue);
                        //first find out how many entries are in the frequency table
                        int num_entries = 0;
                        // num_entries ends as the count of filled rows from the top. Any filled
                        // row enables Set Table and marks it yellow as unsaved.
                        for (num_entries = 0; num_entries < LIN_TABLE_SIZE; num_entries++)
                        {
                            if (LinTableData[num_entries].kFactor <= 0)
                            {
                                break;
                            }
                        }
                        if (num_entries < 1)
                        {
                            this.setlintablebtn.Enabled = false;
                            return;
                        }
                        else
                        {
                            this.setlintablebtn.Enabled = true;
                            this.setlintablebtn.BackColor = System.Drawing.Color.Yellow;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Row not added:\r\nValues must be greater than zero.");
                    }
                }
                else
                {
                    MessageBox.Show("Row not added:\r\nValues must be valid numbers.");
                }

            }
            prompt.Dispose();
        }
    }
}
