using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DigitalBook
{
    /// <summary>
    /// 서재상단매뉴--나의학습그래프: the StudyRecord rows of the book's ExtraValue.mdb (one row per
    /// page left, written by SaveStudyPage), one study day at a time, in order of start time.
    /// </summary>
    public partial class FormStudyRecord : Form
    {
        private FormHeracles parent;
        // The rows of each study day, keyed by the StudyDate text ("yyyy/MM/dd").
        private SortedDictionary<string, List<DataStudyRecord>> records = new SortedDictionary<string, List<DataStudyRecord>>();

        public FormStudyRecord(FormHeracles parent)
        {
            InitializeComponent();

            this.parent = parent;
        }

        private void FormStudyRecord_Load(object sender, EventArgs e)
        {
            DB_conn conn = new DB_conn(parent.myViewer.userInterfaceControls.BookDir, "ExtraValue.mdb");
            conn.Open();
            OleDbDataReader dreader = conn.ExecuteReader("select * from StudyRecord");
            while (dreader.Read())
            {
                string day = dreader["StudyDate"].ToString();
                if (!records.ContainsKey(day))
                    records.Add(day, new List<DataStudyRecord>());
                records[day].Add(new DataStudyRecord(Convert.ToInt32(dreader["Page"]), dreader["STime"].ToString(), dreader["Etime"].ToString()));
            }
            dreader.Close();
            conn.Close();

            // The latest day comes first and is shown.
            List<string> days = new List<string>(records.Keys);
            days.Reverse();
            foreach (string day in days)
                cmbDate.Items.Add(day);
            if (cmbDate.Items.Count > 0)
                cmbDate.SelectedIndex = 0;
        }

        private void cmbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<DataStudyRecord> dayRecords = records[cmbDate.Text];
            dayRecords.Sort();

            lvRecord.Items.Clear();
            foreach (DataStudyRecord record in dayRecords)
                lvRecord.Items.Add(new ListViewItem(new string[] { record.Page.ToString(), record.StartTime, record.EndTime }));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
