/*
 * Shows the UrlData items a caller passes to LinkListUpdate in a list box. On Go, it opens the
 * selected item's UrlLink in a new Internet Explorer window of 800 by 600.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// Lists the web links (UrlData) and opens the chosen one in Internet Explorer.
    /// </summary>
    public partial class FormGoToWebPAge : Form
    {
        public FormGoToWebPAge()
        {
            InitializeComponent();
        }

        public void LinkListUpdate(List<UrlData> NewUrlDatas)
        {
            // Clearing first makes each call replace the shown links instead of appending to them.
            lstLink.Items.Clear();
            foreach (UrlData data in NewUrlDatas)
                lstLink.Items.Add(data);
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            UrlData data = lstLink.SelectedItem as UrlData;
            // With no item selected, Go does nothing.
            if (data == null)
                return;

            SHDocVw.InternetExplorer IE = new SHDocVw.InternetExplorerClass();
            object empty = null;
            IE.Navigate(data.UrlLink, ref empty, ref empty, ref empty, ref empty);
            IE.Width = 800;
            IE.Height = 600;
            IE.Resizable = true;
            IE.Visible = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
