/*
 * Shows a book's study schedule as a list built from the PDF's bookmark tree, lets the user move
 * planned days, and writes the edited plan back to the shared controller. On load the form takes
 * the schedule, study history and start date from the parent viewer's controller. It groups the
 * StudyRecord rows of the book's database by page and builds one list row per bookmark: headings
 * get short rows, and leaves get planned, review, weekly-review, last-studied and achievement
 * columns. Double-clicks and the edit button shift planned dates in the list only. SaveSchedule
 * turns rows with a planned date back into day offsets from the start date when the form is closed
 * through its close button or the title-bar image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Datalogics.PDFL;
using Point = System.Drawing.Point;
using Color = System.Drawing.Color;
using System.Xml;
using Xml = System.Xml;
using System.IO.Compression;

namespace DigitalBook
{
    public partial class FrmStudySchedule : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Columns by subitem index: 0 indented title, 1 priority, 2 page, 3 planned start (with
        /// the last study day in parentheses when known), 4 review at start+1, 5 weekly review at
        /// start+7, 6 last study day, 7 achievement. Heading rows have only indices 0 to 3, and
        /// leaf rows 0 to 6 or 0 to 7.
        /// </summary>
        internal System.Windows.Forms.ListView listViewStudySchedule;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnModi;
        private System.Windows.Forms.Label lblCur;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label lblGoal;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Replaced in Load by the controller's schedule list. SaveSchedule assigns a new list to
        /// the controller, not to this field.
        /// </summary>
        internal System.Collections.Generic.List<StudyScheduleElement> StudyScheduleList;
        /// <summary>
        /// History answers (page and right or wrong) taken from the controller, and the source of
        /// every achievement percentage.
        /// </summary>
        internal List<StudyHistory> shList;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// LVM_GETCOLUMNORDERARRAY (LVM_FIRST + 59) asks the native list-view control to fill a
        /// caller-given int buffer with the display order of its columns; GetColumnOrder sends it.
        /// </summary>
        private const int LVM_FIRST = 0x1000;
        private const int LVM_GETCOLUMNORDERARRAY = LVM_FIRST + 59;
        /// <summary>
        /// GetColumnOrder uses this overload, passing the column count as wParam and an unmanaged
        /// buffer as lParam.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wPar, IntPtr lPar);
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int len, ref int[] order);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.listViewStudySchedule = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnModi = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.lblCur = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblGoal = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.listViewStudySchedule);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 37);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel2.Size = new System.Drawing.Size(584, 322);
            this.panel2.TabIndex = 27;
            // 
            // listViewStudySchedule
            // 
            this.listViewStudySchedule.AllowColumnReorder = true;
            this.listViewStudySchedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewStudySchedule.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listViewStudySchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewStudySchedule.FullRowSelect = true;
            this.listViewStudySchedule.GridLines = true;
            this.listViewStudySchedule.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewStudySchedule.HideSelection = false;
            this.listViewStudySchedule.Location = new System.Drawing.Point(4, 5);
            this.listViewStudySchedule.Margin = new System.Windows.Forms.Padding(3, 3, 26, 33);
            this.listViewStudySchedule.MultiSelect = false;
            this.listViewStudySchedule.Name = "listViewStudySchedule";
            this.listViewStudySchedule.Size = new System.Drawing.Size(576, 312);
            this.listViewStudySchedule.TabIndex = 4;
            this.listViewStudySchedule.UseCompatibleStateImageBehavior = false;
            this.listViewStudySchedule.View = System.Windows.Forms.View.Details;
            this.listViewStudySchedule.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewStudySchedule_MouseDown);
            this.listViewStudySchedule.DoubleClick += new System.EventHandler(this.listViewStudySchedule_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "학습단원";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "중요도";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "페이지";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 55;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "학습시작";
            this.columnHeader4.Width = 65;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "복습";
            this.columnHeader5.Width = 65;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "주간복습";
            this.columnHeader6.Width = 65;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "최종학습";
            this.columnHeader7.Width = 65;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "성취도";
            this.columnHeader8.Width = 55;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::DigitalBook.Properties.Resources.pop_tit_bg;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 34);
            this.panel1.TabIndex = 1;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(27, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "학습스케줄";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::DigitalBook.Properties.Resources.pop_tit_right;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox2.Location = new System.Drawing.Point(527, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(57, 34);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::DigitalBook.Properties.Resources.pop_tit_left;
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(26, 34);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.btnModi);
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Controls.Add(this.pictureBox5);
            this.panel3.Controls.Add(this.lblCur);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.lblGoal);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 359);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.panel3.Size = new System.Drawing.Size(584, 30);
            this.panel3.TabIndex = 22;
            // 
            // btnModi
            // 
            this.btnModi.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnModi.Location = new System.Drawing.Point(436, 0);
            this.btnModi.Name = "btnModi";
            this.btnModi.Size = new System.Drawing.Size(80, 30);
            this.btnModi.TabIndex = 0;
            this.btnModi.Text = "스케줄 수정...";
            this.btnModi.UseVisualStyleBackColor = true;
            this.btnModi.Click += new System.EventHandler(this.btnModi_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Location = new System.Drawing.Point(516, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 30);
            this.btnClose.TabIndex = 27;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pictureBox5.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.pictureBox5.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox5.Location = new System.Drawing.Point(571, 0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(13, 30);
            this.pictureBox5.TabIndex = 28;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox5_MouseDown);
            this.pictureBox5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox5_MouseMove);
            this.pictureBox5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox5_MouseUp);
            // 
            // lblCur
            // 
            this.lblCur.AutoSize = true;
            this.lblCur.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCur.ForeColor = System.Drawing.Color.Blue;
            this.lblCur.Location = new System.Drawing.Point(175, 0);
            this.lblCur.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblCur.Name = "lblCur";
            this.lblCur.Padding = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.lblCur.Size = new System.Drawing.Size(0, 22);
            this.lblCur.TabIndex = 25;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(99, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.label2.Size = new System.Drawing.Size(76, 21);
            this.label2.TabIndex = 23;
            this.label2.Text = "현재 성취도 :";
            // 
            // lblGoal
            // 
            this.lblGoal.AutoSize = true;
            this.lblGoal.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblGoal.ForeColor = System.Drawing.Color.Blue;
            this.lblGoal.Location = new System.Drawing.Point(80, 0);
            this.lblGoal.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblGoal.Name = "lblGoal";
            this.lblGoal.Padding = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.lblGoal.Size = new System.Drawing.Size(19, 22);
            this.lblGoal.TabIndex = 24;
            this.lblGoal.Text = "60";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(4, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.label1.Size = new System.Drawing.Size(76, 21);
            this.label1.TabIndex = 22;
            this.label1.Text = "목표 성취도 :";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 4);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(3);
            this.panel4.Size = new System.Drawing.Size(590, 392);
            this.panel4.TabIndex = 16;
            // 
            // FrmStudySchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.HotTrack;
            this.ClientSize = new System.Drawing.Size(596, 400);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(171, 108);
            this.Name = "FrmStudySchedule";
            this.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "디지털참고서 학습스케쥴";
            this.TopMost = true;
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        /// <summary>
        /// Study records grouped by their Page value, which recurseThroughBookmarks compares with
        /// 1-based page numbers (PDF page index + 1). Each list is sorted in place when read, and
        /// its last entry gives the last study day.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, List<DataStudyRecordByPage>> m_studyRecords = new System.Collections.Generic.Dictionary<int, List<DataStudyRecordByPage>>();

        /// <summary>
        /// Achievement text per leaf, keyed by the leaf's indented title text joined directly to
        /// its page number. setAchivement builds it and rows look it up when they are made; a
        /// missing key leaves the row without an achievement column.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> m_achive = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// Controller of the parent viewer, set in Load. It supplies the schedule, history,
        /// document, start date and page count, and SaveSchedule writes its result here.
        /// </summary>
        private DLEController userInterfaceControls;
        private List<Datapage> dataPageList;
        private Point mouseOffset;
        private Datalogics.PDFL.Bookmark rootBookmark;
        public int bookmarkMappingIndex = 0;
        /// <summary>
        /// Sized to the total bookmark count each time createBookmarkList runs on a document that
        /// has bookmarks.
        /// </summary>
        public TreeToBookmarkMapping[] bookmarkMappingArray;
        private List<int> leafPageNumbers;
        private FormHeracles FHeracles;
        private DLEController parent;
        /// <summary>
        /// Day the plan counts from; planned days are stored as day offsets from its date.
        /// </summary>
        public DateTime m_StartDate;
        /// <summary>
        /// Leaf rows in list order, each with its indented title and 1-based page.
        /// recurseThroughBookmarks appends to it, and setAchivement reads it to cut the book into
        /// page ranges.
        /// </summary>
        private List<scheduleNodeInfo> m_scheduleNodeInfoList;

        /// <summary>
        /// Press point inside the resize grip, in the grip's own coordinates.
        /// </summary>
        private Point gripDownPos;
        /// <summary>
        /// Last press point in the list view's client coordinates. The double-click handler uses it
        /// to find the clicked column and to place its dialogs.
        /// </summary>
        private Point listviewDownPos;
        private int numberOfBookmarks;
        private string latestNodeFullPath = null;
        /// <summary>
        /// Only keeps the parent. All data is read in the Load handler, so the parent's viewer and
        /// its controller must be ready by the time the form is first shown.
        /// </summary>
        public FrmStudySchedule(FormHeracles _parant)
        {
            InitializeComponent();

            this.FHeracles = _parant;

            this.Load += new EventHandler(FrmStudySchedule_Load);
        }

        private void FrmStudySchedule_Load(object sender, EventArgs e)
        {
            StudyScheduleList = new List<StudyScheduleElement>();
            this.shList = new List<StudyHistory>();
            this.m_scheduleNodeInfoList = new List<scheduleNodeInfo>();


            userInterfaceControls = FHeracles.myViewer.userInterfaceControls;
            this.dataPageList = userInterfaceControls.Xml_DatapageList;

            // StudyScheduleList refers to the controller's list from here on; leaf rows are
            // matched against it by page and chapter title.
            this.StudyScheduleList = userInterfaceControls.listStudySchedule;
            // The history is merged and sorted on the controller before it is taken as shList.
            userInterfaceControls.MergeStudyList();
            userInterfaceControls.SortStudyList();
            this.shList = this.userInterfaceControls.StudyList;

            this.rootBookmark = userInterfaceControls.document.currentDocument.BookmarkRoot;
            this.leafPageNumbers = new List<int>();
            this.m_StartDate = userInterfaceControls.m_StartDate;
            // A null or empty assessment shows as a goal of 0.
            if (userInterfaceControls.m_assessment == string.Empty || userInterfaceControls.m_assessment == null)
                this.lblGoal.Text = "0";
            else
                this.lblGoal.Text = userInterfaceControls.m_assessment;

            // Total achievement over the whole history as an integer percent, or empty when there
            // is no history.
            lblCur.Text = getTotalAchivement();

            // Study records from the book's ExtraValue.mdb are grouped by page in m_studyRecords. This must
            // happen before createBookmarkList, which reads last study days from it. The Page
            // column is cast straight to int, so it must hold a 32-bit integer.
            DB_conn DB = new DB_conn(userInterfaceControls.BookDir, @"ExtraValue.mdb");
            DB.Open();
            System.Data.OleDb.OleDbDataReader reader = DB.ExecuteReader(@"select * from StudyRecord");
            while (reader.Read())
            {
                int iPage = (int)reader["Page"];
                DateTime readDay = Convert.ToDateTime(reader["StudyDate"].ToString());
                string stime = reader["STime"].ToString();
                string etime = reader["ETime"].ToString();

                // Records are grouped by page; a page seen for the first time gets a new list.
                if (m_studyRecords.ContainsKey(iPage))
                    m_studyRecords[iPage].Add(new DataStudyRecordByPage(readDay, stime, etime));
                else
                {
                    List<DataStudyRecordByPage> lTemp = new List<DataStudyRecordByPage>();
                    lTemp.Add(new DataStudyRecordByPage(readDay, stime, etime));
                    m_studyRecords.Add(iPage, lTemp);
                }
            }
            reader.Close();
            DB.Close();

            // First build: fills the list and m_scheduleNodeInfoList. m_achive is still empty at
            // this point, so no row gets an achievement column yet.
            createBookmarkList();

            foreach (ListViewItem lvi in listViewStudySchedule.Items)
                lvi.UseItemStyleForSubItems = false;

            // Computes per-leaf achievement from the leaves the first build collected. The second
            // build below then finds each leaf's key and adds the achievement column.
            setAchivement();

            createBookmarkList();   //학습스케줄 리프레쉬하려고;
        }

        /// <summary>
        /// Rebuilds the list from the current document's bookmarks: it clears rows and counters,
        /// counts every bookmark to size bookmarkMappingArray, then walks the top level. With no
        /// root or no children the list stays empty.
        /// </summary>
        public void createBookmarkList()
        {
            destroyBookmarkList();
            rootBookmark = userInterfaceControls.document.currentDocument.BookmarkRoot;

            if (rootBookmark != null)
            {
                if (rootBookmark.HasChildren())
                {
                    getBookmarkArraySize(rootBookmark.FirstChild);
                    bookmarkMappingArray = new TreeToBookmarkMapping[numberOfBookmarks];

                    recurseThroughBookmarks(rootBookmark.FirstChild, null, 0);
                }
            }
        }

        /// <summary>
        /// Clears the rows and resets both counters. The reset matters because getBookmarkArraySize
        /// adds to numberOfBookmarks instead of setting it.
        /// </summary>
        public void destroyBookmarkList()
        {
            if (listViewStudySchedule != null)
            {
                listViewStudySchedule.Items.Clear();
                bookmarkMappingIndex = 0;
                numberOfBookmarks = 0;
            }
        }

        /// <summary>
        /// Walks one sibling chain and recurses into children. Depth is 1 at the top level, and
        /// each deeper level indents the title by six more spaces, so depth 3 gets twelve. A
        /// bookmark with children, or any top-level bookmark, becomes a heading row; any other
        /// becomes a leaf row filled from its matching schedule entry, if there is one. fullPath
        /// collects titles joined by backslashes and is put back after each child chain.
        /// </summary>
        private void recurseThroughBookmarks(Datalogics.PDFL.Bookmark currentBookmark, string fullPath, int depth)
        {
            ListViewItem lvItem = null;
            string title = null;
            string parentNodePath = null;
            depth++;

            while (currentBookmark != null)
            {
                title = currentBookmark.Title;
                for (int i = 1; i < depth; ++i)
                    title = title.Insert(0, ("      "));
                lvItem = new ListViewItem(title);

                if (currentBookmark.HasChildren() || depth == 1)
                {
                    if (fullPath == null)
                        fullPath = currentBookmark.Title;
                    else
                    {
                        parentNodePath = fullPath;
                        fullPath += @"\" + currentBookmark.Title;
                    }

                    // Items.Add returns the added item, so the empty priority cell lands on lvItem
                    // itself.
                    listViewStudySchedule.Items.Add(lvItem).SubItems.Add("");
                    lvItem.SubItems.Add((currentBookmark.ViewDestination.PageNumber + 1).ToString());
                    lvItem.SubItems.Add("");
                    recurseThroughBookmarks(currentBookmark.FirstChild, fullPath, depth);

                    fullPath = parentNodePath;
                }
                else
                {
                    StudyScheduleElement findObj = null;
                    // A schedule entry matches on the 1-based page and the bare, unindented
                    // bookmark title. SaveSchedule trims the indent, so saved chapters compare
                    // equal here.
                    findObj = StudyScheduleList.Find(delegate(StudyScheduleElement element) { if (element.Page == currentBookmark.ViewDestination.PageNumber + 1 && element.Chapter == currentBookmark.Title) return true; else return false; });

                    DateTime dt = DateTime.Today;
                    string strReadDay = string.Empty;
                    if (findObj != null)
                    {
                        lvItem.SubItems.Add(findObj.Priority);
                        lvItem.SubItems.Add(findObj.Page.ToString());

                        // The keys are copied out and scanned for the entry's page. List.Sort then
                        // orders that page's records by their own comparison, and the last one
                        // supplies the last study day as MM/dd.
                        int[] iarrPages = new int[m_studyRecords.Keys.Count];
                        m_studyRecords.Keys.CopyTo(iarrPages, 0);
                        for (int i = 0; i < iarrPages.Length; i++)
                            if (iarrPages[i] == findObj.Page)
                            {
                                m_studyRecords[iarrPages[i]].Sort();
                                strReadDay = m_studyRecords[iarrPages[i]][m_studyRecords[iarrPages[i]].Count - 1].ReadDay.ToString("MM'/'dd");
                                break;
                            }
                        // StartingDate holds a day count followed by one trailing character, which
                        // is cut off before parsing. Example: start 03/10 and "3일" give 03/13, so
                        // review is 03/14 and weekly review is 03/20.
                        dt = m_StartDate.AddDays(Convert.ToInt32(findObj.StartingDate.Substring(0, findObj.StartingDate.Length - 1)));
                        if (strReadDay != string.Empty)
                            lvItem.SubItems.Add(dt.ToString("MM'/'dd") + "(" + strReadDay + ")");
                        else
                            lvItem.SubItems.Add(dt.ToString("MM'/'dd"));

                        lvItem.SubItems.Add(dt.AddDays(1).ToString("MM'/'dd"));
                        lvItem.SubItems.Add(dt.AddDays(7).ToString("MM'/'dd"));

                        if (strReadDay != string.Empty)
                            lvItem.SubItems.Add(strReadDay);
                        else
                            lvItem.SubItems.Add(string.Empty);
                        // The key joins the indented title and the page, the same form
                        // setAchivement uses.
                        if (m_achive.ContainsKey(title + findObj.Page.ToString()))
                            lvItem.SubItems.Add(m_achive[title + findObj.Page.ToString()]);
                        // The planned date in SubItems[0].Tag marks the row as scheduled: edits
                        // shift from it, and SaveSchedule only keeps rows that have it.
                        lvItem.SubItems[0].Tag = dt;
                    }
                    else
                    {
                        // Without a schedule entry the row shows today as its start and reviews
                        // counted from m_StartDate. It gets no Tag, so it is not saved unless a
                        // day is set for it.
                        lvItem.SubItems.Add("");
                        lvItem.SubItems.Add((currentBookmark.ViewDestination.PageNumber + 1).ToString());

                        int[] iarrPages = new int[m_studyRecords.Keys.Count];
                        m_studyRecords.Keys.CopyTo(iarrPages, 0);
                        for (int i = 0; i < iarrPages.Length; i++)
                            if (iarrPages[i] == currentBookmark.ViewDestination.PageNumber + 1)
                            {
                                m_studyRecords[iarrPages[i]].Sort();
                                strReadDay = m_studyRecords[iarrPages[i]][m_studyRecords[iarrPages[i]].Count - 1].ReadDay.ToString("MM'/'dd");
                                break;
                            }
                        if (strReadDay != string.Empty)
                            lvItem.SubItems.Add(dt.ToString("MM'/'dd") + "(" + strReadDay + ")");
                        else
                            lvItem.SubItems.Add(dt.ToString("MM'/'dd"));

                        lvItem.SubItems.Add(m_StartDate.AddDays(1).ToString("MM'/'dd"));
                        lvItem.SubItems.Add(m_StartDate.AddDays(7).ToString("MM'/'dd"));

                        if (strReadDay != string.Empty)
                            lvItem.SubItems.Add(strReadDay);
                        else
                            lvItem.SubItems.Add(string.Empty);
                        if (m_achive.ContainsKey(title + (currentBookmark.ViewDestination.PageNumber + 1).ToString()))
                            lvItem.SubItems.Add(m_achive[title + (currentBookmark.ViewDestination.PageNumber + 1).ToString()]);
                    }
                    // Only bookmarks with a nonzero Indent get an item Tag of the form
                    // "page@path". The double-click handler splits it at '@' to jump to the page.
                    if (currentBookmark.Indent != 0)
                    {
                        parentNodePath = fullPath;
                        fullPath += @"\" + currentBookmark.Title;
                        lvItem.Tag = (currentBookmark.ViewDestination.PageNumber + 1).ToString() + "@" + fullPath;
                    }

                    // Records the leaf for setAchivement using the indented title text and the
                    // page cell.
                    this.m_scheduleNodeInfoList.Add(new scheduleNodeInfo(lvItem.SubItems[0].Text, Convert.ToInt32(lvItem.SubItems[2].Text)));

                    listViewStudySchedule.Items.Add(lvItem);
                }
                // Restores the path to the parent's before moving to the next sibling.
                fullPath = parentNodePath;
                currentBookmark = currentBookmark.Next;
            }
        }

        /// <summary>
        /// Counts this chain and all its descendants into numberOfBookmarks, headings and leaves
        /// alike.
        /// </summary>
        private void getBookmarkArraySize(Datalogics.PDFL.Bookmark currentBookmark)
        {
            while (currentBookmark != null)
            {
                numberOfBookmarks++;
                if (currentBookmark.HasChildren())
                    getBookmarkArraySize(currentBookmark.FirstChild);
                currentBookmark = currentBookmark.Next;
            }
        }

        private void listViewStudySchedule_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listViewStudySchedule.SelectedItems.Count != 0)
            {
                if (listViewStudySchedule.SelectedItems[0].Tag != null)
                {
                    string tag = listViewStudySchedule.SelectedItems[0].Tag.ToString();

                    string[] strs = tag.Split(new char[] { '@' });
                    int nPage = Convert.ToInt32(strs[0]);

                    while (true)
                    {
                        if (strs[1][0] == ' ')
                            strs[1] = strs[1].Substring(1);
                        else
                            break;
                    }
                }
                else
                    MessageBox.Show("소단원을 선택하셔야 스케쥴 내용을 세팅할 수 있습니다");
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The right title-bar image saves the edited plan to the controller and closes, like the
        /// close button.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            SaveSchedule();
            this.Close();
        }

        /// <summary>
        /// Stores the press point in panel1 coordinates, negated, so that moving can subtract it
        /// from the cursor.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseOffset = new Point(-e.X, -e.Y);
        }

        /// <summary>
        /// While the left button is held, the form's top-left is placed at the screen cursor minus
        /// the press point, so the form follows the drag.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset);
                Location = mousePos;
            }
        }

        private void pictureBox5_MouseDown(object sender, MouseEventArgs e)
        {
            gripDownPos = e.Location;
        }

        /// <summary>
        /// The grip is docked at the bottom-right edge and moves with it, so the cursor's offset
        /// from the press point is the growth still needed. Example: a press at (5,10) and a move
        /// to (15,12) add 10 to the width and 2 to the height; MinimumSize keeps the form at least
        /// 171 by 108.
        /// </summary>
        private void pictureBox5_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                this.Size = System.Drawing.Size.Add(this.Size, new Size(e.X - gripDownPos.X, e.Y - gripDownPos.Y));
        }

        private void pictureBox5_MouseUp(object sender, MouseEventArgs e)
        {
            // Repaints once the resize drag ends.
            Invalidate();
        }

        /// <summary>
        /// Returns the current column order, or null if the control does not exist.
        /// </summary>
        public int[] GetColumnOrder()
        {
            // One int per column. The buffer is freed on both the failing and the succeeding path.
            IntPtr lPar = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)) * listViewStudySchedule.Columns.Count);
            if (SendMessage(listViewStudySchedule.Handle, LVM_GETCOLUMNORDERARRAY, new IntPtr(listViewStudySchedule.Columns.Count), lPar).ToInt32() == 0)  // Something went wrong
            {
                Marshal.FreeHGlobal(lPar);
                return null;
            }

            // Entry i is the logical index of the column shown at position i. This differs from
            // Columns order once the user drags headers, since AllowColumnReorder is on.
            int[] order = new int[listViewStudySchedule.Columns.Count];
            Marshal.Copy(lPar, order, 0, listViewStudySchedule.Columns.Count);
            Marshal.FreeHGlobal(lPar);

            return order;
        }

        /// <summary>
        /// Returns the index of the subitem at the specified point, or -1 if no
        /// subitem exists at that point.
        /// </summary>
        public int GetSubItemAt(int x, int y, out ListViewItem item)
        {
            // Sums widths in display order from the row's left edge and returns the logical index
            // of the first column whose right edge lies past x. Example: with the 55-wide page
            // column dragged to the front, x at 30 past the left edge gives 2.
            item = listViewStudySchedule.GetItemAt(x, y);
            if (item != null)
            {
                int[] order = GetColumnOrder();
                int subItemX = item.GetBounds(ItemBoundsPortion.Entire).Left;
                for (int i = 0; i < order.Length; i++)
                {
                    ColumnHeader col = listViewStudySchedule.Columns[order[i]];
                    if (x < subItemX + col.Width)
                        return col.Index;
                    subItemX += col.Width;
                }
            }
            return -1;
        }

        /// <summary>
        /// Acts on the column under the last mouse press: column 0 jumps to the row's page, and
        /// column 3 (planned start) edits the plan. Rows already studied, with a non-empty
        /// last-study cell, only get a message. Otherwise the dialog either sets this one row to
        /// the chosen day or shifts every scheduled row from this one down.
        /// </summary>
        private void listViewStudySchedule_DoubleClick(object sender, EventArgs e)
        {
            if (listViewStudySchedule.SelectedItems.Count != 0)
            {
                ListViewItem selItem;
                int clickColIndex = GetSubItemAt(listviewDownPos.X, listviewDownPos.Y, out selItem);
                if (clickColIndex == 0)
                {
                    if (listViewStudySchedule.SelectedItems[0].Tag != null)
                    {
                        string tag = listViewStudySchedule.SelectedItems[0].Tag.ToString();

                        string[] strs = tag.Split(new char[] { '@' });
                        int nPage = Convert.ToInt32(strs[0]);

                        // The Tag holds a 1-based page, and ChangePage is given it less one.
                        FHeracles.ChangePage(nPage - 1, false);
                    }
                }
                else if (clickColIndex == 3)
                {
                    if (listViewStudySchedule.SelectedItems[0].SubItems.Count > 5
                        && listViewStudySchedule.SelectedItems[0].SubItems[6] != null
                        && listViewStudySchedule.SelectedItems[0].SubItems[6].Text != "")
                    {
                        Form_Msg fMsg = new Form_Msg();
                        fMsg.TopMost = true;
                        fMsg.Location = new Point((listviewDownPos.X) - 170,
                            (listviewDownPos.Y) - 5);
                        fMsg.ShowDialog();
                    }
                    else
                    {
                        Form_scheduleModi fModi = new Form_scheduleModi();
                        fModi.Location = new Point(listviewDownPos.X + 30,
                            listviewDownPos.Y + 30);
                        if (fModi.ShowDialog() == DialogResult.OK)
                        {
                            // The planned-start cell turns red whenever the dialog returns OK,
                            // also on heading rows, whose other cells stay as they are.
                            listViewStudySchedule.SelectedItems[0].SubItems[clickColIndex].ForeColor = Color.Red;
                            if (fModi.ckbOnlyToday.Checked)
                            {
                                if (listViewStudySchedule.SelectedItems[0].SubItems.Count > 5)
                                {
                                    // An unplanned unit takes the chosen day as its plan, so that
                                    // SaveSchedule keeps it.
                                    if (listViewStudySchedule.SelectedItems[0].SubItems[0].Tag == null)
                                        listViewStudySchedule.SelectedItems[0].SubItems[0].Tag = fModi.cal.SelectionStart;
                                    // clickColIndex is 3 here and steps through columns 3, 4 and
                                    // 5: start (with the last study day if any), review a day
                                    // later, and weekly review a week later.
                                    if (listViewStudySchedule.SelectedItems[0].SubItems[6] != null
                                        && listViewStudySchedule.SelectedItems[0].SubItems[6].Text != "")
                                        listViewStudySchedule.SelectedItems[0].SubItems[clickColIndex++].Text =
                                            fModi.cal.SelectionStart.ToString("MM'/'dd") + "(" + listViewStudySchedule.SelectedItems[0].SubItems[6].Text + ")";
                                    else
                                        listViewStudySchedule.SelectedItems[0].SubItems[clickColIndex++].Text =
                                            fModi.cal.SelectionStart.ToString("MM'/'dd");
                                    listViewStudySchedule.SelectedItems[0].SubItems[clickColIndex++].Text =
                                        fModi.cal.SelectionStart.AddDays(1.0).ToString("MM'/'dd");
                                    listViewStudySchedule.SelectedItems[0].SubItems[clickColIndex].Text =
                                        fModi.cal.SelectionStart.AddDays(7.0).ToString("MM'/'dd");
                                }
                            }
                            else if (listViewStudySchedule.SelectedItems[0].SubItems[0].Tag != null)
                            {
                                int nowSelectedIndex = listViewStudySchedule.SelectedItems[0].Index;
                                // The shift is measured from the selected row's originally planned
                                // date in its Tag. Edits never change a planned Tag, so repeated
                                // shifts are relative to the loaded plan, not to the last edit. A
                                // row without a Tag (a heading or an unplanned unit) shifts
                                // nothing. Example: planned 03/13 and chosen 03/16 gives three
                                // days, so a later row planned for 03/20 becomes 03/23, with a
                                // review on 03/24 and a weekly review on 03/30.
                                TimeSpan ts = fModi.cal.SelectionStart.Subtract((DateTime)listViewStudySchedule.Items[nowSelectedIndex].SubItems[0].Tag);
                                // Rows above the selected one keep their dates; headings and
                                // unplanned rows below it are skipped.
                                for (int i = nowSelectedIndex; i < listViewStudySchedule.Items.Count; i++)
                                {
                                    if (listViewStudySchedule.Items[i].SubItems[0].Tag != null && listViewStudySchedule.Items[i].SubItems.Count > 5)
                                    {
                                        DateTime dt = (DateTime)listViewStudySchedule.Items[i].SubItems[0].Tag;
                                        if (listViewStudySchedule.Items[i].SubItems.Count > 6
                                            && listViewStudySchedule.Items[i].SubItems[6] != null
                                            && listViewStudySchedule.Items[i].SubItems[6].Text != "")
                                            listViewStudySchedule.Items[i].SubItems[3].Text =
                                                dt.Add(ts).ToString("MM'/'dd") + "(" + listViewStudySchedule.Items[i].SubItems[6].Text + ")";
                                        else
                                            listViewStudySchedule.Items[i].SubItems[3].Text =
                                            dt.Add(ts).ToString("MM'/'dd");
                                        listViewStudySchedule.Items[i].SubItems[4].Text =
                                            dt.AddDays(1.0).Add(ts).ToString("MM'/'dd");
                                        listViewStudySchedule.Items[i].SubItems[5].Text =
                                            dt.AddDays(7.0).Add(ts).ToString("MM'/'dd");
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same edit as a double-click on the planned-start column, always for column 3 of the
        /// selected row. The message dialog is placed at the button's location and the edit dialog
        /// near the last list press.
        /// </summary>
        private void btnModi_Click(object sender, EventArgs e)
        {
            if (listViewStudySchedule.SelectedItems.Count != 0)
            {
                if (listViewStudySchedule.SelectedItems[0].SubItems.Count > 5
                    && listViewStudySchedule.SelectedItems[0].SubItems[6] != null
                    && listViewStudySchedule.SelectedItems[0].SubItems[6].Text != "")
                {
                    Form_Msg fMsg = new Form_Msg();
                    fMsg.TopMost = true;
                    fMsg.Location = new Point(btnModi.Location.X,
                        btnModi.Location.Y);
                    fMsg.ShowDialog();
                }
                else
                {
                    // Fixed at the planned-start column, then stepped to the review and
                    // weekly-review columns.
                    int index = 3;
                    bool bSaveStudySchedule = false;
                    Form_scheduleModi fModi = new Form_scheduleModi();
                    fModi.Location = new Point(listviewDownPos.X + 30,
                        listviewDownPos.Y + 30);
                    if (fModi.ShowDialog() == DialogResult.OK)
                    {
                        listViewStudySchedule.SelectedItems[0].SubItems[index].ForeColor = Color.Red;

                        if (fModi.ckbOnlyToday.Checked)
                        {
                            if (listViewStudySchedule.SelectedItems[0].SubItems.Count > 5)
                            {
                                if (listViewStudySchedule.SelectedItems[0].SubItems[0].Tag == null)
                                    listViewStudySchedule.SelectedItems[0].SubItems[0].Tag = fModi.cal.SelectionStart;
                                if (listViewStudySchedule.SelectedItems[0].SubItems[6] != null
                                    && listViewStudySchedule.SelectedItems[0].SubItems[6].Text != string.Empty)
                                    listViewStudySchedule.SelectedItems[0].SubItems[index++].Text =
                                        fModi.cal.SelectionStart.ToString("MM'/'dd") + "(" + listViewStudySchedule.SelectedItems[0].SubItems[6].Text + ")";
                                else
                                    listViewStudySchedule.SelectedItems[0].SubItems[index++].Text =
                                        fModi.cal.SelectionStart.ToString("MM'/'dd");
                                listViewStudySchedule.SelectedItems[0].SubItems[index++].Text =
                                    fModi.cal.SelectionStart.AddDays(1.0).ToString("MM'/'dd");
                                listViewStudySchedule.SelectedItems[0].SubItems[index].Text =
                                    fModi.cal.SelectionStart.AddDays(7.0).ToString("MM'/'dd");
                            }
                        }
                        else if (listViewStudySchedule.SelectedItems[0].SubItems[0].Tag != null)
                        {
                            int nowSelectedIndex = listViewStudySchedule.SelectedItems[0].Index;
                            TimeSpan ts = fModi.cal.SelectionStart.Subtract((DateTime)listViewStudySchedule.Items[nowSelectedIndex].SubItems[0].Tag);
                            for (int i = nowSelectedIndex; i < listViewStudySchedule.Items.Count; i++)
                            {
                                if (listViewStudySchedule.Items[i].SubItems[0].Tag != null && listViewStudySchedule.Items[i].SubItems.Count > 5)
                                {
                                    DateTime dt = (DateTime)listViewStudySchedule.Items[i].SubItems[0].Tag;
                                    if (listViewStudySchedule.Items[i].SubItems.Count > 6
                                        && listViewStudySchedule.Items[i].SubItems[6] != null
                                        && listViewStudySchedule.Items[i].SubItems[6].Text != string.Empty)
                                        listViewStudySchedule.Items[i].SubItems[3].Text =
                                            dt.Add(ts).ToString("MM'/'dd") + "(" + listViewStudySchedule.Items[i].SubItems[6].Text + ")";
                                    else
                                        listViewStudySchedule.Items[i].SubItems[3].Text =
                                        dt.Add(ts).ToString("MM'/'dd");
                                    listViewStudySchedule.Items[i].SubItems[4].Text =
                                        dt.AddDays(1.0).Add(ts).ToString("MM'/'dd");
                                    listViewStudySchedule.Items[i].SubItems[5].Text =
                                        dt.AddDays(7.0).Add(ts).ToString("MM'/'dd");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the list into the controller before closing.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            SaveSchedule();
            this.Close();
        }

        /// <summary>
        /// Replaces the controller's schedule with a new list built from the rows; nothing is
        /// written to the database here.
        /// </summary>
        public void SaveSchedule()
        {
            List<StudyScheduleElement> listAppend = new List<StudyScheduleElement>();

            foreach (ListViewItem item in listViewStudySchedule.Items)
            {
                // Only leaf rows that carry a planned date in SubItems[0].Tag are saved. Header
                // rows and leaves with no matching schedule entry and no day set are left out of
                // the new list.
                if (item.SubItems.Count > 5
                    && item.SubItems[0].Tag != null)
                {
                    StudyScheduleElement addToListStudySchedule = new StudyScheduleElement();
                    // Trimming drops the indent spaces, so the chapter matches the bare bookmark
                    // title at the next load.
                    addToListStudySchedule.Chapter = item.SubItems[0].Text.Trim();
                    addToListStudySchedule.Priority = item.SubItems[1].Text;
                    addToListStudySchedule.Page = Convert.ToInt32(item.SubItems[2].Text);
                    // The first five characters are the MM/dd date; a last-study day in
                    // parentheses after it is dropped.
                    string monthDay = item.SubItems[3].Text.Substring(0, 5);
                    int month = int.Parse(monthDay.Split('/')[0].Trim());
                    DateTime sDate;
                    // The list shows no year, so a month earlier than the start date's is taken
                    // as the year after the start. With a start in November, "02/10" becomes
                    // February of the next year, while "11/20" stays in the start's year.
                    // Convert.ToDateTime parses with the current culture.
                    if (month < this.m_StartDate.Month)
                        sDate = Convert.ToDateTime(item.SubItems[3].Text.Substring(0, 5) + "/" + (this.m_StartDate.Year + 1).ToString());
                    else
                        sDate = Convert.ToDateTime(item.SubItems[3].Text.Substring(0, 5) + "/" + (this.m_StartDate.Year).ToString());
                    // The saved value is whole days from the day of m_StartDate (which keeps the
                    // time of day it was picked at) and is read back at load. A date before the
                    // start gives a negative count.
                    TimeSpan ts = sDate.Subtract(this.m_StartDate.Date);
                    // Example: start 03/10 and a cell "03/13(03/12)" give 3, saved as "3일", which
                    // the next load turns back into 03/13.
                    addToListStudySchedule.StartingDate = (ts.Days).ToString() + "일";

                    listAppend.Add(addToListStudySchedule);
                }
            }
            // The new list holds only what the list shows as scheduled; schedule entries that
            // matched no leaf are not carried over.
            userInterfaceControls.listStudySchedule = listAppend;
        }

        /// <summary>
        /// Remembered for the DoubleClick event, which carries no position.
        /// </summary>
        private void listViewStudySchedule_MouseDown(object sender, MouseEventArgs e)
        {
            listviewDownPos = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Counts history answers whose 1-based page (page + 1) lies in [first, last) and returns
        /// the integer percent correct, rounded down. Example: two right and one wrong give 200 / 3
        /// = 66. No answers and a result of 0 both give an empty string, so an all-wrong range
        /// shows nothing.
        /// </summary>
        private string getAchivement(int first, int last)
        {
            int good = 0, bad = 0;
            string result;

            foreach (StudyHistory sh in shList)
                if (sh.page + 1 >= first && sh.page + 1 < last)
                {
                    if (sh.isRight) good++; else bad++;
                }

            if (good + bad != 0)
                result = Convert.ToInt32(100 * good / (good + bad)).ToString();
            else
                result = string.Empty;

            if (result == "0")
                return string.Empty;
            else
                return result;
        }

        /// <summary>
        /// Same percent over the whole history with no page filter; unlike getAchivement, 0 is
        /// returned as "0".
        /// </summary>
        private string getTotalAchivement()
        {
            int good = 0, bad = 0;
            foreach (StudyHistory sh in shList)
            {
                if (sh.isRight) good++; else bad++;
            }

            if (good + bad != 0)
                return Convert.ToInt32(100 * good / (good + bad)).ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Each leaf's range runs from its page up to, but not including, the next leaf's page, and
        /// the last leaf runs to the last page. For example, leaves at pages 10 and 14 give
        /// pages 10 to 13 for the first. Dictionary.Add throws if two leaves share the same
        /// indented title and page.
        /// </summary>
        private void setAchivement()
        {
            m_achive.Clear();

            for (int i = 0; i < m_scheduleNodeInfoList.Count; i++)
            {
                string title = m_scheduleNodeInfoList[i].title;
                int start = m_scheduleNodeInfoList[i].page;
                int end;

                // The exclusive end NumberOfPages + 1 carries the last leaf's range through the
                // last page.
                if (i == m_scheduleNodeInfoList.Count - 1)
                    end = userInterfaceControls.NumberOfPages + 1;
                else
                    end = m_scheduleNodeInfoList[i + 1].page;

                m_achive.Add(title + start, getAchivement(start, end));
            }
        }
    }
}
