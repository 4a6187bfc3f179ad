/*
 * A resizable rectangle figure on the zoomable page view, whose rectangle is the first vector
 * element and is kept in unzoomed coordinates. paint and isHit each build a new cRect from that
 * rectangle, normalize it and scale it by the current zoom factor before using it. isHit also
 * records, through setSelectType, which of eight handles or the body the point landed on. move
 * reads that select type to decide which edges its deltas shift, so isHit has to run before move
 * for a drag to resize the intended edge.
 */
using Datalogics.PDFL;
using Color = System.Drawing.Color;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalBook
{
    [Serializable]
    public class LinkFigure : Figure
    {
        /// <summary>
        /// Supplies the zoom factor and the display panel scroll offsets that map the stored
        /// rectangle to screen space.
        /// </summary>
        DLEController controller;
        Rect rectDL;
        protected string tag;
        protected string code;

        /// <summary>
        /// Passes the corners, tag and controller to Figure and keeps its own controller reference,
        /// which paint and isHit read the zoom and scroll state from.
        /// </summary>
        public LinkFigure(int x1, int y1, int x2, int y2, string tag, DLEController _controller)
            : base(x1, y1, x2, y2, tag, _controller)
        {
            controller = _controller;
            this.tag = tag;
        }


        public override void paint(Graphics g)
        {
            cRect rect = new cRect((cRect)getVectorElementAt(0));
            rect.normalizeRect();
            // Convert.ToInt32 rounds half to even: at zoom 1.5 a left of 5 gives 7.5 and becomes
            // 8, while a left of 3 gives 4.5 and becomes 4.
            rect.left = Convert.ToInt32(rect.left * controller.view.zoomManager._currentZoomFactor);
            rect.right = Convert.ToInt32(rect.right * controller.view.zoomManager._currentZoomFactor);
            rect.top = Convert.ToInt32(rect.top * controller.view.zoomManager._currentZoomFactor);
            rect.bottom = Convert.ToInt32(rect.bottom * controller.view.zoomManager._currentZoomFactor);
            // An unselected link figure draws nothing. A selected one gets a 2-pixel outline in
            // the current color, then a translucent black fill (alpha 50) over the same area, so
            // the page underneath stays visible.
            if (this.isSelected())
            {
                using (SolidBrush brush = new SolidBrush(this.getCurrentColor()))
                using (Pen pen = new Pen(brush, 2))
                    g.DrawRectangle(pen, rect.getLeft(), rect.getTop(), rect.getWidth(), rect.getHeight());
                using (SolidBrush overlay = new SolidBrush(Color.FromArgb(50, 0, 0, 0)))
                    g.FillRectangle(overlay, rect.getLeft(), rect.getTop(), rect.getWidth(), rect.getHeight());
            }
        }

        /// <summary>
        /// Tests the stored rectangle as it is, without the normalizing and zoom that paint and
        /// isHit apply.
        /// </summary>
        public override bool isEmpty()
        {
            cRect rect = (cRect)getVectorElementAt(0);
            return rect.isRectEmpty();
        }

        public override bool isHit(int x, int y)
        {
            cRect rect = new cRect((cRect)getVectorElementAt(0));
            rect.normalizeRect();
            // Unlike paint, this adds the panel's scroll offsets, so the rectangle is compared
            // with x and y in scrolled content coordinates. Example: left 10 at zoom 2 with
            // horizontal scroll 30 gives 50.
            rect.left = Convert.ToInt32(rect.left * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            rect.right = Convert.ToInt32(rect.right * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            rect.top = Convert.ToInt32(rect.top * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
            rect.bottom = Convert.ToInt32(rect.bottom * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;

            // Each handle is a zero-size rectangle at a corner or edge midpoint, grown by
            // inflateRect(3, 3). They are tested in a fixed order, and the first match sets the
            // select type and returns true, so where handles overlap on a tiny rectangle the
            // earlier one wins.
            cRect tempRect = new cRect(rect.getLeft(), rect.getTop(), rect.getLeft(), rect.getTop());
            tempRect.inflateRect(3, 3);
            if (tempRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.LEFT_TOP);
                return true;
            }
            // Midpoints use integer division: with top 40 and height 81, this handle sits at y 80.
            tempRect = new cRect(rect.getLeft(), rect.getTop() + rect.getHeight() / 2, rect.getLeft(), rect.getTop() + rect.getHeight() / 2);
            tempRect.inflateRect(3, 3);
            if (tempRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.LEFT_MIDDLE);//left middle
                return true;
            }
            tempRect = new cRect(rect.getLeft(), rect.getBottom(), rect.getLeft(), rect.getBottom());
            tempRect.inflateRect(3, 3);
            if (tempRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.LEFT_BOTTOM);
                return true;
            }
            tempRect = new cRect(rect.getLeft() + rect.getWidth() / 2, rect.getTop(), rect.getLeft() + rect.getWidth() / 2, rect.getTop());
            tempRect.inflateRect(3, 3);
            if (tempRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.MIDDLE_TOP);
                return true;
            }
            tempRect = new cRect(rect.getLeft() + rect.getWidth() / 2, rect.getBottom(), rect.getLeft() + rect.getWidth() / 2, rect.getBottom());
            tempRect.inflateRect(3, 3);
            if (tempRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.MIDDLE_BOTTOM);
                return true;
            }

            tempRect = new cRect(rect.getRight(), rect.getTop(), rect.getRight(), rect.getTop());
            tempRect.inflateRect(3, 3);
            if (tempRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.RIGHT_TOP);
                return true;
            }

            tempRect = new cRect(rect.getRight(), rect.getTop() + rect.getHeight() / 2, rect.getRight(), rect.getTop() + rect.getHeight() / 2);
            tempRect.inflateRect(3, 3);
            if (tempRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.RIGHT_MIDDLE);
                return true;
            }
            tempRect = new cRect(rect.getRight(), rect.getBottom(), rect.getRight(), rect.getBottom());
            tempRect.inflateRect(3, 3);
            if (tempRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.RIGHT_BOTTOM);
                return true;
            }

            // MOVE is set even when the point misses, so after a false return the select type is
            // MOVE.
            this.setSelectType(FormHeracles.SELECTTYPE.MOVE);
            return rect.isHitPoint(x, y);

        }

        /// <summary>
        /// Adds x and y to the edges named by the select type from the last isHit, without dividing
        /// by the zoom factor. Example: RIGHT_BOTTOM with (5, -3) on 10,20,110,60 gives
        /// 10,20,115,57.
        /// </summary>
        public override void move(int x, int y)
        {
            cRect rect = (cRect)getVectorElementAt(0);
            if (rect == null)
                MessageBox.Show("Error at LineFigure class, isHit method");

            // Nothing is normalized here. Dragging a left handle past the right edge leaves left
            // greater than right, and only the copies in paint and isHit get normalized.
            if (this.getSelectType() == FormHeracles.SELECTTYPE.LEFT_TOP)
                rect.setRect(rect.getLeft() + x, rect.getTop() + y, rect.getRight(), rect.getBottom());
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.LEFT_MIDDLE)
                rect.setRect(rect.getLeft() + x, rect.getTop(), rect.getRight(), rect.getBottom());
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.LEFT_BOTTOM)
                rect.setRect(rect.getLeft() + x, rect.getTop(), rect.getRight(), rect.getBottom() + y);
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_TOP)
                rect.setRect(rect.getLeft(), rect.getTop() + y, rect.getRight(), rect.getBottom());
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_BOTTOM)
                rect.setRect(rect.getLeft(), rect.getTop(), rect.getRight(), rect.getBottom() + y);
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.RIGHT_TOP)
                rect.setRect(rect.getLeft(), rect.getTop() + y, rect.getRight() + x, rect.getBottom());
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.RIGHT_MIDDLE)
                rect.setRect(rect.getLeft(), rect.getTop(), rect.getRight() + x, rect.getBottom());
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.RIGHT_BOTTOM)
                rect.setRect(rect.getLeft(), rect.getTop(), rect.getRight() + x, rect.getBottom() + y);
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.MOVE)
                rect.setRect(rect.getLeft() + x, rect.getTop() + y, rect.getRight() + x, rect.getBottom() + y);
            // Publishes the new top-left corner as text such as "15,20".
            this.setCurrentLocation(rect.getLeft() + "," + rect.getTop());
        }
    }
}
