/*
 * Two-value flag telling whether highlighting is on or off.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public enum ApplicationHighlight
    {
        Highlight, NoHighlight
    }
}
