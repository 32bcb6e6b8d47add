using System;
using System.Collections;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DrasaNex.Tests
{
    /// <summary>
    /// One long-lived UI thread for every test: windows are created, driven and closed on it, and
    /// their reader threads' Invoke calls are pumped by the waits below.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly System.Collections.Generic.List<System.Windows.Forms.Timer> watchers = new System.Collections.Generic.List<System.Windows.Forms.Timer>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action test)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { test(); }
                    catch (Exception e) { error = e; }
                    finally
                    {
                        foreach (System.Windows.Forms.Timer t in watchers) t.Dispose();
                        watchers.Clear();
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Pumps messages until the condition holds; false when the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Pump(int ms) { WaitFor(() => false, ms); }

        /// <summary>
        /// Runs the action on the first visible open form that matches, from a timer that keeps
        /// ticking inside a modal loop; the action is expected to close that form.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> action)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            watchers.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            WhenShown(f => f is T, f => action((T)f));
        }

        /// <summary>Clicks the named button (OK, Yes, No...) of the next message box.</summary>
        public static void AnswerMessageBox(string button)
        {
            WhenShown(f => f.GetType().Name == "MessageBoxForm",
                box => Descendants(box).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick());
        }

        public static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c)) yield return d;
            }
        }

        /// <summary>
        /// Opens a dialog through a window's handler (none when the caller already did) and waits
        /// until it is in the window's FormList and on screen.
        /// </summary>
        public static T Dialog<T>(Form window, string handler = null) where T : Form
        {
            if (handler != null) Click(window, handler);
            ArrayList list = Field<ArrayList>(window, "FormList");
            T dialog = null;
            Xunit.Assert.True(WaitFor(() => (dialog = list.OfType<T>().FirstOrDefault()) != null && dialog.Visible));
            return dialog;
        }

        /// <summary>Fills the linearizer's "Add Row" prompt when it shows, and presses OK.</summary>
        public static void AnswerAddRow(string frequency, string kFactor)
        {
            WhenShown(f => f.Text == "Add Row", prompt =>
            {
                TextBox[] boxes = prompt.Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = frequency;
                boxes[1].Text = kFactor;
                prompt.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
        }

        /// <summary>
        /// Runs the test with frmMain.FirmwareDir pointed at a new folder holding one image: all
        /// 0xFF (blank) from offset 0x3000 but for a byte in each of the given pages.
        /// </summary>
        public static void WithFirmware(string name, int size, int pageSize, int[] pages, Action test)
        {
            string saved = frmMain.FirmwareDir;
            frmMain.FirmwareDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            byte[] image = Enumerable.Repeat((byte)0xFF, size).ToArray();
            foreach (int page in pages) image[0x3000 + page * pageSize + page] = (byte)page;
            File.WriteAllBytes(Path.Combine(frmMain.FirmwareDir, name), image);
            try { test(); }
            finally { frmMain.FirmwareDir = saved; }
        }

        /// <summary>Runs the action with the calling thread's culture set to the named one.</summary>
        public static void InCulture(string name, Action action)
        {
            System.Globalization.CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(name);
            try { action(); }
            finally { Thread.CurrentThread.CurrentCulture = saved; }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>The Text of a private control or tool-strip item.</summary>
        public static string Text(object owner, string name)
        {
            object item = Field<object>(owner, name);
            return (string)item.GetType().GetProperty("Text").GetValue(item, null);
        }

        /// <summary>Calls a private handler as a click on the control would.</summary>
        public static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(owner, new object[] { owner, EventArgs.Empty });
        }
    }
}
