using System;
using System.Windows.Forms;

namespace DigitalBookUpdate
{
    static class Program
    {
        // args: address bookcode id, handed on to DigitalBook.exe after the update.
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono's WCF client can deadlock when a call is made on a thread with the WinForms
            // synchronization context, as frmMain's calls are: forms get none.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.Run(new frmMain(args[0], args[1], args[2]));
        }
    }
}
