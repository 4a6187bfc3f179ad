using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using DigitalBookUpdate;
using Microsoft.Win32;
using TextBookService;
using Xunit;

namespace DigitalBook.Tests
{
    // The updater's job against the TextBookService stand-in (stubs/TextBookService) on port 8731, the
    // endpoint of the updater's and the test's .config.
    public class UpdaterTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "UpdaterTests-" + Guid.NewGuid().ToString("N"));
        readonly string data;
        readonly Server server;

        public UpdaterTests()
        {
            data = Path.Combine(root, "data");
            Directory.CreateDirectory(Path.Combine(data, "updatefiles"));
            File.WriteAllText(Path.Combine(data, "setupversion.txt"), "1.0");
            server = new Server(8731, data);
            // Every test installs version 1.0; the server's version differs where a test needs it.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\BrataRex\DigitalBook"))
                rk.SetValue("InstallVersion", "1.0");
        }

        public void Dispose()
        {
            server.Stop();
            Directory.Delete(root, true);
        }

        static void WriteFile(string path, string text, DateTime lastWrite)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            File.SetLastWriteTime(path, lastWrite);
        }

        static void Run(string file, string arguments)
        {
            Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false }).WaitForExit();
        }

        // Inside the test host Application.StartupPath is the SDK's test host folder, so the updater
        // runs as its own process (the README's command) from a folder of its own, where a script
        // named DigitalBook.exe stands for the viewer and writes down the arguments it was started with.
        [Fact]
        public void The_update_downloads_missing_and_older_files_and_starts_the_viewer()
        {
            string updates = Path.Combine(data, "updatefiles");
            WriteFile(Path.Combine(updates, "a.txt"), "new a", DateTime.Now);
            WriteFile(Path.Combine(updates, "sub", "b.txt"), "new b", DateTime.Now);
            WriteFile(Path.Combine(updates, "c.txt"), "server c", new DateTime(2001, 1, 1));
            WriteFile(Path.Combine(updates, @"..\d.txt"), "outside", DateTime.Now); // a row leaving the folder
            server.Start();

            string app = Path.Combine(root, "app");
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(app);
            foreach (string name in new[] { "DigitalBookUpdate.exe", "DigitalBookUpdate.exe.config", "libuser32.so", "libkernel32.so" })
                File.Copy(Path.Combine(bin, name), Path.Combine(app, name));
            File.WriteAllText(Path.Combine(app, "DigitalBook.exe"), "#!/bin/sh\necho \"$@\" > \"$(dirname \"$0\")/launched.txt\"\n");
            Run("chmod", "+x \"" + Path.Combine(app, "DigitalBook.exe") + "\"");
            WriteFile(Path.Combine(app, "sub", "b.txt"), "old b", new DateTime(2000, 1, 1));
            WriteFile(Path.Combine(app, "c.txt"), "local c", DateTime.Now);

            var start = new ProcessStartInfo("mono", "DigitalBookUpdate.exe localhost BOOK01 \"user1|S\"") { UseShellExecute = false, WorkingDirectory = app };
            start.EnvironmentVariables["http_proxy"] = "http://localhost:8731/";
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["MONO_PATH"] = bin;
            using (Process updater = Process.Start(start))
            {
                if (!updater.WaitForExit(60000))
                {
                    updater.Kill();
                    Assert.Fail("The updater did not end (a message box stays open when it fails).");
                }
            }

            Assert.Equal("new a", File.ReadAllText(Path.Combine(app, "a.txt")));
            Assert.Equal("new b", File.ReadAllText(Path.Combine(app, "sub", "b.txt")));
            Assert.Equal("local c", File.ReadAllText(Path.Combine(app, "c.txt")));
            Assert.False(File.Exists(Path.Combine(root, "d.txt")));
            string launched = Path.Combine(app, "launched.txt");
            for (int i = 0; i < 50 && !(File.Exists(launched) && new FileInfo(launched).Length > 0); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal("localhost BOOK01 user1|S", File.ReadAllText(launched).Trim());
        }

        [Fact]
        public void Another_install_version_shows_the_new_installer_message_and_ends()
        {
            File.WriteAllText(Path.Combine(data, "setupversion.txt"), "2.0");
            server.Start();
            var run = Ui.Run(() => new frmMain("localhost", "BOOK01", "user1|S"));
            Assert.Equal("[ 업데이트 확인 ]", run.Dialogs[0].Caption);
            Assert.Null(run.Error);
        }

        [Fact]
        public void Without_the_service_the_update_reports_why_it_failed_and_ends()
        {
            var run = Ui.Run(() => new frmMain("localhost", "BOOK01", "user1|S"));
            Assert.Contains(run.Dialogs, d => d.Caption == "[ 다음과 같은 이유로 업데이트에 실패하였습니다. ]");
            Assert.Null(run.Error);
        }

        // Past the version check: the service fails to list the files (it has no update folder),
        // or a download can't reach the file host. Each says so and ends; no viewer is started
        // (in the test host there is none beside the updater: starting it would throw).
        [Fact]
        public void A_failed_file_list_or_download_is_reported_and_starts_no_viewer()
        {
            string updates = Path.Combine(data, "updatefiles");
            Directory.Delete(updates);
            server.Start();
            var listFailed = Ui.Run(() => new frmMain("localhost", "BOOK01", "user1|S"));

            Directory.CreateDirectory(updates);
            WriteFile(Path.Combine(updates, "u" + Guid.NewGuid().ToString("N") + ".txt"), "new", DateTime.Now);
            // The file host through a proxy that isn't there; the service (localhost) directly.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://localhost:1/", true);
            UiRun downloadFailed;
            try
            {
                downloadFailed = Ui.Run(() => new frmMain("localhost", "BOOK01", "user1|S"));
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }

            Assert.Null(listFailed.Error);
            Assert.Equal(new[] { "[프로그램 오류]: 업데이트 서버와 연결할 수 없습니다." }, listFailed.Dialogs.Select(d => d.ToString()));
            Assert.Null(downloadFailed.Error);
            Assert.Equal(new[] { "[프로그램 오류]" }, downloadFailed.Dialogs.Select(d => d.Caption));
        }
    }
}
