/*
 * Defines an on-page link figure that stores its bounds as a cRect at element 0 of the base
 * figure's vector and draws it as a line along the bottom edge. isHit turns that rectangle into
 * zoomed, scrolled panel coordinates, finds which of eight resize handles or the body lies under
 * the pointer, and records the choice with setSelectType. move then reads that recorded choice and
 * shifts only the matching edges by the given offsets, so isHit must run before each drag
 * sequence. The X, Y, Width and Height properties cache the rectangle's bounds and are refreshed
 * only by the constructor and by move.
 */
namespace DigitalBook
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [Serializable]
    public class UserLinkFigure : Figure
    {
        protected string code;
        /// <summary>
        /// Supplies the current zoom factor and the display panel's scroll offsets that isHit and
        /// paint use to place the rectangle on screen.
        /// </summary>
        private DLEController controller;
        private int posX;
        private int posY;
        private int width;
        private int height;
        /// <summary>
        /// The same tag is also passed to the base constructor; this copy is a separate public
        /// field.
        /// </summary>
        public string tag;

        public UserLinkFigure(int x1, int y1, int x2, int y2, string tag, DLEController _controller) : base(x1, y1, x2, y2, tag, _controller)
        {
            this.controller = _controller;
            this.tag = tag;
            // Fills the X, Y, Width and Height cache from the rectangle the base constructor
            // built, so the properties hold values before any move.
            this.setSize(x1, y1);
        }

        /// <summary>
        /// Answers from the stored rectangle at element 0, using cRect's own empty test.
        /// </summary>
        public override bool isEmpty()
        {
            cRect rectAngle = (cRect)this.getVectorElementAt(0);
            return rectAngle.isRectEmpty();
        }

        public override bool isHit(int x, int y)
        {
            // Works on a copy so that normalizing and scaling for the hit test never changes the
            // stored figure bounds.
            cRect rect = new cRect((cRect)this.getVectorElementAt(0));
            rect.normalizeRect();
            // Converts to panel coordinates by scaling by the zoom factor and adding the scroll
            // offset, e.g. left 10 at zoom 1.5 with horizontal scroll 40 becomes 15 + 40 = 55.
            rect.left = (Convert.ToInt32(rect.left * this.controller.view.zoomManager._currentZoomFactor) + this.controller.displayPanel.HorizontalScroll.Value);
            rect.right = (Convert.ToInt32(rect.right * this.controller.view.zoomManager._currentZoomFactor) + this.controller.displayPanel.HorizontalScroll.Value);
            rect.top = (Convert.ToInt32(rect.top * this.controller.view.zoomManager._currentZoomFactor) + this.controller.displayPanel.VerticalScroll.Value);
            rect.bottom = (Convert.ToInt32(rect.bottom * this.controller.view.zoomManager._currentZoomFactor) + this.controller.displayPanel.VerticalScroll.Value);
            // Each handle starts as a zero-size rectangle at a corner or edge midpoint and is
            // inflated by 3,3 so the pointer has a small target around that point.
            cRect trackerRect = new cRect(rect.getLeft(), rect.getTop(), rect.getLeft(), rect.getTop());
            trackerRect.inflateRect(3, 3);
            if (trackerRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.LEFT_TOP);
                return true;
            }
            // Midpoints use integer division, e.g. top 30 and height 60 put the left-middle handle
            // at y 60.
            trackerRect = new cRect(rect.getLeft(), rect.getTop() + (rect.getHeight() / 2), rect.getLeft(), rect.getTop() + (rect.getHeight() / 2));
            trackerRect.inflateRect(3, 3);
            if (trackerRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.LEFT_MIDDLE);
                return true;
            }
            trackerRect = new cRect(rect.getLeft(), rect.getBottom(), rect.getLeft(), rect.getBottom());
            trackerRect.inflateRect(3, 3);
            if (trackerRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.LEFT_BOTTOM);
                return true;
            }
            trackerRect = new cRect(rect.getLeft() + (rect.getWidth() / 2), rect.getTop(), rect.getLeft() + (rect.getWidth() / 2), rect.getTop());
            trackerRect.inflateRect(3, 3);
            if (trackerRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.MIDDLE_TOP);
                return true;
            }
            trackerRect = new cRect(rect.getLeft() + (rect.getWidth() / 2), rect.getBottom(), rect.getLeft() + (rect.getWidth() / 2), rect.getBottom());
            trackerRect.inflateRect(3, 3);
            if (trackerRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.MIDDLE_BOTTOM);
                return true;
            }
            trackerRect = new cRect(rect.getRight(), rect.getTop(), rect.getRight(), rect.getTop());
            trackerRect.inflateRect(3, 3);
            if (trackerRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.RIGHT_TOP);
                return true;
            }
            trackerRect = new cRect(rect.getRight(), rect.getTop() + (rect.getHeight() / 2), rect.getRight(), rect.getTop() + (rect.getHeight() / 2));
            trackerRect.inflateRect(3, 3);
            if (trackerRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.RIGHT_MIDDLE);
                return true;
            }
            trackerRect = new cRect(rect.getRight(), rect.getBottom(), rect.getRight(), rect.getBottom());
            trackerRect.inflateRect(3, 3);
            if (trackerRect.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.RIGHT_BOTTOM);
                return true;
            }
            // Handles are tested in a fixed order and the first match wins; if none match, the
            // select type is still set to MOVE even when the point also misses the body and false
            // is returned.
            this.setSelectType(FormHeracles.SELECTTYPE.MOVE);
            return rect.isHitPoint(x, y);
        }

        /// <summary>
        /// Treats x and y as offsets, not positions, and edits the stored rectangle in place,
        /// moving only the edges that belong to the handle chosen by the last isHit call.
        /// </summary>
        public override void move(int x, int y)
        {
            cRect rectAngle = (cRect)this.getVectorElementAt(0);
            if (rectAngle == null)
            {
                MessageBox.Show("Error at LineFigure class, isHit method");
            }
            if (this.getSelectType() == FormHeracles.SELECTTYPE.LEFT_TOP)
            {
                // The top-left handle moves both the left and top edges, leaving the opposite
                // corner fixed.
                rectAngle.setRect((x + rectAngle.getLeft()), (y + rectAngle.getTop()), rectAngle.getRight(), rectAngle.getBottom());
            }
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.LEFT_MIDDLE)
            {
                rectAngle.setRect((x + rectAngle.getLeft()), rectAngle.getTop(), rectAngle.getRight(), rectAngle.getBottom());
            }
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.LEFT_BOTTOM)
            {
                // The bottom-left handle adds x to the left edge and y to the bottom edge.
                rectAngle.setRect((x + rectAngle.getLeft()), rectAngle.getTop(), rectAngle.getRight(), rectAngle.getBottom() + y);
            }
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_TOP)
            {
                rectAngle.setRect(rectAngle.getLeft(), (y + rectAngle.getTop()), rectAngle.getRight(), rectAngle.getBottom());
            }
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_BOTTOM)
            {
                rectAngle.setRect(rectAngle.getLeft(), rectAngle.getTop(), rectAngle.getRight(), rectAngle.getBottom() + y);
            }
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.RIGHT_TOP)
            {
                rectAngle.setRect(rectAngle.getLeft(), (y + rectAngle.getTop()), rectAngle.getRight() + x, rectAngle.getBottom());
            }
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.RIGHT_MIDDLE)
            {
                rectAngle.setRect(rectAngle.getLeft(), rectAngle.getTop(), rectAngle.getRight() + x, rectAngle.getBottom());
            }
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.RIGHT_BOTTOM)
            {
                rectAngle.setRect(rectAngle.getLeft(), rectAngle.getTop(), rectAngle.getRight() + x, rectAngle.getBottom() + y);
            }
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.MOVE)
            {
                // MOVE shifts all four edges by the same offset, e.g. bounds 10,20,110,60 moved by
                // 5,-2 become 15,18,115,58, keeping width and height.
                rectAngle.setRect((x + rectAngle.getLeft()), (y + rectAngle.getTop()), rectAngle.getRight() + x, rectAngle.getBottom() + y);
            }
            // Refreshes the cached bounds from the edited rectangle; these values come from the
            // stored rectangle, which move does not normalize, so dragging an edge past its
            // opposite one can leave a negative width or height here.
            this.X = rectAngle.getLeft();
            this.Y = rectAngle.getTop();
            this.Height = rectAngle.getHeight();
            this.Width = rectAngle.getWidth();
            // Reports the new top-left corner as "left,top", e.g. "15,18" for the MOVE case above.
            this.setCurrentLocation(string.Concat(new object[] { rectAngle.getLeft(), ",", rectAngle.getTop() }));
        }

        public override void paint(Graphics g)
        {
            // Normalizes and scales a copy by the zoom factor only; unlike isHit, no scroll offset
            // is added here.
            cRect rect = new cRect((cRect)this.getVectorElementAt(0));
            rect.normalizeRect();
            rect.left = Convert.ToInt32(rect.left * this.controller.view.zoomManager._currentZoomFactor);
            rect.right = Convert.ToInt32(rect.right * this.controller.view.zoomManager._currentZoomFactor);
            rect.top = Convert.ToInt32(rect.top * this.controller.view.zoomManager._currentZoomFactor);
            rect.bottom = Convert.ToInt32(rect.bottom * this.controller.view.zoomManager._currentZoomFactor);
            // An unselected link is only this 2-pixel line under its bounds, in the figure's
            // current color.
            g.DrawLine(new Pen(new SolidBrush(this.getCurrentColor()), 2f), rect.getLeft(), rect.getBottom(), rect.getRight(), rect.getBottom());
            if (this.isSelected())
            {
                // When selected, a black fill with alpha 120 darkens the link area before the
                // outline and handles are drawn over it.
                g.FillRectangle(new SolidBrush(Color.FromArgb(120, 0, 0, 0)), rect.getLeft(), rect.getTop(), rect.getWidth(), rect.getHeight());
                g.DrawRectangle(new Pen(this.getCurrentColor(), (float)this.getCurrentLine()), rect.getLeft(), rect.getTop(), rect.getWidth(), rect.getHeight());
                // The eight trackers sit at the same corners and edge midpoints that isHit tests,
                // so each drawn handle matches a clickable one.
                MyGraphics.drawRectTracker2(g, rect.getLeft(), rect.getTop());
                MyGraphics.drawRectTracker2(g, rect.getLeft() + (rect.getWidth() / 2), rect.getTop());
                MyGraphics.drawRectTracker2(g, rect.getRight(), rect.getTop());
                MyGraphics.drawRectTracker2(g, rect.getLeft(), rect.getTop() + (rect.getHeight() / 2));
                MyGraphics.drawRectTracker2(g, rect.getRight(), rect.getTop() + (rect.getHeight() / 2));
                MyGraphics.drawRectTracker2(g, rect.getLeft(), rect.getBottom());
                MyGraphics.drawRectTracker2(g, rect.getLeft() + (rect.getWidth() / 2), rect.getBottom());
                MyGraphics.drawRectTracker2(g, rect.getRight(), rect.getBottom());
            }
        }

        /// <summary>
        /// Copies the stored rectangle's bounds into the cached properties; the rectangle itself is
        /// not changed.
        /// </summary>
        private void setSize(int x, int y)
        {
            cRect rectAngle = (cRect)this.getVectorElementAt(0);
            if (rectAngle == null)
            {
                MessageBox.Show("Error at LineFigure class, isHit method");
            }
            this.X = rectAngle.getLeft();
            this.Y = rectAngle.getTop();
            this.Height = rectAngle.getHeight();
            this.Width = rectAngle.getWidth();
        }

        /// <summary>
        /// Left edge of the stored rectangle as last cached; assigning it does not move the
        /// rectangle.
        /// </summary>
        public int X
        {
            get => 
                this.posX;
            set => 
                this.posX = value;
        }

        public int Y
        {
            get => 
                this.posY;
            set => 
                this.posY = value;
        }

        public int Width
        {
            get => 
                this.width;
            set => 
                this.width = value;
        }

        /// <summary>
        /// Height as last cached from the rectangle; like X, Y and Width it is only a copy and is
        /// not read by isHit, move or paint.
        /// </summary>
        public int Height
        {
            get => 
                this.height;
            set => 
                this.height = value;
        }
    }
}
