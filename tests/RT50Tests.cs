/*
 * Drives the RT50 window end to end against a simulated serial device. Each test opens the window
 * through Open, which connects a SimPort and waits until the serial number field matches the
 * device's value. It then works controls found by their field names and checks what the device
 * stored or what the window shows. Run owns the port's lifetime and stores the variant before the
 * window connects, so every test starts with a fully read window. Bodies run inside Ui.Run, and
 * Ui.WaitFor or Ui.Pump let polling timers and replies arrive before an assert.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrasaNex.Stubs;
using Xunit;

namespace DrasaNex.Tests
{
    public class RT50Tests
    {
        /// <summary>Opens the window as the launcher does and connects it to the device.</summary>
        static frmRT50 Open(SimPort port)
        {
            frmRT50 rt50 = new frmRT50(null);
            rt50.Show();
            port.OpenIn(rt50);
            // Waiting for the serial number to equal the device's value at slot 4 marks the end of
            // the first read, and every test relies on the fields being filled by then. If the
            // value never arrives, the assert fails the test here.
            Assert.True(Ui.WaitFor(() => Ui.Text(rt50, "SNtextBox") == port.Device.Value(4)));
            return rt50;
        }

        /// <summary>
        /// Makes one SimPort per test and writes the variant into device slot 210 before the window
        /// opens, so the window's first reads already see it. The body runs on the UI loop, and the
        /// port is disposed whether the body returns or throws. The default is "1";
        /// BatteryVariantHidesOutputsAndTheirMenus passes "0".
        /// </summary>
        static void Run(Action<SimPort, frmRT50> test, string variant = "1")
        {
            using (SimPort port = new SimPort("rt50"))
            {
                port.Device.Store[210] = variant;
                Ui.Run(() => test(port, Open(port)));
            }
        }

        static string ListValue(frmRT50 rt50, int row)
        {
            // Reads column 1, the value column, of the given row in displayValuesView. The tests
            // use rows 0, 1 and 2, and indexing throws if the row is not there.
            return Ui.Field<ListView>(rt50, "displayValuesView").Items[row].SubItems[1].Text;
        }

        [Fact]
        public void R1_OfflineThenConnectThenClose()
        {
            using (SimPort port = new SimPort("rt50"))
            {
                Ui.Run(() =>
                {
                    // The window is built and shown before any port is opened, so offline mode is
                    // exercised with no connection at all.
                    frmRT50 rt50 = new frmRT50(null);
                    rt50.Show();
                    Ui.Field<Button>(rt50, "offlineButton").PerformClick();
                    Assert.Equal("Offline Mode", Ui.Text(rt50, "comStatus"));
                    // The second click leaves offline mode, which has to happen before OpenIn can
                    // connect.
                    Ui.Field<Button>(rt50, "offlineButton").PerformClick();
                    port.OpenIn(rt50);
                    Assert.Equal(port.Name + " Open", Ui.Text(rt50, "comStatus"));
                    // The revision text comes from the device's reply, so seeing 1.05 shows that
                    // polling ran after the port opened.
                    Assert.True(Ui.WaitFor(() => Ui.Text(rt50, "fwRevision") == "1.05"));
                    Ui.Field<Button>(rt50, "closeButton").PerformClick();
                    Assert.Equal(port.Name + " Closed", Ui.Text(rt50, "comStatus"));
                });
            }
        }

        [Fact]
        public void R2_LiveValuesAndUpdateBadge()
        {
            // A firmware file named 01.06 is put in place before the window opens, and the update
            // badge and the output group are expected to be visible once the values are read.
            Ui.WithFirmware("RT50_LoopDC_01.06.bin", 1, 0, new int[0], () =>
            Run((port, rt50) =>
            {
                // Waits until both the list's third row and the total have left their initial "--"
                // and "0.0", meaning at least one polling round was parsed.
                Assert.True(Ui.WaitFor(() => ListValue(rt50, 2) != "--" && Ui.Text(rt50, "TotalBox") != "0.0"));
                // The rate must fall between 90 and 110, so the simulated reading may drift up to
                // 10 either side of 100 without failing.
                Assert.InRange(decimal.Parse(ListValue(rt50, 2)), 90, 110);
                Assert.Equal("100.00", ListValue(rt50, 1));
                Assert.True(Ui.Field<ToolStripTextBox>(rt50, "updateAvailable").Visible);
                Assert.True(Ui.Field<GroupBox>(rt50, "groupBox2").Visible);
            }));
        }

        [Fact]
        public void R3_PausePollingStopsTheGets()
        {
            Run((port, rt50) =>
            {
                Ui.Click(rt50, "pausePollingToolStripMenuItem_Click");
                Assert.Equal("Paused", Ui.Text(rt50, "status"));
                // The 300 ms pump lets any request already in flight land before the count is
                // taken. After that, 1500 more ms of pumping must add no received commands.
                Ui.Pump(300);
                int before = port.Device.Received.Count;
                Ui.Pump(1500);
                Assert.Equal(before, port.Device.Received.Count);
                Ui.Click(rt50, "pausePollingToolStripMenuItem_Click");
                // Resuming must send $get,20 again, and more than five further commands must
                // follow, which shows the timer is running.
                Assert.True(port.WaitForCommand("$get,20") && Ui.WaitFor(() => port.Device.Received.Count > before + 5));
            });
        }

        [Fact]
        public void R4_KFactorIsSet()
        {
            Run((port, rt50) =>
            {
                Ui.Field<TextBox>(rt50, "kFactorInput").Text = "250.5";
                Ui.Field<Button>(rt50, "systemSettingsSet").PerformClick();
                // The typed value reaches slot 101 as typed. The box is then rewritten with four
                // decimals, so 250.5 is shown as 250.5000.
                Assert.Equal("250.5", port.Device.Value(101));
                Assert.Equal("250.5000", Ui.Text(rt50, "kFactorInput"));
            });
        }

        [Fact]
        public void CommaLocaleStillSendsAndReadsPointDecimals()
        {
            // Under de-DE the comma is the decimal separator. Typed 250,5 must still reach the
            // device as 250.5, and a device value of 12.5 must appear in the limits dialog in the
            // culture's own N3 form, 12,500.
            Run((port, rt50) => Ui.InCulture("de-DE", () =>
            {
                Ui.Field<TextBox>(rt50, "kFactorInput").Text = "250,5";
                Ui.Field<Button>(rt50, "systemSettingsSet").PerformClick();
                Assert.Equal("250.5", port.Device.Value(101));
                port.Device.Store[182] = "12.5";
                frmRT50_limits limits = Ui.Dialog<frmRT50_limits>(rt50, "limitsToolStripMenuItem_Click");
                Assert.True(Ui.WaitFor(() => Ui.Text(limits, "Limit1Threshold_f") == 12.5m.ToString("N3")));
            }));
        }

        [Fact]
        public void R5_FilterSensitivityIsSetOnSelection()
        {
            Run((port, rt50) =>
            {
                // Changing the selection alone sends the value; no Set button is pressed.
                Ui.Field<ComboBox>(rt50, "digitalFilter").SelectedIndex = 3;
                Assert.Equal("3", port.Device.Value(102));
            });
        }

        [Fact]
        public void R6_RateUnitsAreSetAndShown()
        {
            Run((port, rt50) =>
            {
                Ui.Field<ComboBox>(rt50, "flowUnits").SelectedIndex = 7;
                Assert.Equal("7", port.Device.Value(3));
                Ui.Field<ComboBox>(rt50, "timeBase").SelectedIndex = 2;
                Assert.Equal("2", port.Device.Value(2));
                // Units index 7 with time base 2 gives lt/hr, so the label is built from both
                // combos, not from either alone.
                Assert.Equal("lt/hr", Ui.Text(rt50, "FlowRateLabel"));
            });
        }

        [Fact]
        public void R7_TotaliserUnitsAreSet()
        {
            Run((port, rt50) =>
            {
                Ui.Field<ComboBox>(rt50, "TotalUnitsCB").SelectedIndex = 7;
                Assert.Equal("7", port.Device.Value(10));
                // The totaliser label follows the unit selection on its own, giving lt for index
                // 7.
                Assert.Equal("lt", Ui.Text(rt50, "TotalLabel"));
            });
        }

        [Fact]
        public void R8_MaxFlowRateAndUnitsAreSet()
        {
            Run((port, rt50) =>
            {
                Ui.Field<TextBox>(rt50, "maxFlowRate").Text = "75";
                Ui.Field<ComboBox>(rt50, "maxTimebaseCB").SelectedIndex = 2;
                Ui.Field<ComboBox>(rt50, "maxVolumebaseCB").SelectedIndex = 7;
                Ui.Field<Button>(rt50, "maxFlowSet").PerformClick();
                // One button sends all three fields. Select maps the slots 103, 12 and 11 to their
                // stored values, in that order.
                Assert.Equal(new[] { "75", "2", "7" }, new[] { 103, 12, 11 }.Select(port.Device.Value));
            });
        }

        [Fact]
        public void R9_VoutTypeAndForcedOutput()
        {
            Run((port, rt50) =>
            {
                Ui.Field<ComboBox>(rt50, "output0Type").SelectedIndex = 1;
                Ui.Field<CheckBox>(rt50, "forcedOutput0").Checked = true;
                Ui.Field<TextBox>(rt50, "forcedOutput0Val").Text = "3.5";
                Ui.Field<Button>(rt50, "channel0Set").PerformClick();
                Assert.Equal(new[] { "1", "3.5" }, new[] { 42, 41 }.Select(port.Device.Value));
                // The forced value is read back through polling and shown with two decimals, 3.5
                // as 3.50.
                Assert.True(Ui.WaitFor(() => Ui.Text(rt50, "channelAOutput") == "3.50"));
            });
        }

        [Fact]
        public void R10_IoutForcedOutputThenReleased()
        {
            Run((port, rt50) =>
            {
                Ui.Field<CheckBox>(rt50, "forcedOutput1").Checked = true;
                Ui.Field<TextBox>(rt50, "forcedOutput1Val").Text = "12";
                Ui.Field<Button>(rt50, "channel1Set").PerformClick();
                Assert.Equal("12", port.Device.Value(61));
                Assert.True(Ui.WaitFor(() => Ui.Text(rt50, "channelBOutput") == "12.00"));
                Ui.Field<CheckBox>(rt50, "forcedOutput1").Checked = false;
                Ui.Field<Button>(rt50, "channel1Set").PerformClick();
                // Unchecking forcing and pressing Set again writes -1 to slot 61 instead of
                // leaving the earlier 12.
                Assert.Equal("-1", port.Device.Value(61));
            });
        }

        [Fact]
        public void R11_ResetTotalAndGrandTotal()
        {
            Run((port, rt50) =>
            {
                // 1500 ms of pumping lets the totals grow before the resets.
                Ui.Pump(1500);
                Ui.Field<Button>(rt50, "ResetTotal_Button").PerformClick();
                Assert.Equal("Reset Total", Ui.Text(rt50, "currentStatusLabel"));
                Ui.Field<Button>(rt50, "ResetGrandTotal_Button").PerformClick();
                Assert.True(port.WaitForCommand("$set,25,") && port.WaitForCommand("$set,26,"));
                // Only a bound below 2 is checked, not zero.
                Assert.True(Ui.WaitFor(() => decimal.Parse(Ui.Text(rt50, "GrandTotalBox")) < 2));
            });
        }

        [Fact]
        public void R12_IoutCalibrationStoresBothReadings()
        {
            Run((port, rt50) =>
            {
                // The dialog handler is invoked by name and returns the calibration form it
                // opened.
                frmRT50_calibration cal = Ui.Dialog<frmRT50_calibration>(rt50, "calibrationToolStripMenuItem_Click");
                Ui.Field<RadioButton>(cal, "channelB").Checked = true;
                Button next = Ui.Field<Button>(cal, "nextButton");
                next.PerformClick();
                next.PerformClick();
                // Two Next clicks after choosing channel B reach the first point: slot 145 becomes
                // 1 and slot 61 is driven to 4.
                Assert.Equal(new[] { "1", "4" }, new[] { 145, 61 }.Select(port.Device.Value));
                Ui.Field<TextBox>(cal, "enteredReadout").Text = "4.1";
                next.PerformClick();
                // Each entered reading is stored and the output moves on. Here 4.1 goes to slot
                // 143 and slot 61 is driven to 20.
                Assert.Equal(new[] { "4.1", "20" }, new[] { 143, 61 }.Select(port.Device.Value));
                Ui.Field<TextBox>(cal, "enteredReadout").Text = "19.9";
                Ui.AnswerMessageBox("OK");
                next.PerformClick();
                // The last step, once the message box is answered OK, stores 19.9 in slot 142. It
                // also sets 144 to 1, writes -1 to 61 and clears 145, and the dialog must have
                // left FormList.
                Assert.Equal(new[] { "19.9", "1", "-1", "0" }, new[] { 142, 144, 61, 145 }.Select(port.Device.Value));
                Assert.Empty(rt50.FormList);
            });
        }

        [Fact]
        public void R13_LinearizerRowIsWrittenAndEnabled()
        {
            Run((port, rt50) =>
            {
                frmRT50_lintable lin = Ui.Dialog<frmRT50_lintable>(rt50, "linearizerTableToolStripMenuItem_Click");
                // Opening the dialog reads the table with $getLT,9 before any row is added.
                Assert.True(port.WaitForCommand("$getLT,9"));
                Ui.AnswerAddRow("100", "50");
                Ui.Field<Button>(lin, "AddRow_btn").PerformClick();
                Ui.Field<Button>(lin, "setlintablebtn").PerformClick();
                // The row comes from the add-row prompt and is written with three and four
                // decimals: 100 becomes 100.000 and 50 becomes 50.0000.
                Assert.Equal(new[] { "100.000", "50.0000" }, new[] { port.Device.Table[0, 0], port.Device.Table[0, 1] });
                CheckBox enable = Ui.Field<CheckBox>(lin, "enableLinTable");
                enable.Checked = true;
                // The click handler is invoked after setting Checked, because setting Checked in
                // code raises CheckedChanged but not Click.
                Ui.Click(lin, "enableLinTable_Click");
                Assert.Equal("1", port.Device.Value(100));
            });
        }

        [Fact]
        public void R14_BluetoothNameIsSetAndInfoShown()
        {
            Run((port, rt50) =>
            {
                frmRT50_btsettings bt = Ui.Dialog<frmRT50_btsettings>(rt50, "bluetoothSettingsToolStripMenuItem_Click");
                // The MAC line is filled from the device's slot 217 as soon as the dialog opens.
                Assert.Equal("MAC Address: " + port.Device.Value(217), Ui.Text(bt, "mac_addr_txt"));
                Ui.Field<TextBox>(bt, "bluetoothName").Text = "Pump7";
                Ui.Field<Button>(bt, "setbtn").PerformClick();
                Assert.Equal("Pump7", port.Device.Value(1));
                // The status line confirms the change after the name is stored in slot 1.
                Assert.Equal("Status: BT Name changed", Ui.Text(bt, "bt_status_txt"));
            });
        }

        [Fact]
        public void R15_DeviceClockTakesTheTypedTime()
        {
            Run((port, rt50) =>
            {
                frmRT50_time_menu time = Ui.Dialog<frmRT50_time_menu>(rt50, "timeToolStripMenuItem_Click");
                Ui.Field<TextBox>(time, "hour_b").Text = "03";
                Ui.Field<TextBox>(time, "minute_b").Text = "04";
                Ui.Field<TextBox>(time, "second_b").Text = "05";
                Ui.Field<ComboBox>(time, "AMPM_dropdown").SelectedIndex = 1;
                Ui.Field<Button>(time, "set_time_btn").PerformClick();
                // 03:04:05 with PM (index 1) becomes hour 15. TrimStart('0') lets zero-padded
                // replies compare alike, so "04" matches "4".
                Assert.Equal(new[] { "15", "4", "1" }, new[] { 113, 112, 110 }.Select(a => port.Device.Value(a).TrimStart('0')));
                // Handle queries the device directly, so slot 125 must also hold hour 15.
                Assert.Equal("$got,125,15", port.Device.Handle("$get,125"));
            });
        }

        [Fact]
        public void TwelveOClockIsNoonWithPmAndMidnightWithAm()
        {
            Run((port, rt50) =>
            {
                frmRT50_time_menu time = Ui.Dialog<frmRT50_time_menu>(rt50, "timeToolStripMenuItem_Click");
                // Each case gives a dropdown index, the expected stored hour and the expected
                // suffix. 12 with PM stays 12, and 12 with AM becomes 0.
                foreach (Tuple<int, string, string> c in new[] { Tuple.Create(1, "12", "PM"), Tuple.Create(0, "0", "AM") })
                {
                    Ui.Field<TextBox>(time, "hour_b").Text = "12";
                    Ui.Field<TextBox>(time, "minute_b").Text = "30";
                    Ui.Field<ComboBox>(time, "AMPM_dropdown").SelectedIndex = c.Item1;
                    Ui.Field<Button>(time, "set_time_btn").PerformClick();
                    Assert.Equal("$got,125," + c.Item2, port.Device.Handle("$get,125"));
                    // The current-time text is refreshed after setting and must end in the
                    // matching AM or PM.
                    Assert.EndsWith(c.Item3, Ui.Text(time, "Current_Time"));
                }
            });
        }

        [Fact]
        public void R16_LimitOneIsWritten()
        {
            Run((port, rt50) =>
            {
                frmRT50_limits limits = Ui.Dialog<frmRT50_limits>(rt50, "limitsToolStripMenuItem_Click");
                Ui.Field<CheckBox>(limits, "Limit1Enabled").Checked = true;
                Ui.Field<NumericUpDown>(limits, "Limit1Threshold_f").Value = 25;
                Ui.Field<ComboBox>(limits, "Limit1SourceBox").SelectedIndex = 1;
                Ui.Field<ComboBox>(limits, "Limit1FlowUnitsBox").SelectedIndex = 2;
                Ui.Field<Button>(limits, "limit1setbtn").PerformClick();
                // The limits dialog writes enable, threshold, source and flow units to slots 180,
                // 182, 181 and 184.
                Assert.Equal(new[] { "1", "25", "1", "2" }, new[] { 180, 182, 181, 184 }.Select(port.Device.Value));
            });
        }

        [Fact]
        public void R17_FirmwareUpgradeSendsEachNonBlankPage()
        {
            // The pages passed to WithFirmware, 0 and 2, are exactly the ones the device must
            // record as written, in that order.
            Ui.WithFirmware("RT50_LoopDC_01.07.bin", 0x30000, 128, new[] { 0, 2 }, () =>
            Run((port, rt50) =>
            {
                frmRT50_bootload boot = Ui.Dialog<frmRT50_bootload>(rt50, "upgradeMainboardFirmwareToolStripMenuItem_Click");
                Assert.EndsWith("RT50_LoopDC_01.07.bin", Ui.Text(boot, "firmwareFile"));
                Ui.AnswerMessageBox("OK");
                Ui.Field<Button>(boot, "startButton").PerformClick();
                Assert.Equal(new[] { 0, 2 }, port.Device.PagesWritten);
                // After the upgrade slot 202 reads true and slot 204 reads 1234, and the boot
                // dialog must have left FormList.
                Assert.Equal(new[] { "true", "1234" }, new[] { 202, 204 }.Select(port.Device.Value));
                Assert.Empty(rt50.FormList);
            }));
        }

        [Fact]
        public void R18_FactoryOptionsSetTheSerialNumber()
        {
            Run((port, rt50) =>
            {
                // The factory menu item is not available, but its handler still opens the factory
                // window when it is invoked directly.
                Assert.False(Ui.Field<ToolStripMenuItem>(rt50, "factoryOptionsToolStripMenuItem").Available);
                Ui.Click(rt50, "factoryOptionsToolStripMenuItem_Click");
                frmRT50_factoryTest factory = rt50.FormList.OfType<frmRT50_factoryTest>().Single();
                Assert.Equal("12345678", Ui.Text(factory, "SerialNumberTextBox"));
                Ui.Field<TextBox>(factory, "SerialNumberTextBox").Text = "87654321";
                Ui.Field<Button>(factory, "test_button").PerformClick();
                // The test button writes slot 5 as well as the typed serial number in slot 4.
                Assert.Equal(new[] { "11223344", "87654321" }, new[] { 5, 4 }.Select(port.Device.Value));
                Assert.EndsWith("Device test result: PASS", Ui.Text(factory, "label2"));
                factory.Close();
                Assert.Empty(rt50.FormList);
                // Closing the factory window must empty FormList and leave polling switched on.
                Assert.True(rt50.pollingTimer.Enabled);
            });
        }

        [Fact]
        public void BatteryVariantHidesOutputsAndTheirMenus()
        {
            Run((port, rt50) =>
            {
                Assert.False(Ui.Field<GroupBox>(rt50, "groupBox2").Visible);
                Assert.False(Ui.Field<ToolStripMenuItem>(rt50, "calibrationToolStripMenuItem").Available);
                Assert.False(Ui.Field<ToolStripMenuItem>(rt50, "limitsToolStripMenuItem").Available);
                Ui.Pump(1200);
                // After 1200 ms of polling no $get,40 has been sent, so the hidden outputs are not
                // polled either.
                Assert.DoesNotContain("$get,40", port.Device.Received);
            }, variant: "0");
        }

        [Fact]
        public void FlowRateIsConvertedToTheChosenUnits()
        {
            Run((port, rt50) =>
            {
                Ui.Field<ComboBox>(rt50, "flowUnits").SelectedIndex = 7;
                Ui.Field<ComboBox>(rt50, "timeBase").SelectedIndex = 1;
                Assert.True(Ui.WaitFor(() => Ui.Text(rt50, "FlowRateBox") != "0.0"));
                // The extra 1200 ms lets the list row refresh after the unit change before the two
                // values are compared.
                Ui.Pump(1200);
                decimal shown = decimal.Parse(ListValue(rt50, 0));
                decimal device = decimal.Parse(Ui.Text(rt50, "FlowRateBox"));
                // Allows 1% either side: with FlowRateBox at 50.0, the list may show 49.5 to 50.5.
                Assert.InRange(shown, device * 0.99m, device * 1.01m);
            });
        }

        [Fact]
        public void RejectedValuesAndSilentDeviceAreReported()
        {
            Run((port, rt50) =>
            {
                Ui.Field<TextBox>(rt50, "kFactorInput").Text = "fast";
                Ui.Field<Button>(rt50, "systemSettingsSet").PerformClick();
                // Text that does not parse is refused before sending, so no $set,101 appears.
                Assert.DoesNotContain(port.Device.Received, c => c.StartsWith("$set,101"));
                Ui.Field<CheckBox>(rt50, "forcedOutput0").Checked = true;
                Ui.Field<TextBox>(rt50, "forcedOutput0Val").Text = "7";
                Ui.Field<Button>(rt50, "channel0Set").PerformClick();
                Assert.Equal("Failed - Forced output A value must be within output range", Ui.Text(rt50, "currentStatusLabel"));
                // 7 is outside output A's range, so slot 41 keeps -1 and the status message names
                // the rule.
                Assert.Equal("-1", port.Device.Value(41));

                // A silent device makes the reset's set fail. The failure is reported with the
                // setting's name and value, and the status turns to ERROR.
                port.Device.Silent = true;
                Ui.Field<Button>(rt50, "ResetTotal_Button").PerformClick();
                Assert.Equal("Failed - Could not set 'PF_RESET_TOTAL' to '1.0'", Ui.Text(rt50, "currentStatusLabel"));
                Assert.Equal("ERROR", Ui.Text(rt50, "status"));
            });
        }
    }
}
