using System;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 서재상단매뉴--리모컨: the pages left in this session (StudySeq) and the graded answers
    /// (StudyHistory, earlier sessions and this one). Double-clicking a row goes to its page.
    /// </summary>
    public partial class FormStudyTrace : Form
    {
        private FormHeracles caller;

        public FormStudyTrace(FormHeracles caller)
        {
            InitializeComponent();

            this.caller = caller;
        }

        public FormHeracles Caller
        {
            get
            {
                return this.caller;
            }
            set
            {
                this.caller = value;
            }
        }

        private void FormStudyTrace_Load(object sender, EventArgs e)
        {
            FillLists();
        }

        private void FillLists()
        {
            DLEController controls = caller.myViewer.userInterfaceControls;

            // The pages are 0-based in StudySeq and StudyHistory, and shown 1-based; the Tag keeps
            // the 0-based page for ChangePage.
            lvSeq.Items.Clear();
            foreach (int page in controls.StudySeq)
                lvSeq.Items.Add(new ListViewItem((page + 1).ToString()) { Tag = page });

            controls.MergeStudyList();
            lvHistory.Items.Clear();
            foreach (StudyHistory history in controls.StudyList)
            {
                ListViewItem item = new ListViewItem(new string[] { history.s_date.ToString("yyyy/MM/dd HH:mm"), (history.page + 1).ToString(), history.s_number, history.isRight ? "O" : "X" });
                item.Tag = history.page;
                lvHistory.Items.Add(item);
            }
        }

        private void GoToSelectedPage(ListView list)
        {
            if (list.SelectedItems.Count == 0)
                return;
            caller.ChangePage((int)list.SelectedItems[0].Tag, false);
            FillLists();
        }

        private void lvSeq_DoubleClick(object sender, EventArgs e)
        {
            GoToSelectedPage(lvSeq);
        }

        private void lvHistory_DoubleClick(object sender, EventArgs e)
        {
            GoToSelectedPage(lvHistory);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
