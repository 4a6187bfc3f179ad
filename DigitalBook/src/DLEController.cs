/*
 * Routes a mouse press on the drawing surface to behaviour chosen by the current application mode.
 * Modes include marquee or click zoom, selecting figures, pen-tool drawing and erasing, ticking
 * answers, text selection, and following links, audio, files and notes in reading mode. Most hit
 * tests add the panel's scroll offsets to the press point so figures are found in scrolled
 * document space, while new drawing figures divide the raw point by the zoom factor instead. The
 * handler shares its work with the view, the zoom manager, the annotation manager and per-page
 * figure lists. Fields it writes, such as m_beforeDragPoint, m_capture, m_selectedObj, tmpX/tmpY
 * and the pan-capture points, keep their values after it returns.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Runtime.InteropServices;
using SHDocVw;
using System.ServiceModel;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;
using AxShockwaveFlashObjects;
using System.Net;

namespace DigitalBook
{
    public partial class DLEController
    {
        /// <summary>
        /// Win32 call that brings a top-level window to the front by its handle; the handler passes
        /// it the handle of each browser window or note form it opens.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SetForegroundWindow(int hWnd);

        /// <summary>
        /// Win32 lookup of a top-level window by class name and title, returning its handle as an
        /// int, or zero when no window matches.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Set in reading mode, together with displayPanel.Cursor, to the cursor loaded when a
        /// press starts a pan on empty space.
        /// </summary>
        public System.Windows.Forms.Cursor currentCursor;

        private UserC_flash selectFlashObj;
        private FormHeracles.EdgeType flashSelectType;

        /// <summary>
        /// Click-zoom mode changes the zoom and re-centres only while this is non-null.
        /// </summary>
        public DLEDocument document;

        /// <summary>
        /// Provides the zoom manager, the user drawing control that is refreshed after most
        /// presses, and tile and centring operations.
        /// </summary>
        public DLEView view;

        /// <summary>
        /// Reached as parent.parent to get the pen tool form's DrawType and the ChangePage call
        /// used by user and image links.
        /// </summary>
        public DLEViewer parent;

        /// <summary>
        /// Click-zoom and marquee-zoom presses write mouseDownPointWithScrolling here, and
        /// shiftKeyPressed chooses zooming out instead of in.
        /// </summary>
        public InputDeviceState inputDeviceState;
        public FrmBookmark m_frmBookmark;
        public FormSelectWordPhrase SWPForm;

        public string filenameonly;

        public DirectoryInfo ThumnailDirInfo;

        internal string path_t;

        private XmlDocument m_dom;

        public XmlDocument m_dom_t;

        /// <summary>
        /// Tags of notes whose FormNote window was opened from reading mode, so a second press on
        /// the same note opens no second window; this file only adds to it.
        /// </summary>
        public List<string> OpendNoteBox;
        public List<int> StudySeq;
        public FrmLinkURL m_frmLinkURL;

        public FormNote m_formNote;

        public FormRecordSound m_formRecord;

        /// <summary>
        /// Its scroll values turn client coordinates into document coordinates for hit tests, e.g.
        /// a press at X 100 with horizontal scroll 300 tests X 400.
        /// </summary>
        public Panel displayPanel;

        public Panel contentTablePanel;

        public Control bookmarkControl;

        public Control layersControl;

        public Point curPoint;
        public Point prePoint;
        public GraphicsPath path;
        public Graphics g;

        private MyTextbox tbox;

        public AnnotationManager annotationManager;
        public BookmarkManager bookmarkManager;
        public LayersManager layersManager;
        public TextSearchManager textSearchManager;

        /// <summary>
        /// Set to "@" when a press in problem-solving mode begins an answer line.
        /// </summary>
        private string anwForLine;

        /// <summary>
        /// Used as both endpoints of a new answer LineFigure, so that line starts with zero length.
        /// </summary>
        private Point lineStartPoint;

        private string m_encCode;

        public List<Datalogics.PDFL.Point> annotationVertices;

        public int insertPosition;

        private PageChange m_onPageChange;

        public string FixedTextOfUserLink;

        public int selectedPageNo;

        private bool m_isChanged;

        /// <summary>
        /// Set on every left press in selection and memorize-selection modes, even when no figure
        /// was hit.
        /// </summary>
        private bool m_capture;

        public object m_obj;

        public string m_assessment;

        public string[] metainfoForEachPage;
        public string xml_bookcode;
        private List<cContent> xml_ContentList;
        private List<Datapage> xml_DatapageList;
        private List<cBookmark> xml_BookmarkList;
        private int m_gyuckWidth;
        private int m_gyuckHeight;
        private int m_autoSaveValue;
        private int m_autoSaveTimespan;

        private List<ImgSet> m_imgSetList;

        public ImageList m_imgList;

        public ImageList m_resourceList;

        public List<MyTextbox>[] ansTBoxListArray;

        public List<PictureBox>[] picListForQstAreaArray;

        public MyArrayList[] objList;

        public MyArrayList[] drawList;

        internal bool m_isSolving;

        private List<int> m_solvePages;
        private List<StudyHistory> m_studyList;
        private List<StudyHistory> m_OldStudyList;
        private List<StudyHistory> m_NewStudyList;

        private string m_filePath;

        public String FreeLinesPath;
        public String DrawingFiguresPath;
        public String PenSettingPath;

        private List<Point> points;
        private Pen pen;
        private List<FreeLines>[] paths;

        public string m_formulaPath;

        /// <summary>
        /// One list per page, indexed by currentPageNumber; problem-solving presses toggle the
        /// ticks of the current page.
        /// </summary>
        public List<TickFigure>[] tickList;
        public List<LineFigure>[] lineList;
        /// <summary>
        /// Per-page answer areas; a press inside one toggles the ticks that share its code and
        /// number.
        /// </summary>
        public List<RectTextFigure0>[] rect0List;
        public List<tBoxFigure>[] tBoxfList;
        public List<CoverFigure>[] CoverList;
        public List<RectFigure>[] MemorizeList;
        public List<DrawingFigure>[] UserDrawingList;
        public List<UserC_flash>[] flashArray;
        public List<RectForQArea>[] rect4QAreaList;


        private string m_bookDataDir;
        private Thread m_drawingThread;
        /// <summary>
        /// Press point in raw client coordinates, with no scroll offset added; it is recorded
        /// before the mode dispatch, for every mode.
        /// </summary>
        private Point m_beforeDragPoint;
        private Cursor myCursor;
        private MyTextbox m_curSelectTextbox;

        public bool isDrawText;
        public List<Datalogics.PDFL.Quad>[] highlightQuadsArray;
        private object m_sender;

        private bool isTransColor;

        private string m_tempText;
        private string m_tempText2;
        private int m_tempIndex;
        private List<Datapage> xml_DatapageList_t;
        private List<cBookmark> xml_BookmarkList_t;
        private Color m_tempColor;

        /// <summary>
        /// Handles a press in one pass: it sets the two switches, locks scrolling when a figure is
        /// under the pointer, focuses the panel, records the press point, and then runs exactly one
        /// branch chosen by appFunctionMode.
        /// </summary>
        public void UserDrawingControl_MouseDown(object sender, MouseEventArgs e)
        {

            // Both switches are set on every press, whatever the mode or button.
            AnnotationShapeSwich = true;

            TextSelectModeSwich = true;

            // Scrolling is locked when any figure lies under the press in document coordinates;
            // nothing in this method clears the flag.
            if (findFigureByPoint2(e.X + displayPanel.HorizontalScroll.Value, e.Y + displayPanel.VerticalScroll.Value) != null)
                scrollLock = true;

            // Focusing the panel sends later keyboard input, such as the Shift state read in
            // click-zoom mode, to the surface that was pressed.
            displayPanel.Focus();

            string selectedText = String.Empty;

            //마우스 포인트 위치 잡아내기

            m_beforeDragPoint = new Point(e.X, e.Y);

            // New annotations are started only with the left button; other buttons do nothing in
            // this mode.
            if (appFunctionMode == ApplicationFunctionMode.AnnotationShapeCreateMode && e.Button == MouseButtons.Left)
            {
                annotationManager.userMousedDownWhileInCreateNewAnnotationMode(e.X, e.Y);
            }
            else if (appFunctionMode == ApplicationFunctionMode.MarqueeZoomMode)
            {
                // -----------marquee zoom-------- for begin drawing

                Point mouseScreenPos = displayPanel.PointToClient(Cursor.Position);
                // Unlike click-zoom mode, the marquee start is stored in client coordinates
                // without scroll offsets, and it is read from Cursor.Position rather than from e.
                inputDeviceState.mouseDownPointWithScrolling.documentPoint = new Point(mouseScreenPos.X, mouseScreenPos.Y);
                // Records the zoom in force at the press, so the point can later be related to the
                // scale it was taken at.
                inputDeviceState.mouseDownPointWithScrolling.scaleFactorUsed = view.zoomManager.currentCombinedZoomAndMonitorResolution;

                view.zoomManager.beginDrawingMarquee(e.X, e.Y);

                // The marquee's start corner is kept in tmpX/tmpY for the rest of the drag.
                tmpX = e.X;
                tmpY = e.Y;
                view.userDrawingControl.Refresh();

                // -------------------End marquee zoom-----------            
            }
            else if (appFunctionMode == ApplicationFunctionMode.ZoomMode)
            {
                // Click-zoom turns the current cursor position into a document point by adding the
                // scroll offsets, e.g. client (50, 40) with scroll (0, 600) gives (50, 640).
                Point mouseScreenPos = displayPanel.PointToClient(Cursor.Position);
                Point r = new Point(displayPanel.HorizontalScroll.Value, displayPanel.VerticalScroll.Value);
                inputDeviceState.mouseDownPointWithScrolling.documentPoint = new Point(mouseScreenPos.X + r.X, mouseScreenPos.Y + r.Y);
                inputDeviceState.mouseDownPointWithScrolling.scaleFactorUsed = view.zoomManager.currentCombinedZoomAndMonitorResolution;
                if (document != null)
                {
                    // Holding Shift zooms out; otherwise the press zooms in.
                    if (inputDeviceState.shiftKeyPressed)
                    {
                        decreaseZoom();
                    }
                    else
                    {
                        increaseZoom();
                    }
                    // Re-centres on the document point stored before the zoom changed, so the
                    // clicked spot stays in view.
                    view.centerDocumentToPoint(inputDeviceState.mouseDownPointWithScrolling);
                }
                // Cached tiles are discarded and the view repainted even when no document is
                // loaded.
                view.destroyAllTileArraysForAllPages();
                view.Refresh();
            }
            else if (appFunctionMode == ApplicationFunctionMode.MemorizeSelectionMode)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // in selection mode click on an annotation and drag it to move.
                    allFiguresNotSelected();
                    allFlashObjNotSelected();
                    // Only memorize figures are searched; a hit is highlighted only when it is
                    // exactly a RectFigure.
                    m_selectedObj = findFigureByPointForMemorize(e.X + displayPanel.HorizontalScroll.Value, e.Y + displayPanel.VerticalScroll.Value);
                    if (m_selectedObj != null)
                    {
                        if (m_selectedObj.GetType() == typeof(RectFigure))
                        {
                            RectFigure q = (RectFigure)m_selectedObj;
                            q.selected(true);
                            m_capture = true;
                        }
                    }
                    // Capture begins even on a miss, so a drag can follow any left press.
                    m_capture = true;
                }
            }
            else if (appFunctionMode == ApplicationFunctionMode.SelectionMode)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // in selection mode click on an annotation and drag it to move.
                    allFiguresNotSelected();
                    allFlashObjNotSelected();
                    // Searches the user's figures at the scrolled point; a hit is highlighted and
                    // captured, and a miss starts a new annotation at the raw point.
                    m_selectedObj = findFigureByPointForUser(e.X + displayPanel.HorizontalScroll.Value, e.Y + displayPanel.VerticalScroll.Value);
                    if (m_selectedObj != null)
                    {
                        Figure selected = (Figure)m_selectedObj;
                        selected.selected(true);
                        m_capture = true;
                    }
                    else
                    {
                        annotationManager.userMousedDownWhileInCreateNewAnnotationMode(e.X, e.Y);
                    }
                    m_capture = true;
                }
            }
            else if (appFunctionMode == ApplicationFunctionMode.AnnotationPenTool)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Pen and paint presses only switch drawing on; the strokes themselves are not
                    // built here.
                    if (parent.parent.m_frmPenTool.DrawType == DRAWTYPE.PEN || parent.parent.m_frmPenTool.DrawType == DRAWTYPE.PAINT)
                    {
                        onDrawing = true;
                    }

                    else if (parent.parent.m_frmPenTool.DrawType == DRAWTYPE.ERAZE)
                    {
                        // The eraser gets the raw point and the scroll offsets separately; when
                        // nothing is removed, the press starts an annotation instead, and the
                        // surface is repainted in both cases.
                        if (removePathByPoint(e.X, e.Y,
                                              displayPanel.HorizontalScroll.Value,
                                              displayPanel.VerticalScroll.Value,
                                              remove_type.normal))
                        {
                        }
                        else
                        {
                            annotationManager.userMousedDownWhileInCreateNewAnnotationMode(e.X, e.Y);
                        }
                        view.userDrawingControl.Refresh();
                    }

                    else if (parent.parent.m_frmPenTool.DrawType == DRAWTYPE.LINE)
                    {
                        // The line starts with both ends at the press, stored in unzoomed page
                        // units by dividing by the zoom factor, e.g. X 300 at factor 1.5 is stored
                        // as 200; no scroll offset is added here.
                        setCurObject(new
                            UserDrawingLineFigure(
                            Convert.ToInt32(e.X / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.Y / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.X / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.Y / view.zoomManager._currentZoomFactor),
                            Pen.Color,
                            (int)Pen.Width,
                            view.zoomManager._currentZoomFactor));

                    }

                    else if (parent.parent.m_frmPenTool.DrawType == DRAWTYPE.CURVE)
                    {
                        // Curves take two presses: while curveStart is false the press is only
                        // remembered, and once it is true the figure is built from tmpX/tmpY to
                        // tmpX2/tmpY2, ignoring this press's own point.
                        if (!curveStart)
                        {
                            tmpX = e.X;
                            tmpY = e.Y;
                        }
                        else
                        {
                            setCurObject(new
                                UserDrawingCurveFigure(
                                Convert.ToInt32(tmpX / view.zoomManager._currentZoomFactor),
                                Convert.ToInt32(tmpY / view.zoomManager._currentZoomFactor),
                                Convert.ToInt32(tmpX2 / view.zoomManager._currentZoomFactor),
                                Convert.ToInt32(tmpY2 / view.zoomManager._currentZoomFactor),
                                Pen.Color,
                                (int)Pen.Width,
                                view.zoomManager._currentZoomFactor));
                            // The stored curve points are cleared after the figure is created, so
                            // the next curve starts from zero.
                            tmpX = 0;
                            tmpY = 0;
                            tmpX2 = 0;
                            tmpY2 = 0;
                        }
                    }

                    else if (parent.parent.m_frmPenTool.DrawType == DRAWTYPE.TRI)
                    {
                        // Triangle, rectangle, circle and star all start as a zero-size figure at
                        // the press, scaled to page units as for the line, so a later drag can
                        // size it.
                        setCurObject(new
                            UserDrawingTriFigure(
                            Convert.ToInt32(e.X / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.Y / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.X / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.Y / view.zoomManager._currentZoomFactor),
                            Pen.Color,
                            (int)Pen.Width,
                            view.zoomManager._currentZoomFactor));
                    }

                    else if (parent.parent.m_frmPenTool.DrawType == DRAWTYPE.RECT)
                    {
                        setCurObject(new
                            UserDrawingRectFigure(
                            Convert.ToInt32(e.X / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.Y / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.X / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.Y / view.zoomManager._currentZoomFactor),
                            Pen.Color,
                            (int)Pen.Width,
                            view.zoomManager._currentZoomFactor));
                    }

                    else if (parent.parent.m_frmPenTool.DrawType == DRAWTYPE.CIRCLE)
                    {
                        setCurObject(new
                            UserDrawingCircleFigure(
                            Convert.ToInt32(e.X / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.Y / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.X / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.Y / view.zoomManager._currentZoomFactor),
                            Pen.Color,
                            (int)Pen.Width,
                            view.zoomManager._currentZoomFactor));
                    }
                    else if (parent.parent.m_frmPenTool.DrawType == DRAWTYPE.STAR)
                    {
                        setCurObject(new
                            UserDrawingStarFigure(
                            Convert.ToInt32(e.X / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.Y / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.X / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(e.Y / view.zoomManager._currentZoomFactor),
                            Pen.Color,
                            (int)Pen.Width,
                            view.zoomManager._currentZoomFactor));
                    }
                }
            }
            else if (appFunctionMode == ApplicationFunctionMode.ProblemSolveMode)
            {
                // In problem-solving mode the selection is cleared on any button, before the
                // left-button check.
                allFiguresNotSelected();
                allFlashObjNotSelected();
                if (e.Button == MouseButtons.Left)
                {
                    bool selected = false;
                    // Every tick under the pointer flips between "hollow" and "tick"; ticks with
                    // any other type are left as they are but still count as hit.
                    foreach (TickFigure tempTF in tickList[currentPageNumber])
                    {
                        TickFigure t = tempTF;
                        if (t.isHit(e.X + displayPanel.HorizontalScroll.Value, e.Y + displayPanel.VerticalScroll.Value))
                        {
                            if (t.type == "hollow")
                            {
                                t.type = "tick";
                            }
                            else if (t.type == "tick")
                            {
                                t.type = "hollow";
                            }
                            selected = true;
                        }
                    }
                    // When no tick was hit directly, pressing an answer area flips every tick on
                    // the page whose code and number match that area's.
                    if (!selected)
                    {
                        foreach (RectTextFigure0 tempRTF in rect0List[currentPageNumber])
                        {
                            if (tempRTF.isHit(e.X + displayPanel.HorizontalScroll.Value, e.Y + displayPanel.VerticalScroll.Value))
                            {
                                string tickCode = tempRTF.getCurrentCode();
                                string tickNum = tempRTF.getCurrentNum();

                                foreach (TickFigure tempTF in tickList[currentPageNumber])
                                {
                                    TickFigure t = tempTF;
                                    if (tickCode == t.getCurrentCode() && tickNum == t.getCurrentNum())
                                    {
                                        selected = true;
                                        if (t.type == "hollow")
                                        {
                                            t.type = "tick";
                                        }

                                        else if (t.type == "tick")
                                        {
                                            t.type = "hollow";
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The answer-line check runs whether or not a tick was toggled above.
                    if (AnnotationShape == AnnotationShape.ANWLINE)
                    {
                        anwForLine = "@";

                        string anwNum = string.Empty;
                        string anwCode = string.Empty;
                        // findAnwPoint fills anwNum and anwCode through ref; when it returns
                        // false, the press only repaints the surface.
                        if (!findAnwPoint(e.X, e.Y, ref anwNum, ref anwCode))
                        {
                            view.userDrawingControl.Refresh();
                        }
                        else
                        {
                            setCurObject(new LineFigure(
                                             lineStartPoint.X,
                                             lineStartPoint.Y,
                                             lineStartPoint.X,
                                             lineStartPoint.Y,
                                             Color.Black,
                                             Color.Black,
                                             1,
                                             "ANWLINE",
                                             anwNum,
                                             anwCode, this));

                            // The annotation manager's start point is kept in raw client
                            // coordinates, with no scroll offset.
                            annotationManager.startPoint.X = e.X;
                            annotationManager.startPoint.Y = e.Y;
                        }
                    }
                    else
                    {
                        // With any other shape selected, the left press starts a normal
                        // annotation.
                        annotationManager.userMousedDownWhileInCreateNewAnnotationMode(e.X, e.Y);
                    }
                }
            }
            else if (appFunctionMode == ApplicationFunctionMode.TextSelectMode)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Text selection starts through the same annotation-creation call as the other
                    // modes.
                    annotationManager.userMousedDownWhileInCreateNewAnnotationMode(e.X, e.Y);
                }
            }
            else if (appFunctionMode == ApplicationFunctionMode.ReadyMode)
            {
                // Reading mode clears the selection before acting, on any button.
                allFiguresNotSelected();

                if (e.Button == MouseButtons.Left)
                {
                    // Hit test for reading mode, at the press point plus the scroll offsets.
                    Object obj = findFigureByPoint2(e.X + displayPanel.HorizontalScroll.Value, e.Y + displayPanel.VerticalScroll.Value);
                    if (obj != null)
                    {
                        Figure selected = (Figure)obj;
                        selected.selected(true);
                        // The figure's tag holds ◆-separated fields: field 0 picks the link kind,
                        // and field 3 holds the URL, the page number, or a value with the page
                        // after an '&'.
                        string savedData = selected.getCurrentTag();
                        string[] arrayOfSplit = savedData.Split('◆');

                        if (selected.GetType() == typeof(UserLinkFigure))
                        {

                            // Kind "1" opens the URL, with the domain placeholder replaced, in a
                            // new browser window sized 820 by 660 with menu, tool, address and
                            // status bars hidden; it is brought to the front before the size and
                            // bars are set.
                            if (arrayOfSplit[0] == "1")
                            {
                                string URL = arrayOfSplit[3];
                                URL = URL.Replace("$$$DOMAINURL$$$", domainWithoutWWW);
                                var webbrowser = new InternetExplorer();
                                object emptyObj = null;
                                webbrowser.Navigate(URL, ref emptyObj, ref emptyObj, ref emptyObj, ref emptyObj);
                                SetForegroundWindow(webbrowser.HWND);
                                webbrowser.Width = 820;
                                webbrowser.Height = 660;
                                webbrowser.MenuBar = false;
                                webbrowser.ToolBar = 0;
                                webbrowser.AddressBar = false;
                                webbrowser.StatusBar = false;
                                webbrowser.Resizable = true;
                                webbrowser.Visible = true;
                            }

                            else if (arrayOfSplit[0] == "2")
                            {
                                // Kind "2" stores a one-based page, so "5" goes to page index 4.
                                parent.parent.ChangePage(Int32.Parse(arrayOfSplit[3]) - 1, false);
                            }

                            else if (arrayOfSplit[0] == "3")
                            {
                                // Kind "3" stores "name&page" and uses the part after '&';
                                // "Intro&12" goes to page index 11.
                                parent.parent.ChangePage(Int32.Parse(arrayOfSplit[3].Split('&')[1]) - 1, false);
                            }
                        }
                        else if (selected.GetType() == typeof(LinkFigure))
                        {
                            if (arrayOfSplit[0] == "1")
                            {
                                string URL = arrayOfSplit[3];
                                URL = URL.Replace("$$$DOMAINURL$$$", domainWithoutWWW);
                                var webbrowser = new InternetExplorer();
                                object emptyObj = null;
                                webbrowser.Navigate(URL, ref emptyObj, ref emptyObj, ref emptyObj, ref emptyObj);
                                SetForegroundWindow(webbrowser.HWND);
                                webbrowser.Width = 820;
                                webbrowser.Height = 660;
                                webbrowser.MenuBar = false;
                                webbrowser.ToolBar = 0;
                                webbrowser.AddressBar = false;
                                webbrowser.StatusBar = false;
                                webbrowser.Resizable = true;
                                webbrowser.Visible = true;
                            }

                            else if (arrayOfSplit[0] == "2")
                            {
                                // Built-in links go through goToPage, whereas user links use
                                // parent.parent.ChangePage.
                                goToPage(Int32.Parse(arrayOfSplit[3]) - 1);
                            }

                            else if (arrayOfSplit[0] == "3")
                            {
                                // A bookmark link holds "name&page", as the user's and icon links do.
                                goToPage(Int32.Parse(arrayOfSplit[3].Split('&')[1]) - 1);
                            }
                        }

                        else if (selected.GetType() == typeof(ImageFigure) ||
                            selected.GetType() == typeof(UserImageFigure))
                        {
                        }

                        else if (selected.GetType() == typeof(AudioFigure) ||
                                 selected.GetType() == typeof(UserAudioFigure))
                        {
                            // The local path joins the Personal folder and the whole tag with no
                            // separator added, so the tag must begin with its own separator.
                            string filePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                                              selected.getCurrentTag();
                            try
                            {
                                if (selected.getCurrentTag().StartsWith("http://"))
                                {
                                    string url =
                                        Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                                        "\\HappyEBook\\interaction" +
                                        Path.GetFileName(selected.getCurrentTag().Split('◆')[0]);
                                    if (System.IO.File.Exists(url))
                                    {
                                        System.Diagnostics.Process.Start(url);
                                    }
                                    else
                                    {
                                        using (var wc = new WebClient())
                                            wc.DownloadFile(selected.getCurrentTag().Split('◆')[0], url);
                                        System.Diagnostics.Process.Start(url);
                                    }
                                }
                                else
                                    System.Diagnostics.Process.Start(filePath);
                            }
                            catch
                            {
                                // Any failure in download or launch ends here, and the user sees a
                                // message box instead of an exception.
                                MessageBox.Show("제대로된 음악 파일이 아닙니다", "연결 오류");
                            }
                        }

                        else if (selected.GetType() == typeof(FileFigure) ||
                                 selected.GetType() == typeof(UserFileFigure))
                        {
                            // Attached files follow the same cache-or-download-then-open steps as
                            // audio, with their own error message.
                            string filePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                                              selected.getCurrentTag();
                            try
                            {
                                if (selected.getCurrentTag().StartsWith("http://"))
                                {
                                    string url =
                                        Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                                        "\\HappyEBook\\interaction" +
                                        Path.GetFileName(selected.getCurrentTag().Split('◆')[0]);
                                    if (System.IO.File.Exists(url))
                                    {
                                        System.Diagnostics.Process.Start(url);
                                    }
                                    else
                                    {
                                        using (var wc = new WebClient())
                                            wc.DownloadFile(selected.getCurrentTag().Split('◆')[0], url);
                                        System.Diagnostics.Process.Start(url);
                                    }
                                }
                                else
                                    System.Diagnostics.Process.Start(filePath);
                            }
                            catch
                            {
                                MessageBox.Show("해당 파일에 연결된 프로그램이 없습니다.", "연결 오류");
                            }
                        }
                        else if (selected.GetType() == typeof(LinkImgFigure) ||
                            selected.GetType() == typeof(UserLinkImgFigure))
                        {

                            // Image links parse field 0 as a number, and this parse sits outside
                            // any try block.
                            var linkValue = savedData.Split('◆');
                            int clinkType = Int32.Parse(linkValue[0]);

                            if (clinkType == 1)
                            {
                                string URL = linkValue[3];
                                URL = URL.Replace("$$$DOMAINURL$$$", domainWithoutWWW);
                                // Image links also replace the user ID placeholder, and they open
                                // a smaller 800 by 600 window.
                                URL = URL.Replace("$$$ID$$$", UserID);
                                var webbrowser = new InternetExplorer();
                                object emptyObj = null;
                                webbrowser.Navigate(URL, ref emptyObj, ref emptyObj,
                                                    ref emptyObj, ref emptyObj);
                                SetForegroundWindow(webbrowser.HWND);
                                webbrowser.Width = 800;
                                webbrowser.Height = 600;
                                webbrowser.MenuBar = false;
                                webbrowser.ToolBar = 0;
                                webbrowser.AddressBar = false;
                                webbrowser.StatusBar = false;
                                webbrowser.Resizable = true;
                                webbrowser.Visible = true;
                            }

                            else if (clinkType == 2)
                            {
                                // Same one-based page convention as other links, e.g. "3" goes to
                                // page index 2.
                                parent.parent.ChangePage(Int32.Parse(linkValue[3]) - 1, false);
                            }

                            else if (clinkType == 3)
                            {
                                // Same "name&page" layout as bookmark links; the page after '&' is
                                // one-based.
                                parent.parent.ChangePage(Int32.Parse(linkValue[3].Split('&')[1]) - 1, false);
                            }
                        }
                        else if (selected.GetType() == typeof(BookmarkFigure) || 
                            selected.GetType() == typeof(UserBookmarkFigure))
                        {

                        }
                        else if (selected.GetType() == typeof(UserNoteFigure))
                        {
                            // The note's tag is the key in OpendNoteBox; a tag already listed
                            // opens nothing.
                            savedData = selected.getCurrentTag();
                            if (!OpendNoteBox.Contains(savedData))
                            {
                                OpendNoteBox.Add(savedData);
                                FormNote form = new FormNote(this, this.parent.parent, savedData);
                                form.Show();
                                // The form handle is narrowed to int to match the imported
                                // signature.
                                SetForegroundWindow(form.Handle.ToInt32());
                            }
                        }
                        // Returning here skips the final refresh, so a press that hit a figure
                        // does not repaint at the end.
                        return;
                    }
                    else
                    {
                        //아무것도 없을때 버튼 상태를 onClikc로 바꾸기 위해서. 
                        this.allFiguresNotSelected();
                        // On empty space the selection is dropped, and when no annotation kind is
                        // active a pan begins with start and current both at the press point.
                        this.m_selectedObj = null;
                        if (this.annotationManager._species == AnnotationSpecies.None)
                        {
                            _pointCurrent = e.Location;
                            _pointStart = e.Location;
                            _bMouseCaptured = true;
                            // Loads the cursor from a resource embedded beside this class's type
                            // and applies it to the panel.
                            Cursor hand = new Cursor(this.GetType(), "Resources.03.cur");
                            this.displayPanel.Cursor = hand;
                            currentCursor = hand;
                        }

                        // The annotation click handler runs on an empty press whether or not a pan
                        // began.
                        view.userDrawingControl.onSelectAnnotationClick();
                    }
                }
                // Reached for empty presses and non-left buttons in reading mode, but not after a
                // figure hit, which returns earlier.
                view.userDrawingControl.Refresh();
            }
        }
    }
}
