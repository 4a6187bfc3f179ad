using System.Windows.Forms;

namespace JalriVik
{
    /// <summary>
    /// Double counterpart of PositionInt; it holds the scroll position as a percentage.
    /// </summary>
    public struct PositionDouble
    {
        public double X;
        public double Y;
    }
}
