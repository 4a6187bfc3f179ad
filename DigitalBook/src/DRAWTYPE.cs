namespace DigitalBook
{
    /// <summary>
    /// Drawing tool of the pen tool window. The first three are FormHeracles.DTYPE's values.
    /// </summary>
    public enum DRAWTYPE { NORMAL, PEN, PAINT, ERAZE, LINE, CURVE, RECT, CIRCLE, TRI, STAR }
}
