/*
 * Handles page turning, zooming and hit-testing for a paged book viewer whose per-page controls
 * and figures live in arrays indexed by currentPageNumber. Every page-change method saves and
 * cancels annotation editing, records previousPageNumber, moves currentPageNumber, raises
 * m_onPageChange, then calls commonController to lay out the page's textboxes, flash controls and
 * question-area pictures at the current zoom, and finally drops that page's tile array. The zoom
 * methods store the document point under the panel centre in inputDeviceState before the zoom
 * changes. They take controls off before the zoom change and put them back after it, then recenter
 * the view on the stored point. The hit-test methods walk objList for the current page, set
 * m_selectIndex on the first hit, and read fields from the figure's tag split on '◆'.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Datalogics.PDFL;
using Point = System.Drawing.Point;
using System.ServiceModel;
using System.Net.Mail;
using AxShockwaveFlashObjects;

namespace DigitalBook
{
    public partial class DLEController
    {
        /// <summary>
        /// Lays out the controls for the current page and applies the per-mode visibility.
        /// Positions are kept in each control's Name as "x,y,w,h" in unzoomed units and multiplied
        /// by the zoom factor when placed.
        /// </summary>
        private void commonController()
        {
            displayPanel.AutoScrollPosition = new Point(0, 0);
            m_selectedObj = null;

            int nx, ny;
            int w = 30, h = 30;
            string[] str;
            foreach (UserC_flash c in flashArray[currentPageNumber])
            {
                // Stores the flash control's position (with scroll offsets added) and size back
                // into Name, divided by the zoom factor. At zoom 2, location (100,50), scroll 0
                // and size 200x100, Name becomes "50,25,100,50".
                c.Name = Convert.ToInt32((c.Location.X + displayPanel.HorizontalScroll.Value) / view.zoomManager._currentZoomFactor).ToString() + "," + Convert.ToInt32((c.Location.Y + displayPanel.VerticalScroll.Value) / view.zoomManager._currentZoomFactor).ToString() + "," + Convert.ToInt32(c.Width / view.zoomManager._currentZoomFactor).ToString() + "," + Convert.ToInt32(c.Height / view.zoomManager._currentZoomFactor).ToString();
            }
            // Walks backwards because each Remove shifts the indices of later controls. GetType()
            // equality matches only these exact types, not subclasses.
            for (int i = this.parent.viewPanel.Controls.Count - 1; i >= 0; i--)
            {
                if (this.parent.viewPanel.Controls[i].GetType() == typeof(PictureBox))
                {
                    PictureBox c = (PictureBox)this.parent.viewPanel.Controls[i];
                    this.parent.viewPanel.Controls.Remove(c);
                }
                else if (this.parent.viewPanel.Controls[i].GetType() == typeof(UserC_flash))
                {
                    UserC_flash c = (UserC_flash)this.parent.viewPanel.Controls[i];
                    this.parent.viewPanel.Controls.Remove(c);
                }
                else if (this.parent.viewPanel.Controls[i].GetType() == typeof(MyTextbox))
                {
                    MyTextbox c = (MyTextbox)this.parent.viewPanel.Controls[i];
                    this.parent.viewPanel.Controls.Remove(c);
                }
            }

            // Clears the question-area pictures from the drawing control; the loop below adds the
            // current page's set back.
            for (int i = view.userDrawingControl.Controls.Count - 1; i >= 0; i--)
            {
                if (view.userDrawingControl.Controls[i].GetType() == typeof(PictureBox))
                {
                    PictureBox c = (PictureBox)view.userDrawingControl.Controls[i];
                    view.userDrawingControl.Controls.Remove(c);
                }
            }

            // Name must hold at least four comma-separated integers, otherwise Split indexing or
            // Convert.ToInt32 throws. At zoom 1.5 with scroll 0, Name "40,20,100,30" gives
            // location (60,30), size 150x45 and a 15-point font.
            foreach (MyTextbox c in ansTBoxListArray[currentPageNumber])
            {
                str = c.Name.Split(',');
                nx = Convert.ToInt32(str[0]);
                ny = Convert.ToInt32(str[1]);
                w = Convert.ToInt32(str[2]);
                h = Convert.ToInt32(str[3]);

                c.Location = new Point(Convert.ToInt32(nx * view.zoomManager._currentZoomFactor - displayPanel.HorizontalScroll.Value), Convert.ToInt32(ny * view.zoomManager._currentZoomFactor - displayPanel.VerticalScroll.Value));
                c.Size = new Size(Convert.ToInt32(w * view.zoomManager._currentZoomFactor), Convert.ToInt32(h * view.zoomManager._currentZoomFactor));
                c.Font = ChangeFontSize(c.Font, (float)(10d * view.zoomManager._currentZoomFactor));
                // setImgSize is only called when both Image and Con are set.
                if (c.Image != null && c.Con != null) c.setImgSize();
                parent.viewPanel.Controls.Add(c);
                // Index 0 puts the textbox at the front of the panel's z-order, above the page
                // image.
                parent.viewPanel.Controls.SetChildIndex(c, 0);
            }
            // Flash controls are not repositioned here; only their Name was rewritten above.
            foreach (UserC_flash c in flashArray[currentPageNumber])
            {
                parent.viewPanel.Controls.Add(c);
                parent.viewPanel.Controls.SetChildIndex(c, 0);
            }
            w = h = 30;

            // Unlike the textboxes, these pictures go onto userDrawingControl and have no scroll
            // offset subtracted. StretchImage makes the image fill the scaled size.
            foreach (PictureBox c in picListForQstAreaArray[currentPageNumber])
            {
                str = c.Name.Split(',');
                nx = Convert.ToInt32(str[0]);
                ny = Convert.ToInt32(str[1]);
                w = Convert.ToInt32(str[2]);
                h = Convert.ToInt32(str[3]);

                c.SizeMode = PictureBoxSizeMode.StretchImage;
                c.Location = new Point(Convert.ToInt32(nx * view.zoomManager._currentZoomFactor), Convert.ToInt32(ny * view.zoomManager._currentZoomFactor));
                c.Size = new Size(Convert.ToInt32(w * view.zoomManager._currentZoomFactor), Convert.ToInt32(h * view.zoomManager._currentZoomFactor));
                view.userDrawingControl.Controls.Add(c);
            }
            // In all three modes visCovers(true) is called; the modes differ in text drawing and
            // textbox visibility. Problem-solve mode also removes the question-area pictures that
            // were just added and records the page once in SolvePages.
            if (this.appFunctionMode == ApplicationFunctionMode.ProblemSolveMode)
            {
                removePicListForQstAreaArray();
                visCovers(true);
                isDrawText = false;
                visTextboxes(true);

                if (!this.SolvePages.Contains(this.currentPageNumber))
                    this.SolvePages.Add(this.currentPageNumber);
            }
            else if (this.appFunctionMode == ApplicationFunctionMode.EvaluateMode)
            {
                visCovers(true);
                isDrawText = true;
                visTextboxes(true);
                ShowTboxTooltip();
            }
            else
            {
                visCovers(true);
                isDrawText = true;
                visTextboxes(false);
            }
        }

        /// <summary>
        /// 책을 보는 시간 측정하기
        /// </summary>
        /// <param name="page"> 바뀌기 전의 페이지 번호 </param>
        public void SaveStudyPage(int page)
        {
            // Opens ExtraValue.mdb under BookDir and creates StudyRecord the first time, so a new
            // book needs no prepared table.
            DB_conn conn = new DB_conn(BookDir, "ExtraValue.mdb");
            conn.Open();
            if (!conn.CheckExistTable("StudyRecord"))
            {
                conn.ExecuteNonQuery("create table StudyRecord (StudyDate string, Page int, STime string, Etime string);");
            }

            EndTime = DateTime.Now.ToString("HH:mm:ss");
            // In a custom format string, '/' is replaced by the current culture's date separator,
            // so the stored text depends on the machine culture.
            string today = string.Format("{0:yyyy/MM/dd}", DateTime.Now);
            // Page indices are zero-based in memory but stored one-based, so page 0 is recorded as
            // 1.
            int pageToSave = page + 1;
            string query = "insert into StudyRecord values (\"" + today + "\", "
                + pageToSave + ", \"" + StartTime + "\", \"" + EndTime + "\");";
            conn.ExecuteNonQuery(query);
            conn.Close();
            // The next interval starts where this one ended, so consecutive rows cover contiguous
            // time spans.
            StartTime = EndTime;
        }

        /// <summary>
        /// Does nothing when already on page 0. Annotations are saved before currentPageNumber
        /// changes, so they go to the page being left. commonController runs after the change, so
        /// it lays out the new page.
        /// </summary>
        public void firstPage()
        {
            if (currentPageNumber != 0)
            {
                annotationManager.saveAnnotationAndCancelEditing();
                previousPageNumber = currentPageNumber;
                currentPageNumber = 0;
                m_onPageChange.Invoke(this.DisplayablePageNumber);
                commonController();
                view.destroyTileArray(currentPageNumber);
                view.userDrawingControl.Refresh();
            }
        }
        /// <summary>
        /// Guarded so index 0 never goes negative.
        /// </summary>
        public void previousPage()
        {
            if (currentPageNumber > 0)
            {
                annotationManager.saveAnnotationAndCancelEditing();
                previousPageNumber = currentPageNumber;
                currentPageNumber--;
                m_onPageChange.Invoke(this.DisplayablePageNumber);
                commonController();
                view.destroyTileArray(currentPageNumber);
                view.userDrawingControl.Refresh();
            }
        }
        /// <summary>
        /// With 10 pages, the last valid index is 9, so nextPage does nothing on page 9.
        /// </summary>
        public void nextPage()
        {
            if (currentPageNumber < NumberOfPages - 1)
            {
                annotationManager.saveAnnotationAndCancelEditing();
                previousPageNumber = currentPageNumber;
                currentPageNumber++;
                m_onPageChange.Invoke(this.DisplayablePageNumber);
                commonController();
                view.destroyTileArray(currentPageNumber);
                view.userDrawingControl.Refresh();
            }
        }
        /// <summary>
        /// Does nothing when already on the last index.
        /// </summary>
        public void lastPage()
        {
            if (!(currentPageNumber == NumberOfPages - 1))
            {
                annotationManager.saveAnnotationAndCancelEditing();
                previousPageNumber = currentPageNumber;
                currentPageNumber = NumberOfPages - 1;
                m_onPageChange.Invoke(this.DisplayablePageNumber);
                commonController();
                view.destroyTileArray(currentPageNumber);
                view.userDrawingControl.Refresh();
            }
        }

        /// <summary>
        /// No range check: pageNumber is used directly as an index into the per-page arrays and
        /// PanoramaView.Items. A value outside 0..NumberOfPages-1 throws in commonController or at
        /// Items[].
        /// </summary>
        public void goToPage(int pageNumber)
        {
            annotationManager.saveAnnotationAndCancelEditing();
            previousPageNumber = currentPageNumber;
            currentPageNumber = pageNumber;
            m_onPageChange.Invoke(this.DisplayablePageNumber);
            commonController();
            view.destroyTileArray(currentPageNumber);
            // Scrolling to the last thumbnail first means the second EnsureVisible scrolls back
            // toward the current thumbnail before it is selected.
            if (this.parent.parent.PanoramaView.Items.Count > 0)
            {
                this.parent.parent.PanoramaView.EnsureVisible(this.parent.parent.PanoramaView.Items.Count - 1);
                this.parent.parent.PanoramaView.EnsureVisible(this.currentPageNumber);
                this.parent.parent.PanoramaView.Focus();
                this.parent.parent.PanoramaView.Items[this.currentPageNumber].Selected = true;
            }
            // In evaluate mode the textboxes are refilled for the newly shown page.
            if (this.appFunctionMode == ApplicationFunctionMode.EvaluateMode)
                this.inputTextboxes(true);
            // Applies the current zoom to the new page's user drawings.
            this.setUserDrawingZoom(this.view.zoomManager._currentZoomFactor);
            this.view.userDrawingControl.Refresh();
        }

        /// <summary>
        /// The zoom centre is half the panel size plus the scroll offsets. For an 800x600 panel
        /// scrolled to (200,1000), that is document point (600,1300), stored with the scale in use
        /// so centerDocumentToPoint can map it to the new scale.
        /// </summary>
        public void increaseZoom()
        {
            annotationManager.saveAnnotationAndCancelEditing();
            // save the zoom center (which should be the point currently at the center of the Control)
            Point centerOfControl = new Point();
            centerOfControl.X = (int)(.5 * displayPanel.Width);
            centerOfControl.Y = (int)(.5 * displayPanel.Height);

            Point documentPoint = new Point();
            documentPoint.X = displayPanel.HorizontalScroll.Value;
            documentPoint.Y = displayPanel.VerticalScroll.Value;

            inputDeviceState.mouseDownPointWithScrolling.documentPoint = new Point(centerOfControl.X + documentPoint.X, centerOfControl.Y + documentPoint.Y);
            inputDeviceState.mouseDownPointWithScrolling.scaleFactorUsed = view.zoomManager.currentCombinedZoomAndMonitorResolution;

            // Controls are taken off before the factor changes and re-added after it.
            commonControlRemover();

            view.zoomManager.increaseZoom();
            commonControlAdder();

            view.centerDocumentToPoint(inputDeviceState.mouseDownPointWithScrolling);
            // Tiles for every page are dropped, not just the current one, since the zoom factor is
            // shared by all pages.
            view.destroyAllTileArraysForAllPages();
            view.Invalidate();
        }

        /// <summary>
        /// Same sequence as increaseZoom, but steps the zoom down.
        /// </summary>
        public void decreaseZoom()
        {

            annotationManager.saveAnnotationAndCancelEditing();
            // save the zoom center (which should be the point currently at the center of the Control)
            Point centerOfControl = new Point();
            centerOfControl.X = (int)(.5 * displayPanel.Width);
            centerOfControl.Y = (int)(.5 * displayPanel.Height);

            Point documentPoint = new Point();
            documentPoint.X = displayPanel.HorizontalScroll.Value;
            documentPoint.Y = displayPanel.VerticalScroll.Value;

            inputDeviceState.mouseDownPointWithScrolling.documentPoint = new Point(centerOfControl.X + documentPoint.X, centerOfControl.Y + documentPoint.Y);
            inputDeviceState.mouseDownPointWithScrolling.scaleFactorUsed = view.zoomManager.currentCombinedZoomAndMonitorResolution;

            commonControlRemover();

            view.zoomManager.decreaseZoom();
            commonControlAdder();

            view.centerDocumentToPoint(inputDeviceState.mouseDownPointWithScrolling);
            view.destroyAllTileArraysForAllPages();
            view.Invalidate();
        }

        /// <summary>
        /// Differs from increaseZoom and decreaseZoom in two ways: user drawings get the new factor
        /// before controls are re-added, and recentering and tile disposal run only when
        /// imageArray2DManager exists. The drawing control is refreshed either way.
        /// </summary>
        public void changeZoomLevel(int selectedZoomIndex)
        {
            annotationManager.saveAnnotationAndCancelEditing();
            // save the zoom center (which should be the point currently at the center of the Control)
            Point centerOfControl = new Point();
            centerOfControl.X = (int)(.5 * displayPanel.Width);
            centerOfControl.Y = (int)(.5 * displayPanel.Height);

            Point documentPoint = new Point();
            documentPoint.X = displayPanel.HorizontalScroll.Value;
            documentPoint.Y = displayPanel.VerticalScroll.Value;

            inputDeviceState.mouseDownPointWithScrolling.documentPoint = new Point(centerOfControl.X + documentPoint.X, centerOfControl.Y + documentPoint.Y);
            inputDeviceState.mouseDownPointWithScrolling.scaleFactorUsed = view.zoomManager.currentCombinedZoomAndMonitorResolution;

            commonControlRemover();

            view.zoomManager.zoomLevelChanged(selectedZoomIndex);
            setUserDrawingZoom(view.zoomManager._currentZoomFactor);

            commonControlAdder();

            if (view.imageArray2DManager != null)
            {
                view.centerDocumentToPoint(inputDeviceState.mouseDownPointWithScrolling);
                view.destroyAllTileArraysForAllPages();
                view.Invalidate();
            }
            view.userDrawingControl.Refresh();
        }
        /// <summary>
        /// Zooms so the dragged rectangle fills the panel. The rectangle runs from the mouse-down
        /// point to the current cursor position; its corner is the smaller coordinate of the two
        /// plus the scroll offsets.
        /// </summary>
        public void performUIMarqueeZoomAndScrollWork()
        {
            Point p = displayPanel.PointToClient(Control.MousePosition);
            inputDeviceState.mouseUpPointWithScrolling.documentPoint = new Point(p.X, p.Y);
            inputDeviceState.mouseUpPointWithScrolling.scaleFactorUsed = view.zoomManager.currentCombinedZoomAndMonitorResolution;

            PointScaleFactorPair zoomCenter = new PointScaleFactorPair();
            zoomCenter.documentPoint = new Point();
            zoomCenter.scaleFactorUsed = view.zoomManager.currentCombinedZoomAndMonitorResolution;
            double zoom, heightRatio, widthRatio, zoomResult;
            Rectangle selectionArea = new Rectangle();
            if (inputDeviceState.mouseDownPointWithScrolling.documentPoint.X < inputDeviceState.mouseUpPointWithScrolling.documentPoint.X)
                selectionArea.X = inputDeviceState.mouseDownPointWithScrolling.documentPoint.X;
            else
                selectionArea.X = inputDeviceState.mouseUpPointWithScrolling.documentPoint.X;
            selectionArea.X += displayPanel.HorizontalScroll.Value;

            if (inputDeviceState.mouseDownPointWithScrolling.documentPoint.Y < inputDeviceState.mouseUpPointWithScrolling.documentPoint.Y)
                selectionArea.Y = inputDeviceState.mouseDownPointWithScrolling.documentPoint.Y;
            else
                selectionArea.Y = inputDeviceState.mouseUpPointWithScrolling.documentPoint.Y;
            selectionArea.Y += displayPanel.VerticalScroll.Value;

            selectionArea.Height = Math.Abs(inputDeviceState.mouseUpPointWithScrolling.documentPoint.Y - inputDeviceState.mouseDownPointWithScrolling.documentPoint.Y);
            selectionArea.Width = Math.Abs(inputDeviceState.mouseUpPointWithScrolling.documentPoint.X - inputDeviceState.mouseDownPointWithScrolling.documentPoint.X);

            zoomCenter.documentPoint.X = selectionArea.X + selectionArea.Width / 2;
            zoomCenter.documentPoint.Y = selectionArea.Y + selectionArea.Height / 2;

            int scrollBarHeight = 17;
            int scrollBarWidth = 17;

            // Each dimension subtracts 17 pixels for a scrollbar. The smaller ratio is used so the
            // whole selection fits. An 817x617 panel with a 200x100 selection gives widthRatio 4.0
            // and heightRatio 6.0, so 4.0; at a current zoom of 1.5 the new zoom is 6.0.
            heightRatio = ((double)displayPanel.Height - scrollBarHeight) / selectionArea.Height;
            widthRatio = ((double)displayPanel.Width - scrollBarWidth) / selectionArea.Width;

            if (heightRatio < widthRatio)
                zoomResult = heightRatio;
            else
                zoomResult = widthRatio;

            zoom = view.zoomManager.currentZoomFactor * zoomResult;
            // A zero-width or zero-height selection makes that ratio positive infinity in double
            // division, so the other ratio wins. If both are zero, zoom is infinite and is clamped
            // here to 8.0 with the message.
            if (zoom > 8.0f)
            {
                MessageBox.Show("확대 배율 800% 초과 불가", "Heracles");
                zoom = 8.0;
            }
            view.zoomManager.setCustomZoom(zoom);

            view.centerDocumentToPoint(zoomCenter);
            view.destroyAllTileArraysForAllPages();

        }
        /// <summary>
        /// The same matrix goes to text search and to highlight drawing, so both stay in step with
        /// the page transform.
        /// </summary>
        public void updateDrawingMatrix(Datalogics.PDFL.Matrix m)
        {
            textSearchManager.UpdateMatrix(m);
            this.highlightMatrix = m;
        }

        public void setCurObject(object f)
        {
            this.m_selectedObj = f;
        }

        /// <summary>
        /// Does nothing when UserDrawingList is null; otherwise only the current page's figures get
        /// the new zoom.
        /// </summary>
        public void setUserDrawingZoom(double zoom)
        {
            if (UserDrawingList != null)
            {
                foreach (DrawingFigure df in UserDrawingList[currentPageNumber])
                    df.setCurrentZoom(zoom);
            }
        }

        /// <summary>
        /// Returns a field of the first hit figure's tag, chosen by exact figure type.
        /// LinkImgFigure returns field 2 and LinkFigure returns field 1. User links return field 3,
        /// with "page" appended when field 0 is "3". Bookmarks return field 1, and file, audio,
        /// image and note figures return field 0. The hit index is kept in m_selectIndex. A tag
        /// with too few fields throws IndexOutOfRangeException.
        /// </summary>
        public string mouseOnFigureByPoint(int x, int y)
        {
            if (objList != null)
            {
                string[] str;
                for (int i = 0; i < objList[currentPageNumber].Count; i++)
                {
                    object obj = getObjElementAt(i);

                    if (obj.GetType() == typeof(LinkImgFigure))
                    {
                        Figure fi = (Figure)obj;
                        cRect selectionRect = (cRect)fi.getVectorElementAt(0);

                        if (selectionRect.isHitPoint2(x, y, this))
                        {
                            m_selectIndex = i;

                            str = fi.getCurrentTag().Split('◆');
                            return str[2];
                        }
                    }
                    else if (obj.GetType() == typeof(LinkFigure))
                    {
                        Figure fi = (Figure)obj;
                        cRect selectionRect = (cRect)fi.getVectorElementAt(0);

                        if (selectionRect.isHitPoint2(x, y, this))
                        {
                            m_selectIndex = i;

                            str = fi.getCurrentTag().Split('◆');
                            return str[1];
                        }
                    }
                    else if (obj.GetType() == typeof(UserLinkImgFigure) || obj.GetType() == typeof(UserLinkFigure))
                    {
                        Figure fi = (Figure)obj;
                        cRect selectionRect = (cRect)fi.getVectorElementAt(0);

                        if (selectionRect.isHitPoint2(x, y, this))
                        {
                            m_selectIndex = i;

                            str = fi.getCurrentTag().Split('◆');
                            if (str[0] == "3")
                                return str[3] + "page";
                            return str[3];
                        }
                    }
                    else if (obj.GetType() == typeof(BookmarkFigure) || obj.GetType() == typeof(UserBookmarkFigure))
                    {
                        Figure fi = (Figure)obj;
                        cRect selectionRect = (cRect)fi.getVectorElementAt(0);

                        if (selectionRect.isHitPoint2(x, y, this))
                        {
                            m_selectIndex = i;
                            str = fi.getCurrentTag().Split('◆');
                            return str[1];
                        }
                    }
                    else if (obj.GetType() == typeof(FileFigure) || obj.GetType() == typeof(UserFileFigure)
                             || obj.GetType() == typeof(AudioFigure) || obj.GetType() == typeof(UserAudioFigure)
                             || obj.GetType() == typeof(ImageFigure) || obj.GetType() == typeof(UserImageFigure)
                             || obj.GetType() == typeof(UserNoteFigure))
                    {
                        Figure fi = (Figure)obj;
                        cRect selectionRect = (cRect)fi.getVectorElementAt(0);

                        if (selectionRect.isHitPoint2(x, y, this))
                        {
                            m_selectIndex = i;
                            str = fi.getCurrentTag().Split('◆');
                            return str[0];
                        }
                    }
                }
                // No hit yields an empty string. This early return leaves m_selectIndex unchanged.
                if (objList[currentPageNumber].Count == 0 || m_selectIndex == -1)
                    return string.Empty;
            }
            // Reached when objList is null, or when no figure was hit while an earlier selection
            // was still set; the selection is cleared.
            m_selectIndex = -1;
            return string.Empty;
        }

        /// <summary>
        /// Searches the whole visible view for link figures. When none is found, the changed flag
        /// is reset, annotation editing ends at (0,0) and the cursor returns to default. The
        /// drawing control is refreshed in both cases.
        /// </summary>
        public void showLinkAll()
        {
            if (FindLinkFigure(new Rectangle(0, 0, view.Width, view.Height)) == false)
            {
                m_isChanged = false;
                annotationManager.userMousedUpWhileInEditAnnotationMode(0, 0);
                parent.Cursor = Cursors.Default;
            }
            view.userDrawingControl.Refresh();
        }

        /// <summary>
        /// x and y arrive in panel coordinates and are shifted by the scroll offsets into document
        /// coordinates. Only OvalFigure2 items are tested. The first hit sets lineStartPoint to the
        /// centre of its selection rectangle, appends its number to anwForLine and returns its
        /// number and code through the refs. A rectangle with left 100, right 140, top 50 and
        /// bottom 70 gives a start point of (120,60). On a miss both refs are left untouched and
        /// false is returned.
        /// </summary>
        private bool findAnwPoint(int x, int y, ref string tempNum, ref string code)
        {
            x += this.displayPanel.HorizontalScroll.Value;
            y += this.displayPanel.VerticalScroll.Value;

            for (int i = 0; i < objList[currentPageNumber].Count; i++)
            {
                object obj = getObjElementAt(i);

                if (obj.GetType() == typeof(OvalFigure2))
                {
                    Figure fi = (Figure)obj;

                    if (fi.isHit(x, y))
                    {
                        cRect shapeSelectionRectangle = (cRect)fi.getVectorElementAt(0);

                        lineStartPoint = new Point((shapeSelectionRectangle.getLeft() + shapeSelectionRectangle.getRight()) / 2,
                            (shapeSelectionRectangle.getTop() + shapeSelectionRectangle.getBottom()) / 2);

                        anwForLine += fi.getCurrentNum();
                        tempNum = fi.getCurrentNum();
                        code = fi.getCurrentCode();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// page is a zero-based index given as text, and int.Parse throws on non-numeric input.
        /// Returns false when any user bookmark on that page has field 1, trimmed, equal to name;
        /// name itself is not trimmed before the comparison.
        /// </summary>
        public bool bookMarkCheckAvailability(string page, string name)
        {
            foreach (object obj in objList[int.Parse(page)])
            {
                if (obj.GetType() == typeof(UserBookmarkFigure))
                {
                    string[] str = ((UserBookmarkFigure)obj).getCurrentTag().Split(new char[] { '◆' });
                    if (str[1].Trim() == name)
                        return false;
                }
            }
            return true;
        }
    }

}
