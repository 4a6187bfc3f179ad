namespace DigitalBook
{
    /// <summary>
    /// A "note" element: the user's note at Location ("x,y"), kept in FilePath.
    /// </summary>
    public class cNote
    {
        public string Location { get; set; }
        public string FilePath { get; set; }

        public cNote() { }

        public cNote(string location, string filePath)
        {
            Location = location;
            FilePath = filePath;
        }
    }
}
