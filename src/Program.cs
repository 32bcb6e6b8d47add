/*
 * Starts the Windows Forms message loop with the main window and offers a lookup for the newest
 * per-user settings folder that belongs to this executable.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace DrasaNex
{
    static class Program
    {
        /// <summary>
        /// Toolkit Main Default Function
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //// Set's the reference to initial main form and sets to the main thread of the application.
            Application.Run(new frmMain());
        }

        /// <summary>
        /// Search Option to find 'user.config' configuration file
        /// </summary>
        public static string FindNewestUserConfig()
        {
            string returnValue = "";
            Version newestValue = new Version("0.0.0.0");
            try
            {
                string basePath = (ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal)).FilePath;
                // Takes the executable's file name, the text after the last backslash, to match
                // against folder names below.
                string exeName = Application.ExecutablePath.Substring(Application.ExecutablePath.LastIndexOf("\\") + 1, Application.ExecutablePath.Length - (Application.ExecutablePath.LastIndexOf("\\") + 1));

                // Searches every subfolder from the part of the per-user config path before the
                // fixed folder name; when that name is absent, the Substring throws and the catch
                // ends the search.
                string[] configs = Directory.GetFiles(basePath.Substring(0, basePath.IndexOf("SyreMex")), "user.config", SearchOption.AllDirectories);
                foreach (string p in configs)
                {
                    DirectoryInfo dir = Directory.GetParent(p);
                    if (dir.Parent.ToString().IndexOf(exeName, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        Version pathVersion = new Version(dir.Name);
                        if (pathVersion.CompareTo(newestValue) == 1)
                        {
                            newestValue = pathVersion;
                            returnValue = dir.ToString();
                        }
                    }
                }
            }
            catch
            {
            }
            return returnValue;
        }
    }
}
