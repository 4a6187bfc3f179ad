/*
 * Lists the modes the application can be in, such as zooming, creating or editing annotations,
 * selecting, and selecting text.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public enum ApplicationFunctionMode
    {
        AnnotationEditMode, ZoomMode, MarqueeZoomMode, AnnotationFreeTextCreateMode, AnnotationShapeCreateMode,
        ReadyMode, ProblemSolveMode, SelectionMode, EvaluateMode, AnnotationPenTool, MemorizeSelectionMode, TextSelectMode
    }
}
