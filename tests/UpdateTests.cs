/*
 * Checks the update path against a local HTTPS server started for each test. UpdateServer writes
 * installer files into a temporary folder and runs the server script on it.
 * getNewestOnlineInstaller must pick the newest installer whose name carries the program's product
 * name, and frmDownloadInstaller saves it into frmMain.UpdateInstallers. WithInstallerFolder
 * points that static folder at a fresh temporary path and restores the old value afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DrasaNex.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// The update-server stand-in (stubs/update-server) for one test, serving over HTTPS on
        /// port 443 a folder that lists the given installer names; the host names and the
        /// certificate are set up on this machine by tests/run.
        /// </summary>
        sealed class UpdateServer : IDisposable
        {
            readonly Process server;
            /// <summary>
            /// A fresh GUID folder per server, so parallel or repeated runs never share files.
            /// </summary>
            public readonly string Root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            public UpdateServer(params string[] installers)
            {
                // The installers go under downloads/AWLToolkit_signed, and each file's content is
                // "installer " plus its name so a download can be checked byte for byte.
                string folder = Directory.CreateDirectory(Path.Combine(Root, "downloads", "AWLToolkit_signed")).FullName;
                foreach (string name in installers)
                    File.WriteAllText(Path.Combine(folder, name), "installer " + name);
                // Climbs four levels from the test output folder to reach the stubs folder.
                string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "update-server");
                server = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\" " + Root) { UseShellExecute = false, RedirectStandardError = true });
                // Polls for up to 5 s until a TCP connect on port 443 succeeds; a SocketException
                // means nothing is listening yet.
                Assert.True(SpinWait.SpinUntil(() => { try { using (new TcpClient("toolkit-vendor.example", 443)) return true; } catch (SocketException) { return false; } }, 5000));
                Assert.False(server.HasExited, "port 443 is taken by another server");
            }

            public void Dispose()
            {
                // Kills the server only if it is still running, then waits for it to exit so the
                // port is free for the next test.
                if (!server.HasExited) server.Kill();
                server.WaitForExit();
            }
        }

        /// <summary>The product name the update check looks for, as the program's own assembly gives it.</summary>
        static readonly string Product = ((AssemblyProductAttribute)typeof(frmMain).Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false)[0]).Product;

        static void WithInstallerFolder(Action<string> test)
        {
            // Saves the static folder first, because the test changes it for the whole process and
            // finally must restore it.
            string saved = frmMain.UpdateInstallers;
            frmMain.UpdateInstallers = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try { test(frmMain.UpdateInstallers); }
            finally { frmMain.UpdateInstallers = saved; }
        }

        [Fact]
        public void M3_NewerInstallerIsFoundAndDownloaded()
        {
            string newest = Product + " Installer v9.2.0.exe";
            using (new UpdateServer(Product + " Installer v9.1.5.exe", newest, "Other Installer v99.0.exe"))
            {
                WithInstallerFolder(folder => Ui.Run(() =>
                {
                    Uri address;
                    string name;
                    Version version;
                    // v9.2.0 must win over v9.1.5. Other Installer v99.0 is ignored because its
                    // name lacks the product name.
                    Assert.True(frmUpdating.getNewestOnlineInstaller(out address, out name, out version));
                    Assert.Equal(new Version(9, 2, 0), version);
                    Assert.Equal(newest, name);
                    Assert.Equal("https", address.Scheme);
                    using (frmDownloadInstaller download = new frmDownloadInstaller(address, name, false, false))
                    {
                        download.ShowDialog();
                        // The download dialog runs modally, and fileDownloadSucceeded is read once
                        // it closes.
                        Assert.True(download.fileDownloadSucceeded);
                    }
                    // The saved file must hold exactly what the server wrote for that name.
                    Assert.Equal("installer " + newest, File.ReadAllText(Path.Combine(folder, newest)));
                }));
            }
        }

        [Fact]
        public void RepeatedChecksWithNoNewerInstallerAskAndDownloadNothing()
        {
            using (new UpdateServer(Product + " Installer v0.9.exe"))
            {
                WithInstallerFolder(folder => Ui.Run(() =>
                {
                    Uri address;
                    string name;
                    Version version;
                    // Each check frees its connection, so repeated checks in one session still answer.
                    for (int check = 0; check < 3; check++)
                    {
                        Assert.True(frmUpdating.getNewestOnlineInstaller(out address, out name, out version));
                        // Only v0.9 is offered, so every check reports it.
                        Assert.Equal(new Version(0, 9), version);
                    }
                    frmMain main = new frmMain();
                    main.Show();
                    bool asked = false;
                    Ui.WhenShown(f => f.GetType().Name == "MessageBoxForm", box => { asked = true; box.Close(); });
                    Ui.Click(main, "checkForUpdatesToolStripMenuItem_Click");
                    // Since v0.9 is not newer, no message box may appear and the installer folder
                    // must never be created.
                    Assert.False(asked);
                    Assert.False(Directory.Exists(folder));
                }));
            }
        }
    }
}
