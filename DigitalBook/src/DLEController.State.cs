using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace DigitalBook
{
    public partial class DLEController
    {
        #region 상태

        public int currentPageNumber;
        public int previousPageNumber;
        public int CurrentQstNumber;
        public int m_selectIndex;
        public int FreeTextAnnotationFontSize;

        public int _pointX, _pointY;
        public int tmpX, tmpY, tmpX2, tmpY2, tmpXmove, tmpYmove;

        public string UserID;
        public string domain;
        public string domainWithoutWWW;
        public string StartTime;
        public string EndTime;
        public string pathForNote;
        public string pathForRecord;
        public string jarPath;
        public string interFileName;

        public bool _bMouseCaptured;
        public bool AnnotationShapeSwich;
        public bool TextSelectModeSwich;
        public bool scrollLock;
        public bool onDrawing;
        public bool curveStart;
        public bool is_open;

        public Point _pointCurrent;
        public Point _pointStart;

        public object m_selectedObj;
        public DateTime m_StartDate;

        public ApplicationFunctionMode appFunctionMode;
        public AnnotationShape AnnotationShape;
        public AnnotationSpecies AnnotationSpecies;
        public AnnotationEditState AnnotationState;
        public PageViewMode PageDisplayMode;
        public ApplicationLinkHighlight LinkHighlight;

        public Datalogics.PDFL.Matrix highlightMatrix;
        public ToolTip linkToolTip;
        public FrmVideos m_frmVideos;

        // 날짜("yyyy/MM/dd")별 복습할 암기장 페이지
        public Dictionary<string, int> MemorizePage;
        public List<StudyScheduleElement> listStudySchedule;

        private string bookDir;

        /// <summary>
        /// The book folder, Personal\HappyEBook\&lt;user&gt;\&lt;code&gt;. The user's drawings (pen
        /// lines, figures, pen settings) and formula images are kept under its UserDrawing folder,
        /// so setting it also sets their paths; openDocument reads them through InitiallizeFrm.
        /// </summary>
        public string BookDir
        {
            get { return bookDir; }
            set
            {
                bookDir = value;
                FreeLinesPath = bookDir + "\\UserDrawing\\FreeLines.dat";
                DrawingFiguresPath = bookDir + "\\UserDrawing\\DrawingFigures.dat";
                PenSettingPath = bookDir + "\\UserDrawing\\PenSetting.dat";
                // frmMath leaves the formula it made as sample.png here.
                jarPath = bookDir + "\\UserDrawing";
                m_formulaPath = bookDir + "\\UserDrawing\\Formula";
            }
        }

        /// <summary>
        /// The PDF's page count. Pages are numbered from 0 in currentPageNumber.
        /// </summary>
        public int NumberOfPages
        {
            get { return document.currentDocument.NumPages; }
        }

        public int PageNumber
        {
            get { return currentPageNumber; }
        }

        // 화면에 보이는 페이지 번호 (1부터)
        public string DisplayablePageNumber
        {
            get { return (currentPageNumber + 1).ToString(); }
        }

        public List<Datapage> Xml_DatapageList
        {
            get { return xml_DatapageList; }
            set { xml_DatapageList = value; }
        }

        public List<cBookmark> Xml_BookmarkList
        {
            get { return xml_BookmarkList; }
            set { xml_BookmarkList = value; }
        }

        public List<Datapage> Xml_DatapageList_t
        {
            get { return xml_DatapageList_t; }
            set { xml_DatapageList_t = value; }
        }

        public List<cBookmark> Xml_BookmarkList_t
        {
            get { return xml_BookmarkList_t; }
            set { xml_BookmarkList_t = value; }
        }

        public List<ImgSet> ImgSetList
        {
            get { return m_imgSetList; }
            set { m_imgSetList = value; }
        }

        public List<int> SolvePages
        {
            get { return m_solvePages; }
            set { m_solvePages = value; }
        }

        public List<StudyHistory> StudyList
        {
            get { return m_studyList; }
            set { m_studyList = value; }
        }

        public List<StudyHistory> OldStudyList
        {
            get { return m_OldStudyList; }
            set { m_OldStudyList = value; }
        }

        public List<StudyHistory> NewStudyList
        {
            get { return m_NewStudyList; }
            set { m_NewStudyList = value; }
        }

        public string FilePath
        {
            get { return m_filePath; }
            set { m_filePath = value; }
        }

        // The path of a file of the book's ExData folder from the Personal folder, as the figures keep it.
        public string ExDataTag(string fileName)
        {
            return @"\HappyEBook\" + parent.parent.UserID + @"\" + parent.parent.TextbookFilename + @"\" + System.IO.Path.GetFileNameWithoutExtension(m_filePath) + @"\ExData\" + fileName;
        }

        public Pen Pen
        {
            get { return pen; }
            set { pen = value; }
        }

        /// <summary>
        /// Raised with the displayable page number each time the page changes.
        /// </summary>
        public event PageChange onPageChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_onPageChange += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_onPageChange -= value;
            }
        }

        #endregion

        public DLEController(Panel displayPanel, Panel contentTablePanel, DLEViewer parent)
        {
            this.displayPanel = displayPanel;
            this.contentTablePanel = contentTablePanel;
            this.parent = parent;

            inputDeviceState = new InputDeviceState();
            // The mode changes and InitializeStack use it before openDocument makes the book's own.
            annotationManager = new AnnotationManager(this);
            bookmarkManager = new BookmarkManager(this);
            layersManager = new LayersManager(this);
            textSearchManager = new TextSearchManager(this);
            m_frmLinkURL = new FrmLinkURL(this);
            m_frmBookmark = new FrmBookmark(this);
            linkToolTip = new ToolTip();
            highlightMatrix = new Datalogics.PDFL.Matrix();

            OpendNoteBox = new List<string>();
            StudySeq = new List<int>();
            MemorizePage = new Dictionary<string, int>();
            listStudySchedule = new List<StudyScheduleElement>();
            m_imgSetList = new List<ImgSet>();
            m_imgList = new ImageList();

            points = new List<Point>();
            pen = new Pen(Color.FromArgb(250, Color.Black), 2);

            // -1: no figure found yet (findFigureByPoint2 and the others).
            m_selectIndex = -1;
            // The reading time of the first page starts with the viewer.
            StartTime = DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>
        /// Fills Xml_DatapageList and Xml_BookmarkList from m_dom, the book's main XML, which
        /// openDocument has loaded from xmlPath. As in the _t.xml, attributes are read by their
        /// position whatever they are called; one left out at the end reads as an empty string.
        /// The main XML holds one datapage per PDF page, in page order:
        /// root
        ///   datapagelist
        ///     datapage page="1" metainfo
        ///       linklist/link location="x,y" width height type image content value
        ///       attach/filelist/file location url
        ///       attach/audiolist/audio location url
        ///       attach/flashlist/flash location url width height
        ///       attach/imagelist/image location width height url
        ///       memolist/memo location width height
        ///       questionlist/question code type title qstarealocation qstareawidth qstareaheight
        ///                             qstnumberlocation metainfo1 videoseeid
        ///         answerlist/answer answers num numlocation numwidth numheight
        ///                           arealocation areawidth areaheight
        ///         coverlist/cover location width height color="r,g,b"
        ///   bookmarklist/mark page location name
        /// </summary>
        public void LoadXmlData(string xmlPath)
        {
            string[] xn;

            Xml_DatapageList = new List<Datapage>();
            Xml_BookmarkList = new List<cBookmark>();

            // openDocument leaves m_dom empty when the book has no main XML: no pages then.
            XmlElement rootElement = m_dom.DocumentElement;
            if (rootElement == null)
                return;

            foreach (XmlNode datapage in rootElement.SelectNodes("datapagelist/datapage"))
            {
                xn = XmlAttributeValues(datapage, 2);
                Datapage xml_Datapage = new Datapage();
                xml_Datapage.Page = xn[0];
                xml_Datapage.MetaInfo = xn[1];
                xml_Datapage.Xml_LinkList = new List<Link>();
                xml_Datapage.Xml_MemoList = new List<Memo>();
                xml_Datapage.Xml_QuestionList = new List<Question>();
                xml_Datapage.Attach = new Attach();
                xml_Datapage.Attach.Xml_FileList = new List<sFile>();
                xml_Datapage.Attach.Xml_AudioList = new List<Audio>();
                xml_Datapage.Attach.Xml_FlashList = new List<Flash>();
                xml_Datapage.Attach.Xml_ImageList = new List<sImage>();
                xml_Datapage.Attach.Xml_NoteList = new List<cNote>();

                foreach (XmlNode link in datapage.SelectNodes("linklist/link"))
                {
                    xn = XmlAttributeValues(link, 7);
                    xml_Datapage.Xml_LinkList.Add(new Link(xn[0], xn[1], xn[2], xn[3], xn[4], xn[5], xn[6]));
                }
                foreach (XmlNode file in datapage.SelectNodes("attach/filelist/file"))
                {
                    xn = XmlAttributeValues(file, 2);
                    xml_Datapage.Attach.Xml_FileList.Add(new sFile(xn[0], xn[1]));
                }
                foreach (XmlNode audio in datapage.SelectNodes("attach/audiolist/audio"))
                {
                    xn = XmlAttributeValues(audio, 2);
                    xml_Datapage.Attach.Xml_AudioList.Add(new Audio(xn[0], xn[1]));
                }
                foreach (XmlNode flash in datapage.SelectNodes("attach/flashlist/flash"))
                {
                    xn = XmlAttributeValues(flash, 4);
                    Flash xml_Flash = new Flash();
                    xml_Flash.Location = xn[0];
                    xml_Flash.Url = xn[1];
                    xml_Flash.Width = xn[2];
                    xml_Flash.Height = xn[3];
                    xml_Datapage.Attach.Xml_FlashList.Add(xml_Flash);
                }
                foreach (XmlNode image in datapage.SelectNodes("attach/imagelist/image"))
                {
                    xn = XmlAttributeValues(image, 4);
                    sImage xml_Image = new sImage();
                    xml_Image.Location = xn[0];
                    xml_Image.Width = xn[1];
                    xml_Image.Height = xn[2];
                    xml_Image.Url = xn[3];
                    xml_Datapage.Attach.Xml_ImageList.Add(xml_Image);
                }
                foreach (XmlNode memo in datapage.SelectNodes("memolist/memo"))
                {
                    xn = XmlAttributeValues(memo, 3);
                    Memo xml_Memo = new Memo();
                    xml_Memo.Location = xn[0];
                    xml_Memo.Width = xn[1];
                    xml_Memo.Height = xn[2];
                    xml_Datapage.Xml_MemoList.Add(xml_Memo);
                }
                foreach (XmlNode question in datapage.SelectNodes("questionlist/question"))
                {
                    xn = XmlAttributeValues(question, 9);
                    Question xml_Question = new Question();
                    xml_Question.Code = xn[0];
                    xml_Question.Type = xn[1];
                    xml_Question.Title = xn[2];
                    xml_Question.QstAreaLocation = xn[3];
                    xml_Question.QstAreaWidth = xn[4];
                    xml_Question.QstAreaHeight = xn[5];
                    xml_Question.QstNumberLocation = xn[6];
                    xml_Question.MetaInfo1 = xn[7];
                    xml_Question.VideoSeeID = xn[8];
                    xml_Question.Xml_AnswerList = new List<Answer>();
                    xml_Question.Xml_CoverList = new List<Cover>();

                    foreach (XmlNode answer in question.SelectNodes("answerlist/answer"))
                    {
                        xn = XmlAttributeValues(answer, 8);
                        Answer xml_Answer = new Answer();
                        xml_Answer.Answers = xn[0];
                        xml_Answer.Num = xn[1];
                        xml_Answer.NumLocation = xn[2];
                        xml_Answer.NumWidth = xn[3];
                        xml_Answer.NumHeight = xn[4];
                        xml_Answer.AreaLocation = xn[5];
                        xml_Answer.AreaWidth = xn[6];
                        xml_Answer.AreaHeight = xn[7];
                        xml_Question.Xml_AnswerList.Add(xml_Answer);
                    }
                    foreach (XmlNode cover in question.SelectNodes("coverlist/cover"))
                    {
                        xn = XmlAttributeValues(cover, 4);
                        Cover xml_Cover = new Cover();
                        xml_Cover.Location = xn[0];
                        xml_Cover.Width = xn[1];
                        xml_Cover.Height = xn[2];
                        xml_Cover.Color = xn[3];
                        xml_Question.Xml_CoverList.Add(xml_Cover);
                    }
                    xml_Datapage.Xml_QuestionList.Add(xml_Question);
                }
                Xml_DatapageList.Add(xml_Datapage);
            }

            foreach (XmlNode mark in rootElement.SelectNodes("bookmarklist/mark"))
            {
                xn = XmlAttributeValues(mark, 3);
                Xml_BookmarkList.Add(new cBookmark(xn[0], xn[1], xn[2]));
            }
        }

        /// <summary>
        /// The first count attribute values of node, in their order; missing ones are empty.
        /// </summary>
        private static string[] XmlAttributeValues(XmlNode node, int count)
        {
            string[] xn = new string[count];
            for (int i = 0; i < count; i++)
                xn[i] = i < node.Attributes.Count ? node.Attributes[i].Value : string.Empty;
            return xn;
        }

        #region 그리기

        /// <summary>
        /// Draws what the current page holds over the page image: the book's figures (answer
        /// areas, covers, memorise boxes, ticks, answer lines, captured answer boxes, links and
        /// attachments), the user's figures and pen lines, the text highlights, and whatever the
        /// mouse is drawing now.
        /// </summary>
        public void UserDrawingControl_Paint(object sender, PaintEventArgs e)
        {
            // The page lists exist once InitializeStack has run for the open book.
            if (objList == null)
                return;

            Graphics g = e.Graphics;
            int page = currentPageNumber;

            foreach (RectTextFigure0 f in rect0List[page])
                f.paint(g);
            foreach (CoverFigure f in CoverList[page])
                f.paint(g);
            foreach (RectFigure f in MemorizeList[page])
                f.paint(g);
            foreach (TickFigure f in tickList[page])
                f.paint(g);
            foreach (LineFigure f in lineList[page])
                f.paint(g);
            if (isDrawText)
            {
                foreach (tBoxFigure f in tBoxfList[page])
                    f.paint(g);
            }
            foreach (object o in objList[page])
            {
                if (o is Figure)
                    ((Figure)o).paint(g);
            }
            foreach (object o in drawList[page])
            {
                if (o is Figure)
                    ((Figure)o).paint(g);
            }
            foreach (DrawingFigure f in UserDrawingList[page])
                f.paint(g);

            // A pen line keeps the zoom it was drawn at; at twice that zoom it is drawn twice as
            // large.
            foreach (FreeLines fl in paths[page])
            {
                if (fl.Points.Count < 2)
                    continue;
                double scale = view.zoomManager._currentZoomFactor / fl.Zoom;
                Point[] scaled = new Point[fl.Points.Count];
                for (int i = 0; i < scaled.Length; i++)
                    scaled[i] = new Point(Convert.ToInt32(fl.Points[i].X * scale), Convert.ToInt32(fl.Points[i].Y * scale));
                g.DrawLines(fl.Pen, scaled);
            }

            // Search hits and selected words, from page points to this control by the matrix the
            // page was drawn with.
            if (textSearchManager.highlightSelected == ApplicationHighlight.Highlight && highlightQuadsArray != null)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(100, Color.Yellow)))
                {
                    foreach (Datalogics.PDFL.Quad quad in highlightQuadsArray[page])
                    {
                        Datalogics.PDFL.Quad q = quad.Transform(highlightMatrix);
                        g.FillPolygon(brush, new Point[] {
                            new Point((int)q.TopLeft.H, (int)q.TopLeft.V),
                            new Point((int)q.TopRight.H, (int)q.TopRight.V),
                            new Point((int)q.BottomRight.H, (int)q.BottomRight.V),
                            new Point((int)q.BottomLeft.H, (int)q.BottomLeft.V) });
                    }
                }
            }

            // The figure or answer line being dragged out, before it joins its list.
            if (m_selectedObj is DrawingFigure)
                ((DrawingFigure)m_selectedObj).paint(g);
            else if (m_selectedObj is LineFigure)
                ((LineFigure)m_selectedObj).paint(g);

            // The pen line being drawn (DrawingInit repaints while the pen is down).
            if (onDrawing && points.Count > 1)
                g.DrawLines(pen, points.ToArray());

            // A curve's base line: from its first press to the pointer, then to its first release.
            if (appFunctionMode == ApplicationFunctionMode.AnnotationPenTool
                && parent.parent.m_frmPenTool.DrawType == DRAWTYPE.CURVE && (tmpX != 0 || tmpY != 0))
            {
                if (curveStart)
                    g.DrawLine(pen, tmpX, tmpY, tmpX2, tmpY2);
                else
                    g.DrawLine(pen, tmpX, tmpY, tmpXmove, tmpYmove);
            }

            if (view.zoomManager.nowDrawingMarquee)
                view.zoomManager.drawMarquee(g);

            // The area being dragged for a new object or a text selection.
            if (Control.MouseButtons == MouseButtons.Left
                && ((appFunctionMode == ApplicationFunctionMode.AnnotationShapeCreateMode && AnnotationShapeSwich)
                    || (appFunctionMode == ApplicationFunctionMode.TextSelectMode && TextSelectModeSwich)))
            {
                using (Pen dash = new Pen(Color.Gray, 1))
                {
                    dash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    g.DrawRectangle(dash,
                        Math.Min(annotationManager.startPoint.X, annotationManager.endPoint.X),
                        Math.Min(annotationManager.startPoint.Y, annotationManager.endPoint.Y),
                        Math.Abs(annotationManager.endPoint.X - annotationManager.startPoint.X),
                        Math.Abs(annotationManager.endPoint.Y - annotationManager.startPoint.Y));
                }
            }
        }

        public void UserDrawingControl_MouseEnter(object sender, EventArgs e)
        {
            // MouseLeave puts the default cursor back; the mode's cursor returns with the mouse.
            if (currentCursor != null)
                displayPanel.Cursor = currentCursor;
        }

        /// <summary>
        /// Makes sure the UserDrawing and Formula folders exist for saving, and starts m_drawingThread, which
        /// repaints the drawing layer while a pen line is being drawn (the mouse moves only add
        /// points).
        /// </summary>
        public void DrawingInit()
        {
            Directory.CreateDirectory(m_formulaPath);

            m_drawingThread = new Thread(new ThreadStart(drawingPoint));
            m_drawingThread.IsBackground = true;
            m_drawingThread.Start();
        }

        private void drawingPoint()
        {
            while (true)
            {
                Thread.Sleep(50);
                if (onDrawing && view != null && view.userDrawingControl.IsHandleCreated)
                    view.userDrawingControl.Invoke(new drawingPointCallBack(view.userDrawingControl.Refresh));
            }
        }

        public void DrawingThreadKill()
        {
            if (m_drawingThread != null && m_drawingThread.IsAlive)
                m_drawingThread.Abort();
        }

        #endregion

        #region 플래시, 문제 표시, 답 입력 박스

        /// <summary>
        /// A flash control's frame (its player fills the rest) moves it from the top strip and
        /// resizes it from the other edges; setSelectType tells which.
        /// </summary>
        public void flash_MouseDown(object sender, MouseEventArgs e)
        {
            selectFlashObj = (UserC_flash)sender;
            flashSelectType = setSelectType(selectFlashObj, e.X, e.Y);
            m_beforeDragPoint = Control.MousePosition;
        }

        public void flash_MouseMove(object sender, MouseEventArgs e)
        {
            UserC_flash flash = (UserC_flash)sender;
            if (flash != selectFlashObj || flashSelectType == FormHeracles.EdgeType.NONE)
            {
                // Only the cursor shows what a press here would do.
                setSelectType(flash, e.X, e.Y);
                return;
            }

            // Measured on the screen, since the control moves under the mouse.
            Point mouse = Control.MousePosition;
            int dx = mouse.X - m_beforeDragPoint.X;
            int dy = mouse.Y - m_beforeDragPoint.Y;
            m_beforeDragPoint = mouse;

            int left = flash.Left, top = flash.Top, right = flash.Right, bottom = flash.Bottom;
            switch (flashSelectType)
            {
                case FormHeracles.EdgeType.MOVE:
                    left += dx; right += dx; top += dy; bottom += dy;
                    break;
                case FormHeracles.EdgeType.LEFT_TOP:
                    left += dx; top += dy;
                    break;
                case FormHeracles.EdgeType.RIGHT_TOP:
                    right += dx; top += dy;
                    break;
                case FormHeracles.EdgeType.LEFT_MIDDLE:
                    left += dx;
                    break;
                case FormHeracles.EdgeType.RIGHT_MIDDLE:
                    right += dx;
                    break;
                case FormHeracles.EdgeType.LEFT_BOTTOM:
                    left += dx; bottom += dy;
                    break;
                case FormHeracles.EdgeType.MIDDLE_BOTTOM:
                    bottom += dy;
                    break;
                case FormHeracles.EdgeType.RIGHT_BOTTOM:
                    right += dx; bottom += dy;
                    break;
            }
            flash.Bounds = Rectangle.FromLTRB(left, top, right, bottom);
            // The player keeps its inset of 4 px left and right, 10 top and 4 bottom.
            flash.flash1.Size = new Size(flash.Width - 8, flash.Height - 14);
        }

        public void flash_MouseUp(object sender, MouseEventArgs e)
        {
            // The flash stays selected; the drag ends.
            flashSelectType = FormHeracles.EdgeType.NONE;
        }

        /// <summary>
        /// "Del" on a flash control's own menu takes the control off its page.
        /// </summary>
        public void mnuDelete_Click(object sender, EventArgs e)
        {
            UserC_flash flash = (UserC_flash)((MenuItem)sender).GetContextMenu().SourceControl;
            foreach (List<UserC_flash> flashes in flashArray)
                flashes.Remove(flash);
            parent.viewPanel.Controls.Remove(flash);
            if (selectFlashObj == flash)
                selectFlashObj = null;
            flash.Dispose();
        }

        /// <summary>
        /// A formula answer box (its answer marked Ｆ) takes its answer from the formula editor
        /// while problems are being solved.
        /// </summary>
        public void tbox_Click(object sender, EventArgs e)
        {
            m_curSelectTextbox = (MyTextbox)sender;
            if (appFunctionMode == ApplicationFunctionMode.ProblemSolveMode
                && m_curSelectTextbox.Tag.ToString().Split('◆')[1].Contains("Ｆ"))
                RunDragMath();
        }

        /// <summary>
        /// The right/wrong marks can be dragged off the question; Name keeps where they were left,
        /// in page units, for the next layout.
        /// </summary>
        public void pic_MouseDown(object sender, MouseEventArgs e)
        {
            m_beforeDragPoint = new Point(e.X, e.Y);
        }

        public void pic_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            PictureBox pb = (PictureBox)sender;
            pb.Location = new Point(pb.Left + e.X - m_beforeDragPoint.X, pb.Top + e.Y - m_beforeDragPoint.Y);
            string[] str = pb.Name.Split(',');
            pb.Name = Convert.ToInt32(pb.Left / view.zoomManager._currentZoomFactor) + ","
                + Convert.ToInt32(pb.Top / view.zoomManager._currentZoomFactor) + "," + str[2] + "," + str[3];
        }

        #endregion

        #region 상호작용 (보내기, 받기)

        // Users of a book exchange their objects through Personal\HappyEBook\interaction\<user>\<book>\:
        // sending writes the user's pen lines, figures, links, images and recordings there, and
        // receiving (FileDown) puts another user's onto the same pages here.

        /// <summary>
        /// interFileName comes in as the book's PDF path; the interaction files go under the
        /// book's name ("...\BOOK01.pdf" gives "BOOK01").
        /// </summary>
        public void interactionNameSet()
        {
            interFileName = Path.GetFileNameWithoutExtension(interFileName.Replace('\\', '/'));
        }

        // The user's interaction folder, from the Personal folder (the form file figures keep).
        private string interactionDir(string userId)
        {
            return "\\HappyEBook\\interaction\\" + userId + "\\" + interFileName + "\\";
        }

        public void UserDrawingWrite()
        {
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + interactionDir(UserID);
            Directory.CreateDirectory(dir);
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            using (FileStream fs = new FileStream(dir + "FreeLines.dat", FileMode.Create, FileAccess.Write))
                binaryFormatter.Serialize(fs, paths);
            using (FileStream fs = new FileStream(dir + "DrawingFigures.dat", FileMode.Create, FileAccess.Write))
                binaryFormatter.Serialize(fs, UserDrawingList);
        }

        public void LinkListWrite()
        {
            interactionListWrite(UserID, "LinkList.xml", typeof(UserLinkFigure), typeof(UserLinkImgFigure));
        }

        public void ImageListWrite(string userId)
        {
            interactionListWrite(userId, "ImageList.xml", typeof(UserImageFigure));
        }

        public void AudioListWrite(string userId)
        {
            interactionListWrite(userId, "AudioList.xml", typeof(UserAudioFigure));
        }

        /// <summary>
        /// Writes the figures of the given types on every page as
        /// list/item type page rect="left,top,right,bottom" tag. Images and recordings are copied
        /// into the folder and their tags point at the copies.
        /// </summary>
        private void interactionListWrite(string userId, string listName, params Type[] figureTypes)
        {
            string personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string dir = interactionDir(userId);
            Directory.CreateDirectory(personal + dir);

            XmlDocument dom = new XmlDocument();
            XmlElement list = dom.CreateElement("list");
            dom.AppendChild(list);
            for (int i = 0; i < objList.Length; i++)
            {
                foreach (object obj in objList[i])
                {
                    if (Array.IndexOf(figureTypes, obj.GetType()) < 0)
                        continue;

                    Figure f = (Figure)obj;
                    cRect rect = (cRect)f.getVectorElementAt(0);
                    string tag = f.getCurrentTag();
                    string fileName = Path.GetFileName(tag.Replace('\\', '/'));
                    if (obj.GetType() == typeof(UserImageFigure))
                    {
                        // An image figure's tag is the image file's full path.
                        File.Copy(tag, personal + dir + fileName, true);
                        tag = personal + dir + fileName;
                    }
                    else if (obj.GetType() == typeof(UserAudioFigure))
                    {
                        // A recording's tag is its path from the Personal folder.
                        File.Copy(personal + tag, personal + dir + fileName, true);
                        tag = dir + fileName;
                    }

                    XmlElement item = dom.CreateElement("item");
                    item.SetAttribute("type", obj.GetType().Name);
                    item.SetAttribute("page", i.ToString());
                    item.SetAttribute("rect", rect.getLeft() + "," + rect.getTop() + "," + rect.getRight() + "," + rect.getBottom());
                    item.SetAttribute("tag", tag);
                    list.AppendChild(item);
                }
            }
            dom.Save(personal + dir + listName);
        }

        /// <summary>
        /// Puts what the given user sent onto this book's pages, next to the objects already
        /// there.
        /// </summary>
        public void FileDown(string student)
        {
            string personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string dir = personal + interactionDir(student);
            if (!Directory.Exists(dir))
            {
                MessageBox.Show("받을 자료가 없습니다", "디지털참고서");
                return;
            }

            BinaryFormatter binaryFormatter = new BinaryFormatter();
            if (File.Exists(dir + "FreeLines.dat"))
            {
                using (FileStream fs = new FileStream(dir + "FreeLines.dat", FileMode.Open, FileAccess.Read))
                {
                    List<FreeLines>[] lines = (List<FreeLines>[])binaryFormatter.Deserialize(fs);
                    for (int i = 0; i < lines.Length && i < paths.Length; i++)
                        paths[i].AddRange(lines[i]);
                }
            }
            if (File.Exists(dir + "DrawingFigures.dat"))
            {
                using (FileStream fs = new FileStream(dir + "DrawingFigures.dat", FileMode.Open, FileAccess.Read))
                {
                    List<DrawingFigure>[] figures = (List<DrawingFigure>[])binaryFormatter.Deserialize(fs);
                    for (int i = 0; i < figures.Length && i < UserDrawingList.Length; i++)
                        UserDrawingList[i].AddRange(figures[i]);
                }
            }

            foreach (string listName in new string[] { "LinkList.xml", "ImageList.xml", "AudioList.xml" })
            {
                if (!File.Exists(dir + listName))
                    continue;

                XmlDocument dom = new XmlDocument();
                dom.Load(dir + listName);
                foreach (XmlElement item in dom.SelectNodes("list/item"))
                {
                    int page = Convert.ToInt32(item.GetAttribute("page"));
                    string[] rect = item.GetAttribute("rect").Split(',');
                    int left = Convert.ToInt32(rect[0]);
                    int top = Convert.ToInt32(rect[1]);
                    int right = Convert.ToInt32(rect[2]);
                    int bottom = Convert.ToInt32(rect[3]);
                    string tag = item.GetAttribute("tag");

                    if (item.GetAttribute("type") == "UserLinkFigure")
                        objList[page].Add(new UserLinkFigure(left, top, right, bottom, tag, this));
                    else if (item.GetAttribute("type") == "UserLinkImgFigure")
                    {
                        // The icon is found by the name the tag holds, as when the book is opened.
                        ImgSet imgSet = ImgSetList.Find(s => s.Name == tag.Split('◆')[1]);
                        objList[page].Add(new UserLinkImgFigure(left, top, right, bottom,
                            imgSet == null ? null : imgSet.Originalimg, imgSet == null ? null : imgSet.Reverseimg, tag, this));
                    }
                    else if (item.GetAttribute("type") == "UserImageFigure")
                        objList[page].Add(new UserImageFigure(left, top, right, bottom, Image.FromFile(Path.GetFullPath(tag)), tag, this));
                    else if (item.GetAttribute("type") == "UserAudioFigure")
                        objList[page].Add(new UserAudioFigure(left, top, right, bottom,
                            DigitalBook.Properties.Resources.녹음, DigitalBook.Properties.Resources.녹음r, tag, this));
                }
            }
            view.userDrawingControl.Refresh();
        }

        #endregion
    }
}
