using System;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 목차: BookmarkManager의 목차 트리를 이 창에 옮겨 보여 준다. 항목을 고르면 트리에 걸린
    /// DLEController.bookmarkTree_AfterSelect가 그 페이지로 간다. 닫을 때 트리를 원래 자리로 돌려준다.
    /// </summary>
    public partial class FormContentTable : Form
    {
        private BookmarkManager bookmarkManager;
        private Control treeHome;

        public FormContentTable(BookmarkManager bookmarkManager)
        {
            InitializeComponent();
            this.bookmarkManager = bookmarkManager;
            treeHome = bookmarkManager.bookmarkTree.Parent;
            this.Controls.Add(bookmarkManager.bookmarkTree);
        }

        // 창과 함께 트리가 없어지지 않게 먼저 돌려준다.
        private void FormContentTable_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!e.Cancel)
                treeHome.Controls.Add(bookmarkManager.bookmarkTree);
        }
    }
}
