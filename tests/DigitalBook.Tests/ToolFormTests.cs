using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Outline;
using UglyToad.PdfPig.Outline.Destinations;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace DigitalBook.Tests
{
    /// <summary>
    /// The toolbar jobs that run through the tool forms, on an open book of three pages with
    /// "Page1".."Page3" and an outline "1장" (page 2), "2장" (page 3). Each job starts from its
    /// toolbar handler; the dialogs it opens are answered through Ui.Answer.
    /// </summary>
    public class ToolFormTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static UiRun WithOpenBook(Action<FormHeracles, DLEController> test, string mainXml = null)
        {
            string user = "tool" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string bookDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "HappyEBook", user, "BOOK01");
            Directory.CreateDirectory(bookDir);
            string pdf = Path.Combine(bookDir, "BOOK01.pdf");

            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            for (int i = 1; i <= 3; i++)
                builder.AddPage(PageSize.Letter).AddText("Page" + i, 12, new PdfPoint(72, 700), font);
            builder.Bookmarks = new Bookmarks(new BookmarkNode[] {
                new DocumentBookmarkNode("1장", 0, new ExplicitDestination(2, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty), new BookmarkNode[0]),
                new DocumentBookmarkNode("2장", 0, new ExplicitDestination(3, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty), new BookmarkNode[0]) });
            File.WriteAllBytes(pdf, builder.Build());
            if (mainXml != null)
                File.WriteAllText(Path.Combine(bookDir, "BOOK01.xml"), mainXml);

            try
            {
                return Ui.Run(() => new Form(), host =>
                {
                    var viewer = new FormHeracles("www.localhost", "BOOK01", user, "S");
                    viewer.FormLoadAfter(pdf);
                    test(viewer, viewer.myViewer.userInterfaceControls);
                });
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(bookDir), true);
            }
        }

        // Runs a form's event handler the way its control would (toolbar buttons and picture boxes).
        static void Click(object form, string handler)
        {
            try
            {
                form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        static void Drag(DLEController controller, int x1, int y1, int x2, int y2)
        {
            controller.UserDrawingControl_MouseDown(controller.view.userDrawingControl, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            controller.UserDrawingControl_MouseMove(controller.view.userDrawingControl, new MouseEventArgs(MouseButtons.Left, 0, (x1 + x2) / 2, (y1 + y2) / 2, 0));
            controller.UserDrawingControl_MouseMove(controller.view.userDrawingControl, new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
            controller.UserDrawingControl_MouseUp(controller.view.userDrawingControl, new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
        }

        static List<T> OnPage<T>(DLEController controller)
        {
            return controller.objList[controller.currentPageNumber].OfType<T>().ToList();
        }

        [Fact]
        public void The_pen_tool_draws_with_the_chosen_tool_and_opens_again_after_closing()
        {
            int strokes = -1, figures = -1;  // strokes: the points of the page's freehand lines
            DRAWTYPE saved = DRAWTYPE.NORMAL;
            ApplicationFunctionMode mode = ApplicationFunctionMode.ReadyMode;
            bool reopened = false;
            var run = WithOpenBook((viewer, controller) =>
            {
                Click(viewer, "tool1_icon03_Click");
                FormPenTool penTool = Get<FormPenTool>(viewer, "m_frmPenTool");
                Click(penTool, "pictureBox3_Click");
                mode = controller.appFunctionMode;
                saved = penTool.DrawType;
                Drag(controller, 100, 100, 200, 150);
                strokes = Get<List<FreeLines>[]>(controller, "paths")[controller.currentPageNumber].Sum(line => line.Points.Count);

                Click(penTool, "picLine_Click");
                Drag(controller, 100, 200, 200, 250);
                figures = controller.UserDrawingList[controller.currentPageNumber].Count;

                // Another tool closes the pen tool; the pen button shows the same form again.
                Click(viewer, "tool1_icon01_Click");
                Click(viewer, "tool1_icon03_Click");
                reopened = penTool.Visible;
            });
            Assert.Null(run.Error);
            Assert.Equal(ApplicationFunctionMode.AnnotationPenTool, mode);
            Assert.Equal(DRAWTYPE.PEN, saved);
            Assert.Equal(2, strokes);
            Assert.Equal(1, figures);
            Assert.True(reopened);
        }

        [Fact]
        public void Memorise_boxes_are_drawn_covered_listed_and_scheduled_for_review()
        {
            RectFigure box = null;
            bool coveredAtFirst = false;
            int listed = -1, reviewPage = -1;
            var run = WithOpenBook((viewer, controller) =>
            {
                Click(viewer, "tool1_icon05_Click");
                Drag(controller, 100, 100, 250, 180);
                Drag(controller, 100, 300, 105, 305);
                box = controller.MemorizeList[controller.currentPageNumber].Single();
                coveredAtFirst = box.IsCovered;
                listed = Get<CheckedListBox>(viewer.mmForm, "checkedListBoxMemorize").Items.Count;

                Click(viewer.mmForm, "btnUncover_Click");
                Click(viewer.mmForm, "btnReview_Click");
                reviewPage = controller.MemorizePage[DateTime.Now.ToString("yyyy/MM/dd")];
            });
            Assert.Null(run.Error);
            Assert.True(coveredAtFirst);
            Assert.False(box.IsCovered);
            Assert.Equal("암기장 1", box.MemorizeName);
            Assert.Equal(1, listed);
            Assert.Contains(run.Dialogs, d => d.Text == "암기장 으로 선택한 영역이 너무 작습니다");
            Assert.Equal(0, reviewPage);
        }

        [Fact]
        public void A_note_is_written_then_opened_from_its_icon_and_read_back()
        {
            string tag = null, file = null, reread = null;
            bool openWhileShown = false, openAfterClose = true;
            var run = WithOpenBook((viewer, controller) =>
            {
                Ui.Answer<FormNote>(form =>
                {
                    Get<RichTextBoxControl>(form, "richTextBoxNote").Text = "함수의 정의";
                    Click(form, "btnSave_Click");
                });
                Click(viewer, "tool1_icon04_Click");
                Drag(controller, 200, 200, 200, 200);
                tag = OnPage<UserNoteFigure>(controller).Single().getCurrentTag();
                file = File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + tag);

                // In hand mode a click on the icon opens the note.
                controller.UserDrawingControl_MouseDown(controller.view.userDrawingControl, new MouseEventArgs(MouseButtons.Left, 1, 205, 205, 0));
                FormNote opened = Application.OpenForms.OfType<FormNote>().Single();
                reread = Get<RichTextBoxControl>(opened, "richTextBoxNote").Text;
                openWhileShown = controller.OpendNoteBox.Contains(tag);
                opened.Close();
                openAfterClose = controller.OpendNoteBox.Contains(tag);
            });
            Assert.Null(run.Error);
            Assert.EndsWith(".txt", tag);
            Assert.Equal("함수의 정의", file);
            Assert.Equal("함수의 정의", reread);
            Assert.True(openWhileShown);
            Assert.False(openAfterClose);
        }

        [Fact]
        public void A_recording_becomes_a_wav_file_behind_an_audio_icon()
        {
            string tag = null;
            byte[] wav = null;
            var run = WithOpenBook((viewer, controller) =>
            {
                Ui.Answer<FormRecordSound>(form =>
                {
                    Click(form, "btnRecord_Click");
                    Thread.Sleep(300);
                    Click(form, "btnStop_Click");
                    Click(form, "btnSave_Click");
                });
                Click(viewer, "tool1_icon10_Click");
                Drag(controller, 200, 200, 200, 200);
                tag = OnPage<UserAudioFigure>(controller).Single().getCurrentTag();
                wav = File.ReadAllBytes(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + tag);
            });
            Assert.Null(run.Error);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wav, 0, 4));
            Assert.InRange(wav.Length - 44, 11025 * 3 / 10, 11025 * 2);
        }

        [Fact]
        public void Text_search_lists_the_pages_with_hits_and_opens_the_chosen_one()
        {
            string[] rows = null;
            int opened = -1;
            var run = WithOpenBook((viewer, controller) =>
            {
                viewer.top_05_Click(null, EventArgs.Empty);
                Get<TextBox>(viewer.sForm, "textBoxKey").Text = "page";
                Get<RadioButton>(viewer.sForm, "rbAllPages").Checked = true;
                Click(viewer.sForm, "btnSearch_Click");
                rows = viewer.sForm.lstvSearch.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text.Trim()).ToArray();

                viewer.sForm.lstvSearch.Items[2].Selected = true;
                opened = controller.currentPageNumber;
            });
            Assert.Null(run.Error);
            Assert.Equal(new[] { "1|1번 검색", "2|1번 검색", "3|1번 검색" }, rows);
            Assert.Equal(2, opened);
        }

        [Fact]
        public void A_bookmark_is_named_listed_and_refused_twice_on_one_page()
        {
            string tag = null, listed = null;
            int selectedPage = -1;
            var run = WithOpenBook((viewer, controller) =>
            {
                Ui.Answer<FrmBookmark>(form =>
                {
                    Get<TextBox>(form, "textBoxName").Text = "단원 정리";
                    Click(form, "btnOk_Click");
                });
                Click(viewer, "tool1_icon07_Click");
                Drag(controller, 200, 200, 200, 200);
                tag = OnPage<UserBookmarkFigure>(controller).Single().getCurrentTag();

                // The same name on the same page is refused.
                Ui.Answer<FrmBookmark>(form =>
                {
                    Get<TextBox>(form, "textBoxName").Text = "단원 정리";
                    Click(form, "btnOk_Click");
                    Click(form, "btnCancel_Click");
                });
                Click(viewer, "tool1_icon07_Click");
                Drag(controller, 300, 300, 300, 300);

                var select = new FrmBookmarkSelect(controller);
                select.Show();
                listed = string.Join(",", select.tvBookmark.Nodes.Cast<TreeNode>().Select(n => n.Text));
                select.tvBookmark.SelectedNode = select.tvBookmark.Nodes[0];
                selectedPage = controller.selectedPageNo;
                select.Close();
            });
            Assert.Null(run.Error);
            Assert.Equal("1◆단원 정리", tag);
            Assert.Contains(run.Dialogs, d => d.Text == "이 페이지에 같은 이름의 책갈피가 있습니다");
            Assert.Equal("단원 정리", listed);
            Assert.Equal(1, selectedPage);
        }

        [Fact]
        public void The_table_of_contents_shows_the_outline_and_keeps_it_for_the_next_time()
        {
            string[] shown = null, shownAgain = null;
            var run = WithOpenBook((viewer, controller) =>
            {
                Click(viewer, "control_icon02_Click");
                Form table = Application.OpenForms.OfType<FormContentTable>().Single();
                shown = table.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                table.Close();

                Click(viewer, "control_icon02_Click");
                table = Application.OpenForms.OfType<FormContentTable>().Single();
                shownAgain = table.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
            });
            Assert.Null(run.Error);
            Assert.Equal(new[] { "1장", "2장" }, shown);
            Assert.Equal(shown, shownAgain);
        }
    }
}
