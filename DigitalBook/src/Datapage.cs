using System.Collections.Generic;

namespace DigitalBook
{
    /// <summary>
    /// One "datapage" element of the book's XML: Page is its 1-based page number as text.
    /// </summary>
    public class Datapage
    {
        public string Page { get; set; }
        public string MetaInfo { get; set; }
        public Attach Attach { get; set; }
        public List<Link> Xml_LinkList { get; set; }
        public List<Memo> Xml_MemoList { get; set; }
        public List<Question> Xml_QuestionList { get; set; }
    }
}
