using System;
using System.Drawing;

namespace DigitalBook
{
    /// <summary>
    /// A file the user attached (tag: its file). It is drawn, hit and moved like a UserNoteFigure.
    /// </summary>
    [Serializable]
    public class UserFileFigure : UserNoteFigure
    {
        public UserFileFigure(int x1, int y1, int x2, int y2, Image img, Image img2, string _tag, DLEController _controller)
            : base(x1, y1, x2, y2, img, img2, _tag, _controller)
        {
        }
    }
}
