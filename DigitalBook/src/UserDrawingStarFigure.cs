/*
 * Draws a five-pointed star outline inscribed in the figure's single bounding rectangle. Painting
 * and hit testing work on a zoom-scaled copy of that rectangle. Moving shifts the stored, unscaled
 * rectangle directly. Saved figures are rebuilt from the same named values the base class writes.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security.Permissions;
using System.Xml.Serialization;
using Microsoft.Win32;


namespace DigitalBook
{
    [Serializable]
    public class UserDrawingStarFigure : DrawingFigure , ISerializable
    {
        /// <summary>
        /// for serialization
        /// </summary>
       public  UserDrawingStarFigure(SerializationInfo info, StreamingContext ctxt)
        {
            setCurrentCoor((MyArrayList)info.GetValue("coordinates", typeof(MyArrayList)));
            setCurrentColor((Color)info.GetValue("currentColor", typeof(Color)));
            setCurrentLine(info.GetInt32("currentLine"));
            setCurrentLocation(info.GetString("location"));
            setCurrentZoom(info.GetDouble("zoom"));
        }


        public UserDrawingStarFigure(int x1, int y1, int x2, int y2, Color color, int line, double _zoom)
            : base(x1, y1, x2, y2, color, line, _zoom)
        { }

        public override void paint(Graphics g)
        {
            cRect rect;
            // Works on a copy so that normalizing and zoom scaling never change the stored model
            // coordinates.
            cRect temp_rect = new cRect((cRect)getVectorElementAt(0));

            temp_rect.normalizeRect();
            temp_rect.left = Convert.ToInt32(temp_rect.left * getCurrentZoom());
            temp_rect.right = Convert.ToInt32(temp_rect.right * getCurrentZoom());
            temp_rect.top = Convert.ToInt32(temp_rect.top * getCurrentZoom());
            temp_rect.bottom = Convert.ToInt32(temp_rect.bottom * getCurrentZoom());


            rect = temp_rect;
            // The size comes from the width only, while the centre uses both axes. For example, a
            // 100-wide box gives an outer radius r of 50.
            float r = rect.getWidth()/2;
            float cx = (rect.left+rect.right)/2;
            float cy = (rect.top+rect.bottom)  / 2;
            float sin36 = (float)Math.Sin(36 * Math.PI / 180);
            float sin72 = (float)Math.Sin(72 * Math.PI / 180);
            float cos36 = (float)Math.Cos(36 * Math.PI / 180);
            float cos72 = (float)Math.Cos(72 * Math.PI / 180);
            // The inner vertices sit where the star's edges cross, at about 0.382 of r. With r =
            // 50, r1 is roughly 19.1.
            float r1 = r * cos72 / cos36;

            // Even indexes are outer tips and odd indexes are inner corners, going clockwise on
            // screen from the top tip.
            PointF[] pts = new PointF[10];

            pts[0] = new PointF(cx, cy - r);
            pts[1] = new PointF(cx + r1 * sin36, cy - r1 * cos36);
            pts[2] = new PointF(cx + r * sin72, cy - r * cos72);
            pts[3] = new PointF(cx + r1 * sin72, cy + r1 * cos72);
            pts[4] = new PointF(cx + r * sin36, cy + r * cos36);
            pts[5] = new PointF(cx, cy + r1);
            pts[6] = new PointF(cx - r * sin36, cy + r * cos36);
            pts[7] = new PointF(cx - r1 * sin72, cy + r1 * cos72);
            pts[8] = new PointF(cx - r * sin72, cy - r * cos72);
            pts[9] = new PointF(cx - r1 * sin36, cy - r1 * cos36);

            using (Pen pen = new Pen(getCurrentColor(), getCurrentLine()))
                g.DrawPolygon(pen, pts);
        }

        public override bool isEmpty()
        {
            cRect temp_rect = (cRect)getVectorElementAt(0);
            return temp_rect.isRectEmpty();
        }

        /// <summary>
        /// Tests the point against the scaled bounding rectangle rather than the star outline, so
        /// clicks in the corners outside the star still count as hits.
        /// </summary>
        public override bool isHit(int x, int y, int HValue, int VValue)
        {
            cRect temp_rect = new cRect((cRect)getVectorElementAt(0));
            temp_rect.normalizeRect();
            temp_rect.left = Convert.ToInt32(temp_rect.left * getCurrentZoom());
            temp_rect.right = Convert.ToInt32(temp_rect.right * getCurrentZoom());
            temp_rect.top = Convert.ToInt32(temp_rect.top * getCurrentZoom());
            temp_rect.bottom = Convert.ToInt32(temp_rect.bottom * getCurrentZoom());

            return temp_rect.isHitPoint(x, y);
        }

        /// <summary>
        /// Changes the stored rectangle in place, in unzoomed units. At zoom 2, move(10, 0) shifts
        /// the painted star by 20 pixels.
        /// </summary>
        public override void move(int x, int y)
        {
            cRect temp_rect = (cRect)getVectorElementAt(0);

            if (temp_rect == null)
                MessageBox.Show("Error at LineFigure class, isHit method");

            else
                temp_rect.setRect(temp_rect.getLeft() + x, temp_rect.getTop() + y, temp_rect.getRight() + x, temp_rect.getBottom() + y);

        }

    }//end class UserDrawingStarFigure
}//end namespace
