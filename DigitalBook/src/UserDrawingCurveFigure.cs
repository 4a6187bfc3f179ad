using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// Freehand curve that can be rebuilt from saved data through the ISerializable constructor.
    /// </summary>
    [Serializable()]
    public class UserDrawingCurveFigure : DigitalBook.DrawingFigure, ISerializable
    {

        public int tmpX1 = 0;
        public int tmpY1 = 0;
        public int tmpX2 = 0;
        public int tmpY2 = 0;

        /******SERIALIZATION Part Start*************/
        public UserDrawingCurveFigure(SerializationInfo info, StreamingContext ctxt)
        {
            //Get the values from info and assign them to the appropriate properties
            this.setCurrentCoor((MyArrayList)info.GetValue("coordinates", typeof(MyArrayList)));
            // The key names must match the names used when saving (GetObjectData below).
            this.setCurrentColor((Color)info.GetValue("currentColor", typeof(Color)));
            this.setCurrentLine(info.GetInt32("currentLine"));
            this.setCurrentLocation(info.GetString("location"));
            this.setCurrentZoom(info.GetDouble("zoom"));
            tmpX1 = info.GetInt32("tmpX1");
            tmpY1 = info.GetInt32("tmpY1");
            tmpX2 = info.GetInt32("tmpX2");
            tmpY2 = info.GetInt32("tmpY2");
        }

        // The class lists ISerializable itself, so the formatter calls this one: the base line's
        // ends go with the base class's data, as paint needs them.
        public new void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("tmpX1", tmpX1);
            info.AddValue("tmpY1", tmpY1);
            info.AddValue("tmpX2", tmpX2);
            info.AddValue("tmpY2", tmpY2);
        }
        /******SERIALIZATION Part END*************/
        

        public UserDrawingCurveFigure(int x1, int y1, int x2, int y2, Color color, int line, double _zoom)
            : base(x1, y1, x2, y2, color, line, _zoom)
        {
            // Keeps the corners as passed in, before the base class does anything with them.
            tmpX1 = x1;
            tmpY1 = y1;
            tmpX2 = x2;
            tmpY2 = y2;
        }
        public override void paint(Graphics g)
        {
            cRect rect = new cRect((cRect)getVectorElementAt(0));
            // From the base line's first end (the cRect's left/top, which move shifts) to its
            // second, through the point the second drag left at the cRect's right/bottom.
            double zoom = getCurrentZoom();
            Point[] pts = new Point[] {
                new Point(Convert.ToInt32(rect.left * zoom), Convert.ToInt32(rect.top * zoom)),
                new Point(Convert.ToInt32(rect.right * zoom), Convert.ToInt32(rect.bottom * zoom)),
                new Point(Convert.ToInt32((rect.left + tmpX2 - tmpX1) * zoom), Convert.ToInt32((rect.top + tmpY2 - tmpY1) * zoom)) };
            g.DrawCurve(new Pen(this.getCurrentColor(), (float)this.getCurrentLine()), pts);
        }
        public override bool isEmpty()
        {
            cRect rect = (cRect)getVectorElementAt(0);
            // Empty only when both width and height are zero, so a purely vertical or horizontal
            // stroke still counts.
            if (rect.getWidth() == 0 && rect.getHeight() == 0)
                return true;
            else
                return false;

        }
        /// <summary>
        /// HValue and VValue are not used. Scaling uses the figure's own zoom, so 200 at zoom 0.5
        /// tests at 100.
        /// </summary>
        public override bool isHit(int x, int y, int HValue, int VValue)
        {
          
            cRect rect = new cRect((cRect)getVectorElementAt(0));
            rect.normalizeRect();
            rect.left = Convert.ToInt32((rect.left) * getCurrentZoom());
            rect.right = Convert.ToInt32((rect.right) * getCurrentZoom());
            rect.top = Convert.ToInt32((rect.top) * getCurrentZoom());
            rect.bottom = Convert.ToInt32((rect.bottom) * getCurrentZoom());

            
            return rect.isHitPoint(x, y);
        }
        public override void move(int x, int y)
        {
            cRect rect = (cRect)getVectorElementAt(0);
            if (rect == null)
                MessageBox.Show("Error at LineFigure class, isHit method");
            else
                rect.setRect(rect.getLeft() + x, rect.getTop() + y, rect.getRight() + x, rect.getBottom() + y);
            // Stored as "left,top" in unzoomed units.
            setCurrentLocation(rect.getLeft() + "," + rect.getTop());
        }
    }
}
