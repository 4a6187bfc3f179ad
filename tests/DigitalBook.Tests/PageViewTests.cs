/*
 * Drives the viewer through TestBook on a three-page book. Each test opens the book with a
 * callback that clicks toolbar or control handlers and copies controller state into locals. After
 * Open returns, it asserts on those locals and on the run's error and dialogs.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DigitalBook.Tests.NavigationTests;
using static DigitalBook.Tests.TestBook;

namespace DigitalBook.Tests
{
    /// <summary>
    /// What the page view reads from the book's PDF: the words under a dragged rectangle and the
    /// pages of the outline's entries, on NavigationTests' book of three Letter pages with
    /// "Page1".."Page3" at (72, 700) and an outline "1장" (page 2) > "1.1" (page 3), "2장" (page 1).
    /// </summary>
    public class PageViewTests
    {
        [Fact]
        public void Text_select_reads_the_words_under_the_dragged_rectangle()
        {
            using (var book = new TestBook())
            {
                ThreePages(book);
                // These are filled inside the callback because the asserts only run after Open has
                // returned.
                FormSelectWordPhrase found = null, overNothing = null;
                var run = book.Open((viewer, controller) =>
                {
                    Toolbar(viewer, "tool1_icon06");
                    // "Page1" spans 72..107 x 700..709 points: 120..178 x 138..153 pixels at 125%.
                    Drag(controller, 100, 120, 250, 170);
                    found = controller.SWPForm;
                    // Cleared so that the second drag's result is read on its own; left set, the
                    // first drag's form would pass for a second find.
                    controller.SWPForm = null;
                    // This rectangle, 300..400 pixels down, lies below the word, so the drag finds
                    // no text and the no-text dialog is expected.
                    Drag(controller, 100, 300, 250, 400);
                    overNothing = controller.SWPForm;
                });
                Assert.Null(run.Error);
                Assert.NotNull(found);
                Assert.Null(overNothing);
                Assert.Contains(run.Dialogs, d => d.Text == "선택한 영역에 텍스트가 없습니다");
            }
        }

        [Fact]
        public void A_table_of_contents_entry_opens_its_page_and_the_contents_are_there_when_shown_again()
        {
            using (var book = new TestBook())
            {
                ThreePages(book);
                string[] chapters = null, shownAgain = null;
                int bySelection = -1, sectionPage = -1, chapterPage = -1;
                var run = book.Open((viewer, controller) =>
                {
                    Click(viewer, "control_icon02_Click");
                    TreeView tree = controller.bookmarkManager.bookmarkTree;
                    chapters = new[] { tree.Nodes[0].Text, tree.Nodes[0].Nodes[0].Text, tree.Nodes[1].Text };

                    // Only an entry the user picks opens its page.
                    tree.SelectedNode = tree.Nodes[0];
                    // Setting SelectedNode in code raises AfterSelect with TreeViewAction.Unknown,
                    // and the page stays at index 0.
                    bySelection = controller.currentPageNumber;
                    Raise(tree, "OnAfterSelect", new TreeViewEventArgs(tree.Nodes[0].Nodes[0], TreeViewAction.ByMouse));
                    // currentPageNumber counts from 0: "1.1" points at page 3, so 2 is expected.
                    sectionPage = controller.currentPageNumber;
                    Raise(tree, "OnAfterSelect", new TreeViewEventArgs(tree.Nodes[1], TreeViewAction.ByKeyboard));
                    chapterPage = controller.currentPageNumber;

                    // The form is closed and shown again to check that the tree is filled on the
                    // second showing too.
                    Shown<FormContentTable>().Close();
                    Click(viewer, "control_icon02_Click");
                    // Nodes holds only top-level entries, so "1.1", nested under "1장", is absent
                    // from this array.
                    shownAgain = Shown<FormContentTable>().Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                });
                Assert.Null(run.Error);
                Assert.Empty(run.Dialogs);
                Assert.Equal(new[] { "1장", "1.1", "2장" }, chapters);
                Assert.Equal(0, bySelection);
                Assert.Equal(2, sectionPage);
                Assert.Equal(0, chapterPage);
                Assert.Equal(new[] { "1장", "2장" }, shownAgain);
            }
        }
    }
}
