/*
 * A figure that draws an image stretched over its zoomed rectangle and switches to the second
 * image while the figure is selected. Its hit test scales by the controller's zoom, adds the panel
 * scroll offsets, and always reports MOVE as the select type. move leaves the rectangle unchanged,
 * so this figure cannot be dragged or resized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalBook
{
    [Serializable]
    public class FileFigure : Figure
    {
        private DLEController controller;
        protected string tag;
        public Image img_add;
        public FileFigure(int x1, int y1, int x2, int y2, Image img, Image img2, string _tag, DLEController _controller)
            : base(x1, y1, x2, y2, img, img2, _tag, _controller)
        {
            tag = _tag;
            controller = _controller;
            // The two images are stored in the figure's current image fields; paint reads them
            // back through getCurrentImage and getCurrentReverseImage.
            this.currentImage = img;
            this.currentReverseImage = img2;
        }

        public override void paint(Graphics g)
        {
            // Scaling works on a copy, which leaves the stored rectangle in unzoomed units.
            cRect drawingSpace = new cRect((cRect)getVectorElementAt(0));
            drawingSpace.normalizeRect();

            //줌 비율에 따라서 크기 바꾸기
            drawingSpace.left = Convert.ToInt32(drawingSpace.left * controller.view.zoomManager._currentZoomFactor);
            drawingSpace.right = Convert.ToInt32(drawingSpace.right * controller.view.zoomManager._currentZoomFactor);
            drawingSpace.top = Convert.ToInt32(drawingSpace.top * controller.view.zoomManager._currentZoomFactor);
            drawingSpace.bottom = Convert.ToInt32(drawingSpace.bottom * controller.view.zoomManager._currentZoomFactor);

            Rectangle picRect = new Rectangle(drawingSpace.getLeft(), drawingSpace.getTop(), drawingSpace.getWidth(), drawingSpace.getHeight());
            // img_add keeps whichever image was drawn last, so after a paint it reflects the
            // selection state at that moment.
            if (isSelected())
            {
                img_add = this.getCurrentReverseImage();
                g.DrawImage(img_add, picRect);
            }
            else
            {
                img_add = this.getCurrentImage();
                g.DrawImage(img_add, picRect);
            }
        }

        public override bool isEmpty()
        {
            cRect drawingSpace = (cRect)getVectorElementAt(0);
            return drawingSpace.isRectEmpty();
        }

        public override bool isHit(int x, int y)
        {
            // Unlike CoverFigure, there are no resize handles here: any point inside the scaled,
            // scroll-shifted rectangle counts as a hit.
            cRect drawingSpace = new cRect((cRect)getVectorElementAt(0));
            drawingSpace.normalizeRect();

            //줌 비율에 따라서 크기 바꾸기
            drawingSpace.left = Convert.ToInt32(drawingSpace.left * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            drawingSpace.right = Convert.ToInt32(drawingSpace.right * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            drawingSpace.top = Convert.ToInt32(drawingSpace.top * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
            drawingSpace.bottom = Convert.ToInt32(drawingSpace.bottom * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;

            setSelectType(FormHeracles.SELECTTYPE.MOVE);
            return drawingSpace.isHitPoint(x, y);
        }

        public override void move(int x, int y)
        {
            return;
        }
    }
}
