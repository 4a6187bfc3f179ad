/*
 * Lists dash styles: solid, four numbered patterns, or another one.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public enum DashPattern
    {
        SolidLine, PatternOne, PatternTwo, PatternThree, PatternFour, PatternOther
    }
}
