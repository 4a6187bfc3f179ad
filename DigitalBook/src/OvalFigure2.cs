/*
 * Draws an ellipse whose bounds are the rectangle held as the figure's first vector element,
 * scaled by the controller's current zoom factor. Hit tests scale that rectangle the same way and
 * also shift it by the display panel's scroll offsets. isHit sets the select type to MOVE, and
 * move applies offsets to the stored, unzoomed rectangle only in that mode, then records its
 * top-left corner as text. isEmpty checks the same stored rectangle.
 */
namespace DigitalBook
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using HappyMath;
    using System.ServiceModel;
    /// <summary>
    /// This class is used to create a Oval Figure through DrawBox
    /// </summary>
    [Serializable]
    public class OvalFigure2 : Figure
    {
        #region Variable Declaration
        /// <summary>
        /// Supplies the zoom factor and the display panel's scroll bars, so it must be set before
        /// paint or isHit runs.
        /// </summary>
        private DLEController controller = null;
        protected string num = "";
        protected string code = "";
        #endregion
        #region Method Declaration

        public OvalFigure2(int x1, int y1, int x2, int y2, Color color, Color color2, string num, string code, DLEController _controller)
            : base(x1, y1, x2, y2, color, color2, num, code,_controller)
        {
            controller = _controller;
            this.num = num;
            this.code = code;
        }

        /// <summary>
        /// Overridden Method to Paint Output
        /// </summary>
        public override void paint(System.Drawing.Graphics g)
        {
            cRect r = new cRect((cRect)(getVectorElementAt(0)));
            r.normalizeRect();

            // Each edge is scaled and rounded separately; at zoom 1.5 a stored left of 100 becomes
            // 150, and Convert.ToInt32 rounds halves to the nearest even number.
            r.left = Convert.ToInt32(r.left * controller.view.zoomManager._currentZoomFactor);
            r.right = Convert.ToInt32(r.right * controller.view.zoomManager._currentZoomFactor);
            r.top = Convert.ToInt32(r.top * controller.view.zoomManager._currentZoomFactor);
            r.bottom = Convert.ToInt32(r.bottom * controller.view.zoomManager._currentZoomFactor);

            // The fill is inset 2 pixels on every side, with width and height reduced by 4, and
            // the outline is drawn after it around the full rectangle.
            using (SolidBrush brush = new SolidBrush(getCurrentColor2()))
                g.FillEllipse(brush, r.getLeft() + 2, r.getTop() + 2, r.getWidth() - 4, r.getHeight() - 4);
            SolidBrush blueBrush = new SolidBrush(Color.Blue);
            using (Pen pen = new Pen(getCurrentColor(), getCurrentLine()))
                g.DrawEllipse(pen, r.getLeft(), r.getTop(), r.getWidth(), r.getHeight());
        }

        /// <summary>
        /// Overridden Method to Check whether the Figure is Empty
        /// </summary>
        public override bool isEmpty()
        {
            cRect tempRect = (cRect)getVectorElementAt(0);
            return tempRect.isRectEmpty();
        }

        /// <summary>
        /// Overridden Method to Check whether the Figure is Hit
        /// </summary>
        public override bool isHit(int x, int y)
        {
            cRect r = new cRect((cRect)(getVectorElementAt(0)));

            r.normalizeRect();
            // Scroll offsets are added here but not in paint, so x and y are compared against
            // positions in the scrolled content.
            r.left = Convert.ToInt32(r.left * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            r.right = Convert.ToInt32(r.right * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;

            r.top = Convert.ToInt32(r.top * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
            r.bottom = Convert.ToInt32(r.bottom * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;

            // The select type becomes MOVE before the result is known, so a miss changes it too.
            setSelectType(FormHeracles.SELECTTYPE.MOVE);
            return r.isHitPoint(x, y);
        }

        /// <summary>
        /// Overridden Method to Move the Oval Figure
        /// </summary>
        public override void move(int x, int y)
        {
            cRect tempRect = (cRect)getVectorElementAt(0);

            if (tempRect == null)
                System.Windows.Forms.MessageBox.Show("Error at LineFigure class, isHit method");

            // Offsets shift the stored, unzoomed rectangle; in any other select type it stays as
            // it is.
            if (getSelectType() == FormHeracles.SELECTTYPE.MOVE)
                tempRect.setRect(tempRect.getLeft() + x, tempRect.getTop() + y, tempRect.getRight() + x, tempRect.getBottom() + y);

            // Stored as "left,top", for example "40,25".
            setCurrentLocation(tempRect.getLeft() + "," + tempRect.getTop());
        }
        #endregion

    }
}
