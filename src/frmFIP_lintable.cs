/*
 * Edits a ten-row linearizer table of frequency and K-factor points, held in a bound list shown in
 * a grid, and moves it to and from the device through the parent form's get and set commands.
 * Adding a row inserts it in frequency order, and clearing a row shifts the later rows up. Both
 * operations turn the Set button yellow to mark unsent edits, and Read and Set clear that mark.
 * Rows with a K-factor of zero or less count as empty and sit at the end, so several methods find
 * the last valid row by scanning for the first empty one. Sending sorts the list, writes every row
 * by index and then requests the whole table again.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

namespace DrasaNex
{
    public class frmFIP_lintable : Form
    {
        IContainer components;

        DataGridView lintable;
        Button readlintablebtn;
        CheckBox enableLinTable;
        Button setlintablebtn;
        Button clearRow;
        Button AddRow_btn;
        Label lintablestatus;
        Label linTableEnable_txt;

        /// <summary>
        /// Owning form: it sends every get and set command, and it keeps the FormList that this
        /// form leaves when it closes.
        /// </summary>
        private frmFIP parentForm;
        /// <summary>
        /// Row count. The constructor creates this many rows, and every scan, shift and send loop
        /// runs over exactly this range.
        /// </summary>
        private readonly int LIN_TABLE_SIZE = 10;
        /// <summary>
        /// Whether the parent was polling when this form opened. Closing resumes polling only when
        /// this is true.
        /// </summary>
        private bool timer_polling_bool = true; 

        /// <summary>
        /// Backing list for the grid. A row's position is the index it is sent under, and a row
        /// with a K-factor of zero or less counts as empty.
        /// </summary>
        private BindingList<FIP.LintableData> LinTableData = new BindingList<FIP.LintableData>();
        
        public frmFIP_lintable(frmFIP parent, bool polling_was_enabled)
        {
            parentForm = parent;
            InitializeComponent();
            timer_polling_bool = polling_was_enabled;
            linTableEnable_txt.Visible = false;
            //Double Buffer datagridview
            lintable.DoubleBuffered(true);
            // The columns are declared by hand below. Their order puts frequency in cell 1 and
            // K-factor in cell 2, which setlintablebtn_Click reads by position.
            lintable.AutoGenerateColumns = false;
            lintable.DataSource = LinTableData;
            //lintable bindings
            DataGridViewTextBoxColumn index_colum = new DataGridViewTextBoxColumn();
            index_colum.DataPropertyName = "Index";
            index_colum.Name = "Index";
            index_colum.ReadOnly = true;
            index_colum.Width = 40;
            this.lintable.Columns.Add(index_colum);
            DataGridViewTextBoxColumn freq_colum = new DataGridViewTextBoxColumn();
            freq_colum.DataPropertyName = "Frequency";
            freq_colum.Name = "Frequency";
            freq_colum.ReadOnly = true;
            freq_colum.Width = 100;
            this.lintable.Columns.Add(freq_colum);
            DataGridViewTextBoxColumn k_factor_colum = new DataGridViewTextBoxColumn();
            k_factor_colum.DataPropertyName = "KFactor";
            k_factor_colum.Name = "K-Factor";
            k_factor_colum.ReadOnly = true;
            k_factor_colum.Width = 100;
            this.lintable.Columns.Add(k_factor_colum);

            //Create an Initial list of Entries (10) to use...
            for (int n = 0; n < LIN_TABLE_SIZE; n++)
            {
                // Every row starts empty with zero frequency and K-factor. Rows are later replaced
                // but never added or removed, so index lookups stay in range.
                FIP.LintableData newLinTableData = new FIP.LintableData(n, 0, 0);
                LinTableData.Add(newLinTableData); //add elements to list 
            }
            lintable.RefreshEdit(); //refresh datagridview
        }

        /// <summary>
        /// Replaces the row at index and returns true, or returns false for an index of
        /// LIN_TABLE_SIZE or more. A K-factor of -1 stores an empty row with zero values instead;
        /// this is the same -1 that setlintablebtn_Click sends for empty rows.
        /// </summary>
        public bool addTableEntry(int index, decimal frequency, decimal kFactor)
        {
            bool isValid = false;

            if (index < LIN_TABLE_SIZE)
            {
                if (kFactor != -1)
                {
                    LinTableData[index] = new FIP.LintableData(index, frequency, kFactor);
                }
                else
                {
                    LinTableData[index] = new FIP.LintableData(index, 0, 0);
                }
                isValid = true;
            }

            return isValid;
        }


        //Sort List by ascending frequency ...
        public void sortTableEntryByFreq()
        {
            // Bubble sort that restarts at the first pair after each swap. It swaps only frequency
            // and K-factor, so each row keeps its index. It stops at the first out-of-order pair
            // whose right row is empty, which keeps empty rows at the end. Example: with
            // frequencies 50, 20, 0 and the first two valid, 50 and 20 swap; the restart then
            // finds 20 before 50, and 50 before the empty 0 ends the loop.
            for (int n = 0; n < LIN_TABLE_SIZE - 1; n++)
            {
                if (LinTableData[n].frequency > LinTableData[n + 1].frequency)
                {
                    //Detect valid rows, and break
                    if (LinTableData[n + 1].kFactor <= 0) break;

                    decimal templinKFactor = LinTableData[n].kFactor;
                    decimal templinFreq = LinTableData[n].frequency;
                    LinTableData[n].frequency = LinTableData[n + 1].frequency;
                    LinTableData[n].kFactor = LinTableData[n + 1].kFactor;
                    LinTableData[n + 1].frequency = templinFreq;
                    LinTableData[n + 1].kFactor = templinKFactor;

                    // Repaints after each swap. With the 100 ms pause below, every swap blocks the
                    // UI thread for at least that long.
                    lintable.Update();      //New DataSource, new attempt to refresh
                    lintable.Refresh();

                    //Strange GUI behavior, need to add delay for update display
                    System.Threading.Thread.Sleep(100);
                    //Reset loop;
                    n = -1;
                }//end if
            }//end for
        }//end function


        //Add a FIP LIN Table Entry Sorted
        public bool addTableEntrySorted(decimal frequency, decimal kFactor)
        {
            //Find last entry
            int lastValid_index = (LIN_TABLE_SIZE -1);
            // lastValid_index keeps this last-row value only when no empty row exists, that is,
            // when the table is full.
            int newValid_index = (LIN_TABLE_SIZE - 1);

            //Parse last table entry
            for (int n = 0; n < LIN_TABLE_SIZE; n++)
            {
                // The first empty row ends the scan, and the row before it is the last valid one.
                // An empty first row also gives 0, so the later loops treat an empty table as if
                // row 0 were the one to shift.
                if (LinTableData[n].kFactor <= 0)
                {
                    if (n > 0)
                    {   //Previous entry is the last value
                        lastValid_index = (n - 1); //n > 0
                    }
                    else { lastValid_index = 0; }   //Entry 0 is the last value

                    break;
                }
            }//end for

            //Parse best place to insert new frequency
            for (int n = 0; n <= lastValid_index; n++)
            {
                if (n < LIN_TABLE_SIZE)
                {
                    // The new entry goes before the first row with a higher frequency, or at a
                    // zero-frequency row; otherwise the candidate moves one past the row just
                    // checked. Example: with valid frequencies 10 and 30, a new 20 gives index 1,
                    // and a new 40 gives index 2, the empty row after them.
                    if (LinTableData[n].frequency > frequency || LinTableData[n].frequency == 0 )
                    {
                        newValid_index = n;
                        break;  //Exit loop
                    }
                    newValid_index = n + 1;
                }

            }//end for

            //Maximum size, it will overwrite last entry...
            if (newValid_index >= LIN_TABLE_SIZE) newValid_index = LIN_TABLE_SIZE - 1;  //end table value...

            //Push from right to left...
            for (int n = lastValid_index; n >= newValid_index; n--)
            {
                // Moves each row from lastValid_index down to the insert point one place later.
                // The last row has no successor, so in a full table its old values are lost:
                // either row 8 is copied over it, or it is overwritten directly when the insert
                // point is the last row.
                if (n >= (LIN_TABLE_SIZE-1)) continue;   //Discard

                LinTableData[n + 1].frequency = LinTableData[n].frequency;
                LinTableData[n + 1].kFactor = LinTableData[n].kFactor;
            }

            //Overwrite last value
            LinTableData[newValid_index].kFactor = kFactor;
            LinTableData[newValid_index].frequency = frequency;


            // Sorting the whole list after the insert also orders any rows that were out of order
            // before it.
            sortTableEntryByFreq();

            //Make sure you update the list and datagridview
            lintable.Update();      //New DataSource, new attempt to refresh
            lintable.Refresh();

            // Always returns true, because a full table drops a row rather than refusing the
            // entry.
            return true;
        }

        /// <summary>
        /// The enable checkbox changes only when the get succeeds and the value parses as an
        /// integer: 1 checks it, and any other number unchecks it. The ten row requests follow, and
        /// this method writes no rows itself.
        /// </summary>
        void updateTable()
        {
            int linTableEnable;
            if (parentForm.sendGetCommand(FIP_parsefield.PF_LINEARIZATION_TABLE_ENABLED))
            {
                if (Int32.TryParse(parentForm.getParam(FIP_parsefield.PF_LINEARIZATION_TABLE_ENABLED), out linTableEnable))
                    enableLinTable.Checked = (linTableEnable == 1);
            }
            for (int n = 0; n < LIN_TABLE_SIZE; n++)
            {
                parentForm.sendGetLTCommand(n);
            }
        }

        /// <summary>
        /// Unlocks the parent's buttons and resumes polling only if it was running. This form then
        /// leaves the parent's FormList before the parent refreshes.
        /// </summary>
        void frmFIP_lintable_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.unlockButtons();
            if(timer_polling_bool) parentForm.resume_polling();

            //Remove form from forms list
            int form_index = parentForm.FormList.IndexOf(this);
            if (form_index >= 0)
            {
                parentForm.FormList.RemoveAt(form_index);
            }
            parentForm.refreshForm();
        }

        /// <summary>
        /// Reading on Shown means the window is already visible while the requests run.
        /// </summary>
        void frmFIP_lintable_Shown(object sender, EventArgs e)
        {
            updateTable();
        }

        void read_lintable()
        {
            // Both buttons stay disabled during the read. Afterwards the yellow mark is cleared,
            // because the read replaces the local edits.
            readlintablebtn.Enabled = setlintablebtn.Enabled = false;
            updateTable();
            readlintablebtn.Enabled = setlintablebtn.Enabled = true;
            setlintablebtn.BackColor = Color.Empty;
            setlintablebtn.UseVisualStyleBackColor = true;//Set button to default
        }

        /// <summary>
        /// A yellow Set button means edits from Add or Clear have not been sent. Only in that case
        /// is the user asked to confirm before the read overwrites them.
        /// </summary>
        void readlintablebtn_Click(object sender, EventArgs e)
        {
            //Warning, you are going to erase all data...
            if(setlintablebtn.BackColor == System.Drawing.Color.Yellow)
            {
                String warningMsg = "Reading the table will erase changes. Proceed?";
                String title = "Table read warning";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result;
                result = MessageBox.Show(warningMsg, title, buttons);

                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    read_lintable();
                }

            }
            else {
                read_lintable();
            }

        }

        /// <summary>
        /// The CheckBox toggles Checked before raising Click, so Checked here is the state being
        /// requested. All editing controls are locked while this runs. Each status message is
        /// painted with Update and then held for 1.2 s by a blocking sleep, since the UI thread
        /// cannot repaint while it sleeps.
        /// </summary>
        void enableLinTable_Click(object sender, EventArgs e)
        {
            readlintablebtn.Enabled = false;
            setlintablebtn.Enabled = false;
            clearRow.Enabled = false;
            AddRow_btn.Enabled = false;
            enableLinTable.Enabled = false;
            linTableEnable_txt.Visible = true;
            if (enableLinTable.Checked == true)
            {
                linTableEnable_txt.Text = "Enabling Linearizer";
            }
            else
            {
                linTableEnable_txt.Text = "Disabling Linearizer";
            }
            this.Update();
            Thread.Sleep(1200);
            // Sends 1 for checked and 0 for unchecked, the same values updateTable maps back to
            // the checkbox.
            parentForm.sendSetCommand(FIP_parsefield.PF_LINEARIZATION_TABLE_ENABLED, enableLinTable.Checked ? 1 : 0);
            if (enableLinTable.Checked == true)
            {
                linTableEnable_txt.Text = "Linearizer Enabled";
            }
            else
            {
                linTableEnable_txt.Text = "Linearizer Disabled";
            }
            this.Update();
            Thread.Sleep(1200);
            readlintablebtn.Enabled = true;
            setlintablebtn.Enabled = true;
            clearRow.Enabled = true;
            AddRow_btn.Enabled = true;
            enableLinTable.Enabled = true;
            linTableEnable_txt.Visible = false;
            this.Update();
        }

        /// <summary>
        /// Hides the grid behind a status label, sends all ten rows in list order, and then
        /// requests them again to verify.
        /// </summary>
        void setlintablebtn_Click(object sender, EventArgs e)
        {
            lintable.Visible = false;
            lintablestatus.Text = "Setting Table...";
            lintablestatus.Visible = true;
            setlintablebtn.BackColor = Color.Empty;
            this.Update();
            //Table MUST be sorted before sent..
            sortTableEntryByFreq();
            // Pushes any pending cell edit into the bound list before the rows are read.
            lintable.CommitEdit(DataGridViewDataErrorContexts.Commit);
            readlintablebtn.Enabled = false;
            setlintablebtn.Enabled = false;
            clearRow.Enabled = false;
            AddRow_btn.Enabled = false;

            // A row that could not be parsed leaves the ERROR status at the end.
            bool rowFailed = false;
            //Send data....
            for (int n = 0; n < LIN_TABLE_SIZE; n++)
            {
                // Cells are read by position: cell 1 is frequency and cell 2 is K-factor, as the
                // constructor's column order sets. Both must parse in the current culture for the
                // row's values to be sent.
                DataGridViewRow row = this.lintable.Rows[n];
                string kfactor;
                string freq;
                decimal kfactor_n;
                decimal freq_n;
                if (Decimal.TryParse(row.Cells[2].Value.ToString(), out kfactor_n) && Decimal.TryParse(row.Cells[1].Value.ToString(), out freq_n))
                {

                    // A positive K-factor sends the row's values. Anything else sends -1 for both,
                    // the empty-row value that addTableEntry also recognises.
                    if (kfactor_n > 0)
                    {
                        // The device reads a point as the decimal separator, whatever the PC's
                        // locale.
                        freq = freq_n.ToString(CultureInfo.InvariantCulture);
                        kfactor = kfactor_n.ToString(CultureInfo.InvariantCulture);
                        parentForm.updateSettingsStatus(frmFIP.StatusType.SAVING);
                        if (parentForm.sendSetLTCommand(n, freq, kfactor))
                        {
                            parentForm.updateSettingsStatus(frmFIP.StatusType.SAVED);
                        }
                    }//end if
                    else
                    {
                        //Reset values to -1
                        parentForm.updateSettingsStatus(frmFIP.StatusType.SAVING);
                        if (parentForm.sendSetLTCommand(n, "-1", "-1"))
                        {
                            parentForm.updateSettingsStatus(frmFIP.StatusType.SAVED);
                        }
                    }//end else
                }
                else
                {
                    
                    // An unparsable row is still sent as -1 and -1, so its index becomes empty,
                    // like a row with no K-factor.
                    rowFailed = true;
                    parentForm.updateSettingsStatus(frmFIP.StatusType.ERROR);
                    parentForm.sendSetLTCommand(n, "-1", "-1");
                }
            }
            //Verifying the entire table...
            lintablestatus.Text = "Verifying table...";
            this.Update();
            // Waits 1.2 s before updateTable requests the enable flag and all ten rows again.
            Thread.Sleep(1200);
            updateTable();
            //Synchronize entries...
            lintable.Update();      //New DataSource, new attempt to refresh
            lintable.Refresh();

            lintablestatus.Visible = false;
            lintable.Visible = true;


            parentForm.updateSettingsStatus(rowFailed ? frmFIP.StatusType.ERROR : frmFIP.StatusType.OK);
            readlintablebtn.Enabled = true;
            setlintablebtn.Enabled = true;
            AddRow_btn.Enabled = true;
            clearRow.Enabled = true;
            setlintablebtn.BackColor = Color.Empty;   //Set button to transpare color
            setlintablebtn.UseVisualStyleBackColor = true;//Set button to default color
        }

        /// <summary>
        /// Deletes the row of the current cell by copying each later row one place up and then
        /// emptying the last row. Example: frequencies 10, 20, 30 with row 1 selected become 10, 30
        /// followed by empty rows.
        /// </summary>
        void clearRow_Click(object sender, EventArgs e)
        {
            int lastValid_index = (LIN_TABLE_SIZE - 1);

            //Push from left to right...
            for (int n = lintable.CurrentCell.RowIndex; n < (LIN_TABLE_SIZE - 1); n++)
            {
                LinTableData[n].frequency = LinTableData[n + 1].frequency;
                LinTableData[n].kFactor = LinTableData[n + 1].kFactor;
            }

            LinTableData[LIN_TABLE_SIZE - 1].frequency = 0;
            LinTableData[LIN_TABLE_SIZE - 1].kFactor = 0;
            //Parse last table entry
            for (int n = 0; n < LIN_TABLE_SIZE; n++)
            {
                if (LinTableData[n].kFactor <= 0)
                {
                    if (n > 0)
                    {   //Previous entry is the last value
                        lastValid_index = (n - 1); //n > 0
                    }
                    else { lastValid_index = 0; }   //Entry 0 is the last value

                    break;
                }
            }

            // With no valid row left, sending the table is disabled.
            if (lastValid_index < 1 && LinTableData[0].kFactor <= 0)//No row left
            {
                setlintablebtn.Enabled = false;
                setlintablebtn.BackColor = System.Drawing.Color.Empty;
            }
            else {
                // Any remaining valid row re-enables Set and marks it yellow, even when the
                // cleared row was already empty.
                setlintablebtn.Enabled = true;
                setlintablebtn.BackColor = System.Drawing.Color.Yellow;
            }

            lintable.Update();      //New DataSource, new attempt to refresh
            lintable.Refresh();
        }

        /// <summary>
        /// Commits the cell edit as soon as the cell turns dirty, so the bound list gets the value
        /// without waiting for the cell to lose focus.
        /// </summary>
        void lintable_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            lintable.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        /// <summary>
        /// Builds a modal input dialog in code, where Enter accepts and Escape cancels through
        /// AcceptButton and CancelButton. Both entries must parse in the current culture and be
        /// greater than zero; otherwise a message says why no row was added.
        /// </summary>
        void AddRow_btn_Click(object sender, EventArgs e)
        {
            decimal freqPPG;
            decimal kfactor;
            Form prompt = new Form()
            {
                Text = "Add Row"
            };
            Label freqPPGLabel = new Label()
            {
                Text = "Frequency"
            };
            Label ppgLabel = new Label()
            {
                Text = "K-Factor (PPG)",
            };
            TextBox freqPPGBox = new TextBox() { Text = "" };
            TextBox ppgTextBox = new TextBox() { Text = "" };
            Button confirmation = new Button()
            {
                Text = "OK",
                DialogResult = System.Windows.Forms.DialogResult.OK
            };
            Button cancel = new Button()
            {
                Text = "Cancel",
                DialogResult = System.Windows.Forms.DialogResult.Cancel
            };
            freqPPGLabel.SetBounds(9, 15, 372, 13);
            ppgLabel.SetBounds(9, 64, 372, 13);
            ppgTextBox.SetBounds(12, 80, 297, 20);
            freqPPGBox.SetBounds(12, 31, 297, 20);
            confirmation.SetBounds(153, 121, 75, 23);
            cancel.SetBounds(234, 121, 75, 23);
            freqPPGLabel.AutoSize = true;
            ppgTextBox.Anchor = ppgTextBox.Anchor | AnchorStyles.Right;
            freqPPGBox.Anchor = freqPPGBox.Anchor | AnchorStyles.Right;
            confirmation.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            //
            prompt.ClientSize = new System.Drawing.Size(321, 156);
            prompt.Controls.AddRange(new Control[] { freqPPGLabel, ppgLabel, freqPPGBox, ppgTextBox, confirmation, cancel });
            // The width is at least 300 and grows only when the Frequency label's right edge plus
            // a 10 px margin is wider.
            prompt.ClientSize = new System.Drawing.Size(Math.Max(300, freqPPGLabel.Right + 10), prompt.ClientSize.Height);
            prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
            prompt.StartPosition = FormStartPosition.CenterScreen;
            prompt.MinimizeBox = false;
            prompt.MaximizeBox = false;
            prompt.AcceptButton = confirmation;
            prompt.CancelButton = cancel;
            DialogResult check_prompt = prompt.ShowDialog();
            // The entries are read before the prompt and its controls are released.
            string kfactorEntry = ppgTextBox.Text, freqEntry = freqPPGBox.Text;
            prompt.Dispose();
            if (check_prompt != DialogResult.OK) return;
            if (Decimal.TryParse(kfactorEntry, out kfactor) && Decimal.TryParse(freqEntry, out freqPPG))
            {
                if (freqPPG > 0 && kfactor > 0)
                {
                    addTableEntrySorted(freqPPG, kfactor);
                    // Counts the leading valid rows, so here lastValid_index is a count rather
                    // than the index of the last valid row as in the other methods. Example: three
                    // valid rows end the loop at 3.
                    int lastValid_index = 0;

                    //Parse last table entry
                    for (; lastValid_index < LIN_TABLE_SIZE; lastValid_index++)
                    {
                        if (LinTableData[lastValid_index].kFactor <= 0)
                        {
                            break;
                        }
                    }

                    if (lastValid_index < 1)//One row left or less
                    {
                        setlintablebtn.Enabled = false;
                        return;
                    }
                    else {
                        // The yellow mark flags unsent edits, which makes a later Read ask for
                        // confirmation.
                        setlintablebtn.Enabled = true;
                        setlintablebtn.BackColor = System.Drawing.Color.Yellow;
                    }
                }
                else
                {
                    MessageBox.Show("Row not added:\r\nValues must be greater than zero.");
                    return;
                }
            }
            else
            {
                MessageBox.Show("Row not added:\r\nValues must be valid numbers.");
                return;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFIP_lintable));
            lintable = new DataGridView();
            readlintablebtn = new Button();
            enableLinTable = new CheckBox();
            setlintablebtn = new Button();
            clearRow = new Button();
            AddRow_btn = new Button();
            lintablestatus = new Label();
            linTableEnable_txt = new Label();
            ((ISupportInitialize)lintable).BeginInit();
            SuspendLayout();
            // 
            // lintable
            // 
            lintable.BackgroundColor = SystemColors.ControlLightLight;
            lintable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            lintable.Location = new System.Drawing.Point(12, 12);
            lintable.Name = "lintable";
            lintable.Size = new System.Drawing.Size(322, 249);
            lintable.TabIndex = 0;
            lintable.CurrentCellDirtyStateChanged += new EventHandler(lintable_CurrentCellDirtyStateChanged);
            // 
            // readlintablebtn
            // 
            readlintablebtn.Location = new System.Drawing.Point(229, 267);
            readlintablebtn.Name = "readlintablebtn";
            readlintablebtn.Size = new System.Drawing.Size(105, 23);
            readlintablebtn.TabIndex = 1;
            readlintablebtn.Text = "Read Table";
            readlintablebtn.UseVisualStyleBackColor = true;
            readlintablebtn.Click += new EventHandler(readlintablebtn_Click);
            // 
            // enableLinTable
            // 
            enableLinTable.AutoSize = true;
            enableLinTable.Location = new System.Drawing.Point(12, 358);
            enableLinTable.Name = "enableLinTable";
            enableLinTable.Size = new System.Drawing.Size(107, 17);
            enableLinTable.TabIndex = 2;
            enableLinTable.Text = "Enable Linearizer";
            enableLinTable.UseVisualStyleBackColor = true;
            enableLinTable.Click += new EventHandler(enableLinTable_Click);
            // 
            // setlintablebtn
            // 
            setlintablebtn.Location = new System.Drawing.Point(229, 296);
            setlintablebtn.Name = "setlintablebtn";
            setlintablebtn.Size = new System.Drawing.Size(105, 23);
            setlintablebtn.TabIndex = 3;
            setlintablebtn.Text = "Set Table";
            setlintablebtn.UseVisualStyleBackColor = true;
            setlintablebtn.Click += new EventHandler(setlintablebtn_Click);
            // 
            // clearRow
            // 
            clearRow.Location = new System.Drawing.Point(12, 296);
            clearRow.Name = "clearRow";
            clearRow.Size = new System.Drawing.Size(116, 23);
            clearRow.TabIndex = 4;
            clearRow.Text = "Clear Selected Row";
            clearRow.UseVisualStyleBackColor = true;
            clearRow.Click += new EventHandler(clearRow_Click);
            // 
            // AddRow_btn
            // 
            AddRow_btn.Location = new System.Drawing.Point(12, 267);
            AddRow_btn.Name = "AddRow_btn";
            AddRow_btn.Size = new System.Drawing.Size(116, 23);
            AddRow_btn.TabIndex = 72;
            AddRow_btn.Text = "Add New Row";
            AddRow_btn.UseVisualStyleBackColor = true;
            AddRow_btn.Click += new EventHandler(AddRow_btn_Click);
            // 
            // lintablestatus
            // 
            lintablestatus.AutoSize = true;
            lintablestatus.Location = new System.Drawing.Point(25, 24);
            lintablestatus.Name = "lintablestatus";
            lintablestatus.Size = new System.Drawing.Size(79, 13);
            lintablestatus.TabIndex = 73;
            lintablestatus.Text = "Setting Table...";
            lintablestatus.Visible = false;
            // 
            // linTableEnable_txt
            // 
            linTableEnable_txt.AutoSize = true;
            linTableEnable_txt.Location = new System.Drawing.Point(226, 359);
            linTableEnable_txt.Name = "linTableEnable_txt";
            linTableEnable_txt.Size = new System.Drawing.Size(96, 13);
            linTableEnable_txt.TabIndex = 74;
            linTableEnable_txt.Text = "Enabling Linearizer";
            linTableEnable_txt.Visible = false;
            // 
            // frmFIP_lintable
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(346, 382);
            this.Controls.Add(this.linTableEnable_txt);
            this.Controls.Add(this.lintablestatus);
            this.Controls.Add(this.AddRow_btn);
            this.Controls.Add(this.clearRow);
            this.Controls.Add(this.setlintablebtn);
            this.Controls.Add(this.enableLinTable);
            this.Controls.Add(this.readlintablebtn);
            this.Controls.Add(this.lintable);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFIP_lintable";
            this.Text = "Linearizer Configuration";
            FormClosing += new FormClosingEventHandler(frmFIP_lintable_FormClosing);
            Shown += new EventHandler(frmFIP_lintable_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.lintable)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
