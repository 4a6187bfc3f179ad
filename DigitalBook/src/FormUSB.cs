/*
 * Lists the ready removable drives and lets the user pick one, type a folder or browse for one.
 * Save zips the book folder to that place under a name built from the caller's user ID and
 * textbook file name, and shows a message for success or failure. CallerForm must be set before
 * Save is pressed or the form is closed, because the constructor leaves it unset.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// Saves the book folder (the user's study data) as one zip file on a USB drive, or in any
    /// folder chosen.
    /// </summary>
    public partial class FormUSB : Form
    {
        /// <summary>
        /// Stays null until CallerForm is assigned.
        /// </summary>
        private FormHeracles callerForm;

        public FormUSB()
        {
            InitializeComponent();
        }

        public FormHeracles CallerForm
        {
            get
            {
                return this.callerForm;
            }
            set
            {
                this.callerForm = value;
            }
        }

        private void FormUSB_Load(object sender, EventArgs e)
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // Drives that report not ready are skipped.
                if (drive.DriveType == DriveType.Removable && drive.IsReady)
                    cmbDrive.Items.Add(drive.RootDirectory.FullName);
            }
            if (cmbDrive.Items.Count > 0)
                cmbDrive.SelectedIndex = 0;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            if (folder.ShowDialog() == DialogResult.OK)
                cmbDrive.Text = folder.SelectedPath;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no drive found and nothing typed or browsed, nothing is saved.
            if (cmbDrive.Text == string.Empty)
                return;
            string zipName = Path.Combine(cmbDrive.Text, callerForm.UserID + "_" + callerForm.TextbookFilename + ".zip");
            try
            {
                ZipLib.Zip(callerForm.myViewer.userInterfaceControls.BookDir, zipName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(zipName + " 에 저장하지 못하였습니다.\n" + ex.Message, "USB 저장");
                // Returning here keeps the success message from also showing.
                return;
            }
            MessageBox.Show(zipName + " 에 저장하였습니다.", "USB 저장");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormUSB_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets top_07 open the form again.
            callerForm.USBFormOpend = false;
        }
    }
}
