/*
 * Configures a flow sensor over a serial link and shows its live readings. After the port opens, a
 * background reader thread collects incoming bytes into lines, strips terminal escape sequences,
 * and hands each line to the UI thread, which echoes it to the debug terminal and passes it to
 * StringParser. Commands go out through SendCommand. It records the expected reply kind in
 * curCommand, writes the text, and pumps the message loop until StringParser sets curCommand to
 * NONE (matched) or ABORT, or the timeout passes. A successful get leaves its value in getData,
 * indexed by field number, for getParam to read. A one-second timer re-reads a fixed field list
 * and refreshes the displays. Polling is paused around each command and before child forms open,
 * through a BackgroundWorker that waits for any poll in progress; static fields hold the unit
 * choices last seen on the device.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DrasaNex.Properties;

namespace DrasaNex
{
    public partial class frmCerberus : Form
    {
        /// <summary>
        /// These statics are shared by every instance of the form; kFactor and maxFlow hold the
        /// last values parsed from device replies.
        /// </summary>
        private static DecimalContainer frequencyOutput = new DecimalContainer();
        private static ConvertedDecimalContainer flowRate = new ConvertedDecimalContainer();
        private static decimal kFactor = 1.0M;
        private static decimal maxFlow = 1.0M;
        /// <summary>
        /// The current_* unit fields mirror the device's unit settings. Change handlers compare a
        /// combo's SelectedIndex with them to tell a user pick from a refresh. The same integer
        /// serves as both enum value and combo index, so the combo item order must match the enum
        /// numbering.
        /// </summary>
        private static volume_base current_total_volume_base = volume_base.GALLONS;
        private static volume_base current_maxflow_volume_base = volume_base.GALLONS;
        private static time_base current_maxflow_time_base = time_base.SECONDS;
        private static volume_base current_volume_base = volume_base.GALLONS;
        private static time_base current_time_base = time_base.SECONDS;
        /// <summary>
        /// Both Fout settings keep these defaults until the first poll that parses cleanly
        /// overwrites them.
        /// </summary>
        private static fout_config_t current_Fout1_config = fout_config_t.FOUT_CH1_IN;
        private static fout_config_t current_Fout2_config = fout_config_t.FOUT_CH_QUADRATURE_DIRECTION;

        /// <summary>
        /// These delegates carry calls through Invoke, from the reader thread and the background
        /// worker onto the UI thread.
        /// </summary>
        private delegate void StringDelegate(String s);
        private delegate void VoidDelegate();
        private delegate void BooleanDelegate(bool b);

        /// <summary>
        /// Sets the text and colour of the status box through updateSettingsStatus. CHANGES is also
        /// checked when closing and by the unit-change handlers.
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
        /// With a port name, the port opens at once. The form is not yet Visible, so
        /// openButton_Click skips the device refresh, and frmCerberus_Shown does it on first show.
        /// Without a port name, the drop-down is filled with the available ports instead.
        /// </summary>
        public frmCerberus(String port)
        {
            //Double buffer the form
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            InitializeComponent();

            // Opening a child form goes through this worker, so the UI thread is not blocked while
            // it waits for a poll in progress to end.
            pause_polling_and_wait = new BackgroundWorker();
            pause_polling_and_wait.DoWork +=new DoWorkEventHandler(pause_polling_and_wait_DoWork);
            
            // One SerialPort object is used for the whole life of the form and is reopened after
            // Close. It must exist before openButton_Click runs below.
            serialPort = new SerialPort();
            if (port != null) {
                comList.Text = port;
                currentStatusLabel.Text = "Connecting...";
                openButton_Click(this, null);
            }
            else {
                fillcombox();
            }
            // The first group is the field number and the second is the rest of the line. For
            // example, "$got,12,3.5\r\n" gives "12" and "3.5\r", and StringParser removes the
            // "\r".
            recieveGetPattern = new Regex(@"\$got,(\d*),(.*$)");
            recieveGetLTPattern = new Regex(@"\$got,(\d*),(.*),(.*)");

            // The debug window gets the same port object and this form's title.
            debug = new frmDebug(serialPort, Text);
        }
        
        /// <summary>
        /// Set only once a connected form has finished its first refresh. The TextChanged handlers
        /// check it, so filling the boxes during the first load does not mark their Set buttons.
        /// </summary>
        private bool form_init_complete = false;

        public int variant = 0;
        
        private void set_form_for_cerberus_variant()
        {
            // If the get fails or the reply is not a number, the variant keeps its earlier value.
            int variant;
            // The variant number read here is cast straight to the enum, so a value outside the
            // listed cases leaves the layout unchanged.
            if (sendGetCommand(Cerberus_parsefield.PF_CERBERUS_VARIANT) &&
                int.TryParse(getParam(Cerberus_parsefield.PF_CERBERUS_VARIANT), out variant))
            {
                cerberus_variant = (cerberus_Variant_t)variant;
            }


            switch (cerberus_variant)
            {
                case cerberus_Variant_t.CERBERUS_DUALOUT_NO_MODUBS:
                    modbusToolStripMenuItem.Visible = false;
                    break;
                case cerberus_Variant_t.CERBERUS_DUALOUT_W_MODUBS:
                    break;

                case cerberus_Variant_t.CERBERUS_SINGLEOUT_NO_MODUBS:
                    modbusToolStripMenuItem.Visible = false;
                    break;
                case cerberus_Variant_t.CERBERUS_SINGLEOUT_W_MODUBS:
                    break;
                // For the single-board layouts, the totalization box moves up to y=248, where the
                // hidden analog output box sat, and the window shrinks to match.
                case cerberus_Variant_t.CERBERUS_SINGLE_BOARD_SINGLE_IN:
                        analog_out_box.Visible                      = false;
                        TotalizationGroupBox.Location               = new System.Drawing.Point(12, 248);
                        Size                                        = new System.Drawing.Size(543, 453);

                        bluetoothSettingsToolStripMenuItem.Visible  = false;
                        calibrationToolStripMenuItem.Visible        = false;
                        modbusToolStripMenuItem.Visible             = false;
                    break;


                //Edge sensors 
                case cerberus_Variant_t.CERBERUS_SINGLE_BOARD_DUAL_IN:
                        analog_out_box.Visible                    = false;
                        TotalizationGroupBox.Location             = new System.Drawing.Point(12, 248);
                        Size                                      = new System.Drawing.Size(543, 453);

                        bluetoothSettingsToolStripMenuItem.Visible  = false;
                        calibrationToolStripMenuItem.Visible        = false;
                        modbusToolStripMenuItem.Visible             = false;
                    break;
            }

        }
        /// <summary>
        /// Gives short unit suffixes for the total and grand total labels; a value with no case
        /// returns an empty string.
        /// </summary>
        public static string VolumeUnitsString(volume_base local_volBase)
        {
            switch (local_volBase)
            {
                case volume_base.PULSES:
                    return "pl";
                case volume_base.OZ:
                    return "OZ";
                case volume_base.GALLONS:
                    return "Gal";
                case volume_base.BBL:
                    return "bbl";
                case volume_base.CC:
                    return "cc";
                case volume_base.CUBIC_METERS:
                    return "CM";
                case volume_base.ML:
                    return "mL";
                case volume_base.LITERS:
                    return "lt";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Gives the full time unit names; a value with no case returns an empty string.
        /// </summary>
        public static string TimeUnitsString(time_base local_timeBase)
        {
            switch (local_timeBase)
            {
                case time_base.DAYS:
                    return "Days";
                case time_base.HOURS:
                    return "Hours";
                case time_base.MINUTES:
                    return "Minutes";
                case time_base.SECONDS:
                    return "Seconds";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Builds the rate label from the static current units, volume part first. For example,
        /// GALLONS with MINUTES gives "Gal/min" and LITERS with DAYS gives "lt/dy". An unknown
        /// volume adds no prefix.
        /// </summary>
        public static string FlowRateUnitsString()
        {
            String flowRateString = "";
            switch (current_volume_base)
            {
                case volume_base.PULSES:
                    flowRateString += "pl/";
                    break;
                case volume_base.OZ:
                    flowRateString += "OZ/";
                    break;
                case volume_base.GALLONS:
                    flowRateString += "Gal/";
                    break;
                case volume_base.BBL:
                    flowRateString += "bbl/";
                    break;
                case volume_base.CC:
                    flowRateString += "cc/";
                    break;
                case volume_base.CUBIC_METERS:
                    flowRateString += "CM/";
                    break;
                case volume_base.ML:
                    flowRateString += "mL/";
                    break;
                case volume_base.LITERS:
                    flowRateString += "lt/";
                    break;
                default:
                    break;
            }

            switch (current_time_base)
            {
                case time_base.MINUTES:
                    flowRateString += "min";
                    break;

                case time_base.HOURS:
                    flowRateString += "hr";
                    break;

                case time_base.DAYS:
                    flowRateString += "dy";
                    break;

                // default shares the SECONDS case, so any unlisted time base shows as "s".
                default:
                case time_base.SECONDS:
                    flowRateString += "s";
                    break;
            }
            return flowRateString;
        }
        /// <summary>
        /// Called around device writes and before child forms open. It disables the same set of
        /// controls that unlockButtons enables again.
        /// </summary>
        public void lockButtons()
        {
            button_state(false);
        }
        public void unlockButtons()
        {
            button_state(true);
        }
        /// <summary>
        /// Covers the system box, both forced-output groups, the pause-polling and calibration menu
        /// items, and the max-flow Set button. The connection box and the other menu items are not
        /// touched.
        /// </summary>
        private void button_state(bool state) {
            settingsGroupBox.Enabled = state;

            forcedOutputAgb.Enabled = state;
            forcedOutputBgb.Enabled = state;

            pausePollingToolStripMenuItem.Enabled = state;
            calibrationToolStripMenuItem.Enabled = state;

            maxFlowSet.Enabled = state;
        }
        /// <summary>
        /// Takes the port names from frmMain, sorts them with ComboBoxComparer, replaces the list
        /// and selects the first entry. When no ports are found, nothing is selected.
        /// </summary>
        void fillcombox()
        {
            ArrayList tempList = new ArrayList();
            string[] portNames = frmMain.GetPortNames();
            foreach (string ports in portNames)
            {
                tempList.Add(ports);
            }
            //declare the combobox filter method
            ComboBoxComparer comparer = new ComboBoxComparer(true);
            //sort the port numbers
            tempList.Sort(comparer);
            //clear the drop down list
            comList.Items.Clear();
            //add new values
            comList.Items.AddRange(tempList.ToArray());
            //make the first item the default selected item
            if (comList.Items.Count > 0)
                comList.SelectedIndex = 0;
        }
        /// <summary>
        /// Variant layout comes first and unit-dependent boxes later. Each update issues at least
        /// one get that can block for its full 500 ms timeout, so with no reply the refresh takes
        /// several seconds.
        /// </summary>
        public void refreshForm()
        {
            set_form_for_cerberus_variant();
            is_kfactor_or_linearizer_visual_changes();
            updateSystemBox();
            updateFlowItems();
            updateChannelABox();
            updateChannelBBox();
            updateMaxFlowItems();
        }
        /// <summary>
        /// A reply of 1 shows the linearizer button in place of the k-factor box and its Set
        /// button. Any other integer shows the k-factor controls. A failed or non-numeric reply
        /// leaves visibility as it was.
        /// </summary>
        public void is_kfactor_or_linearizer_visual_changes()
        {
            int linearizer_val;
            if (sendGetCommand(Cerberus_parsefield.PF_LINEARIZATION_TABLE_ENABLED) && int.TryParse(getParam(Cerberus_parsefield.PF_LINEARIZATION_TABLE_ENABLED), out linearizer_val))
            {
                if (linearizer_val != 1)/*normal operation (no lintable)*/
                {
                    kFactorInput.Visible = true; 
                    systemSettingsSet.Visible = true;
                    Linearizer_btn.Visible = false;
                }
                else/*linearizer is enabled*/
                {
                    kFactorInput.Visible = false;
                    systemSettingsSet.Visible = false;
                    Linearizer_btn.Visible = true;
                }
            }
        }
        /// <summary>
        /// Both bounds are inclusive. For example, with VOLTS_1_5 the value 0.5 is rejected and 5
        /// is accepted.
        /// </summary>
        public bool outputInRange(decimal output, output_scale type)
        {
            return output >= getOutputFromScale(type, 0) && output <= getOutputFromScale(type, 1);
        }
        /// <summary>
        /// lowOrHigh 0 selects the low bound and any other value the high bound. For MAMPS_4_20
        /// this range check uses 0 to 24. An unlisted scale returns -1 for both bounds, so only -1
        /// passes outputInRange.
        /// </summary>
        public decimal getOutputFromScale(output_scale type, int lowOrHigh)
        {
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
                    return lowOrHigh == 0 ? 0 : 24;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Same as getOutputFromScale except for current output, where it gives the nominal 4 and
        /// 20.
        /// </summary>
        public decimal getOutputFromScale_Calibration(output_scale type, int lowOrHigh)
        {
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
        //linearizer function
        public bool sendGetLTCommand(int index)
        {
            bool result = true;

            string command = String.Format("$getLT,{0}", index);
            result = SendCommand(SerialCommand.FI_GETLT, command, 1000);
            if (!result)
            {
                currentStatusLabel.Text = String.Format("Failed - Could not get linearizer table value {0}", index, frequencyOutput, kFactor);
            }
            Thread.Sleep(10);
            return result;
        }

        /// <summary>
        /// Writes straight through SendString without setting curCommand, so no reply is awaited.
        /// The fixed 200 ms pause is the only pacing, and the result is true whether or not the
        /// device took the entry.
        /// </summary>
        public bool sendSetLTCommand(int index, String frequency, String kFactor)
        {
            String command = String.Format("$setLT,{0},{1},{2}", index, frequency, kFactor);
            SendString(command);
            Thread.Sleep(200);
            return true;
        }

        /// <summary>
        /// Invariant culture keeps '.' as the decimal separator, so 2.5 is sent as "2.5" even on a
        /// comma locale.
        /// </summary>
        public bool sendSetCommand(Cerberus_parsefield addr, decimal value)
        {
            return sendSetCommand(addr, value.ToString(CultureInfo.InvariantCulture));
        }

        public bool sendSetCommand(Cerberus_parsefield addr, int value)
        {
            return sendSetCommand(addr, value.ToString());
        }
        /// <summary>
        /// Builds "$set,&lt;field number&gt;,&lt;value&gt;" and waits up to 500 ms for a line
        /// containing "$sot". Values longer than 32 characters are cut to their first 32. A failed
        /// reset-device set writes no failure text, so it does not switch the status box to ERROR.
        /// </summary>
        public bool sendSetCommand(Cerberus_parsefield addr, String value)
        {
            bool result = true;
            if (value.Length > 32) { value = value.Substring(0, 32); }
            String command = String.Format("$set,{0},{1}", (int)addr, value);
            result = SendCommand(SerialCommand.FI_SET, command, 500/*md*/);
            if(!result)
            {
                if(addr != Cerberus_parsefield.PF_RESET_DEVICE)
                    currentStatusLabel.Text = String.Format("Failed - Could not set '{0}' to '{1}'", addr, value);
            }
            System.Threading.Thread.Sleep(10);
            return result;
        }
        /// <summary>
        /// The header command must be acknowledged before the payload is written. Each phase has
        /// its own 500 ms wait, and the payload phase completes on either acknowledgement text
        /// StringParser accepts for FI_FW_LOAD.
        /// </summary>
        public bool sendsetFWCommand( byte[] payload)
        {
            bool result = true;
            String command = String.Format("$setFW,1234");//EVen password is needed for TLV transfers.
            result = SendCommand( SerialCommand.FI_FW_LOAD, command, 500);
            if (!result)
            {
                    currentStatusLabel.Text = String.Format("Failed FW load");
            }
            // ELSE THEN SEND THE PAYLOAD(firmware to flash
            else
            {
                result = SendData(SerialCommand.FI_FW_LOAD, payload, 500);
             }
            System.Threading.Thread.Sleep(10);
            return result;
        }
        /// <summary>
        /// Sends "$get,&lt;field number&gt;". Success means a $got reply arrived, and callers then
        /// read it with getParam. On failure the cached slot keeps its earlier value, and the
        /// status text starting with "Failed" turns the status box to ERROR.
        /// </summary>
        public bool sendGetCommand(Cerberus_parsefield addr)
        {
            bool result = true;
            String command = String.Format("$get,{0}", (int)addr);         
            result = SendCommand(SerialCommand.FI_GET, command, 500);
            if (!result)
            {
                    currentStatusLabel.Text = String.Format("Failed - Could not get '{0}'", addr);
            }
            System.Threading.Thread.Sleep(10);
            return result;
        }
        /// <summary>
        /// Returns the cached reply text, or null for a field never received. Callers using
        /// TryParse treat null as a failed read.
        /// </summary>
        public string getParam(Cerberus_parsefield addr)
        {
            return getData[(int)addr];
        }

        /// <summary>
        /// The wait loop pumps messages with Application.DoEvents. This is needed because the
        /// reader thread's Invoke can only run StringParser on this UI thread; without the pumping
        /// no reply would be processed and every command would time out. The polling timer is
        /// stopped for the duration and restarted only if it was running with polling enabled.
        /// </summary>
        public bool SendCommand(SerialCommand cmd, String cmdstring, int timeout)
        {
            bool should_restart_polling = false;
            // Both flags are checked, so a command sent while the user has paused polling does not
            // restart the timer afterwards.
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
                curCommandSent = cmdstring;
                SendString(curCommandSent);

                // StringParser runs inside DoEvents here and ends the loop by setting curCommand
                // to NONE or ABORT.
                while (curCommand != SerialCommand.NONE && curCommand != SerialCommand.ABORT)
                {
                    Application.DoEvents();
                    if (DateTime.Now >= end)
                        break;
                }

                // A short settle after the reply before the outcome is judged; sendGetCommand and
                // sendSetCommand add another 10 ms after this.
                Thread.Sleep(25);

                //Command successful
                if (curCommand == SerialCommand.NONE)
                {
                    success = true;
                }
                //Timed out or aborted
                else if (DateTime.Now >= end || curCommand == SerialCommand.ABORT)
                {
                    success = false;
                }
                else //Command not cleared, but didn't timeout or abort.  just say it was a success.
                {
                    success = true;
                }
            }
            else
            {
                success = false;
            }

            // global_polling_enabled is checked again because a pause handled during DoEvents must
            // not be undone.
            if (should_restart_polling && global_polling_enabled)
                pollingTimer.Enabled = true;

            return success;
        }
        /// <summary>
        /// Follows the same pause, wait and restore pattern as SendCommand, but writes raw bytes
        /// with no line ending and no settle delay. Every result except a timeout or ABORT counts
        /// as success.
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

                //Timed out or aborted
                if (DateTime.Now >= end || curCommand == SerialCommand.ABORT)
                {
                    success = false;
                }
                else
                {
                    success = true;
                }
            }
            else
            {
                success = false;
            }

            if (should_restart_polling && global_polling_enabled)
                pollingTimer.Enabled = true;

            return success;
        }
        /// <summary>
        /// The text is UTF-8 encoded with "\r\n" appended, then the method pumps messages until the
        /// driver's output buffer is empty. Write errors are caught here, so a failed write only
        /// shows up later as a timed-out command.
        /// </summary>
        public void SendString(String s)
        {
            if (serialPort.IsOpen)
            {
                try
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    byte[] bytes = encoding.GetBytes(s + "\r\n");
                    SendData(bytes);
                    //byte by byte interrupt driven send may seem to be the norm but not entirely necessary
                    while (serialPort.BytesToWrite > 0)
                        Application.DoEvents();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Does nothing when the port is closed; exceptions from Write go to the caller.
        /// </summary>
        public void SendData(byte[] data)
        {
            if (serialPort.IsOpen)
            {
                serialPort.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Runs on the background thread while serialReaderEnabled is true. Each byte becomes one
        /// char, so multi-byte UTF-8 sequences are not decoded. The line handed on still includes
        /// its "\r\n".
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
                        // ReadByte only runs when BytesToRead reports data, so the 1 ms
                        // ReadTimeout set on open is not normally reached.
                        if(readByte != -1)
                            inputBuffer.Append((char)readByte);
                        if (readByte == '\n')
                        {
                            String returnString = inputBuffer.ToString();
                            // Each escape sequence, ESC [ then its parameters up to the final
                            // letter, is removed whatever its length. If printing or parsing the
                            // line throws, the catch below drops the whole buffered line.
                            returnString = Regex.Replace(returnString, "\x1B\\[[0-?]*[ -/]*[@-~]", "");
                            // Invoke blocks until the UI thread has run the handler, so lines are
                            // printed and parsed one at a time, in arrival order. An exception
                            // thrown inside the handler is rethrown here and handled by the catch
                            // below.
                            this.Invoke(new StringDelegate(terminal_print), returnString);
                            this.Invoke(new StringDelegate(StringParser), returnString);
                            inputBuffer = new StringBuilder();
                        }
                    }
                }
                catch
                {
                    // Also reached when the port closes under the reader. The loop keeps going
                    // until serialReaderEnabled turns false.
                    inputBuffer = new StringBuilder();
                }
                // Keeps the idle loop from spinning a core while no bytes are waiting.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Holds the last $got value for each field number 0 to 255. Polling and the refresh
        /// methods share this cache, and nothing here clears it on disconnect.
        /// </summary>
        String[] getData = new String[0x100];

        Regex recieveGetPattern;
        Regex recieveGetLTPattern; //linearizer

        /// <summary>
        /// Runs on the UI thread and acts only on the reply kind that curCommand expects. Lines
        /// that don't match are ignored and left to the sender's timeout. The one exception is a
        /// "$got" line the pattern rejects, which aborts the get.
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
                        if (int.TryParse(recieveGetMatch.Groups[1].Value, out tmpField))
                        {
                            // getData has 256 slots, one for each field number this check lets
                            // through.
                            if (tmpField < 256 && tmpField >= 0)
                            {
                                String tmpVal = recieveGetMatch.Groups[2].Value.Replace("\r", "");
                                getData[tmpField] = tmpVal;
                            }
                        }
                        // Any line the pattern matches completes the get, even when the field
                        // number failed the checks above and nothing was stored.
                        curCommand = SerialCommand.NONE;
                    }
                    else
                    {
                        //Not the droid we're looking for.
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
                //linearizer command case

                //$gotLT,entrynumber,frequency,k-factor
                if (s.Contains("$gotLT"))
                {
                    // For example, "$gotLT,3,120.5,98.25\r\n" splits into "3", "120.5" and
                    // "98.25\r\n". NumberStyles.Number allows the trailing "\r\n". A line with
                    // fewer than four fields throws IndexOutOfRangeException, which the reader's
                    // catch handles, and the get then times out.
                    string[] temp = s.Split(',');
                    // All good?
                    Int32 iTemp;
                    decimal dFreq, dKFac;
                    if (int.TryParse(temp[1], out iTemp) &&
                        decimal.TryParse(temp[2], NumberStyles.Number, CultureInfo.InvariantCulture, out dFreq) &&
                        decimal.TryParse(temp[3], NumberStyles.Number, CultureInfo.InvariantCulture, out dKFac))
                    {
                        // Store them in the interface, which knows which values need to be checked.
                        if (Cerberus_lintable != null && Cerberus_lintable.addTableEntry(iTemp, dFreq, dKFac))
                        {
                            curCommand = SerialCommand.NONE;
                        }
                        else
                            // Probably because there are more entries in the table than the window supports.
                        {
                            curCommand = SerialCommand.ABORT;
                        }

                    }
                    else
                    {
                        // corrupted string? poorly formed? Nothing was stored, so the get fails.
                        curCommand = SerialCommand.ABORT;
                    }
                }
            }
            //for linearizer
            else if (curCommand == SerialCommand.FI_SETLT)
            {
                //$gotLT,
                if (s.Contains("$gotLT"))
                {
                    curCommand = SerialCommand.NONE;
                }
            }

            else if (curCommand == SerialCommand.FI_FW_LOAD)
            {
                //$sotFW
                if (s.Contains("$sotFW"))
                {
                    curCommand = SerialCommand.NONE;
                }
                else if (s.Contains("$Page Write PASS"))
                {
                    curCommand = SerialCommand.NONE;
                }
            }
        }
        /// <summary>
        /// Escape sequences were already removed by SerialReader, and the line keeps its own line
        /// ending.
        /// </summary>
        private void terminal_print(String s)
        {
            debug.debugterminal.AppendText(s);
        }


        /// <summary>
        /// deviceStatus is recorded before the box changes. The close prompt and the unit-change
        /// handlers read it. Exceptions from updating the box are swallowed.
        /// </summary>
        public void updateSettingsStatus(StatusType type)
        {
            if (status == null)
                return;
            deviceStatus = type;
            try
            {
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
            catch 
            {
            }
        }

        /// <summary>
        /// Used when the port opens while the window is already visible. resume_polling also sets
        /// the status box to OK and the menu text back to "Pause Polling".
        /// </summary>
        private void frmCerberus_Shown_Global(){
            if (serialPort.IsOpen)
            {
                refreshForm();
                resume_polling();

                form_init_complete = true;
            }
        }


        /// <summary>
        /// First-show path for a form built with a port name. It enables the timer and the flag
        /// directly, and form_init_complete stays false if the port is not open.
        /// </summary>
        private void frmCerberus_Shown(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                refreshForm();
                pollingTimer.Enabled = true;
                global_polling_enabled = true;

                form_init_complete = true;
            }
        }

        /// <summary>
        /// Stops polling and the reader before closing the port. Application.DoEvents lets a line
        /// the reader is already passing through Invoke finish first. The child-form loop ends only
        /// when FormList is empty, so each child must remove itself from the list when it closes.
        /// </summary>
        private void frmCerberus_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (deviceStatus == StatusType.CHANGES)
            {
                if (MessageBox.Show("You have unsaved changes. Are you sure you want to close?", "Unsaved Changes", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            pollingTimer.Enabled = false;
            global_polling_enabled = false;
            serialReaderEnabled = false;
            if (serialPort.IsOpen)
            {
                Application.DoEvents();
                serialPort.Close();
            }
            while (FormList.Count > 0)
            {
                Form temp_form = (Form)FormList[0];
                temp_form.Close();
                // hopefully this removes itself from the list.
            }

            debug.Close();
            debug.Dispose();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            fillcombox();
        }

        /// <summary>
        /// Opens only when the text starts with "COM" and the port is closed. The link is 115200
        /// baud, 8 data bits, no parity, one stop bit, no handshake, with DTR and RTS off. If the
        /// port is already open, only the connection controls are refreshed. If nothing usable is
        /// selected, it reports that no port was chosen.
        /// </summary>
        private void openButton_Click(object sender, EventArgs e)
        {
            if (comList.Text.StartsWith("COM") && !serialPort.IsOpen)
            {
                //Initialize the SerialPort object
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

                    //Setup initial parser stuff
                    serialReaderEnabled = true;
                    // Each open starts a new background thread, which will not keep the process
                    // alive on exit.
                    reader = new Thread(SerialReader);
                    reader.IsBackground = true;
                    reader.Start();

                    currentStatusLabel.Text = "OK - Connected";

                    // A window already on screen loads the device and starts polling now; one
                    // opened with a port does it when first shown.
                    if (Visible)
                        frmCerberus_Shown_Global();
                }
                catch (Exception)
                {
                    // Any exception from Open, such as a busy or missing port, leaves every button
                    // state unchanged.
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
                    comStatus.Text = "No COM port selected";
            }
        }
        /// <summary>
        /// The polling timer keeps ticking after this, but pollingTimer_Tick does nothing while the
        /// port is closed. Locking the buttons stops edits that could not be sent.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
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
        /// The button text holds the mode. Offline unlocks the editing controls with no port open,
        /// so any send simply reports failure. Going back online refreshes the port list and locks
        /// the controls again.
        /// </summary>
        private void offlineButton_Click(object sender, EventArgs e)
        {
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
                fillcombox();
                comStatus.Text = "No COM Port Open";
                comList.Enabled = refreshButton.Enabled = openButton.Enabled = true;
                closeButton.Enabled = false;
                lockButtons();
            }
        }

        /// <summary>
        /// Maps status text to the status box. Text containing "OK" gives OK and text containing
        /// "Failed" gives ERROR. Progress messages such as "Setting..." leave it as it is.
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
        /// Called directly, with null arguments, by the unit handlers to force an immediate
        /// refresh. Invoke from the UI thread runs the poll synchronously.
        /// </summary>
        private void pollingTimer_Tick(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {

                this.Invoke(new VoidDelegate(pollGetCommands));
            }
        }

        /// <summary>
        /// Fields read on every poll, in this order, each with its own get round trip.
        /// </summary>
        Cerberus_parsefield[] tick_pfs = {  Cerberus_parsefield.PF_OUTPUT_FREQ_RAW,
                                            Cerberus_parsefield.PF_OUTPUT_FLOW_RATE,
                                            Cerberus_parsefield.PF_KFACTOR_PULSES_PER_GAL,
                                            Cerberus_parsefield.PF_TIMEBASE_RATE_UNITS,
                                            Cerberus_parsefield.PF_OUTPUT_VALUE_CHANNEL0,
                                            Cerberus_parsefield.PF_CHANNEL0_OUTPUT_TYPE,
                                            Cerberus_parsefield.PF_OUTPUT_VALUE_CHANNEL1,
                                            Cerberus_parsefield.PF_CHANNEL1_OUTPUT_TYPE,

                                            Cerberus_parsefield.PF_VOLUME_TOTAL,
                                            Cerberus_parsefield.PF_VOLUME_GRAND_TOTAL,
                                            Cerberus_parsefield.PF_VOLUMEBASE_TOTAL_UNITS,

                                            Cerberus_parsefield.PF_OUTPUT_FLOW_RATE_USER_UNITS,
                                            Cerberus_parsefield.PF_TIMEBASE_RATE_UNITS,
                                            Cerberus_parsefield.PF_VOLUMEBASE_RATE_UNITS,

                                            Cerberus_parsefield.PF_MAX_FLOW_RATE_VAL,
                                            Cerberus_parsefield.PF_MAX_FLOW_RATE_VOLUMEBASE,
                                            Cerberus_parsefield.PF_MAX_FLOW_RATE_TIMEBASE,

                                            Cerberus_parsefield.PF_INPUT_QUADRATURE_DIRECTION,
                                            Cerberus_parsefield.PF_INPUT_SOURCE,
                                            Cerberus_parsefield.PF_FOUT1_CONFIG,
                                            Cerberus_parsefield.PF_FOUT2_CONFIG,
                                            Cerberus_parsefield.PF_VOLUME_TOTAL,
                                            Cerberus_parsefield.PF_VOLUME_GRAND_TOTAL};
        /// <summary>
        /// True while the get loop runs. pause_polling_and_wait_DoWork waits for it to fall before
        /// opening a child form.
        /// </summary>
        public bool polling_ongoing = false;
        /// <summary>
        /// Each get pumps messages, so a pause handled mid-sweep stops the loop at the next field.
        /// Parsing is skipped when polling is off, and any failed parse (null or bad text) goes to
        /// the catch. That leaves later fields unchanged and sets an ERROR status.
        /// </summary>
        private void pollGetCommands()
        {
            polling_ongoing = true;

            // With no replies, each of the 23 entries costs about 500 + 25 + 10 = 535 ms, so a
            // dead link makes one sweep take about 12 seconds.
            for(int i = 0; i < tick_pfs.Length && global_polling_enabled; ++i)
            {
                sendGetCommand(tick_pfs[i]);
            }

            polling_ongoing = false;
            
            if (global_polling_enabled)//don't update screen of a disconnect event because corrupted fields. the div0 thing.
            {
                try
                {
                    kFactor = decimal.Parse(getParam(Cerberus_parsefield.PF_KFACTOR_PULSES_PER_GAL), CultureInfo.InvariantCulture);
                    channelAOutput.Text = decimal.Parse(getParam(Cerberus_parsefield.PF_OUTPUT_VALUE_CHANNEL0), CultureInfo.InvariantCulture).ToString("N2");
                    channelBOutput.Text = decimal.Parse(getParam(Cerberus_parsefield.PF_OUTPUT_VALUE_CHANNEL1), CultureInfo.InvariantCulture).ToString("N2");
                    TotalBox.Text = decimal.Parse(getParam(Cerberus_parsefield.PF_VOLUME_TOTAL), CultureInfo.InvariantCulture).ToString("N2");
                    GrandTotalBox.Text = decimal.Parse(getParam(Cerberus_parsefield.PF_VOLUME_GRAND_TOTAL), CultureInfo.InvariantCulture).ToString("N2");
                    FlowRateBox.Text = decimal.Parse(getParam(Cerberus_parsefield.PF_OUTPUT_FLOW_RATE_USER_UNITS), CultureInfo.InvariantCulture).ToString("N2");
                    // These use current-culture int.Parse and update the statics that
                    // FlowRateUnitsString reads just below.
                    current_time_base = (time_base)int.Parse(getParam(Cerberus_parsefield.PF_TIMEBASE_RATE_UNITS));//don't remove. 
                    current_volume_base = (volume_base)int.Parse(getParam(Cerberus_parsefield.PF_VOLUMEBASE_RATE_UNITS));
                    current_Fout1_config = (fout_config_t)int.Parse(getParam(Cerberus_parsefield.PF_FOUT1_CONFIG));//  don't remove
                    current_Fout2_config = (fout_config_t)int.Parse(getParam(Cerberus_parsefield.PF_FOUT2_CONFIG)); // don't remove.
                    FlowRateLabel.Text = FlowRateUnitsString();
                    // Setting "OK" on every clean sweep returns an ERROR status box to OK.
                    currentStatusLabel.Text = "OK";
                }
                catch
                {
                    currentStatusLabel.Text = "Failed - Failed to update polling parameters";
                    //in the event a disconnect occurs the serial port text field of this app may update with value zero, causing the app to crash. catch such an event, don't update GUI
                }
            }
        }

        /// <summary>
        /// One debug window is created in the constructor and reused on every show.
        /// </summary>
        private void debugTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debug.Show();
            debug.Focus();
        }
		/// <summary>
		/// Marks the Set button as having an unsaved edit. updateSystemBox and the Set click clear
		/// the colour after writing the box themselves.
		/// </summary>
		private void kFactor_TextChanged(object sender, EventArgs e)
        {
            if (form_init_complete)
            {
                systemSettingsSet.BackColor = Color.Yellow;
            }
        }

        private void maxFlowRate_TextChanged(object sender, EventArgs e)
        {
            if (form_init_complete)
            {
                maxFlowSet.BackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// Compares with the cached device value, so the update made by updateFilterSensitivity
        /// does not send the value back. A filter field never read counts as a change.
        /// </summary>
        private void digitalFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            int filter;
            if (!int.TryParse(getParam(Cerberus_parsefield.PF_FILTER_SENSITIVITY), out filter) || digitalFilter.SelectedIndex != filter)
            {
                lockButtons();
                currentStatusLabel.Text = "Setting filter sensitivity...";
                // Reading the value back after a successful set updates the cache, so this handler
                // sees no difference when updateFilterSensitivity moves the selection.
                if (sendSetCommand(Cerberus_parsefield.PF_FILTER_SENSITIVITY, digitalFilter.SelectedIndex))
                {
                    currentStatusLabel.Text = "Set filter sensitivity.";
                    updateFilterSensitivity();
                }
                System.Threading.Thread.Sleep(300);
                unlockButtons();
            }
        }

        /// <summary>
        /// The flag is cleared first so a sweep in progress stops at its next field. The status box
        /// is changed directly, so deviceStatus is unchanged.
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
        /// <summary>
        /// The flag, not the menu text, decides which way the toggle goes.
        /// </summary>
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
        /// If the worker is still busy from an earlier menu click, BackgroundWorker.RunWorkerAsync
        /// throws InvalidOperationException.
        /// </summary>
        private void upgradeMainboardFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowbootloadForm));
        }

        /// <summary>
        /// Needs an open port. The child form receives the polling state from before the pause, and
        /// the main controls stay locked while it is open.
        /// </summary>
        private void ShowbootloadForm(bool polling_was_enabled)
        {
            if (serialPort.IsOpen)
            {
                Cerberus_bootload = new frmCerberus_bootload(this, polling_was_enabled);
                FormList.Add(Cerberus_bootload);
                lockButtons();
                Cerberus_bootload.Show();
            }
            else
            {
                MessageBox.Show("Serial port must be open.");
            }
        }

        private void calibrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowCalibrationForm));
        }

        /// <summary>
        /// Unlike the bootloader form, this opens without checking the port.
        /// </summary>
        private void ShowCalibrationForm(bool polling_was_enabled)
        {
            Cerberus_calibration = new frmCerberus_calibration(this,polling_was_enabled);
            FormList.Add(Cerberus_calibration);
            lockButtons();
            Cerberus_calibration.Show();
        }

        private void limitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowLimitsForm));
        }

        private void ShowLimitsForm(bool polling_was_enabled)
        {
            Cerberus_limits = new frmCerberus_limits(this, polling_was_enabled);
            FormList.Add(Cerberus_limits);
            lockButtons();
            Cerberus_limits.Show();
        }

        private void linearizerTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowlintableForm));
        }

        private void ShowlintableForm(bool polling_was_enabled)
        {
            Cerberus_lintable = new frmCerberus_lintable(this,polling_was_enabled);
            FormList.Add(Cerberus_lintable);
            lockButtons();
            Cerberus_lintable.Show();
        }

        private void bluetoothSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowbluetoothSettingsForm));
        }

        private void ShowbluetoothSettingsForm(bool polling_was_enabled)
        {
            Cerberus_btsettings = new frmCerberus_btsettings(this, polling_was_enabled);
            FormList.Add(Cerberus_btsettings);
            lockButtons();
            Cerberus_btsettings.Show();
        }

        private void modbusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowModbusForm));
        }

        private void ShowModbusForm(bool polling_was_enabled)
        {
            Cerberus_modbus = new frmCerberus_modbus(this, polling_was_enabled);
            FormList.Add(Cerberus_modbus);
            lockButtons();
            Cerberus_modbus.Show();
        }

        /// <summary>
        /// Runs on the worker thread. The polling state is captured before pausing, so the child
        /// form learns whether polling was on. The pause is invoked on the UI thread, and the
        /// worker then spins until the current sweep notices the cleared flag and ends. Only then
        /// is the form-opening delegate invoked with the captured state.
        /// </summary>
        private void pause_polling_and_wait_DoWork(object sender, DoWorkEventArgs e)
        {
            bool polling_was_enabled = global_polling_enabled;
            this.Invoke(new VoidDelegate(pause_polling));
            while (polling_ongoing)
            {
                Thread.Sleep(1);
            }
            if (e.Argument is BooleanDelegate)
            {
                this.Invoke(e.Argument as BooleanDelegate, polling_was_enabled);
            }
        }

        private void factoryOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ///disable polling before  init as to not cause confusion to the user by 
            ///going the factory form and in the middle of using it the polling
            ///sends fields that dont exist
            global_polling_enabled = false;

            // The timer stays enabled. Each tick's loop then sends nothing and skips parsing,
            // because the flag is checked before the first get and again before parsing.
            Cerberus_factoryTest = new frmCerberus_factoryTest(this);
            FormList.Add(Cerberus_factoryTest);
            lockButtons();
            Cerberus_factoryTest.Show();
        }
		/// <summary>
		/// Sends the selected filter index with no cache comparison and no button locking.
		/// </summary>
		private void filterSetButton_Click(object sender, EventArgs e)
        {
            currentStatusLabel.Text = "Setting filter sensitivity...";
            if (sendSetCommand(Cerberus_parsefield.PF_FILTER_SENSITIVITY, digitalFilter.SelectedIndex))
            {
                currentStatusLabel.Text = "Set filter sensitivity.";
            }
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {
        }

        private void frmCerberus_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The box is parsed in the current culture and sent in invariant culture. In en-US,
        /// "1,234.5000", as written by updatekFactor's N4 format, reads as 1234.5 and goes out as
        /// "1234.5".
        /// </summary>
        public void setSystemBox()
        {
            decimal temp_val = 0;
            if (decimal.TryParse(kFactorInput.Text, out temp_val))
            {
                currentStatusLabel.Text = "Setting k-Factor...";
                if (sendSetCommand(Cerberus_parsefield.PF_KFACTOR_PULSES_PER_GAL, temp_val))
                {
                    currentStatusLabel.Text = "Set k-Factor.";
                }
            }
            else
            {
                currentStatusLabel.Text = "Failed - k-Factor must be a real number";
                return;
            }
        }
        /// <summary>
        /// The total labels use the cached total unit rather than a fresh read. The Set colour is
        /// reset last because writing kFactorInput may have turned it yellow.
        /// </summary>
        public void updateSystemBox()
        {
            updateSN();
            updateFWVersion();
            updateBluetoothName();
            updateFilterSensitivity();
            updatekFactor();
            TotalLabel.Text = VolumeUnitsString(current_total_volume_base);
            GrandTotalLabel.Text = VolumeUnitsString(current_total_volume_base);   
            systemSettingsSet.BackColor = Color.Empty;
            systemSettingsSet.UseVisualStyleBackColor = true;
        }
		/// <summary>
		/// Writes the box, then reads the system fields back, so kFactorInput ends up showing the
		/// device's stored value.
		/// </summary>
		private void systemSettingsSet_Click(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.SAVING);
            lockButtons();
            setSystemBox();
            updateSettingsStatus(StatusType.SAVED);
            updateSystemBox();
            unlockButtons();
            systemSettingsSet.BackColor = Color.Empty;
            systemSettingsSet.UseVisualStyleBackColor = true;
        }

        public void updateSN()
        {

            // On a failed get, the box keeps its earlier text.
            if (sendGetCommand(Cerberus_parsefield.PF_SERIAL_NUMBER))
            {
                SNtextBox.Text = getParam(Cerberus_parsefield.PF_SERIAL_NUMBER);
            }
        }

        /// <summary>
        /// Both version fields must be read. A test version other than "0000" is appended and
        /// highlighted, and the update check is skipped. Otherwise major*100+minor goes to frmMain;
        /// for example, "2.15" gives 2*100+15 = 215.
        /// </summary>
        public void updateFWVersion()
        {
            if (sendGetCommand(Cerberus_parsefield.PF_FW_VERSION)
             && sendGetCommand(Cerberus_parsefield.PF_FW_TEST_VERSION))
            {
                fwRevision.Text = getParam(Cerberus_parsefield.PF_FW_VERSION);
                // The split runs on the plain revision before any test suffix is appended.
                string[] split = fwRevision.Text.Split('.');
                String fw_test_version = getParam(Cerberus_parsefield.PF_FW_TEST_VERSION);
                fw_test_version = fw_test_version.Replace("\r", "");
                Decimal device_version;

                if (fw_test_version != "0000")
                {
                    fwRevision.Text += " " + fw_test_version;
                    fwRevision.BackColor = Color.Yellow;
                }
                else if (split[0] != null && split[1] != null)
                {
                    device_version = Convert.ToInt32(split[0]) * 100 + Convert.ToInt32(split[1]);
                    if (frmMain.checkforMainboardUpdate("EdgeSensor", device_version))
                    {
                        updateAvailable.Visible = true;
                    }
                    else
                    {
                        updateAvailable.Visible = false;
                    }
                }
            }
        }

        public void updateBluetoothName()
        {
            if (sendGetCommand(Cerberus_parsefield.PF_BLUETOOTH_NAME))
            {
                bluetoothName.Text = getParam(Cerberus_parsefield.PF_BLUETOOTH_NAME);
            }

        }

        /// <summary>
        /// The cache is set before SelectedIndex, so the SelectedIndexChanged this raises sees
        /// equal values and sends nothing back. A value outside the eight items makes SelectedIndex
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public void updateVolumeBase()
        {
            int tmp_volume_base;
            if (sendGetCommand(Cerberus_parsefield.PF_VOLUMEBASE_RATE_UNITS)
             && int.TryParse(getParam(Cerberus_parsefield.PF_VOLUMEBASE_RATE_UNITS), out tmp_volume_base))
            {
                current_volume_base = (volume_base)tmp_volume_base;
                flowUnits.SelectedIndex = tmp_volume_base;
            }
        }

        /// <summary>
        /// Follows the same cache-first order as updateVolumeBase; valid indexes are 0 to 3.
        /// </summary>
        public void updateTimeBase()
        {
            int tmp_time_base;
            if (sendGetCommand(Cerberus_parsefield.PF_TIMEBASE_RATE_UNITS)
             && int.TryParse(getParam(Cerberus_parsefield.PF_TIMEBASE_RATE_UNITS), out tmp_time_base))
            {
                current_time_base = (time_base)tmp_time_base;
                timeBase.SelectedIndex = tmp_time_base;
            }
        }

        public void updatekFactor()
        {
            if (sendGetCommand(Cerberus_parsefield.PF_KFACTOR_PULSES_PER_GAL))
            {
                // decimal.Parse runs only after a successful get, so the cached text is not null
                // here.
                kFactor = decimal.Parse(getParam(Cerberus_parsefield.PF_KFACTOR_PULSES_PER_GAL), CultureInfo.InvariantCulture);
                kFactorInput.Text = kFactor.ToString("N4");
            }
        }

        /// <summary>
        /// The selection is assigned only when it differs. The handler then compares against the
        /// freshly cached value, so nothing is sent back.
        /// </summary>
        public void updateFilterSensitivity()
        {
            int tmp_filterSense;
            if (sendGetCommand(Cerberus_parsefield.PF_FILTER_SENSITIVITY)
             && int.TryParse(getParam(Cerberus_parsefield.PF_FILTER_SENSITIVITY), out tmp_filterSense)
             && digitalFilter.SelectedIndex != tmp_filterSense)
            {
                digitalFilter.SelectedIndex = tmp_filterSense;
            }
        }

        public void updateFlowItems()
        {
            updateTotalVolumeBase();
            updateVolumeBase();
            updateTimeBase();
        }
        /// <summary>
        /// Acts only when the pick differs from the cache. It updates the cache and label, then
        /// sends the time base and the current volume base. The forced poll that follows sets "OK"
        /// on success, which moves deviceStatus from CHANGES back to OK. While changes are pending,
        /// it warns and sends nothing, and the cache keeps the old value.
        /// </summary>
        private void timeBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (timeBase.SelectedIndex != (int)current_time_base)
            {
                if (deviceStatus != StatusType.CHANGES)
                {
                    updateSettingsStatus(StatusType.CHANGES);
                    current_time_base = (time_base)timeBase.SelectedIndex;
                    FlowRateLabel.Text = FlowRateUnitsString();    
                    lockButtons();
                    currentStatusLabel.Text = "Setting time-base units...";
                    if (sendSetCommand(Cerberus_parsefield.PF_TIMEBASE_RATE_UNITS, timeBase.SelectedIndex))
                    {
                        currentStatusLabel.Text = "Set time-base units.";
                    }
                    currentStatusLabel.Text = "Setting volume-base units...";
                    if (sendSetCommand(Cerberus_parsefield.PF_VOLUMEBASE_RATE_UNITS, flowUnits.SelectedIndex))
                    {
                        currentStatusLabel.Text = "Set volume-base units.";
                    }
                    pollingTimer_Tick(this, null);
                    unlockButtons();
                }
                else
                {
                    MessageBox.Show("Updating the Time Base while changes have been made will not convert the currently set values",
                                    "Updating Time Base",
                                    MessageBoxButtons.OK);
                    updateSettingsStatus(StatusType.CHANGES);
                }
            }
        }
        /// <summary>
        /// Takes the same path as the time-base handler and also re-reads the k-factor and max
        /// flow, so their boxes show the device's values after the unit change.
        /// </summary>
        private void flowUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (flowUnits.SelectedIndex != (int)current_volume_base)
            {
                if (deviceStatus != StatusType.CHANGES)
                {
                    updateSettingsStatus(StatusType.CHANGES);
                    current_volume_base = (volume_base)flowUnits.SelectedIndex;
                    FlowRateLabel.Text = FlowRateUnitsString();
                    lockButtons();
                    currentStatusLabel.Text = "Setting time-base units...";
                    if (sendSetCommand(Cerberus_parsefield.PF_TIMEBASE_RATE_UNITS, timeBase.SelectedIndex))
                    {
                        currentStatusLabel.Text = "Set time-base units.";
                    }
                    currentStatusLabel.Text = "Setting volume-base units...";
                    if (sendSetCommand(Cerberus_parsefield.PF_VOLUMEBASE_RATE_UNITS, flowUnits.SelectedIndex))
                    {
                        currentStatusLabel.Text = "Set volume-base units.";
                    }
                    updatekFactor();
                    updateMaxFlow();
                    pollingTimer_Tick(this, null);
                    unlockButtons();
                }
                else
                {
                    MessageBox.Show("Updating the Flow Units while changes have been made will not convert the currently set values",
                                    "Updating Flow Units",
                                    MessageBoxButtons.OK);
                    updateSettingsStatus(StatusType.CHANGES);
                }
            }
        }

        public void updateMaxFlowItems()
        {
            updateMaxFlow();
            updateMaxFlowTimeBase();
            updateMaxFlowVolumebase();
        }
        /// <summary>
        /// An unparsable value returns before any unit is sent. The two unit sets are independent,
        /// so one can fail while the other succeeds.
        /// </summary>
        public void setMaxFlowBox()
        {
            decimal temp_val = 0;
            if (decimal.TryParse(maxFlowRate.Text, out temp_val))
            {
                currentStatusLabel.Text = "Setting max flow rate...";
                if (sendSetCommand(Cerberus_parsefield.PF_MAX_FLOW_RATE_VAL, temp_val))
                {
                    currentStatusLabel.Text = "Set max flow rate.";
                }
            }
            else
            {
                currentStatusLabel.Text = "Failed - Max flow rate must be a real number";
                return;
            }
            currentStatusLabel.Text = "Setting time-base units...";
            if (sendSetCommand(Cerberus_parsefield.PF_MAX_FLOW_RATE_TIMEBASE, maxTimebaseCB.SelectedIndex))
            {
                currentStatusLabel.Text = "Set time-base units.";
            }
            currentStatusLabel.Text = "Setting volume-base units...";
            if (sendSetCommand(Cerberus_parsefield.PF_MAX_FLOW_RATE_VOLUMEBASE, maxVolumebaseCB.SelectedIndex))
            {
                currentStatusLabel.Text = "Set volume-base units.";
            }
        }

        /// <summary>
        /// Writes the max flow value and units, then reads all three back so the boxes and caches
        /// match the device.
        /// </summary>
        private void maxFlowRateSetClick(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.SAVING);
            lockButtons();
            setMaxFlowBox();
            updateSettingsStatus(StatusType.SAVED);
            updateMaxFlowItems();
            unlockButtons();
            maxFlowSet.BackColor = Color.Empty;
            maxFlowSet.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Only marks the Set button; nothing is sent until it is clicked. The cache changes only
        /// when updateMaxFlowTimeBase reads the value back.
        /// </summary>
        private void maxTimebaseCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (maxTimebaseCB.SelectedIndex != (int)current_maxflow_time_base)
            {
                if (deviceStatus != StatusType.CHANGES && form_init_complete)
                {
                    maxFlowSet.BackColor = Color.Yellow;
                }
            }
        }
        private void maxVolumebaseCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (maxVolumebaseCB.SelectedIndex != (int)current_maxflow_volume_base)
            {
               
                if (deviceStatus != StatusType.CHANGES  && form_init_complete)
                {
                    maxFlowSet.BackColor = Color.Yellow;
                }
            }
        }


        /// <summary>
        /// Resets the label, then shows the value with four decimals and makes the box editable.
        /// </summary>
        public void updateMaxFlow()
        {
            scalingtxt.Text = "Max Flow Rate";
            scalingtxt.BackColor = Color.Empty;
            if (sendGetCommand(Cerberus_parsefield.PF_MAX_FLOW_RATE_VAL))
            {
                maxFlow = decimal.Parse(getParam(Cerberus_parsefield.PF_MAX_FLOW_RATE_VAL), CultureInfo.InvariantCulture);
                maxFlowRate.Text = (maxFlow).ToString("N4");
                maxFlowRate.ReadOnly = false;
            }
        }

        /// <summary>
        /// Follows the same cache-before-select order as updateVolumeBase, so reading back does not
        /// mark the Set button.
        /// </summary>
        public void updateMaxFlowTimeBase()
        {
            int tmp_time_base;
            if (sendGetCommand(Cerberus_parsefield.PF_MAX_FLOW_RATE_TIMEBASE)
             && int.TryParse(getParam(Cerberus_parsefield.PF_MAX_FLOW_RATE_TIMEBASE), out tmp_time_base))
            {
                current_maxflow_time_base = (time_base)tmp_time_base;
                maxTimebaseCB.SelectedIndex = tmp_time_base;
            }
        }

        /// <summary>
        /// Follows the same cache-before-select order, for the max-flow volume unit.
        /// </summary>
        public void updateMaxFlowVolumebase()
        {
            int tmp_volume_base;
            if (sendGetCommand(Cerberus_parsefield.PF_MAX_FLOW_RATE_VOLUMEBASE)
             && int.TryParse(getParam(Cerberus_parsefield.PF_MAX_FLOW_RATE_VOLUMEBASE), out tmp_volume_base))
            {
                current_maxflow_volume_base = (volume_base)tmp_volume_base;
                maxVolumebaseCB.SelectedIndex = tmp_volume_base;
            }
        }

        /// <summary>
        /// Setting the cache first lets TotalUnitsCB_SelectedIndexChanged see equal values and skip
        /// its send.
        /// </summary>
        public void updateTotalVolumeBase()
        {
            int temp_val;
            if (sendGetCommand(Cerberus_parsefield.PF_VOLUMEBASE_TOTAL_UNITS)
            && int.TryParse(getParam(Cerberus_parsefield.PF_VOLUMEBASE_TOTAL_UNITS), out temp_val))
            {
                current_total_volume_base = (volume_base)temp_val;
                TotalUnitsCB.SelectedIndex = temp_val;
            }
        }

        private void channel0Set_Click(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.SAVING);
            lockButtons();
            setChannelABox();
            updateSettingsStatus(StatusType.SAVED);
            updateChannelABox();
            unlockButtons();
            channel0Set.BackColor = Color.Empty;
            channel0Set.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Click fires only on user action. When updateChannelABox sets Checked, it raises
        /// CheckedChanged but not Click, so a refresh does not mark a change.
        /// </summary>
        private void forcedOutput0_Click(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
            channel0Set.BackColor = Color.Yellow;
        }

        private void forcedOutput0_CheckedChanged(object sender, EventArgs e)
        {
            forcedOutput0Val.Enabled = forcedOutput0.Checked;
        }

        /// <summary>
        /// An output type never read into the cache counts as a change.
        /// </summary>
        private void output0Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            int outputType;
            // For example, a cached "2" with selection 2 clears the Set colour, while a field
            // never read counts as a change.
            if (!int.TryParse(getParam(Cerberus_parsefield.PF_CHANNEL0_OUTPUT_TYPE), out outputType) || output0Type.SelectedIndex != outputType)
            {
                updateSettingsStatus(StatusType.CHANGES);
                channel0Set.BackColor = Color.Yellow;
            }
            else
            {
                channel0Set.BackColor = Color.Empty;
                channel0Set.UseVisualStyleBackColor = true;
            }
        }

        private void forcedOutput0Val_TextChanged(object sender, EventArgs e)
        {
            // The box holds the device value formatted for display, so both are compared as
            // numbers.
            decimal shown, stored;
            // For example, a cached "3.5" and a shown "3.50" are equal as decimals, so the Set
            // button is cleared.
            if (!(decimal.TryParse(forcedOutput0Val.Text, out shown) &&
                  decimal.TryParse(getParam(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL0), NumberStyles.Number, CultureInfo.InvariantCulture, out stored) &&
                  shown == stored))
            {
                updateSettingsStatus(StatusType.CHANGES);
                channel0Set.BackColor = Color.Yellow;
            }
            else
            {
                channel0Set.BackColor = Color.Empty;
                channel0Set.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// A negative forced value means forced output is off, and the value box is then left as it
        /// was. The colour reset comes last because the writes above can turn the button yellow.
        /// </summary>
        public void updateChannelABox()
        {
            int tmp_output_type;
            if (sendGetCommand(Cerberus_parsefield.PF_CHANNEL0_OUTPUT_TYPE)
             && int.TryParse(getParam(Cerberus_parsefield.PF_CHANNEL0_OUTPUT_TYPE), out tmp_output_type))
            {
                output0Type.SelectedIndex = tmp_output_type;
            }
            decimal tmp_forced_out;
            if (sendGetCommand(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL0)
             && decimal.TryParse(getParam(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL0), NumberStyles.Number, CultureInfo.InvariantCulture, out tmp_forced_out))
            {
                if (tmp_forced_out < 0)
                    forcedOutput0.Checked = false;
                else
                {
                    forcedOutput0.Checked = true;
                    forcedOutput0Val.Text = tmp_forced_out.ToString("N2");
                }
            }
            channel0Set.BackColor = Color.Empty;
            channel0Set.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// The output type is sent first, whatever happens to the forced value, and the forced
        /// value is then checked against the range of the selected type. For example, with 0-10V
        /// selected, 12 is rejected after the type has already been sent. Unchecking sends -1.
        /// </summary>
        public void setChannelABox()
        {
            currentStatusLabel.Text = "Setting channel A output type...";
            if (sendSetCommand(Cerberus_parsefield.PF_CHANNEL0_OUTPUT_TYPE, output0Type.SelectedIndex))
            {
                currentStatusLabel.Text = "Set channel A output type.";
            }
            
            if (forcedOutput0.Checked)
            {
                decimal temp_val = -1;
                if (decimal.TryParse(forcedOutput0Val.Text, out temp_val))
                {
                    // The cast relies on the combo order 0-5V, 1-5V, 0-10V, 2-10V matching the
                    // output_scale numbering.
                    if (outputInRange(temp_val, (output_scale)output0Type.SelectedIndex))
                    {
                        currentStatusLabel.Text = "Setting forced output A value...";
                        if (sendSetCommand(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL0, temp_val))
                        {
                            currentStatusLabel.Text = "Set forced output A value.";
                        }
                    }
                    else
                    {
                        currentStatusLabel.Text = "Failed - Forced output A value must be within output range";
                        return;
                    }
                }
                else
                {
                    currentStatusLabel.Text = "Failed - Forced output A value must be a real number";
                    return;
                }
            }
            else
            {
                currentStatusLabel.Text = "Disabling forced output A...";
                if (sendSetCommand(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL0, -1))
                {
                    currentStatusLabel.Text = "Disabled forced output A.";
                }
            }
        }

        private void channel1Set_Click(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.SAVING);
            lockButtons();
            setChannelBBox();
            updateSettingsStatus(StatusType.SAVED);
            updateChannelBBox();
            unlockButtons();
            channel1Set.BackColor = Color.Empty;
            channel1Set.UseVisualStyleBackColor = true;
        }

        private void forcedOutput1_Click(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
            channel1Set.BackColor = Color.Yellow;
        }

        private void forcedOutput1_CheckedChanged(object sender, EventArgs e)
        {
            forcedOutput1Val.Enabled = forcedOutput1.Checked;
        }

        private void forcedOutput1Val_TextChanged(object sender, EventArgs e)
        {
            // The box holds the device value formatted for display, so both are compared as
            // numbers.
            decimal shown, stored;
            if (!(decimal.TryParse(forcedOutput1Val.Text, out shown) &&
                  decimal.TryParse(getParam(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL1), NumberStyles.Number, CultureInfo.InvariantCulture, out stored) &&
                  shown == stored))
            {
                updateSettingsStatus(StatusType.CHANGES);
                channel1Set.BackColor = Color.Yellow;
            }
            else
            {
                channel1Set.BackColor = Color.Empty;
                channel1Set.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// Only the forced value is read for this channel, shown with four decimals; negative means
        /// off.
        /// </summary>
        public void updateChannelBBox()
        {

            decimal tmp_forced_out;
            if (sendGetCommand(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL1)
            && decimal.TryParse(getParam(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL1), NumberStyles.Number, CultureInfo.InvariantCulture, out tmp_forced_out))
            {
                if (tmp_forced_out < 0)
                    forcedOutput1.Checked = false;
                else
                {
                    forcedOutput1.Checked = true;
                    forcedOutput1Val.Text = tmp_forced_out.ToString("N4");
                }
            }
           
            channel1Set.BackColor = Color.Empty;
            channel1Set.UseVisualStyleBackColor = true;
        }
        /// <summary>
        /// No output type is sent for this channel. The range is the 0 to 24 check for MAMPS_4_20,
        /// so 2 is accepted and 25 is rejected.
        /// </summary>
        public void setChannelBBox()
        {
            if (forcedOutput1.Checked)
            {
                decimal temp_val = -1;
                if (decimal.TryParse(forcedOutput1Val.Text, out temp_val))
                {
                    if (outputInRange(temp_val, output_scale.MAMPS_4_20))
                    {
                        currentStatusLabel.Text = "Setting forced output B value...";
                        if (sendSetCommand(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL1, temp_val))
                        {
                            currentStatusLabel.Text = "Set forced output B value.";
                        }
                    }
                    else
                    {
                        currentStatusLabel.Text = "Failed - Forced output B value must be within output range";
                        return;
                    }
                }
                else
                {
                    currentStatusLabel.Text = "Failed - Forced output B value must be a real number";
                    return;
                }
            }
            else
            {
                currentStatusLabel.Text = "Disabling forced output B...";
                if (sendSetCommand(Cerberus_parsefield.PF_FORCED_OUTPUT_CHANNEL1, -1))
                {
                    currentStatusLabel.Text = "Disabled forced output B.";
                }
            }
        }

        /// <summary>
        /// Minimizing pauses polling and remembers whether it was running; restoring, to normal or
        /// maximized, resumes only if it was, and only once.
        /// </summary>
        private void frmCerberus_Resize(object sender, EventArgs e)
        {
            switch (this.WindowState)
            {
                case FormWindowState.Normal:
                case FormWindowState.Maximized:
                    if (minimized_polling_state)
                    {
                        minimized_polling_state = false;
                        resume_polling();
                    }
                    break;
                case FormWindowState.Minimized:
                    // Records whether polling was on, so restoring the window does not start
                    // polling the user had paused.
                    minimized_polling_state = global_polling_enabled;
                    pause_polling();
                    break;
            }
        }
        /// <summary>
        /// True only between a minimize that found polling on and the next restore.
        /// </summary>
        private bool minimized_polling_state = false;

        /// <summary>
        /// Opens the limits form through the same worker path as limitsToolStripMenuItem_Click.
        /// </summary>
        private void limitsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowLimitsForm));
        }

        private void ResetTotal_Button_Click(object sender, EventArgs e)
        {
            // The decimal overload sends 1.0M as "1.0", because the decimal keeps its scale. The
            // total box catches up on the next poll.
            if (sendSetCommand(Cerberus_parsefield.PF_RESET_TOTAL, 1.0M))
            {
                currentStatusLabel.Text = "Reset Total";
            }
        }

        private void ResetGrandTotal_Button_Click(object sender, EventArgs e)
        {
            if (sendSetCommand(Cerberus_parsefield.PF_RESET_GRAND_TOTAL, 1.0M))
            {
                currentStatusLabel.Text = "Reset Grand Total";
            }
        }

        /// <summary>
        /// On the normal path this sends the new unit, relabels both totals and forces a poll,
        /// without marking CHANGES. While changes are pending, it warns and marks the system Set
        /// button. Picking the cached unit clears that button's colour.
        /// </summary>
        private void TotalUnitsCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TotalUnitsCB.SelectedIndex != (int)current_total_volume_base)
            {
                if (deviceStatus != StatusType.CHANGES)
                {
                    current_total_volume_base = (volume_base)TotalUnitsCB.SelectedIndex;
                    lockButtons();
                    currentStatusLabel.Text = "Setting total volume-base units...";
                    if (sendSetCommand(Cerberus_parsefield.PF_VOLUMEBASE_TOTAL_UNITS, TotalUnitsCB.SelectedIndex))
                    {
                        currentStatusLabel.Text = "Set total volume-base units.";
                    }
                    TotalLabel.Text = VolumeUnitsString(current_total_volume_base);
                    GrandTotalLabel.Text = VolumeUnitsString(current_total_volume_base);
                    pollingTimer_Tick(this, null);
                    unlockButtons();
                }
                else
                {
                    MessageBox.Show("Updating the Flow Units while changes have been made will not convert the currently set values",
                                    "Updating Flow Units",
                                    MessageBoxButtons.OK);
                    updateSettingsStatus(StatusType.CHANGES);
                    systemSettingsSet.BackColor = Color.Yellow;
                }
            }
            else
            {
                systemSettingsSet.BackColor = Color.Empty;
                systemSettingsSet.UseVisualStyleBackColor = true;
            }
        }
        #region From Main Form

        /// <summary>
        /// The timer alone does not decide polling. SendCommand and the poll loop also check this
        /// flag, so clearing it stops sweeps even while the timer runs.
        /// </summary>
        public bool global_polling_enabled = true;
        /// <summary>
        /// Child forms opened from the menus; FormClosing closes every one left in the list.
        /// </summary>
        public ArrayList FormList = new ArrayList();

        //class to store the parameter's value
        public class ParameterContainer
        {
            public String value;
            public bool set(string raw)
            {
            	value = raw;
                return set_from_raw(raw);
            }

            public virtual bool set_from_raw(String raw) { return true; }
            public virtual String get_string() { return value; }
            public virtual Object get() { return value; }
            public virtual bool compareIfEqual(Object value_to_cmp) { return (value == ((String)value_to_cmp)); }
        }

        /// <summary>
        /// A failed parse leaves value_int at 0 and returns false. get_int unboxes the result of
        /// get.
        /// </summary>
        public class IntegerContainer : ParameterContainer
        {
            public int value_int;

            public bool set(int input)
            {
                value_int = input;
                return true;
            }

            public override bool set_from_raw(string raw)
            {
                return int.TryParse(raw, out value_int);
            }

            public override String get_string() { return value_int.ToString(); }
            public override Object get() { return value_int; }
            public virtual int get_int() { return (int)get(); }
        }

        /// <summary>
        /// Parses in the current culture and formats with N2, so 1234.5 shows as "1,234.50" in
        /// en-US.
        /// </summary>
        public class DecimalContainer : ParameterContainer
        {
            public decimal value_decimal;

            public bool set(decimal input)
            {
                value_decimal = input;
                return true;
            }

            public override bool set_from_raw(string raw)
            {
                return decimal.TryParse(raw, out value_decimal);
            }

            public override String get_string() { return ((decimal)get()).ToString("N2"); }
            public override Object get() { return value_decimal; }
            public virtual decimal get_decimal() { return (decimal)get(); }
        }

        /// <summary>
        /// get returns converted_value, which set(decimal) never writes. get_string rounds to ten
        /// places and trims trailing zeros while keeping one decimal, so 2 gives "2.0" and
        /// 0.12345678901234 gives "0.123456789".
        /// </summary>
        public class ConvertedDecimalContainer : ParameterContainer
        {
            public decimal value_decimal;
            public decimal converted_value;

            public bool set(decimal input)
            {
                value_decimal = input;
                return true;
            }

            public override Object get() { return converted_value; }
            public override String get_string() { return Math.Round(get_decimal(),10).ToString("0.0################"); }
            public virtual decimal get_decimal() { return (decimal)get(); }
        }

        frmDebug debug;
        
        private System.ComponentModel.BackgroundWorker pause_polling_and_wait = null;

        /// <summary>
        /// Read by the close prompt and the unit-change handlers; updateSettingsStatus writes it.
        /// </summary>
        StatusType deviceStatus = StatusType.OK;

        /// <summary>
        /// The same port object is passed to the debug window.
        /// </summary>
        public SerialPort serialPort;

        /// <summary>
        /// Only the UI thread reads or writes this: SendCommand sets it, and StringParser, run
        /// through Invoke, clears it. No lock is used.
        /// </summary>
        SerialCommand curCommand = SerialCommand.NONE;
        /// <summary>
        /// Last command text written by SendCommand.
        /// </summary>
        String curCommandSent;

        /// <summary>
        /// References to the open child forms. StringParser also uses the linearizer form to store
        /// table entries.
        /// </summary>
        private frmCerberus_calibration Cerberus_calibration;
        private frmCerberus_lintable Cerberus_lintable;
        private frmCerberus_btsettings Cerberus_btsettings;
        private frmCerberus_bootload Cerberus_bootload;
        private frmCerberus_factoryTest Cerberus_factoryTest;
        private frmCerberus_modbus Cerberus_modbus;
        private frmCerberus_limits Cerberus_limits;

        //Cerberus Variant Variables

        public static cerberus_Variant_t cerberus_variant;

        #region Parser Variables

        /// <summary>
        /// The flag starts true, but the thread is created only in openButton_Click. Clearing the
        /// flag ends the reader loop.
        /// </summary>
        Thread reader; bool serialReaderEnabled = true;

        #endregion

        #endregion
    }
}
