/*
 * Holds one tile of a page image: its positions and sizes, its bitmap, and whether to show it.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DigitalBook
{
    public struct Tile
    {
        public PositionInt positionRelativeToPage;
        public DimensionsInt scaledTileDimensions;
        public DimensionsInt dimensions;
        public PositionInt position;

        public Bitmap bitmap;

        public bool displayTile;
    }
}
