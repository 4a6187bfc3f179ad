/*
 * Represents an editable rectangle whose geometry is a cRect held in element 0 of the base
 * Figure's vector, drawn as a filled block with an optional red label when covered. paint scales
 * that cRect by the controller's current zoom factor, while isHit scales it and also adds the
 * display panel's scroll offsets, so the hit point and the painted shape are in different frames.
 * isHit decides which of eight handles or the body was hit and records it with setSelectType; move
 * reads getSelectType to decide which edges its deltas shift, so isHit must run before move for a
 * drag to act on the intended edge.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using HappyMath;

namespace DigitalBook
{
    [Serializable]
    public class RectFigure : Figure
    {

        /// <summary>
        /// Source of the zoom factor and scroll offsets; assigned only by the second constructor
        /// and read by paint and isHit.
        /// </summary>
        DLEController controller;
        protected string tag;
        protected string code;

        /// <summary>
        /// While false, paint draws nothing; while true it fills the rectangle with color2.
        /// </summary>
        public bool IsCovered = false;


        /// <summary>
        /// Label text drawn at the top-left corner; left empty, neither the label nor the selection
        /// handles are drawn, since both sit in the same branch of paint.
        /// </summary>
        public string MemorizeName = string.Empty;


        /// <summary>
        /// Hands the two points to the base without keeping tag, code or the controller, so
        /// controller stays null for figures built this way.
        /// </summary>
        public RectFigure(MyPoint p1, MyPoint p2, Color color, Color color2, int line)
            : base(p1, p2, color, color2, line)
        {
        }


        public RectFigure(int x1, int y1, int x2, int y2, Color color, Color color2, int line, string tag, string code, DLEController _controller)
            : base(x1, y1, x2, y2, color, color2, line, tag, code, _controller)
        {
            controller = _controller;
            this.tag = tag;
            this.code = code;
        }


        /// <summary>
        /// Left edge of a normalized cRect built from the stored one, in stored units with no zoom;
        /// getWidth and getHeight below skip the normalizing.
        /// </summary>
        public int GetXValue()
        {
            cRect rec = new cRect((cRect)getVectorElementAt(0)); //- Piece Of Rect
            rec.normalizeRect();

            return rec.left;
        }

        public int GetYValue()
        {
            cRect rec = new cRect((cRect)getVectorElementAt(0)); //- Piece Of Rect
            rec.normalizeRect();

            return rec.top;
        }


        public override void paint(Graphics g)
        {

            cRect rec = new cRect((cRect)getVectorElementAt(0)); //- Piece Of Rect
            rec.normalizeRect();

            // Each edge is multiplied by the zoom factor and rounded by Convert.ToInt32, which
            // rounds halves to the even integer: left 10 at zoom 1.25 gives 12.5 and becomes 12,
            // left 11 gives 13.75 and becomes 14. No scroll offset is added here.
            rec.left = Convert.ToInt32(rec.left * controller.view.zoomManager._currentZoomFactor );
            rec.right = Convert.ToInt32(rec.right * controller.view.zoomManager._currentZoomFactor );
            rec.top = Convert.ToInt32(rec.top * controller.view.zoomManager._currentZoomFactor );
            rec.bottom = Convert.ToInt32(rec.bottom * controller.view.zoomManager._currentZoomFactor );

            if (IsCovered)
            {
                //- Rectangle
                using (SolidBrush brush = new SolidBrush(getCurrentColor2()))
                    g.FillRectangle(brush, rec.getLeft(), rec.getTop(), rec.getWidth(), rec.getHeight());

                // Label and handles need a name and a color2 that is none of Gray, White or
                // Transparent.
                if( MemorizeName != string.Empty && getCurrentColor2() != Color.Gray && getCurrentColor2() != Color.White && getCurrentColor2() != Color.Transparent )
                {
                    using (Font font = new Font("굴림", 10))
                        g.DrawString(MemorizeName, font, Brushes.Red, rec.getLeft(), rec.getTop());

                    if (isSelected())
                    {
                        // Four 3 by 3 black squares kept inside the corners by subtracting 3 from
                        // right or bottom.
                        g.FillRectangle(Brushes.Black, rec.getLeft(), rec.getTop(), 3, 3);
                        g.FillRectangle(Brushes.Black, rec.getLeft(), rec.getBottom() - 3, 3, 3);
                        g.FillRectangle(Brushes.Black, rec.getRight() - 3, rec.getTop(), 3, 3);
                        g.FillRectangle(Brushes.Black, rec.getRight() - 3, rec.getBottom() - 3, 3, 3);
                    }
                }    
            }
        }

        public override bool isEmpty()
        {
            // Tests the stored rectangle itself, not a normalized one.
            cRect rec = (cRect)getVectorElementAt(0); //- Piece Of Rect
            return rec.isRectEmpty();
        }

        public override bool isHit(int x, int y)
        {
            cRect recPiece = new cRect((cRect)getVectorElementAt(0)); // rect        

            recPiece.normalizeRect();
            
            // Brings the edges into the frame of the incoming point: zoom-scale as paint does,
            // then add the scroll value, e.g. left 40, zoom 2, horizontal scroll 30 gives 110.
            recPiece.left = Convert.ToInt32(recPiece.left * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            recPiece.right = Convert.ToInt32(recPiece.right * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            recPiece.top = Convert.ToInt32(recPiece.top * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
            recPiece.bottom = Convert.ToInt32(recPiece.bottom * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;

            // Each handle zone is a zero-size cRect at one handle point grown by inflateRect(3,
            // 3); zones are tried in a fixed order and the first hit wins, so on a rectangle only
            // a few pixels tall the left-top zone takes points that would also fall in the
            // left-middle one.
            cRect rec = new cRect(recPiece.getLeft(), recPiece.getTop(), recPiece.getLeft(), recPiece.getTop());
            rec.inflateRect(3, 3);
            if (rec.isHitPoint(x, y))
            {
                this.setSelectType(FormHeracles.SELECTTYPE.LEFT_TOP);
                return true;
            }
            // Midpoints use integer division, so a height of 7 puts the middle handle at top plus
            // 3.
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
            // MOVE is recorded even when the point misses the body and false is returned.
            this.setSelectType(FormHeracles.SELECTTYPE.MOVE);
            return recPiece.isHitPoint(x, y);
        }

        public override void move(int x, int y)
        {
            // Works on the stored rectangle, so every branch below changes the figure itself.
            cRect rect = (cRect)getVectorElementAt(0);

            if (rect == null) System.Windows.Forms.MessageBox.Show("Error at LineFigure class, isHit method");

            // x and y are deltas and each handle shifts only the edges it touches: LEFT_MIDDLE
            // ignores y, RIGHT_BOTTOM adds x to right and y to bottom, MOVE shifts all four edges,
            // and any other select type changes nothing.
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

        public int getWidth()
        {
            // Size of the stored rectangle as is, with no normalizing or zoom.
            cRect rec = getVectorElementAt(0) as cRect;
            return rec.getWidth();
        }

        public int getHeight()
        {
            cRect rec = getVectorElementAt(0) as cRect;
            return rec.getHeight();
        }
    }
}
