/*
 * Tells whether an annotation is a shape, free text, or neither.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public enum AnnotationSpecies
    {
        Shape, FreeText, None
    }
}
