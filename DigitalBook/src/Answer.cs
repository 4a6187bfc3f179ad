namespace DigitalBook
{
    /// <summary>
    /// An answer of a question: the choice number's area (Num...) and the answer area (Area...),
    /// with the right answers in Answers.
    /// </summary>
    public class Answer
    {
        public string Answers { get; set; }
        public string Num { get; set; }
        public string NumLocation { get; set; }
        public string NumWidth { get; set; }
        public string NumHeight { get; set; }
        public string AreaLocation { get; set; }
        public string AreaWidth { get; set; }
        public string AreaHeight { get; set; }
    }
}
