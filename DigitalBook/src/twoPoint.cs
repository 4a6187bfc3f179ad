/*
 * Holds a pair of points named top-left and bottom-right, each readable and replaceable through a
 * property; nothing checks that the first really lies above and to the left of the second.
 */
using System.Drawing;

namespace DigitalBook
{
    public class twoPoint
    {
        private Point topLeft;
        private Point bottomRight;

        public Point TopLeft
        {
            get { return topLeft; }
            set { topLeft = value; }
        }

        public Point BottomRight
        {
            get { return bottomRight; }
            set { bottomRight = value; }
        }

        public twoPoint(Point _topLeft, Point _bottomRight)
        {
            topLeft = _topLeft;
            bottomRight = _bottomRight;
        }
    }
}
