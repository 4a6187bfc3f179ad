namespace DigitalBook
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.ServiceModel;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the zoom state shared by the view and the annotation figures. Figures multiply their
    /// stored coordinates by _currentZoomFactor, so any change here changes where every annotation
    /// is drawn and hit-tested.
    /// </summary>
    public class ZoomManager
    {
        DLEController dleController;
        DLEView view;

        /// <summary>
        /// The position of each entry is its ZoomLevels value, and increaseZoom and decreaseZoom
        /// step through this order.
        /// </summary>
        public string[] zoomArray;						//this is the zoom percentages displayed on the top left 
        public ZoomLevels selectedZoomIndex;		//these are our pre-programmed zoom percentages.

        public ZoomLevels previousZoomIndex;

        public double _currentZoomFactor;					// This is the value of the current zoom factor (percentage), for use in mathematical computations
        public double currentZoomFactor
        {
            get { return _currentZoomFactor; }
            set { _currentZoomFactor = value; }
        }

        public double previousZoomFactor;
        public Point marqueeStartPoint;						// Point where marquee starts (in drag to zoom)
        public Point marqueeEndPoint;						// Point where marquee entd (in drag to zoom)
        public int marqueeFinishPage;
        public Rectangle marqueeRectangle;					// Marquee (in drag to zoom)
        public Pen marqueePen;								// Pen used to draw our marquee (in drag to zoom)
        public bool fitToMode = false;						// Are we in fit to mode?
        public bool nowDrawingMarquee = false;				// Are we currently in the process of drawing the marquee for dragging/zooming

        private bool annotationNeedsToBeReselectedPostZoom = false;

        public delegate void ZoomLevelChanged(int selectedZoomIndex);					// Used to create a zoom level
        public delegate void CustomZoomLevelSelected(int customZoomLevel);				// Used to create a custom zoom level

        public event ZoomLevelChanged onZoomLevelChange;

        public event CustomZoomLevelSelected onCustomZoomLevel;

        public ZoomManager(DLEController parentControl, DLEView view)
        {
            initialize();
            dleController = parentControl;
            this.view = view;
        }

        private void initialize()
        {
            selectedZoomIndex = ZoomLevels.percent100;
            marqueeStartPoint = new Point();
            marqueeEndPoint = new Point();
            // Stays -1 until the first zoom change copies the current factor into it.
            previousZoomFactor = -1;
            _currentZoomFactor = 1.0;
            marqueeRectangle = new Rectangle(0, 0, 0, 0);
            marqueePen = new Pen(Brushes.Blue, 1);
            // Only slots 0 to 8 are filled here, but Length is 13.
            zoomArray = new string[13];
            zoomArray[0] = "75%";
            zoomArray[1] = "100%";
            zoomArray[2] = "125%";
            zoomArray[3] = "150%";
            zoomArray[4] = "200%";
            zoomArray[5] = "300%";
            zoomArray[6] = "400%";
            zoomArray[7] = "Fit to Page";
            zoomArray[8] = "Fit to Width";
        }

        // -------------------- Zooming In/Out ---------------------------

        // Zooms in to the next zoom level in the display array.  Once at the apex, you can't zoom any more
        // by simply scrolling.
        public void increaseZoom()
        {
            // The bound is zoomArray.Length, not the number of filled entries.
            if ((int)selectedZoomIndex + 1 < zoomArray.Length)
            {
                selectedZoomIndex = selectedZoomIndex + 1;
                onZoomLevelChanged((int)selectedZoomIndex);
            }

        }

        // Zooms back out to the last zoom level in the list.
        public void decreaseZoom()
        {
            if (((int)selectedZoomIndex - 1) >= 0)
            {
                selectedZoomIndex = (selectedZoomIndex - 1);
                onZoomLevelChanged((int)selectedZoomIndex);
            }
        }

        /*
         * Call this function to set a custom zoom factor.
         */
        public void setCustomZoom(double zoomFactor)
        {
            // The highlighted annotation is dropped before the page layout is rebuilt, and put
            // back once the view has been refreshed at the new factor.
            if (dleController.AnnotationState != AnnotationEditState.noAnnotationIsHighlighted)
            {
                dleController.annotationManager.takeAnnotationToStateForSpecialPurposes(AnnotationEditState.noAnnotationIsHighlighted);
                annotationNeedsToBeReselectedPostZoom = true;
            }

            // The old factor has to be saved before it is overwritten, because the page size array
            // is rebuilt from the new one.
            this.previousZoomFactor = this.currentZoomFactor;
            this.currentZoomFactor = zoomFactor;
            view.imageArray2DManager.destroyPageSizeAndLocationArray();
            view.imageArray2DManager.createPageSizeAndLocationArray();
            view.userDrawingControl.Refresh();

            // Reselect the annotation that was highlighted before zooming.
            if (annotationNeedsToBeReselectedPostZoom)
            {
                annotationNeedsToBeReselectedPostZoom = false;
                dleController.annotationManager.takeAnnotationToStateForSpecialPurposes(AnnotationEditState.oneAnnotationIsHighlightedButNotHoveringOverIt);
            }

        }

        // Call this to zoom in using the zoom array.
        public void zoomLevelChanged(int selectedZoomIndex)
        {
            this.previousZoomFactor = currentZoomFactor;
            this.selectedZoomIndex = (ZoomLevels)selectedZoomIndex;
            string selectedZoomText = zoomArray[selectedZoomIndex].ToString();

            // Don't worry about zoom levels.  If they want us to zoom to fit page or fit to width, just do that.
            if (selectedZoomText.Contains("Fit to"))
            {
                // Example: a panel 850 wide with a 612-wide page and a resolution factor of 1.333
                // gives (850 - 17) / 816, about 1.02.
                double panelWidthMargin = 17.0;						// Small panel width margin to account for scroll bar.
                double panelHeightMargin = 0F;											// Panel height margin to account for scroll bar.
                // The height margin only applies when the horizontal scroll bar takes up room at
                // the bottom.
                if (dleController.displayPanel.HorizontalScroll.Visible) panelHeightMargin = 17.0;

                // The page at dleController.PageNumber must already exist in
                // pageSizeAndScrollPositionArray.
                double fitToWidthFactor = ((double)dleController.displayPanel.Width - panelWidthMargin) / (view.imageArray2DManager.pageSizeAndScrollPositionArray[dleController.PageNumber].nativePageDimensions.width * view.monitorResolutionManager.MonitorResolutionFactor);
                double fitToHeightFactor = ((double)dleController.displayPanel.Height - panelHeightMargin) / (view.imageArray2DManager.pageSizeAndScrollPositionArray[dleController.PageNumber].nativePageDimensions.height * view.monitorResolutionManager.MonitorResolutionFactor);

                if (selectedZoomText.Contains("Page"))
                {
                    // Fit to Page takes the smaller factor so both the width and the height fit
                    // inside the panel.
                    if (fitToWidthFactor < fitToHeightFactor) currentZoomFactor = fitToWidthFactor;
                    else currentZoomFactor = fitToHeightFactor;
                }
                else currentZoomFactor = fitToWidthFactor;
            }
            else
            {
                // "125%" becomes "125", which gives a factor of 1.25.
                selectedZoomText = selectedZoomText.Replace("%", "");
                currentZoomFactor = ((double.Parse(selectedZoomText)) / 100.0);
            }
        }

        // Called by DrawPanel to determine where the marquee should end up.
        public Rectangle determineMarqueeRectangle()
        {
            // Sorts the corners so the width and height are never negative, whatever direction the
            // drag goes. Start (50,80) and end (20,30) give X=20, Y=30, W=30, H=50.
            if (marqueeStartPoint.X < marqueeEndPoint.X)
            {
                marqueeRectangle.X = marqueeStartPoint.X;
                marqueeRectangle.Width = marqueeEndPoint.X - marqueeStartPoint.X;
            }
            else
            {
                marqueeRectangle.X = marqueeEndPoint.X;
                marqueeRectangle.Width = marqueeStartPoint.X - marqueeEndPoint.X;
            }

            if (marqueeStartPoint.Y < marqueeEndPoint.Y)
            {
                marqueeRectangle.Y = marqueeStartPoint.Y;
                marqueeRectangle.Height = marqueeEndPoint.Y - marqueeStartPoint.Y;
            }
            else
            {
                marqueeRectangle.Y = marqueeEndPoint.Y;
                marqueeRectangle.Height = marqueeStartPoint.Y - marqueeEndPoint.Y;
            }
            return marqueeRectangle;
        }

        // Public method to begin drawing the marquee.  Called by DrawPanel's MouseDown event.
        public void beginDrawingMarquee(int X, int Y)
        {
            // Starts with a zero-size rectangle at the press point. Moves only count while
            // nowDrawingMarquee is true.
            clearMarquee();
            marqueeStartPoint.X = X;
            marqueeStartPoint.Y = Y;
            marqueeEndPoint.X = X;
            marqueeEndPoint.Y = Y;
            determineMarqueeRectangle();
            nowDrawingMarquee = true;
        }

        // Public method to continue to draw the marquee.  Called by DrawPanel's MouseMove event.
        public void continueDrawingMarquee(int X, int Y)
        {
            if (nowDrawingMarquee)
            {
                marqueeEndPoint.X = X;
                marqueeEndPoint.Y = Y;
                determineMarqueeRectangle();
                dleController.view.userDrawingControl.Refresh();
            }
        }

        // Public method to finish drawing marquee.  Called by DrawPanel's MouseUp event.
        public void finishDrawingMarquee()
        {
            nowDrawingMarquee = false;
            clearMarquee();
        }

        // Public method to draw the marquee.  Called by DrawPanel when it is time to draw the marquee.
        public void drawMarquee(Graphics g)
        {
            g.DrawRectangle(marqueePen, marqueeRectangle);
        }

        // Clears the drag-to-zoom marquee
        public void clearMarquee()
        {
            marqueeStartPoint = new Point(0, 0);
            marqueeEndPoint = new Point(0, 0);
            marqueeRectangle = new Rectangle(0, 0, 0, 0);
        }

        public void onZoomLevelChanged(int selectedZoomIndex)
        {
            // The handler is only called when at least one subscriber is attached.
            if (onZoomLevelChange != null) onZoomLevelChange(selectedZoomIndex);
        }

        public void onCustomZoomLevelSelected()
        {
            // The cast truncates, so a factor of 1.255 is reported as 125.
            if (onCustomZoomLevel != null) onCustomZoomLevel((int)(currentZoomFactor * 100));
        }

        public double currentCombinedZoomAndMonitorResolution
        {
            get
            {
                // Divides by 72 points per inch. Example: 96 DPI at 150% gives 96 * 1.5 / 72 =
                // 2.0.
                return (dleController.view.monitorResolutionManager.MonitorResolutionDPI * currentZoomFactor / GlobalConsts.pdfDPI);
            }
        }
    }
}
