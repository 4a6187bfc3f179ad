using System;
using System.IO;
using System.Windows.Forms;
using HappyMath;

namespace DigitalBook
{
    /// <summary>
    /// 수식 입력: LaTeX로 쓴 수식을 그림으로 만들어 사용자 책 폴더의 UserDrawing\sample.png
    /// (DLEController.jarPath)에 둔다. 부르는 쪽이 그 그림을 수식 폴더로 복사해 답란에 붙인다.
    /// 취소하면 latex는 빈 문자열이다.
    /// </summary>
    public partial class frmMath : Form
    {
        private string jarPath;
        public string latex = string.Empty;

        public frmMath(string userId, string textbookFile)
        {
            InitializeComponent();
            jarPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\HappyEBook\\" + userId + "\\" + textbookFile + "\\UserDrawing";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string tex = textBoxLatex.Text.Trim();
            if (tex != string.Empty)
            {
                Directory.CreateDirectory(jarPath);
                using (MathPanel panel = new MathPanel("YOUR-HAPPYMATH-LICENSE-KEY"))
                {
                    panel.SetTex(tex);
                    panel.GetImage(jarPath + "\\sample.png");
                }
            }
            latex = tex;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            latex = string.Empty;
            Close();
        }
    }
}
