/*
 * Drives the main form's two toolbars: a click handler for each icon switches the viewer into one
 * drawing, annotation, problem-solving or web mode. Most handlers follow the same order. They
 * close the floating child forms, reset the mouse-capture and text-box flags, redraw the icon
 * strip through tool_icon_state, close the pen tool window, and then set the mode on
 * myViewer.userInterfaceControls. The shared state lives on the form and on that controls object:
 * appFunctionMode, AnnotationShape, the cursor pair, ToolClicked and everSolved. The remaining
 * handlers switch between full-screen, windowed and minimized layouts, open web pages in an
 * Internet Explorer window, and save study data when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using DigitalBook;

namespace DigitalBook
{
    public partial class FormHeracles : Form
    {        
       
        /// <summary>
        /// Redraws every toolbar icon in two passes. First it resets all icons to their normal
        /// image, then it swaps in the "_over" image for the one icon picked by IconNum. So only
        /// one icon is ever highlighted at a time. Values 1 to 11 and 13 select tool1 icons, 21 to
        /// 27 select tool2_icon01 to 07, and 28 selects tool1_icon17. Any other value, such as 12,
        /// leaves every icon in its normal state.
        /// </summary>
        public void tool_icon_state(int IconNum)
        {   
                // BigTrue picks between two image sets, the "b_" resources and the plain ones.
                // Every branch below checks it again, so the highlighted icon always comes from
                // the same set as the rest.
                if(BigTrue)
                {
                    tool1_icon01.Image = global::DigitalBook.Properties.Resources.b_tool1_icon01;
                    tool1_icon02.Image = global::DigitalBook.Properties.Resources.b_tool1_icon02;
                    tool1_icon03.Image = global::DigitalBook.Properties.Resources.b_tool1_icon03;
                    tool1_icon04.Image = global::DigitalBook.Properties.Resources.b_tool1_icon04;
                    tool1_icon05.Image = global::DigitalBook.Properties.Resources.b_tool1_icon05;
                    tool1_icon06.Image = global::DigitalBook.Properties.Resources.b_tool1_icon06;
                    tool1_icon07.Image = global::DigitalBook.Properties.Resources.b_tool1_icon07;
                    tool1_icon08.Image = global::DigitalBook.Properties.Resources.b_tool1_icon08;
                    tool1_icon09.Image = global::DigitalBook.Properties.Resources.b_tool1_icon09;
                    tool1_icon10.Image = global::DigitalBook.Properties.Resources.b_tool1_icon10;
                    tool1_icon11.Image = global::DigitalBook.Properties.Resources.b_tool1_icon11;
                    tool1_icon13.Image = global::DigitalBook.Properties.Resources.b_tool1_icon13;
                    // The four extra tool1 icons, which main_icon_right01 shows only in
                    // full-screen, reuse tool2 image resources. This keeps them matching the tool2
                    // artwork in both sizes.
                    tool1_icon14.Image = global::DigitalBook.Properties.Resources.b_tool2_icon08;
                    tool1_icon15.Image = global::DigitalBook.Properties.Resources.b_tool2_icon09;
                    tool1_icon16.Image = global::DigitalBook.Properties.Resources.b_tool2_icon10;
                    tool1_icon17.Image = global::DigitalBook.Properties.Resources.b_tool2_icon27;

                    tool2_icon01.Image = global::DigitalBook.Properties.Resources.b_tool2_icon01;
                    tool2_icon02.Image = global::DigitalBook.Properties.Resources.b_tool2_icon02;
                    tool2_icon03.Image = global::DigitalBook.Properties.Resources.b_tool2_icon03;
                    tool2_icon04.Image = global::DigitalBook.Properties.Resources.b_tool2_icon04;
                    tool2_icon05.Image = global::DigitalBook.Properties.Resources.b_tool2_icon05;
                    tool2_icon06.Image = global::DigitalBook.Properties.Resources.b_tool2_icon06;
                    tool2_icon07.Image = global::DigitalBook.Properties.Resources.b_tool2_icon07;
                }
                else
                {
                    tool1_icon01.Image = global::DigitalBook.Properties.Resources.tool1_icon01;
                    tool1_icon02.Image = global::DigitalBook.Properties.Resources.tool1_icon02;
                    tool1_icon03.Image = global::DigitalBook.Properties.Resources.tool1_icon03;
                    tool1_icon04.Image = global::DigitalBook.Properties.Resources.tool1_icon04;
                    tool1_icon05.Image = global::DigitalBook.Properties.Resources.tool1_icon05;
                    tool1_icon06.Image = global::DigitalBook.Properties.Resources.tool1_icon06;
                    tool1_icon07.Image = global::DigitalBook.Properties.Resources.tool1_icon07;
                    tool1_icon08.Image = global::DigitalBook.Properties.Resources.tool1_icon08;
                    tool1_icon09.Image = global::DigitalBook.Properties.Resources.tool1_icon09;
                    tool1_icon10.Image = global::DigitalBook.Properties.Resources.tool1_icon10;
                    tool1_icon11.Image = global::DigitalBook.Properties.Resources.tool1_icon11;
                    tool1_icon13.Image = global::DigitalBook.Properties.Resources.tool1_icon13;
                    tool1_icon14.Image = global::DigitalBook.Properties.Resources.tool2_icon08;
                    tool1_icon15.Image = global::DigitalBook.Properties.Resources.tool2_icon09;
                    tool1_icon16.Image = global::DigitalBook.Properties.Resources.tool2_icon10;
                    tool1_icon17.Image = global::DigitalBook.Properties.Resources.tool2_icon27;

                    tool2_icon01.Image = global::DigitalBook.Properties.Resources.tool2_icon01;
                    tool2_icon02.Image = global::DigitalBook.Properties.Resources.tool2_icon02;
                    tool2_icon03.Image = global::DigitalBook.Properties.Resources.tool2_icon03;
                    tool2_icon04.Image = global::DigitalBook.Properties.Resources.tool2_icon04;
                    tool2_icon05.Image = global::DigitalBook.Properties.Resources.tool2_icon05;
                    tool2_icon06.Image = global::DigitalBook.Properties.Resources.tool2_icon06;
                    tool2_icon07.Image = global::DigitalBook.Properties.Resources.tool2_icon07;
                }

            // The if/else chain lets at most one icon receive its hover image. Tracing IconNum 5:
            // the reset above gives every icon its normal image, and then only tool1_icon05 gets
            // tool1_icon05_over (or the "b_" version).
            if (IconNum == 1)
            {
                if (BigTrue) tool1_icon01.Image = global::DigitalBook.Properties.Resources.b_tool1_icon01_over;
                else tool1_icon01.Image = global::DigitalBook.Properties.Resources.tool1_icon01_over;
            }
            else if (IconNum == 2)
            {
                if (BigTrue) tool1_icon02.Image = global::DigitalBook.Properties.Resources.b_tool1_icon02_over;
                else tool1_icon02.Image = global::DigitalBook.Properties.Resources.tool1_icon02_over;
            }
            else if (IconNum == 3)
            {
                if (BigTrue) tool1_icon03.Image = global::DigitalBook.Properties.Resources.b_tool1_icon03_over;
                else tool1_icon03.Image = global::DigitalBook.Properties.Resources.tool1_icon03_over;
            }
            else if (IconNum == 4)
            {
                if (BigTrue) tool1_icon04.Image = global::DigitalBook.Properties.Resources.b_tool1_icon04_over;
                else tool1_icon04.Image = global::DigitalBook.Properties.Resources.tool1_icon04_over;
            }
            else if (IconNum == 5)
            {
                if (BigTrue) tool1_icon05.Image = global::DigitalBook.Properties.Resources.b_tool1_icon05_over;
                else tool1_icon05.Image = global::DigitalBook.Properties.Resources.tool1_icon05_over;
            }
            else if (IconNum == 6)
            {
                if (BigTrue) tool1_icon06.Image = global::DigitalBook.Properties.Resources.b_tool1_icon06_over;
                else tool1_icon06.Image = global::DigitalBook.Properties.Resources.tool1_icon06_over;
            }
            else if (IconNum == 7)
            {
                if (BigTrue) tool1_icon07.Image = global::DigitalBook.Properties.Resources.b_tool1_icon07_over;
                else tool1_icon07.Image = global::DigitalBook.Properties.Resources.tool1_icon07_over;
            }
            else if (IconNum == 8)
            {
                if (BigTrue) tool1_icon08.Image = global::DigitalBook.Properties.Resources.b_tool1_icon08_over;
                else tool1_icon08.Image = global::DigitalBook.Properties.Resources.tool1_icon08_over;
            }
            else if (IconNum == 9)
            {
                if (BigTrue) tool1_icon09.Image = global::DigitalBook.Properties.Resources.b_tool1_icon09_over;
                else tool1_icon09.Image = global::DigitalBook.Properties.Resources.tool1_icon09_over;
            }
            else if (IconNum == 10)
            {
                if (BigTrue) tool1_icon10.Image = global::DigitalBook.Properties.Resources.b_tool1_icon10_over;
                else tool1_icon10.Image = global::DigitalBook.Properties.Resources.tool1_icon10_over;
            }
            else if (IconNum == 11)
            {
                if (BigTrue) tool1_icon11.Image = global::DigitalBook.Properties.Resources.b_tool1_icon11_over;
                else tool1_icon11.Image = global::DigitalBook.Properties.Resources.tool1_icon11_over;
            }
            else if (IconNum == 13)
            {
                if (BigTrue) tool1_icon13.Image = global::DigitalBook.Properties.Resources.b_tool1_icon13_over;
                else tool1_icon13.Image = global::DigitalBook.Properties.Resources.tool1_icon13_over;
            }
            else if(IconNum==21)
            {
                if (BigTrue) tool2_icon01.Image = global::DigitalBook.Properties.Resources.b_tool2_icon01_over;
                else tool2_icon01.Image = global::DigitalBook.Properties.Resources.tool2_icon01_over;
            }
            else if(IconNum==22)
            {
                if (BigTrue) tool2_icon02.Image = global::DigitalBook.Properties.Resources.b_tool2_icon02_over;
                else tool2_icon02.Image = global::DigitalBook.Properties.Resources.tool2_icon02_over;
            }
            else if(IconNum==23)
            {
                if (BigTrue) tool2_icon03.Image = global::DigitalBook.Properties.Resources.b_tool2_icon03_over;
                else tool2_icon03.Image = global::DigitalBook.Properties.Resources.tool2_icon03_over;
            }
            else if(IconNum==24)
            {
                if (BigTrue) tool2_icon04.Image = global::DigitalBook.Properties.Resources.b_tool2_icon04_over;
                else tool2_icon04.Image = global::DigitalBook.Properties.Resources.tool2_icon04_over;
            }
            else if(IconNum==25)
            {
                if (BigTrue) tool2_icon05.Image = global::DigitalBook.Properties.Resources.b_tool2_icon05_over;
                else tool2_icon05.Image = global::DigitalBook.Properties.Resources.tool2_icon05_over;
            }
            else if (IconNum == 26)
            {
                if (BigTrue) tool2_icon06.Image = global::DigitalBook.Properties.Resources.b_tool2_icon06_over;
                else tool2_icon06.Image = global::DigitalBook.Properties.Resources.tool2_icon06_over;
            }
            else if (IconNum == 27)
            {
                if (BigTrue) tool2_icon07.Image = global::DigitalBook.Properties.Resources.b_tool2_icon07_over;
                else tool2_icon07.Image = global::DigitalBook.Properties.Resources.tool2_icon07_over;
            }
            else if (IconNum == 28)
            {
                // Number 28 is outside the 21–27 tool2 range, yet it highlights tool1_icon17,
                // whose images come from the tool2_icon27 resources.
                if (BigTrue) tool1_icon17.Image = global::DigitalBook.Properties.Resources.b_tool2_icon27_over;
                else tool1_icon17.Image = global::DigitalBook.Properties.Resources.tool2_icon27_over;
            }
            
            // ToolClicked is stored even when IconNum matched no branch. After
            // tool_icon_state(12), for example, it holds 12 and no icon is highlighted.
            ToolClicked = IconNum;
            
        }

        #region global Button Control

        /// <summary>
        /// Disables the viewer while it closes the note, memorize, page, bookmark-select, bookmark,
        /// link and fs child forms, then enables it again. Each form is closed only when
        /// validateForm returns false for it. tool1_icon05_Click uses the opposite result of the
        /// same check to decide when to build a new memorize form.
        /// </summary>
        private void CloseAllForms(Form f)
        {
            myViewer.Enabled = false;
            if (!validateForm(myViewer.userInterfaceControls.m_formNote)) myViewer.userInterfaceControls.m_formNote.Close();
            if (!validateForm(mmForm)) mmForm.Close();
            if (!validateForm(myViewer.userInterfaceControls.SWPForm)) myViewer.userInterfaceControls.SWPForm.Close();
            if (!validateForm(bsForm)) bsForm.Close();
            if (!validateForm(myViewer.userInterfaceControls.m_frmBookmark)) myViewer.userInterfaceControls.m_frmBookmark.Close();
            if (!validateForm(myViewer.userInterfaceControls.m_frmLinkURL)) myViewer.userInterfaceControls.m_frmLinkURL.Close();
            if (!validateForm(fsForm)) fsForm.Close();
            myViewer.Enabled = true;
        }
        private void tool1_icon01_Click(object sender, EventArgs e)
        {
            // 손모양
            CloseAllForms(this);

            // The mode switch is kept apart from the click handler so other code can return to
            // hand mode without closing the child forms.
            ChangHandToolMode();
        }
        /// <summary>
        /// Switches the viewer to ReadyMode, the hand tool. It returns at once if that mode is
        /// already active, so repeated calls do not reload the cursor or redraw. Leaving for
        /// ReadyMode also disables the 1:1 similar, 1:3 similar and lecture buttons.
        /// </summary>
        public void ChangHandToolMode()
        {
            if (myViewer.userInterfaceControls.appFunctionMode == ApplicationFunctionMode.ReadyMode) return;

            tool_icon_state(1);
            if (m_frmPenTool != null && m_frmPenTool.Created) m_frmPenTool.Close();
            myViewer.userInterfaceControls.appFunctionMode = ApplicationFunctionMode.ReadyMode;
            tool2_icon04.Enabled = false;
            tool2_icon05.Enabled = false;
            tool2_icon06.Enabled = false;
            myViewer.userInterfaceControls.isDrawText = true;

            myViewer.userInterfaceControls.visTextboxes(false);
            myViewer.userInterfaceControls.CloseTboxTooltip();

            // Cursor(Type, string) loads a cursor embedded in the form's assembly, with the type's
            // namespace in front of the resource name. A cursor file missing from the build makes
            // this line throw. The same Cursor object goes to the panel and to currentCursor so
            // code that restores the cursor later gets the hand cursor back.
            System.Windows.Forms.Cursor tempCursor = new Cursor(this.GetType(), "Resources.03.cur");
            myViewer.userInterfaceControls.displayPanel.Cursor = tempCursor;
            myViewer.userInterfaceControls.currentCursor = tempCursor;

            // Repaints the drawing layer so nothing drawn for the previous mode stays on screen.
            myViewer.userInterfaceControls.view.userDrawingControl.Refresh(); 
        }

        private void tool1_icon02_Click(object sender, EventArgs e)
        {
            // 화살표모양
            CloseAllForms(this);
            Change2SelectionMode();
        }

        /// <summary>
        /// Unlike ChangHandToolMode, this has no early return. Calling it again always
        /// re-highlights the icon, reloads the "01.cur" cursor and re-applies SelectionMode through
        /// changeDLEViewerApplicationMode rather than by setting appFunctionMode directly.
        /// </summary>
        public void Change2SelectionMode()
        {
            tool_icon_state(2);
            if (m_frmPenTool != null && m_frmPenTool.Created) m_frmPenTool.Close();
            myViewer.userInterfaceControls._bMouseCaptured = false;
            myViewer.userInterfaceControls.isDrawText = true;

            myViewer.userInterfaceControls.visTextboxes(false);

            System.Windows.Forms.Cursor tempCursor = new Cursor(this.GetType(), "Resources.01.cur");
            myViewer.userInterfaceControls.displayPanel.Cursor = tempCursor;
            myViewer.userInterfaceControls.currentCursor = tempCursor;

            myViewer.userInterfaceControls.changeDLEViewerApplicationMode(ApplicationFunctionMode.SelectionMode);
        }

        /// <summary>
        /// Handles the pen tool. The pen window is shown topmost only while it is not yet created.
        /// If it is already open, the click only sets appFunctionMode to AnnotationPenTool. When
        /// m_frmPenTool is null, the icon is highlighted and the cursor reset, but the mode does
        /// not change.
        /// </summary>
        private void tool1_icon03_Click(object sender, EventArgs e)
        {
            // 펜

            CloseAllForms(this);            
            myViewer.userInterfaceControls._bMouseCaptured = false;
            myViewer.userInterfaceControls.isDrawText = true;

            myViewer.userInterfaceControls.visTextboxes(false);
            tool_icon_state(3);
            // The pen uses the default arrow. The hand and selection modes instead load cursors
            // from resources.
            myViewer.userInterfaceControls.displayPanel.Cursor = System.Windows.Forms.Cursors.Default;
            myViewer.userInterfaceControls.currentCursor = System.Windows.Forms.Cursors.Default;
            
            if (m_frmPenTool != null)
            {
                if (!m_frmPenTool.Created)
                {
                    m_frmPenTool.TopMost = true;
                    m_frmPenTool.Show();
                }
                else
                {
                    myViewer.userInterfaceControls.appFunctionMode = ApplicationFunctionMode.AnnotationPenTool;
                }
            }
        }

        /// <summary>
        /// Switches the viewer to shape-creation mode with NewNote as the shape. The bookmark,
        /// link, file and record handlers below follow this same pattern and differ only in the
        /// AnnotationShape they set.
        /// </summary>
        private void tool1_icon04_Click(object sender, EventArgs e)
        {
            // notice - 포스트잇
            CloseAllForms(this);
            
            myViewer.userInterfaceControls._bMouseCaptured = false;
            myViewer.userInterfaceControls.isDrawText = true;

            myViewer.userInterfaceControls.visTextboxes(false);
            tool_icon_state(4);
            if (m_frmPenTool != null && m_frmPenTool.Created) m_frmPenTool.Close();
            // The mode is changed before AnnotationShape is assigned. The bookmark, link, file and
            // record handlers keep the same order.
            myViewer.userInterfaceControls.changeDLEViewerApplicationMode(ApplicationFunctionMode.AnnotationShapeCreateMode);
            myViewer.userInterfaceControls.AnnotationShape = AnnotationShape.NewNote;
        }

        /// <summary>
        /// Opens the memorize form. It skips the cursor change, and its extra field only reaches
        /// CloseAllForms as an argument.
        /// </summary>
        private void tool1_icon05_Click(object sender, EventArgs e)
        {
            // 암기
            CloseAllForms(mmForm);
            
            myViewer.userInterfaceControls._bMouseCaptured = false;
            myViewer.userInterfaceControls.isDrawText = true;
            myViewer.userInterfaceControls.visTextboxes(false);
            if(m_frmPenTool != null && m_frmPenTool.Created) m_frmPenTool.Close();
            tool_icon_state(5);
            // A new FormMemorize is built only when validateForm reports true for mmForm.
            // Otherwise the existing instance is shown again, with its state kept.
            if (validateForm(mmForm)) mmForm = new FormMemorize(this);
            mmForm.Show();
        }

        private void tool1_icon06_Click(object sender, EventArgs e)
        {
            // 텍스트 선택
            CloseAllForms(this);
           
            myViewer.userInterfaceControls._bMouseCaptured = false;
            myViewer.userInterfaceControls.isDrawText = true;
            myViewer.userInterfaceControls.visTextboxes(false);
            if (m_frmPenTool != null && m_frmPenTool.Created) m_frmPenTool.Close();
            tool_icon_state(6);

            // Text selection uses the system cross cursor. It is set on both the panel and
            // currentCursor so that the two agree.
            myViewer.userInterfaceControls.displayPanel.Cursor = System.Windows.Forms.Cursors.Cross;
            myViewer.userInterfaceControls.currentCursor = System.Windows.Forms.Cursors.Cross;
            
            myViewer.userInterfaceControls.changeDLEViewerApplicationMode(ApplicationFunctionMode.TextSelectMode);
        }

        private void tool1_icon07_Click(object sender, EventArgs e)
        {
            // 책갈피

            CloseAllForms(this);
            
            myViewer.userInterfaceControls._bMouseCaptured = false;
            myViewer.userInterfaceControls.isDrawText = true;

            myViewer.userInterfaceControls.visTextboxes(false);

            if (m_frmPenTool != null && m_frmPenTool.Created) m_frmPenTool.Close();
            tool_icon_state(7);

            // A new bookmark-select window is created only when none exists or the current one is
            // hidden. It is fixed at 170×258 pixels, placed at screen point (50,150) and kept
            // topmost. ButtonVisible(false) is called before Show.
            if (bsForm == null || !bsForm.Visible)
            {
                bsForm = new FrmBookmarkSelect(myViewer.userInterfaceControls);
                bsForm.Size = new Size(170, 258);
                bsForm.Location = new Point(50,150);
                bsForm.TopMost = true;
                bsForm.ButtonVisible(false);
                bsForm.Show();
            }

            // The bookmark list is shown alongside shape-creation mode set to Bookmark. A click on
            // the page then places a bookmark shape while the list stays open.
            myViewer.userInterfaceControls.changeDLEViewerApplicationMode(ApplicationFunctionMode.AnnotationShapeCreateMode);
            myViewer.userInterfaceControls.AnnotationShape = AnnotationShape.Bookmark;
        }

        private void tool1_icon08_Click(object sender, EventArgs e)
        {
            //링크
            CloseAllForms(this);
           
            myViewer.userInterfaceControls._bMouseCaptured = false;
            myViewer.userInterfaceControls.isDrawText = true;

            myViewer.userInterfaceControls.visTextboxes(false);
            if (m_frmPenTool != null && m_frmPenTool.Created) m_frmPenTool.Close();
            tool_icon_state(8);

            myViewer.userInterfaceControls.changeDLEViewerApplicationMode(ApplicationFunctionMode.AnnotationShapeCreateMode);
            myViewer.userInterfaceControls.AnnotationShape = AnnotationShape.Link;
        }

        /// <summary>
        /// Puts the viewer in shape-creation mode for an attached file annotation.
        /// </summary>
        private void tool1_icon09_Click(object sender, EventArgs e)
        {
            //붙이기 파일
            CloseAllForms(this);
            
            myViewer.userInterfaceControls._bMouseCaptured = false;
            myViewer.userInterfaceControls.isDrawText = true;

            myViewer.userInterfaceControls.visTextboxes(false);
            if (m_frmPenTool != null && m_frmPenTool.Created) m_frmPenTool.Close();
            tool_icon_state(9);

            myViewer.userInterfaceControls.changeDLEViewerApplicationMode(ApplicationFunctionMode.AnnotationShapeCreateMode);
            myViewer.userInterfaceControls.AnnotationShape = AnnotationShape.File;
        }

        /// <summary>
        /// Puts the viewer in shape-creation mode for a recording annotation.
        /// </summary>
        private void tool1_icon10_Click(object sender, EventArgs e)
        {
            //녹음
            CloseAllForms(this);
            
            myViewer.userInterfaceControls._bMouseCaptured = false;
            myViewer.userInterfaceControls.isDrawText = true;
            myViewer.userInterfaceControls.visTextboxes(false);
            if (m_frmPenTool != null && m_frmPenTool.Created) m_frmPenTool.Close();

            tool_icon_state(10);

            myViewer.userInterfaceControls.changeDLEViewerApplicationMode(ApplicationFunctionMode.AnnotationShapeCreateMode);
            myViewer.userInterfaceControls.AnnotationShape = AnnotationShape.NewRecord;
        }

        /// <summary>
        /// Removes annotations through deleteAnnotation with the viewer disabled during the call.
        /// It calls neither CloseAllForms nor tool_icon_state, so the highlighted icon and
        /// ToolClicked keep the previous tool's values.
        /// </summary>
        private void tool1_icon11_Click(object sender, EventArgs e)
        {
            //지우개
            myViewer.Enabled = false;

            myViewer.userInterfaceControls._bMouseCaptured = false;
            myViewer.userInterfaceControls.isDrawText = true;

            myViewer.userInterfaceControls.visTextboxes(false);

            if (m_frmPenTool != null && m_frmPenTool.Created) m_frmPenTool.Close();

            //객체 삭제
            myViewer.userInterfaceControls.deleteAnnotation();
            // Turns the viewer back on. This runs only if deleteAnnotation returned normally.
            myViewer.Enabled = true;
        }

        /// <summary>
        /// Resets the mouse and text-box flags and closes the pen window. Because tool_icon_state
        /// has no case for 12, every icon returns to its normal image and ToolClicked becomes 12.
        /// </summary>
        private void tool1_icon12_Click(object sender, EventArgs e)
        {
            //게시판

            myViewer.userInterfaceControls._bMouseCaptured = false;
            myViewer.userInterfaceControls.isDrawText = true;

            myViewer.userInterfaceControls.visTextboxes(false);
            if (m_frmPenTool != null && m_frmPenTool.Created) m_frmPenTool.Close();

            tool_icon_state(12);
        }

        
        /// <summary>
        /// Enters problem-solve mode with guide-line drawing. It returns at once when already in
        /// ProblemSolveMode, so a second click keeps any lines drawn so far. The answer text boxes
        /// are shown read-only, answers are hidden, covers become visible while any open cover and
        /// picture are closed, and both tooltip controls are switched off.
        /// </summary>
        void tool2_icon01_Click(object sender, EventArgs e)
        {
            // 안내선

            if (myViewer.userInterfaceControls.appFunctionMode == ApplicationFunctionMode.ProblemSolveMode) return; 

            // This runs before the mode is set. Icon state and button enabling are settled even if
            // a later call on userInterfaceControls throws.
            tool2_icon1_state();

            myViewer.userInterfaceControls.visCovers(true);
            myViewer.userInterfaceControls._bMouseCaptured = false;
            myViewer.userInterfaceControls.isDrawText = false;
            myViewer.userInterfaceControls.visTextboxes(true);
            myViewer.userInterfaceControls.inputTextboxes(false);
            myViewer.userInterfaceControls.visibleAnswers(false);
            myViewer.userInterfaceControls.CloseTboxTooltip();

            myViewer.userInterfaceControls.CloseCover();
            myViewer.userInterfaceControls.ClosePicture();

            // SolveStart is called before appFunctionMode is assigned, so it runs while the
            // previous mode is still set.
            myViewer.userInterfaceControls.SolveStart();

            myViewer.userInterfaceControls.appFunctionMode = ApplicationFunctionMode.ProblemSolveMode;
            myViewer.userInterfaceControls.currentCursor = System.Windows.Forms.Cursors.Default;
            myViewer.userInterfaceControls.displayPanel.Cursor = System.Windows.Forms.Cursors.Default;

            myViewer.userInterfaceControls.AnnotationShape = AnnotationShape.ANWLINE; // --> Markline Create Mode.

            myViewer.toolTip1.Active = false;
            myViewer.customizedToolTip1.Active = false;

            // A repaint is forced so the covers and text boxes changed above appear at once.
            myViewer.userInterfaceControls.view.userDrawingControl.Refresh();
        }

        /// <summary>
        /// Enters EvaluateMode after ConfirmAnswerOnEachPages has run. It makes the answer text
        /// boxes visible and editable, re-shows their tooltip, and turns both tooltip controls back
        /// on. The similar-problem and lecture buttons are disabled here.
        /// </summary>
        private void tool2_icon02_Click(object sender, EventArgs e)
        {
            // 체크
            tool_icon_state(22);
            // These three buttons are disabled by every problem-solving handler in this file.
            // Nothing in this file enables them again.
            tool2_icon04.Enabled = false;
            tool2_icon05.Enabled = false;
            tool2_icon06.Enabled = false;
            myViewer.userInterfaceControls.ConfirmAnswerOnEachPages();

            myViewer.userInterfaceControls._bMouseCaptured = false;
            myViewer.userInterfaceControls.isDrawText = false;

            myViewer.userInterfaceControls.visTextboxes(true);

            myViewer.userInterfaceControls.inputTextboxes(true);
            // 텍스트박스 tooltip이 hide 된 상태에서 evaluatemode 진입시 텍스트박스 툴팁을 보여준다.
            myViewer.userInterfaceControls.ShowTboxTooltip();
            // This handler sets appFunctionMode directly rather than through
            // changeDLEViewerApplicationMode.
            myViewer.userInterfaceControls.appFunctionMode = ApplicationFunctionMode.EvaluateMode;
            myViewer.userInterfaceControls.currentCursor = System.Windows.Forms.Cursors.Default;
            myViewer.userInterfaceControls.displayPanel.Cursor = System.Windows.Forms.Cursors.Default;

            myViewer.toolTip1.Active = true;
            myViewer.customizedToolTip1.Active = true;

            myViewer.userInterfaceControls.view.userDrawingControl.Refresh();

        }

        /// <summary>
        /// Restarts problem-solve mode with the user's answers shown through
        /// visibleAnswersUserCheck. The text boxes stay read-only but enabled. It has no
        /// ProblemSolveMode guard, so each click runs SolveStart and resetProblemSolveMode again.
        /// </summary>
        private void tool2_icon03_Click(object sender, EventArgs e)
        {
            // 힌트
            tool_icon_state(23);
            tool2_icon04.Enabled = false;
            tool2_icon05.Enabled = false;
            tool2_icon06.Enabled = false;

            myViewer.userInterfaceControls.isDrawText = false;
            myViewer.userInterfaceControls.visTextboxes(true);
            myViewer.userInterfaceControls.inputTextboxes(false);

            myViewer.userInterfaceControls.visibleAnswersUserCheck();

            myViewer.userInterfaceControls.CloseTboxTooltip();
            myViewer.userInterfaceControls.CloseCover();
            myViewer.userInterfaceControls.isEnableTextboxes(true);
            myViewer.userInterfaceControls.SolveStart();

            myViewer.userInterfaceControls.appFunctionMode = ApplicationFunctionMode.ProblemSolveMode;
            myViewer.userInterfaceControls.currentCursor = System.Windows.Forms.Cursors.Default;
            myViewer.userInterfaceControls.displayPanel.Cursor = System.Windows.Forms.Cursors.Default;
            myViewer.userInterfaceControls.AnnotationShape = AnnotationShape.ANWLINE; // --> Markline Create Mode.
            // resetProblemSolveMode runs after appFunctionMode and AnnotationShape are set, so it
            // works on the mode just entered.
            myViewer.userInterfaceControls.resetProblemSolveMode();

            myViewer.toolTip1.Active = false;
            myViewer.customizedToolTip1.Active = false;

            // This runs last and calls tool_icon_state(21). That replaces the highlight set at the
            // start, so after a hint the guide-line icon is lit, not the hint icon, and
            // ToolClicked ends as 21.
            tool2_icon1_state();
        }

        /// <summary>
        /// Highlights the guide-line icon and enables the check button, so answers can be checked
        /// only after problem solving has started. everSolved flips to true on the first call. The
        /// check button is enabled again right after the if, so it ends enabled on every call.
        /// </summary>
        void tool2_icon1_state()
        {
            tool_icon_state(21);
            if (!everSolved)
            {
                everSolved = true;
                tool2_icon02.Enabled = true;
            }
            
            tool2_icon02.Enabled = true;
            tool2_icon04.Enabled = false;
            tool2_icon05.Enabled = false;
            tool2_icon06.Enabled = false;
        }
        /// <summary>
        /// Opens the 1:1 similar-problem page for the current question.
        /// </summary>
        private void tool2_icon04_Click(object sender, EventArgs e)
        {
            // 1 : 1 유사
            tool_icon_state(24);

            // The three web buttons share integratedPageCaller and differ only in the PageType
            // they pass.
            integratedPageCaller(PageType.SIMILAR);
        }

        /// <summary>
        /// Opens the 1:3 similar-problem page for the current question.
        /// </summary>
        private void tool2_icon05_Click(object sender, EventArgs e)
        {
            // 1 : 3 유사
            tool_icon_state(25);

            integratedPageCaller(PageType.ADVANCED);
        }

        /// <summary>
        /// Opens the lecture video page for the current question.
        /// </summary>
        private void tool2_icon06_Click(object sender, EventArgs e)
        {
            // 강의 보기
            tool_icon_state(26);

            integratedPageCaller(PageType.LECTURE);
        }

        /// <summary>
        /// Builds a web address for the current question and opens it in a separate Internet
        /// Explorer window. The question is found by indexing Xml_DatapageList with
        /// currentPageNumber and then Xml_QuestionList with CurrentQstNumber. Either index outside
        /// its list throws before any window opens. SIMILAR and ADVANCED put a question id into the
        /// class1 query value. LECTURE instead uses the question's VideoSeeID and the user's id.
        /// </summary>
        void integratedPageCaller(PageType pType)
        {
            // MetaInfo1 is read for every type, even LECTURE, which does not use it. With a
            // 30-character value, the cut below keeps the first 26 characters.
            string sid = myViewer.userInterfaceControls.Xml_DatapageList[myViewer.userInterfaceControls.currentPageNumber].Xml_QuestionList[myViewer.userInterfaceControls.CurrentQstNumber].MetaInfo1;
            string sFile = myViewer.userInterfaceControls.Xml_DatapageList[myViewer.userInterfaceControls.currentPageNumber].Xml_QuestionList[myViewer.userInterfaceControls.CurrentQstNumber].VideoSeeID;
            // Substring(0, 26) needs MetaInfo1 to have at least 26 characters, or it throws
            // ArgumentOutOfRangeException. LECTURE never uses sid, so it is not cut there.
            if (pType != PageType.LECTURE)
                sid = sid.Substring(0, 26);
            // A PageType other than the three handled would leave url empty, and Navigate would be
            // called with an empty string.
            string url = string.Empty;

            if (pType == PageType.SIMILAR)
            {
                url = "http://ebook.$$$DOMAINURL$$$:8700/quiz/dbook_usaquiz.asp?class1=" + sid + "&hard2=15";
            }
            else if (pType == PageType.ADVANCED)
            {
                url =  "http://ebook.$$$DOMAINURL$$$:8700/quiz/dbook_simhwaquiz.asp?class1=" + sid + "&hard2=15";
            }
            else if(pType==PageType.LECTURE)
            {
                url = "http://www.$$$DOMAINURL$$$/pro/erith/php_execute/new_see_play_ebook.html?t_file=" + sFile + "&member_id=" + myViewer.userInterfaceControls.UserID;
            }

            // The domain placeholder is replaced only after the address is chosen, so all three
            // addresses take the domain from domainWithoutWWW.
            url = url.Replace("$$$DOMAINURL$$$", myViewer.userInterfaceControls.domainWithoutWWW);

            // Starts a new Internet Explorer instance through the SHDocVw COM interop and
            // navigates before setting its size or chrome. Each click opens another window.
            SHDocVw.InternetExplorer mini = new SHDocVw.InternetExplorerClass();
            object empty = null;
            mini.Navigate(url, ref empty, ref empty, ref empty, ref empty);
            // The window is moved to the foreground through its HWND before Visible is set. It is
            // shown last, once it is sized to 800×600 and stripped of menu, toolbar, address bar
            // and status bar.
            SetForegroundWindow(mini.HWND);
            mini.Width = 800;
            mini.Height = 600;
            mini.MenuBar = false;
            mini.ToolBar = 0;
            mini.AddressBar = false;
            mini.StatusBar = false;
            mini.Resizable = true;
            mini.Visible = true;
        }

        /// <summary>
        /// Opens the online auto-graded test for the current page. The page's entry in
        /// metainfoForEachPage is required. When it is empty, a message box is shown and the method
        /// returns before any icon is highlighted.
        /// </summary>
        private void tool2_icon07_Click(object sender, EventArgs e)
        {
            // 자동채점용 온라인 평가호출

            if (myViewer.userInterfaceControls.metainfoForEachPage[myViewer.userInterfaceControls.currentPageNumber] == string.Empty)
            {
                MessageBox.Show("메타정보가 존재 하지 않는 페이지 입니다");
                return;
            }

            tool_icon_state(27);

            // Two placeholders are replaced in turn: the domain first, then the user id. The
            // page's meta information is appended last as the classA value.
            string url = "http://ebook.$$$DOMAINURL$$$:8700/onlinetest/?userid=$$$ID$$$&classA=";
            url = url.Replace("$$$DOMAINURL$$$", myViewer.userInterfaceControls.domainWithoutWWW);
            url = url.Replace("$$$ID$$$", myViewer.userInterfaceControls.UserID);
            url += myViewer.userInterfaceControls.metainfoForEachPage[myViewer.userInterfaceControls.currentPageNumber];

            // Opens the same kind of bare Internet Explorer window as integratedPageCaller, only
            // at 460×290.
            SHDocVw.InternetExplorer mini = new SHDocVw.InternetExplorerClass();
            object empty = null;
            mini.Navigate(url, ref empty, ref empty, ref empty, ref empty);
            SetForegroundWindow(mini.HWND);
            mini.Width = 460;
            mini.Height = 290;
            mini.MenuBar = false;
            mini.ToolBar = 0;
            mini.AddressBar = false;
            mini.StatusBar = false;
            mini.Resizable = true;
            mini.Visible = true;
        }


        /// <summary>
        /// Switches to full-screen layout. CurrentWindowState records where it came from: 2 for
        /// Normal, 3 for Maximized. It is left unchanged when the form was minimized. The top menu
        /// background is removed and the top tool strip panel hidden. Both toolbars are then moved
        /// to the right tool strip panel, and the four extra tool1 icons appear.
        /// </summary>
        private void main_icon_right01_Click(object sender, EventArgs e)
        {
            //Button 1번 : 전체화면 <-> 윈도우잉

            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
                CurrentWindowState = 2;
            else if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
                CurrentWindowState = 3;

            // top_menu_bg is removed from the form's controls, not just hidden. Any code that
            // restores the windowed layout has to add it back.
            this.Controls.Remove(top_menu_bg);
            toolStripContainer1.TopToolStripPanel.Visible = false;

            // The left dock panel is removed only for classification "M01". For other
            // classifications it stays in the content panel.
            if(classification=="M01") toolStripContainer1.ContentPanel.Controls.Remove(dock_left);

            // MaximizedBounds is cleared to an empty rectangle before maximizing, unlike
            // main_icon_right03, which limits it to the primary screen's working area.
            this.MaximizedBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            tool1_icon14.Visible = true;
            tool1_icon15.Visible = true;
            tool1_icon16.Visible = true;
            tool1_icon17.Visible = true;

            // Each strip is removed from the top panel before it is added to the right panel.
            // tool1 goes first, so the two strips keep their order on the right side.
            toolStripContainer1.TopToolStripPanel.Controls.Remove(tool1);
            toolStripContainer1.RightToolStripPanel.Controls.Add(tool1);
            toolStripContainer1.TopToolStripPanel.Controls.Remove(tool2);
            toolStripContainer1.RightToolStripPanel.Controls.Add(tool2);

            // Shifts tool1 left by tool2's width and up by its own height. For example, with tool1
            // at (100,50) and 30 high, and tool2 40 wide, tool1 moves to (60,20).
            tool1.Location = new Point(tool1.Location.X - tool2.Size.Width, tool1.Location.Y - tool1.Height);
        }

        /// <summary>
        /// Minimizes the form without changing CurrentWindowState.
        /// </summary>
        private void main_icon_right02_Click(object sender, EventArgs e)
        {
            //Button 2번 : 최소화

            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }

        /// <summary>
        /// Toggles between the normal window and a maximized one limited to the primary screen's
        /// working area. CurrentWindowState becomes 0 when maximized and 1 when normal.
        /// </summary>
        private void main_icon_right03_Click(object sender, EventArgs e)
        {
            //Button 3번 : 창크기 조절

            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                // The bound is set before WindowState so the maximize takes the working-area limit
                // on that same step.
                this.MaximizedBounds = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                CurrentWindowState = 0;
            }
            else
            {
                // Any state other than Normal lands here, including full-screen Maximized and
                // Minimized, so the click always restores the normal window.
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                CurrentWindowState = 1;
            }
        }

        /// <summary>
        /// Saves the zero-based current study page every time the form closes. The file, XML, extra
        /// data and CriptionAndDel steps run only when IsSavedClose is true, and in that order.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            myViewer.userInterfaceControls.SaveStudyPage(GetCurrentPageStartedZero());
            if (IsSavedClose)
            {
                myViewer.userInterfaceControls.SaveFile();  // ---------쟝갈피정보,공부한쪽수,시간,지우개에서밀린 텍스트 저장한다. ------- 
                myViewer.userInterfaceControls.SaveDataToXML();
                SaveExtraData();
                CriptionAndDel();
            }
            // base.OnClosing raises the Closing event after all saving is done. A handler that
            // cancels the close does so after the data has already been written.
            base.OnClosing(e);
        }

        #endregion
    }
}
