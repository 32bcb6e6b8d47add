/*
 * Exercises the MX9000 window against a simulated serial device, then its limit and analog-output
 * logic classes on bare controls. Most tests use Run: it opens the window as the launcher does,
 * attaches the port and waits for the first poll. The tests then fill text boxes, combo boxes and
 * dialogs, and check the register values the device received through Device.Value, Store, MxTable
 * and Received. Dialog tests also check that the window's FormList is empty afterwards. Failure
 * tests silence the device, or feed the parser a malformed line, and then check the status labels
 * and that the displayed values stay as they were.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrasaNex.Stubs;
using Xunit;

namespace DrasaNex.Tests
{
    public class MX9000Tests
    {
        /// <summary>Opens the window as the launcher does, connects it and waits for its first poll.</summary>
        static frmMX9000 Open(SimPort port)
        {
            frmMX9000 mx = new frmMX9000(null);
            mx.Show();
            port.OpenIn(mx);
            // The window is built with a null argument, as the launcher does. The first poll
            // counts as done once SerialNumberDisp equals device register 1.
            Assert.True(Ui.WaitFor(() => Ui.Text(mx, "SerialNumberDisp") == port.Device.Value(1)));
            return mx;
        }

        /// <summary>
        /// A new SimPort is created for every test and disposed when the using statement ends, so
        /// no device state carries over between tests.
        /// </summary>
        static void Run(Action<SimPort, frmMX9000> test)
        {
            using (SimPort port = new SimPort("mx9000"))
                Ui.Run(() => test(port, Open(port)));
        }

        [Fact]
        public void X1_OfflineThenConnectIdentifiesTheDeviceThenCloses()
        {
            using (SimPort port = new SimPort("mx9000"))
            {
                Ui.Run(() =>
                {
                    frmMX9000 mx = new frmMX9000(null);
                    mx.Show();
                    Button offline = Ui.Field<Button>(mx, "offlineButton");
                    // Offline mode enables the set buttons without any port. Pressing Offline
                    // again toggles back to the "No COM Port Open" state.
                    offline.PerformClick();
                    Assert.Equal("Offline Mode", Ui.Text(mx, "comStatus"));
                    Assert.True(Ui.Field<Button>(mx, "rateScalingASet").Enabled);
                    offline.PerformClick();
                    Assert.Equal("No COM Port Open", Ui.Text(mx, "comStatus"));

                    // The assertions right after OpenIn expect the model key, limit 1 type, analog
                    // output type and the custom units menu to already reflect the simulated
                    // device.
                    port.OpenIn(mx);
                    Assert.Equal(port.Name + " Open", Ui.Text(mx, "comStatus"));
                    Assert.Equal("MX9-S4-2X", Ui.Text(mx, "modelNumberKey"));
                    Assert.Equal("Rate", Ui.Text(mx, "Limit1Type"));
                    Assert.Equal("Rate A", Ui.Text(mx, "analogOutputType"));
                    Assert.True(Ui.Field<ToolStripMenuItem>(mx, "customUnitSettingsToolStripMenuItem").Available);
                    Ui.Field<Button>(mx, "closeButton").PerformClick();
                    Assert.Equal(port.Name + " Closed", Ui.Text(mx, "comStatus"));
                    // Close must really close serialPort, not just relabel comStatus.
                    Assert.False(mx.serialPort.IsOpen);
                });
            }
        }

        [Fact]
        public void X2_LiveValuesFollowEachPoll()
        {
            Run((port, mx) =>
            {
                ListView a = Ui.Field<ListView>(mx, "displayValuesViewA");
                // After the first poll, item 3 of the displayValuesViewA list must read 100.0 and
                // item 0 must carry the gal/minute unit.
                Assert.Equal("100.0", a.Items[3].SubItems[1].Text);
                Assert.Equal("gal/minute", a.Items[0].SubItems[2].Text);
                Assert.Equal("On", Ui.Text(mx, "Limit1Status"));
                string total = a.Items[1].SubItems[1].Text;
                // Total A is watched for up to 3000 ms. It must change and grow, which shows that
                // later polls keep updating the list and not only the first one.
                Assert.True(Ui.WaitFor(() => a.Items[1].SubItems[1].Text != total, 3000));
                Assert.True(decimal.Parse(a.Items[1].SubItems[1].Text) > decimal.Parse(total));
            });
        }

        [Fact]
        public void X3_RateScalingASetsChannelARegisters()
        {
            Run((port, mx) =>
            {
                // Each control maps to one register: k-factor to 17, gate to 21, units to 30, time
                // base to 28 and rate units to 26. The combo indexes 1, 2 and 3 are sent
                // unchanged, zero-based.
                Ui.Field<TextBox>(mx, "kFactorAValue").Text = "123.5";
                Ui.Field<NumericUpDown>(mx, "gateANum").Value = 2.5m;
                Ui.Field<ComboBox>(mx, "unitsACombo").SelectedIndex = 1;
                Ui.Field<ComboBox>(mx, "TimeBaseA").SelectedIndex = 2;
                Ui.Field<ComboBox>(mx, "RateUnitsA").SelectedIndex = 3;
                Ui.Field<Button>(mx, "rateScalingASet").PerformClick();
                Assert.Equal(new[] { "123.5", "2.5", "1", "2", "3" }, new[] { 17, 21, 30, 28, 26 }.Select(port.Device.Value));
                ListView a = Ui.Field<ListView>(mx, "displayValuesViewA");
                // The unit column is awaited rather than checked at once. It must end up as
                // barrel/hour after the set.
                Assert.True(Ui.WaitFor(() => a.Items[0].SubItems[2].Text == "barrel/hour"));
            });
        }

        [Fact]
        public void X4_RateScalingBSetsChannelBRegisters()
        {
            Run((port, mx) =>
            {
                Ui.Field<TextBox>(mx, "kFactorBValue").Text = "7.25";
                Ui.Field<NumericUpDown>(mx, "gateBNum").Value = 3m;
                Ui.Field<ComboBox>(mx, "unitsBCombo").SelectedIndex = 5;
                Ui.Field<ComboBox>(mx, "TimeBaseB").SelectedIndex = 0;
                Ui.Field<ComboBox>(mx, "RateUnitsB").SelectedIndex = 8;
                Ui.Field<Button>(mx, "rateScalingBSet").PerformClick();
                // Channel B uses registers 18, 22, 31, 29 and 27, each one above the channel A
                // register for the same setting, so a mix-up between channels would show here.
                // Indexes 5, 0 and 8 are again sent unchanged.
                Assert.Equal(new[] { "7.25", "3", "5", "0", "8" }, new[] { 18, 22, 31, 29, 27 }.Select(port.Device.Value));
            });
        }

        [Fact]
        public void CommaLocaleStillSendsAndReadsPointDecimals()
        {
            // Under de-DE the decimal separator is a comma, so culture-based formatting would send
            // "123,5", and decimal.Parse("1.5") would read the point as a group separator and give
            // 15. The device must still receive "123.5" and "2.5", and the table's "1.5" must load
            // as 1.5.
            Run((port, mx) => Ui.InCulture("de-DE", () =>
            {
                port.Device.MxTable[0][1] = "1.5";
                Ui.Field<TextBox>(mx, "kFactorAValue").Text = "123.5";
                Ui.Field<NumericUpDown>(mx, "gateANum").Value = 2.5m;
                Ui.Field<Button>(mx, "rateScalingASet").PerformClick();
                Assert.Equal(new[] { "123.5", "2.5" }, new[] { 17, 21 }.Select(port.Device.Value));
                Ui.Click(mx, "linearziationToolStripMenuItem_Click");
                frmLinearization lin = Ui.Dialog<frmLinearization>(mx);
                Assert.Equal(1.5m, Ui.Field<NumericUpDown>(lin, "kFactor").Value);
            }));
        }

        [Fact]
        public void X5_DisplaySettingsAreSentOneBasedAndReloaded()
        {
            Run((port, mx) =>
            {
                Ui.Field<ComboBox>(mx, "ColorComboBox").SelectedIndex = 2;
                Ui.Field<ComboBox>(mx, "Limit1ColorComboBox").SelectedIndex = 0;
                Ui.Field<ComboBox>(mx, "Limit2ColorComboBox").SelectedIndex = 1;
                Ui.Field<ComboBox>(mx, "DeciamalPlacesCB").SelectedIndex = 2;
                Ui.Field<Button>(mx, "systemSettingsSet").PerformClick();
                // Display settings are sent one above the selected index: color index 2 becomes 3,
                // limit colors 0 and 1 become 1 and 2, and decimal places index 2 becomes 3. They
                // go to registers 35, 36, 37 and 34.
                Assert.Equal(new[] { "3", "1", "2", "3" }, new[] { 35, 36, 37, 34 }.Select(port.Device.Value));
                // After the reload, the color combo must show Red again, so the one-based value
                // read back selects the same zero-based entry.
                Assert.Equal("Red", Ui.Text(mx, "ColorComboBox"));
                Assert.Equal("Saved.", Ui.Text(mx, "status"));
            });
        }

        [Fact]
        public void X6_LoggingWritesHeaderAndRowsToTheChosenFolder()
        {
            // A new, uniquely named folder means the CSV lookup below can find only the file this
            // test writes.
            string folder = Path.Combine(Path.GetTempPath(), "mxlog" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Run((port, mx) =>
            {
                Ui.Field<TextBox>(mx, "loggingPath").Text = folder;
                Ui.Field<NumericUpDown>(mx, "loggingIntervalVal").Value = 1;
                Button startStop = Ui.Field<Button>(mx, "logStartStopBtn");
                startStop.PerformClick();
                Assert.Equal("Stop logging", startStop.Text);
                // With a 1 second interval, 2600 ms of pumping yields at least two rows after the
                // header, which the check for three or more lines relies on.
                Ui.Pump(2600);
                startStop.PerformClick();
            });
            // Single() requires logging to create exactly one MX9000Log_*.csv file for the whole
            // session.
            string[] lines = File.ReadAllLines(Directory.GetFiles(folder, "MX9000Log_*.csv").Single());
            // The header has ten comma-separated fields, and every data row must split into the
            // same ten.
            Assert.Equal("Date, Time, Rate A (gal/minute), Total A (Gal), Grand Total A (Gal), Rate B (gal/minute), Total B (Gal), Grand Total B (Gal), Limit 1 Status, Limit 2 Status", lines[0]);
            Assert.True(lines.Length >= 3);
            Assert.All(lines.Skip(1), row => Assert.Equal(lines[0].Split(',').Length, row.Split(',').Length));
        }

        [Fact]
        public void ClosingTheWindowEndsLogging()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mxlog" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Run((port, mx) =>
            {
                Ui.Field<TextBox>(mx, "loggingPath").Text = folder;
                Ui.Field<NumericUpDown>(mx, "loggingIntervalVal").Value = 1;
                Ui.Field<Button>(mx, "logStartStopBtn").PerformClick();
                Ui.Pump(1200);
                // Closing the window must stop loggingTimer. The row count taken right after the
                // close must not grow over the next 2500 ms, which spans two more 1 second
                // intervals.
                mx.Close();
                string log = Directory.GetFiles(folder).Single();
                int rows = File.ReadAllLines(log).Length;
                Ui.Pump(2500);
                Assert.False(mx.loggingTimer.Enabled);
                Assert.Equal(rows, File.ReadAllLines(log).Length);
            });
        }

        [Fact]
        public void X7_LimitsDialogWritesTheRateLimit()
        {
            Run((port, mx) =>
            {
                Ui.Field<Button>(mx, "configLimitBtn").PerformClick();
                frmLimits limits = Ui.Dialog<frmLimits>(mx);
                Ui.Field<ComboBox>(limits, "Limit2DropDown1").SelectedIndex = 1;
                Ui.Field<ComboBox>(limits, "Limit2DropDown2").SelectedIndex = 0;
                Ui.Field<NumericUpDown>(limits, "Limit2_Num1").Value = 42;
                Ui.Field<NumericUpDown>(limits, "Limit2_Num2").Value = 5;
                Ui.Click(limits, "OkayButton_Click");
                // Dropdown 1 at index 1 is sent as 2, while dropdown 2 at index 0 is sent as 0, so
                // the two selectors are not encoded alike. The values 42 and 5 go unchanged to
                // registers 59 and 60.
                Assert.Equal(new[] { "2", "0", "42", "5" }, new[] { 57, 58, 59, 60 }.Select(port.Device.Value));
                Assert.Empty(mx.FormList);
            });
        }

        [Fact]
        public void LimitValuesAreLoadedUpToTheMaximumAndAMarginOfZeroIsSkipped()
        {
            Run((port, mx) =>
            {
                // Register 52 holds 5000000, which the test name calls the maximum, and register
                // 53 holds 0. Limit1_Num1 must reach 5000000, while Limit1_Num2 must keep 1.0 and
                // not take the 0.
                port.Device.Store[52] = "5000000";
                port.Device.Store[53] = "0";
                Ui.Field<Button>(mx, "configLimitBtn").PerformClick();
                frmLimits limits = Ui.Dialog<frmLimits>(mx);
                Assert.True(Ui.WaitFor(() => Ui.Field<NumericUpDown>(limits, "Limit1_Num1").Value == 5000000m));
                Assert.Equal(1.0m, Ui.Field<NumericUpDown>(limits, "Limit1_Num2").Value);
            });
        }

        [Fact]
        public void X8_AnalogOutputDialogWritesFixedOutput()
        {
            Run((port, mx) =>
            {
                Ui.Field<Button>(mx, "configAnalogOutBtn").PerformClick();
                frmAnalogOut analog = Ui.Dialog<frmAnalogOut>(mx);
                // The dialog opens on index 1, matching the Rate A label the window showed.
                // Switching to index 0 sends 12 to register 102 and 0 to register 101, and the
                // window's analogOutputType then reads Fixed.
                Assert.Equal(1, Ui.Field<ComboBox>(analog, "outputTypeSelector").SelectedIndex);
                Ui.Field<ComboBox>(analog, "outputTypeSelector").SelectedIndex = 0;
                Ui.Field<NumericUpDown>(analog, "input1").Value = 12;
                Ui.Field<Button>(analog, "setButton").PerformClick();
                Assert.Equal("12", port.Device.Value(102));
                Assert.Equal("0", port.Device.Value(101));
                Assert.Equal("Fixed", Ui.Text(mx, "analogOutputType"));
            });
        }

        [Fact]
        public void AnalogModeOutsideTheModelsListOpensWithNoSelection()
        {
            Run((port, mx) =>
            {
                // Register 101 is set to 5, which the test name places outside the model's list.
                // After a new GET 101 is seen and 300 ms are pumped, the four-entry selector must
                // show no selection.
                port.Device.Store[101] = "5";
                int reads = port.Device.Received.Count(c => c == "GET 101");
                Ui.Field<Button>(mx, "configAnalogOutBtn").PerformClick();
                frmAnalogOut analog = Ui.Dialog<frmAnalogOut>(mx);
                ComboBox selector = Ui.Field<ComboBox>(analog, "outputTypeSelector");
                Assert.True(Ui.WaitFor(() => port.Device.Received.Count(c => c == "GET 101") > reads));
                Ui.Pump(300);
                Assert.Equal(4, selector.Items.Count);
                Assert.Equal(-1, selector.SelectedIndex);
            });
        }

        [Fact]
        public void X9_RatioDialogWritesTheBARatio()
        {
            Run((port, mx) =>
            {
                Ui.Click(mx, "ratioToolStripMenuItem_Click");
                frmRatio ratio = Ui.Dialog<frmRatio>(mx);
                Ui.Field<ComboBox>(ratio, "ratioType").SelectedIndex = 1;
                Ui.Field<NumericUpDown>(ratio, "targetNumber").Value = 4;
                Ui.Field<NumericUpDown>(ratio, "idealRatio").Value = 2;
                Ui.Field<NumericUpDown>(ratio, "warningPrecent").Value = 10;
                Ui.Field<NumericUpDown>(ratio, "alarmPrecent").Value = 20;
                Ui.Field<Button>(ratio, "setButton").PerformClick();
                // The four values go unchanged to registers 64, 68, 69 and 70. With ratio type
                // index 1 selected, register 65 must read 0.
                Assert.Equal(new[] { "4", "2", "10", "20" }, new[] { 64, 68, 69, 70 }.Select(port.Device.Value));
                Assert.Equal("0", port.Device.Value(65));
            });
        }

        [Fact]
        public void X10_LinearizationEntryReachesTheDeviceTable()
        {
            Run((port, mx) =>
            {
                Ui.Click(mx, "linearziationToolStripMenuItem_Click");
                frmLinearization lin = Ui.Dialog<frmLinearization>(mx);
                Ui.Field<CheckBox>(lin, "enableLinTable").Checked = true;
                // selectedIndex is one-based: entry 2 lands in MxTable[1] and in item 1 of
                // displayValues.
                Ui.Field<NumericUpDown>(lin, "selectedIndex").Value = 2;
                Ui.Field<NumericUpDown>(lin, "frequency").Value = 30;
                Ui.Field<NumericUpDown>(lin, "kFactor").Value = 55;
                Ui.Field<Button>(lin, "setTableEntry").PerformClick();
                Assert.Equal(new[] { "30", "55" }, port.Device.MxTable[1]);
                Assert.Equal("55", Ui.Field<ListView>(lin, "displayValues").Items[1].SubItems[1].Text);
                // Closing the dialog must write 1 to register 160 for the checked enable box. The
                // table must still hold two entries, so setting entry 2 added or dropped no rows.
                lin.Close();
                Assert.Equal("1", port.Device.Value(160));
                Assert.Equal(2, port.Device.MxTable.Count);
                Assert.Empty(mx.FormList);
            });
        }

        [Fact]
        public void UnreadLinearizationStateIsNotWrittenBack()
        {
            Run((port, mx) =>
            {
                // Register 160 holds 2, not the 1 written in the test above. The enable box must
                // stay clear, the edit group must stay disabled, and no SET 160 may be sent, so
                // the device keeps its 2.
                port.Device.Store[160] = "2";
                Ui.Click(mx, "linearziationToolStripMenuItem_Click");
                frmLinearization lin = Ui.Dialog<frmLinearization>(mx);
                Assert.False(Ui.Field<CheckBox>(lin, "enableLinTable").Checked);
                Assert.False(Ui.Field<GroupBox>(lin, "gbEditTableValues").Enabled);
                Assert.DoesNotContain(port.Device.Received, c => c.StartsWith("SET 160"));
                Assert.Equal("2", port.Device.Value(160));
            });
        }

        [Fact]
        public void X11_CustomUnitsSetsTheRatePerGallon()
        {
            Run((port, mx) =>
            {
                Ui.Click(mx, "customUnitSettingsToolStripMenuItem_Click");
                frmCustomUnitSettings custom = Ui.Dialog<frmCustomUnitSettings>(mx);
                // The text 2.5 typed in ratePerGallonValue must reach register 38 unchanged, and
                // the dialog must no longer be in FormList.
                Ui.Field<TextBox>(custom, "ratePerGallonValue").Text = "2.5";
                Ui.Field<Button>(custom, "setButton").PerformClick();
                Assert.Equal("2.5", port.Device.Value(38));
                Assert.Empty(mx.FormList);
            });
        }

        [Fact]
        public void X12_SuperuserWindowOpensOnlyAfterThePasscode()
        {
            Run((port, mx) =>
            {
                // The passcode is a setting of the program's configuration file, which the test
                // host does not load, so the test gives it the shipped value.
                object settings = typeof(frmMain).Assembly.GetType("DrasaNex.Properties.Settings").GetProperty("Default").GetValue(null, null);
                settings.GetType().GetProperty("Item", new[] { typeof(string) }).SetValue(settings, "62135", new object[] { "SuperuserPasscode" });
                // The click handler is called directly, and the login form it opens is found among
                // the open forms. FormList stays empty while only the login is showing.
                mx.superuserSettingsToolStripMenuItem_Click(mx, EventArgs.Empty);
                frmCustomLogin login = null;
                Assert.True(Ui.WaitFor(() => (login = Application.OpenForms.OfType<frmCustomLogin>().FirstOrDefault()) != null));
                Assert.Empty(mx.FormList);
                TextBox password = Ui.Field<TextBox>(login, "password");
                // A wrong code leaves suenbld false and the login visible, so the user can try
                // again. Only the configured code sets suenbld and leads to the superuser dialog.
                password.Text = "12345";
                Ui.Field<Button>(login, "btnLogin").PerformClick();
                Assert.False(mx.suenbld);
                Assert.True(login.Visible);
                password.Text = "62135";
                Ui.Field<Button>(login, "btnLogin").PerformClick();
                Assert.True(mx.suenbld);
                frmMXSuperUser su = Ui.Dialog<frmMXSuperUser>(mx);
                // The superuser dialog loads its values from the device: the serial number from
                // register 1, and the model, option board and polling interval shown as S, 2 and
                // 1.000.
                Assert.True(Ui.WaitFor(() => Ui.Text(su, "serialNumber") == port.Device.Value(1)));
                Assert.Equal(new[] { "S", "2", "1.000" }, new[] { "modelNumber", "optionBoard", "pollingInterval" }.Select(n => Ui.Text(su, n)));
                Assert.True(Ui.Field<CheckBox>(su, "analogActive").Checked);
                Ui.Field<ComboBox>(su, "modelNumber").SelectedIndex = 2;
                Ui.Field<ComboBox>(su, "optionBoard").SelectedIndex = 1;
                Ui.Field<NumericUpDown>(su, "pollingInterval").Value = 2.5m;
                Ui.Field<Button>(su, "setButton").PerformClick();
                // Model index 2 and option board index 1 are sent as 2 and 1 to registers 2 and 3.
                // The 2.5 second interval becomes a pollingTimer interval of 2500 ms, and the
                // model key changes from MX9-S4-2X to MX9-D4-1X.
                Assert.Equal(new[] { "2", "1" }, new[] { 2, 3 }.Select(port.Device.Value));
                Assert.Equal(2500, mx.pollingTimer.Interval);
                Assert.Equal("MX9-D4-1X", Ui.Text(mx, "modelNumberKey"));
            });
        }

        [Fact]
        public void ConnectionButtonsFollowOpenCloseAndOffline()
        {
            using (SimPort port = new SimPort("mx9000"))
            {
                Ui.Run(() =>
                {
                    frmMain main = new frmMain();
                    main.Show();
                    Button launch = Ui.Field<Button>(main, "mx9000Button");
                    launch.PerformClick();
                    // The window is opened from the launcher, so the button states follow the real
                    // startup path.
                    frmMX9000 mx = Application.OpenForms.OfType<frmMX9000>().Single();
                    Func<string, bool> enabled = name => Ui.Field<Button>(mx, name).Enabled;
                    port.OpenIn(mx);
                    // While connected, Offline and Refresh are disabled. After Close, both are
                    // enabled again.
                    Assert.False(enabled("offlineButton") || enabled("refreshButton"));
                    Ui.Field<Button>(mx, "closeButton").PerformClick();
                    Assert.True(enabled("offlineButton") && enabled("refreshButton"));

                    launch.PerformClick();
                    // The enabled lambda captured the variable mx, not its value, so after this
                    // reassignment it checks the second window's buttons.
                    mx = Application.OpenForms.OfType<frmMX9000>().Single(f => f != mx);
                    Ui.Field<Button>(mx, "offlineButton").PerformClick();
                    // In offline mode Close and Refresh are disabled. Leaving offline mode enables
                    // Refresh and Offline again.
                    Assert.False(enabled("closeButton") || enabled("refreshButton"));
                    Ui.Field<Button>(mx, "offlineButton").PerformClick();
                    Assert.True(enabled("refreshButton") && enabled("offlineButton"));
                });
            }
        }

        [Fact]
        public void DisplayLineWithTheWrongFieldCountLeavesTheValuesAlone()
        {
            Run((port, mx) =>
            {
                // Polling is stopped so that no real reply overwrites the line injected below.
                mx.pollingTimer.Enabled = false;
                ListView a = Ui.Field<ListView>(mx, "displayValuesViewA");
                string rate = a.Items[0].SubItems[1].Text;
                // Setting curCommand to DISPLAY_VALUES makes StringParser treat the line as a
                // display reply. The test name says 24 fields is the wrong count, so the parser
                // must report failure and keep the old rate text.
                typeof(frmMX9000).GetField("curCommand", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(mx, SerialCommand.DISPLAY_VALUES);
                typeof(frmMX9000).GetMethod("StringParser", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mx, new object[] { "dispvals:" + string.Join(",", Enumerable.Repeat("7", 24)) + "\r\n" });
                Assert.Equal("Failed to update feilds from polling data", Ui.Text(mx, "currentStatusLabel"));
                Assert.Equal(rate, a.Items[0].SubItems[1].Text);
            });
        }

        [Fact]
        public void SilentDeviceFailsThePollAndTheSet()
        {
            Run((port, mx) =>
            {
                // Once the device goes silent, a poll must fail within 4000 ms, showing the
                // failure text and the ERROR status.
                port.Device.Silent = true;
                Assert.True(Ui.WaitFor(() => Ui.Text(mx, "currentStatusLabel") == "Failed - Cannot poll device", 4000));
                Assert.Equal("ERROR", Ui.Text(mx, "status"));
                Ui.Field<TextBox>(mx, "kFactorAValue").Text = "9";
                Ui.Field<Button>(mx, "rateScalingASet").PerformClick();
                Assert.Equal("Failed setting rate/scaling A settings", Ui.Text(mx, "currentStatusLabel"));
                // Exactly one SET reaches the device, so the set stops after its first unanswered
                // write instead of sending all five channel A registers.
                Assert.Equal(1, port.Device.Received.Count(c => c.StartsWith("SET ")));
            });
        }

        [Fact]
        public void LimitLogicMapsSelectorsToTypesAndFields()
        {
            ComboBox selector = new ComboBox(), secondary = new ComboBox();
            selector.Items.AddRange(new object[] { "Off", "Limit", "Cycle Output" });
            secondary.Items.AddRange(Enumerable.Range(0, 10).Select(i => (object)i.ToString()).ToArray());
            NumericUpDown one = new NumericUpDown(), two = new NumericUpDown();
            Label label1 = new Label(), label2 = new Label(), unit1 = new Label(), unit2 = new Label();
            // The controls are bare and never shown. The constructor gets gal/minute and Gal as
            // units and 500 as a maximum, which ends up as the second numeric box's Maximum.
            LimitLogic logic = new LimitLogic(selector, secondary, one, two, label1, label2, unit1, unit2, "gal/minute", "Gal", 500m);
            Assert.Equal(500m, two.Maximum);

            // setLimitType(2, 3) selects the Limit entry at index 1 with subtype RateB, and labels
            // both fields, Rate and Margin, in gal/minute.
            logic.setLimitType(2, 3);
            logic.updateView();
            Assert.Equal(1, selector.SelectedIndex);
            Assert.Equal(LimitLogic.LimitType.LimitRate, logic.getLimitType());
            Assert.Equal(LimitLogic.LimitSubType.RateB, logic.getLimitSubType());
            Assert.Equal(new[] { "Rate", "gal/minute", "Margin", "gal/minute" }, new[] { label1.Text, unit1.Text, label2.Text, unit2.Text });

            // setLimitType(1, 0) gives a cycle output: the first field is Cycle Volume in Gal and
            // the second label is blank.
            logic.setLimitType(1, 0);
            logic.updateView();
            Assert.Equal(LimitLogic.LimitType.LimitCycleOutput, logic.getLimitType());
            Assert.Equal(new[] { "Cycle Volume", "Gal", "" }, new[] { label1.Text, unit1.Text, label2.Text });

            // Type 5 maps to LimitRatio. Type 0 maps to Off and leaves secondary at 7 from the
            // call before, so the 42, which is beyond the ten entries, is not applied.
            logic.setLimitType(5, 7);
            Assert.Equal(LimitLogic.LimitType.LimitRatio, logic.getLimitType());
            logic.setLimitType(0, 42);
            Assert.Equal(LimitLogic.LimitType.LimitOff, logic.getLimitType());
            Assert.Equal(7, secondary.SelectedIndex);
        }

        [Fact]
        public void AnalogOutputLogicShowsTheFieldsOfEachMode()
        {
            ComboBox selector = new ComboBox();
            selector.Items.AddRange(new object[] { "Fixed", "Rate A", "Total A", "Grand Total A", "Rate B", "Total B", "Grand Total B", "Disabled" });
            NumericUpDown[] inputs = Enumerable.Range(0, 4).Select(i => new NumericUpDown { Maximum = 100 }).ToArray();
            Label[] labels = Enumerable.Range(0, 4).Select(i => new Label()).ToArray();
            AnalogOutputLogic logic = new AnalogOutputLogic(selector, inputs[0], inputs[1], inputs[2], inputs[3], labels[0], labels[1], labels[2], labels[3]);

            // Index 4 is Rate B: the four labels name max and min flow rate and max and min flow
            // mA. The 20 set on the fourth input is reset to 0 by updateView.
            selector.SelectedIndex = 4;
            inputs[3].Value = 20;
            logic.updateView();
            Assert.Equal(AnalogOutputLogic.AnalogOutputType.AnalogRateB, logic.getAnalogOutputType());
            Assert.Equal(new[] { "Max Flow Rate", "Min Flow Rate", "Max Flow mA", "Min Flow mA" }, labels.Select(l => l.Text));
            Assert.Equal(0, inputs[3].Value);

            // At index 2, Total A, updateView leaves the fourth label blank.
            selector.SelectedIndex = 2;
            logic.updateView();
            Assert.Equal("", labels[3].Text);

            // Index 7 maps to AnalogDisable and blanks every label.
            selector.SelectedIndex = 7;
            logic.updateView();
            Assert.Equal(AnalogOutputLogic.AnalogOutputType.AnalogDisable, logic.getAnalogOutputType());
            Assert.All(labels, l => Assert.Equal("", l.Text));
        }
    }
}
