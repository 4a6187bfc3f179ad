using System;
using System.Drawing;
using System.Windows.Forms;
using Datalogics.PDFL;

namespace DigitalBook
{
	public class ImageArray2DManager: IDisposable
	{
		public DLEController dleController;
		public PageSizeAndScrollPosition[] pageSizeAndScrollPositionArray;
		bool _disposed; // to detect redundant calls
		public ImageArray2DManager(DLEController parentControl)
		{
			// constructor
			dleController = parentControl;
			_disposed = false;
		}
		/// <summary>
		/// Stacks pages vertically, each at X = 0, and does nothing when no document is open.
		/// </summary>
		public void createPageSizeAndLocationArray()
		{
			if (dleController.document != null)
			{
				int max_Width = 0;
				int scrollY = 0;
				int nativePageWidth = 0;
				int nativePageHeight = 0;
				int scaledPageWidth = 0;
				int scaledPageHeight = 0;
				Page aPage = null;
				Rect cropBox = null;

				pageSizeAndScrollPositionArray = new PageSizeAndScrollPosition[dleController.NumberOfPages];
				// Summed again in the first loop below from the pages at the current zoom.
				dleController.document.documentHeight = 0;
				// setup scaled width/height and other variables
				for (int index = 0; index < dleController.NumberOfPages; index++)
				{
					aPage = dleController.document.currentDocument.GetPage(index);
					cropBox = aPage.CropBox;

					// Get native width/height
					nativePageWidth = (int)cropBox.Right - (int)cropBox.Left;
					nativePageHeight = (int)cropBox.Top - (int)cropBox.Bottom;
					// Calculate scaled width/height
					scaledPageWidth = (int)(nativePageWidth * dleController.view.zoomManager.currentCombinedZoomAndMonitorResolution);
					scaledPageHeight = (int)(nativePageHeight * dleController.view.zoomManager.currentCombinedZoomAndMonitorResolution);
					
					if (scaledPageWidth > max_Width)
						max_Width = scaledPageWidth;
					// Summed here because the percentages in the second loop divide by the full
					// document height.
					dleController.document.documentHeight += scaledPageHeight;
				}
				dleController.document.documentWidth = max_Width;

				// reset some variables and fill the pageSizeAndScrollPositionArray.
				// scaled width/height are recalculated here because the page scroll
				// positions can not be filled in until the document size has been determined.
				for (int index = 0; index < dleController.NumberOfPages; index++)
				{
					aPage = dleController.document.currentDocument.GetPage(index);
					cropBox = aPage.CropBox;

					// Get native width/height
					nativePageWidth = (int)cropBox.Right - (int)cropBox.Left;
					nativePageHeight = (int)cropBox.Top - (int)cropBox.Bottom;
					// Calculate scaled width/height
					scaledPageWidth = (int)(nativePageWidth * dleController.view.zoomManager.currentCombinedZoomAndMonitorResolution);
					scaledPageHeight = (int)(nativePageHeight * dleController.view.zoomManager.currentCombinedZoomAndMonitorResolution);
					pageSizeAndScrollPositionArray[index].nativePageDimensions.width = nativePageWidth;
					pageSizeAndScrollPositionArray[index].nativePageDimensions.height = nativePageHeight;
					pageSizeAndScrollPositionArray[index].scaledPageDimensions.width =scaledPageWidth;
					pageSizeAndScrollPositionArray[index].scaledPageDimensions.height = scaledPageHeight;
					//set scroll positions
					pageSizeAndScrollPositionArray[index].scrollPositionPixels.X = 0;
					pageSizeAndScrollPositionArray[index].scrollPositionPixels.Y = scrollY;
					pageSizeAndScrollPositionArray[index].scrollPositionPercent.X = 0;
					// Fraction of the total height above this page, e.g. three 800-pixel pages
					// give 2400, so page 1 starts at 800 / 2400 ≈ 0.333.
					pageSizeAndScrollPositionArray[index].scrollPositionPercent.Y = (double)scrollY / (double)dleController.document.documentHeight;
					scrollY += scaledPageHeight;
				}
				// The view is as wide as the widest page and as tall as all the pages together.
				dleController.view.Width = max_Width;
				dleController.view.Height = scrollY;
				// Tiles rendered at the old zoom no longer match the new page sizes, so all of
				// them are discarded.
				dleController.view.destroyAllTileArraysForAllPages();
			}
		}
		public void scrollToPositionOnPage(int Xoffset, int Yoffset)
		{
			// Offsets are relative to the top-left of the current page, and PageNumber is used
			// directly as a zero-based index.
			int adjustedX = pageSizeAndScrollPositionArray[dleController.PageNumber].scrollPositionPixels.X + Xoffset;
			int adjustedY = pageSizeAndScrollPositionArray[dleController.PageNumber].scrollPositionPixels.Y + Yoffset;
			dleController.displayPanel.AutoScrollPosition = new Point(adjustedX, adjustedY);
		}
		public int findPDFPageNumberForScrollPosition(int scrollY)
		{
			for (int i = 0; i < dleController.NumberOfPages; i++)
			{
				// Uses <= so a position exactly on the boundary between two pages belongs to the
				// earlier page.
				if (scrollY <= (pageSizeAndScrollPositionArray[i].scrollPositionPixels.Y + pageSizeAndScrollPositionArray[i].scaledPageDimensions.height))
				{
					return i;
				}
			}
			// Reached only when scrollY lies below the last page (which it then gives), or when
			// there are no pages.
			return dleController.NumberOfPages - 1;
		}
		public void destroyPageSizeAndLocationArray()
		{
			if (pageSizeAndScrollPositionArray != null)
			{
				foreach (PageSizeAndScrollPosition pageAndPos in pageSizeAndScrollPositionArray)
				{
					if (pageAndPos.tileArray2D != null)
					{
						Tile[,] t2d = pageAndPos.tileArray2D;
						for (int i = t2d.GetLowerBound(0); i <= t2d.GetUpperBound(0); i++)
						{
							for (int j = t2d.GetLowerBound(1); j <= t2d.GetUpperBound(1); j++)
							{
								Tile t = t2d[i, j];
								if (t.bitmap != null)
									t.bitmap.Dispose();
							}
						}
					}
				}
				pageSizeAndScrollPositionArray = null;
			}
		}
		#region IDisposable Members

		public void Dispose()
		{
			// Dispose(bool disposing) executes in two distinct scenarios.
			// If disposing equals true, the method has been called directly
			// or indirectly by a user's code. Managed and unmanaged resources
			// can be disposed.
			// If disposing equals false, the method has been called by the 
			// runtime from inside the finalizer and you should not reference 
			// other objects. Only unmanaged resources can be disposed.
			Dispose(true);

			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Check to see if Dispose has already been called.
			if (!_disposed)
			{
				// If disposing equals true, dispose all managed 
				// and unmanaged resources.
				if (disposing)
				{
					// Dispose managed resources.					
					destroyPageSizeAndLocationArray();
				}

				// Note that this is not thread safe.
				// Another thread could start disposing the object
				// after the managed resources are disposed,
				// but before the disposed flag is set to true.
				// If thread safety is necessary, it must be
				// implemented by the client.
			}
			// Set even when disposing is false, so later calls do nothing.
			_disposed = true;
		}


		// Use C# destructor syntax for finalization code.
		// This destructor will run only if the Dispose method 
		// does not get called.
		// It gives your base class the opportunity to finalize.
		// Do not provide destructors in types derived from this class.
		~ImageArray2DManager()
		{
			// Do not re-create Dispose clean-up code here.
			// Calling Dispose(false) is optimal in terms of
			// readability and maintainability.
			Dispose(false);
		}


		#endregion
	}
}
