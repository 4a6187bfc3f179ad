/*
 * Builds the book's XML with Book and Page and the user's XML with UserData, then opens the book.
 * It drives the book by calling the controller's mouse handlers and the forms' click handlers by
 * name, with Press and Drag working in view pixels at 125%. Dialogs that a step will open are
 * queued beforehand with Ui.Answer, ChooseFile or Answer, since each one is modal. Results come
 * from the figures in c.objList[0], through their tags and Bounds, and from the URLs added to
 * InternetExplorer.NavigatedUrls. Parts of Mono's dialogs, menus and tooltips are reached through
 * private fields.
 */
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
using static DigitalBook.Tests.TestBook;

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
        /// <summary>
        /// Flags for the public and private instance members reached by reflection below.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static string Page(string page, string content)
        {
            // A datapage element for the given page number, with empty meta information around the
            // content.
            return "<datapage page=\"" + page + "\" metainfo=\"\">" + content + "</datapage>";
        }

        // The book's main XML with what page 1 holds.
        static string Book(string page1)
        {
            // Page 2 is always empty.
            return "<root><datapagelist>" + Page("1", page1) + Page("2", "") + "</datapagelist><bookmarklist /></root>";
        }

        static UiRun Open(TestBook book, string mainXml, Action<FormHeracles, DLEController> test)
        {
            // Written before Open so the book opens with this content.
            File.WriteAllText(book.BookFile("BOOK01.xml"), mainXml);
            return book.Open(test);
        }

        // An icon of the book's <base>\Image folder, with its reverse image.
        static void Icon(TestBook book, string name, int width, int height)
        {
            // Writes both the picture and its "r" reverse to the book's Image folder as blank
            // JPEGs of the given size; the icon figures are expected to take that size.
            string dir = Path.Combine(book.BookDir, "BOOK01", "Image");
            Directory.CreateDirectory(dir);
            foreach (string file in new[] { name + ".jpg", name + "r.jpg" })
                using (var bitmap = new Bitmap(width, height))
                    bitmap.Save(Path.Combine(dir, file), ImageFormat.Jpeg);
        }

        // The user's data of the book (its _t.xml, as CreateXML lays it out): their bookmarks and
        // the links they made on page 1.
        static void UserData(TestBook book, string bookmarks, string links = "")
        {
            // Every page gets empty attachment lists, and the links go only into page 1.
            string attach = "<attach><filelist /><audiolist /><imagelist /><notelist /></attach>";
            File.WriteAllText(book.BookFile("BOOK01_t.xml"), "<root><datapagelist><datapage page=\"1\"><linklist>" + links + "</linklist>" + attach +
                "</datapage><datapage page=\"2\"><linklist />" + attach + "</datapage></datapagelist><bookmarklist>" + bookmarks + "</bookmarklist></root>");
        }

        // A key pressed while the page has the focus: the viewer's command keys see it first
        // (DLEViewer.ProcessCmdKey, with the modifiers held).
        static void Key(FormHeracles viewer, Keys key)
        {
            Control panel = viewer.myViewer.userInterfaceControls.displayPanel;
            // The panel is focused first. The WM_KEYDOWN (0x100) message carries the key code
            // alone, while keyData carries the key with its modifiers.
            panel.Focus();
            object[] args = { Message.Create(panel.Handle, 0x100, (IntPtr)(int)(key & Keys.KeyCode), IntPtr.Zero), key };
            // ProcessCmdKey is protected, so it is invoked by reflection with the message and the
            // key data.
            typeof(DLEViewer).GetMethod("ProcessCmdKey", Any).Invoke(viewer.myViewer, args);
        }

        static Rectangle Bounds(object figure)
        {
            // The figure's first vector element is its rect in page units, and FromLTRB turns it
            // into a Rectangle with the same edges.
            cRect r = (cRect)((Figure)figure).getVectorElementAt(0);
            return Rectangle.FromLTRB(r.getLeft(), r.getTop(), r.getRight(), r.getBottom());
        }

        // Picks a file in the open-file dialog the way a user types its name and presses Open.
        static void ChooseFile(string path)
        {
            Ui.Answer<Form>(dialog =>
            {
                // The dialog's owner field holds the FileDialog whose private controls are set
                // below.
                object fileDialog = dialog.GetType().GetField("owner", Any).GetValue(dialog);
                // An item selected in the folder view would be opened instead of the name typed.
                ((ListView)typeof(FileDialog).GetField("mwfFileView", Any).GetValue(fileDialog)).SelectedItems.Clear();
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(fileDialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(fileDialog)).PerformClick();
            });
        }

        // Answers the next message box with the given button (Mono's are named "Yes", "No").
        static void Answer(DialogResult button)
        {
            // Single fails unless exactly one button has the given text.
            Ui.Answer<Form>(box => box.Controls.OfType<Button>().Single(b => b.Text == button.ToString()).PerformClick());
        }

        // A drag on a flash box; its handlers follow the mouse on the screen.
        static void DragFlash(DLEController c, UserC_flash flash, Point at, Size by)
        {
            Cursor.Position = new Point(200, 200);
            // The event points move by the same amount as the cursor, so the handlers see one
            // consistent drag whichever they read.
            c.flash_MouseDown(flash, Mouse(MouseButtons.Left, at.X, at.Y));
            Cursor.Position = new Point(200, 200) + by;
            c.flash_MouseMove(flash, Mouse(MouseButtons.Left, at.X + by.Width, at.Y + by.Height));
            c.flash_MouseUp(flash, Mouse(MouseButtons.Left, at.X + by.Width, at.Y + by.Height));
        }

        // Opens a control's context menu and clicks its first item (Mono's menu loop runs until
        // its tracker is let go, as a click does).
        static void ClickMenu(Control control)
        {
            ContextMenu menu = control.ContextMenu;
            var timer = new Timer { Interval = 100 };
            // The timer fires inside the menu loop that Show starts, and it is disposed at once so
            // it fires only once.
            timer.Tick += (s, e) =>
            {
                timer.Dispose();
                menu.MenuItems[0].PerformClick();
                object tracker = typeof(Menu).GetField("tracker", Any).GetValue(menu);
                tracker.GetType().GetMethod("Deactivate", Any).Invoke(tracker, null);
            };
            timer.Start();
            menu.Show(control, new Point(5, 5));
        }

        // The text of the tooltip the control shows now (Mono's ToolTip keeps its window private).
        static string ToolTipText(ToolTip tip)
        {
            var window = (Control)typeof(ToolTip).GetField("tooltip_window", Any).GetValue(tip);
            // Null while the tip is off or its window is hidden.
            return tip.Active && window.Visible ? window.Text : null;
        }

        static void Hover(DLEController c, int x, int y)
        {
            // A move with no button held, in view pixels at the current zoom, as the drawing layer
            // would send it.
            c.UserDrawingControl_MouseMove(c.view.userDrawingControl, Mouse(MouseButtons.None, x, y));
        }

        [Fact]
        public void The_books_links_clicked_in_hand_mode_open_their_url_or_page()
        {
            // Page 1 (at 125%): a URL link over 125..225 x 125..150 pixels, a page link below it,
            // a bookmark link ("name&page") below that and an icon link (40 x 30) over 125..175 x
            // 375..412.
            string mainXml = Book(
                "<linklist>" +
                "<link location=\"100,100\" width=\"80\" height=\"20\" type=\"1\" image=\"-1\" content=\"\" value=\"http://www.$$$DOMAINURL$$$/pro/a.htm\" />" +
                "<link location=\"100,150\" width=\"80\" height=\"20\" type=\"2\" image=\"-1\" content=\"\" value=\"2\" />" +
                "<link location=\"100,200\" width=\"80\" height=\"20\" type=\"3\" image=\"-1\" content=\"\" value=\"단원&amp;2\" />" +
                "<link location=\"100,300\" width=\"0\" height=\"0\" type=\"1\" image=\"go\" content=\"풀이\" value=\"http://ebook.$$$DOMAINURL$$$/v.htm?user=$$$ID$$$\" />" +
                "</linklist>");
            var urls = new List<string>();
            int afterPageLink = -1, afterBookmarkLink = -1;
            string overIcon = null, overUrlLink = null, overNothing = null;
            string user;
            using (var book = new TestBook())
            {
                user = book.User;
                Icon(book, "go", 40, 30);
                var run = Open(book, mainXml, (viewer, c) =>
                {
                    // (150, 135) lies inside the URL link.
                    Hover(c, 150, 135);
                    overUrlLink = ToolTipText(c.linkToolTip);
                    // A tip switched off (by a move over nothing) only shows from the next move on.
                    Hover(c, 140, 390);
                    Hover(c, 141, 391);
                    overIcon = ToolTipText(c.linkToolTip);
                    // (400, 600) is over no link, which switches the tip off.
                    Hover(c, 400, 600);
                    overNothing = ToolTipText(c.linkToolTip);

                    // Only the URLs added after this point count.
                    int before = InternetExplorer.NavigatedUrls.Count;
                    Press(c, 150, 135);
                    // The page link's value "2" opens index 1.
                    Press(c, 150, 200);
                    afterPageLink = c.currentPageNumber;
                    // Back to the first page so the next link is clicked from there.
                    c.goToPage(0);
                    // The bookmark link's value holds a name and, after "&", page 2, which opens
                    // index 1.
                    Press(c, 150, 260);
                    afterBookmarkLink = c.currentPageNumber;
                    c.goToPage(0);
                    // Inside the icon link, which covers 125..175 x 375..412.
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
            Assert.Equal(1, afterBookmarkLink);
            // Only the URL link and the icon link navigate, in click order, with the domain and
            // user tokens filled in as localhost and the book's user.
            Assert.Equal(new[] { "http://www.localhost/pro/a.htm", "http://ebook.localhost/v.htm?user=" + user }, urls);
        }

        [Fact]
        public void The_books_attachments_are_fetched_then_handed_to_their_program()
        {
            // A file on the server (24 x 27 icon over 125..155 x 500..534 pixels) and a recording
            // whose file is missing (250..280 x 500..534).
            string downloaded = null;
            bool fetched = false;
            UiRun run;
            using (var book = new TestBook())
            {
                string mainXml = Book(
                    "<attach><filelist><file location=\"100,400\" url=\"http://localhost:8731/files/" + book.User + ".txt\" /></filelist>" +
                    "<audiolist><audio location=\"200,400\" url=\"\\HappyEBook\\" + book.User + "\\none.wav\" /></audiolist></attach>");
                // Where the fetched file is expected: under the Personal folder, outside the
                // book's folder.
                downloaded = Path.Combine(Personal, "HappyEBook", "interaction" + book.User + ".txt");
                try
                {
                    run = Open(book, mainXml, (viewer, c) =>
                    {
                        // Inside the file icon, which covers 125..155 x 500..534.
                        Press(c, 135, 510);
                        fetched = File.Exists(downloaded);
                        // Inside the recording's icon, whose file does not exist.
                        Press(c, 260, 510);
                    });
                }
                finally
                {
                    // Deleted in finally so a failed run does not leave it behind for later tests.
                    File.Delete(downloaded);
                }
            }
            Assert.Null(run.Error);
            // Nothing here opens a text file or a recording: the code tells the user so.
            Assert.True(fetched);
            Assert.Equal(new[] { "해당 파일에 연결된 프로그램이 없습니다.", "제대로된 음악 파일이 아닙니다" }, run.Dialogs.Select(d => d.Text));
        }

        [Fact]
        public void A_link_drawn_over_text_or_placed_as_an_icon_leads_to_its_target()
        {
            string bookmarkTag = null, iconTag = null;
            Size iconSize = Size.Empty;
            int afterBookmarkLink = -1;
            var urls = new List<string>();
            string user;
            UiRun run;
            using (var book = new TestBook())
            {
                user = book.User;
                Icon(book, "go", 40, 30);
                // The user's only bookmark, on page 2.
                UserData(book, "<mark page=\"2\" location=\"30,40\" name=\"끝\" />");
                run = Open(book, Book(""), (viewer, c) =>
                {
                    // Over "Page1" (120..178 x 222..237 pixels): a link to the user's bookmark "끝".
                    Ui.Answer<FrmLinkURL>(form =>
                    {
                        // In the link form the bookmark kind (rb3) is chosen, and btn1 opens the
                        // bookmark picker, answered with its first node.
                        Field<RadioButton>(form, "rb3").Checked = true;
                        Click(form, "btn1_Click");
                        Click(form, "btnOk_Click");
                    });
                    Ui.Answer<FrmBookmarkSelect>(form =>
                    {
                        form.tvBookmark.SelectedNode = form.tvBookmark.Nodes[0];
                        Click(form, "btnOk_Click");
                    });
                    // tool1_icon08 is the link tool; the drag crosses the text "Page1".
                    Click(viewer, "tool1_icon08_Click");
                    Drag(c, 100, 210, 250, 250);
                    UserLinkFigure link = c.objList[0].OfType<UserLinkFigure>().Single();
                    // The tag's ◆-separated fields follow the link element's attributes: type 3,
                    // image -1, content " " and the value, which is the bookmark's name and page
                    // joined by "&".
                    bookmarkTag = link.getCurrentTag();

                    // The same tool over no text: a URL link needs text under it.
                    Ui.Answer<FrmLinkURL>(form =>
                    {
                        Field<TextBox>(form, "textBoxURL").Text = "http://www.$$$DOMAINURL$$$/";
                        Click(form, "btnOk_Click");
                    });
                    Click(viewer, "tool1_icon08_Click");
                    // The box at 300..400 x 500..550 has no text under it, which gives the one
                    // message expected.
                    Drag(c, 300, 500, 400, 550);

                    // An icon link anywhere, to a URL for this user.
                    Ui.Answer<FrmLinkURL>(form =>
                    {
                        Field<TextBox>(form, "textBoxURL").Text = "http://ebook.$$$DOMAINURL$$$/my.htm?id=$$$ID$$$";
                        Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
                        Field<CheckBox>(form, "checkBoxApplyingImage").Checked = true;
                        Field<ListView>(form, "listViewUserIcon").Items.Cast<ListViewItem>().Single(i => i.Text == "go").Selected = true;
                        Click(form, "btnOKUserIcon_Click");
                    });
                    Click(viewer, "tool1_icon08_Click");
                    // A drag of no size, in effect a click at (250, 375), places the icon link.
                    Drag(c, 250, 375, 250, 375);
                    UserLinkImgFigure icon = c.objList[0].OfType<UserLinkImgFigure>().Single();
                    iconTag = icon.getCurrentTag();
                    // The icon takes the 40 x 30 of the "go" picture, in page units.
                    iconSize = Bounds(icon).Size;

                    // Back in hand mode, the links lead on.
                    int before = InternetExplorer.NavigatedUrls.Count;
                    // Inside the bookmark link drawn over "Page1", so page 2 (index 1) opens.
                    Press(c, 150, 230);
                    afterBookmarkLink = c.currentPageNumber;
                    c.goToPage(0);
                    // Inside the icon link, which navigates with the id token filled with the
                    // user.
                    Press(c, 260, 380);
                    urls.AddRange(InternetExplorer.NavigatedUrls.Skip(before));
                });
            }
            Assert.Null(run.Error);
            Assert.Equal("3◆-1◆ ◆끝&2", bookmarkTag);
            Assert.Equal(new[] { "선택한 영역에 텍스트가 없습니다" }, run.Dialogs.Select(d => d.Text));
            Assert.Equal("1◆go◆방◆http://ebook.$$$DOMAINURL$$$/my.htm?id=$$$ID$$$", iconTag);
            Assert.Equal(new Size(40, 30), iconSize);
            Assert.Equal(1, afterBookmarkLink);
            Assert.Equal(new[] { "http://ebook.localhost/my.htm?id=" + user }, urls);
        }

        [Fact]
        public void An_attached_file_is_copied_into_the_book_once_and_shown_as_its_icon()
        {
            string[] tags = null;
            Rectangle icon = Rectangle.Empty;
            string copy = null, user;
            UiRun run;
            using (var book = new TestBook())
            {
                user = book.User;
                // The file to attach, with known text to compare against the copy.
                string source = Path.Combine(book.Data, "notes.txt");
                File.WriteAllText(source, "요약");
                run = Open(book, Book(""), (viewer, c) =>
                {
                    // Queued before the tool's click opens the file dialog; Press then places the
                    // icon at (200, 300).
                    ChooseFile(source);
                    Click(viewer, "tool1_icon09_Click");
                    Press(c, 200, 300);

                    // The same file again: the user is asked, and keeps the copy already there.
                    ChooseFile(source);
                    Click(viewer, "tool1_icon09_Click");
                    // The second attempt shows the two messages, and the single entry in tags
                    // shows it adds no second figure.
                    Press(c, 300, 300);

                    var figures = c.objList[0].OfType<UserFileFigure>().ToList();
                    if (figures.Count == 0)
                        return;
                    tags = figures.Select(f => f.getCurrentTag()).ToArray();
                    icon = Bounds(figures[0]);
                    // The tag is a path relative to the Personal folder, and reading it shows the
                    // text was copied.
                    copy = File.ReadAllText(Personal + tags[0]);
                });
            }
            Assert.Null(run.Error);
            Assert.Equal(new[] { "같은 파일이 존재 합니다. 등록하시겠습니까?", "기존 파일로 대체됩니다." }, run.Dialogs.Select(d => d.Text));
            // The icon keeps the copy's path from the Personal folder, at the click (page units).
            Assert.Equal(new[] { "\\HappyEBook\\" + user + "\\BOOK01\\BOOK01\\ExData\\notes.txt" }, tags);
            // (200, 300) at 125% is (160, 240) in page units, and the 24 x 27 icon ends at (184,
            // 267).
            Assert.Equal(Rectangle.FromLTRB(160, 240, 184, 267), icon);
            Assert.Equal("요약", copy);
        }

        [Fact]
        public void The_users_objects_are_selected_moved_and_edited_with_the_arrow_tool()
        {
            // Page 1: the user's link over 250..350 x 250..275 pixels, their icon link over
            // 125..175 x 500..537 and their bookmark "앞" over 375..405 x 375..409.
            Rectangle dragged = Rectangle.Empty, nudged = Rectangle.Empty, icon = Rectangle.Empty;
            string linkTag = null, iconTag = null, bookmarkTag = null;
            ApplicationFunctionMode mode = ApplicationFunctionMode.ReadyMode;
            UiRun run;
            using (var book = new TestBook())
            {
                Icon(book, "go", 40, 30);
                Icon(book, "next", 20, 20);
                UserData(book, "<mark page=\"1\" location=\"300,300\" name=\"앞\" />",
                    "<link location=\"200,200\" width=\"80\" height=\"20\" type=\"1\" image=\"-1\" content=\" \" value=\"http://www.example/\" />" +
                    "<link location=\"100,400\" width=\"0\" height=\"0\" type=\"2\" image=\"go\" content=\"방\" value=\"2\" />");
                run = Open(book, Book(""), (viewer, c) =>
                {
                    // tool1_icon02 is the arrow tool, which the test expects to set SelectionMode.
                    Click(viewer, "tool1_icon02_Click");
                    mode = c.appFunctionMode;
                    var link = c.objList[0].OfType<UserLinkFigure>().Single();

                    // Dragged 25 pixels right and down: 20 page units at 125%.
                    c.UserDrawingControl_MouseDown(c.view.userDrawingControl, Mouse(MouseButtons.Left, 300, 262));
                    c.UserDrawingControl_MouseMove(c.view.userDrawingControl, Mouse(MouseButtons.Left, 325, 287));
                    c.UserDrawingControl_MouseUp(c.view.userDrawingControl, Mouse(MouseButtons.Left, 325, 287));
                    dragged = Bounds(link);
                    Key(viewer, Keys.Right);
                    Key(viewer, Keys.Control | Keys.Up);
                    nudged = Bounds(link);

                    // A double click opens each object's own editor.
                    Ui.Answer<FrmLinkURL>(form =>
                    {
                        Field<RadioButton>(form, "rb2").Checked = true;
                        // Index 1 of the page list is page 2, so the link becomes kind 2 with
                        // value "2".
                        Field<ComboBox>(form, "cmbPage").SelectedIndex = 1;
                        Click(form, "btnOk_Click");
                    });
                    // The moved link covers 225..305 x 219..239 units, roughly 281..381 x 274..299
                    // pixels, so (330, 290) is inside it.
                    c.UserDrawingControl_MouseDoubleClick(c.view.userDrawingControl, Mouse(MouseButtons.Left, 330, 290));
                    linkTag = link.getCurrentTag();

                    Ui.Answer<FrmLinkURL>(form =>
                    {
                        Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
                        // Picking the 20 x 20 "next" icon shrinks the icon link to that size at
                        // the same place, (100, 400).
                        Field<ListView>(form, "listViewUserIcon").Items.Cast<ListViewItem>().Single(i => i.Text == "next").Selected = true;
                        Click(form, "btnOKUserIcon_Click");
                    });
                    c.UserDrawingControl_MouseDoubleClick(c.view.userDrawingControl, Mouse(MouseButtons.Left, 140, 510));
                    iconTag = c.objList[0].OfType<UserLinkImgFigure>().Single().getCurrentTag();
                    icon = Bounds(c.objList[0].OfType<UserLinkImgFigure>().Single());

                    Ui.Answer<frmBookMarkNameChange>(form =>
                    {
                        Field<TextBox>(form, "textBoxName").Text = "뒤";
                        Click(form, "btnOk_Click");
                    });
                    // Inside the bookmark, which covers 375..405 x 375..409.
                    c.UserDrawingControl_MouseDoubleClick(c.view.userDrawingControl, Mouse(MouseButtons.Left, 390, 390));
                    bookmarkTag = c.objList[0].OfType<UserBookmarkFigure>().Single().getCurrentTag();
                });
            }
            Assert.Null(run.Error);
            // None of the editors shows a message box.
            Assert.Empty(run.Dialogs);
            Assert.Equal(ApplicationFunctionMode.SelectionMode, mode);
            Assert.Equal(Rectangle.FromLTRB(220, 220, 300, 240), dragged);
            // An arrow moves the selected link 5 units, with Ctrl 1.
            Assert.Equal(Rectangle.FromLTRB(225, 219, 305, 239), nudged);
            Assert.Equal("2◆-1◆ ◆2", linkTag);
            Assert.Equal("2◆next◆방◆2", iconTag);
            Assert.Equal(new Rectangle(100, 400, 20, 20), icon);
            Assert.Equal("1◆뒤", bookmarkTag);
        }

        [Fact]
        public void A_selected_object_is_deleted_only_once_the_user_confirms()
        {
            // The user's link over 250..350 x 250..275 pixels and bookmark over 375..405 x 375..409;
            // the book's own link over 125..225 x 125..150.
            string[] afterNo = null, left = null;
            UiRun run;
            using (var book = new TestBook())
            {
                UserData(book, "<mark page=\"1\" location=\"300,300\" name=\"앞\" />",
                    "<link location=\"200,200\" width=\"80\" height=\"20\" type=\"1\" image=\"-1\" content=\" \" value=\"http://www.example/\" />");
                string mainXml = Book("<linklist><link location=\"100,100\" width=\"80\" height=\"20\" type=\"2\" image=\"-1\" content=\"\" value=\"2\" /></linklist>");
                run = Open(book, mainXml, (viewer, c) =>
                {
                    Click(viewer, "tool1_icon02_Click");
                    // The book's own link can't be picked, so the eraser has nothing to delete.
                    Press(c, 150, 135);
                    Click(viewer, "tool1_icon11_Click");

                    // Selects the user's link; the No answer is queued before the eraser asks.
                    Press(c, 300, 262);
                    Answer(DialogResult.No);
                    Click(viewer, "tool1_icon11_Click");
                    // Page 1's list holds the book's link first, then the user's link and
                    // bookmark.
                    afterNo = c.objList[0].Cast<object>().Select(o => o.GetType().Name).ToArray();

                    Press(c, 300, 262);
                    Answer(DialogResult.Yes);
                    Click(viewer, "tool1_icon11_Click");
                    // The bookmark is selected and then deleted with the Delete key, answered Yes.
                    Press(c, 390, 390);
                    Answer(DialogResult.Yes);
                    Key(viewer, Keys.Delete);
                    left = c.objList[0].Cast<object>().Select(o => o.GetType().Name).ToArray();
                });
            }
            Assert.Null(run.Error);
            // The confirmations answered through Answer are not expected in run.Dialogs.
            Assert.Empty(run.Dialogs);
            Assert.Equal(new[] { "LinkFigure", "UserLinkFigure", "UserBookmarkFigure" }, afterNo);
            Assert.Equal(new[] { "LinkFigure" }, left);
        }

        [Fact]
        public void The_rich_text_toolbar_formats_the_selected_text_of_a_note()
        {
            Font first = null, rest = null;
            Color firstColor = Color.Empty;
            UiRun run;
            using (var book = new TestBook())
            {
                run = Open(book, Book(""), (viewer, c) =>
                {
                    // Queued before the note tool's click opens FormNote; all the formatting below
                    // runs inside it.
                    Ui.Answer<FormNote>(note =>
                    {
                        var box = Field<RichTextBoxControl>(note, "richTextBoxNote");
                        var strip = note.Controls.OfType<RichTextBoxToolStrip>().Single();
                        box.Text = "함수 정의";
                        // Only the first two characters are formatted.
                        box.Select(0, 2);
                        Field<ToolStripComboBox>(strip, "sizeToolStripComboBox").SelectedItem = 14;
                        Field<ToolStripButton>(strip, "boldToolStripButton").PerformClick();
                        Field<ToolStripButton>(strip, "underlineToolStripButton").PerformClick();
                        // Underline is clicked twice, so it ends up off.
                        Field<ToolStripButton>(strip, "underlineToolStripButton").PerformClick();
                        // The colour dialog is answered before its button opens it; its owner
                        // field holds the ColorDialog, which is set to red before OK.
                        Ui.Answer<Form>(dialog =>
                        {
                            ((ColorDialog)dialog.GetType().GetField("owner", Any).GetValue(dialog)).Color = Color.Red;
                            dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                        });
                        Field<ToolStripButton>(strip, "colorStripButton").PerformClick();
                        first = box.SelectionFont;
                        firstColor = box.SelectionColor;
                        // Characters 3 and 4, past the formatted part.
                        box.Select(3, 2);
                        rest = box.SelectionFont;
                        Click(note, "btnClose_Click");
                    });
                    // tool1_icon04 opens the note through a click at (200, 200).
                    Click(viewer, "tool1_icon04_Click");
                    Press(c, 200, 200);
                });
            }
            Assert.Null(run.Error);
            Assert.Empty(run.Dialogs);
            // Underline pressed twice is off again; the rest of the text keeps the box's font.
            Assert.Equal(14f, first.Size);
            Assert.Equal(FontStyle.Bold, first.Style);
            Assert.Equal(Color.Red.ToArgb(), firstColor.ToArgb());
            Assert.Equal(FontStyle.Regular, rest.Style);
            Assert.NotEqual(14f, rest.Size);
        }

        [Fact]
        public void A_flash_box_shows_on_its_page_and_is_moved_resized_and_deleted()
        {
            string url = null;
            bool onItsPage = false, onOtherPage = true, back = false, deleted = false;
            Rectangle moved = Rectangle.Empty, resized = Rectangle.Empty;
            Size player = Size.Empty;
            UiRun run;
            using (var book = new TestBook())
            {
                string mainXml = Book("<attach><flashlist><flash location=\"100,100\" url=\"movie.swf\" width=\"200\" height=\"150\" /></flashlist></attach>");
                run = Open(book, mainXml, (viewer, c) =>
                {
                    Control.ControlCollection panel = c.displayPanel.Controls;
                    // The first page's flash boxes are in flashArray[0], and the book has one.
                    UserC_flash flash = c.flashArray[0].Single();
                    url = flash.flash1.Text;
                    onItsPage = panel.Contains(flash);
                    // Going to page 2 takes the box off the panel, and going back to page 1 puts
                    // it back.
                    c.goToPage(1);
                    onOtherPage = panel.Contains(flash);
                    c.goToPage(0);
                    back = panel.Contains(flash);

                    // Its top strip moves it, its lower right corner resizes it.
                    DragFlash(c, flash, new Point(50, 5), new Size(30, 20));
                    moved = flash.Bounds;
                    // (198, 148) is near the lower right of the 200 x 150 box. Dragged 20 x 10,
                    // the box becomes 220 x 160 in the same place, and the player inside is 212 x
                    // 146.
                    DragFlash(c, flash, new Point(198, 148), new Size(20, 10));
                    resized = flash.Bounds;
                    player = flash.flash1.Size;

                    // The first context menu item removes the box from the panel and from
                    // flashArray.
                    ClickMenu(flash);
                    deleted = !panel.Contains(flash) && c.flashArray[0].Count == 0;
                });
            }
            Assert.Null(run.Error);
            Assert.Empty(run.Dialogs);
            Assert.Equal("movie.swf", url);
            Assert.True(onItsPage);
            Assert.False(onOtherPage);
            Assert.True(back);
            Assert.Equal(new Rectangle(130, 120, 200, 150), moved);
            Assert.Equal(new Rectangle(130, 120, 220, 160), resized);
            Assert.Equal(new Size(212, 146), player);
            Assert.True(deleted);
        }
    }
}
