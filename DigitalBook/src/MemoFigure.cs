/*
 * Draws and edits a rectangular memo outline whose bounds are the first element of the figure's
 * vector. The rectangle is stored unzoomed. paint and isHit each scale their own normalized cRect
 * by the controller's current zoom factor, leaving the stored rectangle unchanged. isHit picks
 * which handle or the body lies under the pointer and records that choice with setSelectType. A
 * later move call reads it back and shifts only the edges tied to that handle. So isHit has to run
 * before move for a drag to resize or move the intended edges.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DigitalBook
{
    [Serializable()]
    public class MemoFigure : Figure
    {
        private DLEController controller;

        protected string tag;
        protected string code;
        protected bool IsShow;


        public MemoFigure(int x1, int y1, int x2, int y2, Color color, Color color2, string tag, DLEController _controller)
            : base(x1, y1, x2, y2, color, color2, tag, _controller)
        {
            // Kept so that paint and isHit can read the live zoom factor and scroll offsets at
            // every call.
            controller = _controller;
        }

        public override void paint(Graphics g)
        {
            // Works on a new cRect built from the stored one, so normalizing and zooming here
            // leave the figure's saved bounds as they were.
            cRect rect = new cRect((cRect)getVectorElementAt(0));
            rect.normalizeRect();

            // Convert.ToInt32 rounds to the nearest integer, with halves going to even. For
            // example, left 10 at zoom 1.25 gives 12.5, which becomes 12.
            rect.left = Convert.ToInt32(rect.left  * controller.view.zoomManager._currentZoomFactor);
            rect.right = Convert.ToInt32(rect.right * controller.view.zoomManager._currentZoomFactor);
            rect.top = Convert.ToInt32(rect.top * controller.view.zoomManager._currentZoomFactor);
            rect.bottom = Convert.ToInt32(rect.bottom * controller.view.zoomManager._currentZoomFactor);
            

            using (Pen pen = new Pen(getCurrentColor(), (float)getCurrentLine()))
                g.DrawRectangle(pen, rect.getLeft(), rect.getTop(), rect.getWidth(), rect.getHeight());
            // Eight trackers are drawn: the four corners and the midpoints of the four edges. They
            // match the eight handle types that isHit tests.
            if (isSelected())
            {
                MyGraphics.drawRectTracker(g, rect.getLeft(), rect.getTop());
                MyGraphics.drawRectTracker(g, rect.getLeft() + rect.getWidth() / 2, rect.getTop());
                MyGraphics.drawRectTracker(g, rect.getRight(), rect.getTop());
                MyGraphics.drawRectTracker(g, rect.getLeft(), rect.getTop() + rect.getHeight() / 2);
                MyGraphics.drawRectTracker(g, rect.getRight(), rect.getTop() + rect.getHeight() / 2);
                MyGraphics.drawRectTracker(g, rect.getLeft(), rect.getBottom());
                MyGraphics.drawRectTracker(g, rect.getLeft() + rect.getWidth() / 2, rect.getBottom());
                MyGraphics.drawRectTracker(g, rect.getRight(), rect.getBottom());
            }
        }

        public override bool isEmpty()
        {
            // Reads the stored rectangle directly, with no normalizing or zoom, so emptiness is
            // judged in unzoomed coordinates.
            cRect rect = (cRect)getVectorElementAt(0);
            return rect.isRectEmpty();
        }

        public override bool isHit(int x, int y)
        {
            cRect rect = new cRect((cRect)getVectorElementAt(0));            

            rect.normalizeRect();

            // Adds the panel's scroll offset to the zoomed edge. For example, left 10 at zoom 1.5
            // with a horizontal scroll of 20 gives 15 + 20 = 35.
            rect.left = Convert.ToInt32(rect.left * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            rect.right = Convert.ToInt32(rect.right * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            rect.top = Convert.ToInt32(rect.top * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
            rect.bottom = Convert.ToInt32(rect.bottom * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;

            // Each handle test starts from a one-point rectangle at the handle's position, widened
            // by inflateRect(3, 3) into a small grab area. The first match in the order below
            // wins, so corner and edge handles take priority over the body.
            cRect rc = new cRect(rect.getLeft(), rect.getTop(), rect.getLeft(), rect.getTop());
            rc.inflateRect(3, 3);
            if (rc.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.LEFT_TOP);
                return true;
            }
            rc = new cRect(rect.getLeft(), rect.getTop() + rect.getHeight() / 2, rect.getLeft(), rect.getTop() + rect.getHeight() / 2);
            rc.inflateRect(3, 3);
            if (rc.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.LEFT_MIDDLE);
                return true;
            }
            rc = new cRect(rect.getLeft(), rect.getBottom(), rect.getLeft(), rect.getBottom());
            rc.inflateRect(3, 3);
            if (rc.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.LEFT_BOTTOM);
                return true;
            }
            rc = new cRect(rect.getLeft() + rect.getWidth() / 2, rect.getTop(), rect.getLeft() + rect.getWidth() / 2, rect.getTop());
            rc.inflateRect(3, 3);
            if (rc.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.MIDDLE_TOP);
                return true;
            }
            rc = new cRect(rect.getLeft() + rect.getWidth() / 2, rect.getBottom(), rect.getLeft() + rect.getWidth() / 2, rect.getBottom());
            rc.inflateRect(3, 3);
            if (rc.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.MIDDLE_BOTTOM);
                return true;
            }
            rc = new cRect(rect.getRight(), rect.getTop(), rect.getRight(), rect.getTop());
            rc.inflateRect(3, 3);
            if (rc.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.RIGHT_TOP);
                return true;
            }
            rc = new cRect(rect.getRight(), rect.getTop() + rect.getHeight() / 2, rect.getRight(), rect.getTop() + rect.getHeight() / 2);
            rc.inflateRect(3, 3);
            if (rc.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.RIGHT_MIDDLE);
                return true;
            }
            rc = new cRect(rect.getRight(), rect.getBottom(), rect.getRight(), rect.getBottom());
            rc.inflateRect(3, 3);
            if (rc.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.RIGHT_BOTTOM);
                return true;
            }
            // MOVE is set even when the point lies outside the rectangle, so the select type is
            // changed on every call. The return value alone tells whether anything was hit.
            setSelectType(FormHeracles.SELECTTYPE.MOVE);
            return rect.isHitPoint(x, y);
        }

        public override void move(int x, int y)
        {
            // Unlike paint and isHit, this edits the stored rectangle itself, so each call changes
            // the figure's bounds permanently.
            cRect rect = (cRect)getVectorElementAt(0);
            if (rect == null)
                MessageBox.Show("Error at LineFigure class, isHit method");
            // x and y are offsets added to edges. For example, RIGHT_BOTTOM with (5, -2) on bounds
            // (0, 0, 10, 10) gives (0, 0, 15, 8), while the left and top edges stay put.
            if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_TOP)
            {
                
                rect.setRect(rect.getLeft() + x, rect.getTop() + y, rect.getRight(), rect.getBottom());
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_MIDDLE)
            {
                rect.setRect(rect.getLeft() + x, rect.getTop(), rect.getRight(), rect.getBottom());
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_BOTTOM)
            {
                rect.setRect(rect.getLeft() + x, rect.getTop(), rect.getRight(), rect.getBottom() + y);
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_TOP)
            {
                rect.setRect(rect.getLeft(), rect.getTop() + y, rect.getRight(), rect.getBottom());
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_BOTTOM)
            {
                rect.setRect(rect.getLeft(), rect.getTop(), rect.getRight(), rect.getBottom() + y);
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_TOP)
            {
                rect.setRect(rect.getLeft(), rect.getTop() + y, rect.getRight() + x, rect.getBottom());
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_MIDDLE)
            {
                rect.setRect(rect.getLeft(), rect.getTop(), rect.getRight() + x, rect.getBottom());
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_BOTTOM)
            {
                rect.setRect(rect.getLeft(), rect.getTop(), rect.getRight() + x, rect.getBottom() + y);
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.MOVE)
            {
                // MOVE shifts all four edges by the same offsets, so the size stays the same and
                // only the position changes.
                rect.setRect(rect.getLeft() + x, rect.getTop() + y, rect.getRight() + x, rect.getBottom() + y);
            }
        }


    }
}
