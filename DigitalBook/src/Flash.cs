namespace DigitalBook
{
    /// <summary>
    /// A flash movie attached to a datapage, shown in a UserC_flash at Location.
    /// </summary>
    public class Flash
    {
        public string Location { get; set; }
        public string Url { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
    }
}
