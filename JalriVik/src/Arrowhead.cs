/*
 * Lists arrowhead styles: none, an open or closed arrow, or a circle.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public enum Arrowhead
    {
        None, OpenArrow, ClosedArrow, Circle
    }
}
