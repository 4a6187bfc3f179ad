/*
 * Lists line widths in points: one, two, three, five, or another value.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public enum LineWidth
    {
        OnePoint, TwoPoint, ThreePoint, FivePoint, Other
    }
}
