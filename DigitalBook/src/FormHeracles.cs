/*
 * Main window of the textbook viewer. The constructor builds a DLEViewer for the user's copy of a
 * textbook and points it at a per-user, per-book folder, then builds the controls, the
 * menu-visibility map and the pen tool. Most top-menu click handlers open a helper form and use
 * validateForm so that only one form of each type stays open. The Save and Load methods keep
 * per-book extra data (last page, background image, memorize boxes, study pages, history, start
 * date and schedule) in ExtraValue.mdb inside that folder. Web links are sent to and fetched from
 * the happyWEB service, and service errors only show a message box.
 */
namespace DigitalBook
{
    using Datalogics.PDFL;
    using Point = System.Drawing.Point;
    using Color = System.Drawing.Color;
    using ICSharpCode.SharpZipLib.Zip;
    using Microsoft.Win32;
    using SHDocVw;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class FormHeracles : Form
    {
        private bool box_info_opend = true;
        private int historyBackSteps = 0;
        public int BackImageValue = 0;
        public int CheckPrePage = 0;
        private FormContentTable formContentTable;
        private Rectangle EmptyRectangle = new Rectangle(-1, -1, 0, 0);
        public bool everSolved = false;
        public DRAWTYPE currentDType = DRAWTYPE.NORMAL;
        public FrmBookmarkSelect bsForm;
        public bool IsControlClicked = false;
        public bool IsSavedClose = true;
        public static FormHeracles Instance;
        public int LastStudyPage;
        /// <summary>
        /// Created empty in the constructor. It maps a page number to a list of rectangles.
        /// </summary>
        public Dictionary<int, List<Rectangle>> MemorizeDic;
        /// <summary>
        /// Maps a menu label to whether its toolbar button is visible. MenuInitialize fills it and
        /// MenuShow reads it.
        /// </summary>
        public Dictionary<string, bool> MenuView;
        private FormSummary fsForm;
        public int PreNoteHeight;
        public int PreNoteWidth;
        public int PreNoteX;
        public int PreNoteY;
        private int preZoom = 0;
        private ApplicationFunctionMode m_tempFMode;
        public FormMemorize mmForm;
        private bool marqueeflag = false;
        private PenSetting m_penSetting;
        private FormInteraction fiForm;
        private FormMenuSetting mForm;
        public Boolean Control001State = true;
        public ImageList Thumnails;
        public ToolTip controlIconToolTip;
        /// <summary>
        /// Web links held as name, URL and description. LoadFavoriteData fills it from the service,
        /// UrlDatasUpdate replaces its contents, and SaveFavoriteData uploads it.
        /// </summary>
        public List<UrlData> UrlDatas;
        /// <summary>
        /// Guards top_07_Click so that only one FormUSB is opened. Once it is true, clicks return
        /// at once until it is set back to false.
        /// </summary>
        public bool USBFormOpend = false;
        public FrmSearch sForm;
        public Color selectedColor;
        public int selectedOpacity;
        public int selectedThickness;
        public int PZoomIndex = 2;
        private FormStudyRecord srForm;
        /// <summary>
        /// SOAP client that this form uses to delete, upload and fetch the user's web links.
        /// </summary>
        private ServiceReference_happy.TextBookServiceSoapClient happyWEB = new ServiceReference_happy.TextBookServiceSoapClient();
        private ServiceReference_seoul.TextBookServiceSoapClient seoulWEB = new ServiceReference_seoul.TextBookServiceSoapClient();
        private ServiceReference_kt.TextBookServiceSoapClient ktWEB = new ServiceReference_kt.TextBookServiceSoapClient();
        private FormStudyTrace stForm;
        private FrmStudySchedule ssForm;
        internal FormPenTool m_frmPenTool = null;
        private string m_domainAddress;
        private string m_textbookFilename;
        private string m_userID;
        private string m_interactionStudent;
        public string classification;
        public string XmlFile;
        public string XmlEFile;
        public string XmlFile_t;
        public string XmlEFile_t;
        public string RealPdfFile;
        public string PdfFileE;
        public string OrignalFileCode;
        public string FileNameForThumnail;

        private IContainer components = null;
        private Panel top_menu_bg;
        private Panel control_bar;
        private Panel top_01;
        private Panel top_02;
        private Panel top_03;
        private Panel top_04;
        private Panel top_05;
        private Panel top_07;
        private Panel top_08;
        private Panel control_btn_move;
        private Panel control_btn_next;
        private Panel control_btn_preanel1;
        private Panel control_btn_last;
        private Panel control_btn_first;
        private Panel control_t02;
        private Panel control_t01anel1;
        private Panel control_icon03;
        private Panel control_icon02;
        private Panel control_icon01;
        private Panel control_icon00;
        private Panel main_icon_error;
        private Panel main_icon_setup;
        private Panel main_icon_right04;
        private Panel main_icon_right02;
        private Panel main_icon_right03;
        private Panel main_icon_right01;
        private ToolStrip tool1;
        private ToolStripContainer toolStripContainer1;
        public ToolStrip tool2;
        private Panel box_info_mid;
        private Panel box_info;
        private Panel box_info_top;
        private WebBrowser box_info_web;
        private Panel dock_left;
        private Panel box_info_down;
        private Panel control_search_t01;
        private Panel control_search_bar;
        private Panel control_search_btn01;
        private Label lblDash;
        public Label lblTotalPageNo;
        public TrackBar trackBarPage;
        public ComboBox comboBoxZoomRatio;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private TextBox textBoxSearch;
        public TextBox TbxCurrentPageNo;
        public TrackBar trackBarZoomRatio;
        private PictureBox top_board;
        public Panel Panorama;
        public ListView PanoramaView;
        private Panel panel3;
        private ToolStripButton tool1_icon17;
        private PictureBox GotoNextPage;
        private PictureBox GotoPrePage;
        private Panel panel1;
        private PictureBox pictureBox1;
        private ToolStripButton toolStripButton1;
        private ToolStripDropDownButton tool1_icon18;
        private ToolStripMenuItem tsm_receive;
        private ToolStripMenuItem tsm_send;
        private ToolStripMenuItem tsm_student;
        private ToolStripMenuItem tsm_videos;

        /// <summary>
        /// The order of steps matters. myViewer and its userInterfaceControls must exist before
        /// InitializeComponent's controls take it, and before PostInitializeComponent,
        /// MenuInitialize and CreateForm read from it.
        /// </summary>
        public FormHeracles(string domainAddress, string textbookCode, string userID, string classification)
        {
            this.classification = classification;

            this.DomainAddress = domainAddress;
            this.TextbookFilename = textbookCode;
            this.UserID = userID;
            this.OrignalFileCode = textbookCode;
            this.myViewer = new DLEViewer(this);
            this.myViewer.Location = new Point(0, 0);
            this.myViewer.Dock = DockStyle.Fill;
            this.myViewer.userInterfaceControls.domain = domainAddress;
            // The part after the first dot is kept, so "a.b.c" gives "b.c". With no dot, IndexOf
            // returns -1, the start becomes 0 and the whole address is kept.
            int resultIndex = domainAddress.IndexOf('.');
            this.myViewer.userInterfaceControls.domainWithoutWWW = domainAddress.Substring(resultIndex + 1, domainAddress.Length - resultIndex - 1);
            this.myViewer.userInterfaceControls.UserID = userID;

            // The book folder is the Personal (My Documents) folder, then a fixed subfolder, then
            // the user ID, then the textbook code. Every ExtraValue.mdb read and write below uses
            // this folder.
            this.myViewer.userInterfaceControls.BookDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\HappyEBook\\" + this.UserID + "\\" + textbookCode;

            // Files left from earlier sessions in UserDrawing\Formula are deleted on every start.
            // The folder itself is kept.
            if (Directory.Exists(myViewer.userInterfaceControls.BookDir + @"\UserDrawing\Formula"))
            {
                foreach (string file in Directory.GetFiles(myViewer.userInterfaceControls.BookDir + @"\UserDrawing\Formula"))
                    File.Delete(file);
            }

            // The viewer can only be added after InitializeComponent has created
            // toolStripContainer1. PostInitializeComponent needs box_info_web from it and the
            // domain set above.
            InitializeComponent();
            this.toolStripContainer1.ContentPanel.Controls.Add(this.myViewer);
            PostInitializeComponent();
            // UrlDatas and MenuView must be created before MenuInitialize runs, because it calls
            // Add on MenuView.
            this.UrlDatas = new List<UrlData>();
            this.MenuView = new Dictionary<string, bool>();
            this.MenuInitialize();

            this.BackImageValue = 0;

            this.DoubleBuffered = true;
            this.BigTrue = false;
            this.box_info_opend = true;
            this.IsSavedClose = true;
            this.MemorizeDic = new Dictionary<int, List<Rectangle>>();
            this.Thumnails = new ImageList();
            // Images added to an ImageList are scaled to its ImageSize, so every thumbnail is
            // shown at 67 by 95 pixels.
            this.Thumnails.ImageSize = new Size(67, 95);
            // Runs last because the PenSetting it creates takes myViewer.userInterfaceControls.
            this.CreateForm();
        }

        /// <summary>
        /// Every label starts as visible. Dictionary.Add throws ArgumentException on a key that is
        /// already present, so a second call on the same MenuView throws on the first label.
        /// </summary>
        public void MenuInitialize()
        {
            this.MenuView.Add("파일등록하기", true);
            this.MenuView.Add("손도구", true);
            this.MenuView.Add("수정 및 선택도구", true);
            this.MenuView.Add("필기도구", true);
            this.MenuView.Add("메모하기", true);
            this.MenuView.Add("암기장", true);
            this.MenuView.Add("단어/문장 선택하기", true);
            this.MenuView.Add("책갈피", true);
            this.MenuView.Add("링크", true);
            this.MenuView.Add("파일 등록하기", true);
            this.MenuView.Add("오디오", true);
            this.MenuView.Add("휴지통", true);
            this.MenuView.Add("선/도형그리기", true);
            this.MenuView.Add("문제풀기", true);
            this.MenuView.Add("정답확인", true);
            this.MenuView.Add("문제 다시 풀기", true);
            this.MenuView.Add("유사문제 풀어보기", true);
            this.MenuView.Add("심화문제 풀어보기", true);
            this.MenuView.Add("개념 동영상보기", true);
            this.MenuView.Add("모의고사", true);
            this.MenuView.Add("요약장", true);
        }

        /// <summary>
        /// Copies each label's flag to its toolbar button. The indexer throws KeyNotFoundException
        /// for a missing label, so MenuInitialize must have run first. All labels read here are
        /// added there.
        /// </summary>
        public void MenuShow()
        {
            this.tool1_icon01.Visible = this.MenuView["손도구"];
            this.tool1_icon02.Visible = this.MenuView["수정 및 선택도구"];
            this.tool1_icon03.Visible = this.MenuView["필기도구"];
            this.tool1_icon04.Visible = this.MenuView["메모하기"];
            this.tool1_icon05.Visible = this.MenuView["암기장"];
            this.tool1_icon06.Visible = this.MenuView["단어/문장 선택하기"];
            this.tool1_icon07.Visible = this.MenuView["책갈피"];
            this.tool1_icon08.Visible = this.MenuView["링크"];
            this.tool1_icon09.Visible = this.MenuView["파일 등록하기"];
            this.tool1_icon10.Visible = this.MenuView["오디오"];
            this.tool1_icon11.Visible = this.MenuView["휴지통"];
            this.tool1_icon13.Visible = this.MenuView["요약장"];

            this.tool2_icon01.Visible = this.MenuView["문제풀기"];
            this.tool2_icon02.Visible = this.MenuView["정답확인"];
            this.tool2_icon03.Visible = this.MenuView["문제 다시 풀기"];
            this.tool2_icon04.Visible = this.MenuView["유사문제 풀어보기"];
            this.tool2_icon05.Visible = this.MenuView["심화문제 풀어보기"];
            this.tool2_icon06.Visible = this.MenuView["개념 동영상보기"];
            this.tool2_icon07.Visible = this.MenuView["모의고사"];
        }


        internal PenSetting PenSetting
        {
            get
            {
                return this.m_penSetting;
            }
            set
            {
                this.m_penSetting = value;
            }
        }

        public string DomainAddress
        {
            get
            {
                return this.m_domainAddress;
            }
            set
            {
                this.m_domainAddress = value;
            }
        }

        public string TextbookFilename
        {
            get
            {
                return this.m_textbookFilename;
            }
            set
            {
                this.m_textbookFilename = value;
            }
        }

        public string UserID
        {
            get
            {
                return this.m_userID;
            }
            set
            {
                this.m_userID = value;
            }
        }

        public string InteractionStudent
        {
            get
            {
                return this.m_interactionStudent;
            }
            set
            {
                this.m_interactionStudent = value;
            }
        }

        /// <summary>
        /// GetSystemTime fills the SYSTEMTIME structure passed by ref with the current UTC time.
        /// SetForegroundWindow takes the window handle as an Int32, which is the form in which
        /// InternetExplorer.HWND is passed.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetSystemTime")]
        private static extern void GetSystemTime(ref SYSTEMTIME lpSystemTime);
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern Int32 SetForegroundWindow(Int32 hWnd);

        /// <summary>
        /// The pen tool is owned by this form, so WinForms keeps it above this form and closes it
        /// with it. Its location is set to 600, 200. PenSetting is bound to the same
        /// userInterfaceControls as the viewer.
        /// </summary>
        private void CreateForm()
        {
            this.m_frmPenTool = new FormPenTool(this);
            this.m_frmPenTool.Owner = this;
            this.m_frmPenTool.Location = new Point(600, 200);
            this.m_penSetting = new PenSetting(this.myViewer.userInterfaceControls);
        }

        /// <summary>
        /// Points the docked info panel at the user's info page on the domain given to the
        /// constructor, with UserID as the ID query value.
        /// </summary>
        private void PostInitializeComponent()
        {
            this.box_info_web.Url = new Uri("http://" + this.myViewer.userInterfaceControls.domain + "/pro/ebook/ebook_myinfo.htm?ID=" + this.UserID);
        }

        /// <summary>
        /// GetSystemTime gives UTC. The hour is moved back by 3, wrapping past midnight, and no
        /// field is zero-padded, so 14:05:09 UTC gives "11:5:9" and 01:00:00 UTC gives "22:0:0".
        /// </summary>
        public string GetTime()
        {
            SYSTEMTIME lpSystemTime = new SYSTEMTIME();
            GetSystemTime(ref lpSystemTime);

            return String.Format("{0}:{1}:{2}", ((lpSystemTime.wHour + 21) % 24).ToString(), lpSystemTime.wMinute.ToString(), lpSystemTime.wSecond.ToString());
        }

        /// <summary>
        /// Each top_0n panel swaps its background to the "_over" resource on MouseEnter and back to
        /// the plain resource on MouseLeave.
        /// </summary>
        private void top_01_MouseEnter(object sender, EventArgs e)
        {
            this.top_01.BackgroundImage = DigitalBook.Properties.Resources.top_01_over;
        }

        private void top_01_MouseLeave(object sender, EventArgs e)
        {
            this.top_01.BackgroundImage = DigitalBook.Properties.Resources.top_01;
        }

        private void top_02_MouseEnter(object sender, EventArgs e)
        {
            this.top_02.BackgroundImage = DigitalBook.Properties.Resources.top_02_over;
        }

        private void top_02_MouseLeave(object sender, EventArgs e)
        {
            this.top_02.BackgroundImage = DigitalBook.Properties.Resources.top_02;
        }

        private void top_03_MouseEnter(object sender, EventArgs e)
        {
            this.top_03.BackgroundImage = DigitalBook.Properties.Resources.top_03_over;
        }

        private void top_03_MouseLeave(object sender, EventArgs e)
        {
            this.top_03.BackgroundImage = DigitalBook.Properties.Resources.top_03;
        }

        private void top_04_MouseEnter(object sender, EventArgs e)
        {
            this.top_04.BackgroundImage = DigitalBook.Properties.Resources.top_04_over;
        }

        private void top_04_MouseLeave(object sender, EventArgs e)
        {
            this.top_04.BackgroundImage = DigitalBook.Properties.Resources.top_04;
        }

        private void top_05_MouseEnter(object sender, EventArgs e)
        {
            this.top_05.BackgroundImage = DigitalBook.Properties.Resources.top_05_over;
        }

        private void top_05_MouseLeave(object sender, EventArgs e)
        {
            this.top_05.BackgroundImage = DigitalBook.Properties.Resources.top_05;
        }

        private void top_07_MouseEnter(object sender, EventArgs e)
        {
            this.top_07.BackgroundImage = DigitalBook.Properties.Resources.top_07_over;
        }

        private void top_07_MouseLeave(object sender, EventArgs e)
        {
            this.top_07.BackgroundImage = DigitalBook.Properties.Resources.top_07;
        }

        private void top_08_MouseEnter(object sender, EventArgs e)
        {
            this.top_08.BackgroundImage = Properties.Resources.top_08_over;
        }

        private void top_08_MouseLeave(object sender, EventArgs e)
        {
            this.top_08.BackgroundImage = Properties.Resources.top_08;
        }
        /// <summary>
        /// 서재상단매뉴--나의서재
        /// </summary>
        private void top_01_Click(object sender, EventArgs e)
        {
            string url_text = "http://ebook." + this.myViewer.userInterfaceControls.domainWithoutWWW + ":8700/mypage/index.asp?userid=" + this.UserID;

            // Opens a separate Internet Explorer window through COM instead of using the embedded
            // WebBrowser. The optional Navigate arguments are passed as a null object by ref.
            InternetExplorer m_ie = new InternetExplorerClass();
            object o = null;
            m_ie.Navigate(url_text, ref o, ref o, ref o, ref o);
            // The window is brought forward, sized to 800 by 600, and stripped of menu, tool,
            // address and status bars before it is made visible.
            SetForegroundWindow(m_ie.HWND);
            m_ie.Width = 800;
            m_ie.Height = 600;
            m_ie.MenuBar = false;
            m_ie.ToolBar = 0;
            m_ie.AddressBar = false;
            m_ie.StatusBar = false;
            m_ie.Resizable = true;
            m_ie.Visible = true;
        }
        /// <summary>
        /// Returns true when frm is null or no open form has the same runtime type as frm.
        /// Otherwise it brings the open form of that type to the front, focuses it and returns
        /// false. Because it matches by type, a closed frm also gives true. Callers create a new
        /// form on true and then Show the field in both cases.
        /// </summary>
        public bool validateForm(Form frm)
        {
            if (frm == null)
                return true;
            foreach (Form fm in Application.OpenForms)
            {
                if (fm.GetType() == frm.GetType())
                {
                    fm.BringToFront();
                    fm.Focus();
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 서재상단매뉴--나의학습그래프
        /// </summary>
        private void top_02_Click(object sender, EventArgs e)
        {
            // On false the field still holds the open instance, and Show is called on it again.
            if (validateForm(srForm))
                this.srForm = new FormStudyRecord(this);
            this.srForm.Show();
        }
        /// <summary>
        /// 서재상단매뉴--리모컨
        /// </summary>
        private void top_03_Click(object sender, EventArgs e)
        {
            if (validateForm(this.stForm))
            {
                this.stForm = new FormStudyTrace(this);
                // Caller is set only on a new instance. A reused form keeps the Caller it was
                // given.
                this.stForm.Caller = this;
            }
            this.stForm.Show();
        }
        /// <summary>
        /// 서재상단매뉴--주간학습계획
        /// </summary>
        private void top_04_Click(object sender, EventArgs e)
        {
            // A start date of DateTime.MinValue means no schedule has been started. The user must
            // confirm two dialogs, and cancelling either one leaves the date unset and opens no
            // form.
            if (this.myViewer.userInterfaceControls.m_StartDate == DateTime.MinValue)
            {
                Form_ScheduleStart ss = new Form_ScheduleStart();
                if (ss.ShowDialog() == DialogResult.OK)
                {
                    Form_InputDate form = new Form_InputDate();

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // The picked date and goal are stored on userInterfaceControls.
                        // SaveStartStudyData later writes them to the Options table.
                        this.myViewer.userInterfaceControls.m_StartDate = form.dtPicker.Value;
                        this.myViewer.userInterfaceControls.m_assessment = form.domainUpDown1.Text;
                        if (validateForm(this.ssForm)) ssForm = new FrmStudySchedule(this);
                        // An empty goal is shown, and kept, as "0".
                        if (form.domainUpDown1.Text != "")
                            this.ssForm.lblGoal.Text = form.domainUpDown1.Text;
                        else
                            this.ssForm.lblGoal.Text = this.myViewer.userInterfaceControls.m_assessment = "0";
                        this.ssForm.Show();
                    }
                }
            }
            else
            {
                if (validateForm(this.ssForm)) ssForm = new FrmStudySchedule(this);
                ssForm.Show();
            }
        }
        /// <summary>
        /// 서재상단매뉴-검색
        /// </summary>
        public void top_05_Click(object sender, EventArgs e)
        {
            // Searching needs an open document. Without one a message is shown and no form is
            // created.
            if (myViewer.userInterfaceControls.document == null)
            {
                MessageBox.Show("열린 참고서가 없습니다");
                return;
            }

            if (this.validateForm(this.sForm))
                this.sForm = new FrmSearch(this.myViewer.userInterfaceControls);
            // The search form is kept above other windows, whether it is new or reused.
            this.sForm.TopMost = true;
            this.sForm.Show();
        }

        private void top_07_Click(object sender, EventArgs e)
        {
            // Checking the flag before setting it means that repeated clicks open at most one
            // FormUSB.
            if (USBFormOpend) return;
            USBFormOpend = true;
            new FormUSB() { CallerForm = this }.Show();
        }
        /// <summary>
        /// 서재상단매뉴--북마크
        /// </summary>

        private void top_08_Click(object sender, EventArgs e)
        {
            // CallerForm and the link list are set on every click, so a reused form also shows the
            // current UrlDatas.
            if (validateForm(this.mForm))
                this.mForm = new FormMenuSetting();
            this.mForm.CallerForm = this;
            this.mForm.LinkListUpdate(this.UrlDatas);
            this.mForm.Show();
        }

        /// <summary>
        /// Copies entries into the existing list instead of replacing it, so other references to
        /// UrlDatas see the new contents. NewUrlDatas must be a different list: Clear runs before
        /// the copy, so passing UrlDatas itself leaves it empty.
        /// </summary>
        public void UrlDatasUpdate(List<UrlData> NewUrlDatas)
        {
            this.UrlDatas.Clear();
            foreach (UrlData Data in NewUrlDatas)
            {
                this.UrlDatas.Add(Data);
            }
        }

        /// <summary>
        /// Runs six savers in turn. Each opens and closes its own connection to ExtraValue.mdb in
        /// the book folder, so a failure in one stops the ones after it.
        /// </summary>
        public void SaveExtraData()
        {
            SaveFavoriteData();
            SaveMemorizeScheduleData();
            SaveMemorizeData();
            SaveHistoryData();
            SaveStartStudyData();
            SaveScheduleData();
        }

        private void SaveFavoriteData()
        {
            // The table is cleared and gets two fixed rows, keyed by LinkName, that
            // LoadFavoriteData reads back. Each placeholder word in the template is replaced by
            // text, so on page 12 the first row is ("LastStudyPage", "LastStudyPage", "12").
            DB_conn conn = new DB_conn(this.myViewer.userInterfaceControls.BookDir, "ExtraValue.mdb");
            conn.Open();
            conn.ExecuteNonQuery("delete from Favorite");
            string queryTemp = "insert into Favorite values(\"Name\", \"URL\", \"Link\")";
            string query = queryTemp.Replace("Name", "LastStudyPage");
            query = query.Replace("URL", "LastStudyPage");
            query = query.Replace("Link", this.myViewer.userInterfaceControls.currentPageNumber.ToString());
            conn.ExecuteNonQuery(query);

            query = queryTemp.Replace("Name", "LastBackImage");
            query = query.Replace("URL", "LastBackImage");
            query = query.Replace("Link", this.BackImageValue.ToString());
            conn.ExecuteNonQuery(query);

            conn.Close();

            try
            {
                // Server links are replaced as a whole: first deleted, then re-added one at a time
                // with the current time. The local rows above are already written before this, and
                // an exception only shows a message, leaving any links not yet sent off the
                // server.
                happyWEB.DelWebLink(UserID, "<service-password>");
                foreach (UrlData data in this.UrlDatas)
                {
                    happyWEB.SetWebLink(UserID, data.NameLink, data.UrlLink, data.CaseLink, DateTime.Now, "<service-password>");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "DB 연결 오류");
            }
        }

        /// <summary>
        /// Rewrites StudyPage from MemorizePage. A null date key becomes an empty string, and
        /// double quotes are doubled so that the key stays inside the double-quoted Access literal.
        /// </summary>
        private void SaveMemorizeScheduleData()
        {
            DB_conn conn = new DB_conn(this.myViewer.userInterfaceControls.BookDir, "ExtraValue.mdb");

            conn.Open();
            conn.ExecuteNonQuery("delete from StudyPage");
            string queryTemp = "insert into StudyPage Values(\"DATE\", \"PAGE\")";
            foreach (var datePage in this.myViewer.userInterfaceControls.MemorizePage)
            {
                string query = queryTemp.Replace("DATE", (datePage.Key ?? "").Replace("\"", "\"\""));
                query = query.Replace("PAGE", datePage.Value.ToString());
                conn.ExecuteNonQuery(query);
            }
            conn.Close();
        }

        /// <summary>
        /// Rewrites Memorize from MemorizeList, whose array index is the page. For example, two
        /// boxes in MemorizeList[3] give two rows with page 3, and LoadMemorizeData puts them back
        /// at the same index. The table is created first if missing, because the delete needs it.
        /// </summary>
        public void SaveMemorizeData()
        {
            DB_conn conn = new DB_conn(this.myViewer.userInterfaceControls.BookDir, "ExtraValue.mdb");
            conn.Open();
            if (!conn.CheckExistTable("Memorize"))
                conn.ExecuteNonQuery("create table Memorize (page int, x int, y int, width int, height int);");
            conn.ExecuteNonQuery("delete from Memorize");

            string qtemp = "insert into Memorize values(\"Page\", \"XValue\", \"YValue\", \"Width\", \"Height\")";

            for (int i = 0; i < this.myViewer.userInterfaceControls.MemorizeList.Length; i++)
            {
                for (int j = 0; j < this.myViewer.userInterfaceControls.MemorizeList[i].Count; j++)
                {
                    String newQ = qtemp.Replace("Page", i.ToString());
                    newQ = newQ.Replace("XValue", this.myViewer.userInterfaceControls.MemorizeList[i][j].GetXValue().ToString());
                    newQ = newQ.Replace("YValue", this.myViewer.userInterfaceControls.MemorizeList[i][j].GetYValue().ToString());
                    newQ = newQ.Replace("Width", this.myViewer.userInterfaceControls.MemorizeList[i][j].getWidth().ToString());
                    newQ = newQ.Replace("Height", this.myViewer.userInterfaceControls.MemorizeList[i][j].getHeight().ToString());
                    conn.ExecuteNonQuery(newQ);
                }
            }
            conn.Close();
        }

        /// <summary>
        /// Rows are appended without a delete, unlike the other savers, so each call adds every
        /// entry of NewStudyList again.
        /// </summary>
        private void SaveHistoryData()
        {
            DB_conn conn = new DB_conn(this.myViewer.userInterfaceControls.BookDir, "ExtraValue.mdb");

            conn.Open();
            string query = string.Empty;
            foreach (StudyHistory history in this.myViewer.userInterfaceControls.NewStudyList)
            {
                // Quotes are doubled in a copy, so the answer itself stays as given.
                string answers = history.answers;
                if (answers.Contains("'"))
                    answers = answers.Replace("'", "''");

                query = "insert into StudyHistory Values('";
                // The date uses the "G" format of the current culture, inside single quotes.
                // isRight is stored as 1 or 0, and the page is written unquoted.
                query = query + history.s_date.ToString("G");
                if (history.isRight)
                {
                    query = query + "', 1, ";
                }
                else
                {
                    query = query + "', 0, ";
                }

                query = query + history.page + ", '";
                // A null s_number adds nothing, so the column gets an empty string. Otherwise its
                // single quotes are doubled.
                query = query + (history.s_number == null ? null : history.s_number.ToString().Replace("'", "''")) + "', '";
                query = query + answers + "')";

                conn.ExecuteNonQuery(query);
            }
            conn.Close();
        }

        public void SaveStartStudyData()
        {
            // Nothing is written until a start date has been set in top_04_Click. When one is set,
            // Options is cleared and holds exactly one row.
            if (this.myViewer.userInterfaceControls.m_StartDate != DateTime.MinValue)
            {
                DB_conn conn = new DB_conn(this.myViewer.userInterfaceControls.BookDir, "ExtraValue.mdb");
                conn.Open();
                conn.ExecuteNonQuery("delete from Options");
                // The goal is parsed and reprinted with the invariant culture, so the SQL always
                // uses "." as the decimal point. NumberStyles.Number accepts group separators, so
                // "1,000" becomes 1000 and "7.5" stays 7.5. Text that is not a number throws
                // FormatException, which is not caught here. An empty goal is stored as "0" by
                // top_04_Click.
                string assessment = decimal.Parse(this.myViewer.userInterfaceControls.m_assessment, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                string query = "insert into Options Values('" + this.myViewer.userInterfaceControls.m_StartDate.ToString("G").Replace("'", "''") + "', " + assessment + ")";
                conn.ExecuteNonQuery(query);
                conn.Close();
            }
        }

        /// <summary>
        /// Rewrites StudySchedule from listStudySchedule in list order. A null text field becomes
        /// an empty string, and double quotes are doubled for the double-quoted literals.
        /// </summary>
        public void SaveScheduleData()
        {
            DB_conn conn = new DB_conn(this.myViewer.userInterfaceControls.BookDir, "ExtraValue.mdb");
            conn.Open();
            conn.ExecuteNonQuery("delete from StudySchedule");
            string queryTemp = "insert into StudySchedule values(\"chapter\", \"priority\", \"page\", \"startingdate\")";
            foreach (StudyScheduleElement schedule in this.myViewer.userInterfaceControls.listStudySchedule)
            {
                string query = queryTemp.Replace("chapter", (schedule.Chapter ?? "").Replace("\"", "\"\""));
                query = query.Replace("priority", (schedule.Priority ?? "").Replace("\"", "\"\""));
                query = query.Replace("page", schedule.Page.ToString());
                query = query.Replace("startingdate", (schedule.StartingDate ?? "").Replace("\"", "\"\""));
                conn.ExecuteNonQuery(query);
            }
            conn.Close();
        }

        /// <summary>
        /// Loads the favorite values and links first, then the study-record table, memorize boxes,
        /// panorama, history and start date.
        /// </summary>
        private void LoadAllData()
        {
            this.LoadFavoriteData();
            this.LoadStudyData();
            this.LoadMemorizeData();
            this.LoadPanorama();
            this.LoadHistoryData();
            this.LoadStartStudyData();
        }

        private void LoadFavoriteData()
        {

            DB_conn conn = new DB_conn(this.myViewer.userInterfaceControls.BookDir, "ExtraValue.mdb");
            conn.Open();
            // On a first run the table is created and both values default to 0. In both branches
            // UrlDatas is then replaced by a new list fetched from the service, so a service error
            // leaves it empty.
            if (!conn.CheckExistTable("Favorite"))
            {
                conn.ExecuteNonQuery("create table Favorite (LinkName string, URL string, Link string);");
                conn.Close();

                LastStudyPage = 0;
                BackImageValue = 0;
                this.UrlDatas = new List<UrlData>();
                try
                {
                    DataSet data = new DataSet();
                    data = happyWEB.GetWebLink(UserID, "<service-password>");
                    foreach (DataRow row in data.Tables[0].Rows)
                    {
                        UrlData urldata = new UrlData();
                        urldata.NameLink = row["link_name"].ToString();
                        urldata.UrlLink = row["url"].ToString();
                        urldata.CaseLink = row["link_desc"].ToString();
                        this.UrlDatas.Add(urldata);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "DB 연결 오류");
                }
            }
            else
            {
                // Only the first matching row is read for each key. If no row exists the value
                // stays 0. A Link value that is not numeric makes Convert.ToInt32 throw
                // FormatException.
                OleDbDataReader dreader = conn.ExecuteReader("select * from Favorite where LinkName=\"LastStudyPage\"");
                LastStudyPage = 0;
                if (dreader.Read())
                {
                    LastStudyPage = Convert.ToInt32(dreader["Link"].ToString());
                }

                dreader = conn.ExecuteReader("select * from Favorite where LinkName=\"LastBackImage\"");
                BackImageValue = 0;
                if (dreader.Read())
                {
                    BackImageValue = Convert.ToInt32(dreader["Link"].ToString());
                }

                conn.Close();
                // A new list is assigned here, so references to the old UrlDatas no longer point
                // to the form's list.
                this.UrlDatas = new List<UrlData>();

                try
                {
                    DataSet data = new DataSet();
                    data = happyWEB.GetWebLink(UserID, "<service-password>");
                    foreach (DataRow row in data.Tables[0].Rows)
                    {
                        UrlData urldata = new UrlData();
                        urldata.NameLink = row["link_name"].ToString();
                        urldata.UrlLink = row["url"].ToString();
                        urldata.CaseLink = row["link_desc"].ToString();
                        this.UrlDatas.Add(urldata);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "DB 연결 오류");
                }
            }
        }

        /// <summary>
        /// Makes sure the StudyRecord table exists in ExtraValue.mdb.
        /// </summary>
        private void LoadStudyData()
        {
            DB_conn conn = new DB_conn(this.myViewer.userInterfaceControls.BookDir, "ExtraValue.mdb");
            conn.Open();
            if (!conn.CheckExistTable("StudyRecord"))
                conn.ExecuteNonQuery("create table StudyRecord (StudyDate string, Page int, STime string, Etime string);");
            OleDbDataReader dreader = conn.ExecuteReader("select * from StudyRecord");

            conn.Close();
        }

        public void LoadMemorizeData()
        {
            DB_conn conn = new DB_conn(this.myViewer.userInterfaceControls.BookDir, "ExtraValue.mdb");
            conn.Open();

            // When the table is missing, it is created and the method returns without reading
            // StudyPage, so MemorizePage is left as it was.
            if (!conn.CheckExistTable("Memorize"))
            {
                conn.ExecuteNonQuery("create table Memorize (page int, x int, y int, width int, height int);");
                conn.Close();
            }
            else
            {
                OleDbDataReader dreader = conn.ExecuteReader("select * from Memorize");
                while (dreader.Read())
                {
                    int page = Convert.ToInt32(dreader["page"]);
                    int x = Convert.ToInt32(dreader["x"]);
                    int y = Convert.ToInt32(dreader["y"]);
                    int width = Convert.ToInt32(dreader["width"]);
                    int height = Convert.ToInt32(dreader["height"]);

                    // Stored width and height become the opposite corner, so x 10, y 20, width 30,
                    // height 40 gives a box from (10, 20) to (40, 60). It is drawn
                    // half-transparent yellow with a white border and uses the same label as the
                    // 암기장 menu entry.
                    RectFigure rectFig = new RectFigure(x, y, x + width, y + height, Color.White, Color.FromArgb(128, Color.Yellow), 1, "암기장", "", this.myViewer.userInterfaceControls);
                    // The stored page is used directly as the array index. A page outside
                    // MemorizeList's length throws IndexOutOfRangeException.
                    this.myViewer.userInterfaceControls.MemorizeList[page].Add(rectFig);
                }

                dreader = conn.ExecuteReader("select * from StudyPage");
                var memorizePage = this.myViewer.userInterfaceControls.MemorizePage;
                while (dreader.Read())
                {
                    // When a date appears more than once, the first row read is kept and later
                    // ones are skipped, so Add never meets a duplicate key.
                    if (!memorizePage.ContainsKey(dreader["StudyDate"].ToString()))
                        memorizePage.Add(dreader["StudyDate"].ToString(), Convert.ToInt32(dreader["Page"]));
                }

                conn.Close();
            }
        }
    }
}
