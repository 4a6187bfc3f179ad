/*
 * Drives the viewer's annotation tools end to end. Each test opens a three-page book through
 * TestBook and calls toolbar handlers by name. It then drags on the drawing layer and copies what
 * the controller holds into locals, which are asserted only after the run has returned. Any dialog
 * a tool opens is filled in by an answer that is registered with Ui.Answer before the click that
 * opens it. Messages the program showed are checked in the returned run's Dialogs, and each test
 * first asserts that run.Error is null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static DigitalBook.Tests.NavigationTests;
using static DigitalBook.Tests.TestBook;

namespace DigitalBook.Tests
{
    /// <summary>
    /// The toolbar jobs that run through the tool forms, on TestBook's book given NavigationTests'
    /// three pages. Each job starts from its toolbar handler; the dialogs it opens are answered
    /// through Ui.Answer.
    /// </summary>
    public class ToolFormTests
    {
        /// <summary>
        /// The book is disposed as soon as the single run ends, so a test that must open the same
        /// book twice builds its own TestBook instead.
        /// </summary>
        static UiRun WithOpenBook(Action<FormHeracles, DLEController> test)
        {
            using (var book = new TestBook())
            {
                ThreePages(book);
                return book.Open(test);
            }
        }

        /// <summary>
        /// Filters the current page's object list down to one figure type; tests call Single() on
        /// the result to prove that exactly one figure of that kind was placed.
        /// </summary>
        static List<T> OnPage<T>(DLEController controller)
        {
            return controller.objList[controller.currentPageNumber].OfType<T>().ToList();
        }

        /// <summary>
        /// Freehand strokes are counted in the controller's paths, while the straight line and the
        /// curve are counted in UserDrawingList. That is why strokes and figures are measured
        /// separately.
        /// </summary>
        [Fact]
        public void The_pen_tool_draws_with_the_chosen_tool_and_opens_again_after_closing()
        {
            int strokes = -1, figures = -1, figuresAgain = -1;  // strokes: the points of the page's freehand lines
            int strokesErased = -1;
            Color[] curve = null, curveAgain = null;
            DRAWTYPE saved = DRAWTYPE.NORMAL;
            ApplicationFunctionMode mode = ApplicationFunctionMode.ReadyMode;
            bool reopened = false;
            using (var book = new TestBook())
            {
                ThreePages(book);
                var run = book.Open((viewer, controller) =>
                {
                    // The pen tool form is not returned by the handler, so it is read from the
                    // viewer's m_frmPenTool field and kept, to check later that the same instance
                    // is shown again.
                    Click(viewer, "tool1_icon03_Click");
                    FormPenTool penTool = Field<FormPenTool>(viewer, "m_frmPenTool");
                    // This picture box selects the pen, which the assertions expect to give
                    // DRAWTYPE.PEN and the AnnotationPenTool mode.
                    Click(penTool, "pictureBox3_Click");
                    mode = controller.appFunctionMode;
                    saved = penTool.DrawType;
                    Drag(controller, 100, 100, 200, 150);
                    // Sums points over every freehand line on the page, so the single drag is
                    // expected to give 2.
                    strokes = Field<List<FreeLines>[]>(controller, "paths")[controller.currentPageNumber].Sum(line => line.Points.Count);

                    Click(penTool, "picLine_Click");
                    Drag(controller, 100, 200, 200, 250);
                    // A curve: its base line, then a drag that bends it through (150, 350).
                    Click(penTool, "picCurve_Click");
                    // The second drag starts at the base line's midpoint (150,300) and pulls it
                    // down 50 pixels to the bend point.
                    Drag(controller, 100, 300, 200, 300);
                    Drag(controller, 150, 300, 150, 350);
                    figures = controller.UserDrawingList[controller.currentPageNumber].Count;
                    curve = CurvePixels(controller);

                    // The eraser's rectangle takes a freehand line only when it holds the whole
                    // line: this one holds its first point (150,125), not its last (200,150).
                    Click(penTool, "pictureBox5_Click");
                    // The rectangle spans x 100 to 155 and y 100 to 148, so (200,150) lies outside
                    // it and the line survives.
                    Drag(controller, 100, 100, 155, 148);
                    // This counts lines, not points: 1 means the stroke drawn above was kept
                    // whole.
                    strokesErased = Field<List<FreeLines>[]>(controller, "paths")[controller.currentPageNumber].Count;

                    // Another tool closes the pen tool; the pen button shows the same form again.
                    Click(viewer, "tool1_icon01_Click");
                    Click(viewer, "tool1_icon03_Click");
                    // Checks visibility on the instance taken before the close, so a true result
                    // means the form was shown again rather than rebuilt.
                    reopened = penTool.Visible;
                });
                Assert.Null(run.Error);

                // Saved at close and read at the next open, the curve is drawn as it was.
                ThreePages(book);
                run = book.Open((viewer, controller) =>
                {
                    // Only the figures are compared after reopening; the freehand stroke and the
                    // eraser's effect are not checked here.
                    figuresAgain = controller.UserDrawingList[controller.currentPageNumber].Count;
                    curveAgain = CurvePixels(controller);
                });
                Assert.Null(run.Error);
            }
            // Every value was captured inside the runs, so all the assertions run after the book
            // is disposed.
            Assert.Equal(ApplicationFunctionMode.AnnotationPenTool, mode);
            Assert.Equal(DRAWTYPE.PEN, saved);
            Assert.Equal(2, strokes);
            Assert.Equal(1, strokesErased);
            Assert.Equal(2, figures);
            Assert.True(reopened);
            Assert.Equal(2, figuresAgain);
            // Dark on the curve, white inside its bend, both times.
            Assert.Equal(new[] { true, true, false }, curve.Select(pixel => pixel.R < 128));
            Assert.Equal(new[] { true, true, false }, curveAgain.Select(pixel => pixel.R < 128));
        }

        // The drawing layer drawn again: its pixels at the curve's bend point, by the base line's
        // second end, and inside the bend.
        static Color[] CurvePixels(DLEController controller)
        {
            Control layer = controller.view.userDrawingControl;
            using (var bitmap = new Bitmap(layer.Width, layer.Height))
            {
                // DrawToBitmap renders the layer again, so the pixels reflect what the control
                // paints now, not a cached screen image.
                layer.DrawToBitmap(bitmap, new Rectangle(0, 0, layer.Width, layer.Height));
                return new[] { bitmap.GetPixel(150, 350), bitmap.GetPixel(198, 302), bitmap.GetPixel(150, 320) };
            }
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
                // A 150 by 80 drag makes the one box, and the next drag, only 5 by 5, must be
                // refused with the too-small message instead of adding a second box.
                Drag(controller, 100, 100, 250, 180);
                Drag(controller, 100, 300, 105, 305);
                box = controller.MemorizeList[controller.currentPageNumber].Single();
                coveredAtFirst = box.IsCovered;
                // The memorise list lives on the viewer's mmForm, so one entry there shows the box
                // was registered beyond the controller's page list.
                listed = Field<CheckedListBox>(viewer.mmForm, "checkedListBoxMemorize").Items.Count;

                Click(viewer.mmForm, "btnUncover_Click");
                Click(viewer.mmForm, "btnReview_Click");
                // Review schedules by today's date formatted yyyy/MM/dd as the dictionary key; the
                // value is the page that holds the box.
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
                // Registered before the toolbar click, because the note form opens during the drag
                // that places the icon.
                Ui.Answer<FormNote>(form =>
                {
                    Field<RichTextBoxControl>(form, "richTextBoxNote").Text = "함수의 정의";
                    Click(form, "btnSave_Click");
                });
                Click(viewer, "tool1_icon04_Click");
                // A zero-length drag acts as a single click, which places the icon at (200,200).
                Drag(controller, 200, 200, 200, 200);
                tag = OnPage<UserNoteFigure>(controller).Single().getCurrentTag();
                // The tag is also the file name under Personal, so the note's text is read
                // straight from disk.
                file = File.ReadAllText(Personal + tag);

                // In hand mode a click on the icon opens the note.
                controller.UserDrawingControl_MouseDown(controller.view.userDrawingControl, Mouse(MouseButtons.Left, 205, 205));
                FormNote opened = Shown<FormNote>();
                reread = Field<RichTextBoxControl>(opened, "richTextBoxNote").Text;
                // OpendNoteBox tracks open notes by tag; the entry must disappear when the form
                // closes.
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
                    // Sleeping on the UI thread keeps recording running for about 300 ms before
                    // Stop is pressed.
                    Thread.Sleep(300);
                    Click(form, "btnStop_Click");
                    Click(form, "btnSave_Click");
                });
                Click(viewer, "tool1_icon10_Click");
                Drag(controller, 200, 200, 200, 200);
                tag = OnPage<UserAudioFigure>(controller).Single().getCurrentTag();
                wav = File.ReadAllBytes(Personal + tag);
            });
            Assert.Null(run.Error);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wav, 0, 4));
            // After the standard 44-byte WAV header, the data must hold between 11025 × 3 / 10 =
            // 3307 and 22050 bytes, which is 0.3 s to 2 s at 11025 bytes a second.
            Assert.InRange(wav.Length - 44, 11025 * 3 / 10, 11025 * 2);
        }

        [Fact]
        public void A_bookmark_is_named_listed_and_refused_twice_on_one_page()
        {
            string tag = null, listed = null;
            int selectedPage = -1;
            var run = WithOpenBook((viewer, controller) =>
            {
                // The answer names the bookmark and confirms it with OK.
                Ui.Answer<FrmBookmark>(form =>
                {
                    Field<TextBox>(form, "textBoxName").Text = "단원 정리";
                    Click(form, "btnOk_Click");
                });
                Click(viewer, "tool1_icon07_Click");
                Drag(controller, 200, 200, 200, 200);
                // The tag joins the page number and the name, as the expected "1◆단원 정리" shows.
                tag = OnPage<UserBookmarkFigure>(controller).Single().getCurrentTag();

                // The same name on the same page is refused.
                Ui.Answer<FrmBookmark>(form =>
                {
                    Field<TextBox>(form, "textBoxName").Text = "단원 정리";
                    Click(form, "btnOk_Click");
                    // After OK is refused with the duplicate-name message the form stays open, so
                    // Cancel closes it and no second bookmark is added.
                    Click(form, "btnCancel_Click");
                });
                Click(viewer, "tool1_icon07_Click");
                Drag(controller, 300, 300, 300, 300);

                var select = new FrmBookmarkSelect(controller);
                select.Show();
                listed = string.Join(",", select.tvBookmark.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Selecting a node is what sets controller.selectedPageNo; no button press is
                // needed.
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
    }
}
