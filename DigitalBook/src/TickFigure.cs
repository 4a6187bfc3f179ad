using System;
using System.Drawing;

namespace DigitalBook
{
    /// <summary>
    /// The number area of a choice of a "0" type question. A click in problem solving mode turns
    /// type from "hollow" to "tick" and back; grading sets answered on the right choices so they
    /// are shown. The rectangle is kept in unzoomed page units.
    /// </summary>
    [Serializable]
    public class TickFigure : Figure
    {
        /// <summary>
        /// "hollow" while the choice is not ticked, "tick" while it is.
        /// </summary>
        public string type;

        /// <summary>
        /// True while the choice is shown as a right answer.
        /// </summary>
        public bool answered;

        /// <summary>
        /// code is the question's code and num the choice number. innerCode ("page,question,answer"
        /// indices), mark and the answer area's height and width are not kept.
        /// </summary>
        public TickFigure(int x1, int y1, int x2, int y2, Color color, Color color2, string innerCode, string code, string num,
            string type, string mark, string areaHeight, string areaWidth, DLEController _controller)
            : base(x1, y1, x2, y2, color, color2, innerCode, code, num, type, mark, _controller)
        {
            this.type = type;
            this.answered = false;
        }

        /// <summary>
        /// A ticked choice is circled in the first colour. A right answer shown after grading gets
        /// a circle in the second colour, 3 px inside, so both show when the student ticked it.
        /// A hollow, unanswered choice draws nothing and the printed number stays as it is.
        /// </summary>
        public override void paint(Graphics g)
        {
            cRect r = ((cRect)getVectorElementAt(0)).toZoomed(controller);
            if (type == "tick")
            {
                using (Pen pen = new Pen(getCurrentColor(), 2))
                    g.DrawEllipse(pen, r.getLeft(), r.getTop(), r.getWidth(), r.getHeight());
            }
            if (answered)
            {
                using (Pen pen = new Pen(getCurrentColor2(), 2))
                    g.DrawEllipse(pen, r.getLeft() + 3, r.getTop() + 3, r.getWidth() - 6, r.getHeight() - 6);
            }
        }

        public override bool isEmpty()
        {
            cRect r = (cRect)getVectorElementAt(0);
            return r.isRectEmpty();
        }

        /// <summary>
        /// x and y are in scrolled content coordinates, as the callers add the panel's scroll.
        /// </summary>
        public override bool isHit(int x, int y)
        {
            return ((cRect)getVectorElementAt(0)).isHitPoint2(x - controller.displayPanel.HorizontalScroll.Value, y - controller.displayPanel.VerticalScroll.Value, controller);
        }

        /// <summary>
        /// Empty: a choice stays on its printed number.
        /// </summary>
        public override void move(int x, int y)
        {
        }
    }
}
