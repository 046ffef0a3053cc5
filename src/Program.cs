using System;
using System.Windows.Forms;

namespace GardaLia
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
            // This has to run before any window is created, because Windows Forms throws if it is
            // called after one exists.
            Application.SetCompatibleTextRenderingDefault(false);

            //Nothing here posts to the UI thread's SynchronizationContext, and under Mono a WCF call made on
            //a thread that has the Windows Forms one can wait on it and time out.
            WindowsFormsSynchronizationContext.AutoInstall = false;

            //frmMain stays hidden until "View Log", so it is not made the loop's main form: Mono holds back
            //every timer until the main form has loaded, and a hidden one never loads.  Closing it ends the loop.
            frmMain main = new frmMain();
            // Application.Run() with no form never ends by itself, so disposing frmMain is the
            // only way this loop ends.
            main.Disposed += (sender, e) => Application.ExitThread();
            Application.Run();
        }
    }
}
