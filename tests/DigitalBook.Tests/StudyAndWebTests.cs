/*
 * Drives the viewer end to end through TestBook, mostly on the three-page book from WriteBook.
 * Each test acts on the viewer on its UI thread: it raises control events, invokes private click
 * handlers by reflection or calls the page controller's mouse handlers. After the viewer has
 * closed, it checks the browser addresses, the dialogs, the schedule rows, the search hits or the
 * ExtraValue.mdb tables. A dialog the viewer shows modally is answered by a handler passed to
 * Ui.Answer before the action that opens it. Tests of what persists open the same book twice and
 * supply its plain files again in between, because a close removes the plain PDF.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SHDocVw;
using UglyToad.PdfPig.Content;
using Xunit;
using static DigitalBook.Tests.TestBook;

namespace DigitalBook.Tests
{
    /// <summary>
    /// The browser page jobs (class board, my library, web search, error report), the study
    /// schedule, text search, layers, and what a closed book keeps for the next start. Most run
    /// on a book of three pages "Page1".."Page3" whose outline has the units "수와 연산" (page 1)
    /// and "문자와 식" (page 2) under "1단원", and "함수" (page 3) under "2단원"; page 1 has the
    /// meta information "M1".
    /// </summary>
    public class StudyAndWebTests
    {
        /// <summary>
        /// Overwrites the two-page files that the TestBook constructor supplied, so it must run
        /// before Open; the XML has one datapage per PDF page, three here.
        /// </summary>
        static void WriteBook(TestBook book)
        {
            // Level 0 entries are the headings and level 1 entries are their units; each page
            // number counts from 1.
            book.WritePdf(PageSize.A4, 3,
                Unit("1단원", 0, 1, Unit("수와 연산", 1, 1), Unit("문자와 식", 1, 2)),
                Unit("2단원", 0, 3, Unit("함수", 1, 3)));
            System.IO.File.WriteAllText(book.BookFile("BOOK01.xml"), "<root><datapagelist><datapage page=\"1\" metainfo=\"M1\" />" +
                "<datapage page=\"2\" metainfo=\"\" /><datapage page=\"3\" metainfo=\"\" /></datapagelist><bookmarklist /></root>");
        }

        [Fact]
        public void The_class_board_library_web_search_and_error_report_open_their_pages()
        {
            using (var book = new TestBook())
            {
                WriteBook(book);
                // NavigatedUrls keeps growing across tests, so only the addresses added after this
                // count are compared.
                int before = InternetExplorer.NavigatedUrls.Count;
                string boxAfterSearch = null;
                // The presses run in the order of the expected addresses; the two actions that
                // navigate nowhere each leave a dialog instead.
                var run = book.Open(viewer =>
                {
                    // On page 1 the class board carries that page's meta information, M1, as
                    // CLASSA.
                    Press(viewer, "top_board");
                    Press(viewer, "top_01");

                    TextBox search = Field<TextBox>(viewer, "textBoxSearch");
                    // Enter on an empty box gives the first dialog and no address.
                    Raise(search, "OnKeyPress", new KeyPressEventArgs('\r'));
                    search.Text = "함수";
                    // Enter with a word searches for it and then empties the box, as
                    // boxAfterSearch shows.
                    Raise(search, "OnKeyPress", new KeyPressEventArgs('\r'));
                    boxAfterSearch = search.Text;
                    search.Text = "식";
                    // The search button sends the same query with type=normal added.
                    Press(viewer, "control_search_btn01");

                    // On page 2, which has no meta information.
                    viewer.ChangePage(1, false);
                    // The error report gets the book code and the page from 1, which is 2 after
                    // ChangePage(1, false).
                    Press(viewer, "main_icon_error");
                    // On page 2 the class board finds no meta information, shows the second dialog
                    // and adds no address.
                    Press(viewer, "top_board");
                });
                Assert.Null(run.Error);
                Assert.Equal(new[] {
                    "http://www.localhost/pro/ebook/classData/01.htm?command=list&CLASSA=M1",
                    "http://ebook.localhost:8700/mypage/index.asp?userid=" + book.User,
                    "http://find.search.example/?query=함수",
                    "http://find.search.example/?type=normal&query=식",
                    "http://www.localhost/pro/ebook/sample/error/error.htm?userid=" + book.User + "&pagecode=BOOK01,2" },
                    InternetExplorer.NavigatedUrls.Skip(before).ToArray());
                Assert.Equal("", boxAfterSearch);
                Assert.Equal(new[] { "검색어를 입력하십시오", "메타정보가 존재 하지 않는 페이지 입니다" },
                    run.Dialogs.Select(d => d.Text).ToArray());
            }
        }

        /// <summary>
        /// Opens the book once so that the viewer makes its tables, with the study started today
        /// (the date picker keeps the time of day it was opened at) and a goal of 80; then puts in
        /// them the book's plan (units on days 0, 2 and 5 from the start), the answers checked
        /// before (page 1: right and wrong, page 2: wrong, page 3: right) and the day page 1 was
        /// read. The book's plain files come again, as at each start.
        /// </summary>
        static void PlanBook(TestBook book)
        {
            // The first open must see the three-page book so that its tables hold this outline.
            WriteBook(book);
            var run = book.Open(viewer =>
            {
                viewer.myViewer.userInterfaceControls.m_StartDate = DateTime.Today.AddHours(15.5);
                viewer.myViewer.userInterfaceControls.m_assessment = "80";
            });
            Assert.Null(run.Error);
            // The database is read only after the viewer has closed, once the tables it made are
            // on disk.
            var db = new DB_conn(book.BookDir, "ExtraValue.mdb");
            db.Open();
            // The first open's read record is deleted, leaving only the inserted one. That day
            // shows as the last day read. Schedule rows store days from the start as "N일". In the
            // history rows the second value is the page counted from 0: page 1 has one right
            // answer and one wrong answer, so 수와 연산 shows 50, and page 3 has only a right answer,
            // so 함수 shows 100.
            foreach (string sql in new[] {
                "delete from StudyRecord",
                "insert into StudyRecord values (\"2024/05/01\", 1, \"10:00:00\", \"10:05:00\")",
                "insert into StudySchedule values(\"수와 연산\", \"가\", 1, \"0일\")",
                "insert into StudySchedule values(\"문자와 식\", \"나\", 2, \"2일\")",
                "insert into StudySchedule values(\"함수\", \"가\", 3, \"5일\")",
                "insert into StudyHistory Values('2024/05/01 10:00:00', 1, 0, '1', '2')",
                "insert into StudyHistory Values('2024/05/01 10:00:00', 0, 0, '2', '3')",
                "insert into StudyHistory Values('2024/05/01 10:00:00', 0, 1, '1', '1')",
                "insert into StudyHistory Values('2024/05/01 10:00:00', 1, 2, '1', '4')" })
                db.ExecuteNonQuery(sql);
            db.Close();
            // The close removed the plain PDF, and without it the next open would fail with the
            // missing-file message.
            WriteBook(book);
        }

        static string Day(int days)
        {
            // The quoted slash stays literal whatever date separator the culture uses; for
            // example, Day(2) is the month and day two days from today.
            return DateTime.Today.AddDays(days).ToString("MM'/'dd");
        }

        static string[] Rows(FrmStudySchedule schedule)
        {
            // The subitem texts are joined with '|', so heading rows, which have fewer filled
            // columns, come out short, as in "1단원||1|".
            return Field<ListView>(schedule, "listViewStudySchedule").Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        [Fact]
        public void The_schedule_lists_the_units_with_their_days_reviews_and_achievement()
        {
            using (var book = new TestBook())
            {
                PlanBook(book);
                string[] rows = null;
                string goal = null, achieved = null, page = null;
                var run = book.Open(viewer =>
                {
                    // top_04 opens the schedule form, which the viewer keeps in its ssForm field.
                    Press(viewer, "top_04");
                    FrmStudySchedule schedule = Field<FrmStudySchedule>(viewer, "ssForm");
                    rows = Rows(schedule);
                    goal = Field<Label>(schedule, "lblGoal").Text;
                    achieved = Field<Label>(schedule, "lblCur").Text;

                    // A double click on a unit's title opens its page.
                    ListView list = Field<ListView>(schedule, "listViewStudySchedule");
                    // The mouse-down 20 pixels into the row falls in the title column; there a
                    // double click opens the unit's page instead of editing its day.
                    Rectangle title = list.Items[2].GetBounds(ItemBoundsPortion.Entire);
                    // Item 2 is 문자와 식, planned on page 2, so the page box reads "2" afterwards.
                    list.Items[2].Selected = true;
                    Raise(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, title.X + 20, title.Y + 2, 0));
                    Raise(list, "OnDoubleClick", EventArgs.Empty);
                    page = viewer.TbxCurrentPageNo.Text;
                });
                Assert.Null(run.Error);
                Assert.Empty(run.Dialogs);
                // Unit rows: priority, page, study day (with the last day read), review the day
                // after, weekly review a week after, last day read, achievement on the unit's pages.
                Assert.Equal(new[] {
                    "1단원||1|",
                    "      수와 연산|가|1|" + Day(0) + "(05/01)|" + Day(1) + "|" + Day(7) + "|05/01|50",
                    "      문자와 식|나|2|" + Day(2) + "|" + Day(3) + "|" + Day(9) + "||",
                    "2단원||3|",
                    "      함수|가|3|" + Day(5) + "|" + Day(6) + "|" + Day(12) + "||100" }, rows);
                // The goal is the m_assessment value stored by PlanBook's first open.
                Assert.Equal("80", goal);
                Assert.Equal("50", achieved);
                Assert.Equal("2", page);
            }
        }

        [Fact]
        public void Moving_a_unit_moves_the_units_after_it_a_read_unit_stays_and_the_plan_is_saved_in_days()
        {
            using (var book = new TestBook())
            {
                PlanBook(book);
                string[] moved = null, movedAlone = null, planned = null, headingMoved = null;
                var run = book.Open(viewer =>
                {
                    Press(viewer, "top_04");
                    FrmStudySchedule schedule = Field<FrmStudySchedule>(viewer, "ssForm");
                    ListView list = Field<ListView>(schedule, "listViewStudySchedule");

                    // A heading has no planned day to move the units after it from.
                    planned = Rows(schedule);
                    // Row 0 is a heading, so the day dialog's answer changes no row.
                    MoveStudyDay(list, 0, 3);
                    headingMoved = Rows(schedule);

                    // Moving 문자와 식 from day 2 to day 4 shifts every later unit by the same two
                    // days: 함수 goes from day 5 to day 7.
                    MoveStudyDay(list, 2, 4);
                    moved = Rows(schedule);

                    // With ckbOnlyToday checked, only the selected unit moves, so 함수 goes from day
                    // 7 to day 10 and the rows above it keep their days.
                    Ui.Answer<Form_scheduleModi>(modi =>
                    {
                        modi.cal.SetDate(DateTime.Today.AddDays(10));
                        modi.ckbOnlyToday.Checked = true;
                        modi.DialogResult = DialogResult.OK;
                    });
                    // The edit button, for "함수" alone.
                    list.Items[4].Selected = true;
                    // The handler is invoked directly with a null sender, as the button's Click
                    // would invoke it.
                    Click(schedule, "btnModi_Click");
                    movedAlone = Rows(schedule);

                    // "수와 연산" was read: its day stays, the message form says so.
                    list.Items[1].Selected = true;
                    // 수와 연산 has a read record, so no day dialog opens; the message box, captioned
                    // "알림", is the run's only dialog.
                    Click(schedule, "btnModi_Click");
                    // Closing the schedule form lets the viewer's own close store the plan that
                    // has just been edited.
                    Click(schedule, "btnClose_Click");
                });
                Assert.Null(run.Error);
                Assert.Equal(planned, headingMoved);
                // Both review days follow the moved study day: the day after it and a week after
                // it.
                Assert.Equal("      문자와 식|나|2|" + Day(4) + "|" + Day(5) + "|" + Day(11) + "||", moved[2]);
                Assert.Equal("      함수|가|3|" + Day(7) + "|" + Day(8) + "|" + Day(14) + "||100", moved[4]);
                // The edit with only-today checked left the first four rows as the moves had set
                // them.
                Assert.Equal(moved.Take(4), movedAlone.Take(4));
                Assert.Equal("      함수|가|3|" + Day(10) + "|" + Day(11) + "|" + Day(17) + "||100", movedAlone[4]);
                Assert.Equal(new[] { "알림" }, run.Dialogs.Select(d => d.Caption).ToArray());

                // SaveScheduleData at close: days from the start.
                Assert.Equal(new[] { "수와 연산|가|1|0일", "문자와 식|나|2|4일", "함수|가|3|10일" }, SavedPlan(book));
            }
        }

        // A double click on the study day (the fourth column) of a row, the day moved to the one
        // given from today, with the units after it.
        static void MoveStudyDay(ListView list, int row, int days)
        {
            // The answer has to be queued first, because the double click opens the dialog modally
            // inside the handler.
            Ui.Answer<Form_scheduleModi>(modi =>
            {
                modi.cal.SetDate(DateTime.Today.AddDays(days));
                modi.DialogResult = DialogResult.OK;
            });
            Rectangle bounds = list.Items[row].GetBounds(ItemBoundsPortion.Entire);
            list.Items[row].Selected = true;
            // bounds.X + 330 is taken to fall in the fourth column; a click count of 2 makes the
            // mouse-down part of a double click.
            Raise(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, bounds.X + 330, bounds.Y + 2, 0));
            Raise(list, "OnDoubleClick", EventArgs.Empty);
        }

        static List<string> SavedPlan(TestBook book)
        {
            // This runs after the viewer has closed, so it reads what the close wrote, not the
            // values PlanBook inserted.
            var db = new DB_conn(book.BookDir, "ExtraValue.mdb");
            db.Open();
            var plan = new List<string>();
            var reader = db.ExecuteReader("select * from StudySchedule");
            while (reader.Read())
                plan.Add(reader["S_CHAPTER"] + "|" + reader["S_PRIORITY"] + "|" + reader["S_PAGE"] + "|" + reader["S_STARTINGDATE"]);
            reader.Close();
            db.Close();
            return plan;
        }

        [Fact]
        public void A_plan_begun_in_an_earlier_month_is_saved_in_days_from_its_start()
        {
            using (var book = new TestBook())
            {
                PlanBook(book);
                var run = book.Open(viewer =>
                {
                    // Sixty days ago is an earlier month (or the year before), whatever today is.
                    viewer.myViewer.userInterfaceControls.m_StartDate = DateTime.Today.AddDays(-60);
                    Press(viewer, "top_04");
                    Click(Field<FrmStudySchedule>(viewer, "ssForm"), "btnClose_Click");
                });
                Assert.Null(run.Error);
                // The saved numbers are the inserted 0, 2 and 5, so converting them to dates and
                // back does not depend on which month the start falls in.
                Assert.Equal(new[] { "수와 연산|가|1|0일", "문자와 식|나|2|2일", "함수|가|3|5일" }, SavedPlan(book));
            }
        }

        [Fact]
        public void Text_search_finds_on_the_current_page_in_a_range_or_in_all_pages_and_says_when_nothing_is_found()
        {
            using (var book = new TestBook())
            {
                WriteBook(book);
                string[] current = null, range = null, noKey = null, all = null;
                int[] highlighted = null;
                int opened = -1;
                var run = book.Open((viewer, c) =>
                {
                    // Page indexes here count from 0, so this shows page 2.
                    viewer.ChangePage(1, false);
                    // Ctrl+F in the page view.
                    Raise(Field<Panel>(viewer.myViewer, "viewPanel"), "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.F));
                    FrmSearch search = viewer.sForm;
                    TextBox key = Field<TextBox>(search, "textBoxKey");
                    Func<string[]> rows = () => search.lstvSearch.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

                    // The upper-case key still finds "Page2" on the current page only, so the
                    // search ignores case.
                    key.Text = "PAGE";
                    Click(search, "btnSearch_Click");
                    current = rows();
                    // highlightQuadsArray holds one list per page from 0; only page 2 gets a
                    // highlight.
                    highlighted = c.highlightQuadsArray.Select(q => q.Count).ToArray();

                    Field<RadioButton>(search, "rbRange").Checked = true;
                    Field<NumericUpDown>(search, "numericUpDownStart").Value = 2;
                    Field<NumericUpDown>(search, "numericUpDownEnd").Value = 3;
                    Click(search, "btnSearch_Click");
                    range = rows();

                    // A blank key gives the first dialog and leaves the hits of the range search
                    // in the list.
                    key.Text = " ";
                    Click(search, "btnSearch_Click");
                    noKey = rows();
                    // No page contains this word, which gives the second dialog.
                    key.Text = "함수";
                    Click(search, "btnSearch_Click");

                    Field<RadioButton>(search, "rbAllPages").Checked = true;
                    key.Text = "page";
                    Click(search, "btnSearch_Click");
                    // Each page's text has the word once, hence "1번 검색" on every hit.
                    all = search.lstvSearch.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text.Trim()).ToArray();
                    // A hit picked in the list opens its page.
                    search.lstvSearch.Items[2].Selected = true;
                    opened = c.currentPageNumber;
                });
                Assert.Null(run.Error);
                Assert.Equal(new[] { "2" }, current);
                Assert.Equal(new[] { 0, 1, 0 }, highlighted);
                Assert.Equal(new[] { "2", "3" }, range);
                Assert.Equal(range, noKey);
                Assert.Equal(new[] { "1|1번 검색", "2|1번 검색", "3|1번 검색" }, all);
                Assert.Equal(2, opened);
                Assert.Equal(new[] { "검색어를 입력하십시오", "검색 결과가 없습니다" }, run.Dialogs.Select(d => d.Text).ToArray());
            }
        }

        [Fact]
        public void The_all_layers_box_switches_the_layers_and_the_page_is_drawn_again()
        {
            using (var book = new TestBook())
            {
                // The starting values are the opposite of the expected ones, so the asserts fail
                // if the callback never assigns them.
                bool shown = false, checkedAfter = true;
                object tilesBefore = null, tilesAfterClick = "", tilesRedrawn = null;
                var run = book.Open((viewer, c) =>
                {
                    CheckBox all = c.layersManager.masterLayer.displayLayer;
                    shown = c.contentTablePanel.Controls.Contains(all);
                    // Tiles of the current page; the test checks only whether the array is null or
                    // a new one.
                    Func<object> tiles = () => c.view.imageArray2DManager.pageSizeAndScrollPositionArray[c.currentPageNumber].tileArray2D;
                    // Refresh makes the page's tiles so that the click has some to drop.
                    c.view.Refresh();
                    tilesBefore = tiles();

                    // The master box starts checked, so the click clears it and drops the current
                    // page's tiles until the next Refresh draws new ones.
                    Raise(all, "OnClick", EventArgs.Empty);
                    checkedAfter = all.Checked;
                    tilesAfterClick = tiles();
                    c.view.Refresh();
                    tilesRedrawn = tiles();
                });
                Assert.Null(run.Error);
                Assert.True(shown);
                Assert.False(checkedAfter);
                Assert.NotNull(tilesBefore);
                Assert.Null(tilesAfterClick);
                Assert.NotNull(tilesRedrawn);
                Assert.NotSame(tilesBefore, tilesRedrawn);
            }
        }

        [Fact]
        public void What_a_user_leaves_in_a_book_is_there_when_it_is_opened_again()
        {
            using (var book = new TestBook())
            {
                FreeLines line = null;
                int[] box = null;
                var run = book.Open((viewer, c) =>
                {
                    // A pen line and a memorise box on page 1, to be reviewed tomorrow; then page 2.
                    Click(viewer, "tool1_icon03_Click");
                    // pictureBox3 picks the pen the line below is drawn with; the test compares
                    // only its colour.
                    Click(Field<FormPenTool>(viewer, "m_frmPenTool"), "pictureBox3_Click");
                    Drag(c, 100, 100, 200, 150);
                    // paths holds one list per page from 0, so index 0 is page 1, which has
                    // exactly this line.
                    line = Field<List<FreeLines>[]>(c, "paths")[0].Single();
                    Click(viewer, "tool1_icon05_Click");
                    // With the memorise tool, the drag leaves one box on page 1, whose position
                    // and size are compared after reopening.
                    Drag(c, 100, 300, 250, 380);
                    RectFigure memorise = c.MemorizeList[0].Single();
                    box = new[] { memorise.GetXValue(), memorise.GetYValue(), memorise.getWidth(), memorise.getHeight() };
                    Field<DateTimePicker>(viewer.mmForm, "dateTimePickerReview").Value = DateTime.Today.AddDays(1);
                    Click(viewer.mmForm, "btnReview_Click");
                    // Leaving on page 2 makes the second open start there.
                    viewer.ChangePage(1, false);
                });
                Assert.Null(run.Error);

                // The close removed the plain PDF, so the files come again as at each start.
                book.Supply();
                string page = null;
                FreeLines lineAgain = null;
                int[] boxAgain = null;
                Dictionary<string, int> review = null;
                run = book.Open((viewer, c) =>
                {
                    page = viewer.TbxCurrentPageNo.Text;
                    lineAgain = Field<List<FreeLines>[]>(c, "paths")[0].Single();
                    RectFigure memorise = c.MemorizeList[0].Single();
                    boxAgain = new[] { memorise.GetXValue(), memorise.GetYValue(), memorise.getWidth(), memorise.getHeight() };
                    review = c.MemorizePage;
                });
                Assert.Null(run.Error);
                Assert.Equal("2", page);
                Assert.Equal(line.Points, lineAgain.Points);
                Assert.Equal(line.Pen.Color.ToArgb(), lineAgain.Pen.Color.ToArgb());
                Assert.Equal(box, boxAgain);
                // The review date maps to 0, page 1 counted from 0, as in paths and MemorizeList.
                Assert.Equal(0, review[DateTime.Today.AddDays(1).ToString("yyyy/MM/dd")]);
            }
        }

        [Fact]
        public void A_memorise_page_due_today_is_offered_for_review_at_the_next_open()
        {
            using (var book = new TestBook())
            {
                var run = book.Open((viewer, c) =>
                {
                    Click(viewer, "tool1_icon05_Click");
                    Drag(c, 100, 300, 250, 380);
                    // A review due today is what makes the next open ask.
                    Field<DateTimePicker>(viewer.mmForm, "dateTimePickerReview").Value = DateTime.Today;
                    Click(viewer.mmForm, "btnReview_Click");
                    viewer.ChangePage(1, false);
                });
                Assert.Null(run.Error);

                // The open finds the stored review among its dates; the answer must be queued
                // before it, because the question is modal.
                book.Supply();
                string prompt = null, page = null;
                bool memorising = false;
                Ui.Answer<Form>(box =>
                {
                    prompt = box.Text + "|" + Ui.MessageText(box);
                    // Yes starts the review: the viewer shows page 1, not the page 2 it was left
                    // on, and shows the memorise form.
                    box.DialogResult = DialogResult.Yes;
                });
                run = book.Open(viewer =>
                {
                    page = viewer.TbxCurrentPageNo.Text;
                    memorising = viewer.mmForm.Visible;
                });
                Assert.Null(run.Error);
                Assert.Equal("|복습할 암기장이 있습니다. 복습하시겠습니까?", prompt);
                Assert.Equal("1", page);
                Assert.True(memorising);
            }
        }
    }
}
