using System;
using System.Windows.Forms;

namespace PCL6115_EV2
{
    static class Program
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment for the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
