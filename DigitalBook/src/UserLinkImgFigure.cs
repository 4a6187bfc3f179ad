/*
 * Draws a linked image inside one rectangle, kept at element 0 in unzoomed units, and scales it by
 * the controller's current zoom factor on every paint and hit test. A selected figure shows its
 * reverse image; any other shows its normal one. Hit testing also adds the display panel's scroll
 * offsets and marks the figure for moving. Move shifts the rectangle only while that mark is set,
 * then records the new top-left corner as the location.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using static DigitalBook.FormHeracles;
using System.Windows.Forms;
using Datalogics.PDFL;

using DigitalBook;

namespace DigitalBook
{
    [Serializable()]
    public class UserLinkImgFigure : DigitalBook.Figure
    {
        DigitalBook.DLEController controller;

        protected string tag;
        public Image img_add;

        public UserLinkImgFigure(int x1, int y1, int x2, int y2, Image img, Image img2, string _tag, DLEController _controller)
            : base(x1, y1, x2, y2, img, img2, _tag, _controller)
        {
            tag = _tag;
            this.controller = _controller;

            currentImage = img;
            currentReverseImage = img2;
        }

        public override void paint(Graphics g)
        {
            cRect rect = new cRect((cRect)getVectorElementAt(0));
            rect.normalizeRect();

            // Each edge is scaled on its own. For example, left 100 at factor 1.5 gives 150, and
            // Convert.ToInt32 rounds halves to the even integer.
            rect.left = Convert.ToInt32((rect.left) * controller.view.zoomManager._currentZoomFactor);
            rect.right = Convert.ToInt32((rect.right) * controller.view.zoomManager._currentZoomFactor);
            rect.top = Convert.ToInt32((rect.top) * controller.view.zoomManager._currentZoomFactor);
            rect.bottom = Convert.ToInt32((rect.bottom) * controller.view.zoomManager._currentZoomFactor);

            Rectangle r = new Rectangle(rect.getLeft(), rect.getTop(), rect.getWidth(), rect.getHeight());
            // Either image is stretched to fill r, and img_add keeps whichever one was drawn last.
            if (isSelected())
            {
                img_add = getCurrentReverseImage();
                g.DrawImage(img_add, r);
            }
            else
            {
                img_add = getCurrentImage();
                g.DrawImage(img_add, r);
            }
        }

        public override bool isEmpty()
        {
            cRect rect = (cRect)getVectorElementAt(0);
            return rect.isRectEmpty();
        }
        public override bool isHit(int x, int y)
        {
            cRect rect = new cRect((cRect)getVectorElementAt(0));
            rect.normalizeRect();

            // Scroll offsets are added, so x and y are compared in scrolled content coordinates.
            // For example, left 100 at factor 1.0 with horizontal scroll 40 tests from 140.
            rect.left = Convert.ToInt32((rect.left) * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            rect.right = Convert.ToInt32((rect.right) * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            rect.top = Convert.ToInt32((rect.top) * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
            rect.bottom = Convert.ToInt32((rect.bottom) * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;

            // The mark is set on every call, hit or miss, before the result is returned.
            setSelectType(SELECTTYPE.MOVE);
            return rect.isHitPoint(x, y);
        }

        public override void move(int x, int y)
        {
            cRect rect = (cRect)getVectorElementAt(0);
            if (rect == null)
                MessageBox.Show("Error at LineFigure class, isHit method");

            // The offsets go straight into the stored unzoomed rectangle, applied to all four
            // edges alike.
            if (getSelectType() == SELECTTYPE.MOVE)
                rect.setRect(rect.getLeft() + x, rect.getTop() + y, rect.getRight() + x, rect.getBottom() + y);
            // The location is written as "left,top", for example "120,80", even when the rectangle
            // was not shifted.
            setCurrentLocation(rect.getLeft() + "," + rect.getTop());
        }
    }
}
