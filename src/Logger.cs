/*
 * Writes a text log file in a given folder, either as free-form lines with a bracketed timestamp
 * or as CSV rows whose first column is a timestamp. Open must be called before any write. Until
 * then, or after any open or write failure, writes are silently dropped because isLogOpen is
 * false. Open and Close bracket the session with start and end marker lines, which the overloads
 * can leave out.
 */
using System;
using System.IO;

namespace DrasaNex
{
    public class Logger : IDisposable
    {
        private string fileroot = "";
        /// <summary>
        /// Set false whenever opening or writing throws, and it is the only guard that AppendToLog
        /// and AppendToCSVLog check.
        /// </summary>
        private bool isLogOpen;
        public bool isOpen
        {
            get { return isLogOpen; }
        }
        public string logPath
        {
            get {return fileroot;}
        }

        private StreamWriter log;

        /// <summary>
        /// Joins folder and name with a backslash; no file is touched until Open.
        /// </summary>
        public Logger(string name, string path)
        {
            fileroot = path + @"\" + name;
        }

        /// <summary>
        /// Creates the file when it is missing and otherwise appends to it; AutoFlush makes each
        /// line reach disk as it is written. isLogOpen is set before the writer is built, so a
        /// constructor failure lands in the catch, which resets it.
        /// </summary>
        public void Open()
        {
            try
            {
                if (!File.Exists(fileroot))
                {
                    this.isLogOpen = true;
                    log = new StreamWriter(fileroot, false);
                    log.AutoFlush = true;
                }
                else
                {
                    this.isLogOpen = true;
                    log = new StreamWriter(fileroot, true);
                    log.AutoFlush = true;
                }
                this.AppendToLog("=~=~=~=~=~=~=~=~=~=~=~= FenleTec Toolkit Log Started: " + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") + " =~=~=~=~=~=~=~=~=~=~=~=", false);
            }
            catch (Exception)
            {
                this.log = null;
                this.isLogOpen = false;
            }
        }

        public void Open(bool startMarker)
        {
            try
            {
                if (!File.Exists(fileroot))
                {
                    isLogOpen = true;
                    log = new StreamWriter(fileroot, false);
                    log.AutoFlush = true;
                }
                else
                {
                    isLogOpen = true;
                    log = new StreamWriter(fileroot, true);
                    log.AutoFlush = true;
                }
                if(startMarker) AppendToLog("=~=~=~=~=~=~=~=~=~=~=~= FenleTec Toolkit Log Started: "
                    + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") + " =~=~=~=~=~=~=~=~=~=~=~=", false);
            }
            catch (Exception)
            {
                log = null;
                isLogOpen = false;
            }
        }
        

        /// <summary>
        /// Trailing CR and LF are trimmed, then one extra line feed is added before WriteLine, so
        /// each entry is followed by a blank line: "done\r\n" is written as done, a line feed, then
        /// the writer's newline.
        /// </summary>
        public void AppendToLog(string logmsg, bool timestamp)
        {
            char[] endings = { '\r', '\n' };
            logmsg = logmsg.TrimEnd(endings);

            if (timestamp)
            {
                logmsg =  DateTime.Now.ToString("[MM/dd/yyyy HH:mm:ss.fff] ") + logmsg;
            }
            if (this.isLogOpen)
            {
                try
                {
                    log.WriteLine(logmsg + "\n");
                }
                catch (Exception)
                {
                    this.log = null;
                    this.isLogOpen = false;
                }
            }
        }

        /// <summary>
        /// Write to log with Timestamp Option, CSV Format
        /// </summary>
        public void AppendToCSVLog(string logmsg, bool timestamp)
        {
            // Unlike AppendToLog, no extra line feed is added, so each call is exactly one CSV
            // row; the timestamp ends in a comma so it becomes the first field.
            char[] endings = { '\r', '\n' };
            logmsg = logmsg.TrimEnd(endings);

            if (timestamp)
            {
                logmsg = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.fff,") + logmsg;
            }
            if (this.isLogOpen)
            {
                try
                {
                    log.WriteLine(logmsg);
                }
                catch (Exception)
                {
                    this.log = null;
                    this.isLogOpen = false;
                }
            }
        }

        /// <summary>
        /// Writes the end marker through AppendToLog, then releases the writer; when the log is not
        /// open, the call does nothing.
        /// </summary>
        public void Close()
        {
            if (this.isLogOpen)
            {
                AppendToLog("=~=~=~=~=~=~=~=~=~=~=~= FenleTec Toolkit Log Ended:    " + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") + " =~=~=~=~=~=~=~=~=~=~=~=", false);
                // A failed end-marker write has already dropped the writer.
                log?.Close();
                log?.Dispose();
                this.isLogOpen = false;
            }
        }

        public void Close(bool endMarker)
        {
            if (this.isLogOpen)
            {
                if (endMarker) AppendToLog("=~=~=~=~=~=~=~=~=~=~=~= FenleTec Toolkit Log Ended:    " + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") + " =~=~=~=~=~=~=~=~=~=~=~=", false);
                // A failed end-marker write has already dropped the writer.
                log?.Close();
                log?.Dispose();
                this.isLogOpen = false;
            }
        }

        /// <summary>
        /// Closes the writer if one was ever created, without writing an end marker.
        /// </summary>
        public void Dispose()
        {
            if (log == null) return;
            log.Close();
            log.Dispose();
        }
    }
}
