using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GenericHid;

namespace DaliMaster.Tests
{
    /// <summary>
    /// Drives a form's private controls and handlers as the user's clicks would.
    /// </summary>
    static class FormDriver
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Flags).GetValue(form);
        }

        public static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, Flags).Invoke(form, args);
        }

        /// <summary>
        /// Opens the main window as Program.Main does, with its Load handler run.
        /// </summary>
        public static DaliForm Open()
        {
            DaliForm form = new DaliForm();
            Program.Comm = form;
            form.Show();
            Pump(100);
            return form;
        }

        public static object[] Cast(this System.Collections.ICollection items)
        {
            object[] all = new object[items.Count];
            items.CopyTo(all, 0);
            return all;
        }

        /// <summary>
        /// Runs the action and closes the first dialog it opens, which is returned.
        /// </summary>
        public static Form CloseDialogOf(Action action)
        {
            Form dialog = null;
            object[] before = Application.OpenForms.Cast();
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (dialog == null && open.Visible && Array.IndexOf(before, open) < 0)
                    {
                        dialog = open;
                        open.Close();
                        break;
                    }
                }
            };
            closer.Start();
            action();
            closer.Stop();
            return dialog;
        }

        /// <summary>
        /// Runs the window's message loop for the given time.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }
    }
}
