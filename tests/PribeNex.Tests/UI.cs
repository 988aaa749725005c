using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PribeNex.Tests
{
    /// <summary>
    /// Drives the program's forms from a test: pumps messages, reaches their private controls, and
    /// answers the modal dialogs that open while an action runs.
    /// </summary>
    static class UI
    {
        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        public static bool Wait(Func<bool> done, int ms = 15000)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Opens the main window on a settings file holding settings, or on a missing one when
        /// settings is null.
        /// </summary>
        public static FormMain OpenMain(string settings)
        {
            FormMain.confFile = Path.GetTempFileName();
            if (settings == null) File.Delete(FormMain.confFile);
            else File.WriteAllText(FormMain.confFile, settings);
            FormMain main = new FormMain();
            main.Show();
            return main;
        }

        public static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>
        /// Runs action; every 100 ms, while it waits in a modal loop, answer sees each open form.
        /// answer must not block: what blocks is posted with BeginInvoke.
        /// </summary>
        public static void Modal(Action action, Action<Form> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) answer(form);
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }
    }
}
