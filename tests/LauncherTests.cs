/*
 * Covers the launcher window and two pieces of shared plumbing. The window tests build a main
 * window, press its buttons or menu handlers, and check which forms appear and what they show. The
 * debug terminal test drives an MX9000 window over a simulated port and feeds keystrokes into the
 * terminal's private key handler. The last two tests need no window: one checks how firmware files
 * in the folder are compared with a device version, the other that two XML settings documents
 * appended to one file load back as one readable document.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DrasaNex.Tests
{
    public class LauncherTests
    {
        [Fact]
        public void M1_LauncherOpensEachDeviceWindow()
        {
            Ui.Run(() =>
            {
                frmMain main = new frmMain();
                main.Show();
                Ui.Field<Button>(main, "cerberusButton").PerformClick();
                Ui.Field<Button>(main, "rt50Button").PerformClick();
                Ui.Field<Button>(main, "fipButton").PerformClick();
                Ui.Field<Button>(main, "mx9000Button").PerformClick();
                // All four device windows must be open and visible at the same time, so opening
                // one window must not close or hide another.
                Assert.True(Ui.WaitFor(() => new[] { typeof(frmCerberus), typeof(frmRT50), typeof(frmFIP), typeof(frmMX9000) }
                    .All(t => Application.OpenForms.Cast<Form>().Any(f => f.GetType() == t && f.Visible))));
            });
        }

        [Fact]
        public void M2_AboutShowsProductAndVersion()
        {
            Ui.Run(() =>
            {
                frmMain main = new frmMain();
                main.Show();
                string shown = null;
                // The version label is read and the about box closed as soon as it is shown, so
                // the assertion can run after the click returns.
                Ui.WhenShown<frmAbout>(about => { shown = Ui.Field<Label>(about, "version").Text; about.Close(); });
                Ui.Click(main, "aboutToolStripMenuItem_Click");
                Assert.Equal("DrasaNex " + typeof(frmMain).Assembly.GetName().Version, shown);
            });
        }

        [Fact]
        public void M4_DebugTerminalSendsTypedLineAndShowsReply()
        {
            using (SimPort port = new SimPort("mx9000"))
            {
                Ui.Run(() =>
                {
                    frmMX9000 mx = new frmMX9000(null);
                    mx.Show();
                    port.OpenIn(mx);
                    Ui.Click(mx, "debugTerminalToolStripMenuItem_Click");
                    frmDebug debug = Ui.Field<frmDebug>(mx, "debug");
                    // The key handler is private, so it is invoked through reflection once per
                    // character. The trailing carriage return is what makes the terminal send "GET
                    // 2".
                    MethodInfo keyPress = typeof(frmDebug).GetMethod("debugterminal_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                    foreach (char c in "GET 2\r")
                        keyPress.Invoke(debug, new object[] { debug, new KeyPressEventArgs(c) });
                    Assert.True(port.WaitForCommand("GET 2"));
                    RichTextBox terminal = Ui.Field<RichTextBox>(debug, "debugterminal");
                    Assert.True(Ui.WaitFor(() => terminal.Text.Contains("GOT 2:" + port.Device.Value(2))));
                });
            }
        }

        [Fact]
        public void UpdateBadgeComparesTheNewestImageWithTheDeviceVersion()
        {
            Ui.WithFirmware("RT50_Battery_01.03.bin", 1, 0, new int[0], () =>
            {
                File.WriteAllBytes(Path.Combine(frmMain.FirmwareDir, "RT50_Battery_01.07.bin"), new byte[1]);
                // With images 01.03 and 01.07 in the folder, the newest is 01.07, compared as 107.
                // A device at 106 needs an update, one at 107 does not, and a product with no
                // image in the folder never does.
                Assert.True(frmMain.checkforMainboardUpdate("RT50_Battery", 106));
                Assert.False(frmMain.checkforMainboardUpdate("RT50_Battery", 107));
                Assert.False(frmMain.checkforMainboardUpdate("EdgeSensor", 100));
            });
        }

        [Fact]
        public void SettingsAppendedToAnExistingFileStayOneReadableDocument()
        {
            string path = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".xml");
            foreach (string name in new[] { "First", "Second" })
            {
                XMLSettings settings = new XMLSettings();
                settings.addElement("Settings");
                settings.addElementwithChildText(name, name.ToLower());
                // Each pass appends a new Settings document to the same file. Loading must still
                // yield one document that holds both children.
                Assert.True(settings.appendToFile(path));
            }
            XMLSettings loaded = new XMLSettings();
            Assert.True(loaded.loadFromFile(path));
            Assert.Equal(new[] { "first", "second" }, new[] { "First", "Second" }.Select(loaded.findElementGetChildText));
        }
    }
}
