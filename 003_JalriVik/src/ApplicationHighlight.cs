using System.Windows.Forms;

namespace JalriVik
{
    /// <summary>
    /// The zero default is Highlight, not NoHighlight.
    /// </summary>
    public enum ApplicationHighlight
    {
        Highlight, NoHighlight
    }
}
