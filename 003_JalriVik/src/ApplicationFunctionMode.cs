using System.Windows.Forms;

namespace JalriVik
{
    /// <summary>
    /// The zero default is AnnotationEditMode, not ZoomMode.
    /// </summary>
    public enum ApplicationFunctionMode
    {
        AnnotationEditMode, ZoomMode, MarqueeZoomMode, AnnotationFreeTextCreateMode, AnnotationShapeCreateMode
    }
}
