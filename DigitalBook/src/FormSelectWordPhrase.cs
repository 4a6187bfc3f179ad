using System;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 텍스트 선택 도구로 고른 페이지 글을 보여 주고, 복사할 수 있게 한다.
    /// </summary>
    public partial class FormSelectWordPhrase : Form
    {
        public FormSelectWordPhrase(string text, DLEController parent)
        {
            InitializeComponent();
            textBoxPhrase.Text = text;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(textBoxPhrase.Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
