using System;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 사용자 책갈피(UserBookmarkFigure, 태그 "페이지◆이름") 목록. 항목을 고르면 그 페이지(1부터)를
    /// DLEController.selectedPageNo에 둔다. 두 번 누르면 그 페이지로 간다. 도구줄에서 띄울 때는
    /// 확인/취소 단추를 감춘다(ButtonVisible).
    /// </summary>
    public partial class FrmBookmarkSelect : Form
    {
        private DLEController parent;
        public bool enableDoubleClickOnNodes = true;

        public FrmBookmarkSelect(DLEController parent)
        {
            InitializeComponent();
            this.parent = parent;
        }

        public void ButtonVisible(bool visible)
        {
            panelButtons.Visible = visible;
        }

        // 페이지 순서대로 모든 사용자 책갈피로 목록을 다시 채운다.
        public void UpdateTV()
        {
            tvBookmark.Nodes.Clear();
            for (int i = 0; i < parent.objList.Length; i++)
            {
                foreach (object obj in parent.objList[i])
                {
                    if (obj.GetType() == typeof(UserBookmarkFigure))
                    {
                        string[] tag = ((UserBookmarkFigure)obj).getCurrentTag().Split('◆');
                        TreeNode node = tvBookmark.Nodes.Add(tag[1]);
                        node.Tag = Convert.ToInt32(tag[0]);
                    }
                }
            }
        }

        private void FrmBookmarkSelect_Load(object sender, EventArgs e)
        {
            UpdateTV();
        }

        private void tvBookmark_AfterSelect(object sender, TreeViewEventArgs e)
        {
            parent.selectedPageNo = (int)e.Node.Tag;
        }

        private void tvBookmark_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (enableDoubleClickOnNodes)
                parent.parent.parent.ChangePage((int)e.Node.Tag - 1, false);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (tvBookmark.SelectedNode == null)
            {
                MessageBox.Show("책갈피를 선택해 주십시오");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        // 모달로 띄운 목록은 닫힐 때 창이 없어진다. Mono의 TreeView는 창이 없으면 고른 항목을 잊으므로,
        // 닫힌 뒤에 고른 책갈피를 읽는 쪽(FrmLinkURL)을 위해 다시 고른 채로 둔다.
        protected override void DestroyHandle()
        {
            TreeNode chosen = tvBookmark.SelectedNode;
            base.DestroyHandle();
            tvBookmark.SelectedNode = chosen;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
