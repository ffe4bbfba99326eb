using System;
using System.Windows.Forms;

namespace GenericHid
{
    static class Program
    {
        /// <summary>
        /// The running main window; the rule scheduler sends its frames through it.
        /// </summary>
        public static DaliForm Comm;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Comm = new DaliForm();
            Application.Run(Comm);
        }
    }
}
