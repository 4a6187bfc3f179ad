namespace DigitalBook
{
    /// <summary>
    /// A cover over a question's explanation, drawn as a CoverFigure. Color is "r,g,b".
    /// </summary>
    public class Cover
    {
        public string Location { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public string Color { get; set; }
    }
}
