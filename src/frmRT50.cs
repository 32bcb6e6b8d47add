/*
 * Configures and monitors a device over a serial port with a line-based text protocol: commands
 * such as "$get,<field>" and "$set,<field>,<value>" go out, and replies such as
 * "$got,<field>,<value>" come back. A background thread (SerialReader) splits incoming bytes into
 * lines and passes each one to the UI thread, where StringParser stores reply values in getData
 * and clears curCommand. SendCommand, also on the UI thread, sends a line and pumps messages until
 * curCommand changes or its timeout passes. A WinForms timer drives pollGetCommands, which fetches
 * a fixed list of fields and refreshes the display, converting the flow reading with the static
 * unit bases. Most menu items first pause polling through a BackgroundWorker and then open a child
 * form that receives this form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DrasaNex.Properties;
using System.Text;

namespace DrasaNex
{
    public class frmRT50 : Form
    {
        /// <summary>
        /// Read from the device in refreshForm and compared with RT50_Variant_t.RT50_BATTERY to
        /// hide the output controls and to skip the channel and max-flow fields. It stays 0 until
        /// that read succeeds, and int.TryParse also leaves it at 0 when the reply is not an
        /// integer.
        /// </summary>
        public int variant = 0;
        /// <summary>
        /// Static, so every instance of this form shares it. Polling sets it from the raw frequency
        /// reply and reads it back for the list view.
        /// </summary>
        [NonSerialized] static DecimalContainer frequencyOutput = new DecimalContainer();
        /// <summary>
        /// Converts each raw flow reading with FlowRateConversion as it is set. That method has to
        /// be static because a static field initializer can only refer to static members.
        /// </summary>
        [NonSerialized] static ConvertedDecimalContainer flowRate = new ConvertedDecimalContainer(FlowRateConversion);

        /// <summary>
        /// Last values parsed from device replies. kFactor is rewritten both by updatekFactor and
        /// by every poll.
        /// </summary>
        [NonSerialized] static decimal kFactor = 1.0M;
        [NonSerialized] static decimal maxFlow = 1.0M;
        /// <summary>
        /// Unit bases from the last device read or user selection. The SelectedIndexChanged
        /// handlers compare their combo boxes with these to tell a user change from a programmatic
        /// one, so each update method writes the field before it sets the combo box.
        /// </summary>
        [NonSerialized] static volume_base current_total_volume_base = volume_base.GALLONS;
        [NonSerialized] static volume_base current_maxflow_volume_base = volume_base.GALLONS;
        [NonSerialized] static time_base current_maxflow_time_base = time_base.SECONDS;
       

        /// <summary>
        /// These drive FlowRateConversion, FlowRateUnitsString and the reverse conversions. Polling
        /// rewrites both from the device at the end of each tick, after that tick's flow reading
        /// has already been converted, so the reading uses the bases that were in effect before.
        /// </summary>
        [NonSerialized] static volume_base current_volume_base = volume_base.GALLONS;
        [NonSerialized] static time_base current_time_base = time_base.SECONDS;

        /// <summary>
        /// Latest raw reply text per field, indexed by the RT50_parsefield value; StringParser
        /// writes only indices 0 to 255. A field that was never fetched stays null, which makes
        /// int.TryParse fail and Decimal.Parse throw.
        /// </summary>
        string[] getData = new string[256];
       
        /// <summary>
        /// True while pollGetCommands runs its fetch loops. pause_polling_and_wait_DoWork waits for
        /// it to drop before it opens a child form.
        /// </summary>
        public bool polling_ongoing = false;
        /// <summary>
        /// Fetched on every tick for every variant, in this order, with one $get round trip each
        /// (up to 500 ms plus 10 ms). The rate time-base and volume-base fields appear twice, so
        /// each tick fetches them twice.
        /// </summary>
        RT50_parsefield[] tick_pfs = new RT50_parsefield[] {RT50_parsefield.PF_OUTPUT_FREQ_RAW,
                                                            RT50_parsefield.PF_OUTPUT_FLOW_RATE,
                                                            RT50_parsefield.PF_KFACTOR_PULSES_PER_GAL,
                                                            RT50_parsefield.PF_TIMEBASE_RATE_UNITS,
                                                            RT50_parsefield.PF_VOLUMEBASE_RATE_UNITS,
                                                            RT50_parsefield.PF_VOLUME_TOTAL,
                                                            RT50_parsefield.PF_VOLUME_GRAND_TOTAL,
                                                            RT50_parsefield.PF_VOLUMEBASE_TOTAL_UNITS,
                                                            RT50_parsefield.PF_OUTPUT_FLOW_RATE_USER_UNITS,
                                                            RT50_parsefield.PF_TIMEBASE_RATE_UNITS,
                                                            RT50_parsefield.PF_VOLUMEBASE_RATE_UNITS,
                                                            RT50_parsefield.PF_FILTER_SENSITIVITY
        };
        /// <summary>
        /// Fetched on a tick only when the variant is not the battery one. The two output values
        /// feed channelAOutput and channelBOutput.
        /// </summary>
        RT50_parsefield[] tick_pfs_notBatteryVariant = new RT50_parsefield[] {
                                                            RT50_parsefield.PF_MAX_FLOW_RATE_VAL,
                                                            RT50_parsefield.PF_MAX_FLOW_RATE_VOLUMEBASE,
                                                            RT50_parsefield.PF_MAX_FLOW_RATE_TIMEBASE,
                                                            RT50_parsefield.PF_OUTPUT_VALUE_CHANNEL0,
                                                            RT50_parsefield.PF_CHANNEL0_OUTPUT_TYPE,
                                                            RT50_parsefield.PF_OUTPUT_VALUE_CHANNEL1,
                                                            RT50_parsefield.PF_CHANNEL1_OUTPUT_TYPE};

        /// <summary>
        /// Created in the constructor; terminal_print appends every received line to it, and
        /// FormClosing closes and disposes it.
        /// </summary>
        private frmDebug debug;
        private delegate void VoidDelegate();
        private delegate void StringDelegate(string s);

        /// <summary>
        /// Runs pause_polling_and_wait_DoWork. Menu handlers pass it the BooleanDelegate to call
        /// once polling has stopped. RunWorkerAsync throws InvalidOperationException if an earlier
        /// run is still busy.
        /// </summary>
        private BackgroundWorker pause_polling_and_wait = new BackgroundWorker();
        private delegate void BooleanDelegate(bool b);
        /// <summary>
        /// Most recent instance of each child form. RT50_lintable is also where StringParser hands
        /// the linearizer table rows it receives.
        /// </summary>
        frmRT50_calibration RT50_calibration;
        frmRT50_lintable RT50_lintable;
        frmRT50_btsettings RT50_btsettings;
        frmRT50_bootload RT50_bootload;
        frmRT50_factoryTest RT50_factoryTest;
        frmRT50_time_menu RT50_time_menu;
        frmRT50_limits RT50_limits;

        /// <summary>
        /// Open child forms. FormClosing closes them through this list.
        /// </summary>
        public ArrayList FormList = new ArrayList();

        /// <summary>
        /// Master switch for polling. pollGetCommands stops fetching between fields once it is
        /// false, and SendCommand turns the timer back on only while it is true. pause_polling, the
        /// factory options item and closing the form clear it.
        /// </summary>
        public bool global_polling_enabled = true;

        /// <summary>
        /// States shown in the status box. CHANGES also makes closing ask for confirmation and
        /// makes the unit handlers warn instead of sending.
        /// </summary>
        public enum StatusType { ERROR, OK, CHANGES, SAVING, SAVED, DISCONNECTED };
        StatusType deviceStatus;
        /// <summary>
        /// Records the state in deviceStatus and paints the status box to match. If the status box
        /// does not exist yet it returns before recording anything. Errors while painting are
        /// swallowed, and deviceStatus keeps the new value.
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
                    default:
                        break;
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Loop flag for SerialReader. The close paths clear it, and openButton_Click sets it
        /// before starting a new reader thread.
        /// </summary>
        bool serialReaderEnabled = true;

        #region RegEx
        /// <summary>
        /// Built in the constructor. recieveGetPattern takes the field number as group 1 and the
        /// rest of the line as group 2.
        /// </summary>
        Regex recieveGetPattern;
        Regex recieveGetLTPattern;

        #endregion

        /// <summary>
        /// Handshake between the senders and StringParser. It is set to the expected reply type
        /// before sending, and StringParser sets it to NONE when a usable reply arrives or to ABORT
        /// when the reply cannot be used. Both sides run on the UI thread, so there is no locking.
        /// </summary>
        SerialCommand curCommand;
        string curCommandSent;
        /// <summary>
        /// Background reader running SerialReader; openButton_Click starts a new one each time the
        /// port opens.
        /// </summary>
        Thread reader;

        /// <summary>
        /// Created in the constructor and also handed to frmDebug.
        /// </summary>
        public SerialPort serialPort;

        #region Conversion Functions

        /// <summary>
        /// Scales by the factor for current_volume_base alone; the time base plays no part. The
        /// factors and their direction are the same as the volume step of FlowRateConversion: for
        /// OZ, 2 becomes 256; for BBL, 84 becomes 2. PULSES, GALLONS and unlisted bases return the
        /// value unchanged.
        /// </summary>
        public decimal KFactorReverseConversion(decimal value)
        {
            switch (current_volume_base)
            {
                case volume_base.PULSES:
                    return value;
                case volume_base.OZ:
                    return value * 128.0M;
                case volume_base.GALLONS:
                    return value;
                case volume_base.BBL:
                    return value / 42;
                case volume_base.CC:
                    return value * 3785.411781M;
                case volume_base.CUBIC_METERS:
                    return value * 0.003785411781M;
                case volume_base.ML:
                    return value * 3785.41178M;
                case volume_base.LITERS:
                    return value * 3.78541178M;
            }
            return value;
        }

        private static double RoundToSignificantDigits(double d, int digits)
        {
            return d;
        }

        /// <summary>
        /// Converts a reading in two steps: apply the factor for the volume base, then multiply by
        /// the seconds in the selected time unit. Example: 2 with OZ and MINUTES gives 2 × 128 =
        /// 256, then 256 × 60 = 15360. SECONDS and unlisted time bases add no factor, and unlisted
        /// volume bases pass the value through.
        /// </summary>
        public static decimal FlowRateConversion(decimal value)
        {
            decimal return_val;
            switch (current_volume_base)
            {
                case volume_base.PULSES:
                    return_val = value;
                    break;
                case volume_base.OZ:
                    return_val = value * 128.0M;
                    break;
                case volume_base.GALLONS:
                    return_val = value;
                    break;
                case volume_base.BBL:
                    return_val = value / 42;
                    break;
                case volume_base.CC:
                    return_val = value * 3785.411781M;
                    break;
                case volume_base.CUBIC_METERS:
                    return_val = value * 0.003785411781M;
                    break;
                case volume_base.ML:
                    return_val = value * 3785.41178M;
                    break;
                case volume_base.LITERS:
                    return_val = value * 3.78541178M;
                    break;
                default:
                    return_val = value;
                    break;
            }

            switch (current_time_base)
            {
                case time_base.MINUTES:
                    return_val *= 60;
                    break;
                case time_base.HOURS:
                    return_val *= 60 * 60;
                    break;
                case time_base.DAYS:
                    return_val *= 60 * 60 * 24;
                    break;
            }
            return return_val;
        }

        /// <summary>
        /// Undoes FlowRateConversion with the same two static bases. Example: 15360 with OZ and
        /// MINUTES becomes 15360 / 128 = 120, then 120 / 60 = 2. The bases must still match the
        /// ones used to convert, or the wrong factors are divided out.
        /// </summary>
        public decimal FlowRateReverseConversion(decimal value)
        {
            decimal return_val;
            switch (current_volume_base)
            {
                case volume_base.PULSES:
                   return_val = value;
                    break;
                case volume_base.OZ:
                    return_val = value / 128.0M;
                    break;
                case volume_base.GALLONS:
                   return_val = value;
                    break;
                case volume_base.BBL:
                    return_val = value * 42;
                    break;
                case volume_base.CC:
                    return_val = value / 3785.411781M;
                    break;
                case volume_base.CUBIC_METERS:
                    return_val = value / 0.003785411781M;
                    break;
                case volume_base.ML:
                    return_val = value / 3785.41178M;
                    break;
                case volume_base.LITERS:
                    return_val = value / 3.78541178M;
                    break;
                default:
                    return_val = value;
                    break;
            }

            switch (current_time_base)
            {
                case time_base.MINUTES:
                    return_val /= 60;
                    break;
                case time_base.HOURS:
                    return_val /= 60 * 60;
                    break;
                case time_base.DAYS:
                    return_val /= 60 * 60 * 24;
                    break;
            }
            return return_val;
        }

        /// <summary>
        /// Short label for a volume base, used for the totals and for the k-factor unit. Unlisted
        /// values give an empty string.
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
        /// Full-word name of a time base. Unlisted values give an empty string.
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
        /// Builds the rate label from the two static bases: the volume abbreviation, then '/', then
        /// the time abbreviation. OZ with MINUTES gives "OZ/min". SECONDS and any unlisted time
        /// base fall to the default "s", so GALLONS with SECONDS gives "Gal/s".
        /// </summary>
        public static string FlowRateUnitsString()
        {
            string return_str;

            switch (current_volume_base)
            {
                case volume_base.PULSES:
                    return_str = "pl/";
                    break;
                case volume_base.OZ:
                    return_str = "OZ/";
                    break;
                case volume_base.GALLONS:
                    return_str = "Gal/";
                    break;
                case volume_base.BBL:
                    return_str = "bbl/";
                    break;
                case volume_base.CC:
                    return_str = "cc/";
                    break;
                case volume_base.CUBIC_METERS:
                    return_str = "CM/";
                    break;
                case volume_base.ML:
                    return_str = "mL/";
                    break;
                case volume_base.LITERS:
                    return_str = "lt/";
                    break;
                default:
                    return_str = "";
                    break;
            }

            switch (current_time_base)
            {
                case time_base.MINUTES:
                    return_str += "min";
                    break;
                case time_base.HOURS:
                    return_str += "hr";
                    break;
                case time_base.DAYS:
                    return_str += "dy";
                    break;
                default:
                    return_str += "s";
                    break;
            } 
            return return_str;
        }

        #endregion

        /// <summary>
        /// Holds one device value as raw text plus a typed form. set keeps the raw string and then
        /// lets the subclass parse it through set_from_raw. The returned bool reports whether that
        /// parse worked, and the base class accepts any text.
        /// </summary>
        public class ParameterContainer
        {
            public string value;
            public bool set(string raw)
            {
                value = raw;
                return set_from_raw(raw);
            }
            public virtual bool set_from_raw(string raw)
            {
                return true;
            }
            public virtual string get_string()
            {
                return value;
            }
            public virtual object get()
            {
                return value;
            }
            /// <summary>
            /// Casts the argument to string, so passing an object of another type throws
            /// InvalidCastException.
            /// </summary>
            public virtual bool compareIfEqual(object value_to_cmp)
            {
                return value == (string)value_to_cmp;
            }
        }
        /// <summary>
        /// set(int) is an overload beside the inherited set(string), not an override: it stores the
        /// number without touching the raw value text. A raw value that int.TryParse rejects leaves
        /// value_int at 0 and returns false.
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
            public override string get_string()
            {
                return value_int.ToString();
            }
            public override object get()
            {
                return value_int;
            }
            public virtual int get_int()
            {
                return (int)get();
            }
        }
        /// <summary>
        /// Parses with the invariant culture, so the device's '.' decimal point is read the same
        /// way on any system; a failed parse leaves value_decimal at 0. get_string shows two
        /// decimals in the current culture, for example 1234.5 as "1,234.50" under en-US.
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
                return decimal.TryParse(raw, NumberStyles.Number, CultureInfo.InvariantCulture, out value_decimal);
            }
            public override string get_string()
            {
                return (((decimal)get())).ToString("N2");
            }
            public override object get()
            {
                return value_decimal;
            }
            public virtual decimal get_decimal()
            {
                return (decimal)get();
            }
        }

        /// <summary>
        /// Keeps the parsed reading and a copy converted by the delegate given at construction; get
        /// and get_string return the converted copy. The conversion runs inside set_from_raw, so it
        /// uses the unit bases current at parse time and is not redone when they change later.
        /// </summary>
        public class ConvertedDecimalContainer : ParameterContainer
        {
            public delegate decimal DecimalDelegate(decimal value);
            private DecimalDelegate conversion_function;
            public decimal value_decimal;
            public decimal converted_value;

            public ConvertedDecimalContainer(DecimalDelegate conversionFunction)
            {
                conversion_function = conversionFunction;
            }

            /// <summary>
            /// Stores only the unconverted value. converted_value, which get returns, keeps its
            /// earlier content.
            /// </summary>
            public bool set(decimal input)
            {
                value_decimal = input;
                return true;
            }
            public override bool set_from_raw(string raw)
            {
                bool ret = decimal.TryParse(raw, NumberStyles.Number, CultureInfo.InvariantCulture, out value_decimal);
                // Runs even when parsing failed, and then converts the 0 that TryParse left in
                // value_decimal.
                converted_value = (decimal)RoundToSignificantDigits((double)conversion_function(value_decimal), 5);
                return ret;
            }
            public override object get()
            {
                return converted_value;
            }
            /// <summary>
            /// Rounds to 10 decimals, then prints at least one and at most 17 decimal digits: 15360
            /// shows as "15360.0" and 0.25 as "0.25".
            /// </summary>
            public override string get_string()
            {
                return Math.Round(get_decimal(), 10).ToString("0.0################");
            }
            public virtual decimal get_decimal()
            {
                return (decimal)get();
            }
        }

        #region Send Command Functions
        /// <summary>
        /// Requests linearizer row index with "$getLT,&lt;index&gt;" and waits up to 1000 ms.
        /// StringParser passes the returned row to RT50_lintable, so that form has to exist for the
        /// command to succeed.
        /// </summary>
        public bool sendGetLTCommand(int index)
        {
            bool send_status = true;

            string cmdStr = String.Format("$getLT,{0}", index);
            send_status = SendCommand(SerialCommand.FI_GETLT, cmdStr, 1000);
            if (send_status == false)
                currentStatusLabel.Text = String.Format("Failed - Could not get linearizer table value {0}", index, frequencyOutput, kFactor);

            System.Threading.Thread.Sleep(10);
            return send_status;
        }
        /// <summary>
        /// Writes a row with "$setLT,&lt;index&gt;,&lt;frequency&gt;,&lt;kFactor&gt;" without
        /// waiting for a reply: curCommand is not set, the method pauses 200 ms and returns true
        /// whatever happened. The two strings are sent exactly as given.
        /// </summary>
        public bool sendSetLTCommand(int index, string frequency, string kFactor)
        {
            string cmdStr = String.Format("$setLT,{0},{1},{2}", index, frequency, kFactor);
            SendString(cmdStr);

            System.Threading.Thread.Sleep(200);
            return true;
        }
        /// <summary>
        /// Formats with the invariant culture so the device gets '.' as the decimal point; 1.5 goes
        /// out as "1.5" even where the UI culture uses a comma.
        /// </summary>
        public bool sendSetCommand(RT50_parsefield addr, decimal value)
        {
            return sendSetCommand(addr, value.ToString(CultureInfo.InvariantCulture));
        }
        public bool sendSetCommand(RT50_parsefield addr, int value)
        {
            return sendSetCommand(addr, value.ToString());
        }
        /// <summary>
        /// Builds "$set,&lt;field number&gt;,&lt;value&gt;" and waits up to 500 ms for a "$sot"
        /// line. Values longer than 16 characters are cut to their first 16, so
        /// "0.12345678901234567" (19 characters) is sent as "0.12345678901234". A failure writes a
        /// "Failed" status, which turns the status box to ERROR, except for PF_RESET_DEVICE.
        /// </summary>
        public bool sendSetCommand(RT50_parsefield addr, string value)
        {
            bool send_status = true;
            if (value.Length > 16)
                value = value.Substring(0, 16);

            string cmdStr = String.Format("$set,{0},{1}", (int)addr, value);
            send_status = SendCommand(SerialCommand.FI_SET, cmdStr, 500);

            if (send_status == false && addr != RT50_parsefield.PF_RESET_DEVICE)
                currentStatusLabel.Text = String.Format("Failed - Could not set '{0}' to '{1}'", addr, value);

            System.Threading.Thread.Sleep(10);
            return send_status;
        }
        /// <summary>
        /// Firmware write in two stages. It sends the fixed "$setFW,1234" header and waits up to
        /// 500 ms for "$sotFW", then writes the raw payload bytes and waits for "$sotFW" or "$Page
        /// Write PASS". The payload is sent only after the header was acknowledged.
        /// </summary>
        public bool sendsetFWCommand(byte[] payload)
        {
            bool send_status = true;

            string cmdStr = String.Format("$setFW,1234");
            send_status = SendCommand(SerialCommand.FI_FW_LOAD, cmdStr, 500);
            if (send_status == false)
                currentStatusLabel.Text = String.Format("Failed FW load");
            else
                send_status = SendData(SerialCommand.FI_FW_LOAD, payload, 500);


            System.Threading.Thread.Sleep(10);
            return send_status;
        }
        /// <summary>
        /// Sends "$get,&lt;field number&gt;" and waits up to 500 ms. On success StringParser has
        /// already stored the reply in getData, so callers read it right afterwards with getParam.
        /// The 10 ms sleep holds the UI thread and adds up across a polling tick.
        /// </summary>
        public bool sendGetCommand(RT50_parsefield addr)
        {
            bool send_status = true;

            string cmdStr = String.Format("$get,{0}", (int)addr);
            send_status = SendCommand(SerialCommand.FI_GET, cmdStr, 500);

            if (send_status == false)
                currentStatusLabel.Text = String.Format("Failed - Could not get '{0}'", addr);

            System.Threading.Thread.Sleep(10);
            return send_status;
        }
        #endregion
        #region Serial Port Communication

        /// <summary>
        /// Returns the last stored reply text for the field, or null if none arrived; it does not
        /// query the device.
        /// </summary>
        public string getParam(RT50_parsefield addr)
        {
            return this.getData[(int)addr];
        }

        /// <summary>
        /// Encodes the text as UTF-8 with "\r\n" appended and does nothing when the port is closed.
        /// After writing it pumps the message queue until the output buffer is empty, so other UI
        /// handlers can run in the meantime.
        /// </summary>
        public void SendString(string s)
        {
            if (serialPort.IsOpen)
            {
                UTF8Encoding encoding = new UTF8Encoding();
                byte[] data = encoding.GetBytes(s + "\r\n");



                SendData(data);

                while (serialPort.BytesToWrite > 0) { Application.DoEvents(); }
            }
        }
        /// <summary>
        /// Writes the bytes if the port is open. Any exception from Write is discarded, so a failed
        /// write shows up only as a later reply timeout.
        /// </summary>
        public void SendData(byte[] data)
        {
            try
            {
                if (serialPort.IsOpen)
                    serialPort.Write(data, 0, data.Length);
            }
            catch { }
        }

        /// <summary>
        /// Sets curCommand, sends the line, then spins on Application.DoEvents until curCommand
        /// becomes NONE or ABORT or the timeout passes. The reply can only arrive inside those
        /// DoEvents calls, because the reader thread's Invoke of StringParser runs on this same UI
        /// thread while it pumps messages. Returns true on NONE, and false after a timeout, after
        /// ABORT, or when the port is closed.
        /// </summary>
        public bool SendCommand(SerialCommand cmd, string cmdstring, int timeout) //returns true if success
        {
            bool was_enabled = false;
            // The timer is stopped for the wait because DoEvents would otherwise dispatch its Tick
            // and start a nested poll that replaces curCommand in the middle of this command.
            if (pollingTimer.Enabled && global_polling_enabled)//stop the polling timer
            {
                pollingTimer.Enabled = false;
                was_enabled = true;
            }

            bool ret = false;
            if (serialPort.IsOpen)
            {
                DateTime toutTime = DateTime.Now.AddMilliseconds(timeout);

                curCommand = cmd;
                curCommandSent = cmdstring;

                SendString(curCommandSent);
                while (curCommand != SerialCommand.NONE && curCommand != SerialCommand.ABORT)//while theres still a command, wait for the reply until a timeout
                {
                    Application.DoEvents();
                    if (DateTime.Now >= toutTime)//timed out
                        break; //Exit out of the while loop, break reason: Timeout
                }
                Thread.Sleep(25);

                if (curCommand == SerialCommand.NONE)//command completes successfully
                    ret = true;
                else if (DateTime.Now >= toutTime || curCommand == SerialCommand.ABORT) //while loop broken - command was not successful
                    ret = false;
                else //while loop broken - command was successful
                    ret = true;
            }
            else //Serial port is not available/opened, return false
                ret = false;

            // Restored only if polling is still globally on. A pause that pause_polling applies
            // during the DoEvents wait therefore leaves the timer off.
            if (was_enabled && global_polling_enabled)//reenable the polling timer
                pollingTimer.Enabled = true;

            return ret;
        }
        /// <summary>
        /// Same wait as SendCommand, but it writes raw bytes with no line ending and leaves
        /// curCommandSent alone. There is no 25 ms pause after the wait.
        /// </summary>
        public bool SendData(SerialCommand cmd, byte[] data_payload, int timeout) //returns true if success
        {
            bool was_enabled = false;
            if (pollingTimer.Enabled && global_polling_enabled)//stop the polling timer
            {
                pollingTimer.Enabled = false;
                was_enabled = true;
            }

            bool ret = false;
            if (serialPort.IsOpen)
            {
                DateTime toutTime = DateTime.Now.AddMilliseconds(timeout);

                curCommand = cmd;
                SendData(data_payload);

                while (curCommand != SerialCommand.NONE && curCommand != SerialCommand.ABORT)//while theres still a command, wait for the reply until a timeout
                {
                    Application.DoEvents();
                    if (DateTime.Now >= toutTime)//timed out
                        break; //Exit out of the while loop, break reason: Timeout
                }
                if (DateTime.Now >= toutTime || curCommand == SerialCommand.ABORT) //while loop broken - command was not successful
                    ret = false;
                else //while loop broken - command was successful
                    ret = true;
            }
            else //Serial port is not available/opened, return false
                ret = false;

            if (was_enabled && global_polling_enabled)//reenable the polling timer
                pollingTimer.Enabled = true;

            return ret;
        }
        /// <summary>
        /// Runs on its own background thread. It assembles bytes into lines ending in '\n' and
        /// forwards each complete line to the UI thread. It stops when serialReaderEnabled goes
        /// false. Exceptions, such as reads from a port that was just closed or a line that fails to
        /// print or parse, are swallowed and the line read so far dropped, so the loop keeps going.
        /// </summary>
        private void SerialReader()
        {
            StringBuilder builder = new StringBuilder();
            while (serialReaderEnabled)
            {
                try
                {
                    // Drains everything already buffered, one byte at a time, before sleeping.
                    // Each byte is appended as a char on its own, so a multi-byte UTF-8 character
                    // arrives as separate chars.
                    while (serialPort.BytesToRead > 0)
                    {
                        int readByte = serialPort.ReadByte();
                        if (readByte != -1)
                        {
                            builder.Append((char)readByte);
                            if (readByte == '\n')
                            {
                                string s = builder.ToString();
                                // Removes ANSI/VT100 CSI escape sequences (ESC, '[', parameter
                                // bytes, intermediate bytes, final byte), so terminal control
                                // codes reach neither the debug window nor the reply matching.
                                s = Regex.Replace(s, "\x1B\\[[0-?]*[ -/]*[@-~]", "");
                                // Invoke blocks this thread until the UI thread runs the delegate,
                                // so lines are printed and parsed in arrival order. While the UI
                                // thread is held, for example by a Thread.Sleep, reading stops as
                                // well.
                                this.Invoke(new StringDelegate(terminal_print), new object[] { s });
                                this.Invoke(new StringDelegate(StringParser), new object[] { s });
                                builder = new StringBuilder();
                            }
                        }

                    }

                }
                catch { builder = new StringBuilder(); }
                //rendering of this form was really slowed on WIN10 systems, which required more CPU intensive graphics - we don't need to loop quickly here so a 1ms delay shouldn't affect RX
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Acts only on the reply matching curCommand; lines with no command pending or without the
        /// expected marker are ignored. For FI_GET, a "$got" line that recieveGetPattern matches
        /// stores group 2 under the field number and completes the command, even when the number is
        /// out of range or unparsable and so nothing is stored. A "$got" line the pattern cannot
        /// match aborts the command.
        /// </summary>
        private void StringParser(string s)
        {
            if (curCommand == SerialCommand.FI_GET)
            {
                if (s.Contains("$got"))
                {
                    Match m = recieveGetPattern.Match(s);
                    if (m.Success)
                    {
                        int addr = 0;
                        if (int.TryParse(m.Groups[1].Value, out addr))
                        {
                            if (addr < 256 && addr >= 0)
                                this.getData[addr] = m.Groups[2].Value;
                        }
                        curCommand = SerialCommand.NONE;
                    }
                    else
                    {
                        curCommand = SerialCommand.ABORT;
                    }
                }
            }
            else if (curCommand == SerialCommand.FI_SET)
            {
                // Any line containing "$sot" completes a set; the rest of the reply is not
                // checked.
                if (s.Contains("$sot"))
                    curCommand = SerialCommand.NONE;
            }
            else if(curCommand == SerialCommand.FI_GETLT)
            {
                // Example: "$gotLT,3,100.5,250.25" gives index 3, frequency 100.5 and k-factor
                // 250.25 for RT50_lintable.addTableEntry. The command completes if that returns
                // true and aborts if it returns false or the form is null. A line whose fields do
                // not parse still completes the command without storing anything.
                if (s.Contains("$gotLT"))
                {

                    string[]split_arr =    s.Split(new char[]{','});
                    int index;
                    decimal freq;
                    decimal kfac;
                    // The trailing "\r\n" on the last field is accepted, because
                    // NumberStyles.Number allows trailing white space.
                    if (int.TryParse(split_arr[1],out index) &&
                        decimal.TryParse(split_arr[2], NumberStyles.Number, CultureInfo.InvariantCulture, out freq) &&
                        decimal.TryParse(split_arr[3], NumberStyles.Number, CultureInfo.InvariantCulture, out kfac))
                    {
                        if (RT50_lintable != null && RT50_lintable.addTableEntry(index, freq, kfac))
                            curCommand = SerialCommand.NONE;
                        else
                            curCommand = SerialCommand.ABORT;
                    }
                    else
                    {
                        curCommand = SerialCommand.NONE;
                    }
                }
            }
            else if(curCommand == SerialCommand.FI_SETLT)
            {
                // Completes on "$gotLT", the same marker that the table read uses.
                if (s.Contains("$gotLT"))
                    curCommand = SerialCommand.NONE;
            }
            else if(curCommand == SerialCommand.FI_FW_LOAD)
            {
                // Either marker completes a firmware step; both checks run on each line.
                if (s.Contains("$sotFW"))
                    curCommand = SerialCommand.NONE;
                if (s.Contains("$Page Write PASS"))
                    curCommand = SerialCommand.NONE;
            }
        }
        #endregion

        /// <summary>
        /// Appends a received line to the debug window's terminal box. It runs on the UI thread
        /// through the reader's Invoke.
        /// </summary>
        private void terminal_print(string s)
        {
            debug.debugterminal.AppendText(s);
        }
        #region Form Utilities
        /// <summary>
        /// Reloads the whole form from the device. The variant is read first because
        /// updateFWVersion, the channel boxes and later polling all branch on it. For the battery
        /// variant the output group is hidden, the totals group moves to the spot it occupied (12,
        /// 248) and the window shrinks to 439 pixels high.
        /// </summary>
        public void refreshForm()
        {
            if (sendGetCommand(RT50_parsefield.PF_RT50_VARIANT))
            {
                if (int.TryParse(getParam(RT50_parsefield.PF_RT50_VARIANT), out variant))
                {
                    if(variant==(uint)RT50_Variant_t.RT50_BATTERY)//Battery variant
                    {
                        //Move groupbox 2 up (delete it visually)
                        groupBox2.Visible = false;
                        groupBox1.Location = new System.Drawing.Point(12, 248);
                        this.Height = 439;
                        
                        //Delete calibration from setup menu 
                        calibrationToolStripMenuItem.Visible = false;
                        limitsToolStripMenuItem.Visible = false;
                    }
                }
            }
            // updateFWVersion runs inside updateSystemBox and again below. Each run first resets
            // fwRevision from the stored reply, so the test revision is not appended twice.
            updateSystemBox();
            if(variant!=(uint)RT50_Variant_t.RT50_BATTERY)
            { 
                updateChannelABox();
                updateChannelBBox();
            }

            updateFWVersion();

            //Set Max Flow Set button to default
            maxFlowSet.BackColor = System.Drawing.Color.Empty;
            systemSettingsSet.BackColor = System.Drawing.Color.Empty;




        }

        /// <summary>
        /// Reads each setting in turn, one round trip per field, and fills the controls. The
        /// max-flow fields are read here for every variant, including the battery one whose group
        /// is hidden. Writing the k-factor text fires kFactor_TextChanged, which is why the system
        /// Set button is reset at the end.
        /// </summary>
        public void updateSystemBox()
        {
            updateSN();
            updateFWVersion();
            updateBluetoothName();
            updateVolumeBase();
            updateTotalVolumeBase();
            updateTimeBase();
            updatekFactor();
            updateFilterSensitivity();
           
            updateMaxFlow();
            updateMaxFlowTimeBase();
            updateMaxFlowVolumebase();


            systemSettingsSet.BackColor = System.Drawing.Color.Empty;
            systemSettingsSet.UseVisualStyleBackColor = true;
            TotalLabel.Text = VolumeUnitsString(current_total_volume_base);
            GrandTotalLabel.Text = VolumeUnitsString(current_total_volume_base);

        }

        /// <summary>
        /// Reads the version string as "&lt;major&gt;.&lt;minor&gt;" and combines it as major × 100
        /// + minor, so "1.4" gives 104. The battery variant asks for the test revision only when
        /// that number exceeds 103; other variants always ask. The same number goes to
        /// frmMain.checkforMainboardUpdate with a product key chosen by variant, and the answer
        /// shows or hides the update banner.
        /// </summary>
        public void updateFWVersion()
        {
            if (sendGetCommand(RT50_parsefield.PF_FW_VERSION))
            {
                bool extra_fw_test_version = false;

                fwRevision.Text = getParam(RT50_parsefield.PF_FW_VERSION);

                //Read test firmware
                decimal fw_revistion;
                string[] fw_version = fwRevision.Text.Split('.');

                if (variant == (uint)RT50_Variant_t.RT50_BATTERY && fw_version[0] != null && fw_version[1] != null)
                {
                    try
                    {
                        fw_revistion = Convert.ToInt32(fw_version[0]) * 100 + Convert.ToInt32(fw_version[1]);

                        if (fw_revistion > 103)
                        {
                            if (sendGetCommand(RT50_parsefield.PF_FW_TEST_VERSION))
                                extra_fw_test_version = true;
                        }
                    }
                    catch { }
                }
                else
                {
                    if (sendGetCommand(RT50_parsefield.PF_FW_TEST_VERSION))
                        extra_fw_test_version = true;
                }

                if (extra_fw_test_version)
                {
                    string test_revision = getParam(RT50_parsefield.PF_FW_TEST_VERSION);
                    // Strips the carriage return left on the value by the reply line, so that the
                    // comparison with "0000" can match.
                    test_revision = test_revision.Replace("\r", "");

                    // "0000" leaves the box alone; any other test revision is appended and turns
                    // the box yellow.
                    if (test_revision != "0000")
                    {
                        fwRevision.Text += " " + test_revision;
                        fwRevision.BackColor = Color.Yellow;
                    }
                }

                if (fw_version[0] != null && fw_version[1] != null)
                {
                    fw_revistion = Convert.ToInt32(fw_version[0]) * 100 + Convert.ToInt32(fw_version[1]);

                    if (variant == (uint)RT50_Variant_t.RT50_BATTERY)
                    {
                        if (frmMain.checkforMainboardUpdate("RT50_Battery", fw_revistion))
                        {
                            updateAvailable.Visible = true;
                        }
                        else
                        {
                            updateAvailable.Visible = false;
                        }
                    }
                    else
                    {
                        if (frmMain.checkforMainboardUpdate("RT50_LoopDC", fw_revistion))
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
        }

        /// <summary>
        /// Copies the reply text unchanged into the read-only box; a failed read leaves the
        /// previous text.
        /// </summary>
        public void updateSN()
        {
            if (sendGetCommand(RT50_parsefield.PF_SERIAL_NUMBER))
            {
                SNtextBox.Text = (getParam(RT50_parsefield.PF_SERIAL_NUMBER));
            }
        }

        /// <summary>
        /// Same pattern as updateSN, for the read-only Bluetooth name box.
        /// </summary>
        public void updateBluetoothName()
        {
            if (sendGetCommand(RT50_parsefield.PF_BLUETOOTH_NAME))
            {
                bluetoothName.Text = (getParam(RT50_parsefield.PF_BLUETOOTH_NAME));
            }
        }

        /// <summary>
        /// current_volume_base is assigned before the combo box, so flowUnits_SelectedIndexChanged,
        /// fired by the index change, sees equal values and sends nothing back to the device. The
        /// reply is used directly as the list index.
        /// </summary>
        public void updateVolumeBase()
        {
            int val = 0;
            if (sendGetCommand(RT50_parsefield.PF_VOLUMEBASE_RATE_UNITS) &&
                int.TryParse(getParam(RT50_parsefield.PF_VOLUMEBASE_RATE_UNITS), out val))
            {
                current_volume_base = (volume_base)val;
                flowUnits.SelectedIndex = val;
            }
        }

        /// <summary>
        /// Same order as updateVolumeBase: the stored base is updated first so that
        /// timeBase_SelectedIndexChanged treats the change as already applied.
        /// </summary>
        public void updateTimeBase()
        {
            int val = 0;
            if (sendGetCommand(RT50_parsefield.PF_TIMEBASE_RATE_UNITS) &&
                int.TryParse(getParam(RT50_parsefield.PF_TIMEBASE_RATE_UNITS), out val))
            {
                current_time_base = (time_base)val;
                timeBase.SelectedIndex = val;
            }
        }

        /// <summary>
        /// Stored base first, so that maxTimebaseCB_SelectedIndexChanged does not highlight the
        /// max-flow Set button for a device-driven change.
        /// </summary>
        public void updateMaxFlowTimeBase()
        {
            int val = 0;
            if (sendGetCommand(RT50_parsefield.PF_MAX_FLOW_RATE_TIMEBASE) &&
                int.TryParse(getParam(RT50_parsefield.PF_MAX_FLOW_RATE_TIMEBASE), out val))
            {
                current_maxflow_time_base = (time_base)val;
                maxTimebaseCB.SelectedIndex = val;
            }
        }

        /// <summary>
        /// Same order, for maxVolumebaseCB_SelectedIndexChanged.
        /// </summary>
        public void updateMaxFlowVolumebase()
        {
            int val = 0;
            if (sendGetCommand(RT50_parsefield.PF_MAX_FLOW_RATE_VOLUMEBASE) &&
                int.TryParse(getParam(RT50_parsefield.PF_MAX_FLOW_RATE_VOLUMEBASE), out val))
            {
                current_maxflow_volume_base = (volume_base)val;
                maxVolumebaseCB.SelectedIndex = val;
            }
        }

        /// <summary>
        /// Same order, so that TotalUnits_SelectedIndexChanged does not resend the total unit it
        /// just read.
        /// </summary>
        public void updateTotalVolumeBase()
        {
            int val = 0;
            if (sendGetCommand(RT50_parsefield.PF_VOLUMEBASE_TOTAL_UNITS) &&
                int.TryParse(getParam(RT50_parsefield.PF_VOLUMEBASE_TOTAL_UNITS), out val))
            {
                current_total_volume_base = (volume_base)val;
                TotalUnitsCB.SelectedIndex = val;
            }
        }

        /// <summary>
        /// Parses the reply with the invariant culture and shows four decimals in the current
        /// culture, so 250 becomes "250.0000". On a non-numeric reply, Decimal.Parse throws a
        /// FormatException that propagates to the caller.
        /// </summary>
        public void updatekFactor()
        {
            if (sendGetCommand(RT50_parsefield.PF_KFACTOR_PULSES_PER_GAL))
            {
                kFactor = Decimal.Parse(getParam(RT50_parsefield.PF_KFACTOR_PULSES_PER_GAL), CultureInfo.InvariantCulture);
                kFactorInput.Text = kFactor.ToString("N4");
            }
        }

        /// <summary>
        /// Resets the label text and colour, then reloads the value with three decimals. ReadOnly
        /// is cleared only after a successful read.
        /// </summary>
        public void updateMaxFlow()
        {
            scalingtxt.Text = "Max Flow Rate";
            scalingtxt.BackColor = Color.Empty;
            {
                if (sendGetCommand(RT50_parsefield.PF_MAX_FLOW_RATE_VAL))
                {
                    maxFlow = Decimal.Parse(getParam(RT50_parsefield.PF_MAX_FLOW_RATE_VAL), CultureInfo.InvariantCulture);
                    maxFlowRate.Text = maxFlow.ToString("N3");
                    maxFlowRate.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// SelectedIndex is assigned only when it differs, and the fresh reply is already in
        /// getData, so digitalFilter_SelectedIndexChanged sees the device value and does not send
        /// it back.
        /// </summary>
        public void updateFilterSensitivity()
        {
            int val = 0;
            if (sendGetCommand(RT50_parsefield.PF_FILTER_SENSITIVITY) &&
                int.TryParse(getParam(RT50_parsefield.PF_FILTER_SENSITIVITY), out val))
            {
                if (digitalFilter.SelectedIndex != val)
                    digitalFilter.SelectedIndex = val;
            }
        }

        /// <summary>
        /// Only the k-factor is written. The box is parsed in the current culture, which accepts
        /// the group separators added by the "N4" display format ("1,234.5678" under en-US); the
        /// number is then sent in invariant form.
        /// </summary>
        public void setSystemBox()
        {
            decimal value;

            if (decimal.TryParse(kFactorInput.Text, out value))
            {
                currentStatusLabel.Text = "Setting k-Factor...";
                if (sendSetCommand(RT50_parsefield.PF_KFACTOR_PULSES_PER_GAL, value))
                    currentStatusLabel.Text = "Set k-Factor.";
            }
            else
            {
                currentStatusLabel.Text = "Failed - k-Factor must be a real number";
            }
        }

        /// <summary>
        /// Sends the max-flow value, then its time base and volume base as combo box indices. A
        /// value that does not parse stops before the units are sent. A value write that fails does
        /// not stop them, so the units still go out.
        /// </summary>
        public void updateMaxFlowBox()
        {
            decimal decimalValue;
            if (decimal.TryParse(maxFlowRate.Text, out decimalValue))
            {
                currentStatusLabel.Text = "Setting max flow rate...";
                if (sendSetCommand(RT50_parsefield.PF_MAX_FLOW_RATE_VAL, decimalValue))
                    currentStatusLabel.Text = "Set max flow rate.";
            }
            else
            {
                currentStatusLabel.Text = "Failed - Max flow rate must be a real number";
                return;
            }

            currentStatusLabel.Text = "Setting time-base units...";
            if (sendSetCommand(RT50_parsefield.PF_MAX_FLOW_RATE_TIMEBASE, maxTimebaseCB.SelectedIndex))
                currentStatusLabel.Text = "Set time-base units.";

            currentStatusLabel.Text = "Setting volume-base units...";
            if (sendSetCommand(RT50_parsefield.PF_MAX_FLOW_RATE_VOLUMEBASE, maxVolumebaseCB.SelectedIndex))
                currentStatusLabel.Text = "Set volume-base units.";
        }

        /// <summary>
        /// Fills the channel A controls. A negative forced value from the device means forcing is
        /// off; zero or more ticks the box and shows the value with two decimals. The Set button is
        /// reset at the end because the boxes now show the device's values.
        /// </summary>
        public void updateChannelABox()
        {
            int val = 0;
            if (sendGetCommand(RT50_parsefield.PF_CHANNEL0_OUTPUT_TYPE))
            {
                if (int.TryParse(getParam(RT50_parsefield.PF_CHANNEL0_OUTPUT_TYPE), out val))
                    output0Type.SelectedIndex = val;
            }

            decimal value;
            if (sendGetCommand(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL0))
            {
                if (decimal.TryParse(getParam(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL0), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                {
                    if (value < 0)
                        forcedOutput0.Checked = false;
                    else
                    {
                        forcedOutput0.Checked = true;
                        forcedOutput0Val.Text = value.ToString("N2");
                    }

                }
            }

            channel0Set.BackColor = System.Drawing.Color.Empty;
            channel0Set.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Sends the output type, then either the forced value or -1 to switch forcing off. The
        /// value is range-checked against the selected output type, whose list index is cast
        /// straight to output_scale, so the list order must follow that enum. With a type that maps
        /// to VOLTS_0_5, 4.5 is sent and 6 is refused with a Failed status.
        /// </summary>
        public void setChannelABox()
        {
            currentStatusLabel.Text = "Setting channel A output type...";
            if (sendSetCommand(RT50_parsefield.PF_CHANNEL0_OUTPUT_TYPE, output0Type.SelectedIndex))
                currentStatusLabel.Text = "Set channel A output type.";

            if (forcedOutput0.Checked)
            {
                decimal value;
                if (decimal.TryParse(forcedOutput0Val.Text, out value))
                {
                    if (outputInRange(value, (output_scale)output0Type.SelectedIndex))
                    {
                        currentStatusLabel.Text = "Setting forced output A value...";
                        if (sendSetCommand(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL0, value))
                            currentStatusLabel.Text = "Set forced output A value.";
                    }
                    else
                    {
                        currentStatusLabel.Text = "Failed - Forced output A value must be within output range";
                    }
                }
                else
                    currentStatusLabel.Text = "Failed - Forced output A value must be a real number";
            }
            else
            {
                currentStatusLabel.Text = "Disabling forced output A...";
                if (sendSetCommand(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL0, -1))
                    currentStatusLabel.Text = "Disabled forced output A.";
            }
        }

        /// <summary>
        /// Only the forced value is read for channel B; its output type is not fetched. Negative
        /// means off, as for channel A, and the value is shown with three decimals.
        /// </summary>
        public void updateChannelBBox()
        {

            decimal value;
            if (sendGetCommand(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL1))
            {
                if (decimal.TryParse(getParam(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL1), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                {
                    if (value < 0)
                        forcedOutput1.Checked = false;
                    else
                    {
                        forcedOutput1.Checked = true;
                        forcedOutput1Val.Text = value.ToString("N3");
                    }
                }
            }

            channel1Set.BackColor = System.Drawing.Color.Empty;
            channel1Set.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Channel B is always checked against MAMPS_4_20, which getOutputFromScale bounds at 0 and
        /// 24, so 22 is sent and 25 is refused. Unchecked sends -1.
        /// </summary>
        public void setChannelBBox()
        {
            if (forcedOutput1.Checked)
            {
                decimal value;
                if (decimal.TryParse(forcedOutput1Val.Text, out value))
                {
                    if (outputInRange(value, output_scale.MAMPS_4_20))
                    {
                        currentStatusLabel.Text = "Setting forced output B value...";
                        if (sendSetCommand(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL1, value))
                            currentStatusLabel.Text = "Set forced output B value.";
                    }
                    else
                    {
                        currentStatusLabel.Text = "Failed - Forced output B value must be within output range";
                    }
                }
                else
                    currentStatusLabel.Text = "Failed - Forced output B value must be a real number";
            }
            else
            {
                currentStatusLabel.Text = "Disabling forced output B...";
                if (sendSetCommand(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL1, -1))
                    currentStatusLabel.Text = "Disabled forced output B.";
            }
        }

        /// <summary>
        /// Inclusive at both ends. For a type that getOutputFromScale does not list, both bounds
        /// are -1, so only -1 passes.
        /// </summary>
        public bool outputInRange(decimal output, output_scale type)
        {
            return (output >= getOutputFromScale(type, 0) && output <= getOutputFromScale(type, 1));
        }

        /// <summary>
        /// Bounds used to validate forced outputs: lowOrHigh 0 picks the lower bound and any other
        /// value the upper. MAMPS_4_20 gives 0 and 24 here, while getOutputFromScale_Calibration
        /// gives 4 and 20; the voltage ranges match in both.
        /// </summary>
        public decimal getOutputFromScale(output_scale type, int lowOrHigh)
        {
            switch (type)
            {
                case (output_scale.VOLTS_0_5):
                    if (lowOrHigh == 0) return 0;
                    else return 5;
                case (output_scale.VOLTS_1_5):
                    if (lowOrHigh == 0) return 1;
                    else return 5;
                case (output_scale.VOLTS_0_10):
                    if (lowOrHigh == 0) return 0;
                    else return 10;
                case (output_scale.VOLTS_2_10):
                    if (lowOrHigh == 0) return 2;
                    else return 10;
                case (output_scale.MAMPS_4_20):
                    if (lowOrHigh == 0) return 0;
                    else return 24;
            }
            return -1;
        }

        /// <summary>
        /// Same lookup, with 4 and 20 for MAMPS_4_20. Unlisted types give -1.
        /// </summary>
        public decimal getOutputFromScale_Calibration(output_scale type, int lowOrHigh)
        {
            switch (type)
            {
                case (output_scale.VOLTS_0_5):
                    if (lowOrHigh == 0) return 0;
                    else return 5;
                case (output_scale.VOLTS_1_5):
                    if (lowOrHigh == 0) return 1;
                    else return 5;
                case (output_scale.VOLTS_0_10):
                    if (lowOrHigh == 0) return 0;
                    else return 10;
                case (output_scale.VOLTS_2_10):
                    if (lowOrHigh == 0) return 2;
                    else return 10;
                case (output_scale.MAMPS_4_20):
                    if (lowOrHigh == 0) return 4;
                    else return 20;
            }
            return -1;
        }
        #endregion

        #region De/Constructors & Load/Unload Controls
        /// <summary>
        /// With a port name it fills comList and opens the port at once. The form is not visible
        /// yet, so openButton_Click leaves the device read and the start of polling to the Shown
        /// event. Without a name it only lists the available ports. A name that does not start with
        /// "COM" leaves the port closed.
        /// </summary>
        public frmRT50(string port)
        {
            // Painting through a buffer reduces flicker while the list view and boxes are
            // rewritten on each tick.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            
            InitializeComponent();

            pause_polling_and_wait.DoWork += pause_polling_and_wait_DoWork;

            serialPort = new SerialPort();
            if (port != null) //Create form and open com port
            {
                comList.Text = port;
                currentStatusLabel.Text = "Connecting...";
                openButton_Click(this, null);
            }
            else //Just create the form
            {
                fillcombox();
            }

            // Group 2 runs to the end of the line: '.' matches '\r' and '$' stops before a final
            // '\n', so "$got,12,3.5\r\n" yields field 12 and value "3.5\r". Numeric parses accept
            // the trailing '\r' as white space.
            recieveGetPattern = new Regex(@"\$got,(\d*),(.*$)");
            recieveGetLTPattern = new Regex(@"\$got,(\d*),(.*),(.*)");

            debug = new frmDebug(serialPort, Text);

            // Initial unit cells for the flow rate, k-factor and frequency rows. A successful tick
            // replaces the first two from the device bases.
            displayValuesView.Items[0].SubItems[2].Text = "Gal/s";
            displayValuesView.Items[1].SubItems[2].Text = "pulses/Gal";
            displayValuesView.Items[2].SubItems[2].Text = "Hz";

        }

        /// <summary>
        /// lockButtons and unlockButtons toggle the editable groups, the max-flow Set button, the
        /// total unit box and several menu items together. Each child-form opener locks them first.
        /// </summary>
        public void lockButtons()
        {
            button_state(false);
        }
        public void unlockButtons()
        {
            button_state(true);
        }
        void button_state(bool state)
        {
            settingsGroupBox.Enabled = state;
            forcedOutputAgb.Enabled = state;
            forcedOutputBgb.Enabled = state;

            pausePollingToolStripMenuItem.Enabled = state;
            calibrationToolStripMenuItem.Enabled = state;
            limitsToolStripMenuItem.Enabled = state;

            maxFlowSet.Enabled = state;
            TotalUnitsCB.Enabled = state;
        }
        /// <summary>
        /// Lists ports from frmMain.GetPortNames, sorts them with ComboBoxComparer and selects the
        /// first one if any exist.
        /// </summary>
        void fillcombox()
        {
            string[] portnames = frmMain.GetPortNames();
            ArrayList pnames = new ArrayList();
            foreach (string s in portnames)
            {
                pnames.Add(s);
            }

            ComboBoxComparer comparer = new ComboBoxComparer(true);

            pnames.Sort(comparer);


            comList.Items.Clear();
            comList.Items.AddRange(pnames.ToArray());
            if (comList.Items.Count > 0)
                comList.SelectedIndex = 0;
        }

        /// <summary>
        /// First showing of a form that was opened with a connected port: reload everything and
        /// start the timer. It sets the flag and the timer directly, so the status box and the
        /// Pause menu text stay as they are.
        /// </summary>
        private void frmRT50_Shown(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                refreshForm();
                pollingTimer.Enabled = true;
                global_polling_enabled = true;
            }
        }
        /// <summary>
        /// Used when the port opens while the window is already visible. resume_polling also resets
        /// the status box to OK and the menu text.
        /// </summary>
        private void frmRT50_Shown_Global()
        {
            if (serialPort.IsOpen)
            {
                refreshForm();
                resume_polling();
            }
        }
        /// <summary>
        /// Asks for confirmation only when the status is CHANGES. Polling and the reader loop are
        /// stopped before the port closes, so no tick or read starts against a closed port.
        /// </summary>
        private void frmRT50_FormClosing(object sender, FormClosingEventArgs e)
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

            if(serialPort.IsOpen)
            {
            // Lets queued UI messages, such as pending Invoke calls from the reader, run before
            // the port closes.
            System.Windows.Forms.Application.DoEvents();

            serialPort.Close();
            }

            // Closes FormList[0] until the list is empty. Nothing in this loop removes entries, so
            // closing each form has to take it out of FormList or the loop does not end.
            while (FormList.Count > 0)
            {
                Form form = (Form)FormList[0];
                form.Close();
            }
            

            debug.Close();
            debug.Dispose();

        }
        #endregion

        #region Com Handling & Form Unload

        private void refreshButton_Click(object sender, EventArgs e)
        {
            fillcombox();
        }

        /// <summary>
        /// Opens the port named in comList only when that text starts with "COM" and no port is
        /// open yet: 115200 baud, 8 data bits, no parity, one stop bit, no handshake, DTR and RTS
        /// off. The reader calls ReadByte only when BytesToRead is positive, so the 1 ms read
        /// timeout rarely matters. If the port is already open, only the buttons and status text
        /// are brought into line.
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

                    serialReaderEnabled = true;
                    reader = new Thread(SerialReader);
                    reader.IsBackground = true; //Prevents the thread from keep the program open during close
                    reader.Start();

                    currentStatusLabel.Text = "OK - Connected";

                    // A window already on screen loads the device and starts polling now; one
                    // opened with a port does it when first shown.
                    if (Visible)
                        frmRT50_Shown_Global();
                }
                catch (Exception)
                {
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
        /// Stops the reader loop and pumps pending messages before closing, then returns the
        /// buttons to the disconnected state and locks the settings. The reader thread is not
        /// joined; it leaves on its next check of serialReaderEnabled. The polling timer keeps
        /// running, but each tick returns at once because the port is closed.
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
        /// Toggles offline mode based on the button's own caption. Offline unlocks the settings
        /// without a port, so every send returns false. Going back online relists the ports and
        /// locks the settings again.
        /// </summary>
        private void offlineButton_Click(object sender, EventArgs e)
        {

            if (offlineButton.Text == "Offline")
            {
                offlineButton.Text = "Online";
                comStatus.Text = "Offline Mode";
                closeButton.Enabled = refreshButton.Enabled = comList.Enabled = openButton.Enabled = false;

                unlockButtons();
            }
            else
            {
                offlineButton.Text = "Offline";
                fillcombox();
                comStatus.Text = "No COM Port Open";
                comList.Enabled = openButton.Enabled = refreshButton.Enabled = true;
                closeButton.Enabled = false;

                lockButtons();
            }
        }
        #endregion

        #region Poling Timer Code

        /// <summary>
        /// Maps status messages to the status box by substring: text containing "OK" (such as "OK -
        /// Connected") sets OK, text containing "Failed" sets ERROR, and anything else leaves it
        /// alone. A completed poll that changes the label to "OK" therefore replaces a CHANGES
        /// state set earlier by a handler.
        /// </summary>
        private void currentStatusLabel_TextChanged(object sender, EventArgs e)
        {
            if (currentStatusLabel.Text.Contains("OK"))
                updateSettingsStatus(StatusType.OK);
            else if (currentStatusLabel.Text.Contains("Failed"))
                updateSettingsStatus(StatusType.ERROR);
        }

        /// <summary>
        /// WinForms timer, so Tick runs on the UI thread; its 1000 ms interval is set in
        /// InitializeComponent. A tick's commands can take longer than that, but SendCommand keeps
        /// the timer off while each command waits.
        /// </summary>
        public System.Windows.Forms.Timer pollingTimer;

        /// <summary>
        /// Invoke from the UI thread runs pollGetCommands synchronously. Handlers also call this
        /// directly to refresh right after a change; it does nothing while the port is closed.
        /// </summary>
        private void pollingTimer_Tick(object sender, EventArgs e)
        {
            if (!serialPort.IsOpen)
                return;
            this.Invoke(new VoidDelegate(pollGetCommands));
        }
        /// <summary>
        /// Fetches every field in tick_pfs, plus tick_pfs_notBatteryVariant when not on the battery
        /// variant, then parses the stored replies into the display. A pause request stops the
        /// fetch loop between fields. A missing or non-numeric value throws inside the try, so the
        /// rest of that tick's display updates are skipped and a Failed message shows; values
        /// written before the failing one stay updated.
        /// </summary>
        private void pollGetCommands()
        {
            polling_ongoing = true;
            for (int i = 0; i < tick_pfs.Length && global_polling_enabled; i++)
            {
                sendGetCommand(tick_pfs[i]);
            }
            if(variant!=(uint)RT50_Variant_t.RT50_BATTERY)
                for (int i = 0; i < tick_pfs_notBatteryVariant.Length && global_polling_enabled; i++)
                {
                    sendGetCommand(tick_pfs_notBatteryVariant[i]);
                }
            polling_ongoing = false;

            if (global_polling_enabled)
            {
                try
                {
                    // A failed parse makes set return false, and the cell keeps its old text.
                    if (frequencyOutput.set(getParam(RT50_parsefield.PF_OUTPUT_FREQ_RAW)))
                    {
                        displayValuesView.Items[2].SubItems[1].Text = frequencyOutput.get_string();
                    }
                    // flowRate converts with the bases still in effect from before this tick; the
                    // bases are read again from the replies a few lines below.
                    if (flowRate.set(getParam(RT50_parsefield.PF_OUTPUT_FLOW_RATE)))
                        displayValuesView.Items[0].SubItems[1].Text = flowRate.get_string();
                    kFactor = Decimal.Parse(getParam(RT50_parsefield.PF_KFACTOR_PULSES_PER_GAL), CultureInfo.InvariantCulture);
                    displayValuesView.Items[1].SubItems[1].Text = kFactor.ToString("N2");
                    if(variant!=(uint)RT50_Variant_t.RT50_BATTERY)
                    { 
                        channelAOutput.Text = Decimal.Parse(getParam(RT50_parsefield.PF_OUTPUT_VALUE_CHANNEL0), CultureInfo.InvariantCulture).ToString("N2");
                        channelBOutput.Text = Decimal.Parse(getParam(RT50_parsefield.PF_OUTPUT_VALUE_CHANNEL1), CultureInfo.InvariantCulture).ToString("N2");

                    }
                    TotalBox.Text = Decimal.Parse(getParam(RT50_parsefield.PF_VOLUME_TOTAL), CultureInfo.InvariantCulture).ToString("N2");
                    GrandTotalBox.Text = Decimal.Parse(getParam(RT50_parsefield.PF_VOLUME_GRAND_TOTAL), CultureInfo.InvariantCulture).ToString("N2");
                    FlowRateBox.Text = Decimal.Parse(getParam(RT50_parsefield.PF_OUTPUT_FLOW_RATE_USER_UNITS), CultureInfo.InvariantCulture).ToString("N2");

                    // int.Parse accepts the trailing white space left on the reply. A base value
                    // outside the enum is stored as is and falls to the default branches of the
                    // conversion and label methods.
                    current_time_base = (time_base)int.Parse(getParam(RT50_parsefield.PF_TIMEBASE_RATE_UNITS));
                    current_volume_base = (volume_base)int.Parse(getParam(RT50_parsefield.PF_VOLUMEBASE_RATE_UNITS));

                    displayValuesView.Items[0].SubItems[2].Text = FlowRateUnitsString();
                    FlowRateLabel.Text = FlowRateUnitsString();
                    displayValuesView.Items[1].SubItems[2].Text = "pl/" + VolumeUnitsString(current_volume_base);

                    currentStatusLabel.Text = "OK";

                }
                catch
                {
                    currentStatusLabel.Text = "Failed - Failed to update polling parameters";
                }
            }
        }

        /// <summary>
        /// Shows the window created in the constructor; it is reused, not recreated.
        /// </summary>
        private void debugTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debug.Show();
            debug.Focus();
        }

        #endregion


        #region Buttons And Form Controls

        /// <summary>
        /// SAVED follows setSystemBox in every case. updateSystemBox then reads every system value
        /// back, so the boxes show what the device holds.
        /// </summary>
        private void systemSettingsSet_Click(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.SAVING);
            setSystemBox();
            updateSettingsStatus(StatusType.SAVED);
            updateSystemBox();

            systemSettingsSet.BackColor = System.Drawing.Color.Empty;
            systemSettingsSet.UseVisualStyleBackColor = true;
        }

        private void bluetoothName_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any text change, including one made by updatekFactor, highlights the Set button; the
        /// update paths clear it afterwards.
        /// </summary>
        private void kFactor_TextChanged(object sender, EventArgs e)
        {
            systemSettingsSet.BackColor = System.Drawing.Color.Yellow;
        }

        /// <summary>
        /// Ignored when the selection equals current_time_base, which is how device-driven updates
        /// pass through without effect. Otherwise, with no unsaved changes, it records the base,
        /// updates the unit labels, sends both the time and volume bases and refreshes by running a
        /// poll. With unsaved changes it only warns; the combo box keeps the new selection while
        /// current_time_base keeps the old one.
        /// </summary>
        private void timeBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (timeBase.SelectedIndex != ((int)current_time_base))
            {
                if (deviceStatus != StatusType.CHANGES)
                {
                    updateSettingsStatus(StatusType.CHANGES);
                    current_time_base = (time_base)timeBase.SelectedIndex;
                    displayValuesView.Items[0].SubItems[2].Text = FlowRateUnitsString();
                    FlowRateLabel.Text = FlowRateUnitsString();

                    lockButtons();

                    currentStatusLabel.Text = "Setting time-base units...";
                    if (sendSetCommand(RT50_parsefield.PF_TIMEBASE_RATE_UNITS, timeBase.SelectedIndex))
                        currentStatusLabel.Text = "Set time-base units.";

                    currentStatusLabel.Text = "Setting volume-base units...";
                    if(sendSetCommand(RT50_parsefield.PF_VOLUMEBASE_RATE_UNITS, flowUnits.SelectedIndex))
                        currentStatusLabel.Text = "Set volume-base units.";
                    pollingTimer_Tick(this, null);//refresh

                    unlockButtons();
                }
                else
                {
                    MessageBox.Show("Updating the Time Base while changes have been made will not convert the currently set values", "Updating Time Base", MessageBoxButtons.OK);
                    updateSettingsStatus(StatusType.CHANGES);
                }
            }
        }

        /// <summary>
        /// Same steps as the time-base handler, plus a reread of the k-factor and max flow after
        /// the units are sent, so those boxes show the device's values after the change.
        /// </summary>
        private void flowUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (flowUnits.SelectedIndex != ((int)current_volume_base))
            {
                if (deviceStatus != StatusType.CHANGES)
                {
                    updateSettingsStatus(StatusType.CHANGES);
                    current_volume_base = (volume_base)flowUnits.SelectedIndex;
                    //Do Update of "GAL/s" Stuff
                    displayValuesView.Items[0].SubItems[2].Text = FlowRateUnitsString();
                    FlowRateLabel.Text = FlowRateUnitsString();
                    displayValuesView.Items[1].SubItems[2].Text = "pl/" + VolumeUnitsString(current_volume_base);

                    lockButtons();

                    currentStatusLabel.Text = "Setting time-base units...";
                    if (sendSetCommand(RT50_parsefield.PF_TIMEBASE_RATE_UNITS, timeBase.SelectedIndex))
                        currentStatusLabel.Text = "Set time-base units.";

                    currentStatusLabel.Text = "Setting volume-base units...";
                    if (sendSetCommand(RT50_parsefield.PF_VOLUMEBASE_RATE_UNITS, flowUnits.SelectedIndex))
                        currentStatusLabel.Text = "Set volume-base units.";

                    updatekFactor();
                    updateMaxFlow();


                    pollingTimer_Tick(this, null);//refresh

                    unlockButtons();
                }
                else
                {
                    MessageBox.Show("Updating the Flow Units while changes have been made will not convert the currently set values", "Updating Flow Units", MessageBoxButtons.OK);
                    updateSettingsStatus(StatusType.CHANGES);
                }
            }
        }

        /// <summary>
        /// Fires for programmatic writes as well; refreshForm clears the highlight after reloading.
        /// </summary>
        private void maxFlowRate_TextChanged(object sender, EventArgs e)
        {
            maxFlowSet.BackColor = System.Drawing.Color.Yellow;
        }

        /// <summary>
        /// Compares against the last filter value stored from the device. A value never read
        /// counts as a change.
        /// </summary>
        private void digitalFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            int filter;
            if (!int.TryParse(getParam(RT50_parsefield.PF_FILTER_SENSITIVITY), out filter) || digitalFilter.SelectedIndex != filter)
            {
                // Controls stay locked for the write, the reread and the pause that follows.
                lockButtons();

                currentStatusLabel.Text = "Setting filter sensitivity...";
                if (sendSetCommand(RT50_parsefield.PF_FILTER_SENSITIVITY, digitalFilter.SelectedIndex))
                {
                    currentStatusLabel.Text = "Set filter sensitivity.";
                    updateFilterSensitivity();
                }
                // Holds the UI thread for 800 ms, which also stalls the reader thread's Invoke
                // calls until it ends.
                Thread.Sleep(800);

                unlockButtons();
            }
        }

        /// <summary>
        /// SAVING and SAVED bracket setChannelABox whatever it reports; updateChannelABox then
        /// reloads the channel from the device.
        /// </summary>
        private void channel0Set_Click(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.SAVING);
            setChannelABox();
            updateSettingsStatus(StatusType.SAVED);
            updateChannelABox();

            channel0Set.BackColor = System.Drawing.Color.Empty;
            channel0Set.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Click fires only on user interaction, not when updateChannelABox sets Checked, so
        /// reloading does not flag a change.
        /// </summary>
        private void forcedOutput0_Click(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
            channel0Set.BackColor = System.Drawing.Color.Yellow;
        }

        /// <summary>
        /// CheckedChanged fires for user and programmatic changes alike, so the value box is
        /// enabled only while forcing is on.
        /// </summary>
        private void forcedOutput0_CheckedChanged(object sender, EventArgs e)
        {
            forcedOutput0Val.Enabled = forcedOutput0.Checked;
        }

        /// <summary>
        /// Flags a change when the selection differs from the last device reply, or when no valid
        /// reply is stored; a match clears the highlight.
        /// </summary>
        private void output0Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            int outputType;
            if (!int.TryParse(getParam(RT50_parsefield.PF_CHANNEL0_OUTPUT_TYPE), out outputType) || output0Type.SelectedIndex != outputType)
            {
                updateSettingsStatus(StatusType.CHANGES);
                channel0Set.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                channel0Set.BackColor = System.Drawing.Color.Empty;
                channel0Set.UseVisualStyleBackColor = true;
            }
        }

        private void forcedOutput0Val_TextChanged(object sender, EventArgs e)
        {
            // The box holds the device value formatted for display, so both are compared as
            // numbers.
            decimal shown, stored;
            if (!(decimal.TryParse(forcedOutput0Val.Text, out shown) &&
                  decimal.TryParse(getParam(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL0), NumberStyles.Number, CultureInfo.InvariantCulture, out stored) &&
                  shown == stored))
            {
                updateSettingsStatus(StatusType.CHANGES);
                channel0Set.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                channel0Set.BackColor = System.Drawing.Color.Empty;
                channel0Set.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// Same bracket as channel0Set_Click, for channel B.
        /// </summary>
        private void channel1Set_Click(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.SAVING);
            setChannelBBox();
            updateSettingsStatus(StatusType.SAVED);
            updateChannelBBox();

            channel1Set.BackColor = System.Drawing.Color.Empty;
            channel1Set.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// User clicks only, as for channel A.
        /// </summary>
        private void forcedOutput1_Click(object sender, EventArgs e)
        {
            updateSettingsStatus(StatusType.CHANGES);
            channel1Set.BackColor = System.Drawing.Color.Yellow;
        }

        /// <summary>
        /// Keeps the channel B value box enabled only while forcing is on.
        /// </summary>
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
                  decimal.TryParse(getParam(RT50_parsefield.PF_FORCED_OUTPUT_CHANNEL1), NumberStyles.Number, CultureInfo.InvariantCulture, out stored) &&
                  shown == stored))
            {
                updateSettingsStatus(StatusType.CHANGES);
                channel1Set.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                channel1Set.BackColor = System.Drawing.Color.Empty;
                channel1Set.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// Writes the status box directly instead of going through updateSettingsStatus, so
        /// deviceStatus keeps its previous value while "Paused" is shown.
        /// </summary>
        public void pause_polling()
        {
            global_polling_enabled = false;
            pollingTimer.Enabled = false;

            status.Text = "Paused";
            status.BackColor = System.Drawing.Color.Yellow;

            pausePollingToolStripMenuItem.Text = "Resume Polling";
        }
        /// <summary>
        /// Same direct write: the box shows OK while deviceStatus is unchanged.
        /// </summary>
        public void resume_polling()
        {
            global_polling_enabled = true;
            pollingTimer.Enabled = true;

            status.Text = "OK";
            status.BackColor = System.Drawing.Color.LightGreen;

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
        /// Hands the opener to the worker, so this handler returns while polling drains. The
        /// firmware form opens only when the worker calls ShowbootloadForm back on the UI thread.
        /// </summary>
        private void upgradeMainboardFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowbootloadForm));
        }
        /// <summary>
        /// Receives whether polling was on before the pause and passes that to the child form. If
        /// the port is closed it only shows a message, leaving polling paused and the controls
        /// unlocked.
        /// </summary>
        void ShowbootloadForm(bool polling_was_enabled)
        {
            if (serialPort.IsOpen)
            {
                RT50_bootload = new frmRT50_bootload(this, polling_was_enabled);
                FormList.Add(RT50_bootload);

                lockButtons();
                RT50_bootload.Show();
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
        /// Each opener records its form in FormList, locks this form's controls and shows the child
        /// without blocking. Unlike the firmware opener, it does not check that the port is open.
        /// </summary>
        void ShowCalibrationForm(bool polling_was_enabled)
        {
            RT50_calibration = new frmRT50_calibration(this, polling_was_enabled);
            FormList.Add(RT50_calibration);

            lockButtons();
            RT50_calibration.Show();
        }

        private void linearizerTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Pause the polling
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowlintableForm));
        }
        /// <summary>
        /// The linearizer form is kept in RT50_lintable, where StringParser delivers each "$gotLT"
        /// row.
        /// </summary>
        void ShowlintableForm(bool polling_was_enabled)
        {
            RT50_lintable = new frmRT50_lintable(this, polling_was_enabled);
            FormList.Add(RT50_lintable);

            lockButtons();
            RT50_lintable.Show();
        }
        private void bluetoothSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowbluetoothSettingsForm));

        }
        /// <summary>
        /// Same opener pattern, for the Bluetooth settings form.
        /// </summary>
        void ShowbluetoothSettingsForm(bool polling_was_enabled)
        {
            RT50_btsettings = new frmRT50_btsettings(this, polling_was_enabled);
            FormList.Add(RT50_btsettings);

            lockButtons();
            RT50_btsettings.Show();
        }

        private void timeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowTimeForm));
        }
        /// <summary>
        /// Same opener pattern, for the time form.
        /// </summary>
        void ShowTimeForm(bool polling_was_enabled)
        {
            RT50_time_menu = new frmRT50_time_menu(this, polling_was_enabled);
            FormList.Add(RT50_time_menu);

            lockButtons();
            RT50_time_menu.Show();
        }
        private void limitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pause_polling_and_wait.RunWorkerAsync(new BooleanDelegate(ShowLimitsForm));
        }
        /// <summary>
        /// Same opener pattern, for the limits form.
        /// </summary>
        void ShowLimitsForm(bool polling_was_enabled)
        {
            RT50_limits = new frmRT50_limits(this, polling_was_enabled);
            FormList.Add(RT50_limits);

            lockButtons();
            RT50_limits.Show();
        }
        /// <summary>
        /// Runs on a pool thread. It reads the polling flag before pausing, asks the UI thread to
        /// pause, then checks polling_ongoing every millisecond. A poll in progress notices the
        /// cleared flag at its next field and ends. Finally it calls the given opener on the UI
        /// thread with the earlier polling state.
        /// </summary>
        private void pause_polling_and_wait_DoWork(object sender, DoWorkEventArgs e)
        {
            bool polling_is_on = global_polling_enabled;

            // Invoke waits for the UI thread. If a poll is running, the UI thread reaches this
            // call inside SendCommand's DoEvents loop.
            this.Invoke(new VoidDelegate(pause_polling));

            while (polling_ongoing == true)
            {
                System.Threading.Thread.Sleep(1);
            }
            
            if (e.Argument is BooleanDelegate)
            {
                this.Invoke(e.Argument as BooleanDelegate, polling_is_on);
            }
        }

        /// <summary>
        /// Clears the polling flag without stopping the timer or waiting. Ticks keep coming, but
        /// pollGetCommands then sends nothing and skips the display update. The factory form
        /// receives no polling state.
        /// </summary>
        private void factoryOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            global_polling_enabled = false;


            RT50_factoryTest = new frmRT50_factoryTest(this);
            FormList.Add(RT50_factoryTest);

            lockButtons();
            RT50_factoryTest.Show();
        }

        /// <summary>
        /// Unlike the rate unit handlers, this one does not set CHANGES itself. It sends the total
        /// volume base, relabels both totals and refreshes by polling. With unsaved changes it
        /// warns and highlights the system Set button; picking the unit already in effect clears
        /// that highlight.
        /// </summary>
        private void TotalUnits_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (TotalUnitsCB.SelectedIndex != ((int)current_total_volume_base))
            {
                if (deviceStatus != StatusType.CHANGES)
                {
                    current_total_volume_base = (volume_base)TotalUnitsCB.SelectedIndex;
                    lockButtons();
                    currentStatusLabel.Text = "Setting total volume-base units...";
                    if (sendSetCommand(RT50_parsefield.PF_VOLUMEBASE_TOTAL_UNITS, TotalUnitsCB.SelectedIndex))
                        currentStatusLabel.Text = "Set total volume-base units.";

                    TotalLabel.Text = VolumeUnitsString(current_total_volume_base);
                    GrandTotalLabel.Text = VolumeUnitsString(current_total_volume_base);
                    pollingTimer_Tick(this, null);//refresh
                    unlockButtons();
                }
                else
                {
                    MessageBox.Show("Updating the Flow Units while changes have been made will not convert the currently set values", "Updating Flow Units", MessageBoxButtons.OK);
                    updateSettingsStatus(StatusType.CHANGES);
                    systemSettingsSet.BackColor = System.Drawing.Color.Yellow;
                }


            }
            else
            {
                systemSettingsSet.BackColor = System.Drawing.Color.Empty;
                systemSettingsSet.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// Click handler of the max-flow Set button: locks the controls, sends the value and units,
        /// then holds the UI thread for 800 ms before unlocking.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            maxFlowSet.BackColor = System.Drawing.Color.Empty;
            lockButtons();
            updateMaxFlowBox();
            Thread.Sleep(800);
            unlockButtons();
        }

        /// <summary>
        /// Only highlights the max-flow Set button; nothing is sent until that button is clicked,
        /// and nothing is marked while unsaved changes exist.
        /// </summary>
        private void maxTimebaseCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (maxTimebaseCB.SelectedIndex != ((int)current_maxflow_time_base))
            {
                if (deviceStatus != StatusType.CHANGES)
                {
                    maxFlowSet.BackColor = System.Drawing.Color.Yellow;
                }
            }
        }

        /// <summary>
        /// Same rule for the max-flow volume base.
        /// </summary>
        private void maxVolumebaseCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (maxVolumebaseCB.SelectedIndex != ((int)current_maxflow_volume_base))
            {
                if (deviceStatus != StatusType.CHANGES)
                {
                    maxFlowSet.BackColor = System.Drawing.Color.Yellow;
                }
            }
        }

        /// <summary>
        /// Click handler of the Reset Grand Total button. It sends 1 to the reset field and reports
        /// only success, since a failure already writes its own Failed message inside
        /// sendSetCommand.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if(sendSetCommand(RT50_parsefield.PF_RESET_GRAND_TOTAL,1.0M))
                currentStatusLabel.Text = "Reset Grand Total";
        }

        /// <summary>
        /// Same as the grand total reset, for the running total.
        /// </summary>
        private void ResetTotal_Button_Click(object sender, EventArgs e)
        {
            if (sendSetCommand(RT50_parsefield.PF_RESET_TOTAL, 1.0M))
                currentStatusLabel.Text = "Reset Total";
        }

        /// <summary>
        /// Writes the selected filter sensitivity without reading it back.
        /// </summary>
        private void filterSetButton_Click(object sender, EventArgs e)
        {
            currentStatusLabel.Text = "Setting filter sensitivity...";
            if (sendSetCommand(RT50_parsefield.PF_FILTER_SENSITIVITY, digitalFilter.SelectedIndex))
                currentStatusLabel.Text = "Set filter sensitivity.";
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Controls created, laid out and wired by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox a2comBox;
        private System.Windows.Forms.Button offlineButton;
        private System.Windows.Forms.TextBox comStatus;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.ComboBox comList;
        private System.Windows.Forms.Label a2comSelect;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.ListView displayValuesView;
        private System.Windows.Forms.ColumnHeader item;
        private System.Windows.Forms.ColumnHeader value;
        private System.Windows.Forms.ColumnHeader Units;
        private System.Windows.Forms.GroupBox settingsGroupBox;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel currentStatusLabel;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripTextBox status;
        private System.Windows.Forms.ToolStripMenuItem advancedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugTerminalToolStripMenuItem;
        private System.Windows.Forms.TextBox maxFlowRate;
        private System.Windows.Forms.Label scalingtxt;
        private System.Windows.Forms.TextBox kFactorInput;
        private System.Windows.Forms.TextBox bluetoothName;
        private System.Windows.Forms.Label FW_Rev_txt;
        private System.Windows.Forms.Label productLbl;
        private System.Windows.Forms.Button systemSettingsSet;
        private System.Windows.Forms.ComboBox timeBase;
        private System.Windows.Forms.Label flowUnitsTxt;
        private System.Windows.Forms.Label timebaselbl;
        private System.Windows.Forms.TextBox fwRevision;
        private System.Windows.Forms.ComboBox flowUnits;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox digitalFilter;
        private System.Windows.Forms.Label outputscalingtxt;
        private System.Windows.Forms.ComboBox output0Type;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox channelAOutput;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox channelBOutput;
        private System.Windows.Forms.GroupBox forcedOutputAgb;
        private System.Windows.Forms.GroupBox forcedOutputBgb;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox output1Type;
        private System.Windows.Forms.Button channel0Set;
        private System.Windows.Forms.TextBox forcedOutput0Val;
        private System.Windows.Forms.CheckBox forcedOutput0;
        private System.Windows.Forms.Button channel1Set;
        private System.Windows.Forms.TextBox forcedOutput1Val;
        private System.Windows.Forms.CheckBox forcedOutput1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripMenuItem pausePollingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calibrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linearizerTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bluetoothSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upgradeMainboardFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem factoryOptionsToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label GrandTotalLabel;
        private System.Windows.Forms.TextBox TotalBox;
        private System.Windows.Forms.TextBox GrandTotalBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label TotalLabel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox TotalUnitsCB;
        private System.Windows.Forms.Button maxFlowSet;
        private System.Windows.Forms.ComboBox maxTimebaseCB;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox maxVolumebaseCB;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox FlowRateBox;
        private System.Windows.Forms.Label FlowRateLabel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button ResetGrandTotal_Button;
        private System.Windows.Forms.Button ResetTotal_Button;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox SNtextBox;
        private System.Windows.Forms.ToolStripTextBox updateAvailable;
        private System.Windows.Forms.ToolStripMenuItem timeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem limitsToolStripMenuItem;

        /// <summary>
        /// Disposes the designer's component container, which holds pollingTimer; the serial port
        /// is not part of it.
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
        /// Builds the controls, wires the event handlers and sets the 1000 ms polling interval. The
        /// list view's three rows (flow rate, k-factor, frequency) are the Items[0..2] that polling
        /// writes by index. The position of each unit, filter and output-type item is the numeric
        /// value exchanged with the device, since the code reads and sends SelectedIndex directly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "Flow Rate",
            "--",
            "--"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "K-Factor",
            "--",
            "--"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "Frequency",
            "--",
            "--"}, -1);
            this.a2comBox = new System.Windows.Forms.GroupBox();
            this.offlineButton = new System.Windows.Forms.Button();
            this.comStatus = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.refreshButton = new System.Windows.Forms.Button();
            this.comList = new System.Windows.Forms.ComboBox();
            this.a2comSelect = new System.Windows.Forms.Label();
            this.openButton = new System.Windows.Forms.Button();
            this.displayValuesView = new System.Windows.Forms.ListView();
            this.item = new System.Windows.Forms.ColumnHeader();
            this.value = new System.Windows.Forms.ColumnHeader();
            this.Units = new System.Windows.Forms.ColumnHeader();
            this.settingsGroupBox = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.SNtextBox = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.kFactorInput = new System.Windows.Forms.TextBox();
            this.systemSettingsSet = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.digitalFilter = new System.Windows.Forms.ComboBox();
            this.bluetoothName = new System.Windows.Forms.TextBox();
            this.FW_Rev_txt = new System.Windows.Forms.Label();
            this.productLbl = new System.Windows.Forms.Label();
            this.fwRevision = new System.Windows.Forms.TextBox();
            this.timeBase = new System.Windows.Forms.ComboBox();
            this.flowUnitsTxt = new System.Windows.Forms.Label();
            this.timebaselbl = new System.Windows.Forms.Label();
            this.flowUnits = new System.Windows.Forms.ComboBox();
            this.maxFlowRate = new System.Windows.Forms.TextBox();
            this.scalingtxt = new System.Windows.Forms.Label();
            this.pollingTimer = new System.Windows.Forms.Timer(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.currentStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.status = new System.Windows.Forms.ToolStripTextBox();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linearizerTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bluetoothSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.limitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugTerminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pausePollingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeMainboardFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.factoryOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateAvailable = new System.Windows.Forms.ToolStripTextBox();
            this.outputscalingtxt = new System.Windows.Forms.Label();
            this.output0Type = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.channelAOutput = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.channelBOutput = new System.Windows.Forms.TextBox();
            this.forcedOutputAgb = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.channel0Set = new System.Windows.Forms.Button();
            this.forcedOutput0Val = new System.Windows.Forms.TextBox();
            this.forcedOutput0 = new System.Windows.Forms.CheckBox();
            this.forcedOutputBgb = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.channel1Set = new System.Windows.Forms.Button();
            this.forcedOutput1Val = new System.Windows.Forms.TextBox();
            this.forcedOutput1 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.output1Type = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ResetGrandTotal_Button = new System.Windows.Forms.Button();
            this.ResetTotal_Button = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.TotalUnitsCB = new System.Windows.Forms.ComboBox();
            this.GrandTotalLabel = new System.Windows.Forms.Label();
            this.TotalBox = new System.Windows.Forms.TextBox();
            this.GrandTotalBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TotalLabel = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.maxVolumebaseCB = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.maxFlowSet = new System.Windows.Forms.Button();
            this.maxTimebaseCB = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.FlowRateBox = new System.Windows.Forms.TextBox();
            this.FlowRateLabel = new System.Windows.Forms.Label();
            this.a2comBox.SuspendLayout();
            this.settingsGroupBox.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.forcedOutputAgb.SuspendLayout();
            this.forcedOutputBgb.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // a2comBox
            // 
            this.a2comBox.Controls.Add(this.offlineButton);
            this.a2comBox.Controls.Add(this.comStatus);
            this.a2comBox.Controls.Add(this.closeButton);
            this.a2comBox.Controls.Add(this.refreshButton);
            this.a2comBox.Controls.Add(this.comList);
            this.a2comBox.Controls.Add(this.a2comSelect);
            this.a2comBox.Controls.Add(this.openButton);
            this.a2comBox.Location = new System.Drawing.Point(12, 27);
            this.a2comBox.Name = "a2comBox";
            this.a2comBox.Size = new System.Drawing.Size(233, 97);
            this.a2comBox.TabIndex = 2;
            this.a2comBox.TabStop = false;
            this.a2comBox.Text = "Connection";
            // 
            // offlineButton
            // 
            this.offlineButton.Location = new System.Drawing.Point(156, 66);
            this.offlineButton.Name = "offlineButton";
            this.offlineButton.Size = new System.Drawing.Size(67, 23);
            this.offlineButton.TabIndex = 6;
            this.offlineButton.Text = "Offline";
            this.offlineButton.UseVisualStyleBackColor = true;
            this.offlineButton.Click += new System.EventHandler(this.offlineButton_Click);
            // 
            // comStatus
            // 
            this.comStatus.Location = new System.Drawing.Point(13, 37);
            this.comStatus.Name = "comStatus";
            this.comStatus.ReadOnly = true;
            this.comStatus.Size = new System.Drawing.Size(209, 20);
            this.comStatus.TabIndex = 5;
            this.comStatus.TabStop = false;
            this.comStatus.Text = "No COM Port Open";
            this.comStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // closeButton
            // 
            this.closeButton.Enabled = false;
            this.closeButton.Location = new System.Drawing.Point(84, 66);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(67, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(170, 11);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(52, 23);
            this.refreshButton.TabIndex = 1;
            this.refreshButton.TabStop = false;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // comList
            // 
            this.comList.FormattingEnabled = true;
            this.comList.Location = new System.Drawing.Point(72, 12);
            this.comList.Name = "comList";
            this.comList.Size = new System.Drawing.Size(92, 21);
            this.comList.TabIndex = 0;
            this.comList.TabStop = false;
            // 
            // a2comSelect
            // 
            this.a2comSelect.AutoSize = true;
            this.a2comSelect.Location = new System.Drawing.Point(10, 16);
            this.a2comSelect.Name = "a2comSelect";
            this.a2comSelect.Size = new System.Drawing.Size(56, 13);
            this.a2comSelect.TabIndex = 1;
            this.a2comSelect.Text = "COM Port:";
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(11, 66);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(67, 23);
            this.openButton.TabIndex = 2;
            this.openButton.Text = "Open";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // displayValuesView
            // 
            this.displayValuesView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.item,
            this.value,
            this.Units});
            this.displayValuesView.GridLines = true;
            this.displayValuesView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.displayValuesView.HideSelection = false;
            this.displayValuesView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.displayValuesView.Location = new System.Drawing.Point(611, 263);
            this.displayValuesView.Name = "displayValuesView";
            this.displayValuesView.Size = new System.Drawing.Size(233, 96);
            this.displayValuesView.TabIndex = 31;
            this.displayValuesView.TabStop = false;
            this.displayValuesView.UseCompatibleStateImageBehavior = false;
            this.displayValuesView.View = System.Windows.Forms.View.Details;
            // 
            // item
            // 
            this.item.Text = "Item";
            this.item.Width = 70;
            // 
            // value
            // 
            this.value.Text = "Value";
            this.value.Width = 80;
            // 
            // Units
            // 
            this.Units.Text = "Units";
            this.Units.Width = 70;
            // 
            // settingsGroupBox
            // 
            this.settingsGroupBox.Controls.Add(this.label10);
            this.settingsGroupBox.Controls.Add(this.SNtextBox);
            this.settingsGroupBox.Controls.Add(this.groupBox4);
            this.settingsGroupBox.Controls.Add(this.label1);
            this.settingsGroupBox.Controls.Add(this.digitalFilter);
            this.settingsGroupBox.Controls.Add(this.bluetoothName);
            this.settingsGroupBox.Controls.Add(this.FW_Rev_txt);
            this.settingsGroupBox.Controls.Add(this.productLbl);
            this.settingsGroupBox.Controls.Add(this.fwRevision);
            this.settingsGroupBox.Location = new System.Drawing.Point(290, 27);
            this.settingsGroupBox.Name = "settingsGroupBox";
            this.settingsGroupBox.Size = new System.Drawing.Size(228, 215);
            this.settingsGroupBox.TabIndex = 41;
            this.settingsGroupBox.TabStop = false;
            this.settingsGroupBox.Text = "System";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 13);
            this.label10.TabIndex = 84;
            this.label10.Text = "Serial Number";
            // 
            // SNtextBox
            // 
            this.SNtextBox.BackColor = System.Drawing.SystemColors.Control;
            this.SNtextBox.Location = new System.Drawing.Point(122, 19);
            this.SNtextBox.Name = "SNtextBox";
            this.SNtextBox.ReadOnly = true;
            this.SNtextBox.Size = new System.Drawing.Size(100, 20);
            this.SNtextBox.TabIndex = 85;
            this.SNtextBox.Text = "--";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.kFactorInput);
            this.groupBox4.Controls.Add(this.systemSettingsSet);
            this.groupBox4.Location = new System.Drawing.Point(9, 124);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(213, 67);
            this.groupBox4.TabIndex = 83;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "K-Factor (PPG)";
            // 
            // kFactorInput
            // 
            this.kFactorInput.BackColor = System.Drawing.SystemColors.Window;
            this.kFactorInput.Location = new System.Drawing.Point(6, 27);
            this.kFactorInput.Name = "kFactorInput";
            this.kFactorInput.Size = new System.Drawing.Size(136, 20);
            this.kFactorInput.TabIndex = 63;
            this.kFactorInput.Text = "--";
            this.kFactorInput.TextChanged += new System.EventHandler(this.kFactor_TextChanged);
            // 
            // systemSettingsSet
            // 
            this.systemSettingsSet.Location = new System.Drawing.Point(148, 25);
            this.systemSettingsSet.Name = "systemSettingsSet";
            this.systemSettingsSet.Size = new System.Drawing.Size(40, 23);
            this.systemSettingsSet.TabIndex = 60;
            this.systemSettingsSet.Text = "Set";
            this.systemSettingsSet.UseVisualStyleBackColor = true;
            this.systemSettingsSet.Click += new System.EventHandler(this.systemSettingsSet_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 66;
            this.label1.Text = "Digital Filter Sensitivity";
            // 
            // digitalFilter
            // 
            this.digitalFilter.FormattingEnabled = true;
            this.digitalFilter.Items.AddRange(new object[] {
            "Off",
            "Low",
            "Medium",
            "High"});
            this.digitalFilter.Location = new System.Drawing.Point(122, 97);
            this.digitalFilter.Name = "digitalFilter";
            this.digitalFilter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.digitalFilter.Size = new System.Drawing.Size(100, 21);
            this.digitalFilter.TabIndex = 67;
            this.digitalFilter.Text = "--";
            this.digitalFilter.SelectedIndexChanged += new System.EventHandler(this.digitalFilter_SelectedIndexChanged);
            // 
            // bluetoothName
            // 
            this.bluetoothName.BackColor = System.Drawing.SystemColors.Control;
            this.bluetoothName.Location = new System.Drawing.Point(122, 71);
            this.bluetoothName.Name = "bluetoothName";
            this.bluetoothName.ReadOnly = true;
            this.bluetoothName.Size = new System.Drawing.Size(100, 20);
            this.bluetoothName.TabIndex = 62;
            this.bluetoothName.Text = "--";
            this.bluetoothName.TextChanged += new System.EventHandler(this.bluetoothName_TextChanged);
            // 
            // FW_Rev_txt
            // 
            this.FW_Rev_txt.AutoSize = true;
            this.FW_Rev_txt.Location = new System.Drawing.Point(6, 49);
            this.FW_Rev_txt.Name = "FW_Rev_txt";
            this.FW_Rev_txt.Size = new System.Drawing.Size(93, 13);
            this.FW_Rev_txt.TabIndex = 54;
            this.FW_Rev_txt.Text = "Firmware Revision";
            // 
            // productLbl
            // 
            this.productLbl.AutoSize = true;
            this.productLbl.Location = new System.Drawing.Point(6, 74);
            this.productLbl.Name = "productLbl";
            this.productLbl.Size = new System.Drawing.Size(83, 13);
            this.productLbl.TabIndex = 61;
            this.productLbl.Text = "Bluetooth Name";
            // 
            // fwRevision
            // 
            this.fwRevision.BackColor = System.Drawing.SystemColors.Control;
            this.fwRevision.Location = new System.Drawing.Point(122, 45);
            this.fwRevision.Name = "fwRevision";
            this.fwRevision.ReadOnly = true;
            this.fwRevision.Size = new System.Drawing.Size(100, 20);
            this.fwRevision.TabIndex = 56;
            this.fwRevision.Text = "--";
            // 
            // timeBase
            // 
            this.timeBase.FormattingEnabled = true;
            this.timeBase.Items.AddRange(new object[] {
            "Seconds",
            "Minutes",
            "Hours",
            "Days"});
            this.timeBase.Location = new System.Drawing.Point(97, 83);
            this.timeBase.Name = "timeBase";
            this.timeBase.Size = new System.Drawing.Size(100, 21);
            this.timeBase.TabIndex = 59;
            this.timeBase.Text = "--";
            this.timeBase.SelectedIndexChanged += new System.EventHandler(this.timeBase_SelectedIndexChanged);
            // 
            // flowUnitsTxt
            // 
            this.flowUnitsTxt.AutoSize = true;
            this.flowUnitsTxt.Location = new System.Drawing.Point(35, 59);
            this.flowUnitsTxt.Name = "flowUnitsTxt";
            this.flowUnitsTxt.Size = new System.Drawing.Size(56, 13);
            this.flowUnitsTxt.TabIndex = 55;
            this.flowUnitsTxt.Text = "Flow Units";
            // 
            // timebaselbl
            // 
            this.timebaselbl.AutoSize = true;
            this.timebaselbl.Location = new System.Drawing.Point(7, 86);
            this.timebaselbl.Name = "timebaselbl";
            this.timebaselbl.Size = new System.Drawing.Size(84, 13);
            this.timebaselbl.TabIndex = 58;
            this.timebaselbl.Text = "Time Base Units";
            // 
            // flowUnits
            // 
            this.flowUnits.FormattingEnabled = true;
            this.flowUnits.Items.AddRange(new object[] {
            "Pulses",
            "Ounces",
            "Gallons",
            "Barrels",
            "Cubic Centimeters",
            "Cubic Meters",
            "Mililiters",
            "Liters"});
            this.flowUnits.Location = new System.Drawing.Point(97, 56);
            this.flowUnits.Name = "flowUnits";
            this.flowUnits.Size = new System.Drawing.Size(100, 21);
            this.flowUnits.TabIndex = 57;
            this.flowUnits.Text = "Gallons";
            this.flowUnits.SelectedIndexChanged += new System.EventHandler(this.flowUnits_SelectedIndexChanged);
            // 
            // maxFlowRate
            // 
            this.maxFlowRate.BackColor = System.Drawing.SystemColors.Window;
            this.maxFlowRate.Location = new System.Drawing.Point(121, 18);
            this.maxFlowRate.Name = "maxFlowRate";
            this.maxFlowRate.Size = new System.Drawing.Size(109, 20);
            this.maxFlowRate.TabIndex = 65;
            this.maxFlowRate.Text = "--";
            this.maxFlowRate.TextChanged += new System.EventHandler(this.maxFlowRate_TextChanged);
            // 
            // scalingtxt
            // 
            this.scalingtxt.AutoSize = true;
            this.scalingtxt.Location = new System.Drawing.Point(7, 21);
            this.scalingtxt.Name = "scalingtxt";
            this.scalingtxt.Size = new System.Drawing.Size(82, 13);
            this.scalingtxt.TabIndex = 64;
            this.scalingtxt.Text = "Max Flow Value";
            // 
            // pollingTimer
            // 
            this.pollingTimer.Interval = 1000;
            this.pollingTimer.Tick += new System.EventHandler(this.pollingTimer_Tick);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.currentStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 639);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(532, 22);
            this.statusStrip.TabIndex = 42;
            this.statusStrip.Text = "statusStrip1";
            // 
            // currentStatusLabel
            // 
            this.currentStatusLabel.Name = "currentStatusLabel";
            this.currentStatusLabel.Size = new System.Drawing.Size(0, 17);
            this.currentStatusLabel.TextChanged += new System.EventHandler(this.currentStatusLabel_TextChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status,
            this.setupToolStripMenuItem,
            this.advancedToolStripMenuItem,
            this.updateAvailable});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(532, 24);
            this.menuStrip1.TabIndex = 43;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // status
            // 
            this.status.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.status.AutoSize = false;
            this.status.BackColor = System.Drawing.SystemColors.Window;
            this.status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.Size = new System.Drawing.Size(80, 20);
            this.status.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // setupToolStripMenuItem
            // 
            this.setupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calibrationToolStripMenuItem,
            this.linearizerTableToolStripMenuItem,
            this.bluetoothSettingsToolStripMenuItem,
            this.timeToolStripMenuItem,
            this.limitsToolStripMenuItem});
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.setupToolStripMenuItem.Text = "Setup";
            // 
            // calibrationToolStripMenuItem
            // 
            this.calibrationToolStripMenuItem.Name = "calibrationToolStripMenuItem";
            this.calibrationToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.calibrationToolStripMenuItem.Text = "Calibration";
            this.calibrationToolStripMenuItem.Click += new System.EventHandler(this.calibrationToolStripMenuItem_Click);
            // 
            // linearizerTableToolStripMenuItem
            // 
            this.linearizerTableToolStripMenuItem.Name = "linearizerTableToolStripMenuItem";
            this.linearizerTableToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.linearizerTableToolStripMenuItem.Text = "Linearizer Table";
            this.linearizerTableToolStripMenuItem.Click += new System.EventHandler(this.linearizerTableToolStripMenuItem_Click);
            // 
            // bluetoothSettingsToolStripMenuItem
            // 
            this.bluetoothSettingsToolStripMenuItem.Name = "bluetoothSettingsToolStripMenuItem";
            this.bluetoothSettingsToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.bluetoothSettingsToolStripMenuItem.Text = "Bluetooth Settings";
            this.bluetoothSettingsToolStripMenuItem.Click += new System.EventHandler(this.bluetoothSettingsToolStripMenuItem_Click);
            // 
            // timeToolStripMenuItem
            // 
            this.timeToolStripMenuItem.Name = "timeToolStripMenuItem";
            this.timeToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.timeToolStripMenuItem.Text = "Time";
            this.timeToolStripMenuItem.Click += new System.EventHandler(this.timeToolStripMenuItem_Click);
            // 
            // limitsToolStripMenuItem
            // 
            this.limitsToolStripMenuItem.Name = "limitsToolStripMenuItem";
            this.limitsToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.limitsToolStripMenuItem.Text = "Limits";
            this.limitsToolStripMenuItem.Click += new System.EventHandler(this.limitsToolStripMenuItem_Click);
            // 
            // advancedToolStripMenuItem
            // 
            this.advancedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugTerminalToolStripMenuItem,
            this.pausePollingToolStripMenuItem,
            this.upgradeMainboardFirmwareToolStripMenuItem,
            this.factoryOptionsToolStripMenuItem});
            this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
            this.advancedToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.advancedToolStripMenuItem.Text = "Advanced";
            // 
            // debugTerminalToolStripMenuItem
            // 
            this.debugTerminalToolStripMenuItem.Name = "debugTerminalToolStripMenuItem";
            this.debugTerminalToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.debugTerminalToolStripMenuItem.Text = "Debug Terminal";
            this.debugTerminalToolStripMenuItem.Click += new System.EventHandler(this.debugTerminalToolStripMenuItem_Click);
            // 
            // pausePollingToolStripMenuItem
            // 
            this.pausePollingToolStripMenuItem.Name = "pausePollingToolStripMenuItem";
            this.pausePollingToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.pausePollingToolStripMenuItem.Text = "Pause Polling";
            this.pausePollingToolStripMenuItem.Click += new System.EventHandler(this.pausePollingToolStripMenuItem_Click);
            // 
            // upgradeMainboardFirmwareToolStripMenuItem
            // 
            this.upgradeMainboardFirmwareToolStripMenuItem.Name = "upgradeMainboardFirmwareToolStripMenuItem";
            this.upgradeMainboardFirmwareToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.upgradeMainboardFirmwareToolStripMenuItem.Text = "Upgrade Mainboard Firmware";
            this.upgradeMainboardFirmwareToolStripMenuItem.Click += new System.EventHandler(this.upgradeMainboardFirmwareToolStripMenuItem_Click);
            // 
            // factoryOptionsToolStripMenuItem
            // 
            this.factoryOptionsToolStripMenuItem.Name = "factoryOptionsToolStripMenuItem";
            this.factoryOptionsToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.factoryOptionsToolStripMenuItem.Text = "Factory Options";
            this.factoryOptionsToolStripMenuItem.Visible = false;
            this.factoryOptionsToolStripMenuItem.Click += new System.EventHandler(this.factoryOptionsToolStripMenuItem_Click);
            // 
            // updateAvailable
            // 
            this.updateAvailable.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.updateAvailable.BackColor = System.Drawing.Color.LimeGreen;
            this.updateAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateAvailable.Name = "updateAvailable";
            this.updateAvailable.ReadOnly = true;
            this.updateAvailable.Size = new System.Drawing.Size(160, 20);
            this.updateAvailable.Text = "Firmware Update Available";
            this.updateAvailable.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.updateAvailable.Visible = false;
            // 
            // outputscalingtxt
            // 
            this.outputscalingtxt.AutoSize = true;
            this.outputscalingtxt.Location = new System.Drawing.Point(7, 24);
            this.outputscalingtxt.Name = "outputscalingtxt";
            this.outputscalingtxt.Size = new System.Drawing.Size(66, 13);
            this.outputscalingtxt.TabIndex = 68;
            this.outputscalingtxt.Text = "Output Type";
            // 
            // output0Type
            // 
            this.output0Type.FormattingEnabled = true;
            this.output0Type.Items.AddRange(new object[] {
            "0-5V",
            "1-5V"});
            this.output0Type.Location = new System.Drawing.Point(123, 21);
            this.output0Type.Name = "output0Type";
            this.output0Type.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.output0Type.Size = new System.Drawing.Size(100, 21);
            this.output0Type.TabIndex = 69;
            this.output0Type.Text = "--";
            this.output0Type.SelectedIndexChanged += new System.EventHandler(this.output0Type_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 18);
            this.label2.TabIndex = 70;
            this.label2.Text = "Vout Channel";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(20, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 18);
            this.label4.TabIndex = 73;
            this.label4.Text = "Iout Channel";
            // 
            // channelAOutput
            // 
            this.channelAOutput.Font = new System.Drawing.Font("OCR A Extended", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.channelAOutput.Location = new System.Drawing.Point(118, 34);
            this.channelAOutput.Name = "channelAOutput";
            this.channelAOutput.ReadOnly = true;
            this.channelAOutput.Size = new System.Drawing.Size(100, 29);
            this.channelAOutput.TabIndex = 74;
            this.channelAOutput.Text = "0.0";
            this.channelAOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(224, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 17);
            this.label3.TabIndex = 75;
            this.label3.Text = "V";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(224, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 17);
            this.label5.TabIndex = 77;
            this.label5.Text = "mA";
            // 
            // channelBOutput
            // 
            this.channelBOutput.Font = new System.Drawing.Font("OCR A Extended", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.channelBOutput.Location = new System.Drawing.Point(118, 71);
            this.channelBOutput.Name = "channelBOutput";
            this.channelBOutput.ReadOnly = true;
            this.channelBOutput.Size = new System.Drawing.Size(100, 29);
            this.channelBOutput.TabIndex = 76;
            this.channelBOutput.Text = "0.0";
            this.channelBOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // forcedOutputAgb
            // 
            this.forcedOutputAgb.Controls.Add(this.label8);
            this.forcedOutputAgb.Controls.Add(this.channel0Set);
            this.forcedOutputAgb.Controls.Add(this.forcedOutput0Val);
            this.forcedOutputAgb.Controls.Add(this.forcedOutput0);
            this.forcedOutputAgb.Controls.Add(this.outputscalingtxt);
            this.forcedOutputAgb.Controls.Add(this.output0Type);
            this.forcedOutputAgb.Location = new System.Drawing.Point(261, 29);
            this.forcedOutputAgb.Name = "forcedOutputAgb";
            this.forcedOutputAgb.Size = new System.Drawing.Size(233, 105);
            this.forcedOutputAgb.TabIndex = 78;
            this.forcedOutputAgb.TabStop = false;
            this.forcedOutputAgb.Text = "Vout Channel Settings";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(209, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 13);
            this.label8.TabIndex = 75;
            this.label8.Text = "V";
            // 
            // channel0Set
            // 
            this.channel0Set.Location = new System.Drawing.Point(10, 76);
            this.channel0Set.Name = "channel0Set";
            this.channel0Set.Size = new System.Drawing.Size(213, 23);
            this.channel0Set.TabIndex = 68;
            this.channel0Set.Text = "Set";
            this.channel0Set.UseVisualStyleBackColor = true;
            this.channel0Set.Click += new System.EventHandler(this.channel0Set_Click);
            // 
            // forcedOutput0Val
            // 
            this.forcedOutput0Val.Enabled = false;
            this.forcedOutput0Val.Location = new System.Drawing.Point(123, 49);
            this.forcedOutput0Val.Name = "forcedOutput0Val";
            this.forcedOutput0Val.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.forcedOutput0Val.Size = new System.Drawing.Size(80, 20);
            this.forcedOutput0Val.TabIndex = 71;
            this.forcedOutput0Val.TextChanged += new System.EventHandler(this.forcedOutput0Val_TextChanged);
            // 
            // forcedOutput0
            // 
            this.forcedOutput0.AutoSize = true;
            this.forcedOutput0.Location = new System.Drawing.Point(6, 51);
            this.forcedOutput0.Name = "forcedOutput0";
            this.forcedOutput0.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.forcedOutput0.Size = new System.Drawing.Size(94, 17);
            this.forcedOutput0.TabIndex = 70;
            this.forcedOutput0.Text = "Forced Output";
            this.forcedOutput0.UseVisualStyleBackColor = true;
            this.forcedOutput0.CheckedChanged += new System.EventHandler(this.forcedOutput0_CheckedChanged);
            this.forcedOutput0.Click += new System.EventHandler(this.forcedOutput0_Click);
            // 
            // forcedOutputBgb
            // 
            this.forcedOutputBgb.Controls.Add(this.label7);
            this.forcedOutputBgb.Controls.Add(this.channel1Set);
            this.forcedOutputBgb.Controls.Add(this.forcedOutput1Val);
            this.forcedOutputBgb.Controls.Add(this.forcedOutput1);
            this.forcedOutputBgb.Controls.Add(this.label6);
            this.forcedOutputBgb.Controls.Add(this.output1Type);
            this.forcedOutputBgb.Location = new System.Drawing.Point(261, 140);
            this.forcedOutputBgb.Name = "forcedOutputBgb";
            this.forcedOutputBgb.Size = new System.Drawing.Size(233, 105);
            this.forcedOutputBgb.TabIndex = 79;
            this.forcedOutputBgb.TabStop = false;
            this.forcedOutputBgb.Text = "Iout Channel Settings";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(206, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(22, 13);
            this.label7.TabIndex = 74;
            this.label7.Text = "mA";
            // 
            // channel1Set
            // 
            this.channel1Set.Location = new System.Drawing.Point(10, 76);
            this.channel1Set.Name = "channel1Set";
            this.channel1Set.Size = new System.Drawing.Size(213, 23);
            this.channel1Set.TabIndex = 72;
            this.channel1Set.Text = "Set";
            this.channel1Set.UseVisualStyleBackColor = true;
            this.channel1Set.Click += new System.EventHandler(this.channel1Set_Click);
            // 
            // forcedOutput1Val
            // 
            this.forcedOutput1Val.Enabled = false;
            this.forcedOutput1Val.Location = new System.Drawing.Point(122, 49);
            this.forcedOutput1Val.Name = "forcedOutput1Val";
            this.forcedOutput1Val.Size = new System.Drawing.Size(78, 20);
            this.forcedOutput1Val.TabIndex = 73;
            this.forcedOutput1Val.TextChanged += new System.EventHandler(this.forcedOutput1Val_TextChanged);
            // 
            // forcedOutput1
            // 
            this.forcedOutput1.AutoSize = true;
            this.forcedOutput1.Location = new System.Drawing.Point(5, 51);
            this.forcedOutput1.Name = "forcedOutput1";
            this.forcedOutput1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.forcedOutput1.Size = new System.Drawing.Size(94, 17);
            this.forcedOutput1.TabIndex = 72;
            this.forcedOutput1.Text = "Forced Output";
            this.forcedOutput1.UseVisualStyleBackColor = true;
            this.forcedOutput1.CheckedChanged += new System.EventHandler(this.forcedOutput1_CheckedChanged);
            this.forcedOutput1.Click += new System.EventHandler(this.forcedOutput1_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 68;
            this.label6.Text = "Output Type";
            // 
            // output1Type
            // 
            this.output1Type.FormattingEnabled = true;
            this.output1Type.Items.AddRange(new object[] {
            "4-20mA"});
            this.output1Type.Location = new System.Drawing.Point(123, 21);
            this.output1Type.Name = "output1Type";
            this.output1Type.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.output1Type.Size = new System.Drawing.Size(100, 21);
            this.output1Type.TabIndex = 69;
            this.output1Type.Text = "4-20mA";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ResetGrandTotal_Button);
            this.groupBox1.Controls.Add(this.ResetTotal_Button);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.TotalUnitsCB);
            this.groupBox1.Controls.Add(this.GrandTotalLabel);
            this.groupBox1.Controls.Add(this.TotalBox);
            this.groupBox1.Controls.Add(this.GrandTotalBox);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.TotalLabel);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Location = new System.Drawing.Point(12, 509);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(506, 123);
            this.groupBox1.TabIndex = 80;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Totalization";
            // 
            // ResetGrandTotal_Button
            // 
            this.ResetGrandTotal_Button.Location = new System.Drawing.Point(355, 58);
            this.ResetGrandTotal_Button.Name = "ResetGrandTotal_Button";
            this.ResetGrandTotal_Button.Size = new System.Drawing.Size(138, 23);
            this.ResetGrandTotal_Button.TabIndex = 84;
            this.ResetGrandTotal_Button.Text = "Reset Grand Total";
            this.ResetGrandTotal_Button.UseVisualStyleBackColor = true;
            this.ResetGrandTotal_Button.Click += new System.EventHandler(this.button2_Click);
            // 
            // ResetTotal_Button
            // 
            this.ResetTotal_Button.Location = new System.Drawing.Point(355, 24);
            this.ResetTotal_Button.Name = "ResetTotal_Button";
            this.ResetTotal_Button.Size = new System.Drawing.Size(138, 23);
            this.ResetTotal_Button.TabIndex = 83;
            this.ResetTotal_Button.Text = "Reset Total";
            this.ResetTotal_Button.UseVisualStyleBackColor = true;
            this.ResetTotal_Button.Click += new System.EventHandler(this.ResetTotal_Button_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(46, 90);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 18);
            this.label9.TabIndex = 87;
            this.label9.Text = "Units";
            // 
            // TotalUnitsCB
            // 
            this.TotalUnitsCB.FormattingEnabled = true;
            this.TotalUnitsCB.Items.AddRange(new object[] {
            "Pulses",
            "Ounces",
            "Gallons",
            "Barrels",
            "Cubic Centimeters",
            "Cubic Meters",
            "Mililiters",
            "Liters"});
            this.TotalUnitsCB.Location = new System.Drawing.Point(94, 91);
            this.TotalUnitsCB.Name = "TotalUnitsCB";
            this.TotalUnitsCB.Size = new System.Drawing.Size(100, 21);
            this.TotalUnitsCB.TabIndex = 82;
            this.TotalUnitsCB.Text = "Gallons";
            this.TotalUnitsCB.SelectedIndexChanged += new System.EventHandler(this.TotalUnits_SelectedIndexChanged);
            // 
            // GrandTotalLabel
            // 
            this.GrandTotalLabel.AutoSize = true;
            this.GrandTotalLabel.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrandTotalLabel.Location = new System.Drawing.Point(317, 64);
            this.GrandTotalLabel.Name = "GrandTotalLabel";
            this.GrandTotalLabel.Size = new System.Drawing.Size(35, 17);
            this.GrandTotalLabel.TabIndex = 86;
            this.GrandTotalLabel.Text = "Gal";
            // 
            // TotalBox
            // 
            this.TotalBox.Font = new System.Drawing.Font("OCR A Extended", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TotalBox.Location = new System.Drawing.Point(94, 19);
            this.TotalBox.Name = "TotalBox";
            this.TotalBox.ReadOnly = true;
            this.TotalBox.Size = new System.Drawing.Size(217, 29);
            this.TotalBox.TabIndex = 83;
            this.TotalBox.Text = "0.0";
            this.TotalBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GrandTotalBox
            // 
            this.GrandTotalBox.Font = new System.Drawing.Font("OCR A Extended", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrandTotalBox.Location = new System.Drawing.Point(94, 56);
            this.GrandTotalBox.Name = "GrandTotalBox";
            this.GrandTotalBox.ReadOnly = true;
            this.GrandTotalBox.Size = new System.Drawing.Size(217, 29);
            this.GrandTotalBox.TabIndex = 85;
            this.GrandTotalBox.Text = "0.0";
            this.GrandTotalBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(49, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 18);
            this.label12.TabIndex = 81;
            this.label12.Text = "Total";
            // 
            // TotalLabel
            // 
            this.TotalLabel.AutoSize = true;
            this.TotalLabel.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TotalLabel.Location = new System.Drawing.Point(317, 27);
            this.TotalLabel.Name = "TotalLabel";
            this.TotalLabel.Size = new System.Drawing.Size(35, 17);
            this.TotalLabel.TabIndex = 84;
            this.TotalLabel.Text = "Gal";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(7, 63);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 18);
            this.label11.TabIndex = 82;
            this.label11.Text = "Grand Total";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.channelAOutput);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.forcedOutputBgb);
            this.groupBox2.Controls.Add(this.forcedOutputAgb);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.channelBOutput);
            this.groupBox2.Location = new System.Drawing.Point(12, 248);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(506, 255);
            this.groupBox2.TabIndex = 81;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Output";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.maxVolumebaseCB);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.maxFlowSet);
            this.groupBox3.Controls.Add(this.scalingtxt);
            this.groupBox3.Controls.Add(this.maxFlowRate);
            this.groupBox3.Controls.Add(this.maxTimebaseCB);
            this.groupBox3.Location = new System.Drawing.Point(8, 110);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(240, 135);
            this.groupBox3.TabIndex = 83;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Max Flow Rate";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 51);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(79, 13);
            this.label19.TabIndex = 55;
            this.label19.Text = "Max Flow Units";
            // 
            // maxVolumebaseCB
            // 
            this.maxVolumebaseCB.FormattingEnabled = true;
            this.maxVolumebaseCB.Items.AddRange(new object[] {
            "Pulses",
            "Ounces",
            "Gallons",
            "Barrels",
            "Cubic Centimeters",
            "Cubic Meters",
            "Mililiters",
            "Liters"});
            this.maxVolumebaseCB.Location = new System.Drawing.Point(120, 48);
            this.maxVolumebaseCB.Name = "maxVolumebaseCB";
            this.maxVolumebaseCB.Size = new System.Drawing.Size(110, 21);
            this.maxVolumebaseCB.TabIndex = 57;
            this.maxVolumebaseCB.Text = "Gallons";
            this.maxVolumebaseCB.SelectedIndexChanged += new System.EventHandler(this.maxVolumebaseCB_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(7, 82);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(105, 13);
            this.label20.TabIndex = 58;
            this.label20.Text = "Max Flow Time Units";
            // 
            // maxFlowSet
            // 
            this.maxFlowSet.Location = new System.Drawing.Point(194, 106);
            this.maxFlowSet.Name = "maxFlowSet";
            this.maxFlowSet.Size = new System.Drawing.Size(36, 23);
            this.maxFlowSet.TabIndex = 60;
            this.maxFlowSet.Text = "Set";
            this.maxFlowSet.UseVisualStyleBackColor = true;
            this.maxFlowSet.Click += new System.EventHandler(this.button1_Click);
            // 
            // maxTimebaseCB
            // 
            this.maxTimebaseCB.FormattingEnabled = true;
            this.maxTimebaseCB.Items.AddRange(new object[] {
            "Seconds",
            "Minutes",
            "Hours",
            "Days"});
            this.maxTimebaseCB.Location = new System.Drawing.Point(120, 79);
            this.maxTimebaseCB.Name = "maxTimebaseCB";
            this.maxTimebaseCB.Size = new System.Drawing.Size(110, 21);
            this.maxTimebaseCB.TabIndex = 59;
            this.maxTimebaseCB.Text = "--";
            this.maxTimebaseCB.SelectedIndexChanged += new System.EventHandler(this.maxTimebaseCB_SelectedIndexChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.FlowRateBox);
            this.groupBox7.Controls.Add(this.FlowRateLabel);
            this.groupBox7.Controls.Add(this.timeBase);
            this.groupBox7.Controls.Add(this.flowUnitsTxt);
            this.groupBox7.Controls.Add(this.timebaselbl);
            this.groupBox7.Controls.Add(this.flowUnits);
            this.groupBox7.Location = new System.Drawing.Point(12, 130);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(272, 112);
            this.groupBox7.TabIndex = 82;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Flow Rate";
            // 
            // FlowRateBox
            // 
            this.FlowRateBox.Font = new System.Drawing.Font("OCR A Extended", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlowRateBox.Location = new System.Drawing.Point(9, 21);
            this.FlowRateBox.Name = "FlowRateBox";
            this.FlowRateBox.ReadOnly = true;
            this.FlowRateBox.Size = new System.Drawing.Size(188, 29);
            this.FlowRateBox.TabIndex = 85;
            this.FlowRateBox.Text = "0.0";
            this.FlowRateBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // FlowRateLabel
            // 
            this.FlowRateLabel.AutoSize = true;
            this.FlowRateLabel.Font = new System.Drawing.Font("OCR A Extended", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlowRateLabel.Location = new System.Drawing.Point(204, 31);
            this.FlowRateLabel.Name = "FlowRateLabel";
            this.FlowRateLabel.Size = new System.Drawing.Size(53, 17);
            this.FlowRateLabel.TabIndex = 86;
            this.FlowRateLabel.Text = "Gal/s";
            // 
            // frmRT50
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 661);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.settingsGroupBox);
            this.Controls.Add(this.displayValuesView);
            this.Controls.Add(this.a2comBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = Resources.awicon;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmRT50";
            this.Text = "RT-50 Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRT50_FormClosing);
            this.Shown += new System.EventHandler(this.frmRT50_Shown);
            this.a2comBox.ResumeLayout(false);
            this.a2comBox.PerformLayout();
            this.settingsGroupBox.ResumeLayout(false);
            this.settingsGroupBox.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.forcedOutputAgb.ResumeLayout(false);
            this.forcedOutputAgb.PerformLayout();
            this.forcedOutputBgb.ResumeLayout(false);
            this.forcedOutputBgb.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
