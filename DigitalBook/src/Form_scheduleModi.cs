using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// Picks the new study day (cal); ckbOnlyToday moves only the chosen unit, otherwise every later unit moves by as many days.
    /// </summary>
    public partial class Form_scheduleModi : Form
    {
        public Form_scheduleModi()
        {
            InitializeComponent();
        }
    }
}
