/*
 * Upgrades RT50 firmware over the parent form's serial link. The constructor picks the newest
 * matching image in the firmware folder, and the browse button lets the user choose another. The
 * start button resets the device into its bootloader and sends each non-blank 128-byte page from
 * file offset 0x3000. For each page it writes a CRC and a page number, reads both back, then sends
 * the data. It then asks the device to verify memory and jump to the application. Every device
 * exchange goes through the parent form, whose buttons are unlocked and whose polling is resumed
 * when this form closes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace DrasaNex
{
    /// <summary>
    /// RT50 Bootloader form
    /// </summary>
    public class frmRT50_bootload : Form
    {
        //
        // Class members
        //

        /// <summary>The parent form from which the file is opened.</summary>
        private frmRT50 parentForm;
        /// <summary>
        /// The image is split into this many 128-byte pages, counted from byte 0x3000 of the file.
        /// </summary>
        public const uint FLASH_NUMBER_OF_PAGES = 1440;
        public const uint FLASH_PAGE_SIZE = 128; // 128 bytes
        /// <summary>
        /// Failures are counted across the whole transfer, not per page, so the ninth failure
        /// anywhere ends it.
        /// </summary>
        public const uint MAX_ERROR_COUNT = 9;
        /// <summary>
        /// Set from the constructor argument; decides whether closing the form restarts the
        /// parent's polling.
        /// </summary>
        private bool timer_polling_bool = true; // True if polling has been enabled

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox firmwareFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label fwLoadStatus;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label Status_Text;
        //
        // Public methods
        //
        #region Public Methods

        public frmRT50_bootload(frmRT50 parent, bool polling_was_enabled)
        {
            // The search tries names from 01.99 down to 01.01 and stops at the first file that
            // exists. With 01.05 and 01.12 present, 01.12 is chosen; 01.00 is never tried.
            bool found = false;

            parentForm = parent;

            InitializeComponent();

            timer_polling_bool = polling_was_enabled;

            // Determine latest firmware version
            for (int i = 99; found == false && i > 0; i--)
            {
                string BinaryVersion;
                
                // Battery units take the RT50_Battery image; every other variant takes
                // RT50_LoopDC.
                if( parentForm.variant == (uint)RT50_Variant_t.RT50_BATTERY ) // RT50 Battery
                {
                    BinaryVersion = "RT50_Battery_01." + i.ToString("D2") + ".bin";
                }
                else // RT50 -1Vdc / L2
                {
                    BinaryVersion = "RT50_LoopDC_01." + i.ToString("D2") + ".bin";
                }
                BinaryVersion = frmMain.FirmwareDir + "\\" + BinaryVersion;

                if (File.Exists(BinaryVersion))
                {
                    firmwareFile.Text = BinaryVersion;
                    found = true;
                    startButton.Enabled = true;
                    Status_Text.Text = "Upgrade ready to begin";
                }
                else
                {
                    // While nothing is found the box shows the folder and Start stays disabled; a
                    // later hit overwrites both.
                    firmwareFile.Text = frmMain.FirmwareDir;
                    startButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Start button callback, begins to load the firmware into the device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startButton_Click(object sender, EventArgs e)
        {
            // Counts CRC, page-number and page-send failures for the whole transfer.
            uint errorCount = 0;

            // Check file name for valid and firmware; the image must reach the end of the last
            // page before the device is reset into its bootloader.
            if (!File.Exists(firmwareFile.Text) || new FileInfo(firmwareFile.Text).Length < 0x3000 + FLASH_PAGE_SIZE * FLASH_NUMBER_OF_PAGES)
            {
                Status_Text.Text = "Please select a valid binary file to continue";
                MessageBox.Show("Please select a valid binary file to continue", "File not valid", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Update the status
            Status_Text.Text = "Device updating...";

            startButton.Enabled = false;

            // Reset the device

            // Send a special reset command, code = 1234
            parentForm.sendSetCommand(RT50_parsefield.PF_RESET_DEVICE, 1234);

            // After the reset, bootloader mode is requested with the same 1234 code. The first try
            // waits 100 ms, and retries follow every 50 ms. It stops at the first successful send
            // or after 10 retries.
            string cmd = string.Format("$set,{0},{1}", (int)RT50_parsefield.PF_SET_BOOTLOADER_MODE, 1234);
            uint attempts = 0;

            bool Value;
            Thread.Sleep(100);
            Value = parentForm.SendCommand(SerialCommand.FI_SET, cmd, 10);

            while (Value == false && attempts < 10)
            {
                Thread.Sleep(50);
                Value = parentForm.SendCommand(SerialCommand.FI_SET, cmd, 10);
                attempts++;
            }

            // Reads the whole image into memory; the size check above keeps every page read below
            // inside this buffer.
            FileStream fileStream = File.OpenRead(firmwareFile.Text);
            byte[] fileBuffer = new byte[fileStream.Length];
            fileStream.Read(fileBuffer, 0, fileBuffer.Length);
            fileStream.Close();

            uint memoryPosition = 0x3000;
            uint pageErased = 0;
            uint crc;
            byte[] fileBufferSplit = new byte[FLASH_PAGE_SIZE];

            int NonBlankPages = 0;
            uint pagesSent = 0;

            // The first pass only counts non-blank pages, so the progress bar can be scaled to the
            // pages actually sent. A page is blank when all 128 bytes are 0xFF.
            while(pageErased < FLASH_NUMBER_OF_PAGES)
            {
                bool blank = true;
                // Page N starts at 0x3000 + 128*N in the image, e.g. page 2 reads bytes
                // 0x3100..0x317F; the image covers 0x3000 + 1440*128 = 0x30000 bytes, as checked
                // above.
                memoryPosition = 0x3000 + (FLASH_PAGE_SIZE * pageErased);

                for (int i = 0; i < FLASH_PAGE_SIZE; i++)
                {
                    fileBufferSplit[i] = fileBuffer[memoryPosition];
                    memoryPosition++;
                }

                // Check to see if this page is blank or not
                for (int i = 0; i < FLASH_PAGE_SIZE; i++)
                {
                    if (fileBufferSplit[i] != 0xFF)
                    {
                        blank = false;
                    }
                }

                pageErased++;

                if (!blank)
                {
                    NonBlankPages++;
                }
            }

            pageErased = 0;

            // The second pass sends each non-blank page and skips blank pages with no device
            // traffic. A failed step leaves pageErased unchanged, so the same page is retried on
            // the next pass.
            while (pageErased < FLASH_NUMBER_OF_PAGES && errorCount < MAX_ERROR_COUNT)
            {
                bool blank = true;
                memoryPosition = 0x3000 + (FLASH_PAGE_SIZE * pageErased);

                // Check to see if this page is blank or not
                for (int i = 0; i < FLASH_PAGE_SIZE; i++)
                {
                    fileBufferSplit[i] = fileBuffer[memoryPosition];
                    memoryPosition++;
                }

                for (int i = 0; i < FLASH_PAGE_SIZE; i++)
                {
                    if (fileBufferSplit[i] != 0xFF)
                    {
                        blank = false;
                    }
                }

                // Each page follows set-then-read-back order: CRC, then page number, then the 128
                // data bytes. The CRC is seeded with 0xFFFFFFFF.
                if (!blank)
                {
                    // Calculate the CRC value to be appended to the end
                    crc = CRC.CRC8.crc_buffer(0xFFFFFFFF, fileBufferSplit);

                    // Send CRC
                    parentForm.sendSetCommand(RT50_parsefield.PF_BOOTLOADER_CRC, crc);

                    // Verify CRC
                    parentForm.sendGetCommand(RT50_parsefield.PF_BOOTLOADER_CRC);
                    // The get command refreshes the parent's stored value, which is compared with
                    // what was sent. On a mismatch, continue skips the progress update and the 10
                    // ms pause, and the same page is retried.
                    if (crc != Convert.ToUInt32(parentForm.getParam(RT50_parsefield.PF_BOOTLOADER_CRC)))
                    {
                        errorCount++;
                        continue;
                    }

                    // Send page number
                    parentForm.sendSetCommand(RT50_parsefield.PF_BOOTLOADER_PAGE_NUMBER, pageErased);

                    // Verify Page Number
                    parentForm.sendGetCommand(RT50_parsefield.PF_BOOTLOADER_PAGE_NUMBER);
                    if (pageErased != Convert.ToUInt32(parentForm.getParam(RT50_parsefield.PF_BOOTLOADER_PAGE_NUMBER)))
                    {
                        errorCount++;
                        continue;
                    }
                    
                    // Send bootload firmware page
                    bool pageSent = parentForm.sendsetFWCommand(fileBufferSplit);
                    // A failed send is counted but does not advance the page, so the next pass
                    // resends CRC, page number and data.
                    if(!pageSent)
                    {
                        errorCount++;
                    }
                    else
                    {
                        pageErased++;
                        pagesSent++;
                    }

                    Thread.Sleep(10); // Give the signal time to wear off
                }
                else
                {
                    pageErased++;
                }

                // Update progress bar, must be between 0 and 100
                // The share of non-blank pages sent, the same pages the first pass counted.
                int value = (int)((pagesSent / (double)NonBlankPages) * 100);

                // Clamps to the bar's top.
                if (value <= 100)
                {
                    // Example: with 720 non-blank pages and 360 sent, value is (360 / 720) * 100 =
                    // 50.
                    progressBar.Value = value;
                }
                else
                {
                    progressBar.Value = 100;
                }
            }

            // The loop only ends with fewer than 9 errors after every page has been handled, so
            // this branch means the whole image was sent.
            if (errorCount < MAX_ERROR_COUNT)
            {
                // Memory Verify
                parentForm.sendSetCommand(RT50_parsefield.PF_BOOTLOADER_MEMORY_VERIFY, (Decimal)1234);
                // Gives the device 200 ms to check its memory before the result is read back.
                Thread.Sleep(200);

                parentForm.sendGetCommand(RT50_parsefield.PF_BOOTLOADER_MEMORY_VERIFY);
                string res = parentForm.getParam(RT50_parsefield.PF_BOOTLOADER_MEMORY_VERIFY);

                // Any reply containing "true" counts as a pass; on failure the form stays open
                // with the start button enabled again, so the upgrade can be retried.
                if (!res.Contains("true"))
                {
                    Status_Text.Text = "Device Update Failed";
                    startButton.Enabled = true;
                    MessageBox.Show("Memory verify didn't take...");
                    return;
                }

                // Jump to application
                // Send a special command, code = 1234
                parentForm.sendSetCommand(RT50_parsefield.PF_SET_JUMP_TO_APPLICATION, 1234);

                startButton.Enabled = false;

                progressBar.Value = 0;
                // Waits 2.5 s after the jump command before reporting success; the UI thread is
                // blocked meanwhile.
                Thread.Sleep(2500);

                Status_Text.Text = "Device Update Successful!";

                MessageBox.Show("Device update successful!\r\nThe device should restart automatically", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                Thread.Sleep(50);

                parentForm.refreshForm();
                parentForm.unlockButtons();
                // Close raises FormClosing, which also resumes polling if it was on and removes
                // this form from the parent's FormList.
                Close();
            }
            else
            {
                // Reaching nine failures skips the verify and jump steps entirely, then closes the
                // form.
                Status_Text.Text = "Device Update Failed";
                MessageBox.Show("The bootloading process experienced too many errors to continue. The device may be stuck in bootload mode. Please try to load firmware again", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                startButton.Enabled = false;
                Thread.Sleep(50);
                Close();
            }
        }

        /// <summary>
        /// Callback to open a file browse dialog to select the file to be loaded 
        /// into the device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // The chosen file must match the connected variant by a substring test on the whole
            // path text. On a mismatch, Start is disabled until a suitable file is picked.
            OpenFileDialog fd = new OpenFileDialog();

            fd.InitialDirectory = "C:\\";
            fd.Title = "Browse Text Files";
            fd.CheckFileExists = true;
            fd.CheckPathExists = true;
            fd.DefaultExt = "bin";
            fd.Filter = "*.bin|*.bin";
            fd.FilterIndex = 2;
            fd.RestoreDirectory = true;
            fd.ReadOnlyChecked = true;
            fd.ShowReadOnly = true;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                firmwareFile.Text = fd.FileName;

                if (File.Exists(firmwareFile.Text))
                {
                    if (parentForm.variant == (uint)RT50_Variant_t.RT50_BATTERY && !firmwareFile.Text.Contains("RT50_Battery"))
                    {
                        Status_Text.Text = "Binary must be for RT50 Battery, e.g. RT50_Battery_xx.xx.bin";
                        startButton.Enabled = false;
                    }
                    else if (parentForm.variant != (uint)RT50_Variant_t.RT50_BATTERY && !firmwareFile.Text.Contains("RT50_LoopDC"))
                    {
                        Status_Text.Text = "Binary must be for RT50 Loop/DC, e.g. RT50_LoopDC_xx.xx.bin";
                        startButton.Enabled = false;
                    }
                    else
                    {
                        Status_Text.Text = "Upgrade ready to begin";
                        startButton.Enabled = true;
                    }
                }
            }
        }

        #endregion Public Methods

        /// <summary>
        /// Runs on every close, whether the upgrade succeeded or failed. It gives control back to
        /// the parent and restarts polling only if it was running when this form opened. It also
        /// removes this form from FormList if present.
        /// </summary>
        private void frmRT50_bootload_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.unlockButtons();
            // Resume polling
            if (timer_polling_bool == true)
            {
                parentForm.resume_polling();
            }

            int j = parentForm.FormList.IndexOf(this);

            if (j >= 0)
            {
                parentForm.FormList.RemoveAt(j);
            }
            parentForm.refreshForm();
        }

        /// <summary>
        /// Disposes the designer components only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; it also wires both button Click handlers and FormClosing, so renaming a
        /// handler must be matched here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRT50_bootload));
            this.firmwareFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.fwLoadStatus = new System.Windows.Forms.Label();
            this.startButton = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.Status_Text = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // firmwareFile
            // 
            this.firmwareFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firmwareFile.Location = new System.Drawing.Point(52, 12);
            this.firmwareFile.Name = "firmwareFile";
            this.firmwareFile.Size = new System.Drawing.Size(543, 20);
            this.firmwareFile.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "File:";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(52, 44);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(543, 34);
            this.progressBar.TabIndex = 3;
            // 
            // fwLoadStatus
            // 
            this.fwLoadStatus.AutoSize = true;
            this.fwLoadStatus.Location = new System.Drawing.Point(49, 65);
            this.fwLoadStatus.Name = "fwLoadStatus";
            this.fwLoadStatus.Size = new System.Drawing.Size(0, 13);
            this.fwLoadStatus.TabIndex = 4;
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(614, 44);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(97, 34);
            this.startButton.TabIndex = 5;
            this.startButton.Text = "Start Upgrade";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(614, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(39, 26);
            this.button1.TabIndex = 2;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Status_Text
            // 
            this.Status_Text.AutoSize = true;
            this.Status_Text.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Status_Text.Location = new System.Drawing.Point(48, 84);
            this.Status_Text.Name = "Status_Text";
            this.Status_Text.Size = new System.Drawing.Size(334, 20);
            this.Status_Text.TabIndex = 6;
            this.Status_Text.Text = "Select a firmware file and press Start Upgrade";
            // 
            // frmRT50_bootload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 112);
            this.Controls.Add(this.Status_Text);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.fwLoadStatus);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.firmwareFile);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRT50_bootload";
            this.Text = "RT-50 Bootloader";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRT50_bootload_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
