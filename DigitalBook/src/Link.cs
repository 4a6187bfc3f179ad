namespace DigitalBook
{
    /// <summary>
    /// A "link" element: Type is the link kind ("1" web, "2" and "3" page), Image the icon name or
    /// "-1" for a link over text.
    /// </summary>
    public class Link
    {
        public string Location { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public string Type { get; set; }
        public string Image { get; set; }
        public string Content { get; set; }
        public string Value { get; set; }

        public Link() { }

        public Link(string location, string width, string height, string type, string image, string content, string value)
        {
            Location = location;
            Width = width;
            Height = height;
            Type = type;
            Image = image;
            Content = content;
            Value = value;
        }
    }
}
