/*
 * Represents a question-area rectangle drawn as a dashed, semi-transparent outline. Its geometry
 * is a cRect in element 0 of the base Figure's vector; paint scales it by the controller's zoom
 * factor, while isHit scales it and adds the display panel's scroll offsets. isHit records which
 * of eight handles or the body was hit through setSelectType, and move reads that choice to apply
 * its deltas, so isHit must come before move. The constructor also turns the tag into a
 * CurrentItem.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Datalogics.PDFL;

namespace DigitalBook
{
    #region QArea RECTANGLE FIGURE
    [Serializable]
    public class RectForQArea : Figure
    {
        DLEController controller;
        Datalogics.PDFL.Rect rectDL;
        protected string tag;
        int line;
        protected string code;
        CurrentItem _currentitem;

        /// <summary>
        /// Set from the tag in the constructor; the setter lets callers replace it afterwards.
        /// </summary>
        public CurrentItem currentItem { get { return _currentitem; } set { _currentitem = value; } }


        public RectForQArea(int x1, int y1, int x2, int y2, System.Drawing.Color color, System.Drawing.Color color2, string tag, DLEController _controller)
            : base(x1, y1, x2, y2, color, color2, tag, _controller)
        {
            controller = _controller;
            this.tag = tag;
            // The tag must hold at least two comma-separated integers: "3,7" gives CurrentItem(3,
            // 7) and further parts are ignored, a tag without a comma throws
            // IndexOutOfRangeException, and a non-numeric part makes int.Parse throw
            // FormatException.
            string[] itemIndices = tag.Split(',');
            currentItem = new CurrentItem(int.Parse(itemIndices[0]), int.Parse(itemIndices[1]));
        }

        public override void paint(Graphics g)
        {

            cRect rec = new cRect((cRect)getVectorElementAt(0)); //- Piece Of Rect
            rec.normalizeRect();
            // Zoom scaling rounded by Convert.ToInt32, as in RectFigure.paint; no scroll offset is
            // added.
            rec.left = Convert.ToInt32(rec.left * controller.view.zoomManager._currentZoomFactor);
            rec.right = Convert.ToInt32(rec.right * controller.view.zoomManager._currentZoomFactor);
            rec.top = Convert.ToInt32(rec.top * controller.view.zoomManager._currentZoomFactor);
            rec.bottom = Convert.ToInt32(rec.bottom * controller.view.zoomManager._currentZoomFactor);

            // Always drawn and never filled: alpha 120 of 255 with a 2-pixel dashed pen leaves the
            // page beneath visible, and no selection handles are drawn even when selected.
            using (SolidBrush brush = new SolidBrush(System.Drawing.Color.FromArgb(120, 0, 200, 255)))
            using (Pen myPen = new Pen(brush, 2.0F))
            {
                myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                g.DrawRectangle(myPen, rec.getLeft(), rec.getTop(), rec.getWidth(), rec.getHeight());
            }

        }

        public override bool isEmpty()
        {
            // Tests the stored rectangle, not a normalized one.
            cRect rec = (cRect)getVectorElementAt(0); //- Piece Of Rect
            return rec.isRectEmpty();
        }

        public override bool isHit(int x, int y)
        {
            cRect recPiece = new cRect((cRect)getVectorElementAt(0)); // rect        

            recPiece.normalizeRect();
            // Edges are zoom-scaled and shifted by the scroll values to match the incoming point,
            // e.g. top 50 at zoom 1.5 with vertical scroll 20 gives 95.
            recPiece.left = Convert.ToInt32(recPiece.left * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            recPiece.right = Convert.ToInt32(recPiece.right * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            recPiece.top = Convert.ToInt32(recPiece.top * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
            recPiece.bottom = Convert.ToInt32(recPiece.bottom * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;

            // Eight handle zones, each a zero-size cRect at a corner or edge midpoint grown by
            // inflateRect(3, 3), are tried in fixed order and the first hit sets the select type;
            // midpoints use integer division.
            cRect rec = new cRect(recPiece.getLeft(), recPiece.getTop(), recPiece.getLeft(), recPiece.getTop());
            rec.inflateRect(3, 3);
            if (rec.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.LEFT_TOP);
                return true;
            }
            rec = new cRect(recPiece.getLeft(), recPiece.getTop() + recPiece.getHeight() / 2, recPiece.getLeft(), recPiece.getTop() + recPiece.getHeight() / 2);
            rec.inflateRect(3, 3);
            if (rec.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.LEFT_MIDDLE);
                return true;
            }
            rec = new cRect(recPiece.getLeft(), recPiece.getBottom(), recPiece.getLeft(), recPiece.getBottom());
            rec.inflateRect(3, 3);
            if (rec.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.LEFT_BOTTOM);
                return true;
            }
            rec = new cRect(recPiece.getLeft() + recPiece.getWidth() / 2, recPiece.getTop(), recPiece.getLeft() + recPiece.getWidth() / 2, recPiece.getTop());
            rec.inflateRect(3, 3);
            if (rec.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.MIDDLE_TOP);
                return true;
            }
            rec = new cRect(recPiece.getLeft() + recPiece.getWidth() / 2, recPiece.getBottom(), recPiece.getLeft() + recPiece.getWidth() / 2, recPiece.getBottom());
            rec.inflateRect(3, 3);
            if (rec.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.MIDDLE_BOTTOM);
                return true;
            }
            rec = new cRect(recPiece.getRight(), recPiece.getTop(), recPiece.getRight(), recPiece.getTop());
            rec.inflateRect(3, 3);
            if (rec.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.RIGHT_TOP);
                return true;
            }
            rec = new cRect(recPiece.getRight(), recPiece.getTop() + recPiece.getHeight() / 2, recPiece.getRight(), recPiece.getTop() + recPiece.getHeight() / 2);
            rec.inflateRect(3, 3);
            if (rec.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.RIGHT_MIDDLE);
                return true;
            }
            rec = new cRect(recPiece.getRight(), recPiece.getBottom(), recPiece.getRight(), recPiece.getBottom());
            rec.inflateRect(3, 3);
            if (rec.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.RIGHT_BOTTOM);
                return true;
            }
            // Reached only when no handle matched; MOVE is set whether or not the point lies
            // inside the body.
            this.setSelectType(FormHeracles.SELECTTYPE.MOVE);
            return recPiece.isHitPoint(x, y);
        }

        public override void move(int x, int y)
        {
            // Mutates the stored rectangle, treating x and y as deltas.
            cRect rect = (cRect)getVectorElementAt(0);

            if (rect == null) System.Windows.Forms.MessageBox.Show("Error at LineFigure class, isHit method");

            // Each select type shifts only its handle's edges, e.g. MIDDLE_TOP adds y to top
            // alone; MOVE shifts all four and any other type changes nothing.
            if (this.getSelectType() == FormHeracles.SELECTTYPE.LEFT_TOP) rect.setRect(rect.getLeft() + x, rect.getTop() + y, rect.getRight(), rect.getBottom());
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.LEFT_MIDDLE) rect.setRect(rect.getLeft() + x, rect.getTop(), rect.getRight(), rect.getBottom());
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.LEFT_BOTTOM) rect.setRect(rect.getLeft() + x, rect.getTop(), rect.getRight(), rect.getBottom() + y);
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_TOP) rect.setRect(rect.getLeft(), rect.getTop() + y, rect.getRight(), rect.getBottom());
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_BOTTOM) rect.setRect(rect.getLeft(), rect.getTop(), rect.getRight(), rect.getBottom() + y);
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.RIGHT_TOP) rect.setRect(rect.getLeft(), rect.getTop() + y, rect.getRight() + x, rect.getBottom());
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.RIGHT_MIDDLE) rect.setRect(rect.getLeft(), rect.getTop(), rect.getRight() + x, rect.getBottom());
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.RIGHT_BOTTOM) rect.setRect(rect.getLeft(), rect.getTop(), rect.getRight() + x, rect.getBottom() + y);
            else if (this.getSelectType() == FormHeracles.SELECTTYPE.MOVE) rect.setRect(rect.getLeft() + x, rect.getTop() + y, rect.getRight() + x, rect.getBottom() + y);
        }
    }


    #endregion
}
