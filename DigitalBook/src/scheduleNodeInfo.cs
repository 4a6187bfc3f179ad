/*
 * Holds a schedule entry's title and page number, both set by the constructor and exposed as
 * read-write properties.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public class scheduleNodeInfo
    {
        string _strtitle;
        public string title { get { return _strtitle; } set { _strtitle = value; } }

        int _intpage;
        public int page { get { return _intpage; } set { _intpage = value; } }

        public scheduleNodeInfo(string _title, int _page)
        {
            title = _title;
            page = _page;
        }
    }
}
