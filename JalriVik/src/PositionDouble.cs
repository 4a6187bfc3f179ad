/*
 * Holds an X and Y position as doubles, such as a scroll percentage.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public struct PositionDouble
    {
        public double X;
        public double Y;
    }
}
