using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// Asks whether to set up the weekly study plan. OK goes on to Form_InputDate.
    /// </summary>
    public partial class Form_ScheduleStart : Form
    {
        public Form_ScheduleStart()
        {
            InitializeComponent();
        }
    }
}
