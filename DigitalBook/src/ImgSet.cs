using System.Drawing;

namespace DigitalBook
{
    /// <summary>
    /// A link icon of the book's Image folder: Originalimg is drawn normally, Reverseimg (the
    /// "r" file) while selected. Idx is the icon's index in DLEController.m_imgList.
    /// </summary>
    public class ImgSet
    {
        private Image thumbnail;

        public int Idx { get; set; }
        public string Name { get; set; }
        public Image Originalimg { get; set; }
        public Image Reverseimg { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public ImgSet(int idx, string name, Image thumb, Image orig, Image rev, int w, int h)
        {
            thumbnail = thumb;
            Idx = idx;
            Name = name;
            Originalimg = orig;
            Reverseimg = rev;
            Width = w;
            Height = h;
        }

        /// <summary>
        /// Releases the images, and with them the files Image.FromFile keeps open.
        /// </summary>
        public void DisposeImgSet()
        {
            thumbnail.Dispose();
            Originalimg.Dispose();
            Reverseimg.Dispose();
        }
    }
}
