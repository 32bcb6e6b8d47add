using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;

namespace DrasaNex
{
    public static class WindowsComDB
    {
        /// <summary>
        /// Returns null if the registry can't be read, the ComDB value is missing, or every COM
        /// number is taken.
        /// </summary>
        public static string GetNewPortName()
        {
            byte[] bytesCOMDB = null;
            try
            {
                // read the COMDB value data from the regbistry
                bytesCOMDB = (byte[])Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\COM Name Arbiter", "ComDB", null);
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show("You do not have permission to create new COM devices. Please speak to your system administrator.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch
            {
                return null;
            }

            if (bytesCOMDB == null)
            {
                return null;
            }

            // search through the COMDBs indexes to find an unused number
            for (int dbIdx = 0; dbIdx < bytesCOMDB.Length; dbIdx++)
            {
                for (int portCheck = 0; portCheck < 8; portCheck++)
                {
                    // Each byte covers eight ports: bit k of byte n stands for COM(n*8 + k + 1),
                    // e.g. byte 1 bit 2 is COM11. A clear bit means the number is unclaimed.
                    if ((bytesCOMDB[dbIdx] & (1 << portCheck)) == 0)
                    {
                        string comName = string.Format("COM{0}", 1 + portCheck + (dbIdx * 8));

                        // it's not inuse, but it may exist not in the database, but as think from say BT
                        // so we do a final check that Windows isn't using it either (ensures it's gone trully)
                        if (!Array.Exists(System.IO.Ports.SerialPort.GetPortNames(), p => p == comName))
                        {
                            return comName;
                        }
                    }
                }
            }

            return null;    // could not find available port
        }
    }
}
