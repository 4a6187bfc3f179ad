/*
 * Records microphone sound through MCI commands sent to winmm under the alias recsound, which
 * every handler shares. The buttons enable in turn: Record, then Stop, then Save. Save writes the
 * wav and puts its tag on the controller, and FormClosed closes the device whichever way the
 * window ends.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 녹음: 마이크 소리를 MCI(waveaudio)로 녹음해 책의 ExData 폴더에 wav 파일로 저장한다. 녹음 아이콘의
    /// 태그(pathForRecord)는 첨부 파일처럼 내 문서 폴더 아래의 경로(\HappyEBook\...\ExData\파일)이다.
    /// </summary>
    public partial class FormRecordSound : Form
    {
        [DllImport("winmm.dll")]
        private static extern int mciSendString(string command, StringBuilder returnValue, int returnLength, IntPtr callback);

        private FormHeracles parent;

        public FormRecordSound(FormHeracles parent)
        {
            InitializeComponent();
            this.parent = parent;
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            mciSendString("open new type waveaudio alias recsound", null, 0, IntPtr.Zero);
            mciSendString("record recsound", null, 0, IntPtr.Zero);
            labelState.Text = "녹음 중...";
            btnRecord.Enabled = false;
            btnStop.Enabled = true;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            mciSendString("stop recsound", null, 0, IntPtr.Zero);
            labelState.Text = "녹음을 마쳤습니다";
            btnStop.Enabled = false;
            btnSave.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DLEController controller = parent.myViewer.userInterfaceControls;
            // The timestamp down to milliseconds gives each recording its own file name.
            string recordTag = controller.ExDataTag("record" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".wav");

            // The tag is a path under the Personal folder, so the two are joined; the quotes keep
            // a path with spaces as one argument.
            mciSendString("save recsound \"" + Environment.GetFolderPath(Environment.SpecialFolder.Personal) + recordTag + "\"", null, 0, IntPtr.Zero);
            controller.pathForRecord = recordTag;
            // Setting DialogResult closes a form shown with ShowDialog, which then runs FormClosed
            // and closes the device.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FormRecordSound_FormClosed(object sender, FormClosedEventArgs e)
        {
            mciSendString("close recsound", null, 0, IntPtr.Zero);
        }
    }
}
