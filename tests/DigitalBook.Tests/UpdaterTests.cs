using System;
using System.Linq;
using DigitalBookUpdate;
using Microsoft.Win32;
using Xunit;

namespace DigitalBook.Tests
{
    public class UpdaterTests
    {
        static void SetInstallVersion(string version)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\BrataRex\DigitalBook"))
                rk.SetValue("InstallVersion", version);
        }

        [Fact]
        public void Without_the_service_the_update_reports_why_it_failed()
        {
            SetInstallVersion("1.0");
            var run = Ui.Run(() => new frmMain("localhost", "BOOK01", "user1|S"));
            Assert.Contains(run.Dialogs, d => d.Caption == "[ 다음과 같은 이유로 업데이트에 실패하였습니다. ]");
            Assert.IsType<System.ServiceModel.EndpointNotFoundException>(run.Error);
        }
    }
}
