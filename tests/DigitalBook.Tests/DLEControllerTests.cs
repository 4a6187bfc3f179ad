/*
 * The first test writes a main XML into the book before it opens, then checks the lists the
 * controller parsed from it, the figures placed on the pages and pixels of the rendered drawing
 * layer. The second test puts user figures and a drawing on page 2 through the controller, sends
 * them, and receives them back as the same user. Both keep the controller or the page contents in
 * locals declared outside the TestBook's using block, so most checks run after the book is
 * disposed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;
using static DigitalBook.Tests.TestBook;

namespace DigitalBook.Tests
{
    /// <summary>
    /// The controller of an open book (TestBook's two pages): what it reads from the book's main
    /// XML, the page number it shows, and the user objects it sends and receives.
    /// </summary>
    public class DLEControllerTests
    {
        // A link, a choice question with two answers and a blue cover on page 1, a bookmark on
        // page 2.
        const string MainXml =
            "<root><datapagelist>" +
            "<datapage page=\"1\" metainfo=\"M1\">" +
            "<linklist><link location=\"100,100\" width=\"80\" height=\"20\" type=\"1\" image=\"-1\" content=\"c\" value=\"http://www.example/\" /></linklist>" +
            "<questionlist><question code=\"Q00000000001\" type=\"0\" title=\"1\" qstarealocation=\"50,200\" qstareawidth=\"300\" qstareaheight=\"200\" qstnumberlocation=\"40,190\">" +
            "<answerlist>" +
            "<answer answers=\"2\" num=\"1\" numlocation=\"60,220\" numwidth=\"20\" numheight=\"20\" arealocation=\"80,220\" areawidth=\"100\" areaheight=\"20\" />" +
            "<answer answers=\"\" num=\"2\" numlocation=\"60,250\" numwidth=\"20\" numheight=\"20\" arealocation=\"80,250\" areawidth=\"100\" areaheight=\"20\" />" +
            "</answerlist>" +
            "<coverlist><cover location=\"200,300\" width=\"100\" height=\"50\" color=\"0,0,255\" /></coverlist>" +
            "</question></questionlist>" +
            "</datapage>" +
            "<datapage page=\"2\" metainfo=\"\" />" +
            "</datapagelist>" +
            "<bookmarklist><mark page=\"2\" location=\"30,40\" name=\"끝\" /></bookmarklist></root>";

        [Fact]
        public void Opening_a_book_puts_its_main_xml_on_the_pages()
        {
            DLEController c = null;
            bool xmlLeft = true;
            int coverPixel = 0, besidePixel = 0;
            using (var book = new TestBook())
            {
                // The XML goes in as BOOK01.xml before Open. xmlLeft later shows whether the file
                // is still there once the book is open, and it is expected not to be.
                File.WriteAllText(book.BookFile("BOOK01.xml"), MainXml);
                var run = book.Open(viewer =>
                {
                    c = viewer.myViewer.userInterfaceControls;
                    xmlLeft = File.Exists(book.BookFile("BOOK01.xml"));
                    var layer = c.view.userDrawingControl;
                    using (var bitmap = new Bitmap(layer.Width, layer.Height))
                    {
                        layer.DrawToBitmap(bitmap, new Rectangle(0, 0, layer.Width, layer.Height));
                        // The cover (200,300 100x50) at 125%.
                        coverPixel = bitmap.GetPixel(312, 406).ToArgb();
                        // (312,480) lies below the cover's bottom edge, so it must not be blue.
                        besidePixel = bitmap.GetPixel(312, 480).ToArgb();
                    }
                });
                Assert.Null(run.Error);
                Assert.Empty(run.Dialogs);
            }

            Assert.False(xmlLeft);
            // Both datapages count, including page 2, even though its metainfo is empty and it
            // holds no lists.
            Assert.Equal(2, c.Xml_DatapageList.Count);
            Assert.Equal("M1", c.Xml_DatapageList[0].MetaInfo);
            Assert.Equal("http://www.example/", c.Xml_DatapageList[0].Xml_LinkList[0].Value);
            Question q = c.Xml_DatapageList[0].Xml_QuestionList[0];
            Assert.Equal("Q00000000001", q.Code);
            Assert.Equal("300", q.QstAreaWidth);
            // metainfo1 and videoseeid are left out.
            Assert.Equal(string.Empty, q.VideoSeeID);
            Assert.Equal("2", q.Xml_AnswerList[0].Answers);
            Assert.Equal("60,250", q.Xml_AnswerList[1].NumLocation);
            Assert.Equal("0,0,255", q.Xml_CoverList[0].Color);
            Assert.Equal("끝", c.Xml_BookmarkList[0].Name);

            // What the pages hold of it.
            Assert.Equal(2, c.tickList[0].Count);
            // The link of XML page 1 is found in objList[0] and the bookmark of page 2 in
            // objList[1]. The lists are indexed from zero, while page numbers start at 1.
            Assert.Contains(c.objList[0].ToArray(), o => o is LinkFigure);
            Assert.Contains(c.objList[1].ToArray(), o => o is BookmarkFigure);
            Assert.Equal(Color.Blue.ToArgb(), coverPixel);
            Assert.NotEqual(Color.Blue.ToArgb(), besidePixel);
        }

        [Fact]
        public void What_a_user_sends_comes_back_on_the_same_page_when_received()
        {
            object[] page = null;
            int drawings = 0;
            bool recordingCame = false;
            string user = null;
            try
            {
                using (var book = new TestBook())
                {
                    user = book.User;
                    var run = book.Open((viewer, c) =>
                    {
                        // The recording path is relative to Personal, under this user's BOOK01
                        // ExData folder. A few bytes of text are enough for the file to exist.
                        string recording = "\\HappyEBook\\" + book.User + "\\BOOK01\\BOOK01\\ExData\\rec.wav";
                        File.WriteAllText(Personal + recording, "RIFF");
                        // The four numbers are read back as left, top, right and bottom: the
                        // received copy's right edge is expected to be 90.
                        c.objList[1].Add(new UserLinkFigure(10, 20, 90, 40, "2◆-1◆ ◆1", c));
                        c.objList[1].Add(new UserAudioFigure(50, 60, 74, 87, null, null, recording, c));
                        string picture = Path.Combine(book.BookDir, "pic.png");
                        using (var bitmap = new Bitmap(4, 4))
                            bitmap.Save(picture);
                        c.objList[1].Add(new UserImageFigure(10, 50, 14, 54, Image.FromFile(picture), picture, c));
                        c.UserDrawingList[1].Add(new UserDrawingRectFigure(5, 5, 50, 50, Color.Red, 2, 1.25));

                        Click(viewer, "tsm_send_Click");
                        // Setting InteractionStudent to the sending user makes the receive take
                        // back what was just sent.
                        viewer.InteractionStudent = book.User;
                        Click(viewer, "tsm_receive_Click");

                        page = c.objList[1].ToArray();
                        drawings = c.UserDrawingList[1].Count;
                        // A received recording is told apart by a tag other than the original
                        // path. Its file must also exist under Personal, so the sound arrived as a
                        // file, not only as a reference.
                        recordingCame = page.OfType<UserAudioFigure>().Any(f => f.getCurrentTag() != recording && File.Exists(Personal + f.getCurrentTag()));
                    });
                    Assert.Null(run.Error);
                    Assert.Empty(run.Dialogs);
                }
            }
            finally
            {
                // This user's interaction folder under Personal is removed in finally, so it goes
                // even when the run or an assert fails.
                if (user != null && Directory.Exists(Path.Combine(Personal, "HappyEBook", "interaction", user)))
                    Directory.Delete(Path.Combine(Personal, "HappyEBook", "interaction", user), true);
            }

            UserLinkFigure[] links = page.OfType<UserLinkFigure>().ToArray();
            // Each figure sent is expected twice, the original and the received one, and links[1]
            // is the later of the two in the list. The drawings likewise go from one to two.
            Assert.Equal(2, links.Length);
            Assert.Equal("2◆-1◆ ◆1", links[1].getCurrentTag());
            Assert.Equal(90, ((cRect)links[1].getVectorElementAt(0)).getRight());
            Assert.True(recordingCame);
            Assert.Equal(2, page.OfType<UserImageFigure>().Count());
            Assert.Equal(2, drawings);
        }
    }
}
