using System;
using System.Drawing;

namespace DigitalBook
{
    /// <summary>
    /// Integer rectangle of a figure, kept in unzoomed page units. The edges are stored as given,
    /// so left may lie right of right until normalizeRect is called.
    /// </summary>
    [Serializable]
    public class cRect : CloneObject
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public cRect()
        {
        }

        public cRect(cRect r)
        {
            setRect(r.left, r.top, r.right, r.bottom);
        }

        public cRect(MyPoint p1, MyPoint p2)
        {
            setRect(p1.x, p1.y, p2.x, p2.y);
        }

        public cRect(int l, int t, int r, int b)
        {
            setRect(l, t, r, b);
        }

        public int getLeft() { return left; }
        public int getTop() { return top; }
        public int getRight() { return right; }
        public int getBottom() { return bottom; }
        public int getWidth() { return right - left; }
        public int getHeight() { return bottom - top; }

        public void setRect(int l, int t, int r, int b)
        {
            left = l;
            top = t;
            right = r;
            bottom = b;
        }

        public void setRight(int r) { right = r; }
        public void setBottom(int b) { bottom = b; }

        /// <summary>
        /// Swaps the edges where needed so that left &lt;= right and top &lt;= bottom.
        /// </summary>
        public void normalizeRect()
        {
            int temp;
            if (left > right)
            {
                temp = left;
                left = right;
                right = temp;
            }
            if (top > bottom)
            {
                temp = top;
                top = bottom;
                bottom = temp;
            }
        }

        /// <summary>
        /// Moves every edge outward, left and right by x, top and bottom by y.
        /// </summary>
        public void inflateRect(int x, int y)
        {
            left -= x;
            right += x;
            top -= y;
            bottom += y;
        }

        /// <summary>
        /// The edges count as inside. The rectangle must be normalized first.
        /// </summary>
        public bool isHitPoint(int x, int y)
        {
            return left <= x && x <= right && top <= y && y <= bottom;
        }

        /// <summary>
        /// x and y are mouse coordinates on the drawing control, which scrolls with the page, so
        /// only the zoom is applied: the rectangle is scaled the way the figures paint it.
        /// </summary>
        public bool isHitPoint2(int x, int y, DLEController controller)
        {
            return toZoomed(controller).isHitPoint(x, y);
        }

        /// <summary>
        /// True when the rectangle, scaled to the current zoom, lies wholly inside rect (given in
        /// drawing-control coordinates). Touching an edge of rect does not count (DLEController.isIn).
        /// </summary>
        public bool isIn(Rectangle rect, DLEController controller)
        {
            cRect r = toZoomed(controller);
            return controller.isIn(new Point(r.left, r.top), new Point(r.right, r.bottom), rect);
        }

        /// <summary>
        /// True when the width or the height is zero or less.
        /// </summary>
        public bool isRectEmpty()
        {
            return right <= left || bottom <= top;
        }

        public override object Clone()
        {
            return new cRect(this);
        }

        public override bool Equals(object obj)
        {
            cRect r = obj as cRect;
            return r != null && left == r.left && top == r.top && right == r.right && bottom == r.bottom;
        }

        // Normalized copy scaled by the current zoom; Convert.ToInt32 rounds as the figures do.
        internal cRect toZoomed(DLEController controller)
        {
            double zoom = controller.view.zoomManager._currentZoomFactor;
            cRect r = new cRect(this);
            r.normalizeRect();
            r.setRect(Convert.ToInt32(r.left * zoom), Convert.ToInt32(r.top * zoom), Convert.ToInt32(r.right * zoom), Convert.ToInt32(r.bottom * zoom));
            return r;
        }
    }
}
