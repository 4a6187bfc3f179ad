/*
 * Lets the user pick a student. On load it asks the TextBookService for the classes of UserId,
 * each class change fetches that class's students, and OK stores the chosen name in
 * InteractionStudent. UserId has to be set before the form loads, because both queries send it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// Picks the student whose data the interaction receives: the classes of the user (GetClass)
    /// and the students of the chosen class (GetStudent) come from the TextBookService.
    /// </summary>
    public partial class FormInteraction : Form
    {
        private ServiceReference_happy.TextBookServiceSoapClient happyWEB = new ServiceReference_happy.TextBookServiceSoapClient();
        private string url;
        private string userId;
        private string interactionStudent;

        public FormInteraction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The domain address of the viewer.
        /// </summary>
        public string Url
        {
            get
            {
                return this.url;
            }
            set
            {
                this.url = value;
            }
        }

        public string UserId
        {
            get
            {
                return this.userId;
            }
            set
            {
                this.userId = value;
            }
        }

        /// <summary>
        /// The student picked; it stays as it was when the form is cancelled.
        /// </summary>
        public string InteractionStudent
        {
            get
            {
                return this.interactionStudent;
            }
            set
            {
                this.interactionStudent = value;
            }
        }

        private void FormInteraction_Load(object sender, EventArgs e)
        {
            cmbClass.Items.Clear();
            try
            {
                // Only the first column of the first returned table is read, and each row becomes
                // one class name.
                DataSet data = happyWEB.GetClass(UserId, "<service-password>");
                foreach (DataRow row in data.Tables[0].Rows)
                    cmbClass.Items.Add(row[0].ToString());
            }
            catch (Exception ex)
            {
                // After a failed call, if no class was added, nothing is selected and no student
                // query runs.
                MessageBox.Show(ex.Message, "DB 연결 오류");
            }
            // Setting index 0 raises SelectedIndexChanged, which loads the first class's students.
            if (cmbClass.Items.Count > 0)
                cmbClass.SelectedIndex = 0;
        }

        private void cmbClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first keeps the previous class's students from mixing with the new ones.
            lstStudent.Items.Clear();
            try
            {
                DataSet data = happyWEB.GetStudent(UserId, cmbClass.Text, "<service-password>");
                foreach (DataRow row in data.Tables[0].Rows)
                    lstStudent.Items.Add(row[0].ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DB 연결 오류");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The OK button and a double-click on the list both arrive here. With no student
            // selected, the form stays open and InteractionStudent keeps its value.
            if (lstStudent.SelectedItem == null)
                return;
            InteractionStudent = lstStudent.SelectedItem.ToString();
            this.DialogResult = DialogResult.OK;
        }
    }
}
