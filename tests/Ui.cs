using System;
using System.Collections.Concurrent;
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
