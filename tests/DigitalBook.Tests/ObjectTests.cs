using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SHDocVw;
using Xunit;

namespace DigitalBook.Tests
{
    /// <summary>
    /// The objects on the pages of an open book (TestBook's two A4 pages, "Page1" at 72,700
    /// points, opened at 125%): the book's links and attachments clicked in hand mode, and the
    /// user's own links, files and flash boxes made, selected, moved, edited and deleted.
    /// Figures are placed in page units (pixels at 100%).
    /// </summary>
    public class ObjectTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static string Personal
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
        }

        static string Page(string page, string content)
        {
            return "<datapage page=\"" + page + "\" metainfo=\"\">" + content + "</datapage>";
        }

        static string Book(string page1, string bookmarks = "")
        {
            return "<root><datapagelist>" + Page("1", page1) + Page("2", "") + "</datapagelist><bookmarklist>" + bookmarks + "</bookmarklist></root>";
        }

        static UiRun Open(TestBook book, string mainXml, Action<FormHeracles, DLEController> test)
        {
            File.WriteAllText(book.BookFile("BOOK01.xml"), mainXml);
            return book.Open(viewer => test(viewer, viewer.myViewer.userInterfaceControls));
        }

        // An icon of the book's <base>\Image folder, with its reverse image.
        static void Icon(TestBook book, string name, int width, int height)
        {
            string dir = Path.Combine(book.BookDir, "BOOK01", "Image");
            Directory.CreateDirectory(dir);
            foreach (string file in new[] { name + ".jpg", name + "r.jpg" })
                using (var bitmap = new Bitmap(width, height))
                    bitmap.Save(Path.Combine(dir, file), ImageFormat.Jpeg);
        }

        static MouseEventArgs At(int x, int y, MouseButtons button = MouseButtons.Left)
        {
            return new MouseEventArgs(button, 1, x, y, 0);
        }

        static void Press(DLEController c, int x, int y)
        {
            c.UserDrawingControl_MouseDown(c.view.userDrawingControl, At(x, y));
            c.UserDrawingControl_MouseUp(c.view.userDrawingControl, At(x, y));
        }

        // The text of the tooltip the control shows now (Mono's ToolTip keeps its window private).
        static string ToolTipText(ToolTip tip)
        {
            var window = (Control)typeof(ToolTip).GetField("tooltip_window", Any).GetValue(tip);
            return tip.Active && window.Visible ? window.Text : null;
        }

        static void Hover(DLEController c, int x, int y)
        {
            c.UserDrawingControl_MouseMove(c.view.userDrawingControl, At(x, y, MouseButtons.None));
        }

        [Fact]
        public void The_books_links_clicked_in_hand_mode_open_their_url_or_page()
        {
            // Page 1 (at 125%): a URL link over 125..225 x 125..150 pixels, a page link below it
            // and an icon link (40 x 30) over 125..175 x 375..412.
            string mainXml = Book(
                "<linklist>" +
                "<link location=\"100,100\" width=\"80\" height=\"20\" type=\"1\" image=\"-1\" content=\"\" value=\"http://www.$$$DOMAINURL$$$/pro/a.htm\" />" +
                "<link location=\"100,150\" width=\"80\" height=\"20\" type=\"2\" image=\"-1\" content=\"\" value=\"2\" />" +
                "<link location=\"100,300\" width=\"0\" height=\"0\" type=\"1\" image=\"go\" content=\"풀이\" value=\"http://ebook.$$$DOMAINURL$$$/v.htm?user=$$$ID$$$\" />" +
                "</linklist>");
            var urls = new List<string>();
            int afterPageLink = -1;
            string overIcon = null, overUrlLink = null, overNothing = null;
            string user;
            using (var book = new TestBook())
            {
                user = book.User;
                Icon(book, "go", 40, 30);
                var run = Open(book, mainXml, (viewer, c) =>
                {
                    Hover(c, 150, 135);
                    overUrlLink = ToolTipText(c.linkToolTip);
                    Hover(c, 140, 390);
                    overIcon = ToolTipText(c.linkToolTip);
                    Hover(c, 400, 600);
                    overNothing = ToolTipText(c.linkToolTip);

                    int before = InternetExplorer.NavigatedUrls.Count;
                    Press(c, 150, 135);
                    Press(c, 150, 200);
                    afterPageLink = c.currentPageNumber;
                    c.goToPage(0);
                    Press(c, 140, 390);
                    urls.AddRange(InternetExplorer.NavigatedUrls.Skip(before));
                });
                Assert.Empty(run.Dialogs);
                Assert.Null(run.Error);
            }
            // The icon link shows its content; a book's URL link only changes the cursor.
            Assert.Equal("풀이", overIcon);
            Assert.Null(overUrlLink);
            Assert.Null(overNothing);
            Assert.Equal(1, afterPageLink);
            Assert.Equal(new[] { "http://www.localhost/pro/a.htm", "http://ebook.localhost/v.htm?user=" + user }, urls);
        }
    }
}
