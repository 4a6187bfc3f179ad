using System;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 책갈피 이름 바꾸기. prePage는 책갈피 태그의 페이지(1부터)이다. 취소하면 BookMarkName은 빈
    /// 문자열로 남고, 부르는 쪽은 그때 이름을 그대로 둔다.
    /// </summary>
    public partial class frmBookMarkNameChange : Form
    {
        public DLEController parent;
        public string preName = string.Empty;
        public string prePage = string.Empty;
        public string BookMarkName = string.Empty;

        public frmBookMarkNameChange()
        {
            InitializeComponent();
        }

        private void frmBookMarkNameChange_Load(object sender, EventArgs e)
        {
            textBoxName.Text = preName;
            labelPage.Text = prePage + " 페이지";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            // bookMarkCheckAvailability는 0부터 세는 페이지를 받는다.
            if (name != preName.Trim() && !parent.bookMarkCheckAvailability((Convert.ToInt32(prePage) - 1).ToString(), name))
            {
                MessageBox.Show("이 페이지에 같은 이름의 책갈피가 있습니다");
                return;
            }

            BookMarkName = name;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
