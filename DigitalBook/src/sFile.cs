namespace DigitalBook
{
    /// <summary>
    /// A "file" element: an attached file at Location ("x,y").
    /// </summary>
    public class sFile
    {
        public string Location { get; set; }
        public string Url { get; set; }

        public sFile() { }

        public sFile(string location, string url)
        {
            Location = location;
            Url = url;
        }
    }
}
