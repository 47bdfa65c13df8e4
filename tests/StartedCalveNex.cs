using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MainForm = CalveNex.CalveNex;

namespace Tests
{
    /// <summary>
    /// Starts the CalveNex main window as Main does and watches the windows that open from it.
    /// </summary>
    public abstract class StartedCalveNex : FreshMachine, IDisposable
    {
        protected readonly List<EventHandler> watchers = new List<EventHandler>();
        protected readonly List<string> opened = new List<string>();
        // Dialogs that the program closes but never disposes: Mono's finalizer would dispose
        // them off the UI thread, detaching them from their owner there, and end the run.
        private readonly HashSet<Form> shown = new HashSet<Form>();
        protected MainForm main;

        /// <summary>Creates CalveNex as Main does and pumps messages until ORun has finished.</summary>
        protected MainForm Started()
        {
            Watch<Form>(f => f.GetType().Name == "MessageBoxForm", f => f.Close(), false);
            main = new MainForm(string.Empty);
            main.Show();
            for (int waited = 0; Field<bool>(main, "calveNexRunOpenCase"); waited += 20)
            {
                if (waited > 120000) throw new TimeoutException("CalveNex startup");
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return main;
        }

        /// <summary>
        /// Records every window that opens ("Type: Title") and acts on the first visible one of
        /// type T that matches, from whatever message loop is running (ShowDialog's included).
        /// </summary>
        protected void Watch<T>(Func<T, bool> match, Action<T> act, bool once = true) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    string seen = form.GetType().Name + ": " + form.Text;
                    if (!opened.Contains(seen)) opened.Add(seen);
                    shown.Add(form);
                    if (form is T && form.Visible && match((T)form))
                    {
                        if (once) Application.Idle -= idle;
                        act((T)form);
                        if (once) return;
                    }
                }
            };
            watchers.Add(idle);
            Application.Idle += idle;
        }

        public void Dispose()
        {
            foreach (EventHandler idle in watchers) Application.Idle -= idle;
            foreach (Form form in Application.OpenForms.Cast<Form>().Concat(shown).Where(f => f != main).ToList()) form.Dispose();
            if (main != null) main.Dispose();
        }
    }
}
