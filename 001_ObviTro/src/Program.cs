using System;
using System.Windows.Forms;
using ZalvoviaOIBusinessLogic.Classes;
using System.Threading;

namespace ObviTro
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

            bool runningMutexStatus = false;
            
            // Give the ability to check for mutex's.
            Mutex runningMutex = new Mutex(true, "Application", out runningMutexStatus);

            // Allow the application to run only if 1 instance exists.
            if (runningMutexStatus == true)
            {
                // Always initialize the application.
                ZalvoviaApp.FetchApplicationValues();
                DatabaseContext.Initialize();

                bool abortApp = false;

                if (!ZalvoviaApp.ValidAuth)
                {
                    MessageBox.Show("Your Zalvovia application has not been authorized for more than 1 month and therefore cannot be used with the ObviTro application.", "ObviTro",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    abortApp = true;
                }
                else if( !DatabaseContext.TestConnection() )
                {
                    MessageBox.Show("The Zalvovia database for this application could not be reached. Please ensure that you launch this application through a valid Zalvovia product and try again.", "ObviTro",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    abortApp = true;
                }

                // Check if we have evolution to connect.
                if (!abortApp && ZalvoviaApp.InterfaceType == TPInterfaceType.Evolution)
                {
                    string evolutionError = ZalvoviaApp.ConnectEvolution();
                    if (evolutionError != "")
                    {
                        abortApp = true;
                        MessageBox.Show("Evolution Error: " + evolutionError, "ObviTro",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (!abortApp)
                    Application.Run(new frmMain());
                else
                    Application.Exit();
            }
            else
            {
                // Notifiy the user the application is running and exit.
                MessageBox.Show("ObviTro is already running.", "ObviTro",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }

            // Keeps the mutex alive, and so owned, until the application ends.
            GC.KeepAlive(runningMutex);
        }
    }
}
