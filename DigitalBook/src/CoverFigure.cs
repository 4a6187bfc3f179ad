/*
 * A rectangular figure that either fills its area with the secondary color or draws nothing,
 * depending on IsCovered, and that can be resized from eight handles or dragged whole. The stored
 * rectangle, element 0 of the figure's vector, stays in unzoomed units. paint and isHit each work
 * on a scaled copy using the controller's current zoom factor, and isHit also shifts that copy by
 * the panel's scroll offsets. isHit records which handle was grabbed through setSelectType, and
 * move reads that choice back, so a hit test must come before each drag step for the drag to act
 * on the intended edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalBook
{
    [Serializable]
    public class CoverFigure : Figure
    {
        /// <summary>
        /// Kept for the zoom and scroll lookups in paint and isHit; it is set once in the
        /// constructor.
        /// </summary>
        DLEController controller;
        string tag;
        string code;

        /// <summary>
        /// When false, paint draws nothing at all, so the figure is invisible but can still be hit
        /// and moved.
        /// </summary>
        public Boolean IsCovered = false;
        public String MemorizeName = string.Empty;

        /// <summary>
        /// paint and isHit read zoom and scroll through controller, so _controller must be usable for the
        /// figure's lifetime.
        /// </summary>
        public CoverFigure(int x1, int y1, int x2, int y2, Color color, Color color2, int line, String tag, String code, DLEController _controller)
            : base(x1, y1, x2, y2, color, color2, line, tag, code, _controller)
        {
            controller = _controller;
            this.tag = tag;
            this.code = code;

        }

        public override void paint(Graphics g)
        {
            // Copies element 0 so the zoom scaling below changes only this local rectangle, never
            // the stored one; normalizing puts the edges in order before width and height are
            // taken.
            cRect drawingSpace = new cRect((cRect)getVectorElementAt(0));
            drawingSpace.normalizeRect();

            //줌 비율에 따라서 크기 바꾸기
            drawingSpace.left = Convert.ToInt32(drawingSpace.left * controller.view.zoomManager._currentZoomFactor);
            drawingSpace.right = Convert.ToInt32(drawingSpace.right * controller.view.zoomManager._currentZoomFactor);
            drawingSpace.top = Convert.ToInt32(drawingSpace.top * controller.view.zoomManager._currentZoomFactor);
            drawingSpace.bottom = Convert.ToInt32(drawingSpace.bottom * controller.view.zoomManager._currentZoomFactor);

            // The fill uses getCurrentColor2, not the primary color, and the brush is disposed
            // right after the single fill.
            if (IsCovered)
                using (SolidBrush brush = new SolidBrush(getCurrentColor2()))
                    g.FillRectangle(brush, drawingSpace.getLeft(), drawingSpace.getTop(), drawingSpace.getWidth(), drawingSpace.getHeight());
        }

        public override bool isEmpty()
        {
            // Checks the stored, unscaled rectangle, so the result does not depend on the current
            // zoom.
            cRect drawingSpace = (cRect)getVectorElementAt(0);
            return drawingSpace.isRectEmpty();
        }

        public override bool isHit(int x, int y)
        {
            // Builds the same scaled copy as paint, then adds the panel's scroll offsets; for
            // example, left 100 at zoom 1.5 with horizontal scroll 40 becomes 150 + 40 = 190, so x
            // and y are compared in that scrolled space.
            cRect drawingSpace = new cRect((cRect)getVectorElementAt(0));
            drawingSpace.normalizeRect();

            //줌 비율에 따라서 크기 바꾸기
            drawingSpace.left = Convert.ToInt32(drawingSpace.left * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            drawingSpace.right = Convert.ToInt32(drawingSpace.right * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            drawingSpace.top = Convert.ToInt32(drawingSpace.top * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
            drawingSpace.bottom = Convert.ToInt32(drawingSpace.bottom * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;

            // Each handle is a zero-size rectangle at a corner or edge midpoint, grown by 3 on
            // each side; the checks run in a fixed order and the first match wins, so where
            // handles overlap on a very small figure the earlier one is chosen.
            cRect temp = new cRect(drawingSpace.getLeft(), drawingSpace.getTop(), drawingSpace.getLeft(), drawingSpace.getTop());
            temp.inflateRect(3, 3);
            if (temp.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.LEFT_TOP);
                return true;
            }
            // Midpoints use integer division: top 10 with height 21 puts this handle at y = 10 +
            // 10 = 20.
            temp = new cRect(drawingSpace.getLeft(), drawingSpace.getTop() + drawingSpace.getHeight() / 2, drawingSpace.getLeft(), drawingSpace.getTop() + drawingSpace.getHeight() / 2);
            temp.inflateRect(3, 3);
            if (temp.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.LEFT_MIDDLE);
                return true;
            }
            temp = new cRect(drawingSpace.getLeft(), drawingSpace.getBottom(), drawingSpace.getLeft(), drawingSpace.getBottom());
            temp.inflateRect(3, 3);
            if (temp.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.LEFT_BOTTOM);
                return true;
            }
            temp = new cRect(drawingSpace.getLeft() + drawingSpace.getWidth() / 2, drawingSpace.getTop(), drawingSpace.getLeft() + drawingSpace.getWidth() / 2, drawingSpace.getTop());
            temp.inflateRect(3, 3);
            if (temp.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.MIDDLE_TOP);
                return true;
            }
            temp = new cRect(drawingSpace.getLeft() + drawingSpace.getWidth() / 2, drawingSpace.getBottom(), drawingSpace.getLeft() + drawingSpace.getWidth() / 2, drawingSpace.getBottom());
            temp.inflateRect(3, 3);
            if (temp.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.MIDDLE_BOTTOM);
                return true;
            }
            temp = new cRect(drawingSpace.getRight(), drawingSpace.getTop(), drawingSpace.getRight(), drawingSpace.getTop());
            temp.inflateRect(3, 3);
            if (temp.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.RIGHT_TOP);
                return true;
            }
            temp = new cRect(drawingSpace.getRight(), drawingSpace.getTop() + drawingSpace.getHeight() / 2, drawingSpace.getRight(), drawingSpace.getTop() + drawingSpace.getHeight() / 2);
            temp.inflateRect(3, 3);
            if (temp.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.RIGHT_MIDDLE);
                return true;
            }
            temp = new cRect(drawingSpace.getRight(), drawingSpace.getBottom(), drawingSpace.getRight(), drawingSpace.getBottom());
            temp.inflateRect(3, 3);
            if (temp.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.RIGHT_BOTTOM);
                return true;
            }
            // MOVE is recorded even when the point lies outside the rectangle and false is
            // returned, so after a miss the select type is MOVE.
            setSelectType(FormHeracles.SELECTTYPE.MOVE);
            return drawingSpace.isHitPoint(x, y);
        }

        public override void move(int x, int y)
        {
            // Edits the stored rectangle in place, adding x and y as given to whichever edges the
            // last isHit picked; corner handles change two edges, midpoint handles change one, and
            // MOVE shifts all four.
            cRect drawingSpace = (cRect)getVectorElementAt(0);
            if (drawingSpace == null) MessageBox.Show("Error at LineFigure class, isHit method");


            // Example: LEFT_TOP with x = 5, y = -2 on (10, 20, 50, 60) gives (15, 18, 50, 60).
            if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_TOP) drawingSpace.setRect(drawingSpace.getLeft() + x, drawingSpace.getTop() + y, drawingSpace.getRight(), drawingSpace.getBottom());
            else if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_MIDDLE) drawingSpace.setRect(drawingSpace.getLeft() + x, drawingSpace.getTop(), drawingSpace.getRight(), drawingSpace.getBottom());
            else if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_BOTTOM) drawingSpace.setRect(drawingSpace.getLeft() + x, drawingSpace.getTop(), drawingSpace.getRight(), drawingSpace.getBottom() + y);
            else if (getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_TOP) drawingSpace.setRect(drawingSpace.getLeft(), drawingSpace.getTop() + y, drawingSpace.getRight(), drawingSpace.getBottom());
            else if (getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_BOTTOM) drawingSpace.setRect(drawingSpace.getLeft(), drawingSpace.getTop(), drawingSpace.getRight(), drawingSpace.getBottom() + y);
            else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_TOP) drawingSpace.setRect(drawingSpace.getLeft(), drawingSpace.getTop() + y, drawingSpace.getRight() + x, drawingSpace.getBottom());
            else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_MIDDLE) drawingSpace.setRect(drawingSpace.getLeft(), drawingSpace.getTop(), drawingSpace.getRight() + x, drawingSpace.getBottom());
            else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_BOTTOM) drawingSpace.setRect(drawingSpace.getLeft(), drawingSpace.getTop(), drawingSpace.getRight() + x, drawingSpace.getBottom() + y);
            else if (getSelectType() == FormHeracles.SELECTTYPE.MOVE) drawingSpace.setRect(drawingSpace.getLeft() + x, drawingSpace.getTop() + y, drawingSpace.getRight() + x, drawingSpace.getBottom() + y);
        }
    }
}
