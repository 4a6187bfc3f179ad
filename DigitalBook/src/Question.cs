using System.Collections.Generic;

namespace DigitalBook
{
    /// <summary>
    /// A question of a datapage. Type is "0" for choices, "1" for written answers and "2" for
    /// connecting lines; locations are "x,y" in page units.
    /// </summary>
    public class Question
    {
        public string Code { get; set; }
        public string Type { get; set; }
        public string Title { get; set; }
        public string QstAreaLocation { get; set; }
        public string QstAreaWidth { get; set; }
        public string QstAreaHeight { get; set; }
        public string QstNumberLocation { get; set; }
        public string MetaInfo1 { get; set; }
        public string VideoSeeID { get; set; }
        public List<Answer> Xml_AnswerList { get; set; }
        public List<Cover> Xml_CoverList { get; set; }
    }
}
