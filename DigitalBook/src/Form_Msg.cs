using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// Tells that a unit already studied keeps its schedule.
    /// </summary>
    public partial class Form_Msg : Form
    {
        public Form_Msg()
        {
            InitializeComponent();
        }
    }
}
