using System.Windows.Forms;

namespace DigitalBook
{
    /*
     * [스터디 스케쥴의 원소자료의 긁어오기의 예]
     *  
     *  Chapter  --> 1
     *  Priority --> 가
     *  Page     --> 17
     */
    public class StudyScheduleElement
    {
        /// <summary>
        /// "Chapter" -> ex) 1
        /// </summary>
        public string Chapter { get; set; }

        /// <summary>
        /// "Priority" -> ex) 가
        /// </summary>
        public string Priority { get; set; }

        /// <summary>
        /// "Page" -> ex) 17
        /// </summary>
        public int Page { get; set; }

        public string StartingDate { get; set; }

        public StudyScheduleElement() { }
        /// <summary>
        /// Fields run chapter, priority, page, starting date; fewer than four throws
        /// IndexOutOfRangeException, and extras are ignored.
        /// </summary>
        public StudyScheduleElement(string[] value)
        {
            Chapter = value[0];
            Priority = value[1];
            // Non-numeric, null or out-of-range page text makes int.Parse throw, so no entry is
            // built.
            Page = int.Parse(value[2]);
            StartingDate = value[3];
        }

        public StudyScheduleElement(string _chapter, string _priority, int _page, string startingDate)
        {
            Chapter = _chapter;
            Priority = _priority;
            Page = _page;
            StartingDate = startingDate;
        }
    }
}
