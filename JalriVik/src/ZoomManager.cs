/*
 * Keeps the view's zoom state (a selected predefined level, its display labels and the resulting
 * zoom factor) and the state of a rectangle dragged with the mouse. zoomLevelChanged turns a level
 * index into currentZoomFactor, either by parsing a percent label or by fitting the current page
 * into the display panel. increaseZoom and decreaseZoom only step the index and raise
 * onZoomLevelChange, leaving the factor to whatever handles the event. setCustomZoom sets the
 * factor directly, then rebuilds the page layout array and repaints. The marquee calls run begin,
 * continue, finish, with drawMarquee painting the rectangle built by determineMarqueeRectangle.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalBook
{
    public class ZoomManager
    {
        public delegate void ZoomLevelChanged(int selectedZoomIndex);
        public event ZoomLevelChanged onZoomLevelChange;
        public delegate void CustomZoomLevelSelected(int customZoomLevel);
        public event CustomZoomLevelSelected onCustomZoomLevel;

        private DLEController dleController;
        private DLEView view;
        /// <summary>
        /// Indexed by ZoomLevels values, so the enum's numbering decides both where each label sits
        /// and the order that increaseZoom and decreaseZoom step through.
        /// </summary>
        public string[] zoomArray;
        public ZoomLevels selectedZoomIndex, previousZoomIndex;
        /// <summary>
        /// Monitor DPI times the zoom factor over GlobalConsts.pdfDPI. For example, a monitor DPI
        /// equal to pdfDPI at zoom 1.5 gives 1.5. It reads through dleController, so it needs the
        /// two-argument constructor.
        /// </summary>
        public double currentCombinedZoomAndMonitorResolution
        {
            get
            {
                return (dleController.view.monitorResolutionManager.MonitorResolutionDPI * currentZoomFactor / GlobalConsts.pdfDPI);
            }
        }
        public double _currentZoomFactor;
        public double currentZoomFactor
        {
            get
            {
                return _currentZoomFactor;
            }
            set
            {
                _currentZoomFactor = value;
            }
        }
        /// <summary>
        /// Stays -1 until the first zoom change copies the old factor here.
        /// </summary>
        public double previousZoomFactor;
        public bool fitToMode = false;

        public Point marqueeStartPoint, marqueeEndPoint;
        public bool nowDrawingMarquee = false;
        public int marqueeFinishPage;
        public Rectangle marqueeRectangle;
        /// <summary>
        /// Set only inside setCustomZoom, so the annotation it deselects is re-highlighted after
        /// the layout rebuild.
        /// </summary>
        private bool annotationNeedsToBeReselectedPostZoom = false;
        public Pen marqueePen;

        /// <summary>
        /// dleController and view stay null here, so setCustomZoom, zoomLevelChanged,
        /// continueDrawingMarquee and currentCombinedZoomAndMonitorResolution would throw a
        /// NullReferenceException on an instance built this way.
        /// </summary>
        public ZoomManager() //in order to create a preferences structure
        {
            initialize();
        }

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
            previousZoomFactor = -1;
            currentZoomFactor = 1.0;
            marqueeRectangle = new Rectangle(0, 0, 0, 0);
            marqueePen = new Pen(Brushes.Blue, 1);

            zoomArray = new string[GlobalConsts.NUM_PREDEFINED_ALL_ZOOM_LEVELS];
            zoomArray[(int)ZoomLevels.percent25] = "25%";
            zoomArray[(int)ZoomLevels.percent50] = "50%";
            zoomArray[(int)ZoomLevels.percent75] = "75%";
            zoomArray[(int)ZoomLevels.percent100] = "100%";
            zoomArray[(int)ZoomLevels.percent125] = "125%";
            zoomArray[(int)ZoomLevels.percent150] = "150%";
            zoomArray[(int)ZoomLevels.percent200] = "200%";
            zoomArray[(int)ZoomLevels.percent300] = "300%";
            zoomArray[(int)ZoomLevels.percent400] = "400%";
            zoomArray[(int)ZoomLevels.percent600] = "600%";
            zoomArray[(int)ZoomLevels.percent800] = "800%";
            zoomArray[(int)ZoomLevels.fitToPage] = "Fit to Page";
            zoomArray[(int)ZoomLevels.fitToWidth] = "Fit to Width";
        }

        public void increaseZoom()
        {
            // Stops at the last slot of zoomArray, so calls at either end do nothing and raise no
            // event.
            if ((int)selectedZoomIndex + 1 < zoomArray.Length)
            {
                selectedZoomIndex++;
                onZoomLevelChanged((int)selectedZoomIndex);
            }
        }
        public void decreaseZoom()
        {
            if ((int)selectedZoomIndex - 1 >= 0)
            {
                selectedZoomIndex--;
                onZoomLevelChanged((int)selectedZoomIndex);
            }
        }

        public void setCustomZoom(double zoomFactor)
        {
            // Any highlighted annotation is dropped before the layout is rebuilt. Afterwards it is
            // restored to oneAnnotationIsHighlightedButNotHoveringOverIt, whatever its earlier
            // highlight state was.
            if (dleController.AnnotationState != AnnotationEditState.noAnnotationIsHighlighted)
            {
                dleController.annotationManager.takeAnnotationToStateForSpecialPurposes(AnnotationEditState.noAnnotationIsHighlighted);
                annotationNeedsToBeReselectedPostZoom = true;
            }

            this.previousZoomFactor = this.currentZoomFactor;
            this.currentZoomFactor = zoomFactor;
            // The old page size array is discarded and rebuilt, and the control repainted, only
            // after the new factor is stored.
            view.imageArray2DManager.destroyPageSizeAndLocationArray();
            view.imageArray2DManager.createPageSizeAndLocationArray();
            view.userDrawingControl.Refresh();

            if (annotationNeedsToBeReselectedPostZoom == true)
            {
                annotationNeedsToBeReselectedPostZoom = false;
                dleController.annotationManager.takeAnnotationToStateForSpecialPurposes(AnnotationEditState.oneAnnotationIsHighlightedButNotHoveringOverIt);
            }
        }

        /// <summary>
        /// Unlike setCustomZoom, this only recomputes currentZoomFactor: it neither rebuilds the
        /// page array nor repaints. An index outside zoomArray throws an IndexOutOfRangeException.
        /// </summary>
        public void zoomLevelChanged(int selectedZoomIndex)
        {
            this.previousZoomFactor = this.currentZoomFactor;

            this.selectedZoomIndex = (ZoomLevels)selectedZoomIndex;

            String zoomString = zoomArray[selectedZoomIndex];
            // The branch is chosen from the label text, so changing the "Fit to" or "Page" wording
            // in initialize changes how the factor is computed.
            if (zoomString.Contains("Fit to")) //fit to page/fit to width
            {
                // 17 pixels is always reserved for the vertical scrollbar, but for the horizontal
                // one only while it is visible.
                double scrollBarWidth = 17;
                double scrollBarHeightWithHorizontalScroll = 0;
                if (dleController.displayPanel.HorizontalScroll.Visible == true)
                    scrollBarHeightWithHorizontalScroll = 17;
                // For example, a panel 817 wide and 600 high with no horizontal scrollbar, a 400
                // by 500 page and a resolution factor of 1 give a width factor of (817-17)/400 =
                // 2.0 and a height factor of 600/500 = 1.2.
                double byWidthZoomFactor = (dleController.displayPanel.Width - scrollBarWidth) /
                    (view.imageArray2DManager.pageSizeAndScrollPositionArray[dleController.PageNumber].nativePageDimensions.width * view.monitorResolutionManager.MonitorResolutionFactor);
                double byHeightZoomFactor = (dleController.displayPanel.Height - scrollBarHeightWithHorizontalScroll) /
                    (view.imageArray2DManager.pageSizeAndScrollPositionArray[dleController.PageNumber].nativePageDimensions.height * view.monitorResolutionManager.MonitorResolutionFactor);
                //when at fit to page, and either horizontal or vertical scrollbar is visible, the
                //page doesn't fit within the confines of the window

                if (zoomString.Contains("Page"))
                {
                    // Fit to Page takes the smaller factor (1.2 in the example), so the whole page
                    // fits. Fit to Width uses the width factor (2.0) even if the page then
                    // overflows vertically.
                    if (byWidthZoomFactor < byHeightZoomFactor)
                        this.currentZoomFactor = byWidthZoomFactor;
                    else
                        this.currentZoomFactor = byHeightZoomFactor;
                }
                else
                {
                    this.currentZoomFactor = byWidthZoomFactor;
                }
            }
            else //fixed zoom percent
            {
                // "150%" becomes "150", and 150/100 gives 1.5.
                zoomString = zoomString.Replace("%", "");
                this.currentZoomFactor = (Double.Parse(zoomString) / 100);
            }
        }

        /// <summary>
        /// Takes the current marquee start and end points and calculates a rectangle to draw
        /// </summary>
        /// <returns>A rectangle derivative of two points: the point at drag start and the point
        /// at the cursor's current location</returns>
        public Rectangle determineMarqueeRectangle()
        {
            // Each axis is ordered on its own, so width and height stay non-negative whichever way
            // the drag goes. For example, start (50,80) and end (20,100) give X 20, width 30, Y
            // 80, height 20. Equal coordinates give zero size.
            if (marqueeStartPoint.X < marqueeEndPoint.X)
            {
                marqueeRectangle.X = marqueeStartPoint.X;
                marqueeRectangle.Width = (marqueeEndPoint.X - marqueeStartPoint.X);
            }
            else
            {
                marqueeRectangle.X = marqueeEndPoint.X;
                marqueeRectangle.Width = (marqueeStartPoint.X - marqueeEndPoint.X);
            }
            if (marqueeStartPoint.Y < marqueeEndPoint.Y)
            {
                marqueeRectangle.Y = marqueeStartPoint.Y;
                marqueeRectangle.Height = (marqueeEndPoint.Y - marqueeStartPoint.Y);
            }
            else
            {
                marqueeRectangle.Y = marqueeEndPoint.Y;
                marqueeRectangle.Height = (marqueeStartPoint.Y - marqueeEndPoint.Y);
            }
            return marqueeRectangle;
        }
        public void beginDrawingMarquee(int X, int Y)
        {
            // The start and end points are both set to the press point, so the first rectangle has
            // zero size. Nothing is repainted here.
            clearMarquee();

            marqueeStartPoint.X = X;
            marqueeStartPoint.Y = Y;
            marqueeEndPoint.X = X;
            marqueeEndPoint.Y = Y;

            determineMarqueeRectangle();
            nowDrawingMarquee = true;

        }
        public void continueDrawingMarquee(int X, int Y)
        {
            // Mouse moves are ignored unless beginDrawingMarquee has run and finishDrawingMarquee
            // has not.
            if (nowDrawingMarquee)
            {
                marqueeEndPoint.X = X;
                marqueeEndPoint.Y = Y;
                determineMarqueeRectangle();
                dleController.view.userDrawingControl.Refresh();
            }
        }
        public void finishDrawingMarquee()
        {
            // The marquee is reset to an empty rectangle without refreshing the drawing control.
            nowDrawingMarquee = false;
            clearMarquee();
        }
        public void drawMarquee(Graphics g)
        {
            g.DrawRectangle(marqueePen, this.marqueeRectangle);
        }
        public void clearMarquee()
        {
            marqueeStartPoint = new Point(0, 0);
            marqueeEndPoint = new Point(0, 0);
            marqueeRectangle = new Rectangle(0, 0, 0, 0);
        }

        public void onZoomLevelChanged(int selectedZoomIndex)
        {
            // The null check keeps the event from being raised when it has no subscribers.
            if (onZoomLevelChange != null)
            {
                onZoomLevelChange(selectedZoomIndex);
            }
        }
        public void onCustomZoomLevelSelected()
        {
            if (onCustomZoomLevel != null)
            {
                // The factor is sent as a whole percent with the fraction cut off, so 1.255
                // becomes 125.
                onCustomZoomLevel((int)(currentZoomFactor*100));
            }
        }
    }
}
