using System;
using System.Drawing;

namespace DigitalBook
{
    /// <summary>
    /// The book's bookmark icon (tag: "page◆name"). It is drawn, hit and kept in place like a
    /// FileFigure.
    /// </summary>
    [Serializable]
    public class BookmarkFigure : FileFigure
    {
        public BookmarkFigure(int x1, int y1, int x2, int y2, Image img, Image img2, string _tag, DLEController _controller)
            : base(x1, y1, x2, y2, img, img2, _tag, _controller)
        {
        }
    }
}
