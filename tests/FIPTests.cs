/*
 * Drives the FIP window end to end against a simulated serial device. Each test opens the window
 * from the launcher, attaches the simulated port, and then works through polling, calibration, the
 * linearizer table, the Bluetooth name and firmware upgrade. Checks read the device's own state
 * through Device.Value, Table, Received and PagesWritten, so they prove what crossed the port and
 * not only what the form shows. Run owns the port's lifetime and the launch sequence, so every
 * test body starts only after the first poll has filled the serial number.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DrasaNex.Tests
{
    public class FIPTests
    {
        /// <summary>
        /// Opens the window as a user would, through the launcher's fipButton, so it gets the same
        /// setup as in the program. Single() throws, failing the test, if the click opened no FIP
        /// window or more than one. The simulated port is disposed when the using block is left,
        /// including when an assertion in the body throws.
        /// </summary>
        static void Run(Action<SimPort, frmFIP> test)
        {
            using (SimPort port = new SimPort("fip"))
            {
                Ui.Run(() =>
                {
                    frmMain main = new frmMain();
                    main.Show();
                    Ui.Field<Button>(main, "fipButton").PerformClick();
                    frmFIP fip = Application.OpenForms.OfType<frmFIP>().Single();
                    port.OpenIn(fip);
                    // The serial box matching device register 4 is the sign that the first poll
                    // has finished. Without this gate a test could act before the window has read
                    // the device.
                    Assert.True(Ui.WaitFor(() => Ui.Text(fip, "SNtextBox") == port.Device.Value(4)));
                    test(port, fip);
                });
            }
        }

        [Fact]
        public void F1_ConnectPollPauseAndClose()
        {
            Run((port, fip) =>
            {
                Assert.Equal("1.05", Ui.Text(fip, "fwRevision"));
                Assert.True(Ui.WaitFor(() => Ui.Text(fip, "FlowRateBox") != "0.0"));
                Assert.InRange(decimal.Parse(Ui.Text(fip, "FrequencyBox")), 90, 110);
                Assert.Equal("Gal/Minutes", Ui.Text(fip, "FlowRateLabel"));

                // The pause handler is a toggle and is invoked twice: first to stop polling, then
                // to resume it.
                Ui.Click(fip, "pausePollingToolStripMenuItem_Click");
                Assert.Equal("Paused", Ui.Text(fip, "status"));
                // The 300 ms pump lets a poll already in flight finish before the count is taken.
                // The 1500 ms window that follows then shows no new commands only if polling
                // really stopped.
                Ui.Pump(300);
                int before = port.Device.Received.Count;
                Ui.Pump(1500);
                Assert.Equal(before, port.Device.Received.Count);
                Ui.Click(fip, "pausePollingToolStripMenuItem_Click");
                // More than three new commands after resuming shows that the poll loop restarted,
                // not just one stray request.
                Assert.True(Ui.WaitFor(() => port.Device.Received.Count > before + 3));

                Ui.Field<Button>(fip, "closeButton").PerformClick();
                Assert.Equal(port.Name + " Closed", Ui.Text(fip, "comStatus"));
                Ui.Field<Button>(fip, "offlineButton").PerformClick();
                Assert.Equal("Offline Mode", Ui.Text(fip, "comStatus"));
            });
        }

        [Fact]
        public void F2_IoutCalibrationStoresBothReadings()
        {
            Run((port, fip) =>
            {
                frmFIP_calibration cal = Ui.Dialog<frmFIP_calibration>(fip, "calibrationToolStripMenuItem_Click");
                Ui.Field<RadioButton>(cal, "channelB").Checked = true;
                Button next = Ui.Field<Button>(cal, "nextButton");
                next.PerformClick();
                next.PerformClick();
                // After channel B is chosen and Next is pressed twice, the device already holds 1
                // in register 145 and 4 in register 61. So the wizard writes these before any
                // readout is typed.
                Assert.Equal(new[] { "1", "4" }, new[] { 145, 61 }.Select(port.Device.Value));
                Ui.Field<TextBox>(cal, "enteredReadout").Text = "3.9";
                next.PerformClick();
                Ui.Field<TextBox>(cal, "enteredReadout").Text = "20.2";
                Ui.AnswerMessageBox("OK");
                next.PerformClick();
                // The final Next stores the two typed readouts, 3.9 and 20.2, in registers 143 and
                // 142 and rewrites registers 144, 61 and 145. The message box answered beforehand
                // lets that step finish. An empty FormList shows that no dialog is left tracked by
                // the window.
                Assert.Equal(new[] { "3.9", "20.2", "1", "-1", "0" }, new[] { 143, 142, 144, 61, 145 }.Select(port.Device.Value));
                Assert.Empty(fip.FormList);
            });
        }

        [Fact]
        public void F3_LinearizerRowsAreReadWrittenAndEnabled()
        {
            Run((port, fip) =>
            {
                // Row 0 is seeded before the dialog opens so that the read on open can be checked:
                // the grid's third cell must show the 20 stored in column 1.
                port.Device.Table[0, 0] = "10";
                port.Device.Table[0, 1] = "20";
                frmFIP_lintable lin = Ui.Dialog<frmFIP_lintable>(fip, "linearizerTableToolStripMenuItem_Click");
                Assert.True(port.WaitForCommand("$getLT,9"));
                DataGridView grid = Ui.Field<DataGridView>(lin, "lintable");
                Assert.Equal(20m, decimal.Parse(grid.Rows[0].Cells[2].Value.ToString()));
                Ui.AnswerAddRow("100", "50");
                Ui.Field<Button>(lin, "AddRow_btn").PerformClick();
                Ui.Field<Button>(lin, "setlintablebtn").PerformClick();
                // Both values go through decimal and the "0.#" format, so a device that stores 100
                // as "100.0" still matches.
                Assert.Equal(new[] { "100", "50" }, new[] { port.Device.Table[1, 0], port.Device.Table[1, 1] }.Select(v => decimal.Parse(v).ToString("0.#")));
                Ui.Field<CheckBox>(lin, "enableLinTable").Checked = true;
                // Setting Checked in code does not raise the Click event, so the handler is
                // invoked separately to send the enable flag, which must land as 1 in register
                // 100.
                Ui.Click(lin, "enableLinTable_Click");
                Assert.Equal("1", port.Device.Value(100));
            });
        }

        [Fact]
        public void F4_BluetoothNameIsSetAndReadBack()
        {
            Run((port, fip) =>
            {
                frmFIP_btsettings bt = Ui.Dialog<frmFIP_btsettings>(fip, "bluetoothSettingsToolStripMenuItem_Click");
                Assert.Equal(port.Device.Value(1), Ui.Text(bt, "bluetoothName"));
                Ui.Field<TextBox>(bt, "bluetoothName").Text = "Pump9";
                Ui.Field<Button>(bt, "setbtn").PerformClick();
                Assert.Equal("Pump9", port.Device.Value(1));
                Assert.Equal("Status: BT Name changed", Ui.Text(bt, "bt_status_txt"));
            });
        }

        [Fact]
        public void F5_FirmwareUpgradeSendsEachNonBlankPage()
        {
            // The PagesWritten check expects only pages 0 and 15 of this image to be written, so
            // the upgrade must skip every other page.
            Ui.WithFirmware("FAC_01.03.bin", 0xB000, 2048, new[] { 0, 15 }, () =>
            Run((port, fip) =>
            {
                frmFIP_bootload boot = Ui.Dialog<frmFIP_bootload>(fip, "upgradeFirmwareToolStripMenuItem_Click");
                Assert.EndsWith("FAC_01.03.bin", Ui.Text(boot, "firmwareFile"));
                Ui.AnswerMessageBox("OK");
                Ui.Field<Button>(boot, "startButton").PerformClick();
                Assert.Equal(new[] { 0, 15 }, port.Device.PagesWritten);
                // After the pages are written, registers 202 and 204 must hold "true" and "1234".
                // The window's FormList must then empty once the upgrade dialog is done.
                Assert.Equal(new[] { "true", "1234" }, new[] { 202, 204 }.Select(port.Device.Value));
                Assert.True(Ui.WaitFor(() => fip.FormList.Count == 0));
            }));
        }

        [Fact]
        public void SilentDeviceStopsTheUpgradeBeforeTheJump()
        {
            Ui.WithFirmware("FAC_01.03.bin", 0xB000, 2048, new[] { 2 }, () =>
            Run((port, fip) =>
            {
                frmFIP_bootload boot = Ui.Dialog<frmFIP_bootload>(fip, "upgradeFirmwareToolStripMenuItem_Click");
                // The device is silenced after the dialog opens but before Start, so the upgrade
                // gets no replies. It must then write no page and never send the register 204
                // write that the successful run performs.
                port.Device.Silent = true;
                Ui.AnswerMessageBox("OK");
                Ui.Field<Button>(boot, "startButton").PerformClick();
                Assert.Empty(port.Device.PagesWritten);
                Assert.DoesNotContain(port.Device.Received, c => c.StartsWith("$set,204"));
            }));
        }
    }
}
