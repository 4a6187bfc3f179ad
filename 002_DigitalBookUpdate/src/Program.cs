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
            Application.Run(new frmMain(args[0], args[1], args[2]));
        }
    }
}
