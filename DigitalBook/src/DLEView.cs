using System;
using System.Drawing;
using System.Windows.Forms;
using Datalogics.PDFL;
using Point = System.Drawing.Point;

namespace DigitalBook
{
    /// <summary>
    /// The page view: a control on the display panel that shows the current page (single page
    /// view) at the current zoom, with the transparent UserDrawingControl over it for the user's
    /// figures. The page is drawn into tiles of at most TILE_WIDTH x TILE_HEIGHT pixels, kept in
    /// the page's entry of the ImageArray2DManager until they are destroyed.
    /// </summary>
    public class DLEView : Control
    {
        private DLEController dleController;

        public ZoomManager zoomManager;
        public ImageArray2DManager imageArray2DManager;
        public MonitorResolutionManager monitorResolutionManager;
        public UserDrawingControl userDrawingControl;

        public DLEView(DLEController parentControl, DimensionsInt pageSize)
        {
            dleController = parentControl;
            monitorResolutionManager = new MonitorResolutionManager();
            zoomManager = new ZoomManager(parentControl, this);
            imageArray2DManager = new ImageArray2DManager(parentControl);

            this.Width = pageSize.width;
            this.Height = pageSize.height;
            this.SetStyle(ControlStyles.UserPaint |
                   ControlStyles.AllPaintingInWmPaint |
                   ControlStyles.OptimizedDoubleBuffer, true);

            // The drawing layer always covers the whole page; ImageArray2DManager sizes this view.
            userDrawingControl = new UserDrawingControl(parentControl, pageSize, new Point(0, 0));
            userDrawingControl.Dock = DockStyle.Fill;
            this.Controls.Add(userDrawingControl);
        }

        /// <summary>
        /// Maps page coordinates (PDF points, V growing upward) onto this control at the current
        /// zoom, moved left and up by (x, y) pixels: x' = (H - left) * s - x, y' = (top - V) * s - y.
        /// </summary>
        private Matrix pageToDrawingMatrix(Rect cropBox, int x, int y)
        {
            double s = zoomManager.currentCombinedZoomAndMonitorResolution;
            return new Matrix(s, 0, 0, -s, -cropBox.Left * s - x, cropBox.Top * s - y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (imageArray2DManager.pageSizeAndScrollPositionArray == null)
                return;

            int page = dleController.currentPageNumber;
            if (imageArray2DManager.pageSizeAndScrollPositionArray[page].tileArray2D == null)
                createTileArray(page);

            foreach (Tile tile in imageArray2DManager.pageSizeAndScrollPositionArray[page].tileArray2D)
            {
                Rectangle tileRect = new Rectangle(tile.position.X, tile.position.Y, tile.dimensions.width, tile.dimensions.height);
                if (tileRect.IntersectsWith(e.ClipRectangle))
                    e.Graphics.DrawImage(tile.bitmap, tileRect);
            }
        }

        /// <summary>
        /// Draws the page at the current zoom into new tiles, and hands the matrix they were drawn
        /// with (page to this control) to the controller for the text highlights.
        /// </summary>
        private void createTileArray(int page)
        {
            Page pdfPage = dleController.document.getPage(page);
            Rect cropBox = pdfPage.CropBox;
            DimensionsInt pageSize = imageArray2DManager.pageSizeAndScrollPositionArray[page].scaledPageDimensions;

            // A 1020 x 1320 page gives one tile; a 3000-wide page gives two columns.
            int rows = (pageSize.height + GlobalConsts.TILE_HEIGHT - 1) / GlobalConsts.TILE_HEIGHT;
            int columns = (pageSize.width + GlobalConsts.TILE_WIDTH - 1) / GlobalConsts.TILE_WIDTH;
            Tile[,] tiles = new Tile[rows, columns];

            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < columns; column++)
                {
                    Tile tile = new Tile();
                    tile.position.X = column * GlobalConsts.TILE_WIDTH;
                    tile.position.Y = row * GlobalConsts.TILE_HEIGHT;
                    tile.dimensions.width = Math.Min(GlobalConsts.TILE_WIDTH, pageSize.width - tile.position.X);
                    tile.dimensions.height = Math.Min(GlobalConsts.TILE_HEIGHT, pageSize.height - tile.position.Y);

                    tile.bitmap = new Bitmap(tile.dimensions.width, tile.dimensions.height);
                    using (Graphics g = Graphics.FromImage(tile.bitmap))
                    {
                        g.Clear(System.Drawing.Color.White);
                        Rectangle tileRect = new Rectangle(tile.position.X, tile.position.Y, tile.dimensions.width, tile.dimensions.height);
                        pdfPage.DrawContents(g, pageToDrawingMatrix(cropBox, tile.position.X, tile.position.Y), toPDFRect(tileRect, cropBox));
                    }
                    tiles[row, column] = tile;
                }
            }
            imageArray2DManager.pageSizeAndScrollPositionArray[page].numberOfTileRows = rows;
            imageArray2DManager.pageSizeAndScrollPositionArray[page].numberOfTileColumns = columns;
            imageArray2DManager.pageSizeAndScrollPositionArray[page].tileArray2D = tiles;

            dleController.updateDrawingMatrix(pageToDrawingMatrix(cropBox, 0, 0));
        }

        /// <summary>
        /// Turns a rectangle on the drawing layer (pixels at the current zoom; the width and height
        /// may be negative after a drag up or left) into the same area of the page in PDF points.
        /// At 100% on a 96 DPI monitor, (96, 96, 96, 96) on a page whose crop box is 0 0 612 792
        /// gives LLx 72, LLy 648, URx 144, URy 720.
        /// </summary>
        public Rect convertDrawingRectToPDFDocRect(Rectangle drawingRect, int page)
        {
            return toPDFRect(drawingRect, dleController.document.getPage(page).CropBox);
        }

        private Rect toPDFRect(Rectangle drawingRect, Rect cropBox)
        {
            double s = zoomManager.currentCombinedZoomAndMonitorResolution;

            double left = cropBox.Left + Math.Min(drawingRect.Left, drawingRect.Right) / s;
            double right = cropBox.Left + Math.Max(drawingRect.Left, drawingRect.Right) / s;
            double top = cropBox.Top - Math.Min(drawingRect.Top, drawingRect.Bottom) / s;
            double bottom = cropBox.Top - Math.Max(drawingRect.Top, drawingRect.Bottom) / s;
            return new Rect(left, bottom, right, top);
        }

        /// <summary>
        /// Lays the pages out again at the current zoom and scrolls the display panel so that the
        /// point, measured in pixels at scaleFactorUsed, comes to the middle of the panel. For
        /// example (400, 300) measured at 1.0 and shown at 2.0 is (800, 600); on a 600 x 400 panel
        /// the scroll goes to (500, 400).
        /// </summary>
        public void centerDocumentToPoint(PointScaleFactorPair zoomCenter)
        {
            imageArray2DManager.destroyPageSizeAndLocationArray();
            imageArray2DManager.createPageSizeAndLocationArray();

            double ratio = zoomManager.currentCombinedZoomAndMonitorResolution / zoomCenter.scaleFactorUsed;
            int x = (int)(zoomCenter.documentPoint.X * ratio) - dleController.displayPanel.Width / 2;
            int y = (int)(zoomCenter.documentPoint.Y * ratio) - dleController.displayPanel.Height / 2;
            dleController.displayPanel.AutoScrollPosition = new Point(x, y);
        }

        public void destroyTileArray(int page)
        {
            if (imageArray2DManager.pageSizeAndScrollPositionArray[page].tileArray2D == null)
                return;

            foreach (Tile tile in imageArray2DManager.pageSizeAndScrollPositionArray[page].tileArray2D)
            {
                if (tile.bitmap != null)
                    tile.bitmap.Dispose();
            }
            imageArray2DManager.pageSizeAndScrollPositionArray[page].tileArray2D = null;
        }

        public void destroyAllTileArraysForAllPages()
        {
            // Nothing is laid out while no document is open.
            if (imageArray2DManager.pageSizeAndScrollPositionArray == null)
                return;

            for (int i = 0; i < imageArray2DManager.pageSizeAndScrollPositionArray.Length; i++)
                destroyTileArray(i);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                imageArray2DManager.Dispose();
            base.Dispose(disposing);
        }
    }
}
