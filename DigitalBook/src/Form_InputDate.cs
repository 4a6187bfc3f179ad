using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// Takes the study start date (dtPicker) and the goal in percent (domainUpDown1) of the weekly study plan.
    /// </summary>
    public partial class Form_InputDate : Form
    {
        public Form_InputDate()
        {
            InitializeComponent();
        }
    }
}
