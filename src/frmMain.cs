using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace DrasaNex
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// The folder the bootloaders search for firmware images: "Firmware" beside the executable.
        /// </summary>
        public static string FirmwareDir = Path.Combine(Application.StartupPath, "Firmware");

        /// <summary>
        /// The per-user folder that downloaded toolkit installers are saved in.
        /// </summary>
        public static string UpdateInstallers = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.ProductName, "Installers");

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The machine's serial port names; an empty list, never null, when there are none.
        /// </summary>
        public static string[] GetPortNames()
        {
            return SerialPort.GetPortNames() ?? new string[0];
        }

        public static string ProgramFilesx86()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
        }

        /// <summary>
        /// True when FirmwareDir holds "board_01.NN.bin" newer than the device's version, where the
        /// file's version is 100 + NN and the device's is major*100+minor. The bootloaders take the
        /// highest NN from 99 down, so that is the file compared here.
        /// </summary>
        public static bool checkforMainboardUpdate(string board, decimal version)
        {
            for (int i = 99; i > 0; i--)
            {
                if (File.Exists(Path.Combine(FirmwareDir, board + "_01." + i.ToString("D2") + ".bin")))
                {
                    return 100 + i > version;
                }
            }
            return false;
        }

        private void cerberusButton_Click(object sender, EventArgs e)
        {
            new frmCerberus(null).Show();
        }

        private void rt50Button_Click(object sender, EventArgs e)
        {
            new frmRT50(null).Show();
        }

        private void fipButton_Click(object sender, EventArgs e)
        {
            new frmFIP(null).Show();
        }

        private void mx9000Button_Click(object sender, EventArgs e)
        {
            new frmMX9000(null).Show();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmAbout about = new frmAbout())
            {
                about.ShowDialog(this);
            }
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new frmUpdating(this, false, true).ShowDialog();
        }
    }
}
