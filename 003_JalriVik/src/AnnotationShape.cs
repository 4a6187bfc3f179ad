using System.Windows.Forms;
using System.Drawing;

namespace JalriVik
{
    public enum AnnotationShape
    {
        /// <summary>
        /// Nothing is last, so the zero default is Ellipse, not Nothing.
        /// </summary>
        Ellipse, Line, Arrow, Rectangle, Polygon, PolyLine, Nothing
    }
}
