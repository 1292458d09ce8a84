using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PatrolTests
{
    /// <summary>Drives forms as a user would: reads private controls, clicks, and answers message boxes.</summary>
    public static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(owner);
                PropertyInfo p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (p != null) return (T)p.GetValue(owner, null);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null) return m.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, method);
        }

        /// <summary>
        /// Runs the action on this thread while every modal dialog that opens (a message box or a form shown
        /// with ShowDialog) is recorded by its text and closed with the given answer. Returns the texts seen.
        /// </summary>
        public static List<string> Answering(DialogResult answer, Action action)
        {
            var seen = new List<string>();
            var known = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) known.Add(f);
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(EnumerateForms()))
                {
                    if (known.Contains(f) || !f.Visible || !f.Modal) continue;
                    known.Add(f);
                    seen.Add(DialogText(f));
                    Form dialog = f;
                    MethodInvoker close = () => { dialog.DialogResult = answer; dialog.Close(); };
                    // A dialog that a worker thread shows is answered on that thread.
                    if (dialog.InvokeRequired) dialog.BeginInvoke(close); else close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// Runs open, which shows a T with ShowDialog, and hands the dialog to use while it is up (closing it
        /// after if use left it open). Any other window that opens instead is closed and fails the test.
        /// </summary>
        public static void Modal<T>(Action open, Action<T> use) where T : Form
        {
            var known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            ExceptionDispatchInfo failed = null;
            bool shown = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !known.Contains(x) && x.Visible && x.Modal);
                if (f == null) return;
                timer.Stop();
                if (f is T)
                {
                    shown = true;
                    try { use((T)f); }
                    catch (Exception e) { failed = ExceptionDispatchInfo.Capture(e); }
                }
                else failed = ExceptionDispatchInfo.Capture(new Exception(f.Text + " opened instead of " + typeof(T).Name));
                if (!f.IsDisposed) f.Close();
            };
            timer.Start();
            try { open(); }
            finally { timer.Dispose(); }
            if (failed != null) failed.Throw();
            Assert.True(shown, typeof(T).Name + " did not open");
        }

        private static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        private static string DialogText(Form f)
        {
            // A message box keeps its message in a private field of Mono's MessageBoxForm.
            FieldInfo msg = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return msg != null ? Convert.ToString(msg.GetValue(f)) : f.Text;
        }
    }
}
