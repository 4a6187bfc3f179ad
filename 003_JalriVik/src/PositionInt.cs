using System.Windows.Forms;

namespace JalriVik
{
    /// <summary>
    /// A default instance sits at 0, 0.
    /// </summary>
    public struct PositionInt
    {
        public int X;
        public int Y;
    }
}
