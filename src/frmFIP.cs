/*
 * Drives a device over a serial port using a line-based text protocol. Commands go out as
 * CRLF-terminated lines, and a background thread gathers incoming bytes into lines and hands each
 * one to the UI thread, where StringParser matches it against the command recorded in curCommand.
 * SendCommand and SendData set curCommand, write, then pump messages until the parser clears it or
 * the timeout passes. Each exchange is therefore synchronous for the caller, and only one can be
 * pending at a time. Values from $got replies are cached in getData and read through getParam. A
 * one-second timer polls live values, and each setup window opens only after a worker has paused
 * polling and waited for any poll pass to finish.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace DrasaNex
{
    /// <summary>
    /// FIP main window: the FIP sister of frmCerberus and frmRT50, speaking the same "$" protocol
    /// with the FIP_parsefield map. It shows the live frequency and flow rate and opens the FIP
    /// dialogs.
    /// </summary>
    public partial class frmFIP : Form
    {
        /// <summary>
        /// Delegate types passed to Invoke so the reader thread and the pause worker can run
        /// methods on the UI thread.
        /// </summary>
        private delegate void StringDelegate(String s);
        private delegate void VoidDelegate();
        private delegate void BooleanDelegate(bool b);

        /// <summary>
        /// Settings state that updateSettingsStatus shows in the status box at the right of the
        /// menu bar.
        /// </summary>
        public enum StatusType
        {
            ERROR,
            OK,
            CHANGES,
            SAVING,
            SAVED,
            DISCONNECTED
        }

        /// <summary>
        /// Child windows opened from the menus; the Show methods add each one, and FormClosing
        /// drains the list by closing its first entry until the list is empty.
        /// </summary>
        public ArrayList FormList = new ArrayList();
        public SerialPort serialPort;
        /// <summary>
        /// Master polling switch: pause_polling and FormClosing clear it, and resume_polling sets
        /// it. SendCommand and SendData restart the timer only while it is set, and pollGetCommands
        /// checks it between fields.
        /// </summary>
        public bool global_polling_enabled = true;
        /// <summary>
        /// True while pollGetCommands is sending its gets; the pause worker spins on it so a setup
        /// window never opens during a poll pass.
        /// </summary>
        public bool polling_ongoing = false;

        StatusType deviceStatus = StatusType.OK;
        /// <summary>
        /// The command awaiting a reply. NONE means idle or answered, and ABORT means rejected. The
        /// senders and StringParser both write it on the UI thread, because replies arrive through
        /// Invoke.
        /// </summary>
        SerialCommand curCommand = SerialCommand.NONE;
        String curCommandSent;
        frmDebug debug;
        /// <summary>
        /// Background thread running SerialReader; a new one is started on every successful open.
        /// </summary>
        Thread reader;
        /// <summary>
        /// Loop flag for SerialReader; clearing it lets the thread end after its current pass.
        /// </summary>
        bool serialReaderEnabled = true;
        /// <summary>
        /// One worker shared by all four menu entries; it pauses polling off the UI thread, then
        /// opens the chosen window.
        /// </summary>
        private BackgroundWorker pause_polling_and_wait;

        private frmFIP_calibration FIP_calibration;
        private frmFIP_lintable FIP_lintable;
        private frmFIP_btsettings FIP_btsettings;
        private frmFIP_bootload FIP_bootload;

        /// <summary>
        /// The last raw text received for each field number. The FIP map uses address 255, so there
        /// are 256 slots; a slot is null until the device has answered a get for it.
        /// </summary>
        String[] getData = new String[256];

        /// <summary>
        /// Group 1 is the field number and group 2 the rest of the line. The $ anchor matches
        /// before the trailing newline, so group 2 keeps a carriage return that StringParser
        /// strips.
        /// </summary>
        Regex recieveGetPattern;

        /// <summary>
        /// Fields read on each timer tick: the raw frequency, the flow rate in user units and the
        /// two units it is given in.
        /// </summary>
        FIP_parsefield[] tick_pfs = { FIP_parsefield.PF_OUTPUT_FREQ_RAW,
                                      FIP_parsefield.PF_OUTPUT_FLOW_RATE_USER_UNITS,
                                      FIP_parsefield.PF_TIMEBASE_UNITS,
                                      FIP_parsefield.PF_VOLUMEBASE_UNITS };

        /// <summary>
        /// A non-null port name is put in the combo box and opened at once; null fills the port
        /// list instead. InitializeComponent must run before any control is touched, and serialPort
        /// must exist before openButton_Click uses it.
        /// </summary>
        public frmFIP(String port)
        {
            // Double buffering lets the live values repaint without flicker.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            InitializeComponent();

            pause_polling_and_wait = new BackgroundWorker();
            pause_polling_and_wait.DoWork += new DoWorkEventHandler(pause_polling_and_wait_DoWork);

            serialPort = new SerialPort();
            if (port != null)
            {
                comList.Text = port;
                currentStatusLabel.Text = "Connecting...";
                openButton_Click(this, null);
            }
            else
            {
                fillcombox();
            }
            recieveGetPattern = new Regex(@"\$got,(\d*),(.*$)");

            // The debug window is given the port and this window's title.
            debug = new frmDebug(serialPort, Text);
        }

        public void lockButtons()
        {
            button_state(false);
        }
        public void unlockButtons()
        {
            button_state(true);
        }
        /// <summary>
        /// Enables or disables the Setup menu, Pause Polling and Upgrade Firmware together; Debug
        /// Terminal stays available in either state.
        /// </summary>
        private void button_state(bool state)
        {
            setupToolStripMenuItem.Enabled = state;
            pausePollingToolStripMenuItem.Enabled = state;
            upgradeFirmwareToolStripMenuItem.Enabled = state;
        }

        /// <summary>
        /// Sorts the port names, replaces the combo box items and selects the first; with no ports
        /// the list stays empty and nothing is selected.
        /// </summary>
        void fillcombox()
        {
            ArrayList tempList = new ArrayList(frmMain.GetPortNames());
            tempList.Sort(new ComboBoxComparer(true));
            comList.Items.Clear();
            comList.Items.AddRange(tempList.ToArray());
            if (comList.Items.Count > 0)
                comList.SelectedIndex = 0;
        }

        /// <summary>
        /// Reloads the firmware version and the serial number from the device.
        /// </summary>
        public void refreshForm()
        {
            // Each box is updated only when its get succeeded, so a timeout leaves the earlier
            // text, which is "--" at start.
            if (sendGetCommand(FIP_parsefield.PF_FW_VERSION))
            {
                fwRevision.Text = getParam(FIP_parsefield.PF_FW_VERSION);
            }
            if (sendGetCommand(FIP_parsefield.PF_SERIAL_NUMBER))
            {
                SNtextBox.Text = getParam(FIP_parsefield.PF_SERIAL_NUMBER);
            }
        }

        /// <summary>
        /// Same bounds as the sisters' calibration scale: MAMPS_4_20 returns 4 and 20.
        /// </summary>
        public decimal getOutputFromScale_Calibration(output_scale type, int lowOrHigh)
        {
            // A lowOrHigh of 0 selects the low bound and any other value the high one, so
            // VOLTS_1_5 with 1 gives 5; an unknown scale gives -1.
            switch (type)
            {
                case output_scale.VOLTS_0_5:
                    return lowOrHigh == 0 ? 0 : 5;
                case output_scale.VOLTS_1_5:
                    return lowOrHigh == 0 ? 1 : 5;
                case output_scale.VOLTS_0_10:
                    return lowOrHigh == 0 ? 0 : 10;
                case output_scale.VOLTS_2_10:
                    return lowOrHigh == 0 ? 2 : 10;
                case output_scale.MAMPS_4_20:
                    return lowOrHigh == 0 ? 4 : 20;
                default:
                    return -1;
            }
        }

        #region Send Command Functions

        //linearizer function
        public bool sendGetLTCommand(int index)
        {
            // Waits up to 1000 ms for a $gotLT reply, which StringParser passes to the open table
            // window.
            bool result = SendCommand(SerialCommand.FI_GETLT, String.Format("$getLT,{0}", index), 1000);
            if (!result)
            {
                currentStatusLabel.Text = String.Format("Failed - Could not get linearizer table value {0}", index);
            }
            // Leaves a short gap before the next command goes out.
            Thread.Sleep(10);
            return result;
        }

        public bool sendSetLTCommand(int index, String frequency, String kFactor)
        {
            // No pending command is registered, so no reply is awaited; the 200 ms sleep is the
            // only pacing, and the result is true whatever happens.
            SendString(String.Format("$setLT,{0},{1},{2}", index, frequency, kFactor));
            Thread.Sleep(200);
            return true;
        }

        public bool sendSetCommand(FIP_parsefield addr, decimal value)
        {
            // The invariant culture keeps a period as the decimal separator on any PC locale, so
            // 1.5 is sent as "1.5" and never as "1,5".
            return sendSetCommand(addr, value.ToString(CultureInfo.InvariantCulture));
        }

        public bool sendSetCommand(FIP_parsefield addr, int value)
        {
            return sendSetCommand(addr, value.ToString());
        }

        public bool sendSetCommand(FIP_parsefield addr, String value)
        {
            // Longer values are cut to their first 32 characters before sending.
            if (value.Length > 32) { value = value.Substring(0, 32); }
            // The line is "$set,<field number>,<value>", and it succeeds only if a line containing
            // $sot arrives within 500 ms.
            bool result = SendCommand(SerialCommand.FI_SET, String.Format("$set,{0},{1}", (int)addr, value), 500);
            // A failure to set PF_RESET_DEVICE is not written to the status bar.
            if (!result && addr != FIP_parsefield.PF_RESET_DEVICE)
            {
                currentStatusLabel.Text = String.Format("Failed - Could not set '{0}' to '{1}'", addr, value);
            }
            Thread.Sleep(10);
            return result;
        }

        /// <summary>
        /// Two-step transfer: the "$setFW" command has to be acknowledged before the raw page is
        /// sent, and the page is answered by "$Page Write PASS".
        /// </summary>
        public bool sendsetFWCommand(byte[] payload)
        {
            // The fixed "$setFW,1234" line must be answered within 500 ms before any page bytes go
            // out.
            bool result = SendCommand(SerialCommand.FI_FW_LOAD, "$setFW,1234", 500);
            if (!result)
            {
                currentStatusLabel.Text = "Failed FW load";
            }
            else
            {
                // StringParser accepts either $sotFW or $Page Write PASS while FI_FW_LOAD is
                // pending, so the same state serves both steps.
                result = SendData(SerialCommand.FI_FW_LOAD, payload, 500);
            }
            Thread.Sleep(10);
            return result;
        }

        public bool sendGetCommand(FIP_parsefield addr)
        {
            // On success, StringParser has already stored the value in getData, so getParam can
            // read it right after.
            bool result = SendCommand(SerialCommand.FI_GET, String.Format("$get,{0}", (int)addr), 500);
            if (!result)
            {
                currentStatusLabel.Text = String.Format("Failed - Could not get '{0}'", addr);
            }
            Thread.Sleep(10);
            return result;
        }

        public string getParam(FIP_parsefield addr)
        {
            // Returns the cached text, or null if the field was never received. A failed get
            // leaves any earlier value in place, so callers check sendGetCommand first.
            return getData[(int)addr];
        }

        /// <summary>
        /// Sends one command and waits for StringParser to clear curCommand, pumping messages with
        /// DoEvents because the reply is delivered through Invoke onto this same UI thread. The
        /// polling timer is stopped for the exchange and restarted only if this call stopped it.
        /// </summary>
        public bool SendCommand(SerialCommand cmd, String cmdstring, int timeout)
        {
            // The timer is stopped only if it was running and polling is enabled, so a command
            // sent while paused never starts the timer.
            bool should_restart_polling = false;
            if (pollingTimer.Enabled && global_polling_enabled)
            {
                pollingTimer.Enabled = false;
                should_restart_polling = true;
            }

            bool success = false;
            if (serialPort.IsOpen)
            {
                // The deadline is fixed before the write, so time spent in SendString flushing the
                // output counts against the timeout; with 500 the wait ends 500 ms after the call
                // began.
                DateTime end = DateTime.Now.AddMilliseconds(timeout);
                curCommand = cmd;
                curCommandSent = cmdstring;
                SendString(curCommandSent);

                while (curCommand != SerialCommand.NONE && curCommand != SerialCommand.ABORT)
                {
                    // DoEvents lets the Invoke from the reader thread run StringParser on this
                    // thread, which is what clears curCommand.
                    Application.DoEvents();
                    if (DateTime.Now >= end)
                        break;
                }
                Thread.Sleep(25);

                // A timeout and an ABORT both give false. After a timeout curCommand stays set, so
                // a late reply is still parsed against it until the next command overwrites it.
                success = curCommand == SerialCommand.NONE;
            }

            if (should_restart_polling && global_polling_enabled)
                pollingTimer.Enabled = true;

            return success;
        }

        /// <summary>
        /// Waits the same way as SendCommand, but writes raw bytes with no CRLF, leaves
        /// curCommandSent unchanged and has no closing 25 ms pause.
        /// </summary>
        public bool SendData(SerialCommand cmd, byte[] data_payload, int timeout)
        {
            bool should_restart_polling = false;
            if (pollingTimer.Enabled && global_polling_enabled)
            {
                pollingTimer.Enabled = false;
                should_restart_polling = true;
            }

            bool success = false;
            if (serialPort.IsOpen)
            {
                DateTime end = DateTime.Now.AddMilliseconds(timeout);
                curCommand = cmd;
                SendData(data_payload);
                while (curCommand != SerialCommand.NONE && curCommand != SerialCommand.ABORT)
                {
                    Application.DoEvents();
                    if (DateTime.Now >= end)
                        break;
                }
                success = curCommand == SerialCommand.NONE;
            }

            if (should_restart_polling && global_polling_enabled)
                pollingTimer.Enabled = true;

            return success;
        }

        /// <summary>
        /// Appends CRLF because the device parses commands line by line; write errors are
        /// swallowed, so the caller learns of failure only through the reply timeout.
        /// </summary>
        public void SendString(String s)
        {
            // Encodes the line as UTF-8, then pumps messages until the driver's output buffer is
            // empty.
            if (serialPort.IsOpen)
            {
                try
                {
                    SendData(new UTF8Encoding().GetBytes(s + "\r\n"));
                    while (serialPort.BytesToWrite > 0)
                        Application.DoEvents();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Writes the bytes unchanged; unlike SendString, nothing here catches an exception from
        /// Write, so it reaches the caller.
        /// </summary>
        public void SendData(byte[] data)
        {
            if (serialPort.IsOpen)
            {
                serialPort.Write(data, 0, data.Length);
            }
        }

        #endregion

        /// <summary>
        /// Reads one byte at a time; each '\n' ends a line, and since each byte is cast straight to
        /// a char, only single-byte characters survive intact. Echo and parsing both run through
        /// Invoke, so the reader blocks until the UI thread has handled the line, and lines are
        /// processed in arrival order.
        /// </summary>
        private void SerialReader()
        {
            StringBuilder inputBuffer = new StringBuilder();
            while (serialReaderEnabled)
            {
                try
                {
                    while (serialPort.BytesToRead > 0)
                    {
                        Int32 readByte = serialPort.ReadByte();
                        if (readByte != -1)
                            inputBuffer.Append((char)readByte);
                        if (readByte == '\n')
                        {
                            String returnString = inputBuffer.ToString();
                            // Removes ANSI escape sequences such as colour codes, so
                            // "\x1B[32mOK\n" becomes "OK\n".
                            returnString = Regex.Replace(returnString, "\x1B\\[[0-?]*[ -/]*[@-~]", "");
                            this.Invoke(new StringDelegate(terminal_print), returnString);
                            this.Invoke(new StringDelegate(StringParser), returnString);
                            inputBuffer = new StringBuilder();
                        }
                    }
                }
                catch
                {
                    // Any read or Invoke error, for example after the port closes, discards the
                    // partial line and the loop carries on.
                    inputBuffer = new StringBuilder();
                }
                // Sleeps 1 ms between polls of BytesToRead, so the thread does not spin a core.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Interprets one received line according to the command pending. Setting curCommand to
        /// NONE signals success to the waiting sender and ABORT signals failure; lines that match
        /// nothing leave it pending until the timeout.
        /// </summary>
        private void StringParser(String s)
        {
            if (curCommand == SerialCommand.FI_GET)
            {
                //$got,fieldNumber,[value]
                if (s.Contains("$got"))
                {
                    Match recieveGetMatch = recieveGetPattern.Match(s);
                    if (recieveGetMatch.Success)
                    {
                        Int32 tmpField;
                        if (int.TryParse(recieveGetMatch.Groups[1].Value, out tmpField) && tmpField < 256 && tmpField >= 0)
                        {
                            // For "$got,7,12.5\r\n", group 2 is "12.5\r", and getData[7] becomes
                            // "12.5".
                            getData[tmpField] = recieveGetMatch.Groups[2].Value.Replace("\r", "");
                        }
                        curCommand = SerialCommand.NONE;
                    }
                    else
                    {
                        // A line containing $got that does not fit the pattern fails the get at
                        // once instead of waiting for the timeout.
                        curCommand = SerialCommand.ABORT;
                    }
                }
            }
            else if (curCommand == SerialCommand.FI_SET)
            {
                //$sot,
                if (s.Contains("$sot"))
                {
                    curCommand = SerialCommand.NONE;
                }
            }
            else if (curCommand == SerialCommand.FI_GETLT)
            {
                //$gotLT,entrynumber,frequency,k-factor
                if (s.Contains("$gotLT"))
                {
                    string[] temp = s.Split(',');
                    Int32 iTemp;
                    decimal dFreq, dKFac;
                    // Numbers are read in the invariant culture, so "$gotLT,3,100.5,2.25" gives
                    // entry 3, frequency 100.5 and k-factor 2.25.
                    if (int.TryParse(temp[1], out iTemp) &&
                        decimal.TryParse(temp[2], NumberStyles.Number, CultureInfo.InvariantCulture, out dFreq) &&
                        decimal.TryParse(temp[3], NumberStyles.Number, CultureInfo.InvariantCulture, out dKFac))
                    {
                        // The open table window knows which values it accepts.
                        if (FIP_lintable != null && FIP_lintable.addTableEntry(iTemp, dFreq, dKFac))
                        {
                            curCommand = SerialCommand.NONE;
                        }
                        else
                        {
                            // With no table window open, or an entry the window refuses, ABORT
                            // ends the wait at once with failure.
                            curCommand = SerialCommand.ABORT;
                        }
                    }
                    else
                    {
                        // A reply whose numbers fail to parse still counts as success, and no
                        // entry is added.
                        curCommand = SerialCommand.NONE;
                    }
                }
            }
            else if (curCommand == SerialCommand.FI_FW_LOAD)
            {
                //$sotFW, then $Page Write PASS after the page
                if (s.Contains("$sotFW") || s.Contains("$Page Write PASS"))
                {
                    curCommand = SerialCommand.NONE;
                }
            }
        }

        private void terminal_print(String s)
        {
            // Appends the line, line ending included, to the debug window's text box.
            debug.debugterminal.AppendText(s);
        }

        /// <summary>
        /// Records the status in deviceStatus as well as displaying it.
        /// </summary>
        public void updateSettingsStatus(StatusType type)
        {
            // Returns without effect if the status box does not exist.
            if (status == null)
                return;
            deviceStatus = type;
            switch (type)
            {
                case StatusType.ERROR:
                    status.Text = "ERROR";
                    status.BackColor = Color.Red;
                    break;
                case StatusType.OK:
                    status.Text = "OK";
                    status.BackColor = Color.LightGreen;
                    break;
                case StatusType.CHANGES:
                    status.Text = "UNSAVED";
                    status.BackColor = Color.Yellow;
                    break;
                case StatusType.SAVING:
                    status.Text = "Saving...";
                    status.BackColor = Color.LightGreen;
                    break;
                case StatusType.SAVED:
                    status.Text = "Saved.";
                    status.BackColor = Color.Lime;
                    break;
                case StatusType.DISCONNECTED:
                    status.Text = "Disconnected";
                    status.BackColor = Color.White;
                    break;
            }
        }

        private void currentStatusLabel_TextChanged(object sender, EventArgs e)
        {
            // Text containing "OK", such as "OK - Connected", sets the box to OK, and text
            // containing "Failed" sets it to ERROR; anything else, such as "Connecting..." or
            // "Disconnected", leaves it as it is. The event fires only when the text changes.
            if (currentStatusLabel.Text.Contains("OK"))
            {
                updateSettingsStatus(StatusType.OK);
            }
            else if (currentStatusLabel.Text.Contains("Failed"))
            {
                updateSettingsStatus(StatusType.ERROR);
            }
        }

        #region Com Handling & Form Unload

        /// <summary>
        /// Polling starts only after refreshForm has filled in the fields from the device.
        /// </summary>
        private void frmFIP_Shown_Global()
        {
            if (serialPort.IsOpen)
            {
                refreshForm();
                resume_polling();
            }
        }

        private void frmFIP_Shown(object sender, EventArgs e)
        {
            frmFIP_Shown_Global();
        }

        /// <summary>
        /// Stops polling and the reader loop before closing the port. Child windows are closed one
        /// by one, each removing itself from FormList.
        /// </summary>
        private void frmFIP_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the polling flags first makes a pass in progress stop at its next field
            // check and skip the display; clearing the reader flag ends the read loop.
            pollingTimer.Enabled = false;
            global_polling_enabled = false;
            serialReaderEnabled = false;
            if (serialPort.IsOpen)
            {
                // Pumping messages lets an Invoke the reader may be blocked in complete before the
                // port closes.
                Application.DoEvents();
                serialPort.Close();
            }
            // Each child has to leave FormList when it closes, or this loop never ends.
            while (FormList.Count > 0)
            {
                ((Form)FormList[0]).Close();
            }
            debug.Close();
            debug.Dispose();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            fillcombox();
        }

        /// <summary>
        /// Only names starting with "COM" are opened, at 115200 baud 8N1 with no handshake.
        /// </summary>
        private void openButton_Click(object sender, EventArgs e)
        {
            if (comList.Text.StartsWith("COM") && !serialPort.IsOpen)
            {
                serialPort.PortName = comList.Text;
                serialPort.BaudRate = 115200;
                serialPort.Parity = Parity.None;
                serialPort.StopBits = StopBits.One;
                serialPort.DataBits = 8;
                serialPort.Handshake = Handshake.None;
                serialPort.DtrEnable = false;
                serialPort.RtsEnable = false;
                serialPort.ReadTimeout = 1;
                try
                {
                    serialPort.Open();
                    comStatus.Text = serialPort.PortName + " Open";
                    closeButton.Enabled = true;
                    openButton.Enabled = false;
                    refreshButton.Enabled = false;
                    offlineButton.Enabled = false;

                    unlockButtons();

                    // The flag is set again here because closeButton_Click clears it, and a fresh
                    // reader thread is started for this connection.
                    serialReaderEnabled = true;
                    reader = new Thread(SerialReader);
                    reader.IsBackground = true;
                    reader.Start();

                    currentStatusLabel.Text = "OK - Connected";

                    // A window already on screen loads the device and starts polling now; one
                    // opened with a port does it when first shown.
                    if (Visible)
                        frmFIP_Shown_Global();
                }
                catch (Exception)
                {
                    comStatus.Text = "Failed to Open " + serialPort.PortName;
                    currentStatusLabel.Text = "Failed to connect";
                }
            }
            else if (serialPort.IsOpen)
            {
                comStatus.Text = serialPort.PortName + " Open";
                closeButton.Enabled = true;
                openButton.Enabled = false;
                refreshButton.Enabled = false;
                offlineButton.Enabled = false;
            }
            else
            {
                comStatus.Text = "No COM port selected";
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // The timer keeps running, but pollingTimer_Tick does nothing while the port is
            // closed; DoEvents lets a pending Invoke from the reader finish first.
            serialReaderEnabled = false;
            Application.DoEvents();
            if (serialPort.IsOpen)
                serialPort.Close();
            comStatus.Text = serialPort.PortName + " Closed";
            currentStatusLabel.Text = "Disconnected";
            updateSettingsStatus(StatusType.DISCONNECTED);

            openButton.Enabled = true;
            refreshButton.Enabled = true;
            closeButton.Enabled = false;
            offlineButton.Enabled = true;
            lockButtons();
        }

        /// <summary>
        /// Offline mode enables the menus without a port; any command sent then fails, because the
        /// port is closed.
        /// </summary>
        private void offlineButton_Click(object sender, EventArgs e)
        {
            // The button's own text holds the mode: "Offline" means online now, so a click
            // switches to offline mode.
            if (offlineButton.Text == "Offline")
            {
                offlineButton.Text = "Online";
                comStatus.Text = "Offline Mode";
                comList.Enabled = refreshButton.Enabled = openButton.Enabled = closeButton.Enabled = false;
                unlockButtons();
            }
            else
            {
                offlineButton.Text = "Offline";
                // Going back online refills the port list and leaves the menus locked until a port
                // is opened.
                fillcombox();
                comStatus.Text = "No COM Port Open";
                comList.Enabled = refreshButton.Enabled = openButton.Enabled = true;
                closeButton.Enabled = false;
                lockButtons();
            }
        }

        #endregion

        #region Polling

        private void pollingTimer_Tick(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                // Windows Forms timers tick on the UI thread, so this Invoke runs pollGetCommands
                // directly on that thread.
                this.Invoke(new VoidDelegate(pollGetCommands));
            }
        }

        /// <summary>
        /// Reads every field in tick_pfs, then refreshes the display from the cached values.
        /// Clearing global_polling_enabled stops the loop between fields and skips the display.
        /// </summary>
        private void pollGetCommands()
        {
            polling_ongoing = true;
            // SendCommand stops the timer for each get, so no second pass can start while this one
            // waits. A menu click handled during a get's DoEvents can clear
            // global_polling_enabled, and the loop then stops before the next field.
            for (int i = 0; i < tick_pfs.Length && global_polling_enabled; ++i)
            {
                sendGetCommand(tick_pfs[i]);
            }
            polling_ongoing = false;

            if (global_polling_enabled)
            {
                try
                {
                    // Values come from the cache, so a field whose get failed shows its previous
                    // value, and one never received is null and makes Parse throw into the catch.
                    // N2 uses the current culture, so "1234.5" shows as 1,234.50 on an English
                    // system.
                    FrequencyBox.Text = decimal.Parse(getParam(FIP_parsefield.PF_OUTPUT_FREQ_RAW), CultureInfo.InvariantCulture).ToString("N2");
                    FlowRateBox.Text = decimal.Parse(getParam(FIP_parsefield.PF_OUTPUT_FLOW_RATE_USER_UNITS), CultureInfo.InvariantCulture).ToString("N2");
                    // The cached unit codes are parsed as integers, cast to the enums, turned into
                    // text by frmRT50 and joined with a slash.
                    FlowRateLabel.Text = frmRT50.VolumeUnitsString((volume_base)int.Parse(getParam(FIP_parsefield.PF_VOLUMEBASE_UNITS)))
                        + "/" + frmRT50.TimeUnitsString((time_base)int.Parse(getParam(FIP_parsefield.PF_TIMEBASE_UNITS)));
                    // Writing "OK" updates the status box through currentStatusLabel_TextChanged
                    // only when the label text actually changes.
                    currentStatusLabel.Text = "OK";
                }
                catch
                {
                    currentStatusLabel.Text = "Failed - Failed to update polling parameters";
                }
            }
        }

        /// <summary>
        /// Sets the status box directly, without changing deviceStatus.
        /// </summary>
        public void pause_polling()
        {
            global_polling_enabled = false;
            pollingTimer.Enabled = false;
            status.Text = "Paused";
            status.BackColor = Color.Yellow;
            pausePollingToolStripMenuItem.Text = "Resume Polling";
        }

        public void resume_polling()
        {
            global_polling_enabled = true;
            pollingTimer.Enabled = true;
            status.Text = "OK";
            status.BackColor = Color.LightGreen;
            pausePollingToolStripMenuItem.Text = "Pause Polling";
        }

        private void pausePollingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (global_polling_enabled)
            {
                pause_polling();
            }
            else
            {
                resume_polling();
            }
        }

        /// <summary>
        /// Runs on a worker thread: records whether polling was on, pauses it on the UI thread,
        /// waits for a poll pass still running, then opens the requested window on the UI thread
        /// with the earlier polling state so that window can restore it.
        /// </summary>
        private void pause_polling_and_wait_DoWork(object sender, DoWorkEventArgs e)
        {
            bool polling_was_enabled = global_polling_enabled;
            this.Invoke(new VoidDelegate(pause_polling));
            while (polling_ongoing)
            {
                Thread.Sleep(1);
            }
            // Only a BooleanDelegate argument opens a window; any other argument just leaves
            // polling paused.
            if (e.Argument is BooleanDelegate)
            {
                this.Invoke(e.Argument as BooleanDelegate, polling_was_enabled);
            }
        }

        #endregion

        #region Menus

        private void debugTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debug.Show();
            debug.Focus();
        }

        private void calibrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The calibration window opens only after polling is paused and any pass in flight has
            // ended.
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowCalibrationForm));
        }

        /// <summary>
        /// Called on the UI thread by the pause worker; recording the window in FormList makes it
        /// close when this form closes, and the menus stay locked while it is open.
        /// </summary>
        private void ShowCalibrationForm(bool polling_was_enabled)
        {
            FIP_calibration = new frmFIP_calibration(this, polling_was_enabled);
            FormList.Add(FIP_calibration);
            lockButtons();
            FIP_calibration.Show();
        }

        private void linearizerTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowlintableForm));
        }

        private void ShowlintableForm(bool polling_was_enabled)
        {
            // StringParser passes $gotLT entries to this field, so it must be set before the table
            // window sends any getLT command.
            FIP_lintable = new frmFIP_lintable(this, polling_was_enabled);
            FormList.Add(FIP_lintable);
            lockButtons();
            FIP_lintable.Show();
        }

        private void bluetoothSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowbluetoothSettingsForm));
        }

        private void ShowbluetoothSettingsForm(bool polling_was_enabled)
        {
            FIP_btsettings = new frmFIP_btsettings(this, polling_was_enabled);
            FormList.Add(FIP_btsettings);
            lockButtons();
            FIP_btsettings.Show();
        }

        private void upgradeFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowbootloadForm));
        }

        private void ShowbootloadForm(bool polling_was_enabled)
        {
            // Without an open port the message box appears, polling stays paused and the menus
            // stay unlocked.
            if (serialPort.IsOpen)
            {
                FIP_bootload = new frmFIP_bootload(this, polling_was_enabled);
                FormList.Add(FIP_bootload);
                lockButtons();
                FIP_bootload.Show();
            }
            else
            {
                MessageBox.Show("Serial port must be open.");
            }
        }

        #endregion
    }
}
