/*
 * Holds shared constants for zoom levels, tile and visible-area sizes in pixels, and resolutions
 * in dots per inch.
 */
using System;
using System.Windows.Forms;

namespace DigitalBook
{
    struct GlobalConsts
    {
        /// <summary>
        /// Thirteen zoom levels in all: the eleven percent levels plus fit to page and fit to
        /// width, matching the ZoomLevels enum.
        /// </summary>
        public const int NUM_PREDEFINED_ALL_ZOOM_LEVELS         = 13;
        public const int NUM_PREDEFINED_PERCENT_ZOOM_LEVELS     = 11;
        public const int MIN_PERCENT_ZOOM_LEVEL                = 25;
        public const int MAX_PERCENT_ZOOM_LEVEL               = 800;
        /// <summary>
        /// PDF user space has 72 units per inch.
        /// </summary>
        public const UInt32 pdfDPI                            = 72;
        public const int TILE_HEIGHT = 2400;  /* pixels  */
        public const int TILE_WIDTH  = 2400;  /* pixels  */
        public const int VISIBLE_RECT_EXTENSION = 2400;  /* pixels  */

        public const int IMAGE_RESAMPLING_DPI = 300;

        public const int MONITOR_RESOLUTION_DPI = 96;
    }
}
