/*
 * Builds small books in the main XML and drives the second toolbar's problem jobs through the
 * controller. Question, Choice, Box and Dots write each part at page-unit positions derived from
 * Top, and Book puts them on page 1 beside an empty page 2. S turns those positions into view
 * pixels, which Tick, Connect and the shared Press and Drag helpers feed to the controller's mouse
 * handlers. Each test writes BOOK01.xml and opens the book with a callback that clicks buttons and
 * copies state into locals. It then asserts after Open returns, expecting no dialogs or exactly
 * the listed texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UglyToad.PdfPig.Content;
using Xunit;
using static DigitalBook.Tests.TestBook;

namespace DigitalBook.Tests
{
    /// <summary>
    /// The problem jobs of the second toolbar on TestBook's book, whose main XML holds the
    /// questions: solving (ticks, answer boxes, formulas, lines between dots), checking the
    /// answers, solving again, the quiz and video pages and the mock exam; and the videos editor.
    /// Question i of page 1 sits at y = 40 + 120 i (page units; the view shows them at 125%).
    /// </summary>
    public class ProblemTests
    {
        /// <summary>
        /// This must match the view's scale, or S sends clicks beside the parts the XML places.
        /// </summary>
        const double Zoom = 1.25;

        /// <summary>
        /// Questions are 120 units apart and 100 high, leaving a 20-unit gap: i = 2 gives 280, so
        /// that question covers 280..380.
        /// </summary>
        static int Top(int i) { return 40 + 120 * i; }

        // A question at its place on the page, with its right/wrong mark to the left and a cover
        // over its explanation to the right.
        static string Question(int i, string code, string type, string answers, string metainfo1 = "", string video = "")
        {
            // The title is the 1-based number. The area spans 40..340 across and y..y+100 down,
            // the number sits at (30, y) and the cover at 360..460 across.
            int y = Top(i);
            return "<question code=\"" + code + "\" type=\"" + type + "\" title=\"" + (i + 1) + "\" qstarealocation=\"40," + y
                + "\" qstareawidth=\"300\" qstareaheight=\"100\" qstnumberlocation=\"30," + y + "\" metainfo1=\"" + metainfo1
                + "\" videoseeid=\"" + video + "\"><answerlist>" + answers + "</answerlist>"
                + "<coverlist><cover location=\"360," + y + "\" width=\"100\" height=\"40\" color=\"0,0,255\" /></coverlist></question>";
        }

        // A choice's number at (60, y) and its text beside it; the first choice carries the key.
        static string Choice(int i, int num, string key = "")
        {
            // Choices are 30 units apart: choice 2 of question 0 sits at y 70, its number 60..80
            // across and its text 85..185.
            int y = Top(i) + 30 * (num - 1);
            return "<answer answers=\"" + key + "\" num=\"" + num + "\" numlocation=\"60," + y + "\" numwidth=\"20\" numheight=\"20\" arealocation=\"85,"
                + y + "\" areawidth=\"100\" areaheight=\"20\" />";
        }

        // An answer box at (80, y).
        static string Box(int i, string key)
        {
            // The box spans 80..180 across and Top(i)..Top(i)+30 down, inside the question's area.
            return "<answer answers=\"" + key + "\" num=\"1\" numlocation=\"\" numwidth=\"\" numheight=\"\" arealocation=\"80," + Top(i)
                + "\" areawidth=\"100\" areaheight=\"30\" />";
        }

        // Dots 1 and 2 on the left (x 60), 3 and 4 on the right (x 200), numbered 1 to 4 unless
        // numbers are given; the first carries the key.
        static string Dots(int i, string key, params int[] nums)
        {
            string dots = string.Empty;
            // Dot k goes to column 60 for k up to 2, else 200, and to row Top(i) for odd k,
            // Top(i)+40 for even. With nums 1, 12, 2, 3, the dot at position 2 carries the number
            // 12.
            for (int dot = 1; dot <= 4; dot++)
                dots += "<answer answers=\"" + (dot == 1 ? key : "") + "\" num=\"" + (nums.Length > 0 ? nums[dot - 1] : dot) + "\" numlocation=\"\" numwidth=\"\" numheight=\"\" arealocation=\""
                    + (dot <= 2 ? 60 : 200) + "," + (Top(i) + 40 * ((dot - 1) % 2)) + "\" areawidth=\"20\" areaheight=\"20\" />";
            return dots;
        }

        static string Book(string page1Questions, string page1Meta = "M1")
        {
            // Page 2 has empty metainfo, which the mock exam test needs in order to be refused.
            return "<root><datapagelist><datapage page=\"1\" metainfo=\"" + page1Meta + "\"><questionlist>" + page1Questions + "</questionlist></datapage>"
                + "<datapage page=\"2\" metainfo=\"\" /></datapagelist><bookmarklist /></root>";
        }

        // Page units to pixels of the view.
        static int S(int v)
        {
            // Convert.ToInt32 rounds halves to even: S(70) is 88 from 87.5, and S(210) is 262 from
            // 262.5.
            return Convert.ToInt32(v * Zoom);
        }

        // Ticks choice num of question i.
        static void Tick(DLEController c, int i, int num)
        {
            // Presses the middle of the choice's number box, 10 units in from its corner: Tick(c,
            // 0, 2) presses (88, 100).
            Press(c, S(70), S(Top(i) + 30 * (num - 1) + 10));
        }

        // Draws a line from dot a to dot b (1 to 4, as Dots places them) of question i.
        static void Connect(DLEController c, int i, int a, int b)
        {
            // Aims at each dot's middle, 10 units inside its 20-unit square: x 70 for dots 1 and
            // 2, and 210 for dots 3 and 4.
            Func<int, int> x = num => S(num <= 2 ? 70 : 210);
            Func<int, int> y = num => S(Top(i) + 40 * ((num - 1) % 2) + 10);
            // The drag runs from dot a to dot b, and the recorded pair keeps that order, as the
            // history "3,1;2,4" below shows.
            Drag(c, x(a), y(a), x(b), y(b));
        }

        static MyTextbox AnswerBox(DLEController c, string code)
        {
            // Returns page 0's box whose Tag begins with the question code. Single throws if none
            // or several match, which fails the test.
            return c.ansTBoxListArray[0].Single(b => b.Tag.ToString().StartsWith(code));
        }

        [Fact]
        public void Solving_ticks_choices_shows_the_answer_boxes_and_draws_a_line_between_two_dots()
        {
            using (var book = new TestBook())
            {
                File.WriteAllText(book.BookFile("BOOK01.xml"), Book(
                    Question(0, "Q00000000001", "0", Choice(0, 1, "2") + Choice(0, 2))
                    + Question(1, "Q00000000002", "1", Box(1, "3 cm"))
                    + Question(2, "Q00000000003", "2", Dots(2, "1,3"))
                    + Question(3, "Q00000000004", "2", Dots(3, "1,2", 1, 12, 2, 3))));
                // Starts at ReadyMode so the assert shows that the button changed the mode.
                ApplicationFunctionMode mode = ApplicationFunctionMode.ReadyMode;
                string[] ticks = null, lines = null;
                bool boxShown = false;
                var run = book.Open((viewer, c) =>
                {
                    Toolbar(viewer, "tool2_icon01");
                    mode = c.appFunctionMode;
                    Tick(c, 0, 2);
                    // A click on a choice's text ticks it as one on its number does; the next click unticks.
                    Press(c, S(120), S(Top(0) + 10));
                    Tick(c, 0, 1);
                    // Choice 1 comes first, ticked by the text press and unticked again by this
                    // one; choice 2 stays ticked.
                    ticks = c.tickList[0].Select(t => t.type).ToArray();
                    // This is question 2's only box, which the solve button makes visible.
                    boxShown = AnswerBox(c, "Q00000000002").Visible;
                    // Joins dots 1 and 3 of question 3, recorded as "1,3".
                    Connect(c, 2, 1, 3);
                    // 12-3, then 1-2: another line, though 1 and 2 are written in 12.
                    Connect(c, 3, 2, 4);
                    Connect(c, 3, 1, 3);
                    // Each line reads as its question code and the two dot numbers it joins, in
                    // drawing order.
                    lines = c.lineList[0].Select(l => l.getCurrentCode() + ":" + l.getCurrentNum()).ToArray();
                });
                Assert.Null(run.Error);
                Assert.Empty(run.Dialogs);
                Assert.Equal(ApplicationFunctionMode.ProblemSolveMode, mode);
                Assert.Equal(new[] { "hollow", "tick" }, ticks);
                Assert.True(boxShown);
                Assert.Equal(new[] { "Q00000000003:1,3", "Q00000000004:12,3", "Q00000000004:1,2" }, lines);
            }
        }

        // Each type right and wrong: a choice (key 2 / key 1, 2 ticked), a typed answer (key
        // "3 cm", "3 CM." typed / key 5, 6 typed), lines (key 1-3 and 4-2 drawn as 3-1 and 2-4 /
        // key 1-4, 1-3 drawn), a quoted key that takes only the same text ("Cm", "cm" typed), and
        // a choice left alone.
        static readonly string Graded = Book(
            Question(0, "Q00000000001", "0", Choice(0, 1, "2") + Choice(0, 2))
            + Question(1, "Q00000000002", "0", Choice(1, 1, "1") + Choice(1, 2))
            + Question(2, "Q00000000003", "1", Box(2, "3 cm"))
            + Question(3, "Q00000000004", "1", Box(3, "5"))
            + Question(4, "Q00000000005", "2", Dots(4, "1,3@4,2"))
            + Question(5, "Q00000000006", "2", Dots(5, "1,4"))
            + Question(6, "Q00000000007", "1", Box(6, "\\&quot;Cm\\&quot;"))
            + Question(7, "Q00000000008", "0", Choice(7, 1, "1") + Choice(7, 2)));

        /// <summary>
        /// Gives one row per graded question: its number, O for right or X for wrong, and the
        /// answer as recorded. The answer is the ticked choice, the typed text, or line pairs "a,b"
        /// joined by ";".
        /// </summary>
        static string[] History(DLEController c)
        {
            return c.NewStudyList.Select(h => h.s_number + (h.isRight ? " O " : " X ") + h.answers).ToArray();
        }

        [Fact]
        public void Checking_grades_each_type_right_or_wrong_opens_their_covers_and_keeps_one_history_row_each()
        {
            using (var book = new TestBook())
            {
                File.WriteAllText(book.BookFile("BOOK01.xml"), Graded);
                ApplicationFunctionMode mode = ApplicationFunctionMode.ReadyMode;
                string[] history = null, historyAgain = null, marks = null, covered = null, shown = null, tips = null;
                var run = book.Open((viewer, c) =>
                {
                    Toolbar(viewer, "tool2_icon01");
                    // Question 1's key is 2, which is ticked here; question 2's key is 1, but 2 is
                    // ticked.
                    Tick(c, 0, 2);
                    Tick(c, 1, 2);
                    // This is graded right against "3 cm": neither the case nor the trailing full
                    // stop counts against an unquoted key.
                    AnswerBox(c, "Q00000000003").Text = "3 CM.";
                    AnswerBox(c, "Q00000000004").Text = "6";
                    // Drawn as 3-1 and 2-4 against the key 1,3@4,2, and still graded right, so
                    // each pair matches in either direction.
                    Connect(c, 4, 3, 1);
                    Connect(c, 4, 2, 4);
                    Connect(c, 5, 1, 3);
                    // The quoted key "Cm" takes only that exact text, so "cm" is graded wrong.
                    AnswerBox(c, "Q00000000007").Text = "cm";
                    Toolbar(viewer, "tool2_icon02");
                    mode = c.appFunctionMode;
                    history = History(c);
                    // The Tag from character 9 on is the code's last three digits, so
                    // "Q00000000001" gives "001". Question 8, left alone, shows no mark.
                    marks = c.picListForQstAreaArray[0].Where(p => p.Visible).Select(p => p.Tag.ToString().Substring(9)).ToArray();
                    // Only the untouched question keeps its cover; the seven answered ones have
                    // their explanation covers opened.
                    covered = c.CoverList[0].Where(f => f.IsCovered).Select(f => f.getCurrentCode()).ToArray();
                    // The key choice of each answered choice question is marked answered: choice 2
                    // of question 1 and choice 1 of question 2. Question 8's key choice is not
                    // marked.
                    shown = c.tickList[0].Where(t => t.answered).Select(t => t.getCurrentCode().Substring(9) + ":" + t.getCurrentNum()).ToArray();
                    // Page 0 holds three boxes, for questions 3, 4 and 7. Each tooltip gives its
                    // key, and the quoted key appears without its quotes and backslashes.
                    tips = c.ansTBoxListArray[0].Select(b => viewer.myViewer.toolTip1.GetToolTip(b)).ToArray();

                    // Checking again with the same answers adds no rows.
                    Toolbar(viewer, "tool2_icon02");
                    historyAgain = History(c);
                });
                Assert.Null(run.Error);
                Assert.Empty(run.Dialogs);
                Assert.Equal(ApplicationFunctionMode.EvaluateMode, mode);
                Assert.Equal(new[] { "1 O 2", "2 X 2", "3 O 3 CM.", "4 X 6", "5 O 3,1;2,4", "6 X 1,3", "7 X cm" }, history);
                Assert.Equal(history, historyAgain);
                Assert.Equal(new[] { "001", "002", "003", "004", "005", "006", "007" }, marks);
                Assert.Equal(new[] { "Q00000000008" }, covered);
                Assert.Equal(new[] { "001:2", "002:1" }, shown);
                Assert.Equal(new[] { "정답:3 cm", "정답:5", "정답:Cm" }, tips);

                // The rows stay in the book's StudyHistory table ...
                var db = new DB_conn(book.BookDir, "ExtraValue.mdb");
                db.Open();
                var reader = db.ExecuteReader("select S_RIGHT, S_PAGE, S_NUMBER, S_ANSWER from StudyHistory");
                var stored = new List<string>();
                while (reader.Read())
                    stored.Add(reader["S_NUMBER"] + (Convert.ToInt32(reader["S_RIGHT"]) == 1 ? " O " : " X ") + reader["S_ANSWER"] + " p" + reader["S_PAGE"]);
                reader.Close();
                db.Close();
                // The stored rows match the history in the same order, each on page index 0.
                Assert.Equal(history.Select(h => h + " p0"), stored);

                // ... and an answer given there before is not recorded again the next time.
                book.Supply();
                // Written again so that the reopened book holds the graded questions.
                File.WriteAllText(book.BookFile("BOOK01.xml"), Graded);
                run = book.Open((viewer, c) =>
                {
                    Toolbar(viewer, "tool2_icon01");
                    // Question 1 is answered right as in the first run, so it adds no row;
                    // question 2 is now right with choice 1.
                    Tick(c, 0, 2);
                    Tick(c, 1, 1);
                    Toolbar(viewer, "tool2_icon02");
                    history = History(c);
                });
                Assert.Null(run.Error);
                // Only the changed answer comes back as a new row.
                Assert.Equal(new[] { "2 O 1" }, history);
            }
        }

        [Fact]
        public void Solving_again_clears_the_answers_marks_and_covers_of_the_page()
        {
            using (var book = new TestBook())
            {
                File.WriteAllText(book.BookFile("BOOK01.xml"), Book(
                    Question(0, "Q00000000001", "0", Choice(0, 1, "2") + Choice(0, 2))
                    + Question(1, "Q00000000002", "1", Box(1, "3"))
                    + Question(2, "Q00000000003", "2", Dots(2, "1,3"))));
                ApplicationFunctionMode mode = ApplicationFunctionMode.ReadyMode;
                int lines = -1, marks = -1, covers = -1, rows = -1;
                bool readOnly = false;  // while checked, and not again after
                string[] ticks = null;
                string text = null;
                var run = book.Open((viewer, c) =>
                {
                    Toolbar(viewer, "tool2_icon01");
                    Tick(c, 0, 1);
                    AnswerBox(c, "Q00000000002").Text = "3";
                    Connect(c, 2, 1, 3);
                    Toolbar(viewer, "tool2_icon02");
                    rows = c.NewStudyList.Count;
                    // The box is read after checking, when it is expected to be read-only.
                    readOnly = AnswerBox(c, "Q00000000002").ReadOnly;

                    Toolbar(viewer, "tool2_icon03");
                    mode = c.appFunctionMode;
                    ticks = c.tickList[0].Select(t => t.type + (t.answered ? "+" : "")).ToArray();
                    lines = c.lineList[0].Count;
                    text = AnswerBox(c, "Q00000000002").Text;
                    // Stays true only if the box was read-only after checking and is editable
                    // after solving again.
                    readOnly &= !AnswerBox(c, "Q00000000002").ReadOnly;
                    marks = c.picListForQstAreaArray[0].Count(p => p.Visible);
                    covers = c.CoverList[0].Count(f => f.IsCovered);
                });
                Assert.Null(run.Error);
                // There is one row for each of the three answered questions.
                Assert.Equal(3, rows);
                Assert.Equal(ApplicationFunctionMode.ProblemSolveMode, mode);
                // Both choices are hollow and carry no "+", so the tick and the answered flag are
                // both cleared.
                Assert.Equal(new[] { "hollow", "hollow" }, ticks);
                Assert.Equal(0, lines);
                Assert.Equal("", text);
                Assert.True(readOnly);
                Assert.Equal(0, marks);
                // All three covers are back in place.
                Assert.Equal(3, covers);
            }
        }

        [Fact]
        public void The_quiz_and_video_pages_open_for_the_question_under_the_pointer()
        {
            using (var book = new TestBook())
            {
                File.WriteAllText(book.BookFile("BOOK01.xml"), Book(
                    Question(0, "Q00000000001", "0", Choice(0, 1, "1") + Choice(0, 2), "AAAAAAAAAAAAAAAAAAAAAAAAAAxx", "v1")
                    + Question(1, "Q00000000002", "0", Choice(1, 1, "1") + Choice(1, 2), "BBBBBBBBBBBBBBBBBBBBBBBBBByy", "v2")));
                bool before = true, after = false;
                string[] urls = null;
                var run = book.Open((viewer, c) =>
                {
                    // The count is taken first, so that only pages opened by this test are read
                    // below.
                    int seen = SHDocVw.InternetExplorer.NavigatedUrls.Count;
                    Toolbar(viewer, "tool2_icon01");
                    // The button is off while the pointer is over no question.
                    before = Field<ToolStripButton>(viewer, "tool2_icon04").Enabled;
                    // The pointer at (250, 262) is (200, 209.6) in page units, inside question 2's
                    // area of 40..340 by 160..260.
                    c.UserDrawingControl_MouseMove(c.view.userDrawingControl, Mouse(MouseButtons.None, S(200), S(Top(1) + 50)));
                    after = Field<ToolStripButton>(viewer, "tool2_icon04").Enabled;
                    Toolbar(viewer, "tool2_icon04");
                    Toolbar(viewer, "tool2_icon05");
                    Toolbar(viewer, "tool2_icon06");
                    urls = SHDocVw.InternetExplorer.NavigatedUrls.Skip(seen).ToArray();
                });
                Assert.Null(run.Error);
                Assert.False(before);
                Assert.True(after);
                // The two quiz pages carry the hovered question's metainfo1 less its last two
                // characters. The video page carries its videoseeid, v2, and the user.
                Assert.Equal(new[] {
                    "http://ebook.localhost:8700/quiz/dbook_usaquiz.asp?class1=BBBBBBBBBBBBBBBBBBBBBBBBBB&hard2=15",
                    "http://ebook.localhost:8700/quiz/dbook_simhwaquiz.asp?class1=BBBBBBBBBBBBBBBBBBBBBBBBBB&hard2=15",
                    "http://www.localhost/pro/erith/php_execute/new_see_play_ebook.html?t_file=v2&member_id=" + book.User }, urls);
            }
        }

        [Fact]
        public void The_mock_exam_opens_for_a_page_with_meta_information_and_is_refused_without()
        {
            using (var book = new TestBook())
            {
                File.WriteAllText(book.BookFile("BOOK01.xml"), Book("", "M0101"));
                string[] urls = null;
                var run = book.Open(viewer =>
                {
                    // The count is taken first, so that only pages opened by this test are read.
                    int seen = SHDocVw.InternetExplorer.NavigatedUrls.Count;
                    Toolbar(viewer, "tool2_icon07");
                    // Moves to page 2, whose metainfo is empty.
                    Click(viewer, "control_btn_next_Click");
                    Toolbar(viewer, "tool2_icon07");
                    urls = SHDocVw.InternetExplorer.NavigatedUrls.Skip(seen).ToArray();
                });
                Assert.Null(run.Error);
                // Only page 1's press opens a page, carrying its metainfo; the press on page 2
                // shows the dialog instead.
                Assert.Equal(new[] { "http://ebook.localhost:8700/onlinetest/?userid=" + book.User + "&classA=M0101" }, urls);
                Assert.Equal(new[] { "메타정보가 존재 하지 않는 페이지 입니다" }, run.Dialogs.Select(d => d.Text));
            }
        }

        [Fact]
        public void The_videos_editor_lists_the_questions_under_their_chapter_and_sets_the_video_that_the_lecture_opens()
        {
            using (var book = new TestBook())
            {
                // Three pages; the outline "1단원" holds "1장" (page 1) and "2장" (page 3). Pages 1
                // and 2 hold questions, so both go under "1장"; the last page's go under "2장".
                book.WritePdf(PageSize.A4, 3, Unit("1단원", 0, 1, Unit("1장", 1, 1), Unit("2장", 1, 3)));
                File.WriteAllText(book.BookFile("BOOK01.xml"),
                    "<root><datapagelist><datapage page=\"1\" metainfo=\"\"><questionlist>" + Question(0, "Q00000000001", "0", "", "", "v1") + "</questionlist></datapage>"
                    + "<datapage page=\"2\" metainfo=\"\"><questionlist>" + Question(0, "Q00000000002", "0", "", "BBBBBBBBBBBBBBBBBBBBBBBBBByy") + "</questionlist></datapage>"
                    + "<datapage page=\"3\" metainfo=\"\"><questionlist>" + Question(0, "Q00000000003", "0", "") + "</questionlist></datapage></datapagelist><bookmarklist /></root>");

                string[] tree = null;
                string shownId = null, afterInput = null, afterDelete = null, video = null, lecture = null;
                int page = -1;
                bool input = false, modify = false, reopened = false;
                var run = book.Open((viewer, c) =>
                {
                    var item = Field<ToolStripMenuItem>(viewer, "tsm_videos");
                    item.PerformClick();
                    FrmVideos videos = Shown<FrmVideos>();
                    TreeView view = Field<TreeView>(videos, "BookmarktreeView");
                    Func<TreeNodeCollection, IEnumerable<TreeNode>> all = null;
                    // Declared as null first so the lambda can call itself; it lists each node
                    // followed by all its descendants, depth first.
                    all = nodes => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(all(n.Nodes)));
                    // FullPath joins the node texts from the root with the tree's path separator,
                    // a backslash by default.
                    tree = all(view.Nodes).Select(n => n.FullPath).ToArray();

                    // The handler is private, so it is reached through reflection and fed a single
                    // left click.
                    var mouse = typeof(FrmVideos).GetMethod("BookmarktreeView_NodeMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    Action<TreeNode> press = node => mouse.Invoke(videos, new object[] { view, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
                    // This is the second question node under "1장", Q00000000002, on page 2.
                    TreeNode second = view.Nodes[0].Nodes[0].Nodes[1];
                    press(view.Nodes[0].Nodes[0].Nodes[0]);
                    shownId = Field<RichTextBox>(videos, "ConceptIDrichTextBox").Text;
                    press(second);
                    // Pressing a question opens its page: index 1 for page 2.
                    page = c.currentPageNumber;
                    // The input button is expected to be enabled for this question, which has no
                    // video.
                    input = Field<Button>(videos, "ConceptInputbutton").Enabled;
                    Field<RichTextBox>(videos, "ConceptIDrichTextBox").Text = "v2";
                    Field<Button>(videos, "ConceptInputbutton").PerformClick();
                    afterInput = second.Text;
                    // Xml_DatapageList[1] holds page 2's data, where the input wrote the typed ID.
                    video = c.Xml_DatapageList[1].Xml_QuestionList[0].VideoSeeID;
                    Toolbar(viewer, "tool2_icon06");
                    // The lecture button, pressed with page 2 open, is expected to use the video
                    // just set.
                    lecture = SHDocVw.InternetExplorer.NavigatedUrls.Last();
                    modify = Field<Button>(videos, "ConceptModifybutton").Enabled;
                    Field<Button>(videos, "ConceptDeletebutton").PerformClick();
                    // Deleting clears the question's video ID to empty and puts the node back to
                    // "(0:0)".
                    afterDelete = second.Text + "|" + c.Xml_DatapageList[1].Xml_QuestionList[0].VideoSeeID;
                    videos.Close();
                    item.PerformClick();
                    // The menu item shows the editor again after it has been closed.
                    reopened = Shown<FrmVideos>().Visible;
                });
                Assert.Null(run.Error);
                // The number before the colon is 1 only for a question that has a video, so only
                // the first question shows it at the start.
                Assert.Equal(new[] { "1단원", "1단원\\1장", "1단원\\1장\\Q00000000001 (1:0)", "1단원\\1장\\Q00000000002 (0:0)", "1단원\\2장", "1단원\\2장\\Q00000000003 (0:0)" }, tree);
                Assert.Equal("v1", shownId);
                Assert.Equal(1, page);
                Assert.True(input);
                Assert.Equal("Q00000000002 (1:0)", afterInput);
                Assert.Equal("v2", video);
                Assert.Equal("http://www.localhost/pro/erith/php_execute/new_see_play_ebook.html?t_file=v2&member_id=" + book.User, lecture);
                Assert.True(modify);
                Assert.Equal("Q00000000002 (0:0)|", afterDelete);
                Assert.True(reopened);
            }
        }

        [Fact]
        public void A_formula_typed_in_the_math_form_becomes_the_answer_box_picture_and_is_graded()
        {
            using (var book = new TestBook())
            {
                // The answer box takes a formula (its answer has "Ｆ").
                File.WriteAllText(book.BookFile("BOOK01.xml"), Book(Question(0, "Q00000000001", "1", Box(0, "Ｆx^{2}"))));
                MyTextbox box = null;
                Exception checkError = null;
                string[] history = null;
                bool marked = false;
                int picturesBefore = -1, picturesAfter = -1;
                var run = book.Open((viewer, c) =>
                {
                    // Handles the frmMath dialog when it shows, typing the formula and pressing
                    // OK.
                    Ui.Answer<frmMath>(form =>
                    {
                        Field<TextBox>(form, "textBoxLatex").Text = @"x^{2}";
                        Click(form, "btnOk_Click");
                    });
                    Toolbar(viewer, "tool2_icon01");
                    box = AnswerBox(c, "Q00000000001");
                    // Clicking the box opens the math form, whose OK gives the box its formula and
                    // picture.
                    Raise(box, "OnClick", EventArgs.Empty);

                    // The answer's tooltip picture is written to the program folder's Resources,
                    // ProgramFiles\BrataRex\DigitalBook\Resources, which the install makes (on Mono,
                    // ProgramFiles is "", so /BrataRex/DigitalBook/Resources): made here as the install would.
                    string resources = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\BrataRex\\DigitalBook\\Resources";
                    // CreateDirectory does nothing when the folder already exists.
                    Directory.CreateDirectory(resources);
                    picturesBefore = Directory.GetFiles(resources).Length;
                    // Record.Exception catches any failure of the check, so the reads below still
                    // run and the assert on checkError reports it.
                    checkError = Record.Exception(() => Toolbar(viewer, "tool2_icon02"));
                    // Read into the tooltip, the picture's file is not kept.
                    picturesAfter = Directory.GetFiles(resources).Length;
                    history = History(c);
                    marked = c.picListForQstAreaArray[0].Single().Visible;
                });
                Assert.Null(run.Error);
                // The box puts "Ｆ" before the typed formula, which makes it equal to the key and
                // so graded right.
                Assert.Equal("Ｆx^{2}", box.Latex);
                Assert.NotNull(box.Image);
                Assert.Equal(new[] { "1 O Ｆx^{2}" }, history);
                Assert.True(marked);
                Assert.Null(checkError);
                Assert.NotNull(box.AnsImage);
                Assert.Equal(picturesBefore, picturesAfter);
            }
        }
    }
}
