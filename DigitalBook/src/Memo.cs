namespace DigitalBook
{
    /// <summary>
    /// A memo area of a datapage, drawn as a MemoFigure.
    /// </summary>
    public class Memo
    {
        public string Location { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
    }
}
