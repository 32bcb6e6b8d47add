/*
 * Configuration window for a device with two channels, A and B, reached over a serial port. It
 * opens the port, polls live readings once a second, shows them, and writes edited settings back
 * with SET commands. Each command goes out through SendCommand, which records the expected reply
 * in curCommand and pumps UI events until StringParser has handled the reply. The background
 * SerialReader thread hands each received line to StringParser through Invoke, and StringParser
 * stores the reply and resets curCommand. Polled values are compared with the editable controls: a
 * group's Set button turns yellow and the status box reads UNSAVED while they differ. lockButtons
 * and unlockButtons also stop and start polling, and a CSV logger writes the last polled values on
 * its own timer.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Collections;
using System.Text;
using System.Globalization;

namespace DrasaNex
{
    public partial class frmMX9000 : Form
    {
        /// <summary>
        /// Drives CSV logging. Its interval is set from the log interval box when logging starts,
        /// and each tick both polls the device and appends a row.
        /// </summary>
        public System.Timers.Timer loggingTimer;

        /// <summary>
        /// The single port object for the device. It is also passed to the debug terminal and to
        /// each settings window, so they all share this connection.
        /// </summary>
        public SerialPort serialPort;
        /// <summary>
        /// Reply slots filled by StringParser from "GOT address:value" lines and indexed by GET
        /// address 1 to 255. A caller reads its slot right after a successful sendGetCommand. Slot
        /// 0 is never written.
        /// </summary>
        public string[] getData;
        public bool suenbld;
        /// <summary>
        /// Settings windows opened from the menu. FormClosing closes every entry before this window
        /// goes.
        /// </summary>
        public ArrayList FormList = new ArrayList();

        /// <summary>
        /// Written on the UI thread when opening, closing or quitting, and read by the reader
        /// thread's loop. It is volatile so the loop sees a cleared flag and exits.
        /// </summary>
        private volatile bool serialReaderEnabled;

        private Thread reader;
        /// <summary>
        /// The current CSV log. A new one is created on each start and closed on stop or when the
        /// window closes.
        /// </summary>
        private Logger mxLogger;
        private Regex recieveGetCommandPattern;
        private Regex versionGetCommandPattern;
        /// <summary>
        /// Firmware version as {major, minor, patch}, set by a successful version reply. It stays
        /// null until then.
        /// </summary>
        private int[] version;
        /// <summary>
        /// Lets the reader thread hand a received line to a UI-thread method through Invoke.
        /// </summary>
        private delegate void StringDelegate(string s);
        frmDebug debug;

        /// <summary>
        /// Last state shown in the status box. CHANGES blocks logging and the settings windows, and
        /// makes closing ask first.
        /// </summary>
        public StatusType deviceStatus = StatusType.DISCONNECTED;

        /// <summary>
        /// States of the menu-bar status box. updateSettingsStatus maps each one to a text and a
        /// colour.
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
        /// Indexed by the device's time-base code, in the same order as the Time Base combo items.
        /// For example, code 1 gives "minute".
        /// </summary>
        public string[] TimeBaseStrings = new string[] { "second", "minute", "hour", "day" };
        /// <summary>
        /// Indexed by the device's rate-unit code: nine entries in the order of the Rate Units
        /// combo items. getRateString and updateRateFields rely on this table and the combo having
        /// the same length and order.
        /// </summary>
        public string[] RateUnitStrings = new string[] { "gal", "lt", "cc", "barrel", "mL", "cm", "oz", "pulse", "custom" };

        /// <summary>
        /// One CSV row and its column header. Both are rebuilt from each 23-field poll reply and
        /// written by the logger.
        /// </summary>
        private string logString;
        private string headerString;
        
        /// <summary>
        /// The reply the form is waiting for. SendCommand sets it, and StringParser moves it to
        /// NONE on a matching reply or to ABORT on a malformed one. SendCommand's wait loop watches
        /// for either value, and both methods run on the UI thread.
        /// </summary>
        SerialCommand curCommand;
        string curCommandSent;

        /// <summary>
        /// When a flag is set, the next poll copies device values into that group's editable
        /// controls and clears the flag. While it is clear, polls only compare the controls with
        /// the device. All three start true, and each Set button sets its own flag back to true.
        /// </summary>
        private bool updateSystemVars = true;
        private bool updateADispVars = true;
        private bool updateBDispVars = true;

        /// <summary>
        /// Passing a port name opens that port at once. Null leaves the window disconnected, with
        /// the port list empty until Refresh is pressed.
        /// </summary>
        public frmMX9000(string port)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            InitializeComponent();
            // The port object exists even when no port is open, because the IsOpen checks
            // throughout the form need it to be non-null.
            serialPort = new SerialPort();
            if (port != null)
            {
                fillcombox();
                comList.Text = port;

                currentStatusLabel.Text = "Connecting..";

                // The window is not visible yet, so openButton_Click leaves the device queries to
                // frmMX9000_Shown.
                openButton_Click(this, null);
            }

            // "Desktop" is a marker that logStartStopBtn_Click turns into the user's desktop
            // folder. Any other text is used as the path itself.
            loggingPath.Text = "Desktop";

            debug = new frmDebug(serialPort, Text);
            getData = new string[256];
            // Matches replies such as "GOT 12:3": group 1 is the address and group 2 is the rest
            // of the line.
            string recieveGetCommandPatternString = @"GOT (\d*):(.*$)";
            recieveGetCommandPattern = new Regex(recieveGetCommandPatternString);

            // Matches a version such as "V1.1.2" anywhere in the line and captures the major,
            // minor and patch digits.
            string versionGetCommmandPatternString = @"V([0-9]*)\.([0-9]*)\.([0-9]*)";
            versionGetCommandPattern = new Regex(versionGetCommmandPatternString);

            // Created disabled. logStartStopBtn_Click sets the real interval from the log interval
            // box before enabling it.
            loggingTimer = new System.Timers.Timer();
            loggingTimer.Enabled = false;
            // Ticks run on this window's thread, like the polling timer's.
            loggingTimer.SynchronizingObject = this;
            loggingTimer.Elapsed += loggingTimer_Tick;
            loggingTimer.AutoReset = true;
            loggingTimer.Interval = 500;
            // Polling starts at once with the designer's 1000 ms interval. While no port is open,
            // each poll's SendCommand returns false.
            pollingTimer.Enabled = true;
        }

        /// <summary>
        /// Lists the port names from frmMain.GetPortNames, sorted with ComboBoxComparer, and
        /// selects the first one. If none are found the list stays empty, and Open then only
        /// reports that no port is selected.
        /// </summary>
        private void fillcombox()
        {
            ArrayList fillComList = new ArrayList();
            string[] allPorts = frmMain.GetPortNames();
            foreach (string pn in allPorts)
            {
                fillComList.Add(pn);
            }

            ComboBoxComparer comparer = new ComboBoxComparer(true);

            fillComList.Sort(comparer);

            comList.Items.Clear();

            comList.Items.AddRange(fillComList.ToArray());
            if (comList.Items.Count > 0)
            {
                comList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Disables every settings control and first the polling timer, so no poll can interleave
        /// with another sequence of commands while the form is locked. The Open button and the port
        /// list are left to the callers.
        /// </summary>
        public void lockButtons()
        {
            pollingTimer.Enabled = false;

            closeButton.Enabled = false;
            offlineButton.Enabled = false;
            refreshButton.Enabled = false;
            rateScalingASet.Enabled = false;
            rateScalingBSet.Enabled = false;
            systemSettingsSet.Enabled = false;
            configLimitBtn.Enabled = false;
            configAnalogOutBtn.Enabled = false;

            kFactorAValue.Enabled = false;
            kFactorBValue.Enabled = false;
            gateANum.Enabled = false;
            gateBNum.Enabled = false;
            unitsACombo.Enabled = false;
            unitsBCombo.Enabled = false;
            TimeBaseA.Enabled = false;
            TimeBaseB.Enabled = false;
            RateUnitsA.Enabled = false;
            RateUnitsB.Enabled = false;

            ColorComboBox.Enabled = false;
            Limit1ColorComboBox.Enabled = false;
            Limit2ColorComboBox.Enabled = false;
            DeciamalPlacesCB.Enabled = false;
            
            settingsToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Reverses lockButtons and restarts polling. It also enables Close, Offline and Refresh,
        /// so callers that want the connection buttons in another state change them afterwards, as
        /// openButton_Click and offlineButton_Click do.
        /// </summary>
        public void unlockButtons()
        {
            pollingTimer.Enabled = true;

            closeButton.Enabled = true;
            offlineButton.Enabled = true;
            refreshButton.Enabled = true;
            rateScalingASet.Enabled = true;
            rateScalingBSet.Enabled = true;
            systemSettingsSet.Enabled = true;
            configLimitBtn.Enabled = true;
            configAnalogOutBtn.Enabled = true;

            kFactorAValue.Enabled = true;
            kFactorBValue.Enabled = true;
            gateANum.Enabled = true;
            gateBNum.Enabled = true;
            unitsACombo.Enabled = true;
            unitsBCombo.Enabled = true;
            TimeBaseA.Enabled = true;
            TimeBaseB.Enabled = true;
            RateUnitsA.Enabled = true;
            RateUnitsB.Enabled = true;

            ColorComboBox.Enabled = true;
            Limit1ColorComboBox.Enabled = true;
            Limit2ColorComboBox.Enabled = true;
            DeciamalPlacesCB.Enabled = true;
            settingsToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Sends one command line encoded as UTF-8 and terminated by a carriage return, and returns
        /// once the driver's output buffer is empty. Nothing is sent when the port is closed.
        /// </summary>
        public void SendString(string s)
        {
            if (serialPort.IsOpen)
            {
                UTF8Encoding encoder = new UTF8Encoding();
                byte[] data = encoder.GetBytes(s + "\r");
                SendData(data);

                //wait for buffer to clear
                while (serialPort.BytesToWrite > 0)
                {
                    // Pumping messages while waiting keeps the window responsive, but other UI
                    // handlers can run before this method returns.
                    Application.DoEvents();
                }
            }
        }


        /// <summary>
        /// Writes the bytes exactly as given. A closed port is skipped without error.
        /// </summary>
        public void SendData(byte[] data)
        {
            if (serialPort.IsOpen)
            {
                serialPort.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Runs on the background thread started in openButton_Click and polls the port every
        /// millisecond while serialReaderEnabled is true. Any exception, such as the port closing
        /// mid-read or a line that fails to print or parse, is swallowed and the line read so far
        /// dropped, so the loop keeps running until the flag is cleared.
        /// </summary>
        private void SerialReader()
        {
            // Collects bytes until a line feed ends the line.
            StringBuilder message = new StringBuilder();

            while (serialReaderEnabled)
            {
                try
                {
                    while (serialPort.BytesToRead > 0)
                    {
                        // read one character at a time since ReadLine() blocks until a LF char is found

                        // MX produces unicode strings when printing out the version, 
                        // since SerialPort.ReadLine() doesn't have unicode character interpretation, we
                        // need to read one byte at a time (or find out how to make SerialPort read Unicode strings)

                        int c = serialPort.ReadByte();
                        if (c != -1)
                        {
                            // Each byte becomes one char with the same code, so a multi-byte
                            // character arrives as several chars.
                            message.Append((char)c);
                            if (c == '\n')
                            {
                                // The line keeps its terminator; for example, a device that ends
                                // lines with CR LF gives "GOT 12:3\r\n".
                                String s = message.ToString();
                                // Strips every ANSI escape sequence, ESC [ then its parameters
                                // up to the final letter, whatever its length; we don't use them.
                                s = Regex.Replace(s, "\x1B\\[[0-?]*[ -/]*[@-~]", "");
                                // Invoke waits until the UI thread runs the delegate, and during a
                                // SendCommand wait that happens inside its DoEvents loop. Printing
                                // comes before parsing, so the terminal shows each line before its
                                // reply is acted on.
                                Invoke(new StringDelegate(terminal_print), new object[] { s });
                                Invoke(new StringDelegate(StringParser), new object[] { s });

                                message = new StringBuilder();


                            }
                        }
                    }
                }
                catch
                {
                    message = new StringBuilder();
                }

                // Yields between checks of BytesToRead so the loop does not spin a core.
                System.Threading.Thread.Sleep(1);
            }
        }
        
        /// <summary>
        /// Runs on the UI thread for each received line and acts only on a line that answers the
        /// command in curCommand. Any other line is ignored and leaves the wait running.
        /// </summary>
        private void StringParser(string s)
        {
            if (curCommand == SerialCommand.DISPLAY_VALUES)
            {
                if (s.Contains("dispvals"))
                {
                    // Only the text between the first and second colon is kept as the field list.
                    String[] disp = s.Split(new Char[] { ':' });
                    disp[1] = disp[1].TrimEnd(new Char[] { '\r', '\n' });
                    // Field order, as used below: 0–5 rate, total and grand total for A and B
                    // alternately; 6–7 K-factors; 8–9 gate times; 10–11 rate-unit codes; 12–13
                    // time-base codes; 14–15 total units; 16–18 LCD and limit colours; 19–20 limit
                    // states; 21 decimal places; 22 serial number.
                    String[] fields = disp[1].Split(new Char[] { ',' });

                    // The log row and header are rebuilt from the raw fields before
                    // updateFeildsFromPollingData rewrites fields 10-13 in place into display
                    // strings; a line with the wrong field count leaves both as they were.
                    if (fields.Length == 23)
                    {
                        generateLogString(System.DateTime.Now.ToString("yyyy-MM-dd,HH:mm:ss"), fields);
                        generateHeaderString(fields);
                    }

                    // The command completes even when the field count is wrong. SendCommand still
                    // reports success, and only the status label shows the failure.
                    if (!updateFeildsFromPollingData(fields))
                    {
                        currentStatusLabel.Text = "Failed to update feilds from polling data";
                    }

                    curCommand = SerialCommand.NONE;
                }
            }
            else if (curCommand == SerialCommand.MX_SET)
            {
                // Any line containing "SET" completes a set command.
                if (s.Contains("SET"))
                {
                    Thread.Sleep(10); //don't know why,but without this the proceeding commands don't work
                    curCommand = SerialCommand.NONE;
                }
            }
            else if (curCommand == SerialCommand.MX_GET)
            {
                if (s.Contains("GOT"))
                {
                    Match receiveMatch = recieveGetCommandPattern.Match(s);
                    if (receiveMatch.Success)
                    {
                        int address;
                        // Addresses 1 to 255 fit getData. Any other address still completes the
                        // command but stores nothing, so the caller reads whatever that slot held.
                        // The value may end in a carriage return, which int.TryParse accepts as
                        // trailing white space.
                        if (int.TryParse(receiveMatch.Groups[1].Value, out address) && (address < 256) && (address > 0))
                        {
                            getData[address] = receiveMatch.Groups[2].Value;
                        }
                        curCommand = SerialCommand.NONE;
                    }
                    else
                    {
                        // A "GOT" line that does not fit the pattern ends the wait as a failure.
                        curCommand = SerialCommand.ABORT;
                    }
                }
            }

             else if((curCommand == SerialCommand.MX_VERSION) && (s.Contains("V")))
            {
                // For example, "V1.1.3" gives version {1, 1, 3}.
                Match receiveMatch = versionGetCommandPattern.Match(s);
                if (receiveMatch.Success)
                {
                    int version0 = Int32.Parse(receiveMatch.Groups[1].Value);
                    int version1 = Int32.Parse(receiveMatch.Groups[2].Value);
                    int version2 = Int32.Parse(receiveMatch.Groups[3].Value);
                    version = new int[] { version0, version1, version2 };
                    curCommand = SerialCommand.NONE;
                }
                else
                {
                    curCommand = SerialCommand.ABORT;
                }
            }
        }


        /// <summary>
        /// Sends cmdstring and waits up to timeout milliseconds for StringParser to complete it. It
        /// returns true only when a well-formed reply arrived in time, and false when the port is
        /// closed. The call is synchronous: the calling thread pumps messages until the reply
        /// comes.
        /// </summary>
        public bool SendCommand(SerialCommand cmd, string cmdstring, int timeout)
        {
            // Polling is paused for the exchange and restored only if it was running, so a tick
            // cannot send DISP VALS while this command's reply is awaited.
            bool pollingTimerEnabled = false;

            if (pollingTimer.Enabled)
            {
                pollingTimer.Enabled = false;
                pollingTimerEnabled = true;
            }

            bool result = false;
            if (serialPort.IsOpen)
            {
                DateTime timeoutTimer = DateTime.Now.AddMilliseconds(timeout);

                curCommand = cmd;
                curCommandSent = cmdstring;
                SendString(curCommandSent);

                // DoEvents here services the reader thread's Invoke calls. Without this pumping,
                // StringParser could never run and every command would time out.
                while (curCommand != SerialCommand.NONE && curCommand != SerialCommand.ABORT)
                {
                    Application.DoEvents();
                    if (DateTime.Now >= timeoutTimer)
                    {
                        break;
                    }
                }

                // The deadline is checked first, so a reply handled at or after the deadline still
                // counts as a failure. On timeout, curCommand keeps cmd until the next command
                // replaces it.
                if ((DateTime.Now >= timeoutTimer) || (curCommand == SerialCommand.ABORT))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else
            {
                result = false;
            }

            if (pollingTimerEnabled)
            {
                pollingTimer.Enabled = true;
            }

            return result;
        }

        /// <summary>
        /// Decimals use the invariant culture, so 1.5 is sent as "1.5" and never as "1,5".
        /// </summary>
        public bool sendSetCommand(MX9000SetAddress addr, decimal value)
        {
            return sendSetCommand(addr, value.ToString(CultureInfo.InvariantCulture));
        }

        public bool sendSetCommand(MX9000SetAddress addr, int value)
        {
            return sendSetCommand(addr, value.ToString());
        }

        /// <summary>
        /// Builds "SET address value" with a one-second reply timeout; for example, an address
        /// whose enum value is 5 with "2" gives "SET 5 2". A failure message beginning "Failed"
        /// also turns the status box to ERROR through currentStatusLabel_TextChanged.
        /// </summary>
        public bool sendSetCommand(MX9000SetAddress addr, string value)
        {
            bool result = true;
            string cmdString = string.Format("SET {0} {1}", (int)addr, value);
            result = SendCommand(SerialCommand.MX_SET, cmdString, 1000);

            if (!result)
            {
                currentStatusLabel.Text = string.Format("Failed - Could not set '{0}' to '{1}'", addr, value);
            }
            
            //apparently, need this little sleep(about 7ms?) so that the board can execute the command we've just sent
            Thread.Sleep(10);
            return result;
        }

        /// <summary>
        /// Sends "GET address". On success the reply is in getData at that address.
        /// </summary>
        public bool sendGetCommand(MX9000GetAddress addr)
        {
            bool result = true;
            string cmdString = string.Format("GET {0}", (int)addr);
            result = SendCommand(SerialCommand.MX_GET, cmdString, 1000);

            if (!result)
            {
                currentStatusLabel.Text = string.Format("Failed - Could not get '{0}'", addr);
            }
            
            // The same 10 ms pause as after a set follows every get, whether it succeeded or not.
            Thread.Sleep(10);
            return result;
        }

        /// <summary>
        /// Asks for the firmware version. On success, StringParser has already filled version.
        /// </summary>
        public bool getFWVersion()
        {
            bool result = true;
            string cmdString = "version";
            result = SendCommand(SerialCommand.MX_VERSION, cmdString, 1000);

            if (!result)
            {
                currentStatusLabel.Text = "Failed - Could not retrieve FW version";
            }
            return result;
        }

        /// <summary>
        /// Echoes each received line into the debug window's terminal, whether or not it answers a
        /// command.
        /// </summary>
        private void terminal_print(string s)
        {
            debug.debugterminal.AppendText(s);
        }

        /// <summary>
        /// Builds the CSV header and names each rate column with its unit; for example, rate-unit
        /// code 0 with time-base code 1 gives "Rate A (gal/minute)". Total columns take their unit
        /// text from fields 14 and 15. A code that fails to parse counts as 0.
        /// </summary>
        private void generateHeaderString(string[] values)
        {
            int timeBase, timeBaseB;
            int.TryParse(values[12], out timeBase);
            int.TryParse(values[13], out timeBaseB);
            int rateUnit, rateUnitB;
            int.TryParse(values[10], out rateUnit);
            int.TryParse(values[11], out rateUnitB);

            headerString =
            String.Format("Date, Time, Rate A ({0}), Total A ({1}), Grand Total A ({2}), Rate B ({3}), Total B ({4}), Grand Total B ({5}), Limit 1 Status, Limit 2 Status",
                            getRateString(rateUnit, timeBase), values[14], values[14], /*total and grand total units are the same for A*/
                            getRateString(rateUnitB, timeBaseB), values[15], values[15]); /* total and grand total units are the same for B */
        }

        /// <summary>
        /// The timestamp contains a comma between date and time, so this nine-item row fills the
        /// header's ten columns. Values are written exactly as received.
        /// </summary>
        private void generateLogString(string timestamp, string[] values)
        {
            logString = String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}",
                                     timestamp, 
                                     values[0], values[2], values[4], /*Rate A, Total A, Grand Total A*/
                                     values[1], values[3], values[5], /*Rate B, Total B, Grand Total B*/
                                     values[19], values[20]); /*limit 1 status, limit 2 status*/
        }
        
        /// <summary>
        /// Joins a rate-unit and a time-base name, for example (1, 2) gives "lt/hour". An index
        /// outside its table, such as -1 for no selection, shows "Err" for that half.
        /// </summary>
        public String getRateString(int rateUnit, int timeBase)
        {
            string rateUnitString = rateUnit >= 0 && rateUnit < RateUnitStrings.Length ? RateUnitStrings[rateUnit] : "Err";
            string timeBaseString = timeBase >= 0 && timeBase < TimeBaseStrings.Length ? TimeBaseStrings[timeBase] : "Err";
            return String.Format("{0}/{1}", rateUnitString, timeBaseString);
        }

        /// <summary>
        /// Relabels all nine rate-unit items in place for the given time base; for example, time
        /// base 2 makes them "gal/hour", "lt/hour" and so on, and -1 gives "gal/Err". The combo
        /// must hold at least as many items as RateUnitStrings.
        /// </summary>
        private void updateRateFields(ComboBox field, int timeBase)
        {
            for (int i = 0; i < RateUnitStrings.Length; i++)
            {
                field.Items[i] = getRateString(i, timeBase);
            }
        }

        /// <summary>
        /// Shows a 23-field poll reply and reconciles it with the editable controls. Any other
        /// field count returns false and changes nothing. Fields 10–13 are overwritten with display
        /// text, so anything reading the array afterwards sees names, not codes.
        /// </summary>
        private bool updateFeildsFromPollingData(string[] values)
        {
            bool result = false;
            bool firstTime = false;
            bool valuesChange = false;

            int rateConTime;
            int rateConTimeB;
            int rateVol;
            int rateVolB;
            

            if (values.Length == 23)
            {
                //combox field index
                int.TryParse(values[12], out rateConTime);
                // A code that fails to parse becomes 0, so a bad field shows the first name in its
                // table.
                int.TryParse(values[13], out rateConTimeB);
                int.TryParse(values[10], out rateVol);
                int.TryParse(values[11], out rateVolB);
                
                // For example, rate-unit code 1 with time-base code 2 turns field 10 into
                // "lt/hour" and field 12 into "hour". Codes outside the tables become "Err".
                values[12] = rateConTime >= 0 && rateConTime < TimeBaseStrings.Length ? TimeBaseStrings[rateConTime] : "Err";
                values[13] = rateConTimeB >= 0 && rateConTimeB < TimeBaseStrings.Length ? TimeBaseStrings[rateConTimeB] : "Err";
                values[10] = getRateString(rateVol, rateConTime);
                values[11] = getRateString(rateVolB, rateConTimeB);

                    // Column 1 of each list view holds the value and column 2 its unit. The rows
                    // are Rate, Total, Grand Total, K-Factor and Gate Time, as built in the
                    // designer.
                    displayValuesViewA.Items[0].SubItems[1].Text = values[0];   //Rate A
                    displayValuesViewB.Items[0].SubItems[1].Text = values[1];   //Rate B
                    displayValuesViewA.Items[1].SubItems[1].Text = values[2];   //Total A
                    displayValuesViewB.Items[1].SubItems[1].Text = values[3];   //Total B
                    displayValuesViewA.Items[2].SubItems[1].Text = values[4];   //Grand Total A                
                    displayValuesViewB.Items[2].SubItems[1].Text = values[5];   //Grand Total B

                    displayValuesViewA.Items[3].SubItems[1].Text = values[6];  //KFactor A
                    displayValuesViewB.Items[3].SubItems[1].Text = values[7];  // KFactor B
                    displayValuesViewA.Items[4].SubItems[1].Text = values[8];  //Gate A
                    displayValuesViewB.Items[4].SubItems[1].Text = values[9];  //Gate B

                    displayValuesViewA.Items[0].SubItems[2].Text = values[10];   //Rate Units A
                    displayValuesViewB.Items[0].SubItems[2].Text = values[11];   // Rate Units B
                    displayValuesViewA.Items[1].SubItems[2].Text = values[14];   //Total Units A
                    displayValuesViewB.Items[1].SubItems[2].Text = values[15];   //Total Units B
                    displayValuesViewA.Items[2].SubItems[2].Text = values[14];   //Grand Total Units A                
                    displayValuesViewB.Items[2].SubItems[2].Text = values[15];   //Grand Total Units B

                    Limit1Status.Text = values[19];   //Limit1 Status
                    Limit2Status.Text = values[20];   //Limit2 Status

                    // System group: the first poll after connecting, or after a system Set, loads
                    // the controls, and later polls only compare. Loading fires the controls'
                    // change handlers, which set CHANGES, but the status chosen at the end of this
                    // method replaces it.
                    if (updateSystemVars)
                    {
                        ColorComboBox.Text = values[16];
                        Limit1ColorComboBox.Text = values[17];
                        Limit2ColorComboBox.Text = values[18];
                        DeciamalPlacesCB.Text = values[21];
                        SerialNumberDisp.Text = values[22];
                        firstTime = true;
                        updateSystemVars = false;
                        systemSettingsSet.BackColor = System.Drawing.Color.Empty;
                        systemSettingsSet.UseVisualStyleBackColor = true;
                    }
                    else if (ColorComboBox.Text != values[16] ||
                            Limit1ColorComboBox.Text != values[17] ||
                            Limit2ColorComboBox.Text != values[18] ||
                            DeciamalPlacesCB.Text[0] != values[21][0])
                    {
                        // A yellow Set button marks a group whose controls differ from the device.
                        // Decimal places are compared on the first character only, so "2" on the
                        // form matches any device field beginning with "2".
                        valuesChange = true;
                        systemSettingsSet.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        systemSettingsSet.BackColor = System.Drawing.Color.Empty;
                        systemSettingsSet.UseVisualStyleBackColor = true;
                    }

                    // The device's gate time must lie within the control's 0.1 to 999.9 range, or
                    // assigning Value throws.
                    if (updateADispVars)
                    {
                        gateANum.Value = Convert.ToDecimal(values[8], CultureInfo.InvariantCulture);
                        kFactorAValue.Text = values[6];
                        unitsACombo.Text = values[14];
                        // The time-base combos hold 4 items; an index past them shows "Err", as
                        // for TimeBaseB below.
                        if (rateConTime < TimeBaseA.Items.Count)
                        {
                            TimeBaseA.SelectedIndex = rateConTime;
                        }
                        else
                        {
                            TimeBaseA.Text = "Err";
                        }
                        // The rate-unit items are relabelled for the new time base before one is
                        // selected, so the selection shows text such as "gal/minute".
                        updateRateFields(RateUnitsA, rateConTime);
                        if (rateVol < RateUnitsA.Items.Count)
                        {
                            RateUnitsA.SelectedIndex = rateVol;
                        }
                        else
                        {
                            RateUnitsA.Text = "Err";
                        }
                        firstTime = true;
                        updateADispVars = false;
                        rateScalingASet.BackColor = System.Drawing.Color.Empty;
                        rateScalingASet.UseVisualStyleBackColor = true;
                    }
                    else if (gateANum.Value != Convert.ToDecimal(values[8], CultureInfo.InvariantCulture) ||
                            kFactorAValue.Text != values[6] ||
                            unitsACombo.Text != values[14] ||
                            TimeBaseA.SelectedIndex != rateConTime ||
                            RateUnitsA.SelectedIndex != rateVol)
                    {
                        // Any differing field, including a combo index, marks group A as changed.
                        // The comparison uses the raw codes parsed above, not the rewritten names.
                        valuesChange = true;
                        rateScalingASet.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        rateScalingASet.BackColor = System.Drawing.Color.Empty;
                        rateScalingASet.UseVisualStyleBackColor = true;
                    }

                    // Channel B follows the same load-or-compare rule as A, using fields 7, 9, 11,
                    // 13 and 15.
                    if (updateBDispVars)
                    {
                        gateBNum.Value = Convert.ToDecimal(values[9], CultureInfo.InvariantCulture);
                        kFactorBValue.Text = values[7];
                        unitsBCombo.Text = values[15];
                        if (rateConTimeB < TimeBaseB.Items.Count)
                        {
                            TimeBaseB.SelectedIndex = rateConTimeB;
                        }
                        else
                        {
                            TimeBaseB.Text = "Err";
                        }
                        updateRateFields(RateUnitsB, rateConTimeB);
                        if (rateVolB < RateUnitsB.Items.Count)
                        {
                            RateUnitsB.SelectedIndex = rateVolB;
                        }
                        else
                        {
                            RateUnitsB.Text = "Err";
                        }
                        firstTime = true;
                        updateBDispVars = false;
                        rateScalingBSet.BackColor = System.Drawing.Color.Empty;
                        rateScalingBSet.UseVisualStyleBackColor = true;
                    }
                    else if (gateBNum.Value != Convert.ToDecimal(values[9], CultureInfo.InvariantCulture) ||
                            kFactorBValue.Text != values[7] ||
                            unitsBCombo.Text != values[15] ||
                            TimeBaseB.SelectedIndex != rateConTimeB ||
                            RateUnitsB.SelectedIndex != rateVolB)
                    {
                        valuesChange = true;
                        rateScalingBSet.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        rateScalingBSet.BackColor = System.Drawing.Color.Empty;
                        rateScalingBSet.UseVisualStyleBackColor = true;
                    }

                    // Overall status: SAVED when a group was just loaded and nothing differs,
                    // CHANGES when any group differs, otherwise OK. For example, right after a Set
                    // whose values the device kept, the reloaded group gives SAVED.
                    if (firstTime && !valuesChange)
                    {
                        updateSettingsStatus(StatusType.SAVED);
                    }
                    else if (valuesChange)
                    {
                        updateSettingsStatus(StatusType.CHANGES);
                    }
                    else if (!valuesChange && !firstTime)
                    {
                        updateSettingsStatus(StatusType.OK);
                    }

                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// One poll: sends "DISP VALS" and waits up to a second. StringParser shows the reply and
        /// turns it into log text before this returns true.
        /// </summary>
        private bool display_values()
        {
            bool result;

            string cmdString = "DISP VALS";
        
            result = SendCommand(SerialCommand.DISPLAY_VALUES, cmdString, 1000);

            return result;
        }

        /// <summary>
        /// Records the state in deviceStatus and paints the menu-bar status box. It returns without
        /// effect while the box does not exist.
        /// </summary>
        public void updateSettingsStatus(StatusType type)
        {
            if(status == null)
            {
                return;
            }
            deviceStatus = type;
            switch (type)
            {
                case StatusType.ERROR:
                    status.Text = "ERROR";
                    status.BackColor = System.Drawing.Color.Red;
                    break;
                case StatusType.OK:
                    status.Text = "OK";
                    status.BackColor = System.Drawing.Color.LightGreen;
                    break;
                case StatusType.CHANGES:
                    status.Text = "UNSAVED";
                    status.BackColor = System.Drawing.Color.Yellow;
                    break;
                case StatusType.SAVING:
                    status.Text = "Saving...";
                    status.BackColor = System.Drawing.Color.LightGreen;
                    break;
                case StatusType.SAVED:
                    status.Text = "Saved.";
                    status.BackColor = System.Drawing.Color.Lime;
                    break;
                case StatusType.DISCONNECTED:
                    status.Text = "Disconnected";
                    status.BackColor = System.Drawing.Color.White;
                    break;
            }

        }

        /// <summary>
        /// Reads the analog output mode and shows its name, using the code as the index; for
        /// example, code 2 gives "Total A". A failed or unparsable read leaves the text as it was.
        /// </summary>
        public void updateAnalogType()
        {
            string[] outputModes = { "Fixed", "Rate A", "Total A", "Grand Total A", "Rate B", 
                                       "Total B", "Grand Total B", "Ratio AB", "Ratio BA",
                                       "Rate A Minus B", "Disabled"};
            int analogOutMode;
            if (sendGetCommand(MX9000GetAddress.AnalogOutPutMode) && int.TryParse(getData[(int)MX9000GetAddress.AnalogOutPutMode], out analogOutMode))
            {
                analogOutputType.Text = outputModes[analogOutMode];
            }
        }

        /// <summary>
        /// Reads both limit types with separate GETs, and each box updates only when its own read
        /// succeeds.
        /// </summary>
        public void updateLimitType()
        {
            int limitType;
            if (sendGetCommand(MX9000GetAddress.Limit1Type) && int.TryParse(getData[(int)MX9000GetAddress.Limit1Type], out limitType))
            {
                Limit1Type.Text = getLimitString(limitType);
            }
            if (sendGetCommand(MX9000GetAddress.Limit2Type) && int.TryParse(getData[(int)MX9000GetAddress.Limit2Type], out limitType))
            {
                Limit2Type.Text = getLimitString(limitType);
            }
        }

        /// <summary>
        /// Codes 0 to 5 map to names; any other code shows "Unknown".
        /// </summary>
        private String getLimitString(int type)
        {
            String output = "Unknown";
            switch (type)
            {
                case 0:
                    output = "Off";
                    break;
                case 1:
                    output = "Cycle Output";
                    break;
                case 2:
                    output = "Rate";
                    break;
                case 3:
                    output = "Total";
                    break;
                case 4:
                    output = "Grand Total";
                    break;
                case 5:
                    output = "Ratio";
                    break;
            }
            return output;
        }

        /// <summary>
        /// Shows the model string, and shows the Analog Output menu item only when the analog flag
        /// is 1. If any of the three reads fails, nothing changes.
        /// </summary>
        public void updateSystemString()
        {
            int [] sysConfig = getSystemConfig();
            if (sysConfig != null && sysConfig.Length == 3)
            {
                modelNumberKey.Text = getSystemString(sysConfig[0], sysConfig[1], sysConfig[2]);
                if (sysConfig[2] == 1)
                {
                    analogOutToolStripMenuItem.Visible = true;
                }
                else
                {
                    analogOutToolStripMenuItem.Visible = false;
                }
            }
        }

        /// <summary>
        /// Returns {model, option board, analog flag}, or null if a GET fails or a reply is not an
        /// integer. The &amp;&amp; chain stops at the first failure, so later GETs are not sent.
        /// </summary>
        public int[] getSystemConfig()
        {
            int modelNumber, optionBoardNumber, analogActive;

            if (sendGetCommand(MX9000GetAddress.ModelNumber) &&
                sendGetCommand(MX9000GetAddress.OptionBoardNumber) &&
                sendGetCommand(MX9000GetAddress.AnalogActive) &&
                int.TryParse(getData[(int)MX9000GetAddress.ModelNumber], out modelNumber) &&
                int.TryParse(getData[(int)MX9000GetAddress.OptionBoardNumber], out optionBoardNumber) &&
                int.TryParse(getData[(int)MX9000GetAddress.AnalogActive], out analogActive))
            {
                return new int [] { modelNumber, optionBoardNumber, analogActive};
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a model code from three table lookups; for example, model 1, option board 2 and
        /// analog 1 give "MX9-S4-2X". Index 0 in each table is 'X', and a value past its table
        /// gives "Unknown". Inside this method, the local modelNumberKey array hides the text box
        /// of the same name.
        /// </summary>
        private string getSystemString(int modelNumber, int optionBoardNumber, int analogActive)
        {
            string outputString = "Unknown";
            char[] modelNumberKey = { 'X', 'S', 'D', 'R' };
            char[] boardNumberKey = { 'X', '1', '2' };
            char[] analogOutKey = { 'X', '4' };

            if (modelNumber < modelNumberKey.Length &&
                optionBoardNumber < boardNumberKey.Length &&
                analogActive < analogOutKey.Length)
            {
                outputString = string.Format("MX9-{0}{1}-{2}X", modelNumberKey[modelNumber], analogOutKey[analogActive], boardNumberKey[optionBoardNumber]);
            }

            return outputString;
        }

        /// <summary>
        /// Rescans the port names. openButton_Click disables this button while a port is open.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            fillcombox();
        }

        /// <summary>
        /// Opens the selected port at 115200 baud with 8 data bits, no parity, one stop bit and no
        /// handshake, then starts the reader thread. Only names beginning "COM" are tried. If the
        /// port is already open, the buttons are just set back to their connected state.
        /// </summary>
        private void openButton_Click(object sender, EventArgs e)
        {
            if (comList.Text.StartsWith("COM") && serialPort.IsOpen == false)
            {
                serialPort.PortName = comList.Text;
                serialPort.BaudRate = 115200;
                serialPort.Parity = Parity.None;
                serialPort.StopBits = StopBits.One;
                serialPort.DataBits = 8;
                serialPort.Handshake = Handshake.None;
                serialPort.DtrEnable = false;
                serialPort.RtsEnable = false;
                // The 1 ms read timeout keeps a read that finds no byte from holding up the reader
                // loop.
                serialPort.ReadTimeout = 1;

                try
                {

                    serialPort.Open();
                    comStatus.Text = serialPort.PortName + " Open";
                    // unlockButtons also enables Refresh and Offline, so the lines after it turn
                    // them back off for the connected state.
                    unlockButtons();
                    closeButton.Enabled = true;
                    openButton.Enabled = false;
                    refreshButton.Enabled = false;
                    offlineButton.Enabled = false;
                    // The flag is set before the thread starts so its loop does not exit at once.
                    // A background thread does not keep the process alive.
                    serialReaderEnabled = true;


                    // Start thread that reads data from the serial port.
                    reader = new Thread(new ThreadStart(SerialReader));
                    reader.IsBackground = true;
                    reader.Start();

                    currentStatusLabel.Text = "OK - Connected";

                    // A window already on screen identifies the device now; one opened with a
                    // port does it when first shown.
                    if (Visible)
                    {
                        frmMX9000_Shown(this, EventArgs.Empty);
                    }
                }
                catch (Exception)
                {
                    // Open failures, such as a port that is in use or missing, leave the port
                    // closed and are only reported.
                    comStatus.Text = "Failed to Open " + serialPort.PortName;

                    currentStatusLabel.Text = "Failed to connect";
                }

            }

            else
            {
                if (serialPort.IsOpen)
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
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            //stop the serial reader thread, wait a little, 
            //and than close the serial port
            serialReaderEnabled = false;
            Application.DoEvents();
            if(serialPort.IsOpen)
            {
                serialPort.Close();
            }
            comStatus.Text = serialPort.PortName + " Closed";
            currentStatusLabel.Text = "Disconnected";
            updateSettingsStatus(StatusType.DISCONNECTED);
            // lockButtons also disables Close, Offline and Refresh, so the connection buttons are
            // set after it. A read cut off by the close ends in the reader's catch block.
            lockButtons();
            openButton.Enabled = true;
            refreshButton.Enabled = true;
            closeButton.Enabled = false;
            offlineButton.Enabled = true;
        }

        /// <summary>
        /// Toggles on the button's own text. Offline mode unlocks editing without a port, so the
        /// Set buttons and polling run but every command returns false. Going back online relists
        /// the ports and locks editing again.
        /// </summary>
        private void offlineButton_Click(object sender, EventArgs e)
        {
            if (offlineButton.Text == "Offline")
            {
                offlineButton.Text = "Online";
                comStatus.Text = "Offline Mode";
                unlockButtons();
                openButton.Enabled = refreshButton.Enabled = comList.Enabled = closeButton.Enabled = false;
            }
            else
            {
                offlineButton.Text = "Offline";
                fillcombox();
                comStatus.Text = "No COM Port Open";
                lockButtons();
                comList.Enabled = openButton.Enabled = refreshButton.Enabled = offlineButton.Enabled = true;
                closeButton.Enabled = false;
            }
        }

        private void debugTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debug.Show();
            debug.Focus();
        }

        /// <summary>
        /// Asks before discarding unsaved edits. Choosing No cancels the close and leaves logging
        /// and the port untouched.
        /// </summary>
        private void frmMX9000_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (deviceStatus == StatusType.CHANGES)
            {
                if (MessageBox.Show("You have unsaved changes. Are you sure you want to close?", "Unsaved Changes", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Logging ends with the window: its timer stops and the log file is closed.
            loggingTimer.Enabled = false;
            logStartStopBtn.Text = "Start logging";
            if (mxLogger != null && mxLogger.isOpen)
            {
                mxLogger.Close(false);
            }

            // The reader loop is told to stop before the port closes, in the same order as
            // closeButton_Click.
            serialReaderEnabled = false;
            if (serialPort.IsOpen)
            {
                Application.DoEvents();
                serialPort.Close();
            }

            // The loop ends only because closing a child removes it from FormList. A child that
            // stayed in the list would be closed again on every pass.
            while (FormList.Count > 0)
            {
                Form temp = (Form)FormList[0];
                temp.Close();
            }
            debug.Close();
            debug.Dispose();
        }

        /// <summary>
        /// Fires every second while polling is on: one DISP VALS poll, then a repair of the three
        /// colour combos. Any colour the device reported as "Err" is reset to Green, and all system
        /// settings are sent again, with Green going out as 1.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (display_values())
            {
                currentStatusLabel.Text = "OK";
            }
            else
            {
                currentStatusLabel.Text = "Failed - Cannot poll device";
            }

            bool didItFail = false;

           
            if (ColorComboBox.Text.Contains("Err"))
            {
                ColorComboBox.SelectedIndex = 0;
                ColorComboBox.Text = "Green";
                didItFail = true;
            }
            if (Limit1ColorComboBox.Text.Contains("Err"))
            {
                Limit1ColorComboBox.SelectedIndex = 0;
                Limit1ColorComboBox.Text = "Green";
                didItFail = true;
            }
            if (Limit2ColorComboBox.Text.Contains("Err"))
            {
                Limit2ColorComboBox.SelectedIndex = 0;
                Limit2ColorComboBox.Text = "Green";
                didItFail = true;
            }

            if (didItFail)
            {
                systemSettingsSet_Click(this, new EventArgs());
            }
        }

        private void loggingPathBtn_Click(object sender, EventArgs e)
        {
            if (LoggingPathDialog.ShowDialog() == DialogResult.OK) 
            {
                loggingPath.Text = LoggingPathDialog.SelectedPath;
            }
        }

        /// <summary>
        /// The button text holds the logging state. Starting opens a new CSV named with the local
        /// date and time to the second, writes the header and the last polled row, and hands
        /// polling to the logging timer. Stopping closes the file and gives polling back.
        /// </summary>
        private void logStartStopBtn_Click(object sender, EventArgs e)
        {
            if (deviceStatus == StatusType.CHANGES)
            {
                MessageBox.Show("Please save your changes before you start logging.");
                return;
            }

            if (logStartStopBtn.Text.Contains("Start logging"))
            {
                string path;
                if (loggingPath.Text == "Desktop")
                {
                    path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
                else
                {
                    path = loggingPath.Text;
                }
                string fileName = "MX9000Log_" + System.DateTime.Now.ToString("yyyy_MM_dd_HHmmss") + ".csv";
                mxLogger = new Logger(fileName, path);
                mxLogger.Open(false);
                // Both strings come from the most recent 23-field poll; until one has arrived they
                // are still null.
                mxLogger.AppendToCSVLog(headerString, false);
                mxLogger.AppendToCSVLog(logString, false);
                logStartStopBtn.Text = "Stop logging";
                // The box allows 1 to 3600 s, so the interval runs from 1000 to 3,600,000 ms.
                loggingTimer.Interval = (int)loggingIntervalVal.Value * 1000;
                loggingTimer.Enabled = true;
                loggingPathBtn.Enabled = false;
                loggingPath.Enabled = false;
                // lockButtons stops the one-second polling timer, so while logging, each row's
                // poll comes from loggingTimer_Tick alone.
                lockButtons();
            }
            else
            {
                if (mxLogger.isOpen)
                {
                    mxLogger.Close(false);
                }
                logStartStopBtn.Text = "Start logging";
                loggingTimer.Enabled = false;
                loggingPathBtn.Enabled = true;
                loggingPath.Enabled = true;
                // unlockButtons restarts the polling timer.
                unlockButtons();
            }
        }

        /// <summary>
        /// The timer is held while the poll runs, so a tick cannot start inside another one's
        /// wait; it runs on while logging is still on. A tick queued before the timer stopped
        /// does nothing.
        /// </summary>
        private void loggingTimer_Tick(object sender, System.EventArgs e)
        {
            if (!loggingTimer.Enabled)
            {
                return;
            }
            loggingTimer.Enabled = false;
            // The poll comes first, so the row appended below is built from this reply. If the
            // poll fails or the reply lacks 23 fields, logString is unchanged and the previous row
            // is written again.
            if (display_values())
            {
                currentStatusLabel.Text = "OK";
            }
            else
            {
                currentStatusLabel.Text = "Failed - Cannot poll device";
            }

            if (mxLogger.isOpen)
            {
                mxLogger.AppendToCSVLog(logString, false);
            }
            loggingTimer.Enabled = logStartStopBtn.Text.Contains("Stop logging");
        }

        private void serialPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debug.Show();
            debug.Focus();
        }

        /// <summary>
        /// Each edit handler below marks the settings as UNSAVED. The same handlers fire when a
        /// poll loads the controls, and that poll's own status then replaces it.
        /// </summary>
        private void kFactorAValue_ValueChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
        }

        private void kFactorBValue_ValueChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
        }

        private void gateANum_ValueChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
        }

        private void gateBNum_ValueChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
        }

        private void unitsACombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
        }

        private void unitsBCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
        }

        private void ColorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
        }

        private void Limit1ColorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
        }

        private void Limit2ColorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
        }

        /// <summary>
        /// Changing the time base also relabels the rate-unit items; for example, "min" at index 1
        /// gives "gal/minute" and so on.
        /// </summary>
        private void TimeBaseA_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
            updateRateFields(RateUnitsA, TimeBaseA.SelectedIndex);
        }

        private void TimeBaseB_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
            updateRateFields(RateUnitsB, TimeBaseB.SelectedIndex);
        }
        
        private void DeciamalPlacesCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES); 
        }

        private void PollingIntervalValue_ValueChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
        }

        private void RateUnitsA_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
        }

        private void RateUnitsB_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
        }
        
        /// <summary>
        /// Opens the limits window unless edits are unsaved. The window gets the shared port and
        /// this form, and it is added to FormList so that closing this form closes it. Polling
        /// stops through lockButtons when it opens.
        /// </summary>
        private void limitsProgrammingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (deviceStatus == StatusType.CHANGES)
            {
                MessageBox.Show("Please save your changes before you modify the Limit settings.");
                return;
            }

            frmLimits limitWindow = new frmLimits(serialPort, this);
            FormList.Add(limitWindow);
            lockButtons();
            limitWindow.Show();
        }

        /// <summary>
        /// Same pattern for analog output. Its menu item is shown only when the analog flag read in
        /// updateSystemString is 1.
        /// </summary>
        private void analogOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (deviceStatus == StatusType.CHANGES)
            {
                MessageBox.Show("Please save your changes before you modify the Analog output settings.");
                return;
            }

            frmAnalogOut analogOutWindow = new frmAnalogOut(serialPort, this);
            FormList.Add(analogOutWindow);
            lockButtons();
            analogOutWindow.Show();
        }

        /// <summary>
        /// Same pattern for the ratio settings.
        /// </summary>
        private void ratioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (deviceStatus == StatusType.CHANGES)
            {
                MessageBox.Show("Please save your changes before you modify the Ratio settings.");
                return;
            }

            frmRatio ratioWindow = new frmRatio(serialPort, this);
            FormList.Add(ratioWindow);
            lockButtons();
            ratioWindow.Show();
        }

        /// <summary>
        /// Same pattern for the linearization table.
        /// </summary>
        private void linearziationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (deviceStatus == StatusType.CHANGES)
            {
                MessageBox.Show("Please save your changes before you modify the Linearization table settings");
                return;
            }

            frmLinearization linearizationWindow = new frmLinearization(serialPort, this);
            FormList.Add(linearizationWindow);
            lockButtons();
            linearizationWindow.Show();
        }

        /// <summary>
        /// Same pattern, but this window gets only the form. Its menu item is shown only for
        /// firmware 1.1.x with a patch number of 2 or more.
        /// </summary>
        private void customUnitSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (deviceStatus == StatusType.CHANGES)
            {
                MessageBox.Show("Please save your changes before you modify the Custom Unit settings");
                return;
            }

            frmCustomUnitSettings customWindow = new frmCustomUnitSettings(this);
            FormList.Add(customWindow);
            lockButtons();
            customWindow.Show();
        }

        /// <summary>
        /// Public, unlike the other openers, and it skips the unsaved-changes check. Its menu item
        /// starts hidden.
        /// </summary>
        public void superuserSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMXSuperUser superuserWindow = new frmMXSuperUser(serialPort, this);
            FormList.Add(superuserWindow);
            lockButtons();
            superuserWindow.Show();
        }


        /// <summary>
        /// Sends channel A's five settings in order (K-factor, gate time, total units, time base,
        /// rate units) and stops at the first failure. Success shows SAVING. Either way,
        /// updateADispVars is set so the next poll reloads A's controls from the device and reports
        /// SAVED if they match.
        /// </summary>
        private void rateScalingASet_Click(object sender, EventArgs e)
        {
            lockButtons();
            bool didItFail = false;
            currentStatusLabel.Text = "Setting Rate/Scaling A Settings... ";

            decimal result;
            // The K-factor is parsed with the invariant culture and sent normalized; for example,
            // "1,000.50" becomes "1000.50". Text that is not a number fails without sending
            // anything.
            if (decimal.TryParse(kFactorAValue.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out result))
            {
                if (sendSetCommand(MX9000SetAddress.kFactorRate, result.ToString(CultureInfo.InvariantCulture)))
                {
                    currentStatusLabel.Text = "Set kFactorRate A";
                }
                else
                {
                    didItFail = true;
                }
            }
            else
            {
                didItFail = true;
            }

            if (!didItFail && sendSetCommand(MX9000SetAddress.GateTime_Rate, gateANum.Value))
            {
                currentStatusLabel.Text = "Set Gate Time A";
            }
            else
            {
                didItFail = true;
            }

            // Combo positions are sent as the device's codes, so the list order must match the
            // device's unit and time-base codes.
            if (!didItFail && sendSetCommand(MX9000SetAddress.TotalUnitsSelectedString, unitsACombo.SelectedIndex))
            {
                currentStatusLabel.Text = "Set Total Units A";
            }
            else
            {
                didItFail = true;
            }

            if (!didItFail && sendSetCommand(MX9000SetAddress.TimeUnitsSelectedString, TimeBaseA.SelectedIndex))
            {
                currentStatusLabel.Text = "Set Time Base A";
            }
            else
            {
                didItFail = true;
            }

            if (!didItFail && sendSetCommand(MX9000SetAddress.RateUnitsSelectedString, RateUnitsA.SelectedIndex))
            {
                currentStatusLabel.Text = "Set Rate Units A";
            }
            else
            {
                didItFail = true;
            }
            
            if (didItFail)
            {
                currentStatusLabel.Text = "Failed setting rate/scaling A settings";
            }
            else
            {
                // Setting the label to "OK" first makes its handler show OK, and SAVING is then
                // set over it.
                currentStatusLabel.Text = "OK";
                updateSettingsStatus(StatusType.SAVING);
            }
            unlockButtons();
            updateADispVars = true;
        }

        /// <summary>
        /// Channel B counterpart of rateScalingASet_Click, using the B addresses and
        /// updateBDispVars.
        /// </summary>
        private void rateScalingBSet_Click(object sender, EventArgs e)
        {
            lockButtons();
            bool didItFail = false;
            currentStatusLabel.Text = "Setting Rate/Scaling B Settings... ";

            decimal result;
            if (decimal.TryParse(kFactorBValue.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out result))
            {
                if (sendSetCommand(MX9000SetAddress.kFactorRate2, result.ToString(CultureInfo.InvariantCulture)))
                {
                    currentStatusLabel.Text = "Set kFactorRate B";
                }
                else
                {
                    didItFail = true;
                }
            }
            else
            {
                didItFail = true;
            }

            if (!didItFail && sendSetCommand(MX9000SetAddress.GateTime2_Rate2, gateBNum.Value))
            {
                currentStatusLabel.Text = "Set Gate Time B";
            }
            else
            {
                didItFail = true;
            }

            if (!didItFail && sendSetCommand(MX9000SetAddress.TotalUnitsSelectedString2, unitsBCombo.SelectedIndex))
            {
                currentStatusLabel.Text = "Set Total Units B";
            }
            else
            {
                didItFail = true;
            }

            if (!didItFail && sendSetCommand(MX9000SetAddress.TimeUnitsSelectedString2, TimeBaseB.SelectedIndex))
            {
                currentStatusLabel.Text = "Set Time Base B";
            }
            else
            {
                didItFail = true;
            }

            if (!didItFail && sendSetCommand(MX9000SetAddress.RateUnitsSelectedString2, RateUnitsB.SelectedIndex))
            {
                currentStatusLabel.Text = "Set Rate Units B";
            }
            else
            {
                didItFail = true;
            }

            if (didItFail)
            {
                currentStatusLabel.Text = "Failed setting rate/scaling B settings ";
            }
            else
            {
                currentStatusLabel.Text = "OK";
                updateSettingsStatus(StatusType.SAVING);
            }
            unlockButtons();
            updateBDispVars = true;
        }

        /// <summary>
        /// Sends the LCD colour, both limit colours and the decimal places. Unlike the rate groups,
        /// every step is tried even after a failure. Combo positions are sent one higher, so Green,
        /// Blue and Red go out as 1, 2 and 3, and one decimal place goes out as 1.
        /// </summary>
        private void systemSettingsSet_Click(object sender, EventArgs e)
        {
            lockButtons();
            bool didItFail = false;
            currentStatusLabel.Text = "Setting System Settings...";
            if (sendSetCommand(MX9000SetAddress.ScreenColor, ColorComboBox.SelectedIndex + 1))
            {
                currentStatusLabel.Text = "Set LCD Color";
            }
            else
            {
                didItFail = true;
            }

            if (sendSetCommand(MX9000SetAddress.WarningColor, Limit1ColorComboBox.SelectedIndex + 1))
            {
                currentStatusLabel.Text = "Set Limit 1 Color";
            }
            else
            {
                didItFail = true;
            }

            if (sendSetCommand(MX9000SetAddress.AlarmColor, Limit2ColorComboBox.SelectedIndex + 1))
            {
                currentStatusLabel.Text = "Set Limit 2 Color";
            }
            else
            {
                didItFail = true;
            }

            if (sendSetCommand(MX9000SetAddress.DecimalPlaces, DeciamalPlacesCB.SelectedIndex + 1))
            {
                currentStatusLabel.Text = "Set Decimal places";
            }
            else
            {
                didItFail = true;
            }

            if (didItFail)
            {
                currentStatusLabel.Text = "Failed setting system settings";
            }
            else
            {
                currentStatusLabel.Text = "OK";
                updateSettingsStatus(StatusType.SAVING);
            }
            
            unlockButtons();
            // With updateSystemVars set, the poll sent at once reloads the system controls instead
            // of waiting for the next timer tick.
            updateSystemVars = true;
            display_values();
        }
        /// <summary>
        /// Maps the status label to the status box: text containing "OK" gives OK and "Failed"
        /// gives ERROR. Other text, such as "Set Gate Time A", leaves the box as it was.
        /// </summary>
        private void currentStatusLabel_TextChanged(object sender, EventArgs e)
        {
            if (currentStatusLabel.Text.Contains("OK"))
            {
                updateSettingsStatus(StatusType.OK);
            }
            else if (currentStatusLabel.Text.Contains("Failed"))
            {
                updateSettingsStatus(StatusType.ERROR);
            }
        }
        /// <summary>
        /// Runs once when the window is first shown, or from openButton_Click when a port opens on
        /// a visible window. It reads the firmware version, limit types, analog mode and model.
        /// With no port open, each read fails and the boxes keep "--".
        /// </summary>
        private void frmMX9000_Shown(object sender, EventArgs e)
        {
            getFWVersion();
            updateLimitType();
            updateAnalogType();
            updateSystemString();
            // Custom units are offered only for firmware 1.1.x with a patch number of 2 or more;
            // for example, 1.1.2 qualifies and 1.2.0 does not.
            if ((version != null) && (version[0] == 1) && (version[1] == 1) && (version[2] >= 2))
            {
                customUnitSettingsToolStripMenuItem.Visible = true;
            }
        }

        /// <summary>
        /// Goes through the menu handler, so the same unsaved-changes check applies.
        /// </summary>
        private void configLimitBtn_Click(object sender, EventArgs e)
        {
            limitsProgrammingToolStripMenuItem_Click(this, new EventArgs());
        }

        private void configAnalogOutBtn_Click(object sender, EventArgs e)
        {
            analogOutToolStripMenuItem_Click(this, new EventArgs());
        }

        /// <summary>
        /// Turns yellow while limit 1 reads "On". Any text other than "On" or "Off" keeps the
        /// current colour.
        /// </summary>
        private void Limit1Status_TextChanged(object sender, EventArgs e)
        {
            if (Limit1Status.Text == "On")
            {
                Limit1Status.BackColor = System.Drawing.Color.Yellow;
            }
            else if (Limit1Status.Text == "Off")
            {
                Limit1Status.BackColor = System.Drawing.Color.Empty;
            }
        }

        private void Limit2Status_TextChanged(object sender, EventArgs e)
        {
            if (Limit2Status.Text == "On")
            {
                Limit2Status.BackColor = System.Drawing.Color.Yellow;
            }
            else if (Limit2Status.Text == "Off")
            {
                Limit2Status.BackColor = System.Drawing.Color.Empty;
            }
        }
        


    }
}
