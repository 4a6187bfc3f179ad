/*
 * Holds a rectangle, stored as the figure's first vector element, that is painted as a filled box
 * carrying either wrapped text or an image, depending on which constructor built it. paint and
 * isHit both scale a working rectangle by the controller's zoom factor, and isHit also shifts it
 * by the panel's scroll offsets. isHit records through setSelectType which of eight edge handles,
 * or the body, was hit. move reads that select type to decide which edges of the stored rectangle
 * take the drag offset, so isHit must run before move.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DigitalBook
{
    [Serializable()]
    public class tBoxFigure : Figure
    {
        DLEController controller;
        Datalogics.PDFL.Rect rectDL;
        protected string tag;
        protected string code;
        int lineLen;
        int lineCount;
        public Image img_add;

        public bool IsCovered = false;
        /// <summary>
        /// The text constructor fills this in and the image constructor leaves it empty; paint
        /// draws no text while it is empty.
        /// </summary>
        public string text = string.Empty;
        string wrappedText = string.Empty;


        public tBoxFigure(int x1, int y1, int x2, int y2, Color color, string text, DLEController _controller)
            : base(x1, y1, x2, y2, color, text, _controller)
        {
            this.controller = _controller;
            this.text = text;
        }

        public tBoxFigure(int x1, int y1, int x2, int y2, Color color, Bitmap img, DLEController _controller)
            : base(x1, y1, x2, y2, color, img, _controller)
        {
            this.controller = _controller;
            
        }

        public override void paint(Graphics g)
        {
            cRect r = new cRect((cRect)getVectorElementAt(0));
            r.normalizeRect();

            r.left = Convert.ToInt32(r.left * controller.view.zoomManager._currentZoomFactor);
            r.right = Convert.ToInt32(r.right * controller.view.zoomManager._currentZoomFactor);
            r.top = Convert.ToInt32(r.top * controller.view.zoomManager._currentZoomFactor);
            r.bottom = Convert.ToInt32(r.bottom * controller.view.zoomManager._currentZoomFactor);
            // The box is filled with the current color first, so the text or image drawn
            // afterwards sits on top of it.
            using (SolidBrush brush = new SolidBrush(getCurrentColor()))
                g.FillRectangle(brush, r.getLeft(), r.getTop(), r.getWidth(), r.getHeight());
            if (getCurrentImage() == null)
            {
                if (text.Length != 0)
                {
                    // Every character is treated as 14 pixels wide. For a width of 140 and 25
                    // characters, lineLen is 10 and lineCount is 350 / 140 = 2, then 3 after the
                    // increment below.
                    lineLen = Convert.ToInt32(r.getWidth() / 14);
                    lineCount = Convert.ToInt32((text.Length * 14) / (r.getWidth()));
                    // The increment is skipped only when the text's pixel width equals the box
                    // width exactly.
                    if (text.Length * 14 != r.getWidth()) lineCount++;
                    int index = 0;
                    wrappedText = string.Empty;

                    for (int i = 1; i < lineCount + 1; i++)
                    {
                        if (i * 10 < r.getHeight())
                        {
                            // Every line but the last takes lineLen characters followed by a line
                            // break; the last takes whatever remains from index.
                            if (i != lineCount)
                            {
                                wrappedText += text.Substring(index, lineLen);
                                wrappedText += "\r\n";
                                index += lineLen;
                            }
                            else
                                wrappedText += text.Substring(index, text.Length - index);
                        }
                    }

                    // The font size follows the zoom factor: 10 at zoom 1 and 15 at zoom 1.5. The
                    // wrapping above is based on the already scaled width.
                    using (Font font = new Font("돋움", Convert.ToInt32(10.0d * controller.view.zoomManager._currentZoomFactor), System.Drawing.FontStyle.Regular))
                        g.DrawString(wrappedText, font, System.Drawing.Brushes.Black, new Point(r.getLeft(), r.getTop()));

                }
            }
            else
            {
                // Only the position is scaled here. Dividing the scaled width and height by the
                // zoom factor brings the size back near the stored one, so a stored width of 100
                // at zoom 2 is drawn 100 wide.
                Rectangle picRect = new Rectangle(r.getLeft(), r.getTop(), Convert.ToInt32(r.getWidth() / controller.view.zoomManager._currentZoomFactor), Convert.ToInt32(r.getHeight() / controller.view.zoomManager._currentZoomFactor));
                img_add = getCurrentImage();
                g.DrawImage(img_add, picRect);

            }

        }

        /// <summary>
        /// 비어 있는지 판단
        /// 비어 있으면 <code>true</code> 리턴, 비어있지 않으면 <code>false</code> 리턴
        /// </summary>
        /// <returns>비민 객체라면 <code>true</code></returns>
        public override bool isEmpty()
        {
            cRect r = (cRect)getVectorElementAt(0);
            return r.isRectEmpty();

        }

        /// <summary>
        /// 특정 좌표가 일치하는JS 판단, 꼭지점 좌표의 처리와 클래스 내의 사각형에 대한 처리
        /// 여기서 꼭지점 및 클래스 내의 사각형 벡터에 정보를 저장한다.
        /// 정보를 저정하는 방법은 SELECTTYPE에 정의한 type을 이용함.
        /// </summary>
        /// <param name="x">x좌표</param>
        /// <param name="y">y좌표</param>
        /// <returns>클래스 내부 또는 벡터 안이라면 true 리턴</returns>
        public override bool isHit(int x, int y)
        {
            cRect r = new cRect((cRect)getVectorElementAt(0));
            r.normalizeRect();

            // Handles and body are tested in panel coordinates, which are the scaled edges plus
            // the current scroll offsets.
            r.left = Convert.ToInt32(r.left * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            r.right = Convert.ToInt32(r.right * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            r.top = Convert.ToInt32(r.top * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
            r.bottom = Convert.ToInt32(r.bottom * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;



            // Each handle is a point-sized cRect grown by inflateRect(3, 3). The tests run in a
            // fixed order and the first hit wins, so on a very small box with overlapping handles,
            // the left handles take priority over the middle and right ones.
            cRect leftTopBox = new cRect(r.getLeft(), r.getTop(), r.getLeft(), r.getTop());
            leftTopBox.inflateRect(3, 3);
            if (leftTopBox.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.LEFT_TOP);
                return true;
            }

            cRect leftMiddleBox = new cRect(r.getLeft(), r.getTop() + r.getHeight() / 2, r.getLeft(), r.getTop() + r.getHeight() / 2);
            leftMiddleBox.inflateRect(3, 3);
            if (leftMiddleBox.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.LEFT_MIDDLE);
                return true;
            }

            cRect leftBottomBox = new cRect(r.getLeft(), r.getBottom(), r.getLeft(), r.getBottom());
            leftBottomBox.inflateRect(3, 3);
            if (leftBottomBox.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.LEFT_BOTTOM);
                return true;
            }


            cRect middleTopBox = new cRect(r.getLeft() + r.getWidth() / 2, r.getTop(), r.getLeft() + r.getWidth() / 2, r.getTop());
            middleTopBox.inflateRect(3, 3);
            if (middleTopBox.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.MIDDLE_TOP);
                return true;
            }

            cRect middleBottomBox = new cRect(r.getLeft() + r.getWidth() / 2, r.getBottom(), r.getLeft() + r.getWidth() / 2, r.getBottom());
            middleBottomBox.inflateRect(3, 3);
            if (middleBottomBox.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.MIDDLE_BOTTOM);
                return true;
            }

            cRect rightTopBox = new cRect(r.getRight(), r.getTop(), r.getRight(), r.getTop());
            rightTopBox.inflateRect(3, 3);
            if (rightTopBox.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.RIGHT_TOP);
                return true;
            }

            cRect rightMiddleBox = new cRect(r.getRight(), r.getTop() + r.getHeight() / 2, r.getRight(), r.getTop() + r.getHeight() / 2);
            rightMiddleBox.inflateRect(3, 3);
            if (rightMiddleBox.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.RIGHT_MIDDLE);
                return true;
            }

            cRect rightBottomBox = new cRect(r.getRight(), r.getBottom(), r.getRight(), r.getBottom());
            rightBottomBox.inflateRect(3, 3);
            if (rightBottomBox.isHitPoint(x, y))
            {
                setSelectType(FormHeracles.SELECTTYPE.RIGHT_BOTTOM);
                return true;
            }


            // When no handle is hit, the select type becomes MOVE before the body test, so it is
            // set even when the point misses the box.
            setSelectType(FormHeracles.SELECTTYPE.MOVE);
            return r.isHitPoint(x, y);
        }

        /// <summary>
        /// 이동
        /// </summary>
        /// <param name="x">X좌표</param>
        /// <param name="y">Y좌표</param>
        public override void move(int x, int y)
        {

            // Works on the stored element itself, so each call changes the figure's rectangle. x
            // and y are added as offsets and are not used as a new position.
            cRect r = (cRect)getVectorElementAt(0);
            if (r == null)
                MessageBox.Show("Error at LineFigure class, isHit method");

            // Each handle moves only its own edges: left and right handles take x, top and bottom
            // handles take y, and corners take both. Edges may cross and leave left greater than
            // right; paint and isHit normalize their working rectangle before using it. MOVE
            // shifts all four edges, so (10, 10, 50, 40) moved by (5, -3) becomes (15, 7, 55, 37).
            if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_TOP)
                r.setRect(r.getLeft() + x, r.getTop() + y, r.getRight(), r.getBottom());
            else if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_MIDDLE)
                r.setRect(r.getLeft() + x, r.getTop(), r.getRight(), r.getBottom());
            else if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_BOTTOM)
                r.setRect(r.getLeft() + x, r.getTop(), r.getRight(), r.getBottom() + y);
            else if (getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_TOP)
                r.setRect(r.getLeft(), r.getTop() + y, r.getRight(), r.getBottom());
            else if (getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_BOTTOM)
                r.setRect(r.getLeft(), r.getTop(), r.getRight(), r.getBottom() + y);
            else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_TOP)
                r.setRect(r.getLeft(), r.getTop() + y, r.getRight() + x, r.getBottom());
            else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_MIDDLE)
                r.setRect(r.getLeft(), r.getTop(), r.getRight() + x, r.getBottom());
            else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_BOTTOM)
                r.setRect(r.getLeft(), r.getTop(), r.getRight() + x, r.getBottom() + y);
            else if (getSelectType() == FormHeracles.SELECTTYPE.MOVE)
                r.setRect(r.getLeft() + x, r.getTop() + y, r.getRight() + x, r.getBottom() + y);

        }

    }
}
