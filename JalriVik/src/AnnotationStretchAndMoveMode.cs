/*
 * Names how an annotation is being changed: not at all, edited, moved, or stretched from one of
 * eight compass handles.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public enum AnnotationStretchAndMoveMode
    {
        none, edit, move, stretchNorthwest, stretchNorth, stretchNortheast, stretchEast,
        stretchSoutheast, stretchSouth, stretchSouthwest, stretchWest
    }
}
