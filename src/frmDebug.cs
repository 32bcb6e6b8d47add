/*
 * Shows a serial debug console. Text from elsewhere arrives through write, which posts it onto the
 * UI thread and appends it. Keystrokes typed into the box are collected in inputBuffer and sent to
 * the serial port as one line when Enter is pressed. KeyDown and KeyPress work together so the
 * user can only erase characters typed in the current line, not received output. Closing the
 * window only hides it, so the same instance and its port reference survive across openings.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using Extensions;
using DrasaNex.Properties;

namespace DrasaNex
{
    public partial class frmDebug : Form
    {
        /// <summary>
        /// Lets append be posted to the text box's UI thread through BeginInvoke.
        /// </summary>
        private delegate void StringDelegate(string s);

        /// <summary>
        /// Set true in Shown and false in FormClosed; write drops text whenever it is false.
        /// </summary>
        private bool is_shown;

        /// <summary>
        /// Characters typed since the last Enter; its length decides whether Backspace is allowed
        /// and how much echoed text is removed on Enter.
        /// </summary>
        private String inputBuffer = "";

        private SerialPort serialPort;

        private Semaphore write_port_semaphore = new Semaphore(0, 1);

        public frmDebug(SerialPort port, String titlebar)
        {
            InitializeComponent();
            this.Icon = Resources.awicon;

            this.Text = "[Debug] " + titlebar;
            // The port may be null; Enter then clears the typed line without sending it.
            serialPort = port;
        }

        private void frmDebug_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hiding and cancelling keeps the form and its handle alive, so write can keep posting
            // to it and the window can be shown again.
            Hide();
            e.Cancel = true;
        }

        private void debugterminal_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Back:
                    // With nothing typed, the key is swallowed so received output cannot be
                    // erased.
                    if (inputBuffer.Length > 0)
                        inputBuffer = inputBuffer.Substring(0, inputBuffer.Length - 1);
                    else
                        e.Handled = true;
                    break;
                case '\r':
                    //echoed input buffer
                    inputBuffer = inputBuffer + e.KeyChar.ToString();
                    //Echo Keys
                    debugterminal.SuspendLayout();
                    // Remove the text the user typed from the text field, it will be reloaded when the serial io is finished
                    if (debugterminal.Text.Length >= inputBuffer.Length)
                    {
                        // This runs only when the text is at least as long as the buffer, so
                        // Substring never gets a negative length.
                        debugterminal.Text = debugterminal.Text.Substring(0,
                            debugterminal.Text.Length - inputBuffer.Length);
                    }
                    //force text box to scroll to bottom
                    this.debugterminal.ScrollToBottom();
                    debugterminal.ResumeLayout();

                    //write to the uart and clear the input buffer
                    if (serialPort != null && serialPort.IsOpen)
                    {
                        // The whole line, including the trailing carriage return, goes out in a
                        // single write.
                        serialPort.Write(inputBuffer);
                    }
                    inputBuffer = "";

                    break;
                case '&':
                    //Reserved character as command terminated for labjack comms; it is kept out of
                    //the text box as well as the buffer, so the echo removal stays in step.
                    e.Handled = true;
                    break;
                default:
                    //Built String for sending to serial port.
                    inputBuffer = inputBuffer + e.KeyChar.ToString();
                    break;
            }
        }

        private void append(String s)
        {
            this.debugterminal.AppendText(s);
            // Refresh repaints at once rather than waiting for the message loop.
            this.debugterminal.Refresh();
        }

        /// <summary>
        /// Writes a string to the text box
        /// </summary>
        /// <param name="s">The string to write to the text box</param>
        public void write(String s)
        {
            if (this.is_shown)
            {
                Object o = this.debugterminal;

                Monitor.Enter(o);

                // BeginInvoke queues append on the UI thread and returns at once, so callers on
                // other threads are not blocked; the Monitor only serialises the posting itself.
                this.debugterminal.BeginInvoke(new StringDelegate(this.append), s);

                Monitor.Exit(o);
            }
        }

        private void debugterminal_TextChanged(object sender, EventArgs e)
        {
            debugterminal.SuspendLayout();
            // Runs on every change, typed or appended, so the newest text stays in view.
            debugterminal.ScrollToBottom();
            debugterminal.ResumeLayout();
        }

        private void debugterminal_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Back: //Backspace
					// Backspace is allowed only when there is typed input and the caret sits at
					// the very end, where the typed characters are.
					if(inputBuffer.Length <= 0 || debugterminal.SelectionStart != debugterminal.TextLength)
		                e.Handled = true;
					break;
                // Delete is always blocked, since it would remove text after the caret, which can
                // only be earlier output.
                case Keys.Delete:
                    //Delete Key
                    e.Handled = true;
                    break;
            }
        }

        private void frmDebug_Shown(object sender, EventArgs e)
        {
            this.is_shown = true;
        }

        private void frmDebug_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.is_shown = false;
        }
    }
}
