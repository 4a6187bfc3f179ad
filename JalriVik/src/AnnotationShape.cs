/*
 * Lists the kinds of annotation shape, with Nothing for no shape at all.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DigitalBook
{
    public enum AnnotationShape
    {
        Ellipse, Line, Arrow, Rectangle, Polygon, PolyLine,
        ANWLINE, Link, File, Bookmark, NewNote, NewRecord, Note, Record, Memorize, Memo, Cover, GetText, Nothing
    }
}
