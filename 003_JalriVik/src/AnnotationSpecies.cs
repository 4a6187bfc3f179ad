using System.Windows.Forms;

namespace JalriVik
{
    /// <summary>
    /// The zero default is Shape; None has to be set explicitly.
    /// </summary>
    public enum AnnotationSpecies
    {
        Shape, FreeText, None
    }
}
