/*
 * Handles the book form's buttons and panels: tearing down the open book's viewer controls and
 * image resources, loading and toggling the thumbnail panorama, moving back and forward through
 * the StudySeq page history, restoring saved pen settings into the pen tool form, and sending or
 * receiving work with a chosen student. The two history handlers share historyBackSteps, a count
 * of steps back from the end of StudySeq, and in this file no other method changes it.
 * LoadPanorama has to fill PanoramaView before the panorama toggle selects an item, since that
 * selection indexes the items by the current page number. Most handlers pass their work on to
 * myViewer.userInterfaceControls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DigitalBook
{
    public partial class FormHeracles : System.Windows.Forms.Form
    {
        #region 이벤트
        //콘트롤에 이벤트 추가하기 위한 부분
         private bool DistoryBook()
         {
            // Teardown runs in a fixed order: flash positions are recorded, overlay controls are
            // removed from viewPanel, image lists and sets are disposed, and then the viewer's own
            // child controls are disposed. Any exception ends the method at that step and returns
            // false, so the later steps do not run; true means every step finished.
            try
            {
                myViewer.userInterfaceControls.annotationManager.cancelEditing();
                myViewer.userInterfaceControls.closeDocument();
                // Only the flashes of the current page are updated, and this runs after
                // closeDocument, so currentPageNumber and flashArray must still be usable at this
                // point.
                foreach (UserC_flash flash in myViewer.userInterfaceControls.flashArray[myViewer.userInterfaceControls.currentPageNumber])
                {
                    // Each flash's Name is set to "X,Y,W,H" in unzoomed page units. The on-screen
                    // position plus the panel's scroll offset gives the position on the zoomed
                    // page, and dividing by the zoom factor undoes the zoom. For example,
                    // Location.X 100, scroll 50 and zoom 1.5 give (100+50)/1.5 = 100, and a width
                    // of 75 gives 50. Convert.ToInt32 rounds to the nearest whole number instead
                    // of truncating.
                    flash.Name = Convert.ToInt32((flash.Location.X + myViewer.userInterfaceControls.displayPanel.HorizontalScroll.Value) / myViewer.userInterfaceControls.view.zoomManager._currentZoomFactor).ToString()  //X
                        + "," + Convert.ToInt32((flash.Location.Y + myViewer.userInterfaceControls.displayPanel.VerticalScroll.Value) / myViewer.userInterfaceControls.view.zoomManager._currentZoomFactor).ToString()   //Y
                        + "," + Convert.ToInt32(flash.Width / myViewer.userInterfaceControls.view.zoomManager._currentZoomFactor).ToString()   //width
                        + "," + Convert.ToInt32(flash.Height / myViewer.userInterfaceControls.view.zoomManager._currentZoomFactor).ToString();  //height
                }
                 
                // Walks backwards so that removing a control does not shift the indices that are
                // still to be visited.
                for (int nCnt = this.myViewer.viewPanel.Controls.Count - 1; nCnt >= 0; nCnt--)
                {
                    // The check uses the exact type, so a subclass of PictureBox, TextBox or Label
                    // stays in the panel. Controls removed here are taken out of viewPanel but are
                    // not disposed.
                    if (this.myViewer.viewPanel.Controls[nCnt].GetType() == typeof(PictureBox))
                    {
                        this.myViewer.viewPanel.Controls.Remove(this.myViewer.viewPanel.Controls[nCnt]);
                    }
                    else if (this.myViewer.viewPanel.Controls[nCnt].GetType() == typeof(UserC_flash))
                    {
                        this.myViewer.viewPanel.Controls.Remove(this.myViewer.viewPanel.Controls[nCnt]);
                    }
                    else if (this.myViewer.viewPanel.Controls[nCnt].GetType() == typeof(TextBox))
                    {
                        this.myViewer.viewPanel.Controls.Remove(this.myViewer.viewPanel.Controls[nCnt]);
                    }
                    else if (this.myViewer.viewPanel.Controls[nCnt].GetType() == typeof(Label))
                    {
                        this.myViewer.viewPanel.Controls.Remove(this.myViewer.viewPanel.Controls[nCnt]);
                    }
                }

                 // Each question-area picture is disposed before its list is cleared, because
                 // clearing alone would drop the references without freeing the images.
                 for (int i = 0; i < this.myViewer.userInterfaceControls.picListForQstAreaArray.Length; i++)
                 {
                     for (int j = 0; j < this.myViewer.userInterfaceControls.picListForQstAreaArray[i].Count; j++)
                         this.myViewer.userInterfaceControls.picListForQstAreaArray[i][j].Dispose();
                     this.myViewer.userInterfaceControls.picListForQstAreaArray[i].Clear();
                 }

                 for (int i = 0; i < this.myViewer.userInterfaceControls.objList.Length; i++)
                     this.myViewer.userInterfaceControls.objList[i].Clear();
                 

                 // Each image set frees its own resources through DisposeImgSet before the list
                 // forgets it.
                 for (int i = 0; i < this.myViewer.userInterfaceControls.ImgSetList.Count; i++)
                     this.myViewer.userInterfaceControls.ImgSetList[i].DisposeImgSet();
                 this.myViewer.userInterfaceControls.ImgSetList.Clear();
                 
                 this.myViewer.userInterfaceControls.m_imgList.Dispose(); 
                 // Set to null after disposal, so any later use of m_imgList meets null instead of
                 // a disposed list.
                 this.myViewer.userInterfaceControls.m_imgList = null;

                 // Disposing a WinForms control removes it from its parent's Controls, so this
                 // also counts down to keep the indices valid.
                 for (int i = this.myViewer.Controls.Count - 1; i >= 0; i--)
                     this.myViewer.Controls[i].Dispose();

              }
             catch (Exception)
             {
                 return false;
             }
             return true;
         }

        private void button1_Click(object sender, EventArgs e)
        {
            DistoryBook();
        }

        private void tool1_icon16_Click(object sender, EventArgs e)
        {
            CloseMaximized();
        }

        // 이전페이지
        private void tool1_icon14_Click(object sender, EventArgs e)
        {
            GoPrePage();
        }
        // 다음페이지
        private void tool1_icon15_Click(object sender, EventArgs e)
        {
            GoNextPage();
        }

        // 창닫기
        private void button1_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        // 파노라마 숨기기/표시 하기
        private void control_icon01_Click(object sender, EventArgs e)
        {
            // Showing or hiding the panorama is done by adding the Panorama control to the content
            // panel or removing it.
            if (toolStripContainer1.ContentPanel.Controls.Contains(Panorama))
            {
                toolStripContainer1.ContentPanel.Controls.Remove(Panorama);
            }
            else
            {
                toolStripContainer1.ContentPanel.Controls.Add(Panorama);

                if (PanoramaView.Items.Count > 0)
                {
                    // The view scrolls to the last item first, so the next call scrolls back only
                    // as far as the current page. That page therefore enters the view from the end
                    // side.
                    PanoramaView.EnsureVisible(PanoramaView.Items.Count - 1);
                    PanoramaView.EnsureVisible(myViewer.userInterfaceControls.currentPageNumber);
                    PanoramaView.Focus();
                    // Page numbers are used directly as item indices, so currentPageNumber must be
                    // below the number of thumbnails loaded.
                    PanoramaView.Items[myViewer.userInterfaceControls.currentPageNumber].Selected = true;

                }
            }
        }

        // 파노라마 이미지 로딩
        private void LoadPanorama()
        {
            DirectoryInfo dir = myViewer.userInterfaceControls.ThumnailDirInfo;
            // A missing thumbnail folder leaves the panorama with no items.
            if (!dir.Exists) return;

            FileInfo[] files = dir.GetFiles();
            // In name order, as Windows lists them (Mono lists a folder in no set order).
            Array.Sort(files, (a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
            // Every file in the folder must be an image, since Image.FromFile throws on any other.
            // The list takes a copy, so the file is let go at once. Images and items are appended,
            // so a second call adds duplicates.
            for (int i = 0; i < files.Length; i++)
                // 파일의 이미지를 image 에 로드한다,
                using (Image thumbnail = Image.FromFile(files[i].FullName))
                    Thumnails.Images.Add(new Bitmap(thumbnail));

            // listview에 예약된 image 를 덧보기 이미지로 쓴다!
            PanoramaView.LargeImageList = Thumnails;

            // listview의 item으로 listview에 데이타가 있다고 알려준다.
            ListViewItem[] items = new ListViewItem[Thumnails.Images.Count];
            for (int i = 0; i < Thumnails.Images.Count; i++)
            {
                // Item i shows image i, the i-th file by name, labelled as page i+1.
                items[i] = new ListViewItem((i + 1).ToString() + " page");
                // ImageIndex links the item to the image at the same position in Thumnails, which
                // is also where the file with that name order was added.
                items[i].ImageIndex = i;
            }
            PanoramaView.Items.AddRange(items);
        }

        private void tool1_icon17_Click(object sender, EventArgs e)
        {
            // Shows or hides the top menu background by adding it to the form's controls or
            // removing it.
            if (this.Controls.Contains(top_menu_bg))
                this.Controls.Remove(top_menu_bg);
            else
                this.Controls.Add(top_menu_bg);
        }

        private void PanoramaView_DoubleClick(object sender, EventArgs e)
        {
            // Opens the first selected thumbnail's page. This passes false as the second argument,
            // while the history buttons pass true.
            ChangePage(PanoramaView.SelectedIndices[0], false);
        }

        private void control_icon03_Click(object sender, EventArgs e)
        {
            // IsControlClicked swaps between the normal and the clicked background image, so the
            // button shows its toggle state.
            if (!IsControlClicked)
            {
                control_icon03.BackgroundImage = DigitalBook.Properties.Resources.control_icon03_click;
                IsControlClicked = true;
            }
            else
            {
                control_icon03.BackgroundImage = DigitalBook.Properties.Resources.control_icon03;
                IsControlClicked = false;
            }
        }        

        // 이전보기 버튼
        private void GotoPrePage_Click(object sender, EventArgs e)
        {
            // Only on the first step back is the page being left appended, so that moving forward
            // can return to it. Next never sets historyBackSteps back to 0, so that page is not
            // appended again.
            if (historyBackSteps == 0)
            {
                myViewer.userInterfaceControls.StudySeq.Add(myViewer.userInterfaceControls.currentPageNumber);
                // This extra step counts the entry just appended. Together with the increment
                // below, the first press skips over the page that is being left.
                historyBackSteps++;
            }
            historyBackSteps++;
            // historyBackSteps counts steps back from the end of StudySeq, so 1 means the last entry.
            // From StudySeq [3,7] on page 9 with historyBackSteps 0, page 9 is appended, historyBackSteps
            // becomes 2 and page 7 opens. The next press gives 3 and page 3. A further press would
            // index below zero, so the count is undone.
            if ((myViewer.userInterfaceControls.StudySeq.Count - historyBackSteps) >= 0)
                ChangePage(myViewer.userInterfaceControls.StudySeq[(myViewer.userInterfaceControls.StudySeq.Count) - historyBackSteps], true);
            else
                historyBackSteps--;
        }

        // 다음보기 버튼
        private void GotoNextPage_Click(object sender, EventArgs e)
        {
            // The decrement is tested and undone if it reaches 0. With historyBackSteps at 0,
            // before any back press, it goes to -1 and back to 0, and no page changes.
            historyBackSteps -= 1;
            // Stopping at 1 keeps forward movement on the last history entry. From [3,7,9] with
            // historyBackSteps 3, presses open 7, then 9, then nothing.
            if (historyBackSteps > 0)
                ChangePage(myViewer.userInterfaceControls.StudySeq[(myViewer.userInterfaceControls.StudySeq.Count) - historyBackSteps], true);
            else
                historyBackSteps++;
        }

        /// <summary>
        /// The pressed image is shown while the mouse button is held, and MouseUp restores the
        /// normal one.
        /// </summary>
        private void GotoPrePage_MouseDown(object sender, MouseEventArgs e)
        {
            GotoPrePage.Image = DigitalBook.Properties.Resources.이전보기누름;
        }

        private void GotoPrePage_MouseUp(object sender, MouseEventArgs e)
        {
            GotoPrePage.Image = DigitalBook.Properties.Resources.이전보기;
        }

        /// <summary>
        /// Next has the same pressed and released image swap as the back button.
        /// </summary>
        private void GotoNextPage_MouseDown(object sender, MouseEventArgs e)
        {
            GotoNextPage.Image = DigitalBook.Properties.Resources.다음보기누름;
        }

        private void GotoNextPage_MouseUp(object sender, MouseEventArgs e)
        {
            GotoNextPage.Image = DigitalBook.Properties.Resources.다음보기;
        }

        // 파노라마 닫기
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Removing a control that is not in the collection does nothing, so this is harmless
            // when the panorama is already hidden.
            toolStripContainer1.ContentPanel.Controls.Remove(Panorama);
        }
        private void tool1_icon17_MouseEnter(object sender, EventArgs e)
        {
            // When CurrentWindowState is 3 the icon's image is left unchanged. BigTrue selects the
            // larger b_ variant of each image.
            if (CurrentWindowState == 3)
                return;
            if (BigTrue)
                tool1_icon17.Image = DigitalBook.Properties.Resources.b_tool2_icon27_over;
            else
                tool1_icon17.Image = DigitalBook.Properties.Resources.tool2_icon27_over;
        }
        private void tool1_icon17_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3)
                return;
            // While ToolClicked is 28 the hover image stays after the mouse leaves.
            if (ToolClicked == 28)
                return;
            if (BigTrue)
                tool1_icon17.Image = DigitalBook.Properties.Resources.b_tool2_icon27;
            else
                tool1_icon17.Image = DigitalBook.Properties.Resources.tool2_icon27;
        }
        #endregion

        public void PenSave(DRAWTYPE DrawType, int penWidth, int penFWidth, int figureWidth, Color backColor)
        {
            // Saving happens only when the viewer, its controls and PenSetting all exist;
            // otherwise the call does nothing.
            if (myViewer != null && myViewer.userInterfaceControls != null && this.PenSetting != null)
                this.PenSetting.SaveSettingData(DrawType, penWidth, penFWidth, figureWidth, backColor);
        }

        public void PenLoad()
        {
            // Unlike PenSave, nothing is checked here, so PenSetting and m_frmPenTool must be set
            // before this is called. The stored values are copied into the pen tool form first,
            // and the branches below read them back from there.
            m_frmPenTool.DrawType = this.PenSetting.DrawType;
            m_frmPenTool.PenWidth = this.PenSetting.penWidth;
            m_frmPenTool.PenFWidth = this.PenSetting.penFWidth;
            m_frmPenTool.FigureWidth = this.PenSetting.figureWidth;

            // NotSelect runs before any picture gets its selected image, so the picture that
            // matches DrawType is set last.
            m_frmPenTool.NotSelect();

            // 그린이(PEN) = 선 굵기 선택
            if (m_frmPenTool.DrawType == DRAWTYPE.PEN)
            {
                // The pen draws opaque with PenWidth. The highlighter branch below uses a
                // transparent pen and PenFWidth, and the shape branch uses FigureWidth.
                myViewer.userInterfaceControls.SetPenTransparent(false);
                myViewer.userInterfaceControls.SetPenWidth(m_frmPenTool.PenWidth);
                m_frmPenTool.pictureBox3.Image = DigitalBook.Properties.Resources.연필선택;
                // Widths 1 to 10 map to index width-1 (5 gives 4), and 15, 20, 25, 30 map to 10 to
                // 13. Any other value leaves the selection unchanged.
                if (m_frmPenTool.PenWidth > 0 && m_frmPenTool.PenWidth < 11) m_frmPenTool.comboBoxThickness.SelectedIndex = m_frmPenTool.PenWidth - 1;
                else if (m_frmPenTool.PenWidth == 15) m_frmPenTool.comboBoxThickness.SelectedIndex = 10;
                else if (m_frmPenTool.PenWidth == 20) m_frmPenTool.comboBoxThickness.SelectedIndex = 11;
                else if (m_frmPenTool.PenWidth == 25) m_frmPenTool.comboBoxThickness.SelectedIndex = 12;
                else if (m_frmPenTool.PenWidth == 30) m_frmPenTool.comboBoxThickness.SelectedIndex = 13;
            }
            // 형광펜(PAINT) = 선 굵기 선택
            else if (m_frmPenTool.DrawType == DRAWTYPE.PAINT)
            {
                myViewer.userInterfaceControls.SetPenTransparent(true);
                myViewer.userInterfaceControls.SetPenWidth(m_frmPenTool.PenFWidth);
                m_frmPenTool.pictureBox4.Image = DigitalBook.Properties.Resources.형광펜선택;
                // Uses the same width-to-index mapping as the pen branch, but reads PenFWidth.
                if (m_frmPenTool.PenFWidth > 0 && m_frmPenTool.PenFWidth < 11) m_frmPenTool.comboBoxThickness.SelectedIndex = m_frmPenTool.PenFWidth - 1;
                else if (m_frmPenTool.PenFWidth == 15) m_frmPenTool.comboBoxThickness.SelectedIndex = 10;
                else if (m_frmPenTool.PenFWidth == 20) m_frmPenTool.comboBoxThickness.SelectedIndex = 11;
                else if (m_frmPenTool.PenFWidth == 25) m_frmPenTool.comboBoxThickness.SelectedIndex = 12;
                else if (m_frmPenTool.PenFWidth == 30) m_frmPenTool.comboBoxThickness.SelectedIndex = 13;
            }
            // 지우개(ERAZE) = 선 굵기 선택 불가능
            else if (m_frmPenTool.DrawType == DRAWTYPE.ERAZE)
                m_frmPenTool.pictureBox5.Image = DigitalBook.Properties.Resources.선지우개선택;

            // 도형들 = 선 굵기 선택 가능
            else
            {
                // Every shape type shares FigureWidth and the opaque pen. Only the picture that
                // receives the selected image depends on the shape.
                myViewer.userInterfaceControls.SetPenTransparent(false);
                myViewer.userInterfaceControls.SetPenWidth(m_frmPenTool.FigureWidth);
                if (m_frmPenTool.FigureWidth > 0 && m_frmPenTool.FigureWidth < 11) m_frmPenTool.comboBoxThickness.SelectedIndex = m_frmPenTool.FigureWidth - 1;
                else if (m_frmPenTool.FigureWidth == 15) m_frmPenTool.comboBoxThickness.SelectedIndex = 10;
                else if (m_frmPenTool.FigureWidth == 20) m_frmPenTool.comboBoxThickness.SelectedIndex = 11;
                else if (m_frmPenTool.FigureWidth == 25) m_frmPenTool.comboBoxThickness.SelectedIndex = 12;
                else if (m_frmPenTool.FigureWidth == 30) m_frmPenTool.comboBoxThickness.SelectedIndex = 13;
                // 원(CIRCLE) = 선 굵기 선택 가능
                if (m_frmPenTool.DrawType == DRAWTYPE.CIRCLE)
                    m_frmPenTool.picCircle.Image = DigitalBook.Properties.Resources.원_선택;
                // 곡선(CURVE) = 선 굵기 선택 가능
                else if (m_frmPenTool.DrawType == DRAWTYPE.CURVE)
                    m_frmPenTool.picCurve.Image = DigitalBook.Properties.Resources.곡선_선택;
                // 직선(Line) = 선 굵기 선택 가능
                else if (m_frmPenTool.DrawType == DRAWTYPE.LINE)
                    m_frmPenTool.picLine.Image = DigitalBook.Properties.Resources.직선_선택;
                // 사각형(RECT) = 선 굵기 선택 가능
                else if (m_frmPenTool.DrawType == DRAWTYPE.RECT)
                    m_frmPenTool.picRect.Image = DigitalBook.Properties.Resources.사각형_선택;
                // 별(STAR) = 선 굵기 선택 가능
                else if (m_frmPenTool.DrawType == DRAWTYPE.STAR)
                    m_frmPenTool.picStar.Image = DigitalBook.Properties.Resources.별_선택;
                // 삼각형(TRIANGLE) = 선 굵기 선택 가능
                else if (m_frmPenTool.DrawType == DRAWTYPE.TRI)
                    m_frmPenTool.picTri.Image = DigitalBook.Properties.Resources.삼각형_선택;
            }

            // The saved background colour is shown in the user colour box whatever the draw type
            // is, including the eraser.
            m_frmPenTool.picUserSelect.BackColor = this.PenSetting.backColor;
            
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // 제거된 줄치기 모두 보여주기 버튼
            myViewer.userInterfaceControls.showLinkAll();
        }

        private void tsm_receive_Click(object sender, EventArgs e)
        {
            // With no student chosen, this opens the picker and, once a student is picked, calls
            // itself again; a picker closed without a choice receives nothing.
            if (InteractionStudent == null || InteractionStudent == string.Empty)
            {
                // Opens the student picker with null sender and arguments. The picker sets
                // InteractionStudent before the check below runs.
                tsm_student_Click(null, null);
                if (InteractionStudent != null && InteractionStudent != string.Empty)
                    tsm_receive_Click(null, null);
            }
            else
            {
                // On the recursive call this branch runs, because InteractionStudent is now set.
                myViewer.userInterfaceControls.FileDown(InteractionStudent);
            }
        }

        private void tsm_send_Click(object sender, EventArgs e)
        {
            // Sends the user's drawings, then the links, then the image and audio lists. Only the
            // last two take UserID.
            myViewer.userInterfaceControls.UserDrawingWrite();
            myViewer.userInterfaceControls.LinkListWrite();
            myViewer.userInterfaceControls.ImageListWrite(UserID);
            myViewer.userInterfaceControls.AudioListWrite(UserID);
        }

        private void tsm_student_Click(object sender, EventArgs e)
        {
            // A new FormInteraction is made when validateForm returns true for the current one;
            // otherwise the existing form is shown again.
            if (validateForm(fiForm)) fiForm = new FormInteraction();
            fiForm.Url = DomainAddress;
            fiForm.UserId = UserID;
            // ShowDialog blocks until the picker closes, so InteractionStudent is read only after
            // the user has chosen or cancelled.
            fiForm.ShowDialog();
            InteractionStudent = fiForm.InteractionStudent;
        }

        private void tsm_videos_Click(object sender, EventArgs e)
        {
            // The open book's videos editor; a closed one is replaced by a fresh form.
            myViewer.userInterfaceControls.m_frmVideos.Show();
        }
        #region 

        // 사용되는 모든 리소스를 정리합니다.
        protected override void Dispose(bool disposing)
        {
            // The designer's components are disposed only on an explicit Dispose, not from a
            // finalizer. The base class is always called so that it can release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
