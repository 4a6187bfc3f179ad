using System;
using System.Drawing;

namespace DigitalBook
{
    /// <summary>
    /// A picture of the book's XML (tag: its file). It is drawn and hit like a UserImageFigure;
    /// the controller moves only user figures.
    /// </summary>
    [Serializable]
    public class ImageFigure : UserImageFigure
    {
        public ImageFigure(int x1, int y1, int x2, int y2, Image img, string tag, DLEController _controller)
            : base(x1, y1, x2, y2, img, tag, _controller)
        {
        }
    }
}
