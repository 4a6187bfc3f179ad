/*
 * Handles the viewer window's controls: page navigation, zoom, window dragging and maximizing,
 * toolbar hover images, side panels, web lookups in Internet Explorer windows, and the
 * encrypt-and-delete step run when a book closes. Page moves go through ChangePage, which saves
 * the current page, keeps the StudySeq history, and keeps the 1-based trackBarPage in step with
 * the viewer's zero-based page index. Loading runs directly in FormHeracles_Load when no
 * TextbookFilename is set. Otherwise it opens a FormStartBook window that is given this form.
 * FormLoadAfter repeats the same load steps for a named file and then offers the day's
 * memorization review. Zoom changes from the combo box, the zoom track bar and the marquee button
 * all share the viewer's zoom level and the saved mode fields.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using System.IO;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;
using SHDocVw;
using System.ServiceModel;
using ICSharpCode.SharpZipLib.Zip;
namespace DigitalBook
{
    public partial class FormHeracles : System.Windows.Forms.Form
    {

        /// <summary>
        /// The viewer's editing is cancelled and its document closed before any file is touched.
        /// Each plain XML file is deleted only after EncryptFile returns. EncryptFile returns true
        /// or throws, so a failure keeps the plain file and skips every later step here.
        /// </summary>
        public void CriptionAndDel()
        {
            myViewer.userInterfaceControls.annotationManager.cancelEditing();
            myViewer.userInterfaceControls.closeDocument();
            if (File.Exists(XmlFile))
            {
                if (EncryptFile(XmlFile, XmlEFile, "CHANGEME"))
                {
                    if (File.Exists(XmlFile))
                        File.Delete(XmlFile);
                }
            }
            if (File.Exists(XmlFile_t))
            {
                if (EncryptFile(XmlFile_t, XmlEFile_t, "CHANGEME"))
                {
                    if (File.Exists(XmlFile_t))
                        File.Delete(XmlFile_t);
                }
            }
            // The PDF is removed without being encrypted first, whenever it exists.
            if (File.Exists(RealPdfFile))
                File.Delete(RealPdfFile);

        }
        private void main_icon_right04_Click(object sender, EventArgs e)
        {
            // The drawing thread is stopped before Close, so closing the form does not begin while
            // that thread is still drawing.
            myViewer.userInterfaceControls.DrawingThreadKill();
            this.Close();
        }
        //암호화 하기 
        private bool EncryptFile(string ReadFilename, string WriteFilename, string key)
        {
            // Streams the whole source file through DES into WriteFilename, overwriting any
            // existing file. The key string's ASCII bytes serve as both Key and IV, so it must
            // encode to exactly 8 bytes or the Key setter throws. The source is opened with
            // FileShare.None, so the open fails while another handle holds the file.
            FileStream infile;
            FileStream outfile;

            infile = new FileStream(ReadFilename, FileMode.Open, FileAccess.Read, FileShare.None);
            outfile = new FileStream(WriteFilename, FileMode.Create, FileAccess.Write);

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = Encoding.ASCII.GetBytes(key);
            des.IV = Encoding.ASCII.GetBytes(key);

            ICryptoTransform desencrypt = des.CreateEncryptor();

            CryptoStream cryptostreamEncr = new CryptoStream(outfile, desencrypt, CryptoStreamMode.Write);

            // The buffer is sized to the whole file, so the file is held in memory at once.
            byte[] bin = new byte[infile.Length];
            infile.Read(bin, 0, bin.Length); // Reads the entire file.

            // With the default PKCS7 padding the output grows to the next multiple of 8 bytes. A
            // 20-byte file gives 24 bytes, and a 16-byte file also gives 24.
            cryptostreamEncr.Write(bin, 0, bin.Length);

            outfile.Flush();

            // Closing the CryptoStream writes the final padded block, so it must be closed before
            // outfile. Closing outfile first would lose that block.
            cryptostreamEncr.Close();
            infile.Close();
            outfile.Close();

            // Always true; every failure surfaces as an exception instead.
            return true;

        }

        /// <summary>
        /// Holds the negated point, within top_menu_bg, where the drag started.
        /// </summary>
        private System.Drawing.Point mouseOffset;

        private void top_menu_bg_MouseDown(object sender, MouseEventArgs e)
        {
            mouseOffset = new System.Drawing.Point(-e.X, -e.Y);
        }

        private void top_menu_bg_MouseMove(object sender, MouseEventArgs e)
        {
            // While the left button is held, the form's top-left is set to the screen cursor minus
            // the press point. A press at (30,10) with the cursor at screen (500,300) moves the
            // form to (470,290).
            if (e.Button == MouseButtons.Left)
            {
                System.Drawing.Point mousePos = System.Windows.Forms.Control.MousePosition;
                mousePos.Offset(mouseOffset);
                this.Location = mousePos;
            }
        }

        private void control_t01anel1_Click(object sender, EventArgs e)
        {
            myViewer.userInterfaceControls.decreaseZoom();
        }

        private void control_t02_Click(object sender, EventArgs e)
        {
            myViewer.userInterfaceControls.increaseZoom();
        }

        /// <summary>
        /// trackBarPage counts pages from 1, so subtracting 1 gives the viewer's zero-based index.
        /// </summary>
        public int GetCurrentPageStartedZero()
        {
            return trackBarPage.Value - 1;
        }

        private void control_btn_first_Click(object sender, EventArgs e)
        {
            // ChangePage takes a zero-based index, so the first page is Minimum - 1 and the last
            // is Maximum - 1.
            ChangePage(this.trackBarPage.Minimum - 1, false);
        }

        private void control_btn_preanel1_Click(object sender, EventArgs e)
        {
            // Value - 1 is the current zero-based page, so Value - 2 is the previous page. With
            // Value 5 (index 4) this requests index 3, and the next button requests index 5.
            ChangePage(this.trackBarPage.Value - 2, false);
        }

        private void control_btn_next_Click(object sender, EventArgs e)
        {
            ChangePage(this.trackBarPage.Value, false);
        }

        private void control_btn_last_Click(object sender, EventArgs e)
        {
            ChangePage(this.trackBarPage.Maximum - 1, false);
        }

        private void GoPrePage()
        {
            // Stops at the first page before calling the viewer. Any exception from the viewer's
            // page move is swallowed.
            if (trackBarPage.Value <= trackBarPage.Minimum)
                return;
            try
            {
                // The page change moves trackBarPage itself (onPageChange).
                myViewer.userInterfaceControls.previousPage();
            }
            catch { }

        }

        private void GoNextPage()
        {
            // Mirrors GoPrePage: does nothing at Maximum and swallows viewer exceptions.
            if (trackBarPage.Value >= trackBarPage.Maximum)
                return;
            try
            {
                myViewer.userInterfaceControls.nextPage();
            }
            catch { }
        }

        private void trackBarPage_Scroll(object sender, EventArgs e)
        {
            // Switches to the hand tool before jumping, then converts the 1-based bar value to the
            // viewer's page index.
            ChangHandToolMode();
            myViewer.userInterfaceControls.goToPage(trackBarPage.Value - 1);
        }

        /// <summary>
        /// Restores the zoom saved in PZoomIndex, returns focus to the view panel, resets the icon
        /// and sets Control001State to true. The Escape key calls this only while Control001State
        /// is false, and the zoom controls call it before applying their own level.
        /// </summary>
        private void ControlStateChangeToExit()
        {
            myViewer.userInterfaceControls.changeZoomLevel(PZoomIndex);
            myViewer.viewPanel.Focus();

            control_icon00.BackgroundImage = Properties.Resources.control_icon00;
            Control001State = true;
        }

        /// <summary>
        /// Toggles marquee zoom. Entering saves the current application mode and combo box index,
        /// then switches to MarqueeZoomMode with a cross cursor. Leaving restores that saved zoom
        /// index and mode. marqueeflag also chooses the hover images for this icon.
        /// </summary>
        private void control_icon00_Click(object sender, EventArgs e)
        {
            //마퀴를 그릴수 있는 상태
            if (marqueeflag)
            {
                control_icon00.BackgroundImage = Properties.Resources.control_icon00_click;
                myViewer.userInterfaceControls.changeZoomLevel(preZoom);

                marqueeflag = false;
                myViewer.userInterfaceControls.changeDLEViewerApplicationMode(m_tempFMode);
            }
            else
            {
                m_tempFMode = myViewer.userInterfaceControls.appFunctionMode;
                preZoom = comboBoxZoomRatio.SelectedIndex;
                control_icon00.BackgroundImage = Properties.Resources.control_icon03_click;
                myViewer.userInterfaceControls.changeDLEViewerApplicationMode(ApplicationFunctionMode.MarqueeZoomMode);

                marqueeflag = true;
                myViewer.userInterfaceControls.displayPanel.Cursor = Cursors.Cross;
                myViewer.userInterfaceControls.currentCursor = Cursors.Cross;
            }
        }

        private void comboBoxZoomRatio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing when no document is open. Setting SelectedIndex from code during load
            // raises this handler, so this guard matters.
            if (this.myViewer.userInterfaceControls.document != null)
            {
                // Resets to PZoomIndex first, so the chosen level below always ends up as the
                // final zoom.
                ControlStateChangeToExit();
                // zoomState is 0, so both branches apply SelectedIndex as the zoom level. The only
                // difference is that the two fit modes are not copied to trackBarZoomRatio.
                int zoomState = 0;

                if (comboBoxZoomRatio.SelectedIndex + zoomState == (int)FitZoom.FitToHeight ||
                    comboBoxZoomRatio.SelectedIndex + zoomState == (int)FitZoom.FitToWidth)
                {

                    myViewer.userInterfaceControls.changeZoomLevel(comboBoxZoomRatio.SelectedIndex + zoomState);
                }
                else
                {
                    myViewer.userInterfaceControls.changeZoomLevel(comboBoxZoomRatio.SelectedIndex);
                    trackBarZoomRatio.Value = comboBoxZoomRatio.SelectedIndex;
                }

            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The two menu items only record the drawing type. The drawing code reads currentDType
            // later.
            currentDType = DRAWTYPE.PEN;
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            currentDType = DRAWTYPE.PAINT;
        }

        private void top_menu_bg_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                // Limits the maximized bounds to the primary screen's working area, so the
                // maximized form leaves the taskbar visible.
                this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                // CurrentWindowState is 0 after maximizing here and 1 after restoring.
                // CloseMaximized reads it to decide whether to change WindowState.
                CurrentWindowState = 0;

            }
            else
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                CurrentWindowState = 1;
            }
        }

        private void textBoxSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. An empty box shows a prompt to enter a search term and opens
            // nothing.
            if (e.KeyChar == 13)
            {
                if (textBoxSearch.Text == string.Empty)
                {
                    MessageBox.Show("검색어를 입력하십시오");
                    return;
                }

                // The text is appended to the query as typed, without URL encoding, and the box is
                // cleared before the browser opens.
                string url = @"http://find.search.example/?query=" + textBoxSearch.Text;
                textBoxSearch.Text = string.Empty;

                // Opens a new Internet Explorer instance over COM, brings its window forward, then
                // shows it at 800x600 without menu, toolbar, address bar or status bar.
                SHDocVw.InternetExplorer IE = new SHDocVw.InternetExplorerClass();
                object empty = null;
                IE.Navigate(url, ref empty, ref empty, ref empty, ref empty);
                SetForegroundWindow(IE.HWND);
                IE.Width = 800;
                IE.Height = 600;
                IE.MenuBar = false;
                IE.ToolBar = 0;
                IE.AddressBar = false;
                IE.StatusBar = false;
                IE.Resizable = true;
                IE.Visible = true;
            }
        }

        private void control_search_btn01_Click(object sender, EventArgs e)
        {
            string searchType = string.Empty;

            // The search type depends on the viewer's domain. Unlike the Enter path, an empty box
            // is still sent.
            if (myViewer.userInterfaceControls.domainWithoutWWW.Trim() == "portal.example")
                searchType = "portal";
            else
                searchType = "normal";

            string url = @"http://find.search.example/?type=" + searchType + "&query=" + textBoxSearch.Text;
            textBoxSearch.Text = "";

            SHDocVw.InternetExplorer IE = new SHDocVw.InternetExplorerClass();
            object empty = null;
            IE.Navigate(url, ref empty, ref empty, ref empty, ref empty);
            SetForegroundWindow(IE.HWND);
            IE.Width = 800;
            IE.Height = 600;
            IE.MenuBar = false;
            IE.ToolBar = 0;
            IE.AddressBar = false;
            IE.StatusBar = false;
            IE.Resizable = true;
            IE.Visible = true;

        }

        private void main_icon_setup_Click(object sender, EventArgs e)
        {
            // Opens a modeless window filled from UrlDatas. A new window is created on each click.
            FormGoToWebPAge LFrom = new FormGoToWebPAge();
            LFrom.LinkListUpdate(UrlDatas);

            LFrom.Show();

        }

        private void control_icon00_MouseEnter(object sender, EventArgs e)
        {
            // Two hover image sets are used, one for the normal state and one for the marquee
            // state, so the icon reflects the active mode.
            if (!marqueeflag)
                control_icon00.BackgroundImage = Properties.Resources.control_icon00_over;
            else
                control_icon00.BackgroundImage = Properties.Resources.control_icon03_over;
        }

        private void control_icon00_MouseLeave(object sender, EventArgs e)
        {
            if (!marqueeflag)
                control_icon00.BackgroundImage = Properties.Resources.control_icon00;
            else
                control_icon00.BackgroundImage = Properties.Resources.control_icon03;
        }

        private void control_icon01_MouseEnter(object sender, EventArgs e)
        {
            control_icon01.BackgroundImage = Properties.Resources.control_icon01_over;
        }

        private void control_icon01_MouseLeave(object sender, EventArgs e)
        {
            control_icon01.BackgroundImage = Properties.Resources.control_icon01;
        }

        private void control_icon02_MouseEnter(object sender, EventArgs e)
        {
            control_icon02.BackgroundImage = Properties.Resources.control_icon02_over;
        }

        private void control_icon02_MouseLeave(object sender, EventArgs e)
        {
            control_icon02.BackgroundImage = Properties.Resources.control_icon02;
        }

        private void control_icon03_MouseEnter(object sender, EventArgs e)
        {
            // Hover images are skipped while IsControlClicked is set, so the icon keeps its
            // pressed image.
            if (!IsControlClicked)
                control_icon03.BackgroundImage = Properties.Resources.control_icon03_over;
        }

        private void control_icon03_MouseLeave(object sender, EventArgs e)
        {
            if (!IsControlClicked)
                control_icon03.BackgroundImage = Properties.Resources.control_icon03;
        }

        /// <summary>
        /// Leaves the maximized layout: hides the four extra tool1 icons, puts top_menu_bg back on
        /// the form, and moves tool1 and tool2 from the right tool strip panel back to the top
        /// panel. dock_left returns only for classification "M01".
        /// </summary>
        private void CloseMaximized()
        {
            tool1_icon14.Visible = false;
            tool1_icon15.Visible = false;
            tool1_icon16.Visible = false;
            tool1_icon17.Visible = false;
            this.Controls.Add(top_menu_bg);
            toolStripContainer1.TopToolStripPanel.Visible = true;
            if (classification == "M01")
                toolStripContainer1.ContentPanel.Controls.Add(dock_left);

            toolStripContainer1.RightToolStripPanel.Controls.Remove(tool2);
            toolStripContainer1.TopToolStripPanel.Controls.Add(tool2);

            toolStripContainer1.RightToolStripPanel.Controls.Remove(tool1);
            toolStripContainer1.TopToolStripPanel.Controls.Add(tool1);
            // States 0 and 2 both restore Normal and become 1. State 3 becomes 0 without changing
            // WindowState, and state 1 changes nothing.
            if (CurrentWindowState == 0)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                CurrentWindowState = 1;
            }
            else if (CurrentWindowState == 2)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                CurrentWindowState = 1;
            }
            else if (CurrentWindowState == 3)
            {
                CurrentWindowState = 0;
            }
        }

        private void FormHeracles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape first leaves the control state if it is still active. It then leaves the
                // maximized layout, but only while the form is maximized.
                if (!Control001State)
                    ControlStateChangeToExit();

                if (this.WindowState == FormWindowState.Maximized)
                    CloseMaximized();
            }
            else if (e.KeyCode == Keys.Up)
            {
                myViewer.userInterfaceControls.view.Refresh();
            }
        }

        public void ChangeButtonSize()
        {
            // BigTrue picks 50x50 or 27x26 scaling. Both branches replace the same eleven tool1
            // images and seven tool2 images, so the two sets must stay matched.
            if (BigTrue)
            {
                this.tool1.ImageScalingSize = new Size(50, 50);
                this.tool2.ImageScalingSize = new Size(50, 50);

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
                this.tool1.ImageScalingSize = new Size(27, 26);
                this.tool2.ImageScalingSize = new Size(27, 26);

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

                tool2_icon01.Image = global::DigitalBook.Properties.Resources.tool2_icon01;
                tool2_icon02.Image = global::DigitalBook.Properties.Resources.tool2_icon02;
                tool2_icon03.Image = global::DigitalBook.Properties.Resources.tool2_icon03;
                tool2_icon04.Image = global::DigitalBook.Properties.Resources.tool2_icon04;
                tool2_icon05.Image = global::DigitalBook.Properties.Resources.tool2_icon05;
                tool2_icon06.Image = global::DigitalBook.Properties.Resources.tool2_icon06;
                tool2_icon07.Image = global::DigitalBook.Properties.Resources.tool2_icon07;
            }
        }

        private void FormHeracles_Load(object sender, EventArgs e)
        {
            // The company returned for this user decides whether top_01 shows a fixed, disabled
            // banner image and whether the board button is hidden.
            if (happyWEB.GetJoinCompany(UserID, "PASSWORD_PLACEHOLDER") == "CORYOE")
            {
                top_01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                top_01.BackgroundImage = Properties.Resources.top_img;
                top_01.Enabled = false;
                top_01.Visible = true;
                top_board.Enabled = false;
                top_board.Visible = false;

            }
            else
            {
                top_01.Visible = true;
            }

            // For one particular domain the left dock, the board, setup and error buttons and
            // top_04/top_07 are removed.
            if (myViewer.userInterfaceControls.domainWithoutWWW.Trim() == "portal.example")
            {
                toolStripContainer1.ContentPanel.Controls.Remove(dock_left);
                top_board.Visible = false;
                main_icon_setup.Visible = false;
                main_icon_error.Visible = false;
                top_04.Visible = false;
                top_07.Visible = false;
                // top_05 and top_08 close the gaps left by the hidden buttons, using the spacing
                // between top_02 and top_03. With top_02 at 100 and top_03 at 160 the spacing is
                // 60, so top_05 moves to 220 and top_08 to 280.
                top_05.Left = (top_03.Left - top_02.Left) + top_03.Left;
                top_08.Left = (top_03.Left - top_02.Left) + top_05.Left;
                tool2_icon07.Visible = false;
            }

            controlIconToolTip = new System.Windows.Forms.ToolTip();
            controlIconToolTip.SetToolTip(this.control_icon01, "파노라마");
            controlIconToolTip.SetToolTip(this.control_icon02, "목차보기");
            controlIconToolTip.SetToolTip(this.control_icon03, "페이지고정");


            // The zoom bar spans indexes 0 to 6 and starts at 2. The combo box uses the same
            // index, and its handler does nothing until a document is open.
            trackBarZoomRatio.Minimum = 0;
            trackBarZoomRatio.Maximum = 6;

            trackBarZoomRatio.Value = 2;
            comboBoxZoomRatio.SelectedIndex = 2;

            myViewer.userInterfaceControls.displayPanel.Cursor = Cursors.Default;

            tool1_icon14.Visible = false;
            tool1_icon15.Visible = false;
            tool1_icon16.Visible = false;
            tool1_icon17.Visible = false;
            // Starts at state 0 to match the maximized window this load ends in.
            CurrentWindowState = 0;

            // InitializeData runs on both paths, before a book is opened or loaded.
            myViewer.userInterfaceControls.InitializeData();

            // With a TextbookFilename set, loading goes through a FormStartBook window given this
            // form. The direct steps below are skipped.
            if (TextbookFilename != null)
            {
                FormStartBook SFrom = new FormStartBook(DomainAddress, TextbookFilename, UserID, this);
                SFrom.Show();
            }
            else
            {
                // Removing and re-adding dock_left moves it to the end of the content panel's
                // control collection. This changes its z-order and docking order.
                toolStripContainer1.ContentPanel.Controls.Remove(dock_left);
                toolStripContainer1.ContentPanel.Controls.Add(dock_left);
                myViewer.userInterfaceControls.displayPanel.Focus();

                LoadAllData();

                // Zoom index 2 matches the default set on the zoom bar and combo box above.
                myViewer.userInterfaceControls.changeZoomLevel(2);

                myViewer.viewPanel.AutoScrollPosition = new Point(0, 0);

                // LastStudyPage is zero-based. The viewer receives it as is, and the track bar
                // receives it plus 1.
                myViewer.userInterfaceControls.goToPage(LastStudyPage);

                trackBarPage.Value = LastStudyPage + 1;

                tool_icon_state(1);
                this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
        }

        public void FormLoadAfter(string FileName)
        {
            this.FileNameForThumnail = FileName;
            // Opens the named file in the viewer before any page or zoom setting, since those act
            // on the open document. The panorama panel is removed and pictureBox1 shown.
            myViewer.openFromWebCtor(FileName);
            toolStripContainer1.ContentPanel.Controls.Remove(Panorama);
            pictureBox1.Visible = true;

            if (classification == "M01")
            {
                // dock_left stays only for classification "M01", and it is re-added to move it to
                // the end of the control order. The domain check below can still remove it.
                toolStripContainer1.ContentPanel.Controls.Remove(dock_left);
                toolStripContainer1.ContentPanel.Controls.Add(dock_left);
            }
            else
            {
                toolStripContainer1.ContentPanel.Controls.Remove(dock_left);
            }

            if (myViewer.userInterfaceControls.domainWithoutWWW.Trim() == "portal.example")
            {
                toolStripContainer1.ContentPanel.Controls.Remove(dock_left);
            }

            myViewer.userInterfaceControls.displayPanel.Focus();

            LoadAllData();

            myViewer.userInterfaceControls.changeZoomLevel(2);

            myViewer.viewPanel.AutoScrollPosition = new Point(0, 0);

            myViewer.userInterfaceControls.goToPage(LastStudyPage);

            // interFileName is set before interactionNameSet, which runs next.
            myViewer.userInterfaceControls.interFileName = FileName;

            trackBarPage.Value = LastStudyPage + 1;



            myViewer.userInterfaceControls.interactionNameSet();

            ChangeBackImagForLoad();

            // The button size comes from saved settings, so the toolbar images match the last
            // choice.
            BigTrue = Properties.Settings.Default.buttonSize;
            ChangeButtonSize();

            tool_icon_state(1);
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            // Review entries are keyed by today's date. The '/' in the custom format is the
            // current culture's date separator, so stored keys must use the same culture.
            if (myViewer.userInterfaceControls.MemorizePage.ContainsKey(DateTime.Now.ToString("yyyy/MM/dd")))
            {
                if (MessageBox.Show("복습할 암기장이 있습니다. 복습하시겠습니까?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Opens the review tool through its click handler, then jumps to the page
                    // stored for today. Because fromHistory is false, the jump is recorded in the
                    // study history.
                    tool1_icon05_Click(null, null);

                    ChangePage(myViewer.userInterfaceControls.MemorizePage[DateTime.Now.ToString("yyyy/MM/dd")], false);
                }
            }
            // Drawing is initialized last, after the page and any review jump are in place.
            myViewer.userInterfaceControls.DrawingInit();

        }

        public void ChangeBackImagForLoad()
        {
            // BackImageValue 0 gives a transparent background and 1 to 4 give the four skins. Any
            // other value leaves the background unchanged.
            if (BackImageValue == 0)
                SetBackImage(Properties.Resources.Transparent);
            else if (BackImageValue == 1)
                SetBackImage(Properties.Resources.skin01);
            else if (BackImageValue == 2)
                SetBackImage(Properties.Resources.skin02);
            else if (BackImageValue == 3)
                SetBackImage(Properties.Resources.skin03);
            else if (BackImageValue == 4)
                SetBackImage(Properties.Resources.skin04);
        }

        private void main_icon_error_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 normalizes the page box text and throws on text that is not a
            // number. A file code "AB" with page text "05" gives "AB,5".
            string currPageCode = this.OrignalFileCode + "," + Convert.ToInt32(TbxCurrentPageNo.Text).ToString();

            string url = @"http://www.$$$DOMAINURL$$$/pro/ebook/sample/error/error.htm?userid=$$$ID$$$&pagecode=" + currPageCode;

            // The placeholders are filled with the viewer's domain and the user ID before the
            // browser opens.
            url = url.Replace("$$$DOMAINURL$$$", myViewer.userInterfaceControls.domainWithoutWWW);
            url = url.Replace("$$$ID$$$", UserID);

            SHDocVw.InternetExplorer IE = new SHDocVw.InternetExplorerClass();
            object empty = null;
            IE.Navigate(url, ref empty, ref empty, ref empty, ref empty);
            SetForegroundWindow(IE.HWND);
            IE.Width = 800;
            IE.Height = 600;
            IE.MenuBar = false;
            IE.ToolBar = 0;
            IE.AddressBar = false;
            IE.StatusBar = false;
            IE.Resizable = true;
            IE.Visible = true;
        }

        public void ChangePage(int page, bool fromHistory)
        {


            // The page being left is saved as a study page before any range check. It is saved
            // even when the request is then refused.
            int currentPage = this.GetCurrentPageStartedZero();
            myViewer.userInterfaceControls.SaveStudyPage(currentPage);

            if (!fromHistory)
            {
                // After stepping back through history, historyBackSteps counts entries past the
                // current position. The count argument reduces to historyBackSteps, so exactly
                // those trailing entries are dropped. With StudySeq [1,4,9,12] and 2 steps back,
                // [9,12] are removed and the current page is appended.
                if (historyBackSteps > 0)
                {
                    myViewer.userInterfaceControls.StudySeq.RemoveRange(myViewer.userInterfaceControls.StudySeq.Count - historyBackSteps, (myViewer.userInterfaceControls.StudySeq.Count - (myViewer.userInterfaceControls.StudySeq.Count - historyBackSteps)));
                    historyBackSteps = 0;
                }

                myViewer.userInterfaceControls.StudySeq.Add(currentPage);
            }

            if (myViewer.userInterfaceControls.appFunctionMode == ApplicationFunctionMode.SelectionMode)
            {
                ChangHandToolMode();
                // A page index is accepted from Minimum - 1 up to Maximum - 1. With Minimum 1 and
                // Maximum 100, -1 and 100 are refused, and 0 to 99 are accepted.
                if (page <= trackBarPage.Minimum - 2 || page >= trackBarPage.Maximum)
                {
                    MessageBox.Show("페이지의 범위를 넘어섰습니다");
                    return;
                }
                myViewer.userInterfaceControls.goToPage(page);
                trackBarPage.Value = page + 1;

                // In selection mode the move runs under the hand tool, and selection mode is then
                // set again.
                Change2SelectionMode();
            }
            else
            {
                if (page <= trackBarPage.Minimum - 2 || page >= trackBarPage.Maximum)
                {
                    MessageBox.Show("페이지의 범위를 넘어섰습니다");
                    return;
                }
                myViewer.userInterfaceControls.goToPage(page);
                trackBarPage.Value = page + 1;
            }

            // validateForm also decides elsewhere in this file when to create a new form. Here a
            // false result refreshes the existing mmForm after the move.
            if (!validateForm(mmForm))
                mmForm.RefreshForm(true);
        }

        private void control_btn_move_Click(object sender, EventArgs e)
        {
            // Text that is no number reads as page 0, which ChangePage refuses as out of range.
            int page;
            // The box shows 1-based page numbers, hence the subtraction.
            int.TryParse(TbxCurrentPageNo.Text, out page);
            ChangePage(page - 1, false);
        }

        private void trackBarZoomRatio_Scroll(object sender, EventArgs e)
        {
            //문서가 열려있는 상태인가?
            try
            {

                // Any exception from these steps is reported as no open file.
                ControlStateChangeToExit();
                myViewer.userInterfaceControls.changeZoomLevel(trackBarZoomRatio.Value);
                // Setting SelectedIndex raises the combo box handler when the index changes, and
                // that handler applies the same zoom again.
                comboBoxZoomRatio.SelectedIndex = trackBarZoomRatio.Value;

            }
            catch
            {
                MessageBox.Show("열린 파일이 없습니다");
            }
        }

        private void control_icon02_Click(object sender, EventArgs e)
        {
            if (myViewer.userInterfaceControls.document == null)
            {
                MessageBox.Show("열린 파일이 없습니다");
                return;
            }
            // A new contents window is created when validateForm says so. Otherwise the existing
            // one is restored to Normal and shown again.
            if (validateForm(formContentTable))
                formContentTable = new FormContentTable(myViewer.userInterfaceControls.bookmarkManager);
            formContentTable.WindowState = System.Windows.Forms.FormWindowState.Normal;
            formContentTable.Show();

        }

        private void box_info_down_Click(object sender, EventArgs e)
        {
            // box_info_opend records whether the info box is expanded. The down arrow only
            // collapses it and the middle part only expands it, so repeated clicks do nothing.
            if (box_info_opend)
            {
                box_info_web.Visible = false;
                box_info_mid.BackgroundImage = Properties.Resources.box_info_down_open;
                box_info_down.Visible = false;
                box_info_opend = false;
            }
        }

        private void box_info_mid_Click(object sender, EventArgs e)
        {
            if (!box_info_opend)
            {
                box_info_mid.BackgroundImage = Properties.Resources.box_info_mid;
                box_info_down.Visible = true;
                box_info_web.Visible = true;
                box_info_opend = true;
            }
        }

        private void TbxCurrentPageNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int page;
                // Enter does nothing when the typed number already names the current page.
                // currentPageNumber is zero-based, so it is compared with the number minus 1.
                if (int.TryParse(TbxCurrentPageNo.Text.Trim(), out page) && myViewer.userInterfaceControls.currentPageNumber == page - 1)
                    return;
                control_btn_move_Click(null, null);
            }
        }
        public void SetBackImage(Image back)
        {
            // The viewer's background is stretched to fill its view panel.
            myViewer.viewPanel.BackgroundImage = back;
            myViewer.viewPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        }

        private void top_board_MouseEnter(object sender, EventArgs e)
        {
            top_board.Image = Properties.Resources.board_over;
            top_board.BackColor = Color.Transparent;
        }

        private void top_board_MouseLeave(object sender, EventArgs e)
        {
            top_board.Image = Properties.Resources.board_normal;
        }

        private void top_board_Click(object sender, EventArgs e)
        {
            // metainfoForEachPage is indexed by the zero-based current page. An empty entry shows
            // a message and opens nothing.
            if (myViewer.userInterfaceControls.metainfoForEachPage[myViewer.userInterfaceControls.currentPageNumber] == string.Empty)
            {
                MessageBox.Show("메타정보가 존재 하지 않는 페이지 입니다");
                return;
            }
            string url = @"http://www.$$$DOMAINURL$$$/pro/ebook/classData/01.htm?command=list&CLASSA=";
            url = url.Replace("$$$DOMAINURL$$$", myViewer.userInterfaceControls.domainWithoutWWW);

            // The page's meta string is appended as typed to the CLASSA query value, and the
            // window opens at 820x660.
            url += myViewer.userInterfaceControls.metainfoForEachPage[myViewer.userInterfaceControls.currentPageNumber];

            SHDocVw.InternetExplorer IE = new SHDocVw.InternetExplorerClass();
            object empty = null;
            IE.Navigate(url, ref empty, ref empty, ref empty, ref empty);
            SetForegroundWindow(IE.HWND);
            IE.Width = 820;
            IE.Height = 660;
            IE.MenuBar = false;
            IE.ToolBar = 0;
            IE.AddressBar = false;
            IE.StatusBar = false;
            IE.Resizable = true;
            IE.Visible = true;
        }

        private void tool1_icon13_Click(object sender, EventArgs e)
        {
            // The icon state is set to 13 and open forms are closed before the summary window is
            // shown. A new FormSummary is created when validateForm says so.
            tool_icon_state(13);

            CloseAllForms(fsForm);


            if (validateForm(fsForm))
                fsForm = new FormSummary(this);
            fsForm.Show();
        }
    }
}
