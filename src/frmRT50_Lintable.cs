/*
 * Edits a fixed-size linearization table of frequency and K-factor pairs shown in a grid bound to
 * a BindingList, and reads and writes it through the parent frmRT50, which sends every device
 * command. Reading asks the parent for the enable flag and one get command per row, while the
 * public addTableEntry fills a row by index. Writing sorts the rows, sends each as
 * invariant-culture strings or as a "-1" clear, then reads the table back. A row counts as empty
 * when its K-factor is zero or less, and a yellow Set button marks edits not yet sent. Closing
 * hands control back to the parent form and can resume its polling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DrasaNex
{
    public partial class frmRT50_lintable : Form
    {
        /// <summary>
        /// Every device command goes through this form, and closing restores its buttons, polling,
        /// form list and display.
        /// </summary>
        private frmRT50 parentForm;
        /// <summary>
        /// Every loop and the bounds check in addTableEntry assume the list holds exactly this many
        /// rows, which the constructor creates.
        /// </summary>
        int LIN_TABLE_SIZE = 10;
        /// <summary>
        /// Rows are either replaced whole or changed in place through their frequency and kFactor
        /// fields, and the code refreshes the grid itself after in-place changes.
        /// </summary>
        BindingList<RT50.LintableData> LinTableData = new BindingList<RT50.LintableData>();
        bool timer_polling_bool = true; // True if an open form should update (logging) if it was polling when it was opened
        /// <summary>
        /// polling_was_enabled is stored so that closing resumes the parent's polling only if it
        /// was running when this form opened.
        /// </summary>
        public frmRT50_lintable(frmRT50 parent, bool polling_was_enabled)
        {
            parentForm = parent;
            InitializeComponent();

            timer_polling_bool = polling_was_enabled;

            linTableEnable_txt.Visible = false;

            this.lintable.DoubleBuffered(true);

            // Only the three columns defined below appear, each bound through DataPropertyName to
            // a LintableData property.
            lintable.AutoGenerateColumns = false;

            lintable.DataSource = LinTableData;

            // Column order matters: setlintablebtn_Click reads Cells[1] as the frequency and
            // Cells[2] as the K-factor.
            DataGridViewTextBoxColumn Index_column = new DataGridViewTextBoxColumn();
            Index_column.DataPropertyName = "Index";
            Index_column.Name = "Index";
            Index_column.ReadOnly = true;
            Index_column.Width = 40;
            lintable.Columns.Add(Index_column);

            DataGridViewTextBoxColumn freq_column = new DataGridViewTextBoxColumn();
            freq_column.DataPropertyName = "Frequency";
            freq_column.Name = "Frequency";
            freq_column.ReadOnly = true;
            freq_column.Width = 100;
            lintable.Columns.Add(freq_column);

            DataGridViewTextBoxColumn KFactor_column = new DataGridViewTextBoxColumn();
            KFactor_column.DataPropertyName = "KFactor";
            KFactor_column.Name = "K-Factor";
            KFactor_column.ReadOnly = true;
            KFactor_column.Width = 100;
            lintable.Columns.Add(KFactor_column);

            // The list is filled with zero rows up front, so index assignment and the fixed-length
            // loops stay inside it, and a zero K-factor marks each row as empty.
            for (int index = 0; index < LIN_TABLE_SIZE; index++)
            {
                RT50.LintableData newRow = new RT50.LintableData(index, 0, 0);

                LinTableData.Add(newRow);
            }

            this.lintable.RefreshEdit();
        }

        /// <summary>
        /// Only the upper bound is checked, so callers must pass a non-negative index. For example,
        /// (3, 120.5, -1) stores row 3 as 0/0 and returns true, while index 10 returns false and
        /// changes nothing.
        /// </summary>
        public bool addTableEntry(int index, decimal frequency, decimal kFactor)
        {
            bool success = false;
            if (index < LIN_TABLE_SIZE)
            {
                // A K-factor of -1 is the cleared-row marker, the same "-1" the set path sends. It
                // becomes a 0/0 row here, so that value never appears in the grid.
                if (kFactor != -1.0m) // prevent reading from clearing table
                {
                    LinTableData[index] = new RT50.LintableData(index, frequency, kFactor);
                }
                else
                {
                    LinTableData[index] = new RT50.LintableData(index, 0, 0);
                }

                success = true;
            }

            return success;
        }

        /// <summary>
        /// Bubble sort over adjacent rows that swaps only frequency and K-factor, so each row keeps
        /// its position index. For example, 50, 30, then an empty row: rows 0 and 1 swap to 30, 50,
        /// the scan restarts, and 50 against the empty row's 0 hits the break.
        /// </summary>
        public void sortTableEntryByFreq()
        {
            for (int row = 0; row < LIN_TABLE_SIZE-1; row++)
            {
                if (LinTableData[row].frequency > LinTableData[row + 1].frequency)
                {
                    // Empty rows hold frequency 0, so the first filled-then-empty pair always
                    // looks out of order. Breaking there stops the sort at that boundary, and
                    // empty rows never move up.
                    if (LinTableData[row + 1].kFactor > 0) // dont sort empty rows
                    {
                        decimal temp = LinTableData[row].kFactor;
                        decimal temp_freq = LinTableData[row].frequency;
                        LinTableData[row].frequency = LinTableData[row + 1].frequency;
                        LinTableData[row].kFactor = LinTableData[row + 1].kFactor;
                        LinTableData[row + 1].frequency = temp_freq;
                        LinTableData[row + 1].kFactor = temp;
                    }
                    else
                    {
                        break;
                    }

                    // Each swap is drawn and followed by a 100 ms pause on the UI thread, so a
                    // long sort blocks the form for a visible time.
                    lintable.Update();
                    lintable.Refresh();
                    System.Threading.Thread.Sleep(100);

                    // The loop's increment turns -1 into 0, so the scan restarts from the top
                    // after every swap.
                    row = -1;   // reset, so this new item is checked
                }
            }


        }

        // add new row in the correct order
        public bool addTableEntrySorted(decimal frequency, decimal kFactor)
        {
            // Stays 9 when every row is filled. Otherwise it becomes the row above the first empty
            // one, or 0 when row 0 is empty.
            int last_filled_row = LIN_TABLE_SIZE-1; // last seen filled row

            int insert_target_row = LIN_TABLE_SIZE - 1;

            // bubble out filled rows in the table
            for (int row = 0; row < LIN_TABLE_SIZE; row++)
            {
                if (LinTableData[row].kFactor <= 0)
                {
                    // if not first row, goto last filled row
                    if (row > 0)
                    {
                        last_filled_row = (row-1);
                    }
                    else
                    {
                        last_filled_row = 0;
                    }
                    break;
                }
            }

            // The new pair goes before the first row with a higher or zero frequency. For example,
            // with 10 and 30 filled, inserting 20 passes row 0 and stops at row 1.
            for (int row = 0; row <= last_filled_row; row++)
            {
                if (LinTableData[row].frequency > frequency || LinTableData[row].frequency == 0)
                    {
                        insert_target_row = row;
                        break;
                    }
                else
                    {
                        insert_target_row = row+1;
                    }
            }

                // A full table with a new highest frequency gives target 10, which is clamped to
                // 9, so the new pair replaces the last row.
                if (insert_target_row >= LIN_TABLE_SIZE) // overflow protection
                    {
                        insert_target_row = LIN_TABLE_SIZE - 1;
                    }

                    // Rows move down one place, starting from the bottom, so nothing is
                    // overwritten before it is copied. In the 10, 30 example, 30 moves to row 2
                    // and then 20 is written to row 1.
                    for (int row = last_filled_row; row >= insert_target_row; row--)
                    {
                        if ((row+1) >= LIN_TABLE_SIZE) // overflow protection: the last row is dropped
                        {
                            continue;
                        }
                        else
                        {
                            LinTableData[row + 1].frequency = LinTableData[row].frequency;
                            LinTableData[row + 1].kFactor = LinTableData[row].kFactor;
                        }
                    }

                    LinTableData[insert_target_row].kFactor = kFactor;
                    LinTableData[insert_target_row].frequency = frequency;

            this.sortTableEntryByFreq();
            lintable.Update();
            lintable.Refresh();
       
            return true;

        }

        /// <summary>
        /// Only sends the per-row get commands and their results are not checked, so this method
        /// writes no grid rows itself.
        /// </summary>
        private void updateTable()
        {
           int param;

           if (parentForm.sendGetCommand(RT50_parsefield.PF_LINEARIZATION_TABLE_ENABLED))
            {
                if (int.TryParse(parentForm.getParam(RT50_parsefield.PF_LINEARIZATION_TABLE_ENABLED), out param))
                {
                    // Any value other than 1 unchecks the box. Setting Checked from code does not
                    // raise the Click event, so this does not resend the enable command.
                    enableLinTable.Checked = (param == 1) ? true : false;
                }
            }

            for (int index = 0; index < LIN_TABLE_SIZE; index++)
            {
                parentForm.sendGetLTCommand(index);
            }

        }

        /// <summary>
        /// The IndexOf guard lets the form close even if it was never added to the parent's
        /// FormList.
        /// </summary>
        private void frmRT50_lintable_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.unlockButtons();
            if (timer_polling_bool)
            {
                parentForm.resume_polling();
            }

            int index = parentForm.FormList.IndexOf(this);
            if (index >= 0)
            {
                parentForm.FormList.RemoveAt(index);
            }

            // update parent
           parentForm.refreshForm();
        }

        /// <summary>
        /// Load initial data
        /// </summary>
        private void frmRT50_lintable_Shown(object sender, EventArgs e)
        {
            updateTable();
        }

        /// <summary>
        /// After a read the grid matches the device, so the unsaved-changes yellow is cleared.
        /// Clearing BackColor and turning UseVisualStyleBackColor back on restores the default
        /// button look.
        /// </summary>
        private void read_lintable()
        {
            readlintablebtn.Enabled = setlintablebtn.Enabled = false;

            updateTable();

            readlintablebtn.Enabled = setlintablebtn.Enabled = true;
            setlintablebtn.BackColor = System.Drawing.Color.Empty;
            setlintablebtn.UseVisualStyleBackColor = true;
        }


        private void readlintablebtn_Click(object sender, EventArgs e)
        {
            // The yellow Set button is the only unsaved-changes flag, and a read would overwrite
            // the edits it marks.
            if (setlintablebtn.BackColor == Color.Yellow)
            {
                    string message = "Reading the table will erase changes. Proceed?";
                    string caption = "Table read warning";
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        read_lintable();
                    }
            }
            else
            {
                    read_lintable();
            }

        }

        /// <summary>
        /// Click fires after the box toggles, so Checked already holds the requested state. All
        /// buttons are disabled so no other command can start while this one runs.
        /// </summary>
        private void enableLinTable_Click(object sender, EventArgs e)
        {
            readlintablebtn.Enabled = false;
            setlintablebtn.Enabled = false;
            clearRow.Enabled = false;
            AddRow_btn.Enabled = false;

            enableLinTable.Enabled = false; // wait for enable/disable

            linTableEnable_txt.Visible = true;

            if (enableLinTable.Checked == true)
                {
                    linTableEnable_txt.Text = "Enabling Linearizer";
                }
                else
                {
                    linTableEnable_txt.Text = "Disabling Linearizer";
                }

            // Update paints the new label before Sleep blocks the UI thread for 1.2 seconds.
            this.Update();

            System.Threading.Thread.Sleep(1200);

            parentForm.sendSetCommand(RT50_parsefield.PF_LINEARIZATION_TABLE_ENABLED, ((enableLinTable.Checked == true) ? 1 : 0));

            // The label shows the new state whatever sendSetCommand returned.
            if (enableLinTable.Checked == true)
                {
                    linTableEnable_txt.Text = "Linearizer Enabled";
                }
                else
                {
                    linTableEnable_txt.Text = "Linearizer Disabled";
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
        /// Sorting runs before the write so the device receives the rows in ascending frequency
        /// order.
        /// </summary>
        private void setlintablebtn_Click(object sender, EventArgs e)
        {
            // hide table to avoid user interference
            lintable.Visible = false;
            lintablestatus.Text = "Setting Table...";
            lintablestatus.Visible = true;
            setlintablebtn.BackColor = System.Drawing.Color.Empty;
            this.Update();

            // Sort the table
            sortTableEntryByFreq();

            // flush changes
            lintable.CommitEdit(DataGridViewDataErrorContexts.Commit);

            readlintablebtn.Enabled = false;
            setlintablebtn.Enabled = false;
            clearRow.Enabled = false;
            AddRow_btn.Enabled = false;

            for (int row = 0; row < LIN_TABLE_SIZE; row++)
            {
                decimal freq;
                decimal kFactor;

                DataGridViewRow linRow = lintable.Rows[row];

                // The cell values are decimals turned into current-culture text and parsed back
                // with the same culture, so the round trip keeps their value.
                if (decimal.TryParse(linRow.Cells[2].Value.ToString(), out kFactor) &&
                                decimal.TryParse(linRow.Cells[1].Value.ToString(), out freq))
                {
                    if (kFactor > 0)
                    {
                        string freq_str;
                        string kfactor_str;

                            // The device reads a point as the decimal separator, whatever the
                            // PC's locale.
                            freq_str = freq.ToString(CultureInfo.InvariantCulture);
                       
                            kfactor_str = kFactor.ToString(CultureInfo.InvariantCulture);

                        // SAVED only follows a send that succeeded. A failed send leaves SAVING
                        // showing until the final OK.
                        parentForm.updateSettingsStatus(frmRT50.StatusType.SAVING);
                        if (parentForm.sendSetLTCommand(row, freq_str, kfactor_str))
                        {
                            parentForm.updateSettingsStatus(frmRT50.StatusType.SAVED);
                        }
                    }
                    else // invalid kfactor 
                    {
                        parentForm.updateSettingsStatus(frmRT50.StatusType.SAVING);

                        // Rows with a K-factor of zero or less are cleared on the device with the
                        // same "-1" marker that addTableEntry turns into an empty row.
                        if (parentForm.sendSetLTCommand(row, "-1", "-1")) // clear this row
                        {
                            parentForm.updateSettingsStatus(frmRT50.StatusType.SAVED);
                        }
                    }
                }
                else // parsing error
                {
                    parentForm.updateSettingsStatus(frmRT50.StatusType.ERROR);
                    parentForm.sendSetLTCommand(row, "-1", "-1"); // clear this row
                }
            }

            lintablestatus.Text = "Verifying table...";
            this.Update();

            // Pauses 1.2 seconds before the read-back, blocking the UI thread.
            System.Threading.Thread.Sleep(1200);

            // read it back to ensure everything worked
            updateTable();
            lintable.Update();
            lintable.Refresh();

            lintablestatus.Visible = false;

            lintable.Visible = true; // un-hide table
            // The status ends as OK whatever the per-row results were, so the read-back grid is
            // the real check.
            parentForm.updateSettingsStatus(frmRT50.StatusType.OK);

            readlintablebtn.Enabled = true;
            setlintablebtn.Enabled = true;
            AddRow_btn.Enabled = true;
            clearRow.Enabled = true;

            //revert color
            setlintablebtn.BackColor = System.Drawing.Color.Empty;
            setlintablebtn.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Removes the row under the current cell by moving every later row up one and zeroing the
        /// last. For example, with 10, 20, 30 filled and row 1 current, the table becomes 10, 30
        /// and an empty row.
        /// </summary>
        private void clearRow_Click(object sender, EventArgs e)
        {

            // Remove Selected Row
            int last_filled_row = LIN_TABLE_SIZE - 1; // last seen filled row

            // bubble out deleted row in the table
            for (int row = lintable.CurrentCell.RowIndex; row < (LIN_TABLE_SIZE - 1); row++)
            {
                LinTableData[row].frequency = LinTableData[row + 1].frequency;
                LinTableData[row].kFactor = LinTableData[row + 1].kFactor;
            }

            LinTableData[LIN_TABLE_SIZE - 1].frequency = 0;
            LinTableData[LIN_TABLE_SIZE - 1].kFactor = 0;


            // re-check number of filled rows
            for (int row = 0; row < LIN_TABLE_SIZE; row++)
            {
                if (LinTableData[row].kFactor <= 0)
                {
                    // if not first row, goto last filled row
                    if (row > 0)
                    {
                        last_filled_row = (row - 1);
                    }
                    else
                    {
                        last_filled_row = 0;
                    }
                    break;
                }
            }

            // Both zero and one filled row give last_filled_row 0; Set is disabled only when no
            // row is filled.
            if (last_filled_row < 1 && LinTableData[0].kFactor <= 0)
            {
                setlintablebtn.Enabled = false;
                setlintablebtn.BackColor = System.Drawing.Color.Empty;

            }
            else
            {
                setlintablebtn.Enabled = true;
                // Any remaining filled row marks the table as changed, even when the cleared row
                // was already empty.
                setlintablebtn.BackColor = System.Drawing.Color.Yellow; // table changed but not saved
            }

            lintable.Update();
            lintable.Refresh();
        }

        /// <summary>
        /// Commits each cell change right away so LinTableData holds it without waiting for the
        /// cell to lose focus.
        /// </summary>
        private void lintable_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            lintable.CommitEdit(DataGridViewDataErrorContexts.Commit);

        }

        /// <summary>
        /// Builds a modal dialog in code. AcceptButton and CancelButton map Enter and Esc to the
        /// DialogResult values set on the two buttons.
        /// </summary>
        private void AddRow_btn_Click(object sender, EventArgs e)
        {
            decimal newFreq;
            decimal newKFactor;

            Form prompt = new Form();
            Label frequency_txt = new Label();
            Label kfactor_txt = new Label();
            TextBox freqBox = new TextBox();
            TextBox KBox = new TextBox();
            Button OK_button = new Button();
            Button Cancel_button = new Button();

            prompt.Text = "Add Row";
            frequency_txt.Text = "Frequency";
            kfactor_txt.Text = "K-Factor (PPG)";
            freqBox.Text = "";
            KBox.Text = "";
            OK_button.Text = "OK";
            Cancel_button.Text = "Cancel";
            OK_button.DialogResult = DialogResult.OK;
            Cancel_button.DialogResult = DialogResult.Cancel;

            frequency_txt.SetBounds(9, 15, 372, 13);
            kfactor_txt.SetBounds(9, 64, 372, 13);
            freqBox.SetBounds(12, 31, 297, 20);
            KBox.SetBounds(12, 80, 297, 20);
            OK_button.SetBounds(153, 121, 75, 23);
            Cancel_button.SetBounds(234, 121, 75, 23);

            frequency_txt.AutoSize = true;

            KBox.Anchor |= AnchorStyles.Right;
            freqBox.Anchor |= AnchorStyles.Right;
            OK_button.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            Cancel_button.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;


            prompt.ClientSize = new Size(321, 156);
            prompt.Controls.AddRange(new Control[] { frequency_txt, kfactor_txt, freqBox, KBox, OK_button, Cancel_button });
            // AutoSize has already sized the label, so its Right edge follows the text. The dialog
            // is at least 300 pixels wide.
            prompt.ClientSize = new Size(Math.Max(300, frequency_txt.Right + 10), prompt.ClientSize.Height);
            prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
            prompt.StartPosition = FormStartPosition.CenterScreen;
            prompt.MinimizeBox = false;
            prompt.MaximizeBox = false;
            prompt.AcceptButton = OK_button;
            prompt.CancelButton = Cancel_button;

            DialogResult dialogResult = prompt.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                // Both values are parsed with the current culture, so the expected decimal
                // separator follows the PC's locale.
                if (decimal.TryParse(KBox.Text, out newKFactor) &&
                                decimal.TryParse(freqBox.Text, out newFreq))
                {
                    if (newFreq > 0 && newKFactor > 0)
                    {
                        // The return value is not used because addTableEntrySorted always returns
                        // true. When the table is full, the new pair can push the last row out.
                        addTableEntrySorted(newFreq, newKFactor);
                        int filled_rows = 0;
                        // count filled rows in the table
                        for (; filled_rows < LIN_TABLE_SIZE; filled_rows++)
                        {
                            if (LinTableData[filled_rows].kFactor <= 0)
                            {
                                break;
                            }
                        }

                        if (filled_rows < 1)
                        {
                            setlintablebtn.Enabled = false;
                        }
                        else
                        {
                            setlintablebtn.Enabled = true;
                            setlintablebtn.BackColor = System.Drawing.Color.Yellow;
                        }
                    }
                    else
                    { 
                    MessageBox.Show("Row not added:\r\nValues must be greater than zero.");
                    }

                }
                else // parsing error
                {
                    MessageBox.Show("Row not added:\r\nValues must be valid numbers.");
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            prompt.Dispose();
        }
    }
}
