/*
 * Hosts the book viewer. The constructor wires a DLEController to the split container's two
 * panels, keeps a Graphics on the controller's display panel, and points the static Instance at
 * the most recently built viewer. Documents are opened through the controller, after which an
 * onPageChange handler keeps the parent form's page box, page label and track bar in step.
 * Ctrl+wheel steps the parent's zoom combo box, keys navigate pages, nudge the link figure or
 * delete an annotation, and in PEN mode the mouse handlers draw freehand strokes straight onto the
 * display panel. The parent form must be supplied, as most handlers read its controls or drawing
 * settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml;
using System.Data.OleDb;


namespace DigitalBook
{
    public partial class DLEViewer : UserControl
    {
        #region 폼 디자이너 추가
        public ToolTip toolTip1;
        private System.Drawing.Point mouseOffset;
        const string ProgramTitle = "Heracles";

        /// <summary>
        /// Overwritten by every constructor call, so it refers to the last DLEViewer created, not
        /// necessarily the one on screen.
        /// </summary>
        public static DLEViewer Instance;
        string lastValidPageNumber = "1";
        public FormHeracles parent;
        #endregion

        private string m_filePath;
        private XmlDocument m_dom;
        private OleDbConnection m_oleConn;
        private bool isFileOpen;

        private bool IsFileOpen
        {
            get { return isFileOpen; }
            set { isFileOpen = value; }
        }

        public string FilePath
        {
            get { return m_filePath; }
            set { m_filePath = value; }
        }

        public DLEViewer(FormHeracles _frmMain)
        {                                   
            // InitializeComponent must run first, because viewPanel and
            // ViewingSurfaceSplitContainer are created there and passed to the controller below.
            InitializeComponent();
            // 뷰 컨트롤 비활성화
            this.disableControls();
            // The parent must be set before any event fires, since the wheel, key and mouse
            // handlers all read parent's controls or settings.
            this.parent = _frmMain;
            // get a handle on the controller module, required to implement the user interface
            userInterfaceControls = new DLEController(viewPanel, ViewingSurfaceSplitContainer.Panel1, this);
            // One Graphics is taken from the display panel's window handle and reused by every
            // freehand stroke; whatever it draws goes straight to the screen.
            g = Graphics.FromHwnd(userInterfaceControls.displayPanel.Handle);

            //left panel 숨기기
            // initially the thumbnail viewer is hidden since no documents are open
            this.ViewingSurfaceSplitContainer.Panel1Collapsed = true;

            userInterfaceControls.PageDisplayMode = DigitalBook.PageViewMode.singlePage;

            // setup default annotation font size
            createFontSizes();

            Instance = this;

            // Both the arrow-style and page-style scroll steps move the view by 240 pixels.
            viewPanel.VerticalScroll.SmallChange = 240;
            viewPanel.VerticalScroll.LargeChange = 240;

        }

        #region Handle Events

        /**
         * 1. Disables all Viewer controls.
         */
        private void disableControls()
        {
            // Guarded because the constructor calls this before the controller exists.
            if (userInterfaceControls != null)
            {
                // 페이지 바뀔때마다 페이지넘버 변경 이벤트 효과 삭제
                userInterfaceControls.onPageChange -= (displayablePageNumber) =>
                    {
                        parent.TbxCurrentPageNo.Text = displayablePageNumber;
                        // Int32.Parse throws FormatException if the page string is not an integer,
                        // and TrackBar.Value throws ArgumentOutOfRangeException outside
                        // Minimum..Maximum.
                        parent.trackBarPage.Value = Int32.Parse(displayablePageNumber);
                        parent.lblTotalPageNo.Text = userInterfaceControls.NumberOfPages.ToString();
                    };
            }
        }

        /**
         * 2. Enables all Viewer controls.
         */
        private void enableControls()
        {
            // 페이지 바뀔때마다 페이지넘버 변경 이벤트 효과 부여
            userInterfaceControls.onPageChange += (displayablePageNumber) =>
                {
                    parent.TbxCurrentPageNo.Text = displayablePageNumber;
                    parent.trackBarPage.Value = Int32.Parse(displayablePageNumber);
                    parent.lblTotalPageNo.Text = userInterfaceControls.NumberOfPages.ToString();
                };
        }

        /**
        * 3. create font sizes
        */
        private void createFontSizes()
        {
            // The free-text annotation font size is fixed at 10 here; nothing else in the viewer
            // changes it.
            userInterfaceControls.FreeTextAnnotationFontSize = 10;
        }

        /**
         * 4. open the given document
         */
        public void openDocument(String fileName)
        {
            // The controller leaves document null when opening fails, which the check below uses
            // to decide between enabling and disabling the page-change handler.
            this.userInterfaceControls.openDocument(fileName);

            if (userInterfaceControls.document != null)
            {
                enableControls();
                // Widens the split container to the splitter distance plus the rendered page width
                // and keeps its height; for example, a 351-pixel splitter and an 800-pixel view
                // give a width of 1151.
                this.ViewingSurfaceSplitContainer.Size = new Size(this.ViewingSurfaceSplitContainer.SplitterDistance + this.userInterfaceControls.view.Width, this.ViewingSurfaceSplitContainer.Height);
                // Focus goes to viewPanel so that its KeyDown, KeyUp and MouseWheel handlers
                // receive input right away.
                this.viewPanel.Focus();
                
            }
            else
                disableControls();
        }
        #endregion

        #region 페이지 확대 축소 
        /// <summary>
        /// Works only while Ctrl alone is held. Delta is divided by 120, so a wheel movement
        /// smaller than one full notch gives 0 and is ignored.
        /// </summary>
        private void ViewingSurfaceSplitContainer_Panel2_MouseWheel(object sender, MouseEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control && e.Delta / 120 > 0)
            {
                // The zoom index is clamped to 0..4: at index 4 scrolling up leaves it at 4, yet
                // changeZoomLevel is still called with the unchanged index.
                if (parent.comboBoxZoomRatio.SelectedIndex < 4)
                    parent.comboBoxZoomRatio.SelectedIndex = parent.comboBoxZoomRatio.SelectedIndex + 1;
                userInterfaceControls.changeZoomLevel(parent.comboBoxZoomRatio.SelectedIndex);
                this.viewPanel.Focus();
            }
            else if (Control.ModifierKeys == Keys.Control && e.Delta / 120 < 0)
            {
                // Index 0 is the lower bound; scrolling down from it re-applies zoom level 0.
                if (parent.comboBoxZoomRatio.SelectedIndex != 0)
                    parent.comboBoxZoomRatio.SelectedIndex = parent.comboBoxZoomRatio.SelectedIndex - 1;
                userInterfaceControls.changeZoomLevel(parent.comboBoxZoomRatio.SelectedIndex);
                this.viewPanel.Focus();
            }
        }
        #endregion

        #region 키보드로 페이지 이동

        private void ViewingSurfaceSplitContainer_Panel2_KeyDown(object sender, KeyEventArgs e)
        {
            // The Ctrl+F check is separate from the switch below, so F still falls through to the
            // switch's default case.
            if (e.Modifiers == Keys.Control)  //Ctrl + F 누를 시 검색바 활성화.
            {
                if (e.KeyCode == Keys.F)
                {
                   // Calls the parent's top_05_Click handler directly with null arguments.
                   parent.top_05_Click(null,null);
                }
            }

            switch (e.KeyCode)
            {
                case Keys.Prior: //page up
                    this.userInterfaceControls.previousPage();
                    break;
                case Keys.Next://page down
                    this.userInterfaceControls.nextPage();
                    break;
                case Keys.Home:
                    this.userInterfaceControls.firstPage();
                    break;
                case Keys.End:
                    this.userInterfaceControls.lastPage();
                    break;
                // Shift state is tracked in the controller's inputDeviceState: set on KeyDown here
                // and cleared in KeyUp.
                case Keys.ShiftKey:
                    this.userInterfaceControls.inputDeviceState.shiftKeyPressed = true;
                    break;
                case Keys.Delete:
                    userInterfaceControls.deleteAnnotation();
                    break;
                case Keys.Control | Keys.Up:
                    userInterfaceControls.MoveLinkFigure(0, -1);
                    break;
                // A bare arrow moves the link figure 5 pixels; the Ctrl-combined cases move it 1
                // pixel.
                case Keys.Up:
                    userInterfaceControls.MoveLinkFigure(0, -5);
                    break;
                case Keys.Control | Keys.Down:
                    userInterfaceControls.MoveLinkFigure(0, 1);
                    break;
                case Keys.Down:
                    userInterfaceControls.MoveLinkFigure(0, 5);
                    break;
                case Keys.Control | Keys.Left:
                    userInterfaceControls.MoveLinkFigure(-1, 0);
                    break;
                case Keys.Left:
                    userInterfaceControls.MoveLinkFigure(-5, 0);
                    break;
                case Keys.Control | Keys.Right:
                    userInterfaceControls.MoveLinkFigure(1, 0);
                    break;
                case Keys.Right:
                    userInterfaceControls.MoveLinkFigure(5, 0);
                    break;

                default:
                    break;
            }
        }

        private void ViewingSurfaceSplitContainer_Panel2_KeyUp(object sender, KeyEventArgs e)
        {
            //two types of keyboard event that affect navigation based on mouse position are keyup and keydown
            //since we want the action to be invoked when the key smashing is done, we choose keyUp
            switch (e.KeyCode)
            {

                case Keys.ShiftKey:
                    // Clearing the flag on release keeps inputDeviceState in step with the
                    // physical key, so shift-dependent actions stop once Shift is let go.
                    this.userInterfaceControls.inputDeviceState.shiftKeyPressed = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Arrow, Home, End and Delete keys are caught here before normal key processing, which
        /// matters when the split container rather than viewPanel holds focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {

            int verticalScrollValue = this.viewPanel.VerticalScroll.Value;
            int horizontalScrollValue = this.viewPanel.HorizontalScroll.Value;
            // ActiveControl.ToString() includes the control's type name, so this matches only
            // while a SplitContainer is the active control.
            if (this.ActiveControl != null && this.ActiveControl.ToString().Contains("SplitContainer"))
            {

                // keyData carries the modifier bits, so Ctrl+arrow matches the 1-pixel cases and a
                // bare arrow matches the 5-pixel cases.
                switch (keyData)
                {
                    case Keys.Control | Keys.Up:
                        userInterfaceControls.MoveLinkFigure(0, -1);
                        break;
                    case Keys.Up:
                        userInterfaceControls.MoveLinkFigure(0, -5);
                        break;
                    case Keys.Control | Keys.Down:
                        userInterfaceControls.MoveLinkFigure(0, 1);
                        break;
                    case Keys.Down:
                        userInterfaceControls.MoveLinkFigure(0, 5);
                        break;
                    case Keys.Control | Keys.Left:
                        userInterfaceControls.MoveLinkFigure(-1, 0);
                        break;
                    case Keys.Left:
                        userInterfaceControls.MoveLinkFigure(-5, 0);
                        break;
                    case Keys.Control | Keys.Right:
                        userInterfaceControls.MoveLinkFigure(1, 0);
                        break;
                    case Keys.Right:
                        userInterfaceControls.MoveLinkFigure(5, 0);
                        break;
                    case Keys.Home:
                        this.userInterfaceControls.firstPage();
                        break;
                    case Keys.End:
                        this.userInterfaceControls.lastPage();
                        break;
                    case Keys.ShiftKey:
                        this.userInterfaceControls.inputDeviceState.shiftKeyPressed = true;
                        break;
                    case Keys.Delete:
                        userInterfaceControls.deleteAnnotation();
                        break;

                    default:
                        break;
                }
            }
            // Returning the base result instead of true lets the key continue on to the usual
            // handling after the action above.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion


        public void Dispose()
        {
            // disableControls runs before the controller's Dipose because it dereferences
            // userInterfaceControls.
            this.disableControls();
            userInterfaceControls.Dipose();
        }

        /**
         * open from web
         */
        public void openFromWebCtor(String filename)
        {
            // Unlike openDocument, this detaches the page-change handler before opening and also
            // sets up the track bar range.
            this.disableControls();

            this.userInterfaceControls.openDocument(filename);

            if (userInterfaceControls.document != null)
            {
                enableControls();
                parent.TbxCurrentPageNo.Text = "1";
                parent.lblTotalPageNo.Text = userInterfaceControls.NumberOfPages.ToString();
                // The range is set to 1..NumberOfPages so that the page-change handler's
                // trackBarPage.Value assignment stays within bounds.
                parent.trackBarPage.Minimum = 1;    // 트랙바 페이지 최저 1
                parent.trackBarPage.Maximum = userInterfaceControls.NumberOfPages; // 트랙바 페이지 최대 
                this.ViewingSurfaceSplitContainer.Size = new Size(this.ViewingSurfaceSplitContainer.SplitterDistance + this.userInterfaceControls.view.Width, this.ViewingSurfaceSplitContainer.Height);
                this.viewPanel.Focus();
            }

        }

        /// <summary>
        /// Recursively copies every file and subdirectory of source into target, creating target if
        /// needed. Files with the same name are overwritten because CopyTo is called with true.
        /// </summary>
        public static void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            // Check if the target directory exists, if not, create it.
            if (System.IO.Directory.Exists(target.FullName) == false)
            {
                System.IO.Directory.CreateDirectory(target.FullName);
            }

            // Copy each file into it’s new directory. 
            foreach (System.IO.FileInfo fi in source.GetFiles())
            {
                Console.WriteLine(@"Copying {0}\{1}", target.FullName, fi.Name);
                fi.CopyTo(System.IO.Path.Combine(target.ToString(), fi.Name), true);

            }

            // Copy each subdirectory using recursion.
            foreach (System.IO.DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                System.IO.DirectoryInfo nextTargetSubDir =
                    target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }



        #region mouse event
        private void viewPanel_MouseDown(object sender, MouseEventArgs e)
        {

            // Only PEN mode reacts to the mouse; NORMAL and PAINT do nothing here, and the same
            // holds for move and up.
            switch (parent.currentDType)
            {
                case DRAWTYPE.NORMAL:
                    break;

                case DRAWTYPE.PEN:
                    event_paint_mouse_down(e);
                    break;

                case DRAWTYPE.PAINT:
                    break;

            }
        }


        private void viewPanel_MouseMove(object sender, MouseEventArgs e)
        {
            switch (parent.currentDType)
            {
                case DRAWTYPE.NORMAL:
                    break;

                case DRAWTYPE.PEN:
                    event_paint_mouse_move(e);
                    break;

                case DRAWTYPE.PAINT:
                    break;
            }
        }

        private void viewPanel_MouseUp(object sender, MouseEventArgs e)
        {
            switch (parent.currentDType)
            {
                case DRAWTYPE.NORMAL:
                    break;

                case DRAWTYPE.PEN:
                    event_paint_mouse_up(e);
                    break;

                case DRAWTYPE.PAINT:
                    break;
            }
        }
        #endregion

        #region 그리기 이벤트 함수
        private Graphics g;

        /// <summary>
        /// True between mouse down and mouse up, so moves without a pressed stroke draw nothing.
        /// </summary>
        private Boolean onDrawing = false;

        GraphicsPath path;

        Point curPoint;

        Point prePoint;

        private void event_paint_mouse_down(MouseEventArgs e)
        {
            // Each press starts a fresh path, so one stroke never joins the previous one.
            path = new GraphicsPath();
            path.StartFigure();

            prePoint.X = e.X;
            prePoint.Y = e.Y;

            this.onDrawing = true;
        }

        private void event_paint_mouse_move(MouseEventArgs e)
        {
            // A move only draws while onDrawing is true, which requires event_paint_mouse_down to
            // have run and created path.
            if (this.onDrawing == true)
            {
                curPoint.X = e.X;
                curPoint.Y = e.Y;
               
                // Adds the segment from the last point to the current one; for example, points
                // (10,10) then (14,12) add the line (10,10)-(14,12).
                path.AddLine(prePoint, curPoint);

                // The whole path is redrawn on every move, not just the new segment, using the
                // parent's opacity as alpha and its thickness as pen width.
                using (Pen p = new Pen(Color.FromArgb(parent.selectedOpacity,parent.selectedColor), parent.selectedThickness))
                    g.DrawPath(p, path);

                // The current point becomes the start of the next segment.
                prePoint.X = e.X;
                prePoint.Y = e.Y;
            }
           
        }

        private void event_paint_mouse_up(MouseEventArgs e)
        {
            this.onDrawing = false;
            // The finished stroke is redrawn with alpha raised by 10 and width raised by 2;
            // Color.FromArgb throws ArgumentException if selectedOpacity+10 exceeds 255.
            Pen p = new Pen(Color.FromArgb(parent.selectedOpacity+10, parent.selectedColor), parent.selectedThickness+2);

            g.DrawPath(p, path);



        }
        #endregion


        
    }



}
