using System;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 본문 검색: 현재 페이지, 전체 페이지 또는 페이지 범위에서 검색어를 찾는다. TextSearchManager가
    /// 찾은 곳을 칠하고 찾은 페이지마다 lstvSearch에 한 줄(페이지, 건수)을 넣는다. 줄을 고르면 그
    /// 페이지로 간다.
    /// </summary>
    public partial class FrmSearch : Form
    {
        private DLEController parent;

        public FrmSearch(DLEController parent)
        {
            InitializeComponent();
            this.parent = parent;
            numericUpDownStart.Maximum = parent.NumberOfPages;
            numericUpDownEnd.Maximum = parent.NumberOfPages;
            numericUpDownEnd.Value = parent.NumberOfPages;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string key = textBoxKey.Text.Trim();
            if (key == string.Empty)
            {
                MessageBox.Show("검색어를 입력하십시오");
                return;
            }

            // 0: 현재 페이지, 1: 전체 페이지, 2: 범위 (시작과 끝은 1부터, 끝 포함)
            int mode = rbCurrentPage.Checked ? 0 : rbAllPages.Checked ? 1 : 2;

            lstvSearch.Items.Clear();
            parent.textSearchManager.StartSearch(mode, key, (int)numericUpDownStart.Value, (int)numericUpDownEnd.Value);

            if (lstvSearch.Items.Count == 0)
                MessageBox.Show("검색 결과가 없습니다");
        }

        private void lstvSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstvSearch.SelectedItems.Count == 0)
                return;
            parent.parent.parent.ChangePage(Convert.ToInt32(lstvSearch.SelectedItems[0].Text) - 1, false);
        }
    }
}
