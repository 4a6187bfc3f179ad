using System;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 새 책갈피의 이름을 받는다. 한 페이지 안에서 같은 이름은 쓸 수 없다.
    /// </summary>
    public partial class FrmBookmark : Form
    {
        private DLEController parent;
        public string bookmarkName = string.Empty;

        public FrmBookmark(DLEController parent)
        {
            InitializeComponent();
            this.parent = parent;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            if (name == string.Empty)
            {
                MessageBox.Show("책갈피 이름을 입력해 주십시오");
                return;
            }
            if (!parent.bookMarkCheckAvailability(parent.currentPageNumber.ToString(), name))
            {
                MessageBox.Show("이 페이지에 같은 이름의 책갈피가 있습니다");
                return;
            }

            bookmarkName = name;
            // 이 창은 다시 쓰이므로 다음 책갈피를 위해 비워 둔다.
            textBoxName.Text = string.Empty;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            textBoxName.Text = string.Empty;
            DialogResult = DialogResult.Cancel;
        }
    }
}
