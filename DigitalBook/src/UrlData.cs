/*
 * Holds a link's name, URL and case text; list controls display NameLink.
 */
namespace DigitalBook
{
    public class UrlData
    {
        public string NameLink;
        public string UrlLink;
        public string CaseLink;
        public override string ToString()
        {
            return NameLink;
        }
    }
}
