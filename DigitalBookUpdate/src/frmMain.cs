/*
 * Runs before the viewer as its updater, all inside the Shown handler on the UI thread. It first
 * compares the install version stored under the current user's registry with the version the web
 * service reports; if they differ, it opens the download of a new setup program and closes.
 * Otherwise it asks the service for a table of update files, brings each listed file that is
 * missing or older than the server's time up to date through FileDown and GetFile, then starts
 * DigitalBook.exe and closes. Any failure shows a message and closes the form without starting the
 * viewer.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DigitalBookUpdate
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// The parameterless constructor takes its endpoint from the application configuration.
        /// </summary>
        private DigitalBookUpdate.ServiceReference_happy.TextBookServiceSoapClient wsrTextBookService = new ServiceReference_happy.TextBookServiceSoapClient();
        /// <summary>
        /// Replaced by the service's result; set to null when that call throws.
        /// </summary>
        private DataSet ds = new DataSet();

        private string query = string.Empty;
        private string address = string.Empty;
        private string bookcode = string.Empty;
        private string id = string.Empty;

        /// <summary>
        /// The three values are handed on unchanged to the viewer's command line.
        /// </summary>
        public frmMain(string _address, string _bookcode, string _id)
        {
            InitializeComponent();

            address = _address;
            bookcode = _bookcode;
            id = _id;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            SYSTEM_INFO sysInfo = new SYSTEM_INFO();

            // Fills the struct with the machine's native architecture, even when this process runs
            // as 32-bit under WOW64.
            GetNativeSystemInfo(ref sysInfo);

            switch (sysInfo.wProcessorArchitecture)
            {
                case PROCESSOR_ARCHITECTURE_AMD64:
                    //x64
                    break;
                case PROCESSOR_ARCHITECTURE_INTEL:
                    //x86
                    break;
            }

            ProcessStartInfo pInfo = new ProcessStartInfo(Application.StartupPath + @"\DigitalBook.exe");
            // Joined with single spaces in this order: address, book code, id.
            pInfo.Arguments = address + " " + bookcode + " " + id;
            pInfo.WindowStyle = ProcessWindowStyle.Normal;

            // Repaints so the status text shows before the blocking service calls that follow on
            // the UI thread.
            Refresh();

            try
            {
                string subkey = @"Software\BrataRex\DigitalBook";
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(subkey, false);
                // A missing key or value makes this throw, which lands in the catch below, so the
                // update stops there.
                string installVersion = rk.GetValue("InstallVersion").ToString().Trim();
                rk.Close();

                string newVersion = wsrTextBookService.GetServiceSetupVersion("YOUR_SERVICE_KEY");

                // An empty reply skips the version check and goes on to the file update.
                if (newVersion != string.Empty)
                {
                    if (installVersion.Trim() != newVersion.Trim())
                    {
                        MessageBox.Show("새로운 버전의 설치프로그램을 확인하였습니다. 아래 '확인' 또는 'OK' 버튼을 누르시면 새 설치프로그램을 다운로드 합니다.",
                            "[ 업데이트 확인 ]");

                        // The viewer is not started; the user is expected to install the new setup
                        // first.
                        System.Diagnostics.Process.Start("explorer.exe", "http://cl.bratarex.example/development/download/heraclass/SetupHeraClass.msi");
                        Close();

                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "[ 다음과 같은 이유로 업데이트에 실패하였습니다. ]");
                Close();

                return;
            }

            Refresh();

            // A call that fails gives no list, as a service that can't be reached.
            try
            {
                ds = wsrTextBookService.GetServiceUpdateFiles("YOUR_SERVICE_KEY");
            }
            catch (Exception)
            {
                ds = null;
            }

            if (ds == null)
            {
                MessageBox.Show("업데이트 서버와 연결할 수 없습니다.", "[프로그램 오류]", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Close();
            }
            else
            {
                // An empty table means nothing to update, so the viewer is started at once.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    SetFocus((int)Process.Start(pInfo).Handle);

                    Close();
                }
                else
                {
                    var path = Application.StartupPath + @"\";
                    
                    // Column 0 is the file name, column 1 the server's time for it and column 2 a
                    // folder prefix joined straight onto the startup path, e.g. "data\" and
                    // "a.dat" give "<startup>\data\a.dat".
                    foreach (DataRow rw in ds.Tables[0].Rows)
                    {
                        // Rows whose joined path resolves outside the startup folder are skipped,
                        // not downloaded.
                        if (!IsUnderFolder(path, path + rw[2].ToString().Trim() + rw[0].ToString().Trim()))
                            continue;

                        // A failed download has closed the form: the viewer is not started.
                        if (File.Exists(path + rw[2].ToString().Trim() + rw[0].ToString().Trim()) == false)
                        {
                            if (!FileDown(rw[0].ToString().Trim(), path + rw[2].ToString().Trim() + rw[0].ToString().Trim()))
                                return;
                        }
                        else
                        {
                            FileInfo fi = new FileInfo(path + rw[2].ToString().Trim() + rw[0].ToString().Trim());

                            // Only a local copy written before the server's time is replaced; an
                            // equal or newer one is kept.
                            if (fi.LastWriteTime < (DateTime)rw[1])
                            {
                                try
                                {
                                    // If the old copy can't be removed, for example while it is in
                                    // use, the update ends here without starting the viewer.
                                    File.Delete(path + rw[2].ToString().Trim() + rw[0].ToString().Trim());
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, "[사용자 오류]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    Close();

                                    return;
                                }

                                if (!FileDown(rw[0].ToString().Trim(), path + rw[2].ToString().Trim() + rw[0].ToString().Trim()))
                                    return;
                            }
                        }
                    }

                    SetFocus((int)Process.Start(pInfo).Handle);

                    Close();
                }
            }
        }

        /// <summary>
        /// Both paths are resolved to full form before comparing, so ".." parts are applied first:
        /// "&lt;startup&gt;\..\x.dll" resolves above the startup folder and gives false.
        /// </summary>
        private static bool IsUnderFolder(string baseFolder, string filePath)
        {
            try
            {
                string root = Path.GetFullPath(baseFolder);
                // The trailing separator keeps a sibling such as "C:\AppX\f" from matching the
                // root "C:\App".
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    root += Path.DirectorySeparatorChar;

                return Path.GetFullPath(filePath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // A path GetFullPath rejects, such as one with invalid characters, counts as
                // outside.
                return false;
            }
        }

        /// <summary>
        /// Shows the file name while it downloads from a fixed base URL plus that name, then
        /// restores the labels and passes on GetFile's result.
        /// </summary>
        private bool FileDown(string _fileName, string _targetFile)
        {
            lblStatus.Text = "디지털북 업데이트 중...";
            lblFileName.Text = _fileName;

            lblStatus.Refresh();
            lblFileName.Refresh();

            bool done = GetFile("http://cl.bratarex.example/development/download/heraclass/updatefiles/" + _fileName, _targetFile);

            lblStatus.Text = "업데이트 확인중...";
            lblFileName.Text = string.Empty;

            lblStatus.Refresh();
            lblFileName.Refresh();
            return done;
        }

        /// <summary>
        /// True once the file is written whole; on a failure it says why, leaves no part of the
        /// file behind (the next start downloads it again), closes the form and gives false.
        /// </summary>
        private bool GetFile(string SourceUrl, string TargetFile)
        {
            // Declared outside the try so the catch can close whatever was opened before the
            // failure.
            Stream stream = null;
            FileStream fstream = null;
            HttpWebResponse httpResponse = null;

            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(SourceUrl);
                req.Method = "GET";

                httpResponse = (HttpWebResponse)req.GetResponse();
                stream = httpResponse.GetResponseStream();
                // Create truncates any existing file at this path.
                fstream = new FileStream(TargetFile, FileMode.Create, FileAccess.Write);

                int read = 0;
                byte[] buffer = new byte[4095];

                this.pgbStatus.Minimum = 0;
                // A response without a length (-1) leaves the bar at 0.
                this.pgbStatus.Maximum = (int)Math.Max(httpResponse.ContentLength, 0);

                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    fstream.Write(buffer, 0, read);
                    // The running total is capped at Maximum; with a length of 10000 and reads of
                    // 4095, 4095 and 1810, the bar goes 4095, 8190, 10000.
                    pgbStatus.Value = Math.Min(pgbStatus.Value + read, pgbStatus.Maximum);
                    pgbStatus.Refresh();
                }

                // Reset because Value adds up across reads and would otherwise carry into the next
                // file's download.
                pgbStatus.Value = 0;
                fstream.Close();
                stream.Close();
                httpResponse.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("다음과 같은 사유로 업데이트에 실패하였습니다." + "\n" + ex.Message, "[프로그램 오류]");

                this.pgbStatus.Value = 0;
                // The stream is closed before the delete, since an open handle would block
                // removing the partial file.
                if (fstream != null) { fstream.Close(); File.Delete(TargetFile); }
                if (stream != null) stream.Close();
                if (httpResponse != null) httpResponse.Close();

                // Closing here, not in the caller, is why FileDown's callers only need to return
                // on false.
                Close();
                return false;
            }
        }

        #region Windows DLL IMPORT
        /// <summary>
        /// Called with the started viewer's process handle once it has been launched.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SetFocus(int hwnd);

        /// <summary>
        /// Fills SYSTEM_INFO with the native architecture rather than the one seen by the current
        /// process.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern void GetNativeSystemInfo(ref SYSTEM_INFO lpSystemInfo);

        // Constant variables:
        internal const ushort PROCESSOR_ARCHITECTURE_INTEL = 0;
        internal const ushort PROCESSOR_ARCHITECTURE_IA64 = 6;
        /// <summary>
        /// Value of wProcessorArchitecture for x64, checked in the Shown handler's switch.
        /// </summary>
        internal const ushort PROCESSOR_ARCHITECTURE_AMD64 = 9;
        internal const ushort PROCESSOR_ARCHITECTURE_UNKNOWN = 0xFFFF;

        // Structures:
        internal struct SYSTEM_INFO
        {
            /// <summary>
            /// Fields follow the native SYSTEM_INFO order, which the default sequential struct
            /// layout keeps for marshalling.
            /// </summary>
            internal ushort wProcessorArchitecture;
            internal ushort wReserved;
            internal uint dwPageSize;
            internal IntPtr lpMinimumApplicationAddress;
            internal IntPtr lpMaximumApplicationAddress;
            internal UIntPtr dwActiveProcessorMask;
            internal uint dwNumberOfProcessors;
            internal uint dwProcessorType;
            internal uint dwAllocationGranularity;
            internal ushort wProcessorLevel;
            internal ushort wProcessorRevision;
        }
        #endregion
    }
}
