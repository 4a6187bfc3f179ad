using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 서재상단매뉴--북마크: the web links of the caller (UrlDatas, uploaded at close) and the menu,
    /// button size and background settings FormHeracles exposes. Every change goes to the caller
    /// at once.
    /// </summary>
    public partial class FormMenuSetting : Form
    {
        private FormHeracles callerForm;
        private List<UrlData> urlDatas = new List<UrlData>();
        // Filling the controls from the caller raises their change events; those are ignored.
        private bool loading = false;

        public FormMenuSetting()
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

        /// <summary>
        /// Keeps a copy: UrlDatasUpdate clears the caller's list before it copies the new one in,
        /// so the form never hands back the caller's own list.
        /// </summary>
        public void LinkListUpdate(List<UrlData> NewUrlDatas)
        {
            this.urlDatas = new List<UrlData>(NewUrlDatas);
            lstLink.Items.Clear();
            foreach (UrlData data in this.urlDatas)
                lstLink.Items.Add(data);
        }

        private void FormMenuSetting_Load(object sender, EventArgs e)
        {
            loading = true;
            foreach (KeyValuePair<string, bool> menu in callerForm.MenuView)
                clbMenu.Items.Add(menu.Key, menu.Value);
            chkBigButton.Checked = callerForm.BigTrue;
            cmbBack.SelectedIndex = callerForm.BackImageValue;
            loading = false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            UrlData data = new UrlData();
            data.NameLink = txtName.Text;
            data.UrlLink = txtUrl.Text;
            data.CaseLink = txtDesc.Text;
            urlDatas.Add(data);
            lstLink.Items.Add(data);
            callerForm.UrlDatasUpdate(urlDatas);

            txtName.Text = string.Empty;
            txtUrl.Text = string.Empty;
            txtDesc.Text = string.Empty;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int index = lstLink.SelectedIndex;
            if (index < 0)
                return;
            urlDatas.RemoveAt(index);
            lstLink.Items.RemoveAt(index);
            callerForm.UrlDatasUpdate(urlDatas);
        }

        private void clbMenu_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (loading)
                return;
            // ItemCheck comes before the item changes, so the new state is in e.NewValue.
            callerForm.MenuView[(string)clbMenu.Items[e.Index]] = e.NewValue == CheckState.Checked;
            callerForm.MenuShow();
        }

        private void chkBigButton_CheckedChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            callerForm.BigTrue = chkBigButton.Checked;
            // FormHeracles_Load reads the choice back from the user settings at the next open.
            Properties.Settings.Default.buttonSize = chkBigButton.Checked;
            Properties.Settings.Default.Save();
            callerForm.ChangeButtonSize();
        }

        private void cmbBack_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            callerForm.BackImageValue = cmbBack.SelectedIndex;
            callerForm.ChangeBackImagForLoad();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
