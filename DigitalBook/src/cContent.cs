namespace DigitalBook
{
    /// <summary>
    /// An entry of the book's content list (DLEController.xml_ContentList).
    /// </summary>
    public class cContent
    {
    }
}
