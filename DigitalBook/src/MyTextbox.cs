/*
 * A TextBox that can paint a bitmap at its top-left corner, scaled by the controller's zoom factor
 * and clipped to the box's own size. Setting Image sizes the drawing through setImgSize, which
 * does nothing while Con is null. Con should therefore be set before Image, or setImgSize called
 * again afterward. WndProc draws the bitmap after the base painting and when a multiline box loses
 * focus.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DigitalBook
{
    public class MyTextbox : TextBox
    {
        Bitmap image;
        public Bitmap Image
        {
            get { return image; }
            set
            {
                image = value;
                if (image!=null)
                    setImgSize();
            }
        }
        Image ansImage;
        public Image AnsImage
        {
            get { return ansImage; }
            set { ansImage = value; }
        }
        String latex;
        public System.String Latex
        {
            get { return latex; }
            set { latex = value; }
        }
        int imgWidth;
        public int ImgWidth
        { get { return imgWidth; } set { imgWidth = value; } }
        int imgHeight;
        public int ImgHeight
        { get { return imgHeight; } set { imgHeight = value; } }
        DLEController con;
        public DLEController Con
        {
            get { return con; }
            set { con = value; }
        }

        /// <summary>
        /// Each axis is clamped on its own: a 200x100 bitmap at zoom 1.5 becomes 300x150, and in a
        /// 250x200 box that gives ImgWidth 250 and ImgHeight 150.
        /// </summary>
        public void setImgSize()
        {
            if (con != null)
            {
                int w = Convert.ToInt32(image.Width * con.view.zoomManager._currentZoomFactor);
                int h = Convert.ToInt32(image.Height * con.view.zoomManager._currentZoomFactor);
                if (h > this.Height)
                    if (w > this.Width)
                    {
                        ImgWidth = this.Width; ImgHeight = this.Height;
                    }
                    else
                    {
                        ImgWidth = w; ImgHeight = this.Height;

                    }
                else
                    if (w > this.Width)
                    {
                        ImgWidth = this.Width; ImgHeight = h;
                    }
                    else
                    {
                        ImgWidth = w; ImgHeight = h;

                    }
            }
        }

        protected override void WndProc(ref Message m)
        {
            bool isPaint = false;
            // For message 15, the base handler paints first and the image is drawn over it;
            // isPaint then stops the base call below from running a second time. On focus loss,
            // the image is drawn before the base handler runs.
            if (m.Msg == 15)
            {
                base.WndProc(ref m);
                isPaint = true;
                DrawImage();

            }
            else if (m.Msg == 0x8/*WM_KillFocus*/ && Multiline)
                DrawImage();
            if (!isPaint)
                base.WndProc(ref m);
        }
        private void DrawImage()
        {
            // Skipped until the handle exists, Con is set and the control is visible. The bitmap
            // is then stretched to ImgWidth by ImgHeight at 0,0.
            if (image != null && IsHandleCreated && con != null && Visible)
            {
                using (Graphics graphics = Graphics.FromHwnd(Handle))
                {
                    graphics.DrawImage(image, 0, 0, ImgWidth, ImgHeight);
                }

            }
        }
    }
}
