/*
 * Names the stages of editing an annotation: nothing highlighted, highlighted, hovered, being
 * moved or resized, or taking typed text.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public enum AnnotationEditState
    {
        noAnnotationIsHighlighted,
        oneAnnotationIsHighlightedButNotHoveringOverIt,
        hoveringOverHighlightedAnnotation,
        movingOrResizingHighlightedAnnotation,
        typingInTextBoxInFreeTextAnnotation
    }
}
