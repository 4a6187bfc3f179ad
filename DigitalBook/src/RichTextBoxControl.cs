using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// RichTextBoxToolStrip가 서식을 바꾸는 리치 텍스트 박스. 각 명령은 선택 영역에 적용된다.
    /// 글꼴이 섞인 선택(SelectionFont가 null)은 상자의 글꼴을 바탕으로 한다.
    /// </summary>
    public class RichTextBoxControl : RichTextBox
    {
        private Font SelectionOrDefaultFont
        {
            get { return SelectionFont ?? Font; }
        }

        public void ChangeFont(FontFamily family)
        {
            Font font = SelectionOrDefaultFont;
            SelectionFont = new Font(family, font.Size, font.Style);
        }

        public void ChangeFontSize(int size)
        {
            Font font = SelectionOrDefaultFont;
            SelectionFont = new Font(font.FontFamily, size, font.Style);
        }

        // 이미 켜진 스타일이면 끄고, 꺼져 있으면 켠다.
        public void ToggleFontStyle(FontStyle style)
        {
            Font font = SelectionOrDefaultFont;
            SelectionFont = new Font(font, font.Style ^ style);
        }

        public void ChangeColor(Color color)
        {
            SelectionColor = color;
        }
    }
}
