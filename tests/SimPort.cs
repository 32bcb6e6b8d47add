using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DrasaNex.Stubs;

namespace DrasaNex.Tests
{
    /// <summary>
    /// A simulated device of one family, run in-process on the far end of a socat link whose pty
    /// is named COMn in the working directory, so a window opens it as it would a real port and
    /// the test reads what the device received.
    /// </summary>
    sealed class SimPort : IDisposable
    {
        static int lastNumber = 10;

        public readonly string Name;
        public readonly SimDevice Device;
        readonly TcpListener listener;
        readonly Process socat;
        readonly TcpClient client;

        public SimPort(string family)
        {
            Name = "COM" + Interlocked.Increment(ref lastNumber);
            Device = new SimDevice(family);
            string link = Path.Combine(Environment.CurrentDirectory, Name);
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int tcpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + link + " tcp:127.0.0.1:" + tcpPort) { UseShellExecute = false });
            client = listener.AcceptTcpClient();
            NetworkStream stream = client.GetStream();
            new Thread(() => { try { Device.Run(stream, stream); } catch (IOException) { } catch (ObjectDisposedException) { } }) { IsBackground = true }.Start();
            SpinWait.SpinUntil(() => File.Exists(link), 5000);
        }

        /// <summary>Pumps the UI until the device has received a line that starts with the text.</summary>
        public bool WaitForCommand(string start, int ms = 5000)
        {
            return Ui.WaitFor(() => Device.Received.Any(c => c.StartsWith(start)), ms);
        }

        public void Dispose()
        {
            if (!socat.HasExited) socat.Kill();
            socat.WaitForExit();
            client.Close();
            listener.Stop();
        }

        /// <summary>Types a port name into a window's port box and clicks its Open button.</summary>
        public void OpenIn(Form window)
        {
            Ui.Field<ComboBox>(window, "comList").Text = Name;
            Ui.Field<Button>(window, "openButton").PerformClick();
        }
    }
}
