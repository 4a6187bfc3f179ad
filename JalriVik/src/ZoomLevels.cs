/*
 * Indexes the predefined zoom levels: 0 to 10 are percentages from 25 to 800, then come the two
 * fit levels.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public enum ZoomLevels
    {
        percent25 = 0,
        percent50 = 1,
        percent75 = 2,
        percent100 = 3,
        percent125 = 4,
        percent150 = 5,
        percent200 = 6,
        percent300 = 7,
        percent400 = 8,
        percent600 = 9,
        percent800 = 10,
        /// <summary>
        /// Starts at 11, the value of NUM_PREDEFINED_PERCENT_ZOOM_LEVELS.
        /// </summary>
        fitToPage = 11,
        fitToWidth = 12        
    }
}
