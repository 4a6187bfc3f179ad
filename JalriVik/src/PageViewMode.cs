/*
 * Tells whether pages run continuously, show one at a time, or neither applies.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public enum PageViewMode
    {
        continuousPage, singlePage, notApplicable
    }
}
