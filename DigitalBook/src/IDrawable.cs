namespace DigitalBook
{
    /// <summary>
    /// Marks what can be drawn over a page: Figure and DrawingFigure.
    /// </summary>
    public interface IDrawable
    {
    }
}
