namespace DigitalBook
{
    /// <summary>
    /// An "audio" element: an attached sound at Location ("x,y").
    /// </summary>
    public class Audio
    {
        public string Location { get; set; }
        public string Url { get; set; }

        public Audio() { }

        public Audio(string location, string url)
        {
            Location = location;
            Url = url;
        }
    }
}
