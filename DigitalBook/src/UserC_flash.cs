using System;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 페이지에 얹히는 플래시 상자. 위 10픽셀 띠와 4픽셀 테두리는 상자를 옮기고 크기를 바꾸는 손잡이이고
    /// (DLEController.setSelectType), 그 안쪽에 플레이어 flash1이 앉는다.
    /// </summary>
    public partial class UserC_flash : UserControl
    {
        public UserC_flash()
        {
            InitializeComponent();
        }

        // 플레이어에 재생할 파일 주소를 건다.
        public void Initialize(string url)
        {
            flash1.Text = url;
        }
    }
}
