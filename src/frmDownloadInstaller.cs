/*
 * Downloads an installer from a given address into frmMain.UpdateInstallers while showing a
 * progress dialog, and can then launch it and end the running program. The download starts when
 * the form is shown. WebClient progress and completion events are marshalled onto the UI thread
 * with Invoke; they update the bar and labels and then call the bool overload of
 * downloadCompleted. That overload records fileDownloadSucceeded before closing. The FormClosing
 * handler uses that flag to cancel the client and delete a failed or partial file, so a closed
 * dialog does not keep an incomplete installer.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net;
using System.ComponentModel;
using System.IO;
using DrasaNex.Properties;

namespace DrasaNex
{
    public partial class frmDownloadInstaller : Form
    {
        delegate void IntDelegate(int val);
        delegate void BoolDelegate(bool success);
		delegate void StringDelegate(String msg);
		delegate void IntLongLongDelegate(int val0, long val1, long val2);

        /// <summary>
        /// Created in Shown and set to null on completion or close; FormClosing checks for null so
        /// a finished client is not cancelled again.
        /// </summary>
        WebClient downloadClient;
        Uri downloadLocation;
        String filename = "";
        public string downloadDir;
        String filepathandname = "";
        bool runWhenDone;
        /// <summary>
        /// Set only by the bool downloadCompleted; callers can read it after the dialog closes.
        /// </summary>
        public bool fileDownloadSucceeded;
        /// <summary>
        /// False marks an update of an existing install, for which the installer is started with
        /// silent switches.
        /// </summary>
        bool newInstall = true;

        public frmDownloadInstaller(Uri addr, String name, bool runInstaller, bool freshInstall)
        {
            InitializeComponent();
            this.Icon = Resources.awicon;
            downloadLocation = addr;
            filename = name;
            runWhenDone = runInstaller;
            newInstall = freshInstall;
            fileDownloadSucceeded = false;
        }

        private void frmDownloadInstaller_Shown(object sender, EventArgs e)
        {
            // Paints the dialog before the directory work and the download start.
            this.Update();
            if(!Directory.Exists(frmMain.UpdateInstallers))
            {
                Directory.CreateDirectory(frmMain.UpdateInstallers);
            }

            // For example, a name of setup.exe gives UpdateInstallers\setup.exe.
            filepathandname = frmMain.UpdateInstallers + "\\" + filename;
            try
            {
                downloadClient = new WebClient();
                downloadClient.DownloadProgressChanged +=
                    new DownloadProgressChangedEventHandler(downloadProgressChanged);
                downloadClient.DownloadFileCompleted +=
                    new AsyncCompletedEventHandler(downloadCompleted);
                downloadClient.DownloadFileAsync(downloadLocation, filepathandname);
            }
            catch
            {
                // If the client cannot be set up or started, the dialog closes, and FormClosing
                // deletes any file at the target path because fileDownloadSucceeded is still
                // false.
                Close();
                Dispose();
            }
        }

        public void downloadProgressChanged(object sender, DownloadProgressChangedEventArgs args)
        {
            if (!this.IsDisposed)
            {
                // WebClient raises this event off the UI thread, so the values are passed through
                // Invoke; the IsDisposed check skips events that arrive after the form is gone.
                this.Invoke(new IntLongLongDelegate(setProgressBar), 
                    args.ProgressPercentage, args.BytesReceived, args.TotalBytesToReceive);
            }
        }
        public void downloadCompleted(object sender, AsyncCompletedEventArgs args)
        {
            if (!this.IsDisposed)
            {
				this.Invoke(new StringDelegate(setStatusText), "Installer Download Completed");
                // Passes true when the download was cancelled or failed, so the bool overload
                // treats both cases alike.
                this.Invoke(new BoolDelegate(downloadCompleted), args.Cancelled || args.Error != null);
            }
        }

		public void setProgressBar(int value, long rcvd, long total)
        {
			// Values outside 0 to 100 leave the bar and labels unchanged. Sizes use integer
			// division by 1024: 50, 2048000 and 4096000 show 50% (2000KB/4000KB).
			if (value >= 0 && value <= 100)
            {
                updatingbar.Value = value;
				lblupdating.Text = "Downloading Installer...";
				lblstats.Text = value.ToString() + "% (" + (rcvd/1024).ToString() + "KB/" + (total/1024).ToString() +"KB)";
            }
        }

		public void setStatusText(String msg)
		{
			lblupdating.Text = msg;
		}

        private void frmDownloadInstaller_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(downloadClient != null)
            {
                // Stops a download that is still running when the user closes the dialog.
                downloadClient.CancelAsync();
                downloadClient.Dispose();
                downloadClient = null;
            }
            if (!fileDownloadSucceeded && !String.IsNullOrEmpty(filepathandname))
            {
                if (File.Exists(filepathandname))
                {
                    File.Delete(filepathandname);
                }
            }
        }

        public void downloadCompleted(bool cancelled)
        {
            if (cancelled)
            {
                fileDownloadSucceeded = false;
            }
            else
            {
                fileDownloadSucceeded = true;
            }

            //Close the webclient
            downloadClient.Dispose();
            // Nulling the client before Close makes FormClosing skip CancelAsync, and because
            // fileDownloadSucceeded is already set, a good file is kept.
            downloadClient = null;

            //if enabled, run the downloaded installer
            if (runWhenDone && fileDownloadSucceeded && !String.IsNullOrEmpty(filepathandname))
            {
                // Closing first lets FormClosing run while the flag is true. The file is then
                // launched, or the installer folder is opened when auto-install is off or the
                // launch throws.
                this.Close();
                if (Properties.Settings.Default.AutoInstallUpdatesAfterDownload)
                {
                    try
                    {
                        Process m_process;
                        m_process = new Process();
                        m_process.StartInfo.FileName = filepathandname;
                        //If we are updating then run silent install
                        if (newInstall == false)
                        {
                            m_process.StartInfo.Arguments = "/SP- /silent /noicons";
                        }
                        m_process.Start();
                    }
                    catch
                    {
                        System.Diagnostics.Process.Start(frmMain.UpdateInstallers);
                    }
                }
                else
                {
                    System.Diagnostics.Process.Start(frmMain.UpdateInstallers);
                }
                // In every branch of this block, the current process is then ended.
                Process.GetCurrentProcess().Kill();
            }
			else
				this.Close();
        }

        /// <summary>
        /// Launches a finished download on demand and ends the current process; does nothing unless
        /// the download succeeded and a path was set.
        /// </summary>
        public void runInstaller()
        {
            if (fileDownloadSucceeded && !String.IsNullOrEmpty(filepathandname))
            {
                Process m_process;
                m_process = new Process();
                m_process.StartInfo.FileName = filepathandname;
                //If we are updating then run silent install
                if (newInstall == false)
                {
                    m_process.StartInfo.Arguments = "/SP- /silent /noicons";
                }
                m_process.Start();
                Process.GetCurrentProcess().Kill();
            }
        }
    }
}
