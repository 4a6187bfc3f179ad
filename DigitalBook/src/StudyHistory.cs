using System;

namespace DigitalBook
{
    /// <summary>
    /// One graded answer, a row of the StudyHistory table: page is the 0-based page, s_number the
    /// question's title and answers what the student gave.
    /// </summary>
    public class StudyHistory
    {
        public DateTime s_date;
        public bool isRight;
        public int page;
        public string s_number;
        public string answers;

        public StudyHistory(DateTime date, bool right, int page, string number, string answer)
        {
            this.s_date = date;
            this.isRight = right;
            this.page = page;
            this.s_number = number;
            this.answers = answer;
        }
    }
}
