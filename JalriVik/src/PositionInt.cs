/*
 * Holds an X and Y position as whole numbers, such as pixel offsets.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public struct PositionInt
    {
        public int X;
        public int Y;
    }
}
