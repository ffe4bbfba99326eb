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

        public static object[] Cast(this System.Collections.IList items)
        {
            object[] all = new object[items.Count];
            items.CopyTo(all, 0);
            return all;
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
