/*
 * A small progress window that checks the vendor's download listing for a newer installer of this
 * application and, if the user agrees, hands off to a download window. The check runs
 * synchronously on the UI thread when the window is first shown, so each step calls Update to
 * repaint the label and bar before blocking. The online lookup is a static method that returns the
 * highest installer version in the listing. The window closes itself unless a download was
 * started.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using System.Text.RegularExpressions;

namespace DrasaNex
{
    public partial class frmUpdating : Form
    {
        frmMain theParent;
        /// <summary>
        /// Set only when the user accepts an update; it stops the window from closing itself after
        /// the check.
        /// </summary>
        bool downloadingNewInstallExe = false;
        bool checkFirmware;
        bool checkToolkit;

        public frmUpdating(frmMain parentForm, bool checkForFirmware, bool checkForToolkit)
        {
            InitializeComponent();
            this.Icon = DrasaNex.Properties.Resources.awicon;
            theParent = parentForm;
            checkFirmware = checkForFirmware;
            checkToolkit = checkForToolkit;
        }

        /// <summary>
        /// When no toolkit check is requested, the window closes at once.
        /// </summary>
        private void frmUpdating_Shown(object sender, EventArgs e)
        {
            if (checkToolkit)
            {
                this.InstallUpdateSyncWithInfo();
            }
            if (!downloadingNewInstallExe)
            {
                this.Close();
            }
        }

        private void InstallUpdateSyncWithInfo()
        {
            this.lblupdating.Text = "Checking for Toolkit Updates";
            this.updatingbar.Value = 0;
            this.Update();
            bool debugMode = System.Environment.CurrentDirectory.Contains(frmMain.ProgramFilesx86());
            Version newVersion;
            string newFilename;
            Uri downloadAddress;
            if (getNewestOnlineInstaller(out downloadAddress, out newFilename, out newVersion))
            {

                // Compared with the running product version, so a listing that is equal or older
                // reports that the newest version is in use.
                if (newVersion.CompareTo(new Version(this.ProductVersion)) == 1)  // newVersion is greater
                {
                    string message = "An update is available. Would you like to update the application now?";
                    string title = "Update Available";
                    MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
                    MessageBoxIcon icon = MessageBoxIcon.Question;
                    DialogResult result = MessageBox.Show(message, title, buttons, icon);
                    if (System.Windows.Forms.DialogResult.OK == result)
                    {
                        // The download window is shown modally after this one is hidden, so the
                        // check waits until the download window is dismissed.
                        downloadingNewInstallExe = true;
                        DrasaNex.frmDownloadInstaller downinfo = new frmDownloadInstaller(downloadAddress, newFilename, true, false);
                        this.Hide();
                        this.Update();
                        downinfo.ShowDialog();
                        downinfo.Close();
                        downinfo.Dispose();
                    }
                    else
                    {
                        // Declining leaves downloadingNewInstallExe false, so the Shown handler
                        // closes the window.
                        return;
                    }
                }
                else
                {
                    this.lblupdating.Text = "Toolkit Update Check Completed.\nYou are using the newest version.";
                    this.updatingbar.Value = 100;
                    this.Update();
                    // The one-second pause keeps the final message on screen before the window
                    // closes.
                    System.Threading.Thread.Sleep(1000);
                }
            }
            else
            {
                this.lblupdating.Text = "Unable to reach Update Server";
                this.updatingbar.Value = 100;
                this.Update();
                System.Threading.Thread.Sleep(1000);
            }
        }

        private delegate void IntDelegate(int val);
        private delegate void StringDelegate(string msg);

        public static bool getNewestOnlineInstaller(out Uri address, out string filename, out Version ver)
        {
            // Over HTTPS, so the listing and the installer it links to come from the update
            // server itself, unaltered.
            string chkAddress = "https://www.toolkit-vendor.example/downloads/AWLToolkit_signed/";
            address = null;
            filename = "";
            ver = new Version(0, 0, 0, 0);

            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                return false;
            }

            bool retValue = false;
            Ping ping = new Ping();
            try
            {
                // The listing is fetched only when the host answers a ping within 3000 ms.
                PingReply pingReply = ping.Send("toolkit-vendor.example", 3000);
                if (pingReply.Status == IPStatus.Success)
                {
                        WebClient client = new WebClient();

                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(chkAddress); 
                        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                        StreamReader reader = new StreamReader(response.GetResponseStream());

                        string htmlText = reader.ReadToEnd();
                        // Frees the connection; the default limit of two per host would otherwise
                        // stall the third check in a session until the request times out.
                        response.Close();
                        reader.Close();
                        client.Dispose();
                        // Captures the link text of each anchor, which is the file name the loop
                        // filters on.
                        Regex regex = new Regex("<a href=\".*\">(?<name>.*)</a>", RegexOptions.IgnoreCase);
                        MatchCollection matches = regex.Matches(htmlText);

                        if (matches.Count > 0)
                        {
                            foreach (Match match in matches)
                            {
                                string name = match.Groups["name"].ToString().Trim();
                                if(name.Contains(System.Windows.Forms.Application.ProductName + " Installer v") && name.EndsWith(".exe"))
                                {
                                    name = name.Remove(name.LastIndexOf('.'), name.Length - name.LastIndexOf('.')); // removes ".exe"
                                    Version tempVer = new Version(name.Substring(name.LastIndexOf('v') + 1, name.Length - (name.LastIndexOf('v') + 1)));
                                    if(tempVer.CompareTo(ver) == 1) // tempVer is greater
                                    {
                                        retValue = true;
                                        ver = tempVer;
                                        filename = match.Groups["name"].ToString().Trim();
                                        address = new Uri(chkAddress + filename);
                                    }
                                }

                            }
                        }
                    }
            }
            catch
                { }
            // Reached also after any exception in the ping, the request or the version parsing,
            // which is swallowed; the result is whatever was found before the failure.
            ping.Dispose();

            return retValue;
        }
    }
}
