/*
 * Tests drive frmCerberus and its dialogs against a SimPort device and check two things: what the
 * windows show, and which values the device ends up storing at each index. Every test except C1
 * goes through Run. Run stores the board variant at index 210, opens and connects the window, and
 * only then hands control to the test body. Private controls are reached by field name and
 * handlers by method name, so renaming either in the forms breaks these tests without any compile
 * error. A test usually asserts right after a click, so those writes must have reached the device
 * by the time the click returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DrasaNex.Tests
{
    /// <summary>
    /// Each fact builds its own SimPort, so device state never carries over from one test to the
    /// next.
    /// </summary>
    public class CerberusTests
    {
        /// <summary>Opens the window as the launcher does and connects it to the device.</summary>
        static frmCerberus Open(SimPort port)
        {
            // The window is shown before the port is opened in it, which is the same order C1 uses
            // by hand.
            frmCerberus cerberus = new frmCerberus(null);
            cerberus.Show();
            port.OpenIn(cerberus);
            // The serial number at device index 4 is the readiness check. Once SNtextBox matches
            // it, the window has already read from the device, so the test bodies start from a
            // populated window.
            Assert.True(Ui.WaitFor(() => Ui.Text(cerberus, "SNtextBox") == port.Device.Value(4)));
            return cerberus;
        }

        /// <summary>
        /// The variant defaults to "3", the layout with analog outputs and the Modbus menu. Other
        /// tests pass "4", "1" or "none". The using block disposes the port even when an assertion
        /// inside the body throws.
        /// </summary>
        static void Run(Action<SimPort, frmCerberus> test, string variant = "3")
        {
            using (SimPort port = new SimPort("cerberus"))
            {
                // The variant is written before Open because the layout checks in the variant
                // tests run right after opening, with no further wait.
                port.Device.Store[210] = variant;
                // Open is called inside the lambda, so the window is created within Ui.Run
                // together with the test body.
                Ui.Run(() => test(port, Open(port)));
            }
        }

        [Fact]
        public void C1_OfflineThenConnectThenClose()
        {
            // C1 does not use Run, because it needs a window that starts without a connection.
            using (SimPort port = new SimPort("cerberus"))
            {
                Ui.Run(() =>
                {
                    frmCerberus cerberus = new frmCerberus(null);
                    cerberus.Show();
                    Ui.Field<Button>(cerberus, "offlineButton").PerformClick();
                    Assert.Equal("Offline Mode", Ui.Text(cerberus, "comStatus"));
                    // The second click comes before OpenIn. After it, comStatus must report the
                    // port as open instead of Offline Mode.
                    Ui.Field<Button>(cerberus, "offlineButton").PerformClick();
                    port.OpenIn(cerberus);
                    Assert.Equal(port.Name + " Open", Ui.Text(cerberus, "comStatus"));
                    // The firmware revision has to arrive after a manual connect too, and the test
                    // expects "1.05".
                    Assert.True(Ui.WaitFor(() => Ui.Text(cerberus, "fwRevision") == "1.05"));
                    Ui.Field<Button>(cerberus, "closeButton").PerformClick();
                    Assert.Equal(port.Name + " Closed", Ui.Text(cerberus, "comStatus"));
                });
            }
        }

        [Fact]
        public void C2_LiveValuesLayoutAndUpdateBadge()
        {
            // A firmware file named for 01.06 is supplied while the device reports 1.05, and the
            // updateAvailable badge is expected to be visible.
            Ui.WithFirmware("EdgeSensor_01.06.bin", 1, 0, new int[0], () =>
            Run((port, cerberus) =>
            {
                // The test first waits for the rate to leave "0.0", then requires 50 to 70
                // inclusive, which is how Assert.InRange treats its bounds.
                Assert.True(Ui.WaitFor(() => Ui.Text(cerberus, "FlowRateBox") != "0.0"));
                Assert.InRange(decimal.Parse(Ui.Text(cerberus, "FlowRateBox")), 50, 70);
                string total = Ui.Text(cerberus, "TotalBox");
                // The total must change within the 3000 argument, so polling keeps refreshing it
                // without any user action.
                Assert.True(Ui.WaitFor(() => Ui.Text(cerberus, "TotalBox") != total, 3000));
                Assert.True(Ui.Field<ToolStripTextBox>(cerberus, "updateAvailable").Visible);
                Assert.True(Ui.Field<GroupBox>(cerberus, "analog_out_box").Visible);
                Assert.True(Ui.Field<ToolStripMenuItem>(cerberus, "modbusToolStripMenuItem").Available);
            }));
        }

        [Fact]
        public void C3_PausePollingStopsTheGets()
        {
            Run((port, cerberus) =>
            {
                // The handler is invoked by name, and the first call acts as a toggle into the
                // "Paused" state.
                Ui.Click(cerberus, "pausePollingToolStripMenuItem_Click");
                Assert.Equal("Paused", Ui.Text(cerberus, "status"));
                Ui.Pump(300);
                // The count is taken after the first Ui.Pump call, and the second call must add no
                // received commands. A third call to the same handler must bring back more than
                // five new ones.
                int before = port.Device.Received.Count;
                Ui.Pump(1500);
                Assert.Equal(before, port.Device.Received.Count);
                Ui.Click(cerberus, "pausePollingToolStripMenuItem_Click");
                Assert.True(Ui.WaitFor(() => port.Device.Received.Count > before + 5));

            });
        }

        [Fact]
        public void C4_KFactorIsSet()
        {
            Run((port, cerberus) =>
            {
                // Typing alone sends nothing. Only the systemSettingsSet click writes the value,
                // and index 101 receives the text as typed.
                Ui.Field<TextBox>(cerberus, "kFactorInput").Text = "250.5";
                Ui.Field<Button>(cerberus, "systemSettingsSet").PerformClick();
                Assert.Equal("250.5", port.Device.Value(101));
            });
        }

        [Fact]
        public void C5_FilterSensitivityIsSetOnSelection()
        {
            Run((port, cerberus) =>
            {
                // The filter is written on selection with no button, and the selected index itself
                // is the stored value: 3 becomes "3".
                Ui.Field<ComboBox>(cerberus, "digitalFilter").SelectedIndex = 3;
                Assert.Equal("3", port.Device.Value(102));
            });
        }

        [Fact]
        public void C6_RateUnitsAreSetAndShown()
        {
            Run((port, cerberus) =>
            {
                // Flow units index 7 goes to device index 3 and time base 2 goes to index 2.
                // Together they are expected to make the rate label read "lt/hr".
                Ui.Field<ComboBox>(cerberus, "flowUnits").SelectedIndex = 7;
                Assert.Equal("7", port.Device.Value(3));
                Ui.Field<ComboBox>(cerberus, "timeBase").SelectedIndex = 2;
                Assert.Equal("2", port.Device.Value(2));
                Assert.True(Ui.WaitFor(() => Ui.Text(cerberus, "FlowRateLabel") == "lt/hr"));
            });
        }

        [Fact]
        public void C7_TotaliserUnitsAreSet()
        {
            Run((port, cerberus) =>
            {
                // Index 7 goes to device index 10. The label is checked at once, without waiting,
                // so it must follow the selection rather than a later poll.
                Ui.Field<ComboBox>(cerberus, "TotalUnitsCB").SelectedIndex = 7;
                Assert.Equal("7", port.Device.Value(10));
                Assert.Equal("lt", Ui.Text(cerberus, "TotalLabel"));
            });
        }

        [Fact]
        public void C8_MaxFlowRateAndUnitsAreSet()
        {
            Run((port, cerberus) =>
            {
                Ui.Field<TextBox>(cerberus, "maxFlowRate").Text = "75";
                Ui.Field<ComboBox>(cerberus, "maxTimebaseCB").SelectedIndex = 2;
                Ui.Field<ComboBox>(cerberus, "maxVolumebaseCB").SelectedIndex = 7;
                // One click writes all three values: rate "75" to 103, time base 2 to 12, volume
                // unit 7 to 11. Values stay unsent until the click.
                Ui.Field<Button>(cerberus, "maxFlowSet").PerformClick();
                Assert.Equal(new[] { "75", "2", "7" }, new[] { 103, 12, 11 }.Select(port.Device.Value));
            });
        }

        [Fact]
        public void C9_VoutTypeAndForcedOutput()
        {
            Run((port, cerberus) =>
            {
                // Output type index 2 goes to 42 and the forced value "7.5" goes to 41. The live
                // readout formats it with two decimals as "7.50".
                Ui.Field<ComboBox>(cerberus, "output0Type").SelectedIndex = 2;
                Ui.Field<CheckBox>(cerberus, "forcedOutput0").Checked = true;
                Ui.Field<TextBox>(cerberus, "forcedOutput0Val").Text = "7.5";
                Ui.Field<Button>(cerberus, "channel0Set").PerformClick();
                Assert.Equal(new[] { "2", "7.5" }, new[] { 42, 41 }.Select(port.Device.Value));
                Assert.True(Ui.WaitFor(() => Ui.Text(cerberus, "channelAOutput") == "7.50"));
            });
        }

        [Fact]
        public void C10_IoutForcedOutputThenReleased()
        {
            Run((port, cerberus) =>
            {
                // A forced current of 12 is stored at 61 and shown as "12.00". Unchecking and
                // setting again stores "-1" there, the unforced value for this channel.
                Ui.Field<CheckBox>(cerberus, "forcedOutput1").Checked = true;
                Ui.Field<TextBox>(cerberus, "forcedOutput1Val").Text = "12";
                Ui.Field<Button>(cerberus, "channel1Set").PerformClick();
                Assert.Equal("12", port.Device.Value(61));
                Assert.True(Ui.WaitFor(() => Ui.Text(cerberus, "channelBOutput") == "12.00"));
                Ui.Field<CheckBox>(cerberus, "forcedOutput1").Checked = false;
                Ui.Field<Button>(cerberus, "channel1Set").PerformClick();
                Assert.Equal("-1", port.Device.Value(61));
            });
        }

        [Fact]
        public void C11_ResetTotalAndGrandTotal()
        {
            Run((port, cerberus) =>
            {
                // The pump before the resets lets the totals run first, so the later grand total
                // check below 2 shows a real drop.
                Ui.Pump(1500);
                Ui.Field<Button>(cerberus, "ResetTotal_Button").PerformClick();
                Assert.Equal("Reset Total", Ui.Text(cerberus, "currentStatusLabel"));
                Ui.Field<Button>(cerberus, "ResetGrandTotal_Button").PerformClick();
                // Both "$set,25," and "$set,26," must have been sent by the time the grand total
                // reset is done.
                Assert.True(port.WaitForCommand("$set,25,") && port.WaitForCommand("$set,26,"));
                Assert.True(Ui.WaitFor(() => decimal.Parse(Ui.Text(cerberus, "GrandTotalBox")) < 2));
            });
        }

        [Fact]
        public void C12_VoutCalibrationStoresBothReadings()
        {
            Run((port, cerberus) =>
            {
                // Two next clicks on channel A store "1" at 145 and at 41. Then the reading 0.02
                // goes to 141 while 41 moves to "5". The reading 4.98 goes to 140 and the final
                // step stores 144 "0", 41 "-1" and 145 "0". The message box answer is queued
                // before the click that raises it.
                frmCerberus_calibration cal = Ui.Dialog<frmCerberus_calibration>(cerberus, "calibrationToolStripMenuItem_Click");
                Ui.Field<RadioButton>(cal, "channelA").Checked = true;
                Button next = Ui.Field<Button>(cal, "nextButton");
                next.PerformClick();
                next.PerformClick();
                Assert.Equal(new[] { "1", "1" }, new[] { 145, 41 }.Select(port.Device.Value));
                Ui.Field<TextBox>(cal, "enteredReadout").Text = "0.02";
                next.PerformClick();
                Assert.Equal(new[] { "0.02", "5" }, new[] { 141, 41 }.Select(port.Device.Value));
                Ui.Field<TextBox>(cal, "enteredReadout").Text = "4.98";
                Ui.AnswerMessageBox("OK");
                next.PerformClick();
                Assert.Equal(new[] { "4.98", "0", "-1", "0" }, new[] { 140, 144, 41, 145 }.Select(port.Device.Value));
                // Finishing calibration removes the dialog from the main window's FormList.
                Assert.Empty(cerberus.FormList);
            });
        }

        [Fact]
        public void IoutCalibrationWaitsForANewHighReading()
        {
            Run((port, cerberus) =>
            {
                frmCerberus_calibration cal = Ui.Dialog<frmCerberus_calibration>(cerberus, "calibrationToolStripMenuItem_Click");
                Ui.Field<RadioButton>(cal, "channelB").Checked = true;
                Button next = Ui.Field<Button>(cal, "nextButton");
                next.PerformClick();
                next.PerformClick();
                // The low reading 4.1 is stored at 143. The final click comes with the box still
                // holding 4.1, and no set to 142 may be sent, so the same text does not count as
                // the high reading.
                Ui.Field<TextBox>(cal, "enteredReadout").Text = "4.1";
                next.PerformClick();
                Assert.Equal("4.1", port.Device.Value(143));
                Ui.AnswerMessageBox("OK");
                next.PerformClick();
                Assert.DoesNotContain(port.Device.Received, c => c.StartsWith("$set,142,"));
            });
        }

        [Fact]
        public void C13_LimitOneAndItsOutputAreWritten()
        {
            Run((port, cerberus) =>
            {
                // The handler carries the _1 suffix. A single Output1Setbtn click writes the
                // config to 32, threshold to 182, source to 181 and flow units to 184.
                frmCerberus_limits limits = Ui.Dialog<frmCerberus_limits>(cerberus, "limitsToolStripMenuItem_Click_1");
                Ui.Field<ComboBox>(limits, "Fout1ConfigCB").SelectedIndex = 4;
                Ui.Field<NumericUpDown>(limits, "Limit1Threshold_f").Value = 25;
                Ui.Field<ComboBox>(limits, "Limit1SourceBox").SelectedIndex = 1;
                Ui.Field<ComboBox>(limits, "Limit1FlowUnitsBox").SelectedIndex = 2;
                Ui.Field<Button>(limits, "Output1Setbtn").PerformClick();
                Assert.Equal(new[] { "4", "25", "1", "2" }, new[] { 32, 182, 181, 184 }.Select(port.Device.Value));
            });
        }

        [Fact]
        public void C14_LinearizerRowIsWrittenAndEnabled()
        {
            Run((port, cerberus) =>
            {
                frmCerberus_lintable lin = Ui.Dialog<frmCerberus_lintable>(cerberus, "linearizerTableToolStripMenuItem_Click");
                // Opening the dialog must request the table with "$getLT,9". The row answer is
                // queued before AddRow is clicked.
                Assert.True(port.WaitForCommand("$getLT,9"));
                Ui.AnswerAddRow("100", "50");
                Ui.Field<Button>(lin, "AddRow_btn").PerformClick();
                Ui.Field<Button>(lin, "setlintablebtn").PerformClick();
                // Both values go through decimal with "0.#", so "100" and "100.0" compare equal.
                Assert.Equal(new[] { "100", "50" }, new[] { port.Device.Table[0, 0], port.Device.Table[0, 1] }.Select(v => decimal.Parse(v).ToString("0.#")));
                Ui.Field<CheckBox>(lin, "enableLinTable").Checked = true;
                // In WinForms, setting Checked in code raises CheckedChanged but not Click, which
                // is why the Click handler is invoked explicitly before index 100 is checked for
                // "1".
                Ui.Click(lin, "enableLinTable_Click");
                Assert.Equal("1", port.Device.Value(100));
            });
        }

        [Fact]
        public void C15_ModbusSlaveIdIsSet()
        {
            Run((port, cerberus) =>
            {
                frmCerberus_modbus modbus = Ui.Dialog<frmCerberus_modbus>(cerberus, "modbusToolStripMenuItem_Click");
                // The dialog shows "1" as loaded, and a new ID of 17 is written to index 15.
                Assert.Equal("1", Ui.Text(modbus, "mb_slaved_id_txt"));
                Ui.Field<TextBox>(modbus, "mb_slaved_id_txt").Text = "17";
                Ui.Field<Button>(modbus, "setbtn").PerformClick();
                Assert.Equal("17", port.Device.Value(15));
                Assert.Equal("Status: Modbus Slave ID set", Ui.Text(modbus, "status_txt"));
            });
        }

        [Fact]
        public void C16_BluetoothNameIsSetAndInfoShown()
        {
            Run((port, cerberus) =>
            {
                frmCerberus_btsettings bt = Ui.Dialog<frmCerberus_btsettings>(cerberus, "bluetoothSettingsToolStripMenuItem_Click");
                // Index 217 is shown with its label prefix and index 218 with its own. The name
                // goes to index 1, and after close the main window's bluetoothName shows the new
                // name.
                Assert.Equal("MAC Address: " + port.Device.Value(217), Ui.Text(bt, "mac_addr_txt"));
                Assert.Equal("Bluetooth FW Version: " + port.Device.Value(218), Ui.Text(bt, "awl_bt_fw_version_txt"));
                Ui.Field<TextBox>(bt, "bluetoothName").Text = "Pump7";
                Ui.Field<Button>(bt, "setbtn").PerformClick();
                Assert.Equal("Pump7", port.Device.Value(1));
                Assert.Equal("Status: BT Name changed", Ui.Text(bt, "bt_status_txt"));
                bt.Close();
                Assert.Empty(cerberus.FormList);
                Assert.Equal("Pump7", Ui.Text(cerberus, "bluetoothName"));
            });
        }

        [Fact]
        public void C17_FirmwareUpgradeSendsEachNonBlankPage()
        {
            // The page array {1, 3} given here is exactly the sequence the device must report as
            // written.
            Ui.WithFirmware("EdgeSensor_01.07.bin", 0x30000, 128, new[] { 1, 3 }, () =>
            Run((port, cerberus) =>
            {
                frmCerberus_bootload boot = Ui.Dialog<frmCerberus_bootload>(cerberus, "upgradeMainboardFirmwareToolStripMenuItem_Click");
                Assert.EndsWith("EdgeSensor_01.07.bin", Ui.Text(boot, "firmwareFile"));
                Ui.AnswerMessageBox("OK");
                Ui.Field<Button>(boot, "startButton").PerformClick();
                Assert.Equal(new[] { 1, 3 }, port.Device.PagesWritten);
                // After the pages, the device stores "true" at 202 and "1234" at 204. The dialog
                // leaves FormList and pollingTimer runs again.
                Assert.Equal(new[] { "true", "1234" }, new[] { 202, 204 }.Select(port.Device.Value));
                Assert.Empty(cerberus.FormList);
                Assert.True(cerberus.pollingTimer.Enabled);
            }));
        }

        [Fact]
        public void C18_FactoryOptionsSetSerialNumberAndBluetoothDisable()
        {
            Run((port, cerberus) =>
            {
                // The factory menu item is not Available at this point, yet its handler is invoked
                // directly.
                Assert.False(Ui.Field<ToolStripMenuItem>(cerberus, "factoryOptionsToolStripMenuItem").Available);
                Ui.Click(cerberus, "factoryOptionsToolStripMenuItem_Click");
                frmCerberus_factoryTest factory = cerberus.FormList.OfType<frmCerberus_factoryTest>().Single();
                Assert.Equal("12345678", Ui.Text(factory, "SerialNumberTextBox"));
                Ui.Field<TextBox>(factory, "SerialNumberTextBox").Text = "87654321";
                Ui.Field<CheckBox>(factory, "DisableBluetooth_CheckBox").Checked = true;
                Ui.Field<Button>(factory, "test_button").PerformClick();
                // The serial number typed in goes to 4, while index 5 receives "11223344" and the
                // Bluetooth disable flag stores "1" at 214.
                Assert.Equal(new[] { "11223344", "87654321", "1" }, new[] { 5, 4, 214 }.Select(port.Device.Value));
                Assert.EndsWith("Device test result: PASS", Ui.Text(factory, "label2"));
                factory.Close();
                // Closing the factory window must lead to at least one new "$get,20" within 3000,
                // so polling resumes afterward.
                int before = port.Device.Received.Count(c => c == "$get,20");
                Assert.True(Ui.WaitFor(() => port.Device.Received.Count(c => c == "$get,20") > before, 3000));
            });
        }

        [Fact]
        public void FactoryTestFailsWhenTheDeviceRefusesASet()
        {
            Run((port, cerberus) =>
            {
                Ui.Click(cerberus, "factoryOptionsToolStripMenuItem_Click");
                frmCerberus_factoryTest factory = cerberus.FormList.OfType<frmCerberus_factoryTest>().Single();
                Button test = Ui.Field<Button>(factory, "test_button");
                // Refused is set to 4 and then to 214. Each run must name the failing step and
                // still end with an overall FAIL.
                port.Device.Refused = 4;
                test.PerformClick();
                Assert.Contains("Serial number FAIL", Ui.Text(factory, "label2"));
                Assert.EndsWith("Device test result: FAIL", Ui.Text(factory, "label2"));
                port.Device.Refused = 214;
                test.PerformClick();
                Assert.Contains("Bluetooth enable FAIL", Ui.Text(factory, "label2"));
                Assert.EndsWith("Device test result: FAIL", Ui.Text(factory, "label2"));
            });
        }

        [Fact]
        public void SingleBoardVariantHidesOutputsAndTheirMenus()
        {
            Run((port, cerberus) =>
            {
                Assert.False(Ui.Field<GroupBox>(cerberus, "analog_out_box").Visible);
                // The menu name is passed as the assertion message so a failure shows which item
                // was still available.
                foreach (string menu in new[] { "calibrationToolStripMenuItem", "bluetoothSettingsToolStripMenuItem", "modbusToolStripMenuItem" })
                    Assert.False(Ui.Field<ToolStripMenuItem>(cerberus, menu).Available, menu);
            }, variant: "4");
        }

        [Fact]
        public void SingleOutputVariantShortensTheLimitOutputList()
        {
            Run((port, cerberus) =>
            {
                // With variant "1" the stored 4 appears as index 1 of a two-entry list. Resetting
                // the store to "0" and clicking set must write "4" again, taken from the
                // selection.
                port.Device.Store[32] = "4";
                frmCerberus_limits limits = Ui.Dialog<frmCerberus_limits>(cerberus, "limitsToolStripMenuItem_Click_1");
                ComboBox fout1 = Ui.Field<ComboBox>(limits, "Fout1ConfigCB");
                Assert.Equal(2, fout1.Items.Count);
                Assert.Equal(1, fout1.SelectedIndex);
                Assert.False(Ui.Field<GroupBox>(limits, "Channel2GroupBox").Visible);
                port.Device.Store[32] = "0";
                Ui.Field<Button>(limits, "Output1Setbtn").PerformClick();
                Assert.Equal("4", port.Device.Value(32));
            }, variant: "1");
        }

        [Fact]
        public void UnreadableVariantKeepsTheWindowAndLimitsOpen()
        {
            Run((port, cerberus) =>
            {
                // With an unreadable variant, Open still succeeds and the limits dialog still asks
                // for index 182.
                Ui.Dialog<frmCerberus_limits>(cerberus, "limitsToolStripMenuItem_Click_1");
                Assert.True(port.WaitForCommand("$get,182"));
            }, variant: "none");
        }

        [Fact]
        public void RejectedValuesAndSilentDeviceAreReported()
        {
            Run((port, cerberus) =>
            {
                Ui.Field<CheckBox>(cerberus, "forcedOutput1").Checked = true;
                // A forced current of 25 is not accepted, so index 61 still holds "-1".
                Ui.Field<TextBox>(cerberus, "forcedOutput1Val").Text = "25";
                Ui.Field<Button>(cerberus, "channel1Set").PerformClick();
                Assert.Equal("-1", port.Device.Value(61));

                // With the device silent, the reset reports a failure naming PF_RESET_TOTAL and
                // "1.0", and the status shows "ERROR".
                port.Device.Silent = true;
                Ui.Field<Button>(cerberus, "ResetTotal_Button").PerformClick();
                Assert.Equal("Failed - Could not set 'PF_RESET_TOTAL' to '1.0'", Ui.Text(cerberus, "currentStatusLabel"));
                Assert.Equal("ERROR", Ui.Text(cerberus, "status"));
            });
        }
    }
}
