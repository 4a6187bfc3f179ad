using System;
using System.IO;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 포스트잇 메모. 글을 책의 ExData 폴더에 텍스트 파일로 쓰고 읽는다(서식은 열려 있는 동안만
    /// 보인다). 메모 아이콘의 태그(pathForNote)는 첨부 파일처럼 내 문서 폴더 아래의
    /// 경로(\HappyEBook\...\ExData\파일)이다.
    /// </summary>
    public partial class FormNote : Form
    {
        private DLEController controller;
        private RichTextBoxToolStrip richTextBoxToolStrip;
        // 열린 메모의 태그. 새 메모는 저장할 때 정해진다.
        private string noteTag;

        public FormNote(DLEController controller, FormHeracles heracles)
        {
            InitializeComponent();
            this.controller = controller;

            // 서식 도구줄은 다룰 글상자를 생성자로 받으므로 여기서 붙인다.
            richTextBoxToolStrip = new RichTextBoxToolStrip(richTextBoxNote);
            richTextBoxToolStrip.Dock = DockStyle.Top;
            this.Controls.Add(richTextBoxToolStrip);
        }

        // 이미 있는 메모를 연다.
        public FormNote(DLEController controller, FormHeracles heracles, string noteTag)
            : this(controller, heracles)
        {
            this.noteTag = noteTag;
            richTextBoxNote.Text = File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + noteTag);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (noteTag == null)
                noteTag = controller.ExDataTag("note" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt");

            File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + noteTag, richTextBoxNote.Text);
            controller.pathForNote = noteTag;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 아이콘으로 연 메모는 열린 메모 목록에서 빠져야 다시 열 수 있다.
        private void FormNote_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (noteTag != null)
                controller.OpendNoteBox.Remove(noteTag);
        }
    }
}
