using System.Windows.Forms;

namespace JalriVik
{
    public enum StartingCorner
    {
        /// <summary>
        /// The zero default is NW.
        /// </summary>
        NW, NE, SE, SW
    }
}
