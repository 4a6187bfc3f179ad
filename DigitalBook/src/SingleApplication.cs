using System.Threading;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// Runs the viewer's main form only while no other viewer runs on this machine.
    /// </summary>
    public static class SingleApplication
    {
        /// <summary>
        /// Returns false at once when another viewer holds the mutex; otherwise runs the form like
        /// Application.Run and returns true after it closes.
        /// </summary>
        public static bool Run(Form form)
        {
            bool createdNew;
            using (Mutex mutex = new Mutex(true, "DigitalBook.SingleApplication", out createdNew))
            {
                if (!createdNew)
                    return false;
                Application.Run(form);
                mutex.ReleaseMutex();
                return true;
            }
        }
    }
}
