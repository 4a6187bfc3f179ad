/*
 * An outlined triangle drawn inside a rectangle and scaled by a zoom value stored on the figure
 * itself rather than one read from a controller. It uses custom serialization: the deserialization
 * constructor restores coordinates, color, line width, location and zoom from named entries. Hit
 * testing uses the whole normalized, zoomed rectangle rather than the triangle's shape.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace DigitalBook
{
    [Serializable]
    public class UserDrawingTriFigure : DrawingFigure, ISerializable
    {
        /// <summary>
        /// The entry names must match the names written during serialization; a name that is absent
        /// makes GetValue throw a SerializationException.
        /// </summary>
        public UserDrawingTriFigure(SerializationInfo info, StreamingContext ctxt)
        {
            this.setCurrentCoor((MyArrayList)info.GetValue("coordinates", typeof(MyArrayList)));
            this.setCurrentColor((Color)info.GetValue("currentColor", typeof(Color)));
            this.setCurrentLine(info.GetInt32("currentLine"));
            this.setCurrentLocation(info.GetString("location"));
            this.setCurrentZoom(info.GetDouble("zoom"));
        }
        public UserDrawingTriFigure(int x1, int y1, int x2, int y2, Color color, int line, double _zoom)
            : base(x1, y1, x2, y2, color, line, _zoom)
        {
        }

        public override void paint(Graphics g)
        {
            // The rectangle is not normalized here, so the base runs along the stored bottom edge
            // and the apex sits at the middle of the stored top; if top is greater than bottom,
            // the triangle points down.
            cRect drawingSpace = new cRect((cRect)getVectorElementAt(0));

            //줌 비율에 따라서 크기 바꾸기
            drawingSpace.left = Convert.ToInt32(drawingSpace.left * getCurrentZoom());
            drawingSpace.right = Convert.ToInt32(drawingSpace.right * getCurrentZoom());
            drawingSpace.top = Convert.ToInt32(drawingSpace.top * getCurrentZoom());
            drawingSpace.bottom = Convert.ToInt32(drawingSpace.bottom * getCurrentZoom());

            // 아래 pts배열은 삼각형을 그리기 위한 각 점의 좌표
            Point[] pts = new Point[] { new Point(drawingSpace.left, drawingSpace.bottom), 
                                new Point(drawingSpace.right, drawingSpace.bottom), 
                                new Point((drawingSpace.left +drawingSpace.right)/2, drawingSpace.top) };
            // Example: left 10, right 30, top 5 and bottom 25 at zoom 2 give a base from (20, 50)
            // to (60, 50) and an apex at (40, 10).
            g.DrawPolygon(new Pen(this.getCurrentColor(), (float)this.getCurrentLine()), pts);
        }

        public override bool isEmpty()
        {
            cRect drawingSpace = (cRect)getVectorElementAt(0);
            return drawingSpace.isRectEmpty();
        }

        public override bool isHit(int x, int y, int HValue, int VValue)
        {
            cRect drawingSpace = new cRect((cRect)getVectorElementAt(0));
            drawingSpace.normalizeRect();

            //줌 비율에 따라서 크기 바꾸기
            drawingSpace.left = Convert.ToInt32(drawingSpace.left * getCurrentZoom());
            drawingSpace.right = Convert.ToInt32(drawingSpace.right * getCurrentZoom());
            drawingSpace.top = Convert.ToInt32(drawingSpace.top * getCurrentZoom());
            drawingSpace.bottom = Convert.ToInt32(drawingSpace.bottom * getCurrentZoom());

            // No scroll offset is added here, unlike in the other figures' hit tests.
            return drawingSpace.isHitPoint(x, y);
        }

        public override void move(int x, int y)
        {
            // Shifts all four stored edges by the same delta, so the size stays the same.
            cRect drawingSpace = (cRect)getVectorElementAt(0);
            if (drawingSpace == null) MessageBox.Show("Error at LineFigure class, isHit method");
            else drawingSpace.setRect(drawingSpace.getLeft() + x, drawingSpace.getTop() + y, drawingSpace.getRight() + x, drawingSpace.getBottom() + y);
        }
    }
}
