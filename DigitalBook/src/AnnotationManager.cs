using System;
using System.Collections.Generic;
using System.Drawing;
using Point = System.Drawing.Point;

namespace DigitalBook
{
    /// <summary>
    /// Colours for a new annotation; the controller turns them into PDFL colours (0 to 1).
    /// </summary>
    public class AnnotationColorPair
    {
        public Color strokeColor = Color.Black;
        public Color fillColor = Color.White;
        public bool strokeColorTransparent = false;
        public bool fillColorTransparent = true;
    }

    /// <summary>
    /// Follows the mouse drag that the controller's create, select, erase and text select modes
    /// read as a rectangle (startPoint to endPoint, in pixels on the drawing layer), and the edit
    /// state of the highlighted annotation. _species is the kind of PDF annotation being edited;
    /// this viewer makes figures instead, so it stays None and a click on an empty spot in hand
    /// mode pans the page.
    /// </summary>
    public class AnnotationManager
    {
        private DLEController dleController;

        public AnnotationSpecies _species;
        public AnnotationColorPair annotationColorPair;
        public LineWidth lineWidth;

        public Point startPoint;
        public Point endPoint;

        public AnnotationManager(DLEController parentControl)
        {
            dleController = parentControl;
            _species = AnnotationSpecies.None;
            annotationColorPair = new AnnotationColorPair();
            lineWidth = LineWidth.OnePoint;
            startPoint = new Point();
            endPoint = new Point();
        }

        // LineWidth values are ordinals; this gives the width in points.
        public int getEnumLineWidthAsInt(LineWidth width)
        {
            switch (width)
            {
                case LineWidth.TwoPoint:
                    return 2;
                case LineWidth.ThreePoint:
                    return 3;
                case LineWidth.FivePoint:
                    return 5;
                default:
                    return 1;
            }
        }

        // Solid lines: the empty PDF dash array.
        public List<double> getSupportedPDFDashPattern()
        {
            return new List<double>();
        }

        public void cancelEditing()
        {
            dleController.AnnotationState = AnnotationEditState.noAnnotationIsHighlighted;
        }

        /// <summary>
        /// The figures the drag made are kept by the controller as it makes them, so nothing is
        /// left to save here but the end of the edit.
        /// </summary>
        public void saveAnnotationAndCancelEditing()
        {
            cancelEditing();
        }

        public void takeAnnotationToStateForSpecialPurposes(AnnotationEditState state)
        {
            dleController.AnnotationState = state;
        }

        public void userMousedDownWhileInCreateNewAnnotationMode(int x, int y)
        {
            startPoint = new Point(x, y);
            endPoint = new Point(x, y);
        }

        public void userMovedMouseWhileInCreateNewAnnotationMode(int x, int y)
        {
            endPoint = new Point(x, y);
        }

        public void userMovedMousedWhileInCreateNewFreeTextMode(int x, int y)
        {
            endPoint = new Point(x, y);
        }

        /// <summary>
        /// Records the release point as endPoint; the controller then reads the rectangle from
        /// startPoint and endPoint and repaints the drawing layer itself.
        /// </summary>
        public void userMousedUpWhileInCreateNewAnnotationMode(int x, int y, Graphics g)
        {
            endPoint = new Point(x, y);
        }

        // A release that selected nothing leaves no annotation highlighted.
        public void userMousedUpWhileInEditAnnotationMode(int x, int y)
        {
            dleController.AnnotationState = AnnotationEditState.noAnnotationIsHighlighted;
        }
    }
}
