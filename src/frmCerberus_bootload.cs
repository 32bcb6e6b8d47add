using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace DrasaNex
{
    /// <summary>
    /// Edge Sensor (Cerberus) Bootloader form
    /// </summary>
    public partial class frmCerberus_bootload : Form
    {
        //
        // Class members
        //

        /// <summary>The parent form from which the file is opened.</summary>
        private frmCerberus parentForm;
        public const uint FLASH_NUMBER_OF_PAGES = 1440;
        public const uint FLASH_PAGE_SIZE = 128; // 128 bytes
        public const uint MAX_ERROR_COUNT = 9;
        private bool timer_polling_bool = true; // True if polling has been enabled

        //
        // Public methods
        //
        #region Public Methods

        public frmCerberus_bootload(frmCerberus parent, bool polling_was_enabled)
        {
            bool found = false;

            parentForm = parent;

            InitializeComponent();

            timer_polling_bool = polling_was_enabled;

            // Determine latest firmware version
            for (int i = 99; found == false && i > 0; i--)
            {
                string BinaryVersion = frmMain.FirmwareDir + "\\EdgeSensor_01." + i.ToString("D2") + ".bin";

                if (File.Exists(BinaryVersion))
                {
                    firmwareFile.Text = BinaryVersion;
                    found = true;
                    startButton.Enabled = true;
                    Status_Text.Text = "Upgrade ready to begin";
                }
                else
                {
                    // Reset on each miss; if no version 99..1 exists the box shows the firmware
                    // folder and start stays disabled.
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
            parentForm.sendSetCommand(Cerberus_parsefield.PF_RESET_DEVICE, 1234);

            // Parameter 203 with code 1234 is sent as a raw set command and retried up to 10 more
            // times, 50 ms apart, until SendCommand returns true; the loop goes on even if every
            // attempt fails.
            string cmd = string.Format("$set,{0},{1}", (int)Cerberus_parsefield.PF_SET_BOOTLOADER_MODE, 1234);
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

            // The whole image is read into memory; the page loops index straight into this buffer.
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

            // First pass only counts non-blank pages so the progress bar has a denominator; no
            // data is sent here.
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

            // Stops after MAX_ERROR_COUNT failures counted across all pages, not per page; a
            // failed page is retried because pageErased is not advanced.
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

                // Pages of all 0xFF are skipped and never sent, so their page numbers never reach
                // the device.
                if (!blank)
                {
                    // Calculate the CRC value to be appended to the end
                    crc = CRC.CRC8.crc_buffer(0xFFFFFFFF, fileBufferSplit);

                    // Send CRC
                    parentForm.sendSetCommand(Cerberus_parsefield.PF_BOOTLOADER_CRC, crc);

                    // Verify CRC
                    parentForm.sendGetCommand(Cerberus_parsefield.PF_BOOTLOADER_CRC);
                    // The CRC is read back before the page number and data; a mismatch retries the
                    // same page from the CRC step via continue.
                    if (crc != Convert.ToUInt32(parentForm.getParam(Cerberus_parsefield.PF_BOOTLOADER_CRC)))
                    {
                        errorCount++;
                        // continue skips the progress bar update and the delay, so retries run
                        // back to back.
                        continue;
                    }

                    // Send page number
                    parentForm.sendSetCommand(Cerberus_parsefield.PF_BOOTLOADER_PAGE_NUMBER, pageErased);

                    // Verify Page Number
                    parentForm.sendGetCommand(Cerberus_parsefield.PF_BOOTLOADER_PAGE_NUMBER);
                    if (pageErased != Convert.ToUInt32(parentForm.getParam(Cerberus_parsefield.PF_BOOTLOADER_PAGE_NUMBER)))
                    {
                        errorCount++;
                        continue;
                    }
                    
                    // Send bootload firmware page
                    bool pageSent = parentForm.sendsetFWCommand(fileBufferSplit);
                    if(!pageSent)
                    {
                        errorCount++;
                    }
                    else
                    {
                        // Only a successful data send advances to the next page.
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
                    progressBar.Value = value;
                }
                else
                {
                    progressBar.Value = 100;
                }
            }

            // Reached either after all 1440 pages or after the error limit; only the first case
            // goes on to memory verify.
            if (errorCount < MAX_ERROR_COUNT)
            {
                // Memory Verify
                parentForm.sendSetCommand(Cerberus_parsefield.PF_BOOTLOADER_MEMORY_VERIFY, (Decimal)1234);
                // Gives the device time to verify before the result is read back.
                Thread.Sleep(200);

                parentForm.sendGetCommand(Cerberus_parsefield.PF_BOOTLOADER_MEMORY_VERIFY);
                string res = parentForm.getParam(Cerberus_parsefield.PF_BOOTLOADER_MEMORY_VERIFY);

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
                parentForm.sendSetCommand(Cerberus_parsefield.PF_SET_JUMP_TO_APPLICATION, 1234);

                startButton.Enabled = false;

                progressBar.Value = 0;
                Thread.Sleep(2500);

                Status_Text.Text = "Device Update Successful!";

                MessageBox.Show("Device update successful!\r\nThe device should restart automatically", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                Thread.Sleep(50);

                parentForm.refreshForm();
                parentForm.unlockButtons();
                Close();
            }
            else
            {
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
                    // The file name is checked by substring only; an unmatched pick keeps start
                    // disabled.
                    if (!firmwareFile.Text.Contains("EdgeSensor"))
                    {
                        Status_Text.Text = "Binary must be for the Edge Sensor, e.g. EdgeSensor_xx.xx.bin";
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
        /// Hands buttons and polling back to the parent and removes this form from its list,
        /// however the form closes.
        /// </summary>
        private void frmCerberus_bootload_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.unlockButtons();
            // Resume polling
            if (timer_polling_bool == true)
            {
                parentForm.resume_polling();
            }

            // IndexOf returns -1 when the form isn't in the list, so the guard skips the removal.
            int j = parentForm.FormList.IndexOf(this);

            if (j >= 0)
            {
                parentForm.FormList.RemoveAt(j);
            }
            parentForm.refreshForm();
        }
    }
}
