/*
 * Lists four starting corners, ordered clockwise from NW.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public enum StartingCorner
    {
        NW, NE, SE, SW
    }
}
