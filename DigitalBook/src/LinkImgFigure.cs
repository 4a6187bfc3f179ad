/*
 * Draws a linked image inside a rectangle held as the figure's first vector element, scaled by the
 * controller's current zoom factor, and shows the alternate image while the figure is selected.
 * paint scales that rectangle for drawing. isHit scales it, then shifts it by the panel's scroll
 * offsets so it can be compared with the incoming point. isHit also sets the select type to MOVE,
 * but move leaves the rectangle as it is, so these methods never drag or resize this figure.
 */
using System;
using System.Drawing;


namespace DigitalBook
{
    [Serializable()]
    public class LinkImgFigure : Figure
    {
        DLEController controller;
        protected string tag;

        public Image img_add;

        public LinkImgFigure(int x1, int y1, int x2, int y2, Image img, Image img2, string _tag, DLEController _controller)
            : base(x1, y1, x2, y2, img, img2, _tag, _controller)
        {
            this.tag = _tag;
            this.controller = _controller;
            this.currentImage = img;
            this.currentReverseImage = img2;
            
        }


        public override void paint(Graphics g)
        {
            cRect r = new cRect((cRect)getVectorElementAt(0));
            r.normalizeRect();

            // Each edge is scaled with Convert.ToInt32, which rounds halves to even: at zoom 1.5 a
            // left of 101 becomes 152, and a left of 103 becomes 154.
            r.left = Convert.ToInt32(r.left * controller.view.zoomManager._currentZoomFactor);
            r.right = Convert.ToInt32(r.right * controller.view.zoomManager._currentZoomFactor);
            r.top = Convert.ToInt32(r.top * controller.view.zoomManager._currentZoomFactor);
            r.bottom = Convert.ToInt32(r.bottom * controller.view.zoomManager._currentZoomFactor);
                         
            Rectangle picRect = new Rectangle(r.getLeft(), r.getTop(), r.getWidth(), r.getHeight());

            if (isSelected())
            {
                img_add = getCurrentReverseImage();
                g.DrawImage(img_add, picRect);
            }
            else
            {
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
                // The scroll offsets are added after scaling, so with left 100, zoom 2 and
                // horizontal scroll 50 the tested left edge is 250.
                r.left = Convert.ToInt32(r.left * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
                r.right = Convert.ToInt32(r.right * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
                r.top = Convert.ToInt32(r.top * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
                r.bottom = Convert.ToInt32(r.bottom * controller.view.zoomManager._currentZoomFactor)+ controller.displayPanel.VerticalScroll.Value;   

                // The select type becomes MOVE before the test, so it is set even when the point
                // misses the rectangle.
                setSelectType(FormHeracles.SELECTTYPE.MOVE);
                return r.isHitPoint(x, y);
            
        }

        public override void move(int x, int y)
        {


        }

    }
}
