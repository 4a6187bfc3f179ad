/*
 * Pairs a document point with the scale factor used to get it.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DigitalBook
{
    public struct PointScaleFactorPair
    {
        public Point documentPoint;
        public double scaleFactorUsed;
    }
}
