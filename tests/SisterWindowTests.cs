/*
 * Checks rules shared by the cerberus, rt50 and fip windows, with each theory row naming one
 * family. Run opens the launcher, clicks that family's button and takes the one other open form as
 * the window. It then connects the port and waits for the serial number before calling the test
 * body. The offline test skips Run because it never connects a port.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DrasaNex.Tests
{
    /// <summary>Rules the Cerberus, RT50 and FIP windows share, each checked in all three.</summary>
    public class SisterWindowTests
    {
        /// <summary>Opens the family's window from the launcher and connects it to the device.</summary>
        static void Run(string family, Action<SimPort, Form> test)
        {
            using (SimPort port = new SimPort(family))
            {
                Ui.Run(() =>
                {
                    frmMain main = new frmMain();
                    main.Show();
                    Ui.Field<Button>(main, family + "Button").PerformClick();
                    // Single throws unless the launcher opened exactly one other form.
                    Form window = Application.OpenForms.Cast<Form>().Single(f => f != main);
                    port.OpenIn(window);
                    Assert.True(Ui.WaitFor(() => Ui.Text(window, "SNtextBox") == port.Device.Value(4)));
                    test(port, window);
                });
            }
        }

        /// <summary>
        /// The refused rows differ by family: rt50 refuses frequency 30 with K-factor -5, while the
        /// other two refuse frequency -3 with 50.
        /// </summary>
        [Theory]
        [InlineData("cerberus", "-3", "50")]
        [InlineData("rt50", "30", "-5")]
        [InlineData("fip", "-3", "50")]
        public void RefusedLinearizerRowLeavesTheTableAsItWas(string family, string frequency, string kFactor)
        {
            Run(family, (port, window) =>
            {
                port.Device.Table[0, 0] = "10";
                port.Device.Table[0, 1] = "20";
                Form lin = Ui.Dialog<Form>(window, "linearizerTableToolStripMenuItem_Click");
                Assert.True(port.WaitForCommand("$getLT,9"));
                DataGridView grid = Ui.Field<DataGridView>(lin, "lintable");
                // Joins every cell of every row, so any added, removed or reordered value changes
                // the string.
                Func<string> table = () => string.Join(";", grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.Value));
                string before = table();
                Ui.AnswerAddRow(frequency, kFactor);
                // The refusal raises a message box, which is answered before the click so the test
                // does not block.
                Ui.AnswerMessageBox("OK");
                Ui.Field<Button>(lin, "AddRow_btn").PerformClick();
                Assert.Equal(before, table());
            });
        }

        [Theory]
        [InlineData("cerberus")]
        [InlineData("rt50")]
        [InlineData("fip")]
        public void RowAddedToAFullLinearizerTableDropsOnlyTheLastRow(string family)
        {
            Run(family, (port, window) =>
            {
                for (int row = 0; row < 10; row++)
                {
                    // Fills all ten rows with frequencies 10, 20 and so on up to 100.
                    port.Device.Table[row, 0] = (10 * (row + 1)).ToString();
                    port.Device.Table[row, 1] = "50";
                }
                Form lin = Ui.Dialog<Form>(window, "linearizerTableToolStripMenuItem_Click");
                Assert.True(port.WaitForCommand("$getLT,9"));
                DataGridView grid = Ui.Field<DataGridView>(lin, "lintable");
                // Waits for the last row to show 100, so the grid is fully loaded before the
                // insert.
                Assert.True(Ui.WaitFor(() => grid.Rows[9].Cells[1].Value.ToString().StartsWith("100")));
                Ui.AnswerAddRow("15", "60");
                Ui.Field<Button>(lin, "AddRow_btn").PerformClick();
                // "0.#" evens out the grid's decimals, so 15.000 and 15 compare the same.
                string[] frequencies = grid.Rows.Cast<DataGridViewRow>().Select(r => decimal.Parse(r.Cells[1].Value.ToString()).ToString("0.#")).ToArray();
                // Inserting 15 puts it after 10 and pushes 100 off the end, so the ten frequencies
                // become 10, 15, 20 and so on up to 90.
                Assert.Equal(new[] { "10", "15", "20", "30", "40", "50", "60", "70", "80", "90" }, frequencies);
            });
        }

        [Theory]
        [InlineData("cerberus")]
        [InlineData("rt50")]
        public void OfflineFilterAndOutputTypeChoicesCountAsChanges(string family)
        {
            Ui.Run(() =>
            {
                frmMain main = new frmMain();
                main.Show();
                Ui.Field<Button>(main, family + "Button").PerformClick();
                Form window = Application.OpenForms.Cast<Form>().Single(f => f != main);
                Ui.Field<Button>(window, "offlineButton").PerformClick();
                Ui.Field<ComboBox>(window, "digitalFilter").SelectedIndex = 2;
                Ui.Field<ComboBox>(window, "output0Type").SelectedIndex = 1;
                // Offline, changing the filter and output type must still mark channel0Set yellow.
                Assert.Equal(System.Drawing.Color.Yellow, Ui.Field<Button>(window, "channel0Set").BackColor);
            });
        }

        [Theory]
        [InlineData("cerberus", "EdgeSensor_01.07.bin", "upgradeMainboardFirmwareToolStripMenuItem_Click")]
        [InlineData("rt50", "RT50_LoopDC_01.07.bin", "upgradeMainboardFirmwareToolStripMenuItem_Click")]
        [InlineData("fip", "FAC_01.03.bin", "upgradeFirmwareToolStripMenuItem_Click")]
        public void FirmwareFileShorterThanTheImageIsRefusedBeforeTheReset(string family, string file, string handler)
        {
            Ui.WithFirmware(file, 0x3100, 128, new int[0], () =>
            Run(family, (port, window) =>
            {
                Form boot = Ui.Dialog<Form>(window, handler);
                Ui.AnswerMessageBox("OK");
                Ui.Field<Button>(boot, "startButton").PerformClick();
                // The file is refused with this status message.
                Assert.Equal("Please select a valid binary file to continue", Ui.Text(boot, "Status_Text"));
                // Neither $set,253 nor $set,203 may have been sent.
                Assert.DoesNotContain(port.Device.Received, c => c.StartsWith("$set,253,") || c.StartsWith("$set,203,"));
            }));
        }

        [Theory]
        [InlineData("cerberus")]
        [InlineData("rt50")]
        [InlineData("fip")]
        public void ReopenedAfterPauseOffersPauseWhilePolling(string family)
        {
            Run(family, (port, window) =>
            {
                Ui.Click(window, "pausePollingToolStripMenuItem_Click");
                Ui.Field<Button>(window, "closeButton").PerformClick();
                // Reopening the port after a pause must switch the menu text back to Pause
                // Polling.
                port.OpenIn(window);
                Assert.Equal("Pause Polling", Ui.Text(window, "pausePollingToolStripMenuItem"));
                int before = port.Device.Received.Count;
                // Polling must resume on its own, with more than three new commands received.
                Assert.True(Ui.WaitFor(() => port.Device.Received.Count > before + 3));
            });
        }
    }
}
