namespace DigitalBook
{
    /// <summary>
    /// A "mark" element of the bookmark list.
    /// </summary>
    public class cBookmark
    {
        public string Page { get; set; }
        public string Location { get; set; }
        public string Name { get; set; }

        public cBookmark(string page, string location, string name)
        {
            Page = page;
            Location = location;
            Name = name;
        }
    }
}
