using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TextBookService;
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
    /// A book of two pages in the book folder of a user of its own: its PDF (made with PdfPig) and
    /// its main XML, with the TextBookService stand-in running on the endpoint of the test's
    /// .config. Mono reads HOME once, at start, so the book folder is under the test host's own
    /// Personal folder; it is deleted afterwards.
    /// </summary>
    public class TestBook : IDisposable
    {
        // The folder the viewer keeps its books under; the figures' tags are paths from it.
        public static readonly string Personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public readonly string User = "start" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly string BookDir;
        public readonly string Data = Path.Combine(Path.GetTempPath(), "StartBookTests-" + Guid.NewGuid().ToString("N"));
        readonly Server server;

        public TestBook()
        {
            BookDir = Path.Combine(Personal, "HappyEBook", User, "BOOK01");
            Directory.CreateDirectory(BookDir);
            Supply();

            Directory.CreateDirectory(Data);
            server = new Server(8731, Data);
            server.Start();
        }

        /// <summary>Puts the book's plain files into the book folder, as they come to it.</summary>
        public void Supply()
        {
            WritePdf(PageSize.A4, 2);
            File.WriteAllText(BookFile("BOOK01.xml"),
                "<root><datapagelist><datapage page=\"1\" metainfo=\"\" /><datapage page=\"2\" metainfo=\"\" /></datapagelist><bookmarklist /></root>");
        }

        /// <summary>The book's PDF: pages "Page1".."PageN" at (72, 700), with the outline given.</summary>
        public void WritePdf(PageSize size, int pages, params BookmarkNode[] outline)
        {
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            for (int i = 1; i <= pages; i++)
                builder.AddPage(size).AddText("Page" + i, 12, new PdfPoint(72, 700), font);
            if (outline.Length > 0)
                builder.Bookmarks = new Bookmarks(outline);
            File.WriteAllBytes(BookFile("BOOK01.pdf"), builder.Build());
        }

        // An outline entry that goes to a page (from 1), with the entries under it.
        public static BookmarkNode Unit(string title, int level, int page, params BookmarkNode[] units)
        {
            return new DocumentBookmarkNode(title, level, new ExplicitDestination(page, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty), units);
        }

        public string BookFile(string name)
        {
            return Path.Combine(BookDir, name);
        }

        public void Dispose()
        {
            server.Stop();
            Directory.Delete(Path.GetDirectoryName(BookDir), true);
            Directory.Delete(Data, true);
        }

        /// <summary>
        /// Runs the viewer on the book the way Program.Main does past the licence check (the form it
        /// hands to SingleApplication.Run): FormHeracles_Load shows FormStartBook, which opens the
        /// book. When it has closed, the test runs on the viewer's UI thread; the forms it opened
        /// and the viewer close after it. The user is a student ("S") unless classification says
        /// otherwise.
        /// </summary>
        public UiRun Open(Action<FormHeracles> whileOpen, string classification = "S")
        {
            return Ui.Run(() => new FormHeracles("www.localhost", "BOOK01", User, classification), form =>
            {
                whileOpen((FormHeracles)form);
                // Forms left open would stay in Application.OpenForms for the next test's viewer.
                foreach (Form other in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    other.Close();
            }, ready: () => !Application.OpenForms.OfType<FormStartBook>().Any());
        }

        public UiRun Open(Action<FormHeracles, DLEController> whileOpen)
        {
            return Open(viewer => whileOpen(viewer, viewer.myViewer.userInterfaceControls));
        }

        // The viewer's controls and handlers are private: the tests reach them as the UI does.
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        // Raises a control's event the way Windows Forms does (OnClick, OnKeyDown, ...), so the
        // handler the Designer wired to it runs.
        public static void Raise(Control control, string on, EventArgs e)
        {
            MethodInfo method = control.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null);
            try
            {
                method.Invoke(control, new object[] { e });
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        // A click on one of the viewer's controls (page buttons, panels, pictures).
        public static void Press(FormHeracles viewer, string control)
        {
            Raise(Field<Control>(viewer, control), "OnClick", EventArgs.Empty);
        }

        public static void Toolbar(FormHeracles viewer, string button)
        {
            Field<ToolStripButton>(viewer, button).PerformClick();
        }

        public static MouseEventArgs Mouse(MouseButtons button, int x, int y, int delta = 0)
        {
            return new MouseEventArgs(button, button == MouseButtons.None ? 0 : 1, x, y, delta);
        }

        // A left-button click on the page's drawing layer.
        public static void Press(DLEController c, int x, int y)
        {
            c.UserDrawingControl_MouseDown(c.view.userDrawingControl, Mouse(MouseButtons.Left, x, y));
            c.UserDrawingControl_MouseUp(c.view.userDrawingControl, Mouse(MouseButtons.Left, x, y));
        }

        // A left-button drag on the page's drawing layer, through the point half-way.
        public static void Drag(DLEController c, int x1, int y1, int x2, int y2)
        {
            Control layer = c.view.userDrawingControl;
            c.UserDrawingControl_MouseDown(layer, Mouse(MouseButtons.Left, x1, y1));
            c.UserDrawingControl_MouseMove(layer, Mouse(MouseButtons.Left, (x1 + x2) / 2, (y1 + y2) / 2));
            c.UserDrawingControl_MouseMove(layer, Mouse(MouseButtons.Left, x2, y2));
            c.UserDrawingControl_MouseUp(layer, Mouse(MouseButtons.Left, x2, y2));
        }

        public static T Shown<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }
    }

    public class StartBookTests
    {
        [Fact]
        public void The_viewer_opens_the_book_on_page_1_and_at_close_keeps_only_the_encrypted_user_data()
        {
            using (var book = new TestBook())
            {
                string page = null, pages = null;
                var run = book.Open(viewer =>
                {
                    page = viewer.TbxCurrentPageNo.Text;
                    pages = viewer.lblTotalPageNo.Text;
                });
                Assert.Null(run.Error);
                Assert.Empty(run.Dialogs);
                Assert.Equal("1", page);
                Assert.Equal("2", pages);
                // CriptionAndDel: the plain PDF is gone, the user data XML is replaced by its copy.
                Assert.False(File.Exists(book.BookFile("BOOK01.pdf")));
                Assert.False(File.Exists(book.BookFile("BOOK01_t.xml")));
                Assert.True(File.Exists(book.BookFile("BOOK01_t.xml.enc")));
                // The new book folder got the shipped StudyPage table, which the close empties.
                var db = new DB_conn(book.BookDir, "ExtraValue.mdb");
                db.Open();
                Assert.True(db.CheckExistTable("StudyPage"));
                db.Close();
            }
        }

        [Fact]
        public void Without_its_pdf_the_book_is_not_opened_and_the_viewer_closes_with_it()
        {
            using (var book = new TestBook())
            {
                // A book code whose folder isn't there.
                Directory.Delete(book.BookDir, true);
                var started = DateTime.Now;
                var run = Ui.Run(() => new FormHeracles("www.localhost", "BOOK01", book.User, "S"));
                Assert.Null(run.Error);
                // The message is the only window; the close raised nothing and needed no test's
                // close (Ui.Run ends a form left open after a minute).
                Assert.Equal("디지털참고서: 다음 파일을 열 수 없습니다 : " + TestBook.Personal + "\\HappyEBook\\" + book.User + "\\BOOK01\\BOOK01.pdf",
                    run.Dialogs.Single().ToString());
                Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(30));

                // Once its files are there, the book opens and its close completes.
                book.Supply();
                started = DateTime.Now;
                run = book.Open(viewer => { });
                Assert.Null(run.Error);
                Assert.Empty(run.Dialogs);
                Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(30));
            }
        }

        [Fact]
        public void A_second_start_while_the_viewer_runs_is_refused()
        {
            bool? first = null, second = null, later = null;
            RunOnUiThread(() =>
            {
                var form = new Form();
                form.Shown += (s, e) =>
                {
                    var other = new Thread(() => second = SingleApplication.Run(new Form()));
                    other.Start();
                    other.Join(10000);
                    form.Close();
                };
                first = SingleApplication.Run(form);
            });
            RunOnUiThread(() =>
            {
                var form = new Form();
                form.Shown += (s, e) => form.Close();
                later = SingleApplication.Run(form);
            });
            Assert.True(first);
            Assert.False(second);
            Assert.True(later);
        }

        static void RunOnUiThread(ThreadStart run)
        {
            var thread = new Thread(run);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(30000));
        }
    }
}
