namespace DigitalBook
{
	using System;
	using Datalogics.PDFL;
	
	/// <summary>
	/// Owns the per-page size and scroll array and the tile bitmaps reached through it; disposing
	/// this object disposes those bitmaps.
	/// </summary>
	public class ImageArray2DManager : IDisposable
	{
		public DLEController  dleController;
		public PageSizeAndScrollPosition[] pageSizeAndScrollPositionArray;
	    private bool _disposed;
	    public ImageArray2DManager(DLEController parentControl)
	    {
	        dleController = parentControl;
	        _disposed = false;
	        
	    }
	    /// <summary>
	    /// Rebuilds the page array from each page's crop box at the current zoom, then sizes the
	    /// view. With no open document nothing changes and any previous array stays in place.
	    /// </summary>
	    public void createPageSizeAndLocationArray()
	    {
	    	if (dleController.document != null)
	        {
	            int newControlWidth            = 0;
	            int newControlHeight           = 0;
                int pageWidth = 0;
                int pageHeight = 0;
                int scaledWidth =0;
                int scaledHeight = 0;
                Page page              = null;
                Rect pageCropBoxInPoints = null;   

	            pageSizeAndScrollPositionArray = new PageSizeAndScrollPosition[dleController.NumberOfPages];
            
	            // Summed again below from the pages at the current zoom.
	            dleController.document.documentHeight = 0;
	            // Find the max page width that would result from the current zoom factor.
	            for ( int i = 0; i < dleController.NumberOfPages; i++ )
	            {               
	                // get the width of the current page                
	                page             = dleController.document.currentDocument.GetPage(i);
					pageCropBoxInPoints = page.CropBox;
					// Each coordinate is truncated before subtracting, so Right 612.9 and Left 0.5
					// give a width of 612.
					pageWidth        = (int)pageCropBoxInPoints.Right  - (int)pageCropBoxInPoints.Left;
					pageHeight       = (int)pageCropBoxInPoints.Top    - (int)pageCropBoxInPoints.Bottom;
					
					// The cast truncates toward zero: 612 points at a factor of 1.25 give 765
					// pixels, and at 1.3 give 795 (795.6 truncated).
					scaledWidth  = (int)( pageWidth  * dleController.view.zoomManager.currentCombinedZoomAndMonitorResolution );
					scaledHeight = (int)( pageHeight * dleController.view.zoomManager.currentCombinedZoomAndMonitorResolution );
									
					if ( scaledWidth > newControlWidth )
					    newControlWidth = scaledWidth;
					// add the height to get the total page-rect height
                    dleController.document.documentHeight += scaledHeight;
				}
                dleController.document.documentWidth = newControlWidth;
				
	            // assign the resultant values to the entire page arry structure
	            // Assign page positions here. They are relative to the top left corner of the control's canvas.
	            for ( int i = 0; i < dleController.NumberOfPages; i++ )
	            {               
	                page                = dleController.document.currentDocument.GetPage(i);
					pageCropBoxInPoints = page.CropBox;
					pageWidth           = (int)pageCropBoxInPoints.Right  - (int)pageCropBoxInPoints.Left;
					pageHeight          = (int)pageCropBoxInPoints.Top    - (int)pageCropBoxInPoints.Bottom;
					
					scaledWidth  = (int)( pageWidth  * dleController.view.zoomManager.currentCombinedZoomAndMonitorResolution );
					scaledHeight = (int)( pageHeight * dleController.view.zoomManager.currentCombinedZoomAndMonitorResolution );
					
					pageSizeAndScrollPositionArray[i].nativePageDimensions.width  =  pageWidth;
					pageSizeAndScrollPositionArray[i].nativePageDimensions.height =  pageHeight;
					
					pageSizeAndScrollPositionArray[i].scaledPageDimensions.width  = scaledWidth;
					pageSizeAndScrollPositionArray[i].scaledPageDimensions.height = scaledHeight;

					pageSizeAndScrollPositionArray[i].scrollPositionPixels.X = 0;
					pageSizeAndScrollPositionArray[i].scrollPositionPixels.Y = 0;

					pageSizeAndScrollPositionArray[i].scrollPositionPercent.X = 0;
					pageSizeAndScrollPositionArray[i].scrollPositionPercent.Y = 0;
					

                    newControlHeight += scaledHeight;
                    
	            }
				dleController.view.Width  = newControlWidth;
				// The default is no vertical scrolling so set the control height to the height of the current page
                dleController.view.Height =   pageSizeAndScrollPositionArray[dleController.currentPageNumber].scaledPageDimensions.height;

                // called to force the entire document to be re-rendered in tiles
                dleController.view.destroyAllTileArraysForAllPages();
	        }
	    }
	    
	    public void destroyPageSizeAndLocationArray()
	    {
	        if ( pageSizeAndScrollPositionArray != null )
	        {
                foreach (PageSizeAndScrollPosition pageSizeAndScrollPosition in pageSizeAndScrollPositionArray)
	            {
	                if ( pageSizeAndScrollPosition.tileArray2D != null )
	                {
	                    // Dispose bitmaps in each tile before setting nulls
	                    Tile[,] theTileArray2D = pageSizeAndScrollPosition.tileArray2D;
	                    Tile theTile;
                        int nJMaximum = theTileArray2D.GetUpperBound(0);
                        int nKMaximum = theTileArray2D.GetUpperBound(1);
                        // Bounds are read from the array itself, so tile arrays with any lower
                        // bound are walked fully.
                        for ( int nJ = theTileArray2D.GetLowerBound(0); nJ <= nJMaximum; nJ++ )
                        {
                            for ( int nK = theTileArray2D.GetLowerBound(1); nK <= nKMaximum; nK++ )
                            {
                            	theTile = theTileArray2D[nJ,nK];
                            	if ( theTile.bitmap != null ) theTile.bitmap.Dispose();
                            }
                        }
	                }
	            }
	            // After this, the array is null until createPageSizeAndLocationArray runs again.
	            pageSizeAndScrollPositionArray = null;
	        }
	    }
	    public void Dispose()
	    {
	        Dispose(true);
	        GC.SuppressFinalize(this);
	    }
	    /// <summary>
	    /// After the first call, repeated calls do nothing. The bitmaps are disposed only when
	    /// disposing is true, because during finalization they may already have been finalized.
	    /// </summary>
	    protected virtual void Dispose(bool disposing)
	    {
	        if (!_disposed)
	        {
	            if (disposing)
	                destroyPageSizeAndLocationArray();
	            // Indicate that the instance has been disposed.  
	            _disposed = true;
	        }
	    }
	    ~ImageArray2DManager()
	    {
	        // Passes false so the managed bitmaps are not touched from the finalizer.
	        Dispose(false);
	    }
	}
}
