/*
 * Shows a white owner-drawn tooltip with a one-pixel border. Popup picks its size and Draw paints
 * it, and both first check whether the associated control is a MyTextbox that has an AnsImage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 정답 확인 때 수식 답안의 그림(MyTextbox.AnsImage)을 보여 주는 직접 그리는 툴팁.
    /// 그림이 없는 컨트롤에는 글자를 그린다. 테두리는 BorderColor로 그린다.
    /// </summary>
    public class CustomizedToolTip : ToolTip
    {
        private Color borderColor = Color.Black;
        private bool autoSize = true;
        private Size size = new Size(100, 30);

        public CustomizedToolTip()
        {
            OwnerDraw = true;
            Popup += new PopupEventHandler(CustomizedToolTip_Popup);
            Draw += new DrawToolTipEventHandler(CustomizedToolTip_Draw);
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        // true면 글자 크기에 맞춰 열고, false면 Size로 연다. 그림은 언제나 그림 크기로 연다.
        public bool AutoSize
        {
            get { return autoSize; }
            set { autoSize = value; }
        }

        public Size Size
        {
            get { return size; }
            set { size = value; }
        }

        private void CustomizedToolTip_Popup(object sender, PopupEventArgs e)
        {
            MyTextbox box = e.AssociatedControl as MyTextbox;
            // The 2 extra pixels leave room for the border: a 100x40 image gives a 102x42 tip,
            // with the image drawn at (1,1).
            if (box != null && box.AnsImage != null)
                e.ToolTipSize = new Size(box.AnsImage.Width + 2, box.AnsImage.Height + 2);
            else if (!autoSize)
                e.ToolTipSize = size;
        }

        private void CustomizedToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            // The white fill goes first, so the image or text, and then the border, are drawn over
            // it.
            e.Graphics.FillRectangle(Brushes.White, e.Bounds);

            MyTextbox box = e.AssociatedControl as MyTextbox;
            if (box != null && box.AnsImage != null)
                e.Graphics.DrawImage(box.AnsImage, 1, 1, box.AnsImage.Width, box.AnsImage.Height);
            else
                e.DrawText();

            // Width and height less one keep the right and bottom border lines inside the bounds:
            // a tip 102 wide gets its border from x 0 to 101.
            using (Pen pen = new Pen(borderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, e.Bounds.Width - 1, e.Bounds.Height - 1);
        }
    }
}
