/*
 * Handles mouse release, double-click and mouse-leave on the user drawing surface, along with
 * bookmark-tree selection and layer visibility checkboxes. The mouse-up handler first branches on
 * appFunctionMode and then, in the annotation and problem-solving modes, on AnnotationShape. Most
 * branches rebuild the dragged rectangle from annotationManager's start and end points, divide its
 * coordinates by the current zoom factor so figures are stored in unzoomed units, add the figure,
 * return to ReadyMode and refresh. Figure tags are strings joined with '◆', and the double-click
 * handler splits them back by position to edit links and bookmarks. State is shared through fields
 * such as appFunctionMode, m_selectedObj, currentPageNumber and the per-page figure lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Datalogics.PDFL;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.ServiceModel;
using System.Xml.Xsl;
using DigitalBook.Properties;
using AxShockwaveFlashObjects;
using System.Collections;

namespace DigitalBook
{
    public partial class DLEController
    {
        #region Mouse clicks/moves

        //플랜폼용 이벤트로드
        public void UserDrawingControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Scrolling is unlocked first, before any branch can return early.
            scrollLock = false;
            string memorizeCode;
            // memorizeCode stays empty; it is only passed to the memorize RectFigure below.
            memorizeCode = string.Empty;
            FileInfo chkFile;
            System.Drawing.Image img = null;
            System.Drawing.Image img_reverse = null;
            int img_width, img_height;
            Graphics graphics;
            System.Drawing.Rectangle r;
            Datalogics.PDFL.Point d1, d2;
            Page page;
            Datalogics.PDFL.Rect scaledRect;
            Datalogics.PDFL.Color sc;
            bool strokeTransparent, fillTransparent;
            Datalogics.PDFL.Color fc;
            int lw;
            List<double> dashPattern;
            twoPoint textCorners;
            String anwCode;
            OpenFileDialog open;
            String fileName;
            cNote note;
            FormMemorize mmForm;
            RectFigure rf;
            Datalogics.PDFL.WordFinderConfig config;
            String pageText;
            Datalogics.PDFL.WordFinder wordFinder;
            IList<Datalogics.PDFL.Word> wordList;
            String selectedText;
            FormSelectWordPhrase wordPhraseForm;
            String currentNum;
            LineFigure answerLine;
            String sourceFileName;
            bool isDup;


            #region ANNOTATIONSHAPECREATEMODE
            // Releasing the mouse while creating an annotation turns the drag into a figure whose
            // kind is chosen by this.AnnotationShape.
            if (appFunctionMode == ApplicationFunctionMode.AnnotationShapeCreateMode)
            {
                // The manager completes the drag with a temporary Graphics, which is disposed
                // right away; the rectangle below is read afterward, so it uses the end point as
                // the manager holds it after this release.
                graphics = view.userDrawingControl.CreateGraphics();
                annotationManager.userMousedUpWhileInCreateNewAnnotationMode(e.X, e.Y, graphics);
                graphics.Dispose();

                r = new System.Drawing.Rectangle();
                r.X = annotationManager.startPoint.X;
                r.Y = annotationManager.startPoint.Y;
                // Width and height are end minus start, so a drag toward the upper left gives
                // negative values rather than a normalized rectangle.
                r.Width = annotationManager.endPoint.X - annotationManager.startPoint.X;
                r.Height = annotationManager.endPoint.Y - annotationManager.startPoint.Y;

                d1 = new Datalogics.PDFL.Point();
                d2 = new Datalogics.PDFL.Point();
                page = document.getPage(currentPageNumber);
                scaledRect = new Datalogics.PDFL.Rect();

                // The screen rectangle is converted into PDF page coordinates, which findTextPoint
                // needs for text-based links.
                scaledRect = view.convertDrawingRectToPDFDocRect(r, currentPageNumber);

                // Each 0–255 channel is divided by 255.0 to give the 0.0–1.0 range PDFL colors
                // use; for example, a red of 128 becomes about 0.502.
                sc = new Datalogics.PDFL.Color(
                   annotationManager.annotationColorPair.strokeColor.R / 255.0,
                   annotationManager.annotationColorPair.strokeColor.G / 255.0,
                   annotationManager.annotationColorPair.strokeColor.B / 255.0);
                strokeTransparent = annotationManager.annotationColorPair.strokeColorTransparent;

                fc = new Datalogics.PDFL.Color(
                    annotationManager.annotationColorPair.fillColor.R / 255.0,
                    annotationManager.annotationColorPair.fillColor.G / 255.0,
                    annotationManager.annotationColorPair.fillColor.B / 255.0);
                fillTransparent = annotationManager.annotationColorPair.fillColorTransparent;

                lw = annotationManager.getEnumLineWidthAsInt(annotationManager.lineWidth);
                dashPattern = annotationManager.getSupportedPDFDashPattern();
                switch (this.AnnotationShape)
                {
                    #region LINK
                    // Link: the dialog chooses either an image-icon link placed at the drag origin
                    // or a text link that covers the text found inside the drag.
                    case AnnotationShape.Link:
                        view.userDrawingControl.Refresh();
                        m_frmLinkURL.Initialize();
                        if (m_frmLinkURL.ShowDialog() == DialogResult.OK)
                        {
                            if (m_frmLinkURL.isImageIcon)
                            {
                                // A negative selectedIdx means no icon was picked, so nothing is
                                // added even though the dialog returned OK.
                                if (m_frmLinkURL.selectedIdx >= 0)
                                {
                                    img_width = ImgSetList[m_frmLinkURL.selectedIdx].Width;
                                    img_height = ImgSetList[m_frmLinkURL.selectedIdx].Height;
                                    img = ImgSetList[m_frmLinkURL.selectedIdx].Originalimg;
                                    img_reverse = ImgSetList[m_frmLinkURL.selectedIdx].Reverseimg;
                                    sourceFileName = ImgSetList[m_frmLinkURL.selectedIdx].Name;
                                    // Screen coordinates are divided by the zoom factor to give
                                    // unzoomed units. At zoom 1.5, r.X = 300 becomes 200, and the
                                    // figure's size is the icon's own width and height. The tag
                                    // puts the link type, the icon name, a fixed third field and
                                    // the link value at positions 0 to 3.
                                    addObject(new UserLinkImgFigure(Convert.ToInt32(r.X / view.zoomManager._currentZoomFactor), Convert.ToInt32(r.Y / view.zoomManager._currentZoomFactor),
                                       Convert.ToInt32(r.X / view.zoomManager._currentZoomFactor) + img_width,
                                       Convert.ToInt32(r.Y / view.zoomManager._currentZoomFactor) + img_height,
                                       img, img_reverse, m_frmLinkURL.type + "◆" + sourceFileName + "◆방◆" + m_frmLinkURL.value, this));
                                }
                            }
                            else
                            {
                                LinkHighlight = ApplicationLinkHighlight.LinkHighlight;
                                // findTextPoint returns null when the PDF rectangle holds no text,
                                // and a message is shown in place of a figure.
                                textCorners = findTextPoint(scaledRect);
                                if (textCorners == null)
                                {
                                    MessageBox.Show("선택한 영역에 텍스트가 없습니다");
                                }
                                else
                                {
                                    // The text-link tag uses -1 and a blank in place of an icon
                                    // name, so the link value still sits at split index 3 when the
                                    // tag is read again on double-click.
                                    addObject(new UserLinkFigure(Convert.ToInt32(textCorners.TopLeft.X / view.zoomManager._currentZoomFactor),
                                        Convert.ToInt32(textCorners.TopLeft.Y / view.zoomManager._currentZoomFactor),
                                        Convert.ToInt32(textCorners.BottomRight.X / view.zoomManager._currentZoomFactor),
                                        Convert.ToInt32(textCorners.BottomRight.Y / view.zoomManager._currentZoomFactor),
                                        m_frmLinkURL.type + "◆" + (-1) + "◆ ◆" + m_frmLinkURL.value, this));
                                }
                            }
                        }
                        // The handler returns to ReadyMode and the tool icon is reset whatever the
                        // dialog result was.
                        appFunctionMode = ApplicationFunctionMode.ReadyMode;
                        parent.parent.tool_icon_state(1);
                        view.userDrawingControl.Refresh();
                        break;
                    #endregion

                    #region FILE
                    // File: the chosen file is copied into the book's ExData folder, and a 24 by
                    // 27 file icon is placed at the drag origin.
                    case AnnotationShape.File:
                        open = new OpenFileDialog();
                        open.Title = "파일 추가";
                        if (open.ShowDialog() == DialogResult.OK)
                        {
                            FileInfo source_chk_file = new FileInfo(open.FileName);
                            // Only the bare file name is kept, so files with the same name from
                            // different folders map to the same ExData path.
                            chkFile = new FileInfo(m_bookDataDir + "\\ExData\\" + System.IO.Path.GetFileName(open.FileName));
                            if (!chkFile.Exists)
                            {
                                // When no copy exists yet, the file is copied with overwrite
                                // enabled and the tag is built from the file name by ExDataTag.
                                source_chk_file.CopyTo(m_bookDataDir + "\\ExData\\" + System.IO.Path.GetFileName(open.FileName), true);
                                fileName = ExDataTag(System.IO.Path.GetFileName(open.FileName));
                                open.FileName = m_bookDataDir + "\\ExData\\" + System.IO.Path.GetFileName(open.FileName);
                                img = DigitalBook.Properties.Resources.파일;
                                img_reverse = DigitalBook.Properties.Resources.파일r;
                                addObject(new UserFileFigure(Convert.ToInt32(r.X / view.zoomManager._currentZoomFactor), Convert.ToInt32(r.Y / view.zoomManager._currentZoomFactor),
                                    Convert.ToInt32(r.X / view.zoomManager._currentZoomFactor) + 24, Convert.ToInt32(r.Y / view.zoomManager._currentZoomFactor) + 27, img, img_reverse,
                                    fileName, this));
                            }
                            else
                            {

                                // When a file of that name already exists, the user is asked
                                // whether to register it again; Yes overwrites the stored copy and
                                // adds a new icon.
                                DialogResult dResult = MessageBox.Show("같은 파일이 존재 합니다. 등록하시겠습니까?", "디지털참고서", MessageBoxButtons.YesNo
                                                                                , MessageBoxIcon.Question);
                                if (dResult == DialogResult.Yes)
                                {
                                    source_chk_file.CopyTo(m_bookDataDir + "\\ExData\\" + System.IO.Path.GetFileName(open.FileName), true);

                                    fileName = ExDataTag(System.IO.Path.GetFileName(open.FileName));
                                    open.FileName = m_bookDataDir + "\\ExData\\" + System.IO.Path.GetFileName(open.FileName);
                                    img = DigitalBook.Properties.Resources.파일;
                                    img_reverse = DigitalBook.Properties.Resources.파일r;
                                    addObject(new UserFileFigure(Convert.ToInt32(r.X / view.zoomManager._currentZoomFactor), Convert.ToInt32(r.Y / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(r.X / view.zoomManager._currentZoomFactor) + 24, Convert.ToInt32(r.Y / view.zoomManager._currentZoomFactor) + 27, img, img_reverse,
                            fileName, this));
                                }
                                else
                                {
                                    // On No, the file is not copied and no figure is added.
                                    MessageBox.Show("기존 파일로 대체됩니다.");
                                }
                            }

                            // The mode is reset only when the open dialog was accepted; the hand
                            // tool and refresh below run in either case.
                            appFunctionMode = ApplicationFunctionMode.ReadyMode;
                            parent.parent.tool_icon_state(1);
                        }

                        this.parent.parent.ChangHandToolMode();
                        view.userDrawingControl.Refresh();
                        break;
                    #endregion

                    #region NOTE
                    // Note reopens the existing m_formNote and adds no figure; only NewNote
                    // creates one.
                    case AnnotationShape.Note:
                        if (m_formNote.ShowDialog() == DialogResult.OK)
                        {
                            parent.parent.tool_icon_state(1);
                        }
                        break;
                    #endregion

                    #region NEWNOTE
                    case AnnotationShape.NewNote:
                        // A new FormNote is built for every new note; on OK the figure's tag is
                        // pathForNote, which is read after the dialog closes.
                        m_formNote = new FormNote(this, parent.parent);

                        if (m_formNote.ShowDialog() == DialogResult.OK)
                        {
                            img = DigitalBook.Properties.Resources.메모;
                            img_reverse = DigitalBook.Properties.Resources.메모r;
                            addObject(new UserNoteFigure(Convert.ToInt32(r.X / view.zoomManager._currentZoomFactor), Convert.ToInt32(r.Y / view.zoomManager._currentZoomFactor),
                        Convert.ToInt32(r.X / view.zoomManager._currentZoomFactor) + 24, Convert.ToInt32(r.Y / view.zoomManager._currentZoomFactor) + 27, img, img_reverse,
                        pathForNote, this));
                            appFunctionMode = ApplicationFunctionMode.ReadyMode;
                            parent.parent.tool_icon_state(1);
                            // cNote gets the zoomed drawing-surface position r.Left,r.Top, not the
                            // zoom-divided coordinates used for the figure.
                            note = new cNote(r.Left.ToString() + "," + r.Top.ToString(), pathForNote);
                        }
                        this.parent.parent.ChangHandToolMode();
                        view.userDrawingControl.Refresh();
                        break;
                    #endregion

                    #region RECORD
                    // Record, like Note, only reopens the existing form.
                    case AnnotationShape.Record:
                        if (m_formRecord.ShowDialog() == DialogResult.OK)
                        {
                            parent.parent.tool_icon_state(1);
                        }
                        break;
                    #endregion

                    #region NEWRECORD
                    case AnnotationShape.NewRecord:
                        // NewRecord builds a fresh recorder form, and on OK adds an audio icon
                        // tagged with pathForRecord.
                        m_formRecord = new FormRecordSound(parent.parent);
                        if (m_formRecord.ShowDialog() == DialogResult.OK)
                        {

                            img = DigitalBook.Properties.Resources.녹음;
                            img_reverse = DigitalBook.Properties.Resources.녹음r;
                            addObject(new UserAudioFigure(Convert.ToInt32(r.X / view.zoomManager._currentZoomFactor), Convert.ToInt32(r.Y / view.zoomManager._currentZoomFactor),
                        Convert.ToInt32(r.X / view.zoomManager._currentZoomFactor) + 24, Convert.ToInt32(r.Y / view.zoomManager._currentZoomFactor) + 27, img, img_reverse,
                        pathForRecord, this));
                            appFunctionMode = ApplicationFunctionMode.ReadyMode;
                            parent.parent.tool_icon_state(1);
                        }
                        this.parent.parent.ChangHandToolMode();
                        view.userDrawingControl.Refresh();
                        break;
                    #endregion

                    #region BOOKMARK
                    case AnnotationShape.Bookmark:
                        // Cancelling the bookmark dialog returns at once, which leaves the mode
                        // unchanged and skips the hand-tool switch, the refresh and the m_capture
                        // reset at the end.
                        if (m_frmBookmark.ShowDialog() == DialogResult.OK)
                        {
                            // The bookmark icon is added only while the bookmark form is still
                            // open. Its tag is the displayable page number, then '◆', then the
                            // name; double-click reads the page as split index 0 and the name as
                            // index 1.
                            if (!parent.parent.bsForm.IsDisposed)
                            {
                                img = DigitalBook.Properties.Resources.북마크;
                                img_reverse = DigitalBook.Properties.Resources.북마크r;
                                addObject(new UserBookmarkFigure(Convert.ToInt32(r.X / view.zoomManager._currentZoomFactor), Convert.ToInt32(r.Y / view.zoomManager._currentZoomFactor),
                            Convert.ToInt32(r.X / view.zoomManager._currentZoomFactor) + 24, Convert.ToInt32(r.Y / view.zoomManager._currentZoomFactor) + 27, img, img_reverse,
                            DisplayablePageNumber + "◆" + m_frmBookmark.bookmarkName, this));
                                if (parent.parent.bsForm != null)
                                {
                                    // The bookmark form's tree is updated to show the new entry
                                    // before the form is closed.
                                    parent.parent.bsForm.UpdateTV();
                                    parent.parent.bsForm.Close();
                                }
                            }
                            appFunctionMode = ApplicationFunctionMode.ReadyMode;
                            parent.parent.tool_icon_state(1);
                        }
                        else
                        {
                            return;
                        }
                        this.parent.parent.ChangHandToolMode();
                        view.userDrawingControl.Refresh();
                        break;
                    #endregion

                    #region MEMORIZE
                    case AnnotationShape.Memorize:
                        view.userDrawingControl.Refresh();
                        // Both extents must exceed 10 screen pixels. A 50 by 8 drag, or any drag
                        // toward the upper left, whose extents are negative, gets the "too small"
                        // message.
                        if (r.Width > 10 && r.Height > 10)
                        {
                            mmForm = parent.parent.mmForm;
                            // The memorize rectangle spans the full drag in unzoomed units. It has
                            // a white stroke and a half-transparent yellow fill (alpha 128), and
                            // it starts covered.
                            rf = new RectFigure(Convert.ToInt32(r.X / view.zoomManager._currentZoomFactor), Convert.ToInt32(r.Y / view.zoomManager._currentZoomFactor),
                        Convert.ToInt32((r.X + r.Width) / view.zoomManager._currentZoomFactor), Convert.ToInt32((r.Y + r.Height) / view.zoomManager._currentZoomFactor),
                        System.Drawing.Color.White, System.Drawing.Color.FromArgb(128, System.Drawing.Color.Yellow), 1, "암기장", memorizeCode, this);
                            rf.IsCovered = true;

                            // The rectangle is added both to the current page's MemorizeList entry
                            // and to the memorize form, so both hold the same RectFigure.
                            MemorizeList[currentPageNumber].Add(rf);
                            view.userDrawingControl.Refresh();
                            mmForm.AddRect(rf);

                        }
                        else
                        {
                            MessageBox.Show("암기장 으로 선택한 영역이 너무 작습니다");
                        }
                        break;
                    #endregion

                    #region MEMO
                    // Memo and Cover take no action on release.
                    case AnnotationShape.Memo:
                        break;
                    #endregion

                    #region COVER
                    case AnnotationShape.Cover:
                        break;
                    #endregion

                    default:
                        break;
                }//switch end
            }//ANNOTATIONSHAPECREATEMODEEND
            #endregion
            #region MEMORIZESELECTIONMODE
            else if (appFunctionMode == ApplicationFunctionMode.MemorizeSelectionMode)
            {
                // Finishes an edit drag, then restores the default cursor; the page's tile array
                // is discarded before the refresh.
                m_isChanged = false;
                annotationManager.userMousedUpWhileInEditAnnotationMode(e.X, e.Y);
                parent.Cursor = Cursors.Default;
                view.destroyTileArray(currentPageNumber);
                view.userDrawingControl.Refresh();
            }
            #endregion
            #region SELECTIONMODE
            else if (appFunctionMode == ApplicationFunctionMode.SelectionMode)
            {
                graphics = view.userDrawingControl.CreateGraphics();
                annotationManager.userMousedUpWhileInCreateNewAnnotationMode(e.X, e.Y, graphics);
                graphics.Dispose();

                r = new System.Drawing.Rectangle();
                r.X = annotationManager.startPoint.X;
                r.Y = annotationManager.startPoint.Y;
                r.Width = annotationManager.endPoint.X - annotationManager.startPoint.X;
                r.Height = annotationManager.endPoint.Y - annotationManager.startPoint.Y;

                // The edit-mode release is run only when FindLinkFigure reports no link figure for
                // the dragged rectangle.
                if (!FindLinkFigure(r))
                {
                    m_isChanged = false;
                    annotationManager.userMousedUpWhileInEditAnnotationMode(e.X, e.Y);
                    parent.Cursor = Cursors.Default;
                }
                view.destroyTileArray(currentPageNumber);
                view.userDrawingControl.Refresh();
            }
            #endregion
            #region MARQUEEZOOMMODE
            else if (appFunctionMode == ApplicationFunctionMode.MarqueeZoomMode)
            {
                // The order matters: controls are removed, the marquee is finished, the zoom and
                // scroll are applied, the user drawing is rescaled to the new zoom factor, and
                // only then are the controls added back.
                commonControlRemover();
                view.zoomManager.finishDrawingMarquee();
                performUIMarqueeZoomAndScrollWork();
                setUserDrawingZoom(view.zoomManager._currentZoomFactor);
                commonControlAdder();
                view.userDrawingControl.Invalidate();
                // The zoom is marked as a custom level, and the tool returns to ReadyMode after a
                // single marquee.
                view.zoomManager.onCustomZoomLevelSelected();
                appFunctionMode = ApplicationFunctionMode.ReadyMode;
                parent.parent.tool_icon_state(1);
            }
            #endregion
            #region PROBLEMSOLVEMODE
            else if (appFunctionMode == ApplicationFunctionMode.ProblemSolveMode)
            {
                // Only a left-button release does problem-solving work; other buttons fall through
                // to the m_capture reset.
                if (e.Button == MouseButtons.Left)
                {
                    graphics = view.userDrawingControl.CreateGraphics();
                    annotationManager.userMousedUpWhileInCreateNewAnnotationMode(e.X, e.Y, graphics);
                    graphics.Dispose();

                    r = new System.Drawing.Rectangle();
                    r.X = annotationManager.startPoint.X;
                    r.Y = annotationManager.startPoint.Y;
                    r.Width = annotationManager.endPoint.X - annotationManager.startPoint.X;
                    r.Height = annotationManager.endPoint.Y - annotationManager.startPoint.Y;

                    // Answer lines skip the size check because they are judged by the release
                    // point, not by the drag area.
                    if (AnnotationShape != AnnotationShape.ANWLINE)
                    {
                        // A drag is dropped only when both extents are under 10. A 5 by 50 drag
                        // still passes, unlike the memorize check, which needs both to exceed 10.
                        if (r.Width < 10 && r.Height < 10)
                        {
                            view.userDrawingControl.Refresh();
                            return;
                        }
                    }

                    d1 = new Datalogics.PDFL.Point();
                    d2 = new Datalogics.PDFL.Point();
                    page = document.getPage(currentPageNumber);
                    scaledRect = new Datalogics.PDFL.Rect();

                    scaledRect = view.convertDrawingRectToPDFDocRect(r, currentPageNumber);

                    sc = new Datalogics.PDFL.Color(
                       annotationManager.annotationColorPair.strokeColor.R / 255.0,
                       annotationManager.annotationColorPair.strokeColor.G / 255.0,
                       annotationManager.annotationColorPair.strokeColor.B / 255.0);
                    strokeTransparent = annotationManager.annotationColorPair.strokeColorTransparent;

                    fc = new Datalogics.PDFL.Color(
                        annotationManager.annotationColorPair.fillColor.R / 255.0,
                        annotationManager.annotationColorPair.fillColor.G / 255.0,
                        annotationManager.annotationColorPair.fillColor.B / 255.0);
                    fillTransparent = annotationManager.annotationColorPair.fillColorTransparent;

                    lw = annotationManager.getEnumLineWidthAsInt(annotationManager.lineWidth);
                    dashPattern = annotationManager.getSupportedPDFDashPattern();

                    switch (AnnotationShape)
                    {
                        #region GETTEXT
                        // GetText reads every word on the current page, lowercased and joined with
                        // no separator, and hands the result to the word and phrase form.
                        case AnnotationShape.GetText:
                            config = new Datalogics.PDFL.WordFinderConfig();
                            config.IgnoreCharGaps = true;
                            pageText = string.Empty;

                            wordFinder = new Datalogics.PDFL.WordFinder(
                                document.currentDocument,
                                Datalogics.PDFL.WordFinderVersion.Latest,
                                config);
                            try
                            {
                                // The word finder is disposed in the finally block even if
                                // GetWordList throws.
                                wordList = wordFinder.GetWordList(currentPageNumber);
                                foreach (Datalogics.PDFL.Word w in wordList)
                                    pageText += w.Text.ToLower();
                            }
                            finally
                            {
                                if (wordFinder != null)
                                    wordFinder.Dispose();
                            }

                            // The shape is reset and the mode changes to AnnotationEditMode before
                            // the form opens without blocking, so later clicks are no longer
                            // handled as GetText.
                            AnnotationShape = AnnotationShape.Nothing;
                            appFunctionMode = ApplicationFunctionMode.AnnotationEditMode;
                            wordPhraseForm = new FormSelectWordPhrase(pageText, this);
                            wordPhraseForm.Show();
                            break;
                        #endregion

                        #region ANWLINE
                        case AnnotationShape.ANWLINE:
                            // A comma is appended to anwForLine before the answer point is looked
                            // up.
                            anwForLine += ",";

                            currentNum = string.Empty;
                            anwCode = string.Empty;

                            // findAnwPoint fills currentNum and anwCode for an answer point at the
                            // release position. With no match, the selection is cleared and the
                            // handler returns before the document is marked as changed.
                            if (!findAnwPoint(e.X, e.Y, ref currentNum, ref anwCode))
                            {
                                m_selectedObj = null;
                                view.userDrawingControl.Refresh();
                                return;
                            }

                            if (m_selectedObj != null && m_selectedObj.GetType() == typeof(LineFigure))
                            {
                                answerLine = (LineFigure)m_selectedObj;
                                // Releasing on the same number the line started from cancels the
                                // line.
                                if (answerLine.getCurrentNum() == currentNum)
                                {
                                    m_selectedObj = null;
                                    view.destroyTileArray(currentPageNumber);
                                    view.userDrawingControl.Refresh();
                                    return;
                                }
                                else if (!answerLine.isEmpty())
                                {
                                    isDup = false;

                                    // The line is finished only when its code matches a question
                                    // on the current page; the loop stops at the first match.
                                    foreach (Question _q in Xml_DatapageList[this.currentPageNumber].Xml_QuestionList)
                                    {
                                        if (answerLine.getCurrentCode() == _q.Code)
                                        {
                                            cRect lineRect = (cRect)answerLine.getVectorElementAt(0);

                                            // The line's first vector element is given
                                            // lineStartPoint as its right and bottom corner.
                                            lineRect.setRight(lineStartPoint.X);
                                            lineRect.setBottom(lineStartPoint.Y);

                                            // After the append, the line's number string holds at
                                            // least two comma-separated parts, so lineNums[0] and
                                            // lineNums[1] both exist.
                                            answerLine.appendNum("," + currentNum);

                                            string[] lineNums = answerLine.getCurrentNum().Split(',');

                                            //중복방지
                                            for (int i = lineList[currentPageNumber].Count - 1; i >= 0; i--)
                                            {
                                                // The line's own numbers, so that 1 is not found in 12.
                                                string[] otherNums = lineList[currentPageNumber][i].getCurrentNum().Split(',');
                                                // A stored line counts as a duplicate when its
                                                // numbers contain both of this line's numbers in
                                                // either order and it has the same code. For
                                                // example, a new "1,3" matches a stored "3,1".
                                                if (Array.IndexOf(otherNums, lineNums[0]) >= 0 && Array.IndexOf(otherNums, lineNums[1]) >= 0)
                                                {
                                                    if (answerLine.getCurrentCode() == lineList[currentPageNumber][i].getCurrentCode())
                                                    {
                                                        // The list is walked backward so RemoveAt does not
                                                        // shift entries still to be checked. Drawing an
                                                        // existing connection again removes it and does not
                                                        // add the new line, so a repeat acts as a toggle.
                                                        lineList[currentPageNumber].RemoveAt(i);
                                                        isDup = true;
                                                        setCurObject(null);
                                                        break;
                                                    }
                                                }
                                            }
                                            if (!isDup)
                                                lineList[currentPageNumber].Add(answerLine);

                                            break;
                                        }//if end
                                    }//foreach end
                                }//elseif end
                            }//if end
                            break;
                        #endregion
                    }//switch end

                    // Any problem-solving release that reaches this point marks the document as
                    // changed and redraws the page.
                    document.alteredSinceOpened = true;
                    view.destroyTileArray(currentPageNumber);
                    view.userDrawingControl.Refresh();
                }
            }
            #endregion
            #region READYMODE
            else if (appFunctionMode == ApplicationFunctionMode.ReadyMode)
            {
                m_isChanged = false;
                // The cursor is loaded from the embedded resource "Resources.03.cur", looked up
                // relative to this type, and kept in currentCursor as well as set on the panel.
                Cursor newCursor = new System.Windows.Forms.Cursor(GetType(), "Resources.03.cur");
                displayPanel.Cursor = newCursor;
                currentCursor = newCursor;
                annotationManager.userMousedUpWhileInEditAnnotationMode(e.X, e.Y);
                view.destroyTileArray(currentPageNumber);
                view.userDrawingControl.Refresh();
            }
            #endregion
            #region DRAWPEN
            else if (appFunctionMode == ApplicationFunctionMode.AnnotationPenTool)
            {
                // In the pen tool, a right-button release is ignored. Like every return in this
                // branch, it skips the m_capture reset at the end.
                if (e.Button == MouseButtons.Right)
                {
                    return ;
                }

                // A curve takes two releases: the first stores the point in tmpX2 and tmpY2 and
                // waits, and the second clears curveStart and goes on to add the drawing object.
                if (parent.parent.m_frmPenTool.DrawType == DRAWTYPE.CURVE && !curveStart)
                {
                    tmpX2 = e.X;
                    tmpY2 = e.Y;
                    curveStart = true;
                    return;
                }
                else if (parent.parent.m_frmPenTool.DrawType == DRAWTYPE.CURVE && curveStart)
                    curveStart = false;

                // Pen and paint strokes are stored as a FreeLines on the current page together
                // with the zoom factor at which they were drawn.
                if (parent.parent.m_frmPenTool.DrawType == DRAWTYPE.PEN
                    || parent.parent.m_frmPenTool.DrawType == DRAWTYPE.PAINT)
                {
                    onDrawing = false;
                    FreeLines fl = new FreeLines();
                    fl.Pen = this.pen;
                    // The points are copied into a new list because the shared points buffer is
                    // cleared right after.
                    fl.Points = new List<System.Drawing.Point>(this.points);
                    fl.Zoom = view.zoomManager._currentZoomFactor;
                    this.paths[currentPageNumber].Add(fl);
                    points.Clear();
                }
                else if (parent.parent.m_frmPenTool.DrawType != DRAWTYPE.ERAZE)
                    this.addUserDrawingObject((DrawingFigure)this.m_selectedObj);
                else if (parent.parent.m_frmPenTool.DrawType == DRAWTYPE.ERAZE)
                {
                    // The eraser removes user drawings within the dragged rectangle, in screen
                    // coordinates taken from the manager's points.
                    graphics = view.userDrawingControl.CreateGraphics();
                    annotationManager.userMousedUpWhileInCreateNewAnnotationMode(e.X, e.Y, graphics);
                    graphics.Dispose();

                    r = new System.Drawing.Rectangle();
                    r.X = annotationManager.startPoint.X;
                    r.Y = annotationManager.startPoint.Y;
                    r.Width = annotationManager.endPoint.X - annotationManager.startPoint.X;
                    r.Height = annotationManager.endPoint.Y - annotationManager.startPoint.Y;
                    removeUserDrawing(r);
                }
                view.userDrawingControl.Refresh();
                return;
            }
            #endregion
            #region TEXTSELECTMODE
            else if (appFunctionMode == ApplicationFunctionMode.TextSelectMode)
            {
                // Text selection does not call the manager's release handler; the rectangle uses
                // the start and end points left by earlier mouse events.
                graphics = view.userDrawingControl.CreateGraphics();

                r = new System.Drawing.Rectangle();
                r.X = annotationManager.startPoint.X;
                r.Y = annotationManager.startPoint.Y;
                r.Width = annotationManager.endPoint.X - annotationManager.startPoint.X;
                r.Height = annotationManager.endPoint.Y - annotationManager.startPoint.Y;
                d1 = new Datalogics.PDFL.Point();
                d2 = new Datalogics.PDFL.Point();
                page = document.getPage(currentPageNumber);
                scaledRect = new Datalogics.PDFL.Rect();

                scaledRect = view.convertDrawingRectToPDFDocRect(r, currentPageNumber);

                sc = new Datalogics.PDFL.Color(
                   annotationManager.annotationColorPair.strokeColor.R / 255.0,
                   annotationManager.annotationColorPair.strokeColor.G / 255.0,
                   annotationManager.annotationColorPair.strokeColor.B / 255.0);
                strokeTransparent = annotationManager.annotationColorPair.strokeColorTransparent;

                fc = new Datalogics.PDFL.Color(
                    annotationManager.annotationColorPair.fillColor.R / 255.0,
                    annotationManager.annotationColorPair.fillColor.G / 255.0,
                    annotationManager.annotationColorPair.fillColor.B / 255.0);
                fillTransparent = annotationManager.annotationColorPair.fillColorTransparent;

                lw = annotationManager.getEnumLineWidthAsInt(annotationManager.lineWidth);
                dashPattern = annotationManager.getSupportedPDFDashPattern();

                // An empty result turns text-select mode off and shows a message. Otherwise the
                // form opens on top, not as a modal dialog, and the mode stays on.
                selectedText = FindWordInRect(scaledRect);

                if (selectedText.Length < 1)
                {
                    MessageBox.Show("선택한 영역에 텍스트가 없습니다");
                    this.TextSelectModeSwich = false;
                }
                else
                {
                    SWPForm = new FormSelectWordPhrase(selectedText, this);
                    SWPForm.TopMost = true;
                    SWPForm.Show();
                }
                // Tile arrays are discarded for all pages here, not just the current one.
                view.destroyAllTileArraysForAllPages();
                view.userDrawingControl.Refresh();
                graphics.Dispose();
            }
            #endregion TEXTSELECTMODE
            // Reached only by branches that did not return earlier.
            m_capture = false;
        }
        /// <summary>
        /// Double-clicking in selection mode edits the link, image-link or bookmark figure under
        /// the pointer.
        /// </summary>
        public void UserDrawingControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int x = e.X;
            int y = e.Y;

            if (appFunctionMode == ApplicationFunctionMode.SelectionMode)
            {
                // Every figure and Flash object is deselected before the hit test, so at most this
                // hit is left selected.
                allFiguresNotSelected();
                allFlashObjNotSelected();

                // The scroll offsets are added to turn panel client coordinates into positions on
                // the scrolled drawing surface.
                m_selectedObj = findFigureByPointForUser(e.X + displayPanel.HorizontalScroll.Value, e.Y + displayPanel.VerticalScroll.Value);

                if (m_selectedObj != null)
                {
                    if (m_selectedObj.GetType() == typeof(UserLinkFigure))
                    {
                        Figure f = (Figure)m_selectedObj;
                        // split[3] is the link value, following the tag layout used when links are
                        // created.
                        String[] split = f.getCurrentTag().Split('◆');
                        view.userDrawingControl.Refresh();
                        // A fresh FrmLinkURL is opened for text links. On OK, the tag is rebuilt
                        // with -1 and a blank in place of an icon name.
                        FrmLinkURL linkForm = new FrmLinkURL(this, 2, split[3]);
                        linkForm.Initialize(f.getCurrentTag(), false);
                        if (linkForm.ShowDialog() == DialogResult.OK)
                            f.setCurrentTag(linkForm.type + "◆" + -1 + "◆ ◆" + linkForm.value);
                    }
                    else if (m_selectedObj.GetType() == typeof(UserLinkImgFigure))
                    {
                        Figure f = (Figure)m_selectedObj;

                        // The figure's first vector element is its bounding rectangle, resized
                        // below to match the newly chosen icon.
                        cRect newCr = (cRect)f.getVectorElementAt(0);

                        String[] split = f.getCurrentTag().Split('◆');
                        view.userDrawingControl.Refresh();
                        m_frmLinkURL.Initialize(f.getCurrentTag(), true);
                        // As when the link was made, nothing changes without an icon chosen.
                        if (m_frmLinkURL.ShowDialog() == DialogResult.OK && m_frmLinkURL.selectedIdx >= 0)
                        {
                            f.setCurrentImage(ImgSetList[m_frmLinkURL.selectedIdx].Originalimg);
                            f.setCurrentReverseImage(ImgSetList[m_frmLinkURL.selectedIdx].Reverseimg);
                            // The top-left corner stays fixed; right and bottom are moved so the
                            // box matches the new image's width and height.
                            newCr.setRight(newCr.getLeft() + ImgSetList[m_frmLinkURL.selectedIdx].Width);
                            newCr.setBottom(newCr.getTop() + ImgSetList[m_frmLinkURL.selectedIdx].Height);
                            f.setCurrentTag(m_frmLinkURL.type + "◆" + ImgSetList[m_frmLinkURL.selectedIdx].Name + "◆방◆" + m_frmLinkURL.value);
                        }

                    }
                    else if (m_selectedObj.GetType() == typeof(UserBookmarkFigure))
                    {
                        Figure f = (Figure)m_selectedObj;
                        f.selected(true);

                        frmBookMarkNameChange frmBM = new frmBookMarkNameChange();
                        string temp = ((UserBookmarkFigure)f).getCurrentTag().Trim();
                        frmBM.parent = this;
                        // The tag is split on '◆': index 0 is the page and index 1 is the old
                        // name, shown in the rename form.
                        frmBM.preName = string.Copy(temp).Split('◆')[1];
                        frmBM.prePage = string.Copy(temp).Split('◆')[0];
                        frmBM.ShowDialog();
                        // A blank name leaves the tag unchanged; otherwise the page part is kept
                        // and only the name is replaced.
                        if (frmBM.BookMarkName.Trim() != string.Empty)
                            ((UserBookmarkFigure)f).setCurrentTag(temp.Split('◆')[0] + "◆" + frmBM.BookMarkName.Trim());
                    }
                }

                // m_capture is set only after a double-click in selection mode.
                m_capture = true;
            }
        }
        /// <summary>
        /// Leaving the drawing surface restores the default cursor on the panel.
        /// </summary>
        public void UserDrawingControl_MouseLeave(object sender, EventArgs e) { displayPanel.Cursor = Cursors.Default; }

        #endregion

        #region Bookmark Event handlers
        /// <summary>
        /// Jumps to the page of the selected bookmark, using the mapping table that pairs tree node
        /// handles with PDF actions.
        /// </summary>
        public void bookmarkTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only selections made by mouse or keyboard are handled; selections made in code do
            // nothing.
            if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard)
            {
                //find our mapping entry that corresponds to the treeview node handle
                int i = 0;
                // This is a linear search for the entry whose treeHandle equals the node's handle,
                // limited by bookmarkMappingIndex.
                while ((e.Node.Handle != this.bookmarkManager.bookmarkMappingArray[i].treeHandle) &&
                        i < this.bookmarkManager.bookmarkMappingIndex)
                    i++;

                // Navigation happens only for a GoToAction that has a destination; any other
                // action shows the "no valid destination" message.
                if (this.bookmarkManager.bookmarkMappingArray[i].action != null &&
                    this.bookmarkManager.bookmarkMappingArray[i].action is Datalogics.PDFL.GoToAction &&
                    ((Datalogics.PDFL.GoToAction)this.bookmarkManager.bookmarkMappingArray[i].action).Destination != null)
                {
                    Datalogics.PDFL.ViewDestination vd = ((Datalogics.PDFL.GoToAction)this.bookmarkManager.bookmarkMappingArray[i].action).Destination;

                    // Move to the location that the bookmark specifies

                    this.parent.parent.ChangePage(vd.PageNumber, false);

                    int x = (int)vd.DestRect.Left;
                    int y = (int)vd.DestRect.Top;

                    this.view.destroyAllTileArraysForAllPages();
                    view.Invalidate();
                }
                else
                {
                    MessageBox.Show("유효한 목적지가 문서내 존재하지 않습니다", "디지털참고서");
                }
            }
        }//bookmarkTree_AfterSelect
        #endregion bookmark event handlers

        #region Layer management/ thumbnail/user events
        /// <summary>
        /// Keeps the master layer checkbox and the per-layer checkboxes consistent, and then
        /// redraws.
        /// </summary>
        public void displayLayer_Click(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            int i;
            // Clicking the master checkbox sets every layer to its state. If the click left the
            // master Indeterminate, it is forced to Unchecked first, so layers never receive
            // Indeterminate.
            if (cb.Name.ToString() == "Master")
            {
                if (layersManager.masterLayer.displayLayer.CheckState == CheckState.Indeterminate)
                    layersManager.masterLayer.displayLayer.CheckState = CheckState.Unchecked;
                for (i = 0; i < layersManager.layersInDocument.Count; i++)
                {
                    layersManager.layersInDocument[i].displayLayer.CheckState = layersManager.masterLayer.displayLayer.CheckState;
                }
            }
            else
            {
                // Clicking a layer sets the master to the shared state when all layers agree,
                // otherwise to Indeterminate. For example, checked, checked and unchecked give
                // Indeterminate. Index 0 is read, so at least one layer must exist.
                CheckState tmpstate = layersManager.layersInDocument[0].displayLayer.CheckState;
                for (i = 1; i < layersManager.layersInDocument.Count; i++)
                {
                    if (layersManager.layersInDocument[i].displayLayer.CheckState != layersManager.layersInDocument[0].displayLayer.CheckState)
                    {
                        tmpstate = CheckState.Indeterminate;
                        break;
                    }
                }
                if (tmpstate != CheckState.Indeterminate)
                    layersManager.masterLayer.displayLayer.CheckState = tmpstate;
                else
                    layersManager.masterLayer.displayLayer.CheckState = CheckState.Indeterminate;
            }
            // Every page's tile array is discarded so the changed layer visibility shows on all
            // pages.
            view.destroyAllTileArraysForAllPages();
            view.Invalidate();
        }
        #endregion Layer management/ thumbnail/user events
    }//end of DLEController

}
