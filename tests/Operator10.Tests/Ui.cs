using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Operator10.Tests
{
    /// <summary>
    /// Drives the program's windows from a test: steps act on each window once it is open, from a timer
    /// that ticks inside the modal loops (ShowDialog, MessageBox), so a job runs as a user would run it.
    /// </summary>
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static object Field(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var field = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (field != null) return field.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Calls a form's own handler, as a click on its control does.</summary>
        public static object Call(object o, string method, params object[] args)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var m = t.GetMethods(Any | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }

        public static object Click(object o, string handler) => Call(o, handler, o, EventArgs.Empty);

        // A WinForms message box, or the program's own (ZendeLiaMessageBox: caption in ts_main, body in txt_Body).
        public static bool IsMessage(Form f) => f.GetType().Name == "MessageBoxForm" || f.Controls.ContainsKey("tsc_top");

        public static string MessageText(Form box) => box.Controls.ContainsKey("tsc_top")
            ? ((ZendeLia.ZendeLiaToolStrip)box.Controls.Find("ts_main", true)[0]).ZendeLia_StatusText + ": " + box.Controls.Find("txt_Body", true)[0].Text : (string)typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", Any).GetValue(box);

        public static Form Shown(Func<Form, bool> which) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && which(f));

        /// <summary>
        /// Runs the job, then each step once a window it matches is open. A message box no step expects
        /// is recorded ("unexpected: text") and closed; returns the windows seen.
        /// </summary>
        public static List<string> Run(Action job, params (Func<Form, bool> Which, Action<Form> Act)[] steps)
        {
            var queue = new Queue<(Func<Form, bool> Which, Action<Form> Act)>(steps);
            var seen = new List<string>();
            Exception failed = null;
            // The number of modal windows up as each running step began: a step runs to its end before the next is taken, as a
            // user waits for a window's handler, unless it opened a modal window whose steps follow. A tick inside a step that
            // pumps (MultiEdit's OK, Press waiting for a button) otherwise acted on the window below its dialog, and Mono ignores
            // a Close while another modal window is active.
            var running = new Stack<int>();
            int modal() => Application.OpenForms.Cast<Form>().Count(f => f.Visible && f.Modal);
            using (var timer = new Timer { Interval = 100 })
            {
                int ticks = 0;
                timer.Tick += (s, e) =>
                {
                    if (++ticks > 600) { foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); return; }
                    if (running.Count > 0 && modal() <= running.Peek()) return;
                    var form = queue.Count == 0 ? null : Shown(queue.Peek().Which);
                    if (form == null)
                    {
                        var other = Shown(IsMessage);
                        if (other != null) { seen.Add("unexpected: " + MessageText(other)); other.BeginInvoke((Action)other.Close); }
                        return;
                    }
                    var step = queue.Dequeue();
                    seen.Add(IsMessage(form) ? MessageText(form) : form.GetType().Name);
                    // Acted on from the message queue, so the tick ends before a step opens a modal window.
                    // A step that throws ends the run (its windows closed on the next tick) and fails the test with its own error.
                    form.BeginInvoke((Action)(() => { running.Push(modal()); try { step.Act(form); } catch (Exception ex) { failed = ex; ticks = 600; } finally { running.Pop(); } }));
                };
                var before = Application.OpenForms.Cast<Form>().ToList();
                timer.Start();
                job();
                // The steps of windows the job left open (shown without a dialog) run after it returns: on a busy machine they
                // take seconds, so while such a window is open the run waits for them as long as the timer would (60 s).
                for (int i = 0; queue.Count > 0 && ticks <= 600 && (i < 40 || Application.OpenForms.Cast<Form>().Any(f => f.Visible && !before.Contains(f))); i++)
                { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            }
            if (failed != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failed).Throw();
            // Thrown as Assert.Empty throws it (AutoUpdateTests catches it), with the windows seen.
            if (queue.Count > 0) throw Xunit.Sdk.EmptyException.ForNonEmptyCollection(queue.Count + " steps left; seen: " + string.Join(", ", seen));
            return seen;
        }
    }
}
