/*
 * Starts the DigitalBook viewer inside a Datalogics PDFL library session, which stays open until
 * the main form exits. It checks the command line, hands the parts to FormHeracles and runs that
 * form through SingleApplication, so a second instance only shows a message.
 */
using System;
using System.Windows.Forms;

using Datalogics.PDFL;

namespace DigitalBook
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{			
			using (Datalogics.PDFL.Library library = new Datalogics.PDFL.Library())
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				// Unhandled exceptions on the UI thread are shown in a message box by
				// Application_ThreadException instead of ending the process.
				Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
				// Mono's WCF client can deadlock when a call is made on a thread with the WinForms
				// synchronization context, as FormHeracles' calls are: forms get none.
				WindowsFormsSynchronizationContext.AutoInstall = false;
				
				// A failed license check throws, which leaves the using block and disposes the
				// library.
				if (!Library.EnableLicensedBehavior("YOUR-PDFL-LICENSE-KEY"))
					throw new ApplicationException("Licensed behavior failure");
				// Arguments are domain address, textbook code, then user and classification joined
				// by '|'; any other count shows a message and returns.
				if(args.Length == 3)
				{
					string domainAddress = args[0];
					string textbookCode = args[1];

                    // Element 1 is indexed directly, so the third argument needs at least one '|'.
                    string[] userAndClassification = args[2].Split('|');

                    // SingleApplication.Run returns false when it did not start this form.
                    if (!SingleApplication.Run(
                            new FormHeracles(domainAddress, textbookCode, userAndClassification[0], userAndClassification[1])))
                    {
                        System.Windows.Forms.MessageBox.Show("프로그램이 이미 실행중입니다");
                        return;
                    }
				} 
				else
				{
                    System.Windows.Forms.MessageBox.Show("디지털 참고서 실행 형식이 맞지 않습니다.");
                    return;
				}
			}

            System.Windows.Forms.Application.Exit();
		}

		static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			MessageBox.Show(e.Exception.ToString(), "Exception Occurred");
		}
	}
}
