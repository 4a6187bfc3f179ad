namespace DigitalBook
{
    partial class FormHeracles
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHeracles));
            this.tool1 = new System.Windows.Forms.ToolStrip();
            this.tool1_icon01 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon02 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon03 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon04 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon05 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon06 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon07 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon08 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon09 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon10 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon11 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon13 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon14 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon15 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon16 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon17 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tool1_icon18 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsm_receive = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_send = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_student = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_videos = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.Panorama = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.PanoramaView = new System.Windows.Forms.ListView();
            this.dock_left = new System.Windows.Forms.Panel();
            this.box_info = new System.Windows.Forms.Panel();
            this.box_info_mid = new System.Windows.Forms.Panel();
            this.box_info_down = new System.Windows.Forms.Panel();
            this.box_info_web = new System.Windows.Forms.WebBrowser();
            this.box_info_top = new System.Windows.Forms.Panel();
            this.tool2 = new System.Windows.Forms.ToolStrip();
            this.tool2_icon01 = new System.Windows.Forms.ToolStripButton();
            this.tool2_icon02 = new System.Windows.Forms.ToolStripButton();
            this.tool2_icon03 = new System.Windows.Forms.ToolStripButton();
            this.tool2_icon04 = new System.Windows.Forms.ToolStripButton();
            this.tool2_icon05 = new System.Windows.Forms.ToolStripButton();
            this.tool2_icon06 = new System.Windows.Forms.ToolStripButton();
            this.tool2_icon07 = new System.Windows.Forms.ToolStripButton();
            this.top_menu_bg = new System.Windows.Forms.Panel();
            this.GotoNextPage = new System.Windows.Forms.PictureBox();
            this.GotoPrePage = new System.Windows.Forms.PictureBox();
            this.top_board = new System.Windows.Forms.PictureBox();
            this.main_icon_right03 = new System.Windows.Forms.Panel();
            this.main_icon_right04 = new System.Windows.Forms.Panel();
            this.main_icon_right02 = new System.Windows.Forms.Panel();
            this.main_icon_right01 = new System.Windows.Forms.Panel();
            this.main_icon_setup = new System.Windows.Forms.Panel();
            this.main_icon_error = new System.Windows.Forms.Panel();
            this.top_08 = new System.Windows.Forms.Panel();
            this.top_07 = new System.Windows.Forms.Panel();
            this.top_05 = new System.Windows.Forms.Panel();
            this.top_04 = new System.Windows.Forms.Panel();
            this.top_03 = new System.Windows.Forms.Panel();
            this.top_02 = new System.Windows.Forms.Panel();
            this.top_01 = new System.Windows.Forms.Panel();
            this.control_bar = new System.Windows.Forms.Panel();
            this.comboBoxZoomRatio = new System.Windows.Forms.ComboBox();
            this.trackBarZoomRatio = new System.Windows.Forms.TrackBar();
            this.TbxCurrentPageNo = new System.Windows.Forms.TextBox();
            this.trackBarPage = new System.Windows.Forms.TrackBar();
            this.lblDash = new System.Windows.Forms.Label();
            this.lblTotalPageNo = new System.Windows.Forms.Label();
            this.control_search_bar = new System.Windows.Forms.Panel();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.control_search_btn01 = new System.Windows.Forms.Panel();
            this.control_search_t01 = new System.Windows.Forms.Panel();
            this.control_btn_move = new System.Windows.Forms.Panel();
            this.control_btn_next = new System.Windows.Forms.Panel();
            this.control_btn_preanel1 = new System.Windows.Forms.Panel();
            this.control_btn_last = new System.Windows.Forms.Panel();
            this.control_btn_first = new System.Windows.Forms.Panel();
            this.control_t02 = new System.Windows.Forms.Panel();
            this.control_t01anel1 = new System.Windows.Forms.Panel();
            this.control_icon03 = new System.Windows.Forms.Panel();
            this.control_icon02 = new System.Windows.Forms.Panel();
            this.control_icon01 = new System.Windows.Forms.Panel();
            this.control_icon00 = new System.Windows.Forms.Panel();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool1.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.Panorama.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.dock_left.SuspendLayout();
            this.box_info.SuspendLayout();
            this.box_info_mid.SuspendLayout();
            this.tool2.SuspendLayout();
            this.top_menu_bg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GotoNextPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GotoPrePage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.top_board)).BeginInit();
            this.control_bar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoomRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPage)).BeginInit();
            this.control_search_bar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tool1
            // 
            this.tool1.Dock = System.Windows.Forms.DockStyle.None;
            this.tool1.ImageScalingSize = new System.Drawing.Size(27, 26);
            this.tool1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool1_icon01,
            this.tool1_icon02,
            this.tool1_icon03,
            this.tool1_icon04,
            this.tool1_icon05,
            this.tool1_icon06,
            this.tool1_icon07,
            this.tool1_icon08,
            this.tool1_icon09,
            this.tool1_icon10,
            this.tool1_icon11,
            this.tool1_icon13,
            this.tool1_icon14,
            this.tool1_icon15,
            this.tool1_icon16,
            this.tool1_icon17,
            this.toolStripButton1,
            this.tool1_icon18});
            this.tool1.Location = new System.Drawing.Point(3, 0);
            this.tool1.Name = "tool1";
            this.tool1.Size = new System.Drawing.Size(508, 33);
            this.tool1.TabIndex = 1;
            this.tool1.Text = "toolStrip1";
            // 
            // tool1_icon01
            // 
            this.tool1_icon01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon01.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon01.Image")));
            this.tool1_icon01.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon01.Name = "tool1_icon01";
            this.tool1_icon01.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon01.Text = "toolStripButton1";
            this.tool1_icon01.ToolTipText = "손도구";
            this.tool1_icon01.Click += new System.EventHandler(this.tool1_icon01_Click);
            this.tool1_icon01.MouseEnter += new System.EventHandler(this.tool1_icon01_MouseEnter);
            this.tool1_icon01.MouseLeave += new System.EventHandler(this.tool1_icon01_MouseLeave);
            // 
            // tool1_icon02
            // 
            this.tool1_icon02.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon02.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon02.Image")));
            this.tool1_icon02.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon02.Name = "tool1_icon02";
            this.tool1_icon02.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon02.Text = "toolStripButton1";
            this.tool1_icon02.ToolTipText = "수정 및 선택 도구";
            this.tool1_icon02.Click += new System.EventHandler(this.tool1_icon02_Click);
            this.tool1_icon02.MouseEnter += new System.EventHandler(this.tool1_icon02_MouseEnter);
            this.tool1_icon02.MouseLeave += new System.EventHandler(this.tool1_icon02_MouseLeave);
            // 
            // tool1_icon03
            // 
            this.tool1_icon03.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon03.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon03.Image")));
            this.tool1_icon03.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon03.Name = "tool1_icon03";
            this.tool1_icon03.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon03.Text = "toolStripButton1";
            this.tool1_icon03.ToolTipText = "필기도구";
            this.tool1_icon03.Click += new System.EventHandler(this.tool1_icon03_Click);
            this.tool1_icon03.MouseEnter += new System.EventHandler(this.tool1_icon03_MouseEnter);
            this.tool1_icon03.MouseLeave += new System.EventHandler(this.tool1_icon03_MouseLeave);
            // 
            // tool1_icon04
            // 
            this.tool1_icon04.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon04.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon04.Image")));
            this.tool1_icon04.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon04.Name = "tool1_icon04";
            this.tool1_icon04.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon04.Text = "toolStripButton1";
            this.tool1_icon04.ToolTipText = "메모하기";
            this.tool1_icon04.Click += new System.EventHandler(this.tool1_icon04_Click);
            this.tool1_icon04.MouseEnter += new System.EventHandler(this.tool1_icon04_MouseEnter);
            this.tool1_icon04.MouseLeave += new System.EventHandler(this.tool1_icon04_MouseLeave);
            // 
            // tool1_icon05
            // 
            this.tool1_icon05.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon05.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon05.Image")));
            this.tool1_icon05.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon05.Name = "tool1_icon05";
            this.tool1_icon05.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon05.Text = "toolStripButton1";
            this.tool1_icon05.ToolTipText = "암기장";
            this.tool1_icon05.Click += new System.EventHandler(this.tool1_icon05_Click);
            this.tool1_icon05.MouseEnter += new System.EventHandler(this.tool1_icon05_MouseEnter);
            this.tool1_icon05.MouseLeave += new System.EventHandler(this.tool1_icon05_MouseLeave);
            // 
            // tool1_icon06
            // 
            this.tool1_icon06.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon06.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon06.Image")));
            this.tool1_icon06.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon06.Name = "tool1_icon06";
            this.tool1_icon06.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon06.Text = "toolStripButton1";
            this.tool1_icon06.ToolTipText = "단어/문장 선택하기";
            this.tool1_icon06.Click += new System.EventHandler(this.tool1_icon06_Click);
            this.tool1_icon06.MouseEnter += new System.EventHandler(this.tool1_icon06_MouseEnter);
            this.tool1_icon06.MouseLeave += new System.EventHandler(this.tool1_icon06_MouseLeave);
            // 
            // tool1_icon07
            // 
            this.tool1_icon07.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon07.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon07.Image")));
            this.tool1_icon07.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon07.Name = "tool1_icon07";
            this.tool1_icon07.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon07.Text = "toolStripButton1";
            this.tool1_icon07.ToolTipText = "북마크";
            this.tool1_icon07.Click += new System.EventHandler(this.tool1_icon07_Click);
            this.tool1_icon07.MouseEnter += new System.EventHandler(this.tool1_icon07_MouseEnter);
            this.tool1_icon07.MouseLeave += new System.EventHandler(this.tool1_icon07_MouseLeave);
            // 
            // tool1_icon08
            // 
            this.tool1_icon08.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon08.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon08.Image")));
            this.tool1_icon08.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon08.Name = "tool1_icon08";
            this.tool1_icon08.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon08.Text = "toolStripButton1";
            this.tool1_icon08.ToolTipText = "링크";
            this.tool1_icon08.Click += new System.EventHandler(this.tool1_icon08_Click);
            this.tool1_icon08.MouseEnter += new System.EventHandler(this.tool1_icon08_MouseEnter);
            this.tool1_icon08.MouseLeave += new System.EventHandler(this.tool1_icon08_MouseLeave);
            // 
            // tool1_icon09
            // 
            this.tool1_icon09.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon09.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon09.Image")));
            this.tool1_icon09.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon09.Name = "tool1_icon09";
            this.tool1_icon09.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon09.Text = "toolStripButton1";
            this.tool1_icon09.ToolTipText = "파일 등록하기";
            this.tool1_icon09.Click += new System.EventHandler(this.tool1_icon09_Click);
            this.tool1_icon09.MouseEnter += new System.EventHandler(this.tool1_icon09_MouseEnter);
            this.tool1_icon09.MouseLeave += new System.EventHandler(this.tool1_icon09_MouseLeave);
            // 
            // tool1_icon10
            // 
            this.tool1_icon10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon10.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon10.Image")));
            this.tool1_icon10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon10.Name = "tool1_icon10";
            this.tool1_icon10.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon10.Text = "toolStripButton1";
            this.tool1_icon10.ToolTipText = "녹음기";
            this.tool1_icon10.Click += new System.EventHandler(this.tool1_icon10_Click);
            this.tool1_icon10.MouseEnter += new System.EventHandler(this.tool1_icon10_MouseEnter);
            this.tool1_icon10.MouseLeave += new System.EventHandler(this.tool1_icon10_MouseLeave);
            // 
            // tool1_icon11
            // 
            this.tool1_icon11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon11.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon11.Image")));
            this.tool1_icon11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon11.Name = "tool1_icon11";
            this.tool1_icon11.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon11.Text = "toolStripButton1";
            this.tool1_icon11.ToolTipText = "휴지통";
            this.tool1_icon11.Click += new System.EventHandler(this.tool1_icon11_Click);
            this.tool1_icon11.MouseEnter += new System.EventHandler(this.tool1_icon11_MouseEnter);
            this.tool1_icon11.MouseLeave += new System.EventHandler(this.tool1_icon11_MouseLeave);
            // 
            // tool1_icon13
            // 
            this.tool1_icon13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon13.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon13.Image")));
            this.tool1_icon13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon13.Name = "tool1_icon13";
            this.tool1_icon13.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon13.Text = "요약장";
            this.tool1_icon13.Click += new System.EventHandler(this.tool1_icon13_Click);
            this.tool1_icon13.MouseEnter += new System.EventHandler(this.tool1_icon13_MouseEnter);
            this.tool1_icon13.MouseLeave += new System.EventHandler(this.tool1_icon13_MouseLeave);
            // 
            // tool1_icon14
            // 
            this.tool1_icon14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon14.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon14.Image")));
            this.tool1_icon14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon14.Name = "tool1_icon14";
            this.tool1_icon14.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon14.Text = "toolStripButton1";
            this.tool1_icon14.ToolTipText = "이전페이지";
            this.tool1_icon14.Click += new System.EventHandler(this.tool1_icon14_Click);
            this.tool1_icon14.MouseEnter += new System.EventHandler(this.tool1_icon14_MouseEnter);
            this.tool1_icon14.MouseLeave += new System.EventHandler(this.tool1_icon14_MouseLeave);
            // 
            // tool1_icon15
            // 
            this.tool1_icon15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon15.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon15.Image")));
            this.tool1_icon15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon15.Name = "tool1_icon15";
            this.tool1_icon15.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon15.Text = "toolStripButton2";
            this.tool1_icon15.ToolTipText = "다음페이지";
            this.tool1_icon15.Click += new System.EventHandler(this.tool1_icon15_Click);
            this.tool1_icon15.MouseEnter += new System.EventHandler(this.tool1_icon15_MouseEnter);
            this.tool1_icon15.MouseLeave += new System.EventHandler(this.tool1_icon15_MouseLeave);
            // 
            // tool1_icon16
            // 
            this.tool1_icon16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon16.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon16.Image")));
            this.tool1_icon16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon16.Name = "tool1_icon16";
            this.tool1_icon16.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon16.Text = "toolStripButton3";
            this.tool1_icon16.ToolTipText = "이전창으로";
            this.tool1_icon16.Click += new System.EventHandler(this.tool1_icon16_Click);
            this.tool1_icon16.MouseEnter += new System.EventHandler(this.tool1_icon16_MouseEnter);
            this.tool1_icon16.MouseLeave += new System.EventHandler(this.tool1_icon16_MouseLeave);
            // 
            // tool1_icon17
            // 
            this.tool1_icon17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon17.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon17.Image")));
            this.tool1_icon17.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon17.Name = "tool1_icon17";
            this.tool1_icon17.Size = new System.Drawing.Size(31, 30);
            this.tool1_icon17.Text = "toolStripButton1";
            this.tool1_icon17.ToolTipText = "메인메뉴보기";
            this.tool1_icon17.Click += new System.EventHandler(this.tool1_icon17_Click);
            this.tool1_icon17.MouseEnter += new System.EventHandler(this.tool1_icon17_MouseEnter);
            this.tool1_icon17.MouseLeave += new System.EventHandler(this.tool1_icon17_MouseLeave);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(31, 30);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "현재 페이지 링크 모두 보기";
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tool1_icon18
            // 
            this.tool1_icon18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1_icon18.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_receive,
            this.tsm_send,
            this.tsm_student,
            this.tsm_videos});
            this.tool1_icon18.Image = ((System.Drawing.Image)(resources.GetObject("tool1_icon18.Image")));
            this.tool1_icon18.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1_icon18.Name = "tool1_icon18";
            this.tool1_icon18.Size = new System.Drawing.Size(40, 30);
            this.tool1_icon18.Text = "인터렉션";
            this.tool1_icon18.Visible = false;
            // 
            // tsm_receive
            // 
            this.tsm_receive.Name = "tsm_receive";
            this.tsm_receive.Size = new System.Drawing.Size(122, 22);
            this.tsm_receive.Text = "받기";
            this.tsm_receive.Click += new System.EventHandler(this.tsm_receive_Click);
            // 
            // tsm_send
            // 
            this.tsm_send.Name = "tsm_send";
            this.tsm_send.Size = new System.Drawing.Size(122, 22);
            this.tsm_send.Text = "보내기";
            this.tsm_send.Click += new System.EventHandler(this.tsm_send_Click);
            // 
            // tsm_student
            // 
            this.tsm_student.Name = "tsm_student";
            this.tsm_student.Size = new System.Drawing.Size(122, 22);
            this.tsm_student.Text = "학생선택";
            this.tsm_student.Click += new System.EventHandler(this.tsm_student_Click);
            // 
            // tsm_videos
            // 
            this.tsm_videos.Name = "tsm_videos";
            this.tsm_videos.Size = new System.Drawing.Size(122, 22);
            this.tsm_videos.Text = "동영상 편집";
            this.tsm_videos.Click += new System.EventHandler(this.tsm_videos_Click);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.BackColor = System.Drawing.Color.White;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.Panorama);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dock_left);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(878, 597);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 125);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(878, 663);
            this.toolStripContainer1.TabIndex = 2;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tool1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tool2);
            // 
            // Panorama
            // 
            this.Panorama.Controls.Add(this.panel3);
            this.Panorama.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panorama.Location = new System.Drawing.Point(0, 0);
            this.Panorama.Name = "Panorama";
            this.Panorama.Size = new System.Drawing.Size(726, 154);
            this.Panorama.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.PanoramaView);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(726, 154);
            this.panel3.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(701, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(25, 154);
            this.panel1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(17, 23);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // PanoramaView
            // 
            this.PanoramaView.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.PanoramaView.AutoArrange = false;
            this.PanoramaView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PanoramaView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanoramaView.Location = new System.Drawing.Point(0, 0);
            this.PanoramaView.MultiSelect = false;
            this.PanoramaView.Name = "PanoramaView";
            this.PanoramaView.Size = new System.Drawing.Size(726, 154);
            this.PanoramaView.TabIndex = 0;
            this.PanoramaView.UseCompatibleStateImageBehavior = false;
            this.PanoramaView.DoubleClick += new System.EventHandler(this.PanoramaView_DoubleClick);
            // 
            // dock_left
            // 
            this.dock_left.Controls.Add(this.box_info);
            this.dock_left.Dock = System.Windows.Forms.DockStyle.Right;
            this.dock_left.Location = new System.Drawing.Point(726, 0);
            this.dock_left.Name = "dock_left";
            this.dock_left.Size = new System.Drawing.Size(152, 597);
            this.dock_left.TabIndex = 1;
            // 
            // box_info
            // 
            this.box_info.Controls.Add(this.box_info_mid);
            this.box_info.Controls.Add(this.box_info_top);
            this.box_info.Dock = System.Windows.Forms.DockStyle.Top;
            this.box_info.Location = new System.Drawing.Point(0, 0);
            this.box_info.Name = "box_info";
            this.box_info.Size = new System.Drawing.Size(152, 593);
            this.box_info.TabIndex = 0;
            // 
            // box_info_mid
            // 
            this.box_info_mid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.box_info_mid.BackColor = System.Drawing.Color.Transparent;
            this.box_info_mid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("box_info_mid.BackgroundImage")));
            this.box_info_mid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.box_info_mid.Controls.Add(this.box_info_down);
            this.box_info_mid.Controls.Add(this.box_info_web);
            this.box_info_mid.Location = new System.Drawing.Point(0, 23);
            this.box_info_mid.Name = "box_info_mid";
            this.box_info_mid.Size = new System.Drawing.Size(152, 570);
            this.box_info_mid.TabIndex = 1;
            this.box_info_mid.Click += new System.EventHandler(this.box_info_mid_Click);
            // 
            // box_info_down
            // 
            this.box_info_down.BackColor = System.Drawing.Color.Transparent;
            this.box_info_down.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("box_info_down.BackgroundImage")));
            this.box_info_down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.box_info_down.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.box_info_down.Location = new System.Drawing.Point(0, 545);
            this.box_info_down.Name = "box_info_down";
            this.box_info_down.Size = new System.Drawing.Size(152, 25);
            this.box_info_down.TabIndex = 1;
            this.box_info_down.Click += new System.EventHandler(this.box_info_down_Click);
            // 
            // box_info_web
            // 
            this.box_info_web.Location = new System.Drawing.Point(10, 7);
            this.box_info_web.MinimumSize = new System.Drawing.Size(17, 22);
            this.box_info_web.Name = "box_info_web";
            this.box_info_web.ScrollBarsEnabled = false;
            this.box_info_web.Size = new System.Drawing.Size(129, 532);
            this.box_info_web.TabIndex = 1;
            this.box_info_web.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // box_info_top
            // 
            this.box_info_top.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.box_info_top.BackColor = System.Drawing.Color.Transparent;
            this.box_info_top.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("box_info_top.BackgroundImage")));
            this.box_info_top.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.box_info_top.Location = new System.Drawing.Point(0, 0);
            this.box_info_top.Name = "box_info_top";
            this.box_info_top.Size = new System.Drawing.Size(152, 23);
            this.box_info_top.TabIndex = 1;
            // 
            // tool2
            // 
            this.tool2.Dock = System.Windows.Forms.DockStyle.None;
            this.tool2.ImageScalingSize = new System.Drawing.Size(27, 26);
            this.tool2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool2_icon01,
            this.tool2_icon02,
            this.tool2_icon03,
            this.tool2_icon04,
            this.tool2_icon05,
            this.tool2_icon06,
            this.tool2_icon07});
            this.tool2.Location = new System.Drawing.Point(3, 33);
            this.tool2.Name = "tool2";
            this.tool2.Size = new System.Drawing.Size(229, 33);
            this.tool2.TabIndex = 2;
            // 
            // tool2_icon01
            // 
            this.tool2_icon01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2_icon01.Image = ((System.Drawing.Image)(resources.GetObject("tool2_icon01.Image")));
            this.tool2_icon01.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2_icon01.Name = "tool2_icon01";
            this.tool2_icon01.Size = new System.Drawing.Size(31, 30);
            this.tool2_icon01.Text = "toolStripButton1";
            this.tool2_icon01.ToolTipText = "문제풀기";
            this.tool2_icon01.Click += new System.EventHandler(this.tool2_icon01_Click);
            this.tool2_icon01.MouseEnter += new System.EventHandler(this.tool2_icon01_MouseEnter);
            this.tool2_icon01.MouseLeave += new System.EventHandler(this.tool2_icon01_MouseLeave);
            // 
            // tool2_icon02
            // 
            this.tool2_icon02.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2_icon02.Image = ((System.Drawing.Image)(resources.GetObject("tool2_icon02.Image")));
            this.tool2_icon02.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2_icon02.Name = "tool2_icon02";
            this.tool2_icon02.Size = new System.Drawing.Size(31, 30);
            this.tool2_icon02.Text = "toolStripButton1";
            this.tool2_icon02.ToolTipText = "정답확인";
            this.tool2_icon02.Click += new System.EventHandler(this.tool2_icon02_Click);
            this.tool2_icon02.MouseEnter += new System.EventHandler(this.tool2_icon02_MouseEnter);
            this.tool2_icon02.MouseLeave += new System.EventHandler(this.tool2_icon02_MouseLeave);
            // 
            // tool2_icon03
            // 
            this.tool2_icon03.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2_icon03.Image = ((System.Drawing.Image)(resources.GetObject("tool2_icon03.Image")));
            this.tool2_icon03.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2_icon03.Name = "tool2_icon03";
            this.tool2_icon03.Size = new System.Drawing.Size(31, 30);
            this.tool2_icon03.Text = "toolStripButton1";
            this.tool2_icon03.ToolTipText = "문제 다시 풀기";
            this.tool2_icon03.Click += new System.EventHandler(this.tool2_icon03_Click);
            this.tool2_icon03.MouseEnter += new System.EventHandler(this.tool2_icon03_MouseEnter);
            this.tool2_icon03.MouseLeave += new System.EventHandler(this.tool2_icon03_MouseLeave);
            // 
            // tool2_icon04
            // 
            this.tool2_icon04.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2_icon04.Enabled = false;
            this.tool2_icon04.Image = ((System.Drawing.Image)(resources.GetObject("tool2_icon04.Image")));
            this.tool2_icon04.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2_icon04.Name = "tool2_icon04";
            this.tool2_icon04.Size = new System.Drawing.Size(31, 30);
            this.tool2_icon04.Text = "toolStripButton1";
            this.tool2_icon04.ToolTipText = "유사문제 풀어보기";
            this.tool2_icon04.Click += new System.EventHandler(this.tool2_icon04_Click);
            this.tool2_icon04.MouseEnter += new System.EventHandler(this.tool2_icon04_MouseEnter);
            this.tool2_icon04.MouseLeave += new System.EventHandler(this.tool2_icon04_MouseLeave);
            // 
            // tool2_icon05
            // 
            this.tool2_icon05.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2_icon05.Enabled = false;
            this.tool2_icon05.Image = ((System.Drawing.Image)(resources.GetObject("tool2_icon05.Image")));
            this.tool2_icon05.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2_icon05.Name = "tool2_icon05";
            this.tool2_icon05.Size = new System.Drawing.Size(31, 30);
            this.tool2_icon05.Text = "toolStripButton1";
            this.tool2_icon05.ToolTipText = "심화문제 풀어보기";
            this.tool2_icon05.Click += new System.EventHandler(this.tool2_icon05_Click);
            this.tool2_icon05.MouseEnter += new System.EventHandler(this.tool2_icon05_MouseEnter);
            this.tool2_icon05.MouseLeave += new System.EventHandler(this.tool2_icon05_MouseLeave);
            // 
            // tool2_icon06
            // 
            this.tool2_icon06.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2_icon06.Enabled = false;
            this.tool2_icon06.Image = ((System.Drawing.Image)(resources.GetObject("tool2_icon06.Image")));
            this.tool2_icon06.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2_icon06.Name = "tool2_icon06";
            this.tool2_icon06.Size = new System.Drawing.Size(31, 30);
            this.tool2_icon06.Text = "toolStripButton1";
            this.tool2_icon06.ToolTipText = "개념 동영상 보기";
            this.tool2_icon06.Click += new System.EventHandler(this.tool2_icon06_Click);
            this.tool2_icon06.MouseEnter += new System.EventHandler(this.tool2_icon06_MouseEnter);
            this.tool2_icon06.MouseLeave += new System.EventHandler(this.tool2_icon06_MouseLeave);
            // 
            // tool2_icon07
            // 
            this.tool2_icon07.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2_icon07.Image = ((System.Drawing.Image)(resources.GetObject("tool2_icon07.Image")));
            this.tool2_icon07.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2_icon07.Name = "tool2_icon07";
            this.tool2_icon07.Size = new System.Drawing.Size(31, 30);
            this.tool2_icon07.Text = "toolStripButton2";
            this.tool2_icon07.ToolTipText = "모의고사";
            this.tool2_icon07.Click += new System.EventHandler(this.tool2_icon07_Click);
            this.tool2_icon07.MouseEnter += new System.EventHandler(this.tool2_icon07_MouseEnter);
            this.tool2_icon07.MouseLeave += new System.EventHandler(this.tool2_icon07_MouseLeave);
            // 
            // top_menu_bg
            // 
            this.top_menu_bg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("top_menu_bg.BackgroundImage")));
            this.top_menu_bg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.top_menu_bg.Controls.Add(this.GotoNextPage);
            this.top_menu_bg.Controls.Add(this.GotoPrePage);
            this.top_menu_bg.Controls.Add(this.top_board);
            this.top_menu_bg.Controls.Add(this.main_icon_right03);
            this.top_menu_bg.Controls.Add(this.main_icon_right04);
            this.top_menu_bg.Controls.Add(this.main_icon_right02);
            this.top_menu_bg.Controls.Add(this.main_icon_right01);
            this.top_menu_bg.Controls.Add(this.main_icon_setup);
            this.top_menu_bg.Controls.Add(this.main_icon_error);
            this.top_menu_bg.Controls.Add(this.top_08);
            this.top_menu_bg.Controls.Add(this.top_07);
            this.top_menu_bg.Controls.Add(this.top_05);
            this.top_menu_bg.Controls.Add(this.top_04);
            this.top_menu_bg.Controls.Add(this.top_03);
            this.top_menu_bg.Controls.Add(this.top_02);
            this.top_menu_bg.Controls.Add(this.top_01);
            this.top_menu_bg.Controls.Add(this.control_bar);
            this.top_menu_bg.Dock = System.Windows.Forms.DockStyle.Top;
            this.top_menu_bg.Location = new System.Drawing.Point(0, 0);
            this.top_menu_bg.Margin = new System.Windows.Forms.Padding(0);
            this.top_menu_bg.Name = "top_menu_bg";
            this.top_menu_bg.Size = new System.Drawing.Size(878, 125);
            this.top_menu_bg.TabIndex = 0;
            this.top_menu_bg.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.top_menu_bg_MouseDoubleClick);
            this.top_menu_bg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.top_menu_bg_MouseDown);
            this.top_menu_bg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.top_menu_bg_MouseMove);
            // 
            // GotoNextPage
            // 
            this.GotoNextPage.BackColor = System.Drawing.Color.Transparent;
            this.GotoNextPage.Image = ((System.Drawing.Image)(resources.GetObject("GotoNextPage.Image")));
            this.GotoNextPage.Location = new System.Drawing.Point(741, 35);
            this.GotoNextPage.Name = "GotoNextPage";
            this.GotoNextPage.Size = new System.Drawing.Size(51, 24);
            this.GotoNextPage.TabIndex = 4;
            this.GotoNextPage.TabStop = false;
            this.GotoNextPage.Click += new System.EventHandler(this.GotoNextPage_Click);
            this.GotoNextPage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GotoNextPage_MouseDown);
            this.GotoNextPage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GotoNextPage_MouseUp);
            // 
            // GotoPrePage
            // 
            this.GotoPrePage.BackColor = System.Drawing.Color.Transparent;
            this.GotoPrePage.Image = ((System.Drawing.Image)(resources.GetObject("GotoPrePage.Image")));
            this.GotoPrePage.Location = new System.Drawing.Point(741, 8);
            this.GotoPrePage.Name = "GotoPrePage";
            this.GotoPrePage.Size = new System.Drawing.Size(51, 24);
            this.GotoPrePage.TabIndex = 5;
            this.GotoPrePage.TabStop = false;
            this.GotoPrePage.Click += new System.EventHandler(this.GotoPrePage_Click);
            this.GotoPrePage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GotoPrePage_MouseDown);
            this.GotoPrePage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GotoPrePage_MouseUp);
            // 
            // top_board
            // 
            this.top_board.BackColor = System.Drawing.Color.Transparent;
            this.top_board.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.top_board.Image = ((System.Drawing.Image)(resources.GetObject("top_board.Image")));
            this.top_board.Location = new System.Drawing.Point(791, 62);
            this.top_board.Name = "top_board";
            this.top_board.Size = new System.Drawing.Size(87, 23);
            this.top_board.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.top_board.TabIndex = 4;
            this.top_board.TabStop = false;
            this.top_board.Click += new System.EventHandler(this.top_board_Click);
            this.top_board.MouseEnter += new System.EventHandler(this.top_board_MouseEnter);
            this.top_board.MouseLeave += new System.EventHandler(this.top_board_MouseLeave);
            // 
            // main_icon_right03
            // 
            this.main_icon_right03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.main_icon_right03.BackColor = System.Drawing.Color.Transparent;
            this.main_icon_right03.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("main_icon_right03.BackgroundImage")));
            this.main_icon_right03.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.main_icon_right03.Location = new System.Drawing.Point(837, 10);
            this.main_icon_right03.Name = "main_icon_right03";
            this.main_icon_right03.Size = new System.Drawing.Size(16, 18);
            this.main_icon_right03.TabIndex = 1;
            this.main_icon_right03.Click += new System.EventHandler(this.main_icon_right03_Click);
            // 
            // main_icon_right04
            // 
            this.main_icon_right04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.main_icon_right04.BackColor = System.Drawing.Color.Transparent;
            this.main_icon_right04.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("main_icon_right04.BackgroundImage")));
            this.main_icon_right04.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.main_icon_right04.Location = new System.Drawing.Point(853, 10);
            this.main_icon_right04.Name = "main_icon_right04";
            this.main_icon_right04.Size = new System.Drawing.Size(16, 18);
            this.main_icon_right04.TabIndex = 1;
            this.main_icon_right04.Click += new System.EventHandler(this.main_icon_right04_Click);
            // 
            // main_icon_right02
            // 
            this.main_icon_right02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.main_icon_right02.BackColor = System.Drawing.Color.Transparent;
            this.main_icon_right02.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("main_icon_right02.BackgroundImage")));
            this.main_icon_right02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.main_icon_right02.Location = new System.Drawing.Point(821, 10);
            this.main_icon_right02.Name = "main_icon_right02";
            this.main_icon_right02.Size = new System.Drawing.Size(16, 18);
            this.main_icon_right02.TabIndex = 1;
            this.main_icon_right02.Click += new System.EventHandler(this.main_icon_right02_Click);
            // 
            // main_icon_right01
            // 
            this.main_icon_right01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.main_icon_right01.BackColor = System.Drawing.Color.Transparent;
            this.main_icon_right01.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("main_icon_right01.BackgroundImage")));
            this.main_icon_right01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.main_icon_right01.Location = new System.Drawing.Point(805, 10);
            this.main_icon_right01.Name = "main_icon_right01";
            this.main_icon_right01.Size = new System.Drawing.Size(16, 18);
            this.main_icon_right01.TabIndex = 1;
            this.main_icon_right01.Click += new System.EventHandler(this.main_icon_right01_Click);
            // 
            // main_icon_setup
            // 
            this.main_icon_setup.BackColor = System.Drawing.Color.Transparent;
            this.main_icon_setup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("main_icon_setup.BackgroundImage")));
            this.main_icon_setup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.main_icon_setup.Location = new System.Drawing.Point(793, 91);
            this.main_icon_setup.Name = "main_icon_setup";
            this.main_icon_setup.Size = new System.Drawing.Size(32, 23);
            this.main_icon_setup.TabIndex = 1;
            this.main_icon_setup.Click += new System.EventHandler(this.main_icon_setup_Click);
            // 
            // main_icon_error
            // 
            this.main_icon_error.BackColor = System.Drawing.Color.Transparent;
            this.main_icon_error.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("main_icon_error.BackgroundImage")));
            this.main_icon_error.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.main_icon_error.Location = new System.Drawing.Point(831, 91);
            this.main_icon_error.Name = "main_icon_error";
            this.main_icon_error.Size = new System.Drawing.Size(32, 23);
            this.main_icon_error.TabIndex = 1;
            this.main_icon_error.Click += new System.EventHandler(this.main_icon_error_Click);
            // 
            // top_08
            // 
            this.top_08.BackColor = System.Drawing.Color.Transparent;
            this.top_08.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("top_08.BackgroundImage")));
            this.top_08.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.top_08.Location = new System.Drawing.Point(667, 0);
            this.top_08.Name = "top_08";
            this.top_08.Size = new System.Drawing.Size(51, 62);
            this.top_08.TabIndex = 1;
            this.top_08.Click += new System.EventHandler(this.top_08_Click);
            this.top_08.MouseEnter += new System.EventHandler(this.top_08_MouseEnter);
            this.top_08.MouseLeave += new System.EventHandler(this.top_08_MouseLeave);
            // 
            // top_07
            // 
            this.top_07.BackColor = System.Drawing.Color.Transparent;
            this.top_07.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("top_07.BackgroundImage")));
            this.top_07.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.top_07.Location = new System.Drawing.Point(573, 0);
            this.top_07.Name = "top_07";
            this.top_07.Size = new System.Drawing.Size(51, 62);
            this.top_07.TabIndex = 1;
            this.top_07.Click += new System.EventHandler(this.top_07_Click);
            this.top_07.MouseEnter += new System.EventHandler(this.top_07_MouseEnter);
            this.top_07.MouseLeave += new System.EventHandler(this.top_07_MouseLeave);
            // 
            // top_05
            // 
            this.top_05.BackColor = System.Drawing.Color.Transparent;
            this.top_05.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("top_05.BackgroundImage")));
            this.top_05.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.top_05.Location = new System.Drawing.Point(477, 0);
            this.top_05.Name = "top_05";
            this.top_05.Size = new System.Drawing.Size(51, 62);
            this.top_05.TabIndex = 0;
            this.top_05.Click += new System.EventHandler(this.top_05_Click);
            this.top_05.MouseEnter += new System.EventHandler(this.top_05_MouseEnter);
            this.top_05.MouseLeave += new System.EventHandler(this.top_05_MouseLeave);
            // 
            // top_04
            // 
            this.top_04.BackColor = System.Drawing.Color.Transparent;
            this.top_04.BackgroundImage = global::DigitalBook.Properties.Resources.top_04;
            this.top_04.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.top_04.Location = new System.Drawing.Point(381, 0);
            this.top_04.Name = "top_04";
            this.top_04.Size = new System.Drawing.Size(51, 62);
            this.top_04.TabIndex = 2;
            this.top_04.Click += new System.EventHandler(this.top_04_Click);
            this.top_04.MouseEnter += new System.EventHandler(this.top_04_MouseEnter);
            this.top_04.MouseLeave += new System.EventHandler(this.top_04_MouseLeave);
            // 
            // top_03
            // 
            this.top_03.BackColor = System.Drawing.Color.Transparent;
            this.top_03.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("top_03.BackgroundImage")));
            this.top_03.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.top_03.Location = new System.Drawing.Point(285, 0);
            this.top_03.Name = "top_03";
            this.top_03.Size = new System.Drawing.Size(51, 62);
            this.top_03.TabIndex = 1;
            this.top_03.Click += new System.EventHandler(this.top_03_Click);
            this.top_03.MouseEnter += new System.EventHandler(this.top_03_MouseEnter);
            this.top_03.MouseLeave += new System.EventHandler(this.top_03_MouseLeave);
            // 
            // top_02
            // 
            this.top_02.BackColor = System.Drawing.Color.Transparent;
            this.top_02.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("top_02.BackgroundImage")));
            this.top_02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.top_02.Location = new System.Drawing.Point(189, 0);
            this.top_02.Name = "top_02";
            this.top_02.Size = new System.Drawing.Size(51, 62);
            this.top_02.TabIndex = 1;
            this.top_02.Click += new System.EventHandler(this.top_02_Click);
            this.top_02.MouseEnter += new System.EventHandler(this.top_02_MouseEnter);
            this.top_02.MouseLeave += new System.EventHandler(this.top_02_MouseLeave);
            // 
            // top_01
            // 
            this.top_01.BackColor = System.Drawing.Color.Transparent;
            this.top_01.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("top_01.BackgroundImage")));
            this.top_01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.top_01.Location = new System.Drawing.Point(94, 0);
            this.top_01.Name = "top_01";
            this.top_01.Size = new System.Drawing.Size(51, 62);
            this.top_01.TabIndex = 1;
            this.top_01.Click += new System.EventHandler(this.top_01_Click);
            this.top_01.MouseEnter += new System.EventHandler(this.top_01_MouseEnter);
            this.top_01.MouseLeave += new System.EventHandler(this.top_01_MouseLeave);
            // 
            // control_bar
            // 
            this.control_bar.BackColor = System.Drawing.Color.Transparent;
            this.control_bar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_bar.BackgroundImage")));
            this.control_bar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_bar.Controls.Add(this.comboBoxZoomRatio);
            this.control_bar.Controls.Add(this.trackBarZoomRatio);
            this.control_bar.Controls.Add(this.TbxCurrentPageNo);
            this.control_bar.Controls.Add(this.trackBarPage);
            this.control_bar.Controls.Add(this.lblDash);
            this.control_bar.Controls.Add(this.lblTotalPageNo);
            this.control_bar.Controls.Add(this.control_search_bar);
            this.control_bar.Controls.Add(this.control_search_t01);
            this.control_bar.Controls.Add(this.control_btn_move);
            this.control_bar.Controls.Add(this.control_btn_next);
            this.control_bar.Controls.Add(this.control_btn_preanel1);
            this.control_bar.Controls.Add(this.control_btn_last);
            this.control_bar.Controls.Add(this.control_btn_first);
            this.control_bar.Controls.Add(this.control_t02);
            this.control_bar.Controls.Add(this.control_t01anel1);
            this.control_bar.Controls.Add(this.control_icon03);
            this.control_bar.Controls.Add(this.control_icon02);
            this.control_bar.Controls.Add(this.control_icon01);
            this.control_bar.Controls.Add(this.control_icon00);
            this.control_bar.Location = new System.Drawing.Point(26, 65);
            this.control_bar.Name = "control_bar";
            this.control_bar.Size = new System.Drawing.Size(748, 56);
            this.control_bar.TabIndex = 0;
            // 
            // comboBoxZoomRatio
            // 
            this.comboBoxZoomRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZoomRatio.Font = new System.Drawing.Font("Gulim", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.comboBoxZoomRatio.FormattingEnabled = true;
            this.comboBoxZoomRatio.Items.AddRange(new object[] {
            "75%",
            "100%",
            "125%",
            "150%",
            "200%",
            "300%",
            "400%",
            "Fit to Page",
            "Fit to Width"});
            this.comboBoxZoomRatio.Location = new System.Drawing.Point(174, 18);
            this.comboBoxZoomRatio.Name = "comboBoxZoomRatio";
            this.comboBoxZoomRatio.Size = new System.Drawing.Size(52, 19);
            this.comboBoxZoomRatio.TabIndex = 7;
            this.comboBoxZoomRatio.SelectedIndexChanged += new System.EventHandler(this.comboBoxZoomRatio_SelectedIndexChanged);
            // 
            // trackBarZoomRatio
            // 
            this.trackBarZoomRatio.AutoSize = false;
            this.trackBarZoomRatio.BackColor = System.Drawing.Color.White;
            this.trackBarZoomRatio.Location = new System.Drawing.Point(81, 21);
            this.trackBarZoomRatio.Maximum = 5;
            this.trackBarZoomRatio.Minimum = 1;
            this.trackBarZoomRatio.Name = "trackBarZoomRatio";
            this.trackBarZoomRatio.Size = new System.Drawing.Size(57, 21);
            this.trackBarZoomRatio.TabIndex = 9;
            this.trackBarZoomRatio.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarZoomRatio.Value = 1;
            this.trackBarZoomRatio.Scroll += new System.EventHandler(this.trackBarZoomRatio_Scroll);
            // 
            // TbxCurrentPageNo
            // 
            this.TbxCurrentPageNo.BackColor = System.Drawing.Color.LightGray;
            this.TbxCurrentPageNo.Font = new System.Drawing.Font("Gulim", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.TbxCurrentPageNo.Location = new System.Drawing.Point(476, 18);
            this.TbxCurrentPageNo.Name = "TbxCurrentPageNo";
            this.TbxCurrentPageNo.Size = new System.Drawing.Size(22, 20);
            this.TbxCurrentPageNo.TabIndex = 8;
            this.TbxCurrentPageNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TbxCurrentPageNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxCurrentPageNo_KeyDown);
            // 
            // trackBarPage
            // 
            this.trackBarPage.AutoSize = false;
            this.trackBarPage.BackColor = System.Drawing.Color.White;
            this.trackBarPage.Location = new System.Drawing.Point(355, 18);
            this.trackBarPage.Minimum = 1;
            this.trackBarPage.Name = "trackBarPage";
            this.trackBarPage.Size = new System.Drawing.Size(65, 21);
            this.trackBarPage.TabIndex = 6;
            this.trackBarPage.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarPage.Value = 1;
            this.trackBarPage.Scroll += new System.EventHandler(this.trackBarPage_Scroll);
            // 
            // lblDash
            // 
            this.lblDash.AutoSize = true;
            this.lblDash.BackColor = System.Drawing.Color.White;
            this.lblDash.Font = new System.Drawing.Font("Gulim", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblDash.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblDash.Location = new System.Drawing.Point(497, 24);
            this.lblDash.Name = "lblDash";
            this.lblDash.Size = new System.Drawing.Size(10, 11);
            this.lblDash.TabIndex = 5;
            this.lblDash.Text = "/";
            // 
            // lblTotalPageNo
            // 
            this.lblTotalPageNo.BackColor = System.Drawing.Color.White;
            this.lblTotalPageNo.Font = new System.Drawing.Font("Gulim", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTotalPageNo.ForeColor = System.Drawing.Color.Gray;
            this.lblTotalPageNo.Location = new System.Drawing.Point(505, 23);
            this.lblTotalPageNo.Name = "lblTotalPageNo";
            this.lblTotalPageNo.Size = new System.Drawing.Size(20, 13);
            this.lblTotalPageNo.TabIndex = 4;
            this.lblTotalPageNo.Text = "0";
            this.lblTotalPageNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // control_search_bar
            // 
            this.control_search_bar.BackColor = System.Drawing.Color.Transparent;
            this.control_search_bar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_search_bar.BackgroundImage")));
            this.control_search_bar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_search_bar.Controls.Add(this.textBoxSearch);
            this.control_search_bar.Controls.Add(this.control_search_btn01);
            this.control_search_bar.Location = new System.Drawing.Point(610, 15);
            this.control_search_bar.Name = "control_search_bar";
            this.control_search_bar.Size = new System.Drawing.Size(123, 26);
            this.control_search_bar.TabIndex = 2;
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(220)))), ((int)(((byte)(244)))));
            this.textBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxSearch.Font = new System.Drawing.Font("Gulim", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textBoxSearch.Location = new System.Drawing.Point(8, 8);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(65, 13);
            this.textBoxSearch.TabIndex = 3;
            this.textBoxSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearch_KeyPress);
            // 
            // control_search_btn01
            // 
            this.control_search_btn01.BackColor = System.Drawing.Color.Transparent;
            this.control_search_btn01.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_search_btn01.BackgroundImage")));
            this.control_search_btn01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_search_btn01.Location = new System.Drawing.Point(73, 11);
            this.control_search_btn01.Name = "control_search_btn01";
            this.control_search_btn01.Size = new System.Drawing.Size(40, 8);
            this.control_search_btn01.TabIndex = 2;
            this.control_search_btn01.Click += new System.EventHandler(this.control_search_btn01_Click);
            // 
            // control_search_t01
            // 
            this.control_search_t01.BackColor = System.Drawing.Color.Transparent;
            this.control_search_t01.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_search_t01.BackgroundImage")));
            this.control_search_t01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_search_t01.Location = new System.Drawing.Point(587, 23);
            this.control_search_t01.Name = "control_search_t01";
            this.control_search_t01.Size = new System.Drawing.Size(18, 11);
            this.control_search_t01.TabIndex = 2;
            // 
            // control_btn_move
            // 
            this.control_btn_move.BackColor = System.Drawing.Color.Transparent;
            this.control_btn_move.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_btn_move.BackgroundImage")));
            this.control_btn_move.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_btn_move.Location = new System.Drawing.Point(532, 20);
            this.control_btn_move.Name = "control_btn_move";
            this.control_btn_move.Size = new System.Drawing.Size(30, 22);
            this.control_btn_move.TabIndex = 1;
            this.control_btn_move.Click += new System.EventHandler(this.control_btn_move_Click);
            // 
            // control_btn_next
            // 
            this.control_btn_next.BackColor = System.Drawing.Color.Transparent;
            this.control_btn_next.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_btn_next.BackgroundImage")));
            this.control_btn_next.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_btn_next.Location = new System.Drawing.Point(426, 18);
            this.control_btn_next.Name = "control_btn_next";
            this.control_btn_next.Size = new System.Drawing.Size(18, 23);
            this.control_btn_next.TabIndex = 1;
            this.control_btn_next.Click += new System.EventHandler(this.control_btn_next_Click);
            // 
            // control_btn_preanel1
            // 
            this.control_btn_preanel1.BackColor = System.Drawing.Color.Transparent;
            this.control_btn_preanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_btn_preanel1.BackgroundImage")));
            this.control_btn_preanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_btn_preanel1.Location = new System.Drawing.Point(331, 18);
            this.control_btn_preanel1.Name = "control_btn_preanel1";
            this.control_btn_preanel1.Size = new System.Drawing.Size(18, 23);
            this.control_btn_preanel1.TabIndex = 1;
            this.control_btn_preanel1.Click += new System.EventHandler(this.control_btn_preanel1_Click);
            // 
            // control_btn_last
            // 
            this.control_btn_last.BackColor = System.Drawing.Color.Transparent;
            this.control_btn_last.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_btn_last.BackgroundImage")));
            this.control_btn_last.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_btn_last.Location = new System.Drawing.Point(449, 18);
            this.control_btn_last.Name = "control_btn_last";
            this.control_btn_last.Size = new System.Drawing.Size(18, 23);
            this.control_btn_last.TabIndex = 1;
            this.control_btn_last.Click += new System.EventHandler(this.control_btn_last_Click);
            // 
            // control_btn_first
            // 
            this.control_btn_first.BackColor = System.Drawing.Color.Transparent;
            this.control_btn_first.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_btn_first.BackgroundImage")));
            this.control_btn_first.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_btn_first.Location = new System.Drawing.Point(308, 18);
            this.control_btn_first.Name = "control_btn_first";
            this.control_btn_first.Size = new System.Drawing.Size(18, 23);
            this.control_btn_first.TabIndex = 1;
            this.control_btn_first.Click += new System.EventHandler(this.control_btn_first_Click);
            // 
            // control_t02
            // 
            this.control_t02.BackColor = System.Drawing.Color.Transparent;
            this.control_t02.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_t02.BackgroundImage")));
            this.control_t02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_t02.Location = new System.Drawing.Point(137, 23);
            this.control_t02.Name = "control_t02";
            this.control_t02.Size = new System.Drawing.Size(32, 11);
            this.control_t02.TabIndex = 1;
            // 
            // control_t01anel1
            // 
            this.control_t01anel1.BackColor = System.Drawing.Color.Transparent;
            this.control_t01anel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_t01anel1.BackgroundImage")));
            this.control_t01anel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_t01anel1.Location = new System.Drawing.Point(48, 23);
            this.control_t01anel1.Name = "control_t01anel1";
            this.control_t01anel1.Size = new System.Drawing.Size(32, 11);
            this.control_t01anel1.TabIndex = 1;
            // 
            // control_icon03
            // 
            this.control_icon03.BackColor = System.Drawing.Color.Transparent;
            this.control_icon03.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_icon03.BackgroundImage")));
            this.control_icon03.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_icon03.Location = new System.Drawing.Point(280, 20);
            this.control_icon03.Name = "control_icon03";
            this.control_icon03.Size = new System.Drawing.Size(19, 24);
            this.control_icon03.TabIndex = 1;
            this.control_icon03.Click += new System.EventHandler(this.control_icon03_Click);
            this.control_icon03.MouseEnter += new System.EventHandler(this.control_icon03_MouseEnter);
            this.control_icon03.MouseLeave += new System.EventHandler(this.control_icon03_MouseLeave);
            // 
            // control_icon02
            // 
            this.control_icon02.BackColor = System.Drawing.Color.Transparent;
            this.control_icon02.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_icon02.BackgroundImage")));
            this.control_icon02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_icon02.Location = new System.Drawing.Point(257, 20);
            this.control_icon02.Name = "control_icon02";
            this.control_icon02.Size = new System.Drawing.Size(19, 24);
            this.control_icon02.TabIndex = 1;
            this.control_icon02.Click += new System.EventHandler(this.control_icon02_Click);
            this.control_icon02.MouseEnter += new System.EventHandler(this.control_icon02_MouseEnter);
            this.control_icon02.MouseLeave += new System.EventHandler(this.control_icon02_MouseLeave);
            // 
            // control_icon01
            // 
            this.control_icon01.BackColor = System.Drawing.Color.Transparent;
            this.control_icon01.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_icon01.BackgroundImage")));
            this.control_icon01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_icon01.Location = new System.Drawing.Point(235, 20);
            this.control_icon01.Name = "control_icon01";
            this.control_icon01.Size = new System.Drawing.Size(19, 24);
            this.control_icon01.TabIndex = 1;
            this.control_icon01.Click += new System.EventHandler(this.control_icon01_Click);
            this.control_icon01.MouseEnter += new System.EventHandler(this.control_icon01_MouseEnter);
            this.control_icon01.MouseLeave += new System.EventHandler(this.control_icon01_MouseLeave);
            // 
            // control_icon00
            // 
            this.control_icon00.BackColor = System.Drawing.Color.Transparent;
            this.control_icon00.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("control_icon00.BackgroundImage")));
            this.control_icon00.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.control_icon00.Location = new System.Drawing.Point(21, 17);
            this.control_icon00.Name = "control_icon00";
            this.control_icon00.Size = new System.Drawing.Size(20, 24);
            this.control_icon00.TabIndex = 1;
            this.control_icon00.Click += new System.EventHandler(this.control_icon00_Click);
            this.control_icon00.MouseEnter += new System.EventHandler(this.control_icon00_MouseEnter);
            this.control_icon00.MouseLeave += new System.EventHandler(this.control_icon00_MouseLeave);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(40, 30);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Malgun Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(107, 22);
            this.toolStripMenuItem1.Text = "펜";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Font = new System.Drawing.Font("Malgun Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(107, 22);
            this.toolStripMenuItem2.Text = "형광펜";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // FormHeracles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(878, 788);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.top_menu_bg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormHeracles";
            this.Text = "디지털 참고서 해라클래스";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormHeracles_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormHeracles_KeyDown);
            this.tool1.ResumeLayout(false);
            this.tool1.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.Panorama.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.dock_left.ResumeLayout(false);
            this.box_info.ResumeLayout(false);
            this.box_info_mid.ResumeLayout(false);
            this.tool2.ResumeLayout(false);
            this.tool2.PerformLayout();
            this.top_menu_bg.ResumeLayout(false);
            this.top_menu_bg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GotoNextPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GotoPrePage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.top_board)).EndInit();
            this.control_bar.ResumeLayout(false);
            this.control_bar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoomRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPage)).EndInit();
            this.control_search_bar.ResumeLayout(false);
            this.control_search_bar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
