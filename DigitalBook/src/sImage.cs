namespace DigitalBook
{
    /// <summary>
    /// An "image" element: an attached picture of the given size at Location ("x,y").
    /// </summary>
    public class sImage
    {
        public string Location { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public string Url { get; set; }
    }
}
