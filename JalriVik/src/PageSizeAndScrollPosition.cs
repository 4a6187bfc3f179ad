/*
 * Holds one page's native and scaled sizes, its scroll position in pixels and percent, whether to
 * show it, and its grid of tiles.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public struct PageSizeAndScrollPosition
    {
        public DimensionsInt scaledPageDimensions;
        public DimensionsInt nativePageDimensions;
        public PositionInt scrollPositionPixels;
        public PositionDouble scrollPositionPercent;
        public bool displayPage;

        public int numberOfTileRows;
        public int numberOfTileColumns;
        public Tile[,] tileArray2D;
    }
}
