/*
 * Uploads a firmware image to a device in bootloader mode, using the parent frmFIP form's command
 * methods. The constructor preselects the highest-numbered FAC_01.NN.bin found in
 * frmMain.FirmwareDir, and the browse button can replace it. Start resets the device and requests
 * bootloader mode. It then sends each non-blank page, first checking its CRC and page number by
 * read-back. Finally it asks the device to verify memory and then to jump to the application.
 * Closing the form unlocks the parent, resumes its polling if it was on, and removes this form
 * from the parent's FormList.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace DrasaNex
{
    public partial class frmFIP_bootload : Form
    {
        /// <summary>
        /// The image is read as 16 pages of 2048 bytes from file offset 0x3000, so the file must
        /// hold at least 0x3000 + 32768 = 45056 bytes. A shorter file is refused before the device
        /// is reset.
        /// </summary>
        public const uint FLASH_NUMBER_OF_PAGES = 16;
        public const uint FLASH_PAGE_SIZE = 2048;
        /// <summary>
        /// Limit on errors summed over the whole upload, not per page. A CRC, page-number or
        /// page-send failure each adds one, and the ninth error ends the page loop and takes the
        /// failure path.
        /// </summary>
        public const uint MAX_ERROR_COUNT = 9;

        /// <summary>
        /// Parent form that owns the device link; every command in this form goes through it.
        /// </summary>
        frmFIP parentForm;
        /// <summary>
        /// Whether the parent was polling when this form opened; it is read only on closing, to
        /// decide whether to resume polling.
        /// </summary>
        bool timer_polling_bool = true;

        public frmFIP_bootload(frmFIP parent, bool polling_was_enabled)
        {
            bool found_match = false;
            parentForm = parent;
            InitializeComponent();

            timer_polling_bool = polling_was_enabled;

            // Counts down from 99 to 1, so the highest-numbered file that exists wins and the loop
            // stops at the first hit. For example, with FAC_01.03.bin and FAC_01.07.bin present,
            // 07 is chosen; 00 is never tried.
            for (int i = 99; (!found_match) && (i > 0); i--)
            {
                string file_wanted;
                file_wanted = "FAC_01." + i.ToString("D2") + ".bin";
                file_wanted = frmMain.FirmwareDir + "\\" + file_wanted;

                if (File.Exists(file_wanted))
                {
                    firmwareFile.Text = file_wanted;
                    found_match = true;
                    startButton.Enabled = true;
                    Status_Text.Text = "Upgrade ready to begin";
                }
                else
                {
                    // A miss before any match leaves the directory in the box and Start disabled;
                    // if no file is found at all, the form opens in this state.
                    firmwareFile.Text = frmMain.FirmwareDir;
                    startButton.Enabled = false;
                }
            }
        }


        private void startButton_Click(object sender, EventArgs e)
        {
            UInt32 error_count = 0;
            // The size check uses the same page constants as the copy loops below, so every read
            // of data stays inside the array. A missing or short file gets the message at the
            // bottom instead.
            if (File.Exists(firmwareFile.Text) && new FileInfo(firmwareFile.Text).Length >= 0x3000 + FLASH_PAGE_SIZE * FLASH_NUMBER_OF_PAGES)
            {
                Status_Text.Text = "Device updating...";
                this.startButton.Enabled = false;

                // The device is reset first, then asked for bootloader mode below.
                parentForm.sendSetCommand(FIP_parsefield.PF_RESET_DEVICE, 1234);
                
                string data_to_send;

                data_to_send = string.Format("$set,{0},{1}", (int)FIP_parsefield.PF_SET_BOOTLOADER_MODE, 1234);

                UInt32 tries_count = 0;
                bool success = true;

                // One attempt after 100 ms, then up to 10 retries 100 ms apart, stopping at the
                // first that SendCommand reports as successful.
                Thread.Sleep(100);
                success = parentForm.SendCommand(SerialCommand.FI_SET, data_to_send, 10);
                while ((!success) && (tries_count < 10))
                {
                    Thread.Sleep(100);
                    success = parentForm.SendCommand(SerialCommand.FI_SET, data_to_send, 10);
                    tries_count++;
                }


                FileStream fs = File.OpenRead(firmwareFile.Text);
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, data.Length);
                fs.Close();

                UInt32 fw_start = 0x3000;
                UInt32 i = 0;
                byte[] fw_page = new byte[FLASH_PAGE_SIZE];
                UInt32 crc;
                Int32 pageswitheverything = 0;
                UInt32 pages_sent = 0;

                // The first pass only counts non-blank pages, giving the denominator for the
                // progress bar; nothing is sent.
                while (i < FLASH_NUMBER_OF_PAGES)
                {
                    bool blank = true;
                    fw_start = 0x3000 + (FLASH_PAGE_SIZE * i);
                    
                    for (int j = 0; j < FLASH_PAGE_SIZE; j++)
                    {
                        fw_page[j] = data[fw_start];
                        fw_start = fw_start + 1;
                    }

                    // A page is blank when all 2048 bytes are 0xFF; a single other byte makes it
                    // non-blank.
                    for (int j = 0; j < FLASH_PAGE_SIZE; j++)
                    {
                        if (fw_page[j] != 0xFF)
                        {
                            blank = false;
                        }
                    }


                    i = i + 1;
                    if (blank == false)
                    {
                        pageswitheverything = pageswitheverything + 1;
                    }
                }





                
                
                i = 0;


                // The second pass sends pages. i advances only after a page is sent or found
                // blank, so a failed step retries the same page until MAX_ERROR_COUNT is reached.
                while ((i < FLASH_NUMBER_OF_PAGES) && (error_count < MAX_ERROR_COUNT))
                {
                    bool blank = true;
                    fw_start = 0x3000 + (FLASH_PAGE_SIZE * i);
                    
                    for (int j = 0; j < FLASH_PAGE_SIZE; j++)
                    {
                        fw_page[j] = data[fw_start];
                        fw_start = fw_start + 1;
                    }

                    for (int j = 0; j < FLASH_PAGE_SIZE; j++)
                    {
                        if (fw_page[j] != 0xFF)
                        {
                            blank = false;
                        }
                    }







                    if (blank == false)
                    {
                        crc = CRC.CRC8.crc_buffer(0xFFFFFFFF, fw_page);
                        string crc_str;



                        // The CRC, seeded with 0xFFFFFFFF, is written and then read back with a
                        // get and compared. The page number is handled the same way, so the device
                        // is known to hold both before the page data goes out.
                        parentForm.sendSetCommand(FIP_parsefield.PF_BOOTLOADER_CRC, crc);
                        parentForm.sendGetCommand(FIP_parsefield.PF_BOOTLOADER_CRC);
                        crc_str = parentForm.getParam(FIP_parsefield.PF_BOOTLOADER_CRC);

                        // A read-back mismatch counts an error and jumps straight to the next
                        // iteration. That iteration rebuilds the same page, and the progress
                        // update is skipped.
                        if (crc != Convert.ToUInt32(crc_str))
                        {
                            error_count = error_count + 1;
                            continue;
                        }



                        parentForm.sendSetCommand(FIP_parsefield.PF_BOOTLOADER_PAGE_NUMBER, i);
                        parentForm.sendGetCommand(FIP_parsefield.PF_BOOTLOADER_PAGE_NUMBER);

                        if (i != Convert.ToUInt32(parentForm.getParam(FIP_parsefield.PF_BOOTLOADER_PAGE_NUMBER)))
                        {
                            error_count = error_count + 1;
                            continue;
                        }



                        

                        // Page data is sent last. On success both the page index and the sent
                        // count advance; on failure the same page is tried again.
                        if (parentForm.sendsetFWCommand(fw_page) == true)
                        {
                            i = i + 1;
                            pages_sent = pages_sent + 1;
                        }
                        else
                        {
                            error_count = error_count + 1;
                        }

                        System.Threading.Thread.Sleep(10);
                    }
                    else
                    {
                        // Blank pages are skipped, not sent, and do not count toward pages_sent.
                        i = i + 1;
                    }

                    // update the progress bar.
                    // The share of non-empty pages sent, the pages the first pass counted.
                    int percentage = (int)(((double)pages_sent / pageswitheverything) * 100);

                    // Keeps the value within the bar's 0 to 100 range; for example, 3 of 12 pages
                    // sent gives (3 / 12) * 100 = 25.
                    if (percentage <= 100)
                    {
                        progressBar.Value = percentage;
                    }
                    else
                    {
                        progressBar.Value = 100;
                    }

                }

                if (error_count < MAX_ERROR_COUNT)
                {
                    // After all pages, the device is asked to verify memory. 200 ms later the
                    // result is read back and must contain the text true.
                    parentForm.sendSetCommand(FIP_parsefield.PF_BOOTLOADER_MEMORY_VERIFY, 1234);
                    System.Threading.Thread.Sleep(200);

                    parentForm.sendGetCommand(FIP_parsefield.PF_BOOTLOADER_MEMORY_VERIFY);
                    string memory_verify;
                    memory_verify = parentForm.getParam(FIP_parsefield.PF_BOOTLOADER_MEMORY_VERIFY);
                    if (!memory_verify.Contains("true"))
                    {
                        // Start is enabled again, so the upgrade can be retried.
                        Status_Text.Text = "Device Update Failed";
                        this.startButton.Enabled = true;
                        MessageBox.Show("Memory verify didn't take...");
                        return;
                    }

                    // The device is told to jump to the application only after verify passes; the
                    // 2.5 s wait comes before the success message.
                    parentForm.sendSetCommand(FIP_parsefield.PF_SET_JUMP_TO_APPLICATION, 1234);

                    startButton.Enabled = false;
                    progressBar.Value = 0;
                    System.Threading.Thread.Sleep(2500);
                    Status_Text.Text = "Device Update Successful!";

                    // want to say success!
                    MessageBox.Show("Device update successful!\r\nThe device should restart automatically", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    System.Threading.Thread.Sleep(50);

                    // want to close main firmware loading screen
                    parentForm.refreshForm();
                    parentForm.unlockButtons();
                    // Close raises FormClosing, which unlocks the parent again, may resume polling
                    // and removes this form from FormList.
                    Close();
                }
                else
                {
                    // Reached once nine errors have accumulated. The form closes with Start
                    // disabled, and the device is not told to jump to the application.
                    Status_Text.Text = "Device Update Failed";

                    // want to say failed!
                    MessageBox.Show("The bootloading process experienced too many errors to continue. The device may be stuck in bootload mode. Please try to load firmware again", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.startButton.Enabled = false;
                    System.Threading.Thread.Sleep(50);

                    // want to close main firmware loading screen
                    Close();
                }



            }
            else
            {
                Status_Text.Text = "Please select a valid binary file to continue";
                MessageBox.Show("Please select a valid binary file to continue", "File not valid", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }


        /// <summary>
        /// Browse picks a .bin file, and its path replaces the box text even if it is then
        /// rejected. Start is enabled only when the full path contains FAC_; file size is checked
        /// later, in Start.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.InitialDirectory = @"C:\";
            fdlg.Title = "Browse Text Files";
            fdlg.CheckFileExists = true;
            fdlg.CheckPathExists = true;
            fdlg.DefaultExt = "bin";
            fdlg.Filter = "*.bin|*.bin";
            fdlg.FilterIndex = 2;
            fdlg.RestoreDirectory = true;
            fdlg.ReadOnlyChecked = true;
            fdlg.ShowReadOnly = true;
            if (fdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                firmwareFile.Text = fdlg.FileName;
                if (File.Exists(firmwareFile.Text))
                {
                    if (!firmwareFile.Text.Contains("FAC_"))
                    {
                        Status_Text.Text = "Binary must be for FAC, e.g. FAC_xx.xx.bin";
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

        /// <summary>
        /// Runs on every close, whether from the success path, the error path or the user. The
        /// FormList entry is removed only if present.
        /// </summary>
        private void frmFIP_bootload_FormClosing(object sender, FormClosingEventArgs e)
        {
            parentForm.unlockButtons();
            if (timer_polling_bool == true)
            {
                parentForm.resume_polling();
            }

            int index = parentForm.FormList.IndexOf(this);
            if (index >= 0)
            {
                parentForm.FormList.RemoveAt(index);
            }
            parentForm.refreshForm();
        }
    }
}
