using System;
using System.Drawing;
using System.IO;
using System.Linq;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace DigitalBook.Tests
{
    /// <summary>
    /// The controller of an open book: what it reads from the book's main XML, the page number it
    /// shows, and the exchange of user objects between two users of the book. The book has three
    /// Letter pages; its main XML puts a link, a choice question with two answers and a blue cover
    /// on page 2 and a bookmark on page 3.
    /// </summary>
    public class DLEControllerTests
    {
        const string MainXml =
            "<root><datapagelist>" +
            "<datapage page=\"1\" metainfo=\"\" />" +
            "<datapage page=\"2\" metainfo=\"M2\">" +
            "<linklist><link location=\"100,100\" width=\"80\" height=\"20\" type=\"1\" image=\"-1\" content=\"c\" value=\"http://www.example/\" /></linklist>" +
            "<questionlist><question code=\"Q00000000001\" type=\"0\" title=\"1\" qstarealocation=\"50,200\" qstareawidth=\"300\" qstareaheight=\"200\" qstnumberlocation=\"40,190\">" +
            "<answerlist>" +
            "<answer answers=\"2\" num=\"1\" numlocation=\"60,220\" numwidth=\"20\" numheight=\"20\" arealocation=\"80,220\" areawidth=\"100\" areaheight=\"20\" />" +
            "<answer answers=\"\" num=\"2\" numlocation=\"60,250\" numwidth=\"20\" numheight=\"20\" arealocation=\"80,250\" areawidth=\"100\" areaheight=\"20\" />" +
            "</answerlist>" +
            "<coverlist><cover location=\"200,300\" width=\"100\" height=\"50\" color=\"0,0,255\" /></coverlist>" +
            "</question></questionlist>" +
            "</datapage>" +
            "<datapage page=\"3\" metainfo=\"\" />" +
            "</datapagelist>" +
            "<bookmarklist><mark page=\"3\" location=\"30,40\" name=\"끝\" /></bookmarklist></root>";

        static string Personal
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
        }

        /// <summary>
        /// Writes the book (PDF and main XML) into the user's book folder and opens it the way
        /// FormStartBook hands it on (FormHeracles.FormLoadAfter). Runs on the UI thread.
        /// </summary>
        static FormHeracles OpenBook(string user)
        {
            string bookDir = Path.Combine(Personal, "HappyEBook", user, "BOOK01");
            Directory.CreateDirectory(bookDir);
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            for (int i = 1; i <= 3; i++)
                builder.AddPage(PageSize.Letter).AddText("Page" + i, 12, new PdfPoint(72, 700), font);
            File.WriteAllBytes(Path.Combine(bookDir, "BOOK01.pdf"), builder.Build());
            File.WriteAllText(Path.Combine(bookDir, "BOOK01.xml"), MainXml);

            var viewer = new FormHeracles("www.localhost", "BOOK01", user, "S");
            viewer.FormLoadAfter(Path.Combine(bookDir, "BOOK01.pdf"));
            return viewer;
        }

        static string NewUser()
        {
            return "ctl" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        static void Remove(params string[] users)
        {
            foreach (string user in users)
            {
                foreach (string dir in new[] { Path.Combine(Personal, "HappyEBook", user), Path.Combine(Personal, "HappyEBook", "interaction", user) })
                {
                    if (Directory.Exists(dir))
                        Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void Opening_a_book_puts_its_main_xml_on_the_pages()
        {
            DLEController c = null;
            bool xmlLeft = true;
            int coverPixel = 0, besidePixel = 0;
            string user = NewUser();
            try
            {
                var run = Ui.Run(() => new System.Windows.Forms.Form(), host =>
                {
                    FormHeracles viewer = OpenBook(user);
                    c = viewer.myViewer.userInterfaceControls;
                    xmlLeft = File.Exists(Path.Combine(c.BookDir, "BOOK01.xml"));

                    c.goToPage(1);
                    var layer = c.view.userDrawingControl;
                    using (var bitmap = new Bitmap(layer.Width, layer.Height))
                    {
                        layer.DrawToBitmap(bitmap, new Rectangle(0, 0, layer.Width, layer.Height));
                        // The cover (200,300 100x50) at 125%.
                        coverPixel = bitmap.GetPixel(312, 406).ToArgb();
                        besidePixel = bitmap.GetPixel(312, 480).ToArgb();
                    }
                });
                Assert.Null(run.Error);
                Assert.Empty(run.Dialogs);
            }
            finally
            {
                Remove(user);
            }

            Assert.False(xmlLeft);
            Assert.Equal(3, c.Xml_DatapageList.Count);
            Assert.Equal("M2", c.Xml_DatapageList[1].MetaInfo);
            Assert.Equal("http://www.example/", c.Xml_DatapageList[1].Xml_LinkList[0].Value);
            Question q = c.Xml_DatapageList[1].Xml_QuestionList[0];
            Assert.Equal("Q00000000001", q.Code);
            Assert.Equal("300", q.QstAreaWidth);
            // metainfo1 and videoseeid are left out.
            Assert.Equal(string.Empty, q.VideoSeeID);
            Assert.Equal("2", q.Xml_AnswerList[0].Answers);
            Assert.Equal("60,250", q.Xml_AnswerList[1].NumLocation);
            Assert.Equal("0,0,255", q.Xml_CoverList[0].Color);
            Assert.Equal("끝", c.Xml_BookmarkList[0].Name);

            // What the pages hold from it.
            Assert.Equal(2, c.tickList[1].Count);
            Assert.Contains(c.objList[1].ToArray(), o => o is LinkFigure);
            Assert.Contains(c.objList[2].ToArray(), o => o is BookmarkFigure);
            Assert.Equal(Color.Blue.ToArgb(), coverPixel);
            Assert.NotEqual(Color.Blue.ToArgb(), besidePixel);
        }

        [Fact]
        public void The_page_box_follows_the_page_to_the_last_and_back()
        {
            string atLast = null, atFirst = null;
            int lastPage = -1, previous = -1;
            string user = NewUser();
            try
            {
                var run = Ui.Run(() => new System.Windows.Forms.Form(), host =>
                {
                    FormHeracles viewer = OpenBook(user);
                    DLEController c = viewer.myViewer.userInterfaceControls;
                    c.lastPage();
                    lastPage = c.currentPageNumber;
                    atLast = viewer.TbxCurrentPageNo.Text + "/" + viewer.lblTotalPageNo.Text;
                    c.firstPage();
                    previous = c.previousPageNumber;
                    atFirst = viewer.TbxCurrentPageNo.Text;
                });
                Assert.Null(run.Error);
            }
            finally
            {
                Remove(user);
            }
            Assert.Equal(2, lastPage);
            Assert.Equal("3/3", atLast);
            Assert.Equal(2, previous);
            Assert.Equal("1", atFirst);
        }

        [Fact]
        public void What_one_user_sends_another_receives_on_the_same_page()
        {
            string sender = NewUser(), receiver = NewUser();
            object link = null, audio = null, drawing = null;
            bool audioThere = false;
            try
            {
                var run = Ui.Run(() => new System.Windows.Forms.Form(), host =>
                {
                    DLEController a = OpenBook(sender).myViewer.userInterfaceControls;
                    string recording = "\\HappyEBook\\" + sender + "\\BOOK01\\BOOK01\\ExData\\rec.wav";
                    File.WriteAllText(Personal + recording, "RIFF");
                    a.objList[1].Add(new UserLinkFigure(10, 20, 90, 40, "2◆-1◆ ◆3", a));
                    a.objList[1].Add(new UserAudioFigure(50, 60, 74, 87, null, null, recording, a));
                    a.UserDrawingList[1].Add(new UserDrawingRectFigure(5, 5, 50, 50, Color.Red, 2, 1.25));
                    // tsm_send
                    a.UserDrawingWrite();
                    a.LinkListWrite();
                    a.ImageListWrite(a.UserID);
                    a.AudioListWrite(a.UserID);

                    DLEController b = OpenBook(receiver).myViewer.userInterfaceControls;
                    b.FileDown(sender);
                    link = b.objList[1].ToArray().FirstOrDefault(o => o is UserLinkFigure);
                    audio = b.objList[1].ToArray().FirstOrDefault(o => o is UserAudioFigure);
                    drawing = b.UserDrawingList[1].Count == 1 ? b.UserDrawingList[1][0] : null;
                    audioThere = audio != null && File.Exists(Personal + ((Figure)audio).getCurrentTag());
                });
                Assert.Null(run.Error);
            }
            finally
            {
                Remove(sender, receiver);
            }

            Assert.NotNull(link);
            Assert.Equal("2◆-1◆ ◆3", ((Figure)link).getCurrentTag());
            Assert.Equal(90, ((cRect)((Figure)link).getVectorElementAt(0)).getRight());
            // The recording came along, into the sender's interaction folder.
            Assert.True(audioThere);
            Assert.NotNull(drawing);
        }
    }
}
