/*
 * Each test makes a TestBook, opens the viewer with a callback that presses toolbar and menu
 * handlers and sets fields on the forms they show, and copies what it reads into locals declared
 * outside the callback, because the asserts on those values run only after Open returns. Checking
 * run.Error first reports a failure during the run ahead of the comparisons. Some results are
 * checked only outside the viewer: the book's ExtraValue.mdb, a zip file, the web service's link
 * list, and the saved user settings that a second Open reads.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using static DigitalBook.Tests.TestBook;

namespace DigitalBook.Tests
{
    /// <summary>The jobs of an open book that run through the menu and study forms.</summary>
    public class BookFormTests
    {
        [Fact]
        public void The_summary_note_is_there_again_when_it_is_opened_next()
        {
            using (var book = new TestBook())
            {
                string again = null;
                var run = book.Open(viewer =>
                {
                    // The summary form is opened, written to and closed, then opened again with
                    // the same button. The text read at the end therefore has to come back from
                    // what the first form kept, not from the same window.
                    Toolbar(viewer, "tool1_icon13");
                    FormSummary summary = Shown<FormSummary>();
                    Field<RichTextBoxControl>(summary, "rtbSummary").Text = "1단원 요약";
                    summary.Close();
                    Toolbar(viewer, "tool1_icon13");
                    again = Field<RichTextBoxControl>(Shown<FormSummary>(), "rtbSummary").Text;
                });
                Assert.Null(run.Error);
                Assert.Equal("1단원 요약", again);
            }
        }

        [Fact]
        public void The_study_record_lists_the_pages_studied_today()
        {
            using (var book = new TestBook())
            {
                string[] pages = null;
                var run = book.Open(viewer =>
                {
                    // ChangePage takes an index from zero, so these two calls show page 2 and then
                    // page 1. The record is expected to list "1" before "2", which is page order
                    // rather than the order the pages were visited.
                    viewer.ChangePage(1, false);
                    viewer.ChangePage(0, false);
                    Click(viewer, "top_02_Click");
                    FormStudyRecord record = Shown<FormStudyRecord>();
                    Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), Field<ComboBox>(record, "cmbDate").Text);
                    pages = Field<ListView>(record, "lvRecord").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                });
                Assert.Null(run.Error);
                Assert.Equal(new[] { "1", "2" }, pages);
            }
        }

        [Fact]
        public void The_remote_control_goes_back_to_a_page_left_before()
        {
            using (var book = new TestBook())
            {
                string left = null, page = null;
                var run = book.Open(viewer =>
                {
                    // Going from index 0 to index 1 leaves page 1 behind, so the trace's first row
                    // is expected to read "1". Double-clicking that row must put "1" back in the
                    // viewer's page box.
                    viewer.ChangePage(1, false);
                    Click(viewer, "top_03_Click");
                    FormStudyTrace trace = Shown<FormStudyTrace>();
                    ListView pages = Field<ListView>(trace, "lvSeq");
                    left = pages.Items[0].Text;
                    // No mouse is used, so the row is selected by hand before the double-click
                    // handler that acts on it is called.
                    pages.Items[0].Selected = true;
                    Click(trace, "lvSeq_DoubleClick");
                    page = viewer.TbxCurrentPageNo.Text;
                });
                Assert.Null(run.Error);
                Assert.Equal("1", left);
                Assert.Equal("1", page);
            }
        }

        [Fact]
        public void The_first_study_plan_asks_the_start_day_and_goal_and_keeps_them()
        {
            using (var book = new TestBook())
            {
                string goal = null;
                // Both dialogs are answered before the book opens, because the first press of the
                // plan button shows them during the run.
                Ui.Answer<Form_ScheduleStart>(start => start.DialogResult = DialogResult.OK);
                Ui.Answer<Form_InputDate>(input =>
                {
                    input.dtPicker.Value = new DateTime(2024, 3, 4);
                    // Index 1 of the goal list is the choice expected back as "90", both on the
                    // plan's goal label and as the number 90 in OP_ASSESS.
                    input.domainUpDown1.SelectedIndex = 1;
                    input.DialogResult = DialogResult.OK;
                });
                var run = book.Open(viewer =>
                {
                    Click(viewer, "top_04_Click");
                    goal = Field<Label>(Shown<FrmStudySchedule>(), "lblGoal").Text;
                });
                Assert.Null(run.Error);
                Assert.Equal("90", goal);
                // SaveStartStudyData wrote them at close.
                var db = new DB_conn(book.BookDir, "ExtraValue.mdb");
                db.Open();
                var options = db.ExecuteReader("select * from Options");
                Assert.True(options.Read());
                // Only the date part of OP_START is compared, so any time of day stored with the
                // start day does not affect the check.
                Assert.Equal(new DateTime(2024, 3, 4), Convert.ToDateTime(options["OP_START"]).Date);
                Assert.Equal(90, Convert.ToInt32(options["OP_ASSESS"]));
                db.Close();
            }
        }

        [Fact]
        public void The_study_data_is_saved_to_the_usb_drive_as_one_zip()
        {
            using (var book = new TestBook())
            {
                // A plain folder under the test data is typed in as the drive. Its subfolder
                // "gone" is never created, which gives the failing case first.
                string usb = Path.Combine(book.Data, "usb");
                Directory.CreateDirectory(usb);
                bool reopened = false;
                var run = book.Open(viewer =>
                {
                    Click(viewer, "top_07_Click");
                    FormUSB form = Shown<FormUSB>();
                    // A drive that isn't there: the zip is not made, and the user is told so.
                    Field<ComboBox>(form, "cmbDrive").Text = Path.Combine(usb, "gone");
                    Click(form, "btnSave_Click");
                    Field<ComboBox>(form, "cmbDrive").Text = usb;
                    Click(form, "btnSave_Click");
                    // The form is closed and the button pressed again. reopened is true only if a
                    // FormUSB is among the open forms afterwards, so closing one must not stop a
                    // new one from showing.
                    form.Close();
                    Click(viewer, "top_07_Click");
                    reopened = Application.OpenForms.OfType<FormUSB>().Any();
                });
                Assert.Null(run.Error);
                Assert.True(reopened);
                // The zip is named after the user and the book, inside the folder given. For user
                // U, the good save is usb\U_BOOK01.zip and the failed one is
                // usb\gone\U_BOOK01.zip. The failure message is matched with StartsWith because
                // more text follows the path.
                string zip = Path.Combine(usb, book.User + "_BOOK01.zip");
                string gone = Path.Combine(usb, "gone", book.User + "_BOOK01.zip");
                Assert.Contains(run.Dialogs, d => d.Text.StartsWith(gone + " 에 저장하지 못하였습니다."));
                Assert.DoesNotContain(run.Dialogs, d => d.Text == gone + " 에 저장하였습니다.");
                Assert.Contains(run.Dialogs, d => d.Text == zip + " 에 저장하였습니다.");
                using (var saved = new ZipFile(zip))
                    Assert.Contains(saved.Cast<ZipEntry>(), e => e.Name.EndsWith("ExtraValue.mdb"));
            }
        }

        [Fact]
        public void Web_links_open_from_the_list_and_the_ones_added_are_on_the_server_after_close()
        {
            using (var book = new TestBook())
            {
                var service = new ServiceReference_happy.TextBookServiceSoapClient();
                // The first link is put on the server before the book opens, so the link form is
                // expected to list it at index 0.
                service.SetWebLink(book.User, "사전", "http://dic.localhost/", "", DateTime.Now, "key");
                var run = book.Open(viewer =>
                {
                    Click(viewer, "main_icon_setup_Click");
                    FormGoToWebPAge go = Shown<FormGoToWebPAge>();
                    Field<ListBox>(go, "lstLink").SelectedIndex = 0;
                    // Go is expected to send the browser to the selected link's URL. That URL is
                    // checked after the run among the URLs the browser object recorded.
                    Click(go, "btnGo_Click");

                    Click(viewer, "top_08_Click");
                    FormMenuSetting setting = Shown<FormMenuSetting>();
                    Field<TextBox>(setting, "txtName").Text = "지도";
                    Field<TextBox>(setting, "txtUrl").Text = "http://map.localhost/";
                    // The link added here is not read back during the run. The server is expected
                    // to hold "사전" and then "지도" only once the viewer has closed.
                    Click(setting, "btnAdd_Click");
                });
                Assert.Null(run.Error);
                Assert.Contains("http://dic.localhost/", SHDocVw.InternetExplorer.NavigatedUrls);
                DataTable links = service.GetWebLink(book.User, "key").Tables[0];
                Assert.Equal(new[] { "사전", "지도" }, links.Rows.Cast<DataRow>().Select(r => r["link_name"].ToString()).ToArray());
            }
        }

        [Fact]
        public void Menu_settings_hide_tools_at_once_and_the_background_and_button_size_are_kept_for_the_next_start()
        {
            using (var book = new TestBook())
            {
                bool summaryTool = true, big = false;
                var run = book.Open(viewer =>
                {
                    Click(viewer, "top_08_Click");
                    FormMenuSetting setting = Shown<FormMenuSetting>();
                    CheckedListBox menu = Field<CheckedListBox>(setting, "clbMenu");
                    // The tool's Available flag is read while the settings form is still open,
                    // right after the item is unchecked. The button therefore has to be hidden at
                    // once, not when the form closes.
                    menu.SetItemChecked(menu.Items.IndexOf("요약장"), false);
                    summaryTool = Field<ToolStripButton>(viewer, "tool1_icon13").Available;
                    Field<ComboBox>(setting, "cmbBack").SelectedIndex = 2;
                    Field<CheckBox>(setting, "chkBigButton").Checked = true;
                });
                Assert.Null(run.Error);
                Assert.False(summaryTool);

                // The next start reads the user settings saved, not this process's copy of them.
                var settings = (System.Configuration.ApplicationSettingsBase)typeof(FormHeracles).Assembly
                    .GetType("DigitalBook.Properties.Settings").GetProperty("Default").GetValue(null);
                settings.Reload();
                book.Supply();
                int background = -1;
                run = book.Open(viewer =>
                {
                    // The background read on this second start is expected to be 2, the index
                    // picked in the first run.
                    background = viewer.BackImageValue;
                    big = viewer.BigTrue;
                    // Small buttons again, as the other tests' viewers have them.
                    Click(viewer, "top_08_Click");
                    Field<CheckBox>(Shown<FormMenuSetting>(), "chkBigButton").Checked = false;
                });
                Assert.Equal(2, background);
                Assert.True(big);
            }
        }

        [Fact]
        public void Receiving_asks_for_a_student_of_the_class_and_receives_nothing_when_none_is_picked()
        {
            using (var book = new TestBook())
            {
                // Each line is "<userId> <class> <student>". The user has kim and lee in class
                // 3-1, and the third line belongs to another user, so the picker should list only
                // kim and lee, in file order.
                File.WriteAllText(Path.Combine(book.Data, "students.txt"), book.User + " 3-1 kim\n" + book.User + " 3-1 lee\nother 3-2 park\n");
                string[] students = null;
                string picked = null, none = "";
                // The picker closed without a choice, then a student picked at the next receive.
                Ui.Answer<FormInteraction>(form => form.Close());
                Ui.Answer<FormInteraction>(form =>
                {
                    ListBox list = Field<ListBox>(form, "lstStudent");
                    students = list.Items.Cast<string>().ToArray();
                    // Index 1 of the list kim, lee is lee, the student then expected in
                    // InteractionStudent.
                    list.SelectedIndex = 1;
                    Click(form, "btnOk_Click");
                });
                var run = book.Open(viewer =>
                {
                    Click(viewer, "tsm_receive_Click");
                    // none starts as an empty string, not null. The Assert.Null below therefore
                    // passes only if the first receive, closed without a pick, left
                    // InteractionStudent null.
                    none = viewer.InteractionStudent;
                    Click(viewer, "tsm_receive_Click");
                    picked = viewer.InteractionStudent;
                });
                Assert.Null(run.Error);
                Assert.Null(none);
                Assert.Equal(new[] { "kim", "lee" }, students);
                Assert.Equal("lee", picked);
                // FileDown looked for what lee sent, once.
                Assert.Single(run.Dialogs, d => d.Text == "받을 자료가 없습니다");
            }
        }
    }
}
