using System;
using System.Drawing;
using System.IO;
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
    /// The page view of an open book: zoom levels, paging bounds, text select and the table of
    /// contents, on a book of three Letter pages (612 x 792 points) with "Page1".."Page3" at
    /// (72, 700) and an outline "1장" (page 2) > "1.1" (page 3), "2장" (page 1).
    /// </summary>
    public class PageViewTests
    {
        static ExplicitDestination PageDestination(int page)
        {
            return new ExplicitDestination(page, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty);
        }

        /// <summary>
        /// Writes the book into the book folder of a user of its own and opens it the way
        /// FormStartBook hands it on (FormHeracles.FormLoadAfter), then runs the test on the
        /// viewer's UI thread.
        /// </summary>
        static UiRun WithOpenBook(Action<FormHeracles, DLEController> test)
        {
            string user = "view" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string bookDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "HappyEBook", user, "BOOK01");
            Directory.CreateDirectory(bookDir);
            string pdf = Path.Combine(bookDir, "BOOK01.pdf");

            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            for (int i = 1; i <= 3; i++)
                builder.AddPage(PageSize.Letter).AddText("Page" + i, 12, new PdfPoint(72, 700), font);
            builder.Bookmarks = new Bookmarks(new BookmarkNode[] {
                new DocumentBookmarkNode("1장", 0, PageDestination(2), new BookmarkNode[] {
                    new DocumentBookmarkNode("1.1", 1, PageDestination(3), new BookmarkNode[0]) }),
                new DocumentBookmarkNode("2장", 0, PageDestination(1), new BookmarkNode[0]) });
            File.WriteAllBytes(pdf, builder.Build());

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

        [Fact]
        public void Zoom_levels_lay_the_page_out_at_their_size()
        {
            Size atOpen = Size.Empty, at400 = Size.Empty, fitWidth = Size.Empty, fitPage = Size.Empty, panel = Size.Empty;
            int farCorner = 0;
            var run = WithOpenBook((viewer, controller) =>
            {
                DLEView view = controller.view;
                panel = controller.displayPanel.Size;
                atOpen = view.Size;

                viewer.comboBoxZoomRatio.SelectedIndex = 6;
                at400 = view.Size;
                using (var page = new Bitmap(view.Width, view.Height))
                {
                    view.DrawToBitmap(page, new Rectangle(0, 0, view.Width, view.Height));
                    farCorner = page.GetPixel(3200, 4200).ToArgb();
                }

                controller.changeZoomLevel(8);
                fitWidth = view.Size;
                controller.changeZoomLevel(7);
                fitPage = view.Size;
            });
            Assert.Null(run.Error);
            Assert.Empty(run.Dialogs);
            // The book opens at 125%: 612 x 792 points at 96 DPI are 816 x 1056 pixels at 100%.
            Assert.Equal(new Size(1020, 1320), atOpen);
            // 400% needs two tiles each way; the far one is drawn too.
            Assert.Equal(new Size(3264, 4224), at400);
            Assert.Equal(Color.White.ToArgb(), farCorner);
            // The fit levels leave 17 pixels for the scroll bar.
            Assert.InRange(fitWidth.Width, panel.Width - 18, panel.Width - 17);
            Assert.True(fitPage.Width <= panel.Width - 17 && fitPage.Height <= panel.Height);
            Assert.True(fitPage.Width >= panel.Width - 18 || fitPage.Height >= panel.Height - 18);
        }

        [Fact]
        public void Paging_stops_at_the_first_and_last_page()
        {
            int afterNext = -1, afterPrevious = -1;
            var run = WithOpenBook((viewer, controller) =>
            {
                viewer.ChangePage(2, false);
                viewer.ChangePage(3, false);
                controller.nextPage();
                afterNext = controller.currentPageNumber;

                viewer.ChangePage(0, false);
                viewer.ChangePage(-1, false);
                controller.previousPage();
                afterPrevious = controller.currentPageNumber;
            });
            Assert.Null(run.Error);
            Assert.Equal(2, afterNext);
            Assert.Equal(0, afterPrevious);
            Assert.Equal(2, run.Dialogs.FindAll(d => d.Text == "페이지의 범위를 넘어섰습니다").Count);
        }

        [Fact]
        public void Text_select_reads_the_words_under_the_dragged_rectangle()
        {
            FormSelectWordPhrase found = null, overNothing = null;
            var run = WithOpenBook((viewer, controller) =>
            {
                controller.changeDLEViewerApplicationMode(ApplicationFunctionMode.TextSelectMode);
                // "Page1" spans 72..107 x 700..709 points: 120..178 x 138..153 pixels at 125%.
                Drag(controller, new Point(100, 120), new Point(250, 170));
                found = controller.SWPForm;
                controller.SWPForm = null;
                Drag(controller, new Point(100, 300), new Point(250, 400));
                overNothing = controller.SWPForm;
            });
            Assert.Null(run.Error);
            Assert.NotNull(found);
            Assert.Null(overNothing);
            Assert.Contains(run.Dialogs, d => d.Text == "선택한 영역에 텍스트가 없습니다");
        }

        static void Drag(DLEController controller, Point from, Point to)
        {
            controller.UserDrawingControl_MouseDown(controller.view.userDrawingControl, new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            controller.UserDrawingControl_MouseMove(controller.view.userDrawingControl, new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            controller.UserDrawingControl_MouseUp(controller.view.userDrawingControl, new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
        }

        [Fact]
        public void A_table_of_contents_entry_opens_its_page()
        {
            string[] chapters = null;
            int sectionPage = -1, chapterPage = -1;
            var run = WithOpenBook((viewer, controller) =>
            {
                TreeView tree = controller.bookmarkManager.bookmarkTree;
                chapters = new[] { tree.Nodes[0].Text, tree.Nodes[0].Nodes[0].Text, tree.Nodes[1].Text };

                controller.bookmarkTree_AfterSelect(tree, new TreeViewEventArgs(tree.Nodes[0].Nodes[0], TreeViewAction.ByMouse));
                sectionPage = controller.currentPageNumber;
                controller.bookmarkTree_AfterSelect(tree, new TreeViewEventArgs(tree.Nodes[1], TreeViewAction.ByMouse));
                chapterPage = controller.currentPageNumber;
            });
            Assert.Null(run.Error);
            Assert.Empty(run.Dialogs);
            Assert.Equal(new[] { "1장", "1.1", "2장" }, chapters);
            Assert.Equal(2, sectionPage);
            Assert.Equal(0, chapterPage);
        }
    }
}
