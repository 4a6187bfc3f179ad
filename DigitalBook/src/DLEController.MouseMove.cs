/*
 * Handles mouse movement over the drawing surface by choosing work from the controller's current
 * function mode and the button held. With the left button down it extends pen strokes, erases,
 * resizes or drags the selected figure, forwards marquee and annotation creation to other
 * managers, or pans the display panel, then repaints. With no button down it gives hover feedback:
 * highlighting question areas, switching cursors and tooltips over linked figures, and choosing a
 * cursor near rectangle figures. The drag branches measure movement against m_beforeDragPoint,
 * which this handler rewrites after each move, and _pointCurrent, which it only reads.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace DigitalBook
{
    public partial class DLEController
    {        
        #region Mouse Event Handler

        /// <summary>
        /// Pointer coordinates arrive in control pixels, while figures are resized and moved in
        /// page units, so every figure edit here divides by the current zoom factor.
        /// </summary>
        public void UserDrawingControl_MouseMove(object sender, MouseEventArgs e)
        {
            // While onDrawing is set, each move appends the raw pointer position whatever the
            // button state, takes priority over every mode branch and skips the repaint at the
            // end.
            if (onDrawing)
            {
                points.Add(new Point(e.X, e.Y));
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (appFunctionMode == ApplicationFunctionMode.AnnotationPenTool)
                {
                    // Any draw type other than ERAZE draws; ERAZE passes the pointer together with
                    // the panel's current scroll offsets to removePathByPoint instead.
                    if (parent.parent.m_frmPenTool.DrawType != DRAWTYPE.ERAZE)
                    {
                        // Before a curve has started, only the pointer position is kept in
                        // tmpXmove/tmpYmove for painting; the early return skips the common
                        // repaint below.
                        if (parent.parent.m_frmPenTool.DrawType == DRAWTYPE.CURVE && !curveStart)
                        {
                            tmpXmove = e.X;
                            tmpYmove = e.Y;
                            view.userDrawingControl.Refresh();
                            return;
                        }

                        // The selected figure's first vector element is treated as a cRect whose
                        // right and bottom edges follow the pointer; with a zoom factor of 2, a
                        // pointer at x=300 gives a right edge of 150.
                        if (m_selectedObj != null)
                        {
                            DrawingFigure df = (DrawingFigure)m_selectedObj;
                            cRect rect = (cRect)df.getVectorElementAt(0);
                            rect.setRight(Convert.ToInt32(e.X / view.zoomManager._currentZoomFactor));
                            rect.setBottom(Convert.ToInt32(e.Y / view.zoomManager._currentZoomFactor));
                        }
                    }
                    else if(parent.parent.m_frmPenTool.DrawType == DRAWTYPE.ERAZE)//지우개동작 처리
                        removePathByPoint(e.X, e.Y, displayPanel.HorizontalScroll.Value, displayPanel.VerticalScroll.Value, DLEController.remove_type.draw);
                }
                else if (appFunctionMode == ApplicationFunctionMode.MarqueeZoomMode)
                {
                     // Marquee zoom extends its rectangle in screen coordinates; the zoom manager
                     // does the work.
                     view.zoomManager.continueDrawingMarquee(e.X, e.Y);
                }
                else if (appFunctionMode == ApplicationFunctionMode.AnnotationFreeTextCreateMode)
                {
                     annotationManager.userMovedMousedWhileInCreateNewFreeTextMode(e.X, e.Y);
                }
                else if (appFunctionMode == ApplicationFunctionMode.AnnotationShapeCreateMode)
                {
                     annotationManager.userMovedMouseWhileInCreateNewAnnotationMode(e.X, e.Y);
                }
                else if (appFunctionMode == ApplicationFunctionMode.MemorizeSelectionMode)
                {
                    // Only an object whose exact type is RectFigure is dragged, and only while
                    // m_capture is set; moving from x=100 to x=110 at zoom 2 moves it 5 page
                    // units.
                    if(m_selectedObj != null && m_capture && m_selectedObj.GetType() == typeof(RectFigure))
                    {  
                        RectFigure df = (RectFigure)m_selectedObj;
                        df.move(Convert.ToInt32((e.X - m_beforeDragPoint.X) / view.zoomManager._currentZoomFactor), 
                                    Convert.ToInt32((e.Y - m_beforeDragPoint.Y) / view.zoomManager._currentZoomFactor));                              
                    }
                    // The last position is stored even when nothing is dragged, so a drag that
                    // starts later measures from here instead of jumping.
                    m_beforeDragPoint.X = e.X;
                    m_beforeDragPoint.Y = e.Y;    
                }
                else if (appFunctionMode == ApplicationFunctionMode.SelectionMode)
                {
                    if (m_selectedObj != null && m_capture)
                    {                        
                        // The exact-type checks mean subclasses of these figures and any other
                        // figure type do not move.
                        if (m_selectedObj.GetType() == typeof(UserLinkFigure) ||
                            m_selectedObj.GetType() == typeof(UserAudioFigure) ||
                            m_selectedObj.GetType() == typeof(UserBookmarkFigure) ||
                            m_selectedObj.GetType() == typeof(UserFileFigure) ||
                            m_selectedObj.GetType() == typeof(UserImageFigure) ||
                            m_selectedObj.GetType() == typeof(UserLinkImgFigure) ||
                            m_selectedObj.GetType() == typeof(UserNoteFigure) ||
                            m_selectedObj.GetType() == typeof(RectFigure))
                        {
                            Figure rf = (Figure)m_selectedObj;
                            rf.move(Convert.ToInt32((e.X - m_beforeDragPoint.X) / view.zoomManager._currentZoomFactor),
                                    Convert.ToInt32((e.Y - m_beforeDragPoint.Y) / view.zoomManager._currentZoomFactor));                              
                        }
                    }
                    else
                    {
                        // With nothing captured, selection-mode movement goes to the annotation
                        // manager as in create mode.
                        annotationManager.userMovedMouseWhileInCreateNewAnnotationMode(e.X, e.Y);
                    }

                    // As in memorize mode, the position is recorded on every move so the next
                    // delta is relative to this event.
                    m_beforeDragPoint.X = e.X;
                    m_beforeDragPoint.Y = e.Y;                    
                }
                else if (appFunctionMode == ApplicationFunctionMode.ProblemSolveMode)
                {
                    // For the answer-line shape, a selected LineFigure is stretched through its
                    // first cRect exactly like the pen-tool resize; other shapes go to the
                    // annotation manager.
                    if (this.AnnotationShape == DigitalBook.AnnotationShape.ANWLINE)
                    {                        
                        if (m_selectedObj != null && m_selectedObj.GetType() == typeof(LineFigure))
                        {
                            Figure ff = (Figure)m_selectedObj;
                            cRect rect = (cRect)ff.getVectorElementAt(0);
                            rect.setRight(Convert.ToInt32(e.X / view.zoomManager._currentZoomFactor));
                            rect.setBottom(Convert.ToInt32(e.Y / view.zoomManager._currentZoomFactor));
                        }
                    }
                    else
                        annotationManager.userMovedMouseWhileInCreateNewAnnotationMode(e.X, e.Y);
                }
                else if (appFunctionMode == ApplicationFunctionMode.ReadyMode)
                {
                    // Panning happens only while _bMouseCaptured is set; scrollLock returns before
                    // the repaint.
                    if (_bMouseCaptured == true)
                    {
                        if (scrollLock == true)
                            return;

                        // The cursor resource is loaded on every panning move and set on both the
                        // panel and currentCursor.
                        Cursor hand = new Cursor(this.GetType(), "Resources.03.cur");
                        this.displayPanel.Cursor = hand;
                        this.currentCursor = hand;

                        // The offset from _pointCurrent is subtracted from the current scroll
                        // value; with scroll 500, _pointCurrent.X 200 and e.X 230, the new
                        // horizontal position is 470.
                        int relativeX = e.X - _pointCurrent.X;
                        int relativeY = e.Y - _pointCurrent.Y;

                        _pointX = displayPanel.HorizontalScroll.Value;
                        _pointX -= relativeX;

                        _pointY = displayPanel.VerticalScroll.Value;
                        _pointY -= relativeY;                        

                        // With IsControlClicked, the horizontal scroll is kept and only the
                        // vertical position changes.
                        if(parent.parent.IsControlClicked)
                            this.displayPanel.AutoScrollPosition = new System.Drawing.Point(displayPanel.HorizontalScroll.Value, _pointY);
                        else
                            this.displayPanel.AutoScrollPosition = new System.Drawing.Point(_pointX, _pointY);
                    }
                }
                else if (appFunctionMode == ApplicationFunctionMode.TextSelectMode)
                {
                    annotationManager.userMovedMouseWhileInCreateNewAnnotationMode(e.X, e.Y);
                }

                view.userDrawingControl.Refresh(); // 감춰진 부분들 다시 표시
            }
            else if (e.Button == MouseButtons.None)
            {
                // Hovering in problem-solve or evaluate mode hit-tests each question area on the
                // current page against the pointer.
                if (appFunctionMode == ApplicationFunctionMode.ProblemSolveMode || appFunctionMode == ApplicationFunctionMode.EvaluateMode)
                {
                    // This Graphics is drawn on directly for the highlight and released after the
                    // loop.
                    Graphics g = view.userDrawingControl.CreateGraphics();
                    int x = e.X;
                    int y = e.Y;
                    for (int i = 0; i < xml_DatapageList[currentPageNumber].Xml_QuestionList.Count; i++)
                    {
                        // QstAreaLocation holds "x,y" and the width and height are strings, all in
                        // page units; int.Parse throws on text that is not a number.
                        string[] tmpStr = xml_DatapageList[currentPageNumber].Xml_QuestionList[i].QstAreaLocation.Split(',');
                        var rMinX = int.Parse(tmpStr[0]);
                        var rMinY = int.Parse(tmpStr[1]);
                        var rWidth = int.Parse(xml_DatapageList[currentPageNumber].Xml_QuestionList[i].QstAreaWidth);
                        var rHeight = int.Parse(xml_DatapageList[currentPageNumber].Xml_QuestionList[i].QstAreaHeight);

                        // Areas are scaled to screen size; location "100,50", width 200 at zoom
                        // 1.5 gives left 150, top 75, width 300, and the strict comparisons
                        // exclude points on the border.
                        rMinX = Convert.ToInt32(rMinX * view.zoomManager._currentZoomFactor);
                        rMinY = Convert.ToInt32(rMinY * view.zoomManager._currentZoomFactor);
                        rWidth = Convert.ToInt32(rWidth * view.zoomManager._currentZoomFactor);
                        rHeight = Convert.ToInt32(rHeight * view.zoomManager._currentZoomFactor);

                        var fromindex = -1;
                        if (rMinX < x && x < (rMinX + rWidth) && rMinY < y && y < (rHeight + rMinY))
                        {
                            foreach (RectForQArea rq in rect4QAreaList[currentPageNumber])
                            {
                                // fromindex starts at -1 for each question, so the surface is
                                // repainted before every rectangle until one matches; after that,
                                // later rectangles skip the repaint and the highlight just painted
                                // stays visible.
                                if (i != fromindex) view.userDrawingControl.Refresh();
                                if (rq.currentItem.I == currentPageNumber && rq.currentItem.J == i)
                                {
                                    rq.paint(g);
                                    fromindex = i;
                                    this.CurrentQstNumber = fromindex;
                                    // 문제풀기모드 PANAL CONTROL
                                    parent.parent.tool2_icon04.Enabled = true;
                                    parent.parent.tool2_icon05.Enabled = true;
                                    parent.parent.tool2_icon06.Enabled = true;
                                }
                            }
                        }
                    }
                    g.Dispose();
                }
                else if (appFunctionMode == ApplicationFunctionMode.ReadyMode)
                {
                    // mouseOnFigureByPoint returns empty text when no figure is under the pointer,
                    // "-1" when one is hit but has no tip, and otherwise the tip text.
                    string tipText = mouseOnFigureByPoint(e.X, e.Y);
                    if (tipText.Length > 0)
                    {
                        // A hit clears m_selectIndex and sets the cursor resource on the panel
                        // only, leaving currentCursor unchanged.
                        m_selectIndex = -1;
                        myCursor = new Cursor(this.GetType(), "Resources.04.cur");
                        this.displayPanel.Cursor = myCursor;

                        if (tipText != "-1")
                        {
                            // The tip is drawn 20 pixels right of and below the pointer.
                            linkToolTip.Show(tipText, view.userDrawingControl, e.X + 20, e.Y + 20);
                            linkToolTip.Active = true;
                        }
                    }
                    else
                    {
                        // Off any figure, the panning cursor comes back and the tooltip is turned
                        // off.
                        Cursor hand = new Cursor(this.GetType(), "Resources.03.cur");
                        this.displayPanel.Cursor = hand;
                        this.currentCursor = hand;

                        linkToolTip.Active = false;
                    }
                }
                else if (appFunctionMode == ApplicationFunctionMode.MemorizeSelectionMode)
                {
                    // Scroll offsets are added here, unlike other hover paths, and the result
                    // replaces m_selectedObj on every move, so a later drag acts on the last
                    // object hovered.
                    m_selectedObj = findFigureByPointForMemorize(
                        e.X + displayPanel.HorizontalScroll.Value, e.Y + displayPanel.VerticalScroll.Value);
                    if (m_selectedObj != null && m_selectedObj.GetType() == typeof(RectFigure))
                    {
                        RectFigure rf = (RectFigure)m_selectedObj;
                        // Fixed offsets of 40 and 72 are subtracted from the pointer before it is
                        // compared with the figure's position.
                        int posY = e.Y - 40;
                        int posX = e.X - 72;
                        // Each clause fails when the adjusted point is at most 10 past one
                        // horizontal edge and at most 20 past one vertical edge; with top 100,
                        // left 200, posY 105 and posX 210, the first clause fails and the default
                        // cursor is shown.
                        if (!((posY - rf.GetYValue() > 10 || posX - rf.GetXValue() > 20) &&
                            (rf.GetYValue() + rf.getHeight() - posY > 10 || posX - rf.GetXValue() > 20) &&
                            (posY - rf.GetYValue() > 10 || rf.GetXValue() + rf.getWidth() - posX > 20) &&
                            (rf.GetYValue() + rf.getHeight() - posY > 10 || rf.GetXValue() + rf.getWidth() - posX > 20)))
                        {
                            displayPanel.Cursor = Cursors.Default;
                            currentCursor = Cursors.Default;
                        }
                        else
                        {
                            Cursor hand = new Cursor(this.GetType(), "Resources.03.cur");
                            this.displayPanel.Cursor = hand;
                            this.currentCursor = hand;
                        }
                    }
                }
            }        
        }
        #endregion
    }
}
