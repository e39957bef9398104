using System;
using System.Windows.Forms;

namespace FenreLio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // frmMain closes itself in its constructor when the database cannot be reached.
            frmMain frmMain = new frmMain();
            if (!frmMain.IsDisposed)
            {
                Application.Run(frmMain);
            }
        }
    }
}
