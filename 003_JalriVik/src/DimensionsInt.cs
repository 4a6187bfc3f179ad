using System.Windows.Forms;

namespace JalriVik
{
    /// <summary>
    /// A default instance has zero width and height.
    /// </summary>
    public struct DimensionsInt
    {
        public int width;
        public int height;
    }
}
