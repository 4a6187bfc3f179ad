namespace DigitalBook
{
    /// <summary>
    /// Position of a question: I is its datapage index, J its index in that page's questions.
    /// </summary>
    public class CurrentItem
    {
        public int I { get; set; }
        public int J { get; set; }

        public CurrentItem(int i, int j)
        {
            I = i;
            J = j;
        }
    }
}
