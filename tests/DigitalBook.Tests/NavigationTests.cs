/*
 * Each test writes a book, mostly through ThreePages, and opens it with TestBook.Open. Inside the
 * callback it drives the viewer by pressing buttons, raising protected events with Raise or
 * setting control values, and it keeps what it sees in locals. The assertions run after Open
 * returns and check run.Error, the message boxes gathered in run.Dialogs, and those locals. Page
 * numbers read from the page box count from 1, while currentPageNumber and the visited list count
 * from 0. State that Mono's Windows Forms keeps private, the held Ctrl key and the window state a
 * form asked for, is reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UglyToad.PdfPig.Content;
using Xunit;
using static DigitalBook.Tests.TestBook;

namespace DigitalBook.Tests
{
    /// <summary>
    /// Moving through an open book and around its window: the page buttons, keys, box and slider,
    /// the visited pages, the thumbnails, zoom, the hand tool and the window buttons, and the
    /// info page beside the book. The book is TestBook's, mostly given three Letter pages (612 x
    /// 792 points).
    /// </summary>
    public class NavigationTests
    {
        /// <summary>
        /// Gives TestBook's book three Letter pages with "Page1".."Page3" at (72, 700) and an
        /// outline "1장" (page 2) > "1.1" (page 3), "2장" (page 1).
        /// </summary>
        internal static void ThreePages(TestBook book)
        {
            book.WritePdf(PageSize.Letter, 3, Unit("1장", 0, 2, Unit("1.1", 1, 3)), Unit("2장", 0, 1));
            // The XML gives the same three pages, numbered 1 to 3, each with empty meta
            // information, and no bookmarks.
            File.WriteAllText(book.BookFile("BOOK01.xml"), "<root><datapagelist>" +
                "<datapage page=\"1\" metainfo=\"\" /><datapage page=\"2\" metainfo=\"\" /><datapage page=\"3\" metainfo=\"\" />" +
                "</datapagelist><bookmarklist /></root>");
        }

        [Fact]
        public void The_page_buttons_and_keys_turn_the_pages_and_stop_at_either_end()
        {
            using (var book = new TestBook())
            {
                ThreePages(book);
                var pages = new List<string>();
                List<int> visited = null;
                // Starts at ReadyMode, so the later assertion only passes if the toolbar press
                // changed it.
                var mode = ApplicationFunctionMode.ReadyMode;
                var run = book.Open(viewer =>
                {
                    // Presses a button and records the page box's text right after it.
                    Action<string> press = button =>
                    {
                        Press(viewer, button);
                        pages.Add(viewer.TbxCurrentPageNo.Text);
                    };
                    // From page 1, next gives 2 and last gives 3; next on the last page is refused
                    // and stays at 3.
                    press("control_btn_next");
                    press("control_btn_last");
                    press("control_btn_next");
                    // Chooses the selection tool between page turns.
                    Toolbar(viewer, "tool1_icon02");
                    press("control_btn_preanel1");
                    press("control_btn_first");
                    mode = viewer.myViewer.userInterfaceControls.appFunctionMode;
                    // Previous on page 1, where "first" has just landed, is refused.
                    press("control_btn_preanel1");
                    // Copied before the keys run, so the list holds only what the six button
                    // presses left.
                    visited = viewer.myViewer.userInterfaceControls.StudySeq.ToList();
                    // Keys.Next and Keys.Prior are Page Down and Page Up, so the keys repeat the
                    // button walk and give 2, 3, 3, 2, 1, 1.
                    foreach (Keys key in new[] { Keys.Next, Keys.End, Keys.Next, Keys.Prior, Keys.Home, Keys.Prior })
                    {
                        Raise(viewer.myViewer.userInterfaceControls.displayPanel, "OnKeyDown", new KeyEventArgs(key));
                        pages.Add(viewer.TbxCurrentPageNo.Text);
                    }
                });
                Assert.Null(run.Error);
                Assert.Equal(new[] { "2", "3", "3", "2", "1", "1", "2", "3", "3", "2", "1", "1" }, pages);
                // Each button press records the page it leaves, the refused ones too.
                Assert.Equal(new[] { 0, 1, 2, 2, 1, 0 }, visited);
                // The selection tool stays chosen across the pages.
                Assert.Equal(ApplicationFunctionMode.SelectionMode, mode);
                // One message comes from the refused next on page 3 and one from the refused
                // previous on page 1; the refused keys add none.
                Assert.Equal(new[] { "페이지의 범위를 넘어섰습니다", "페이지의 범위를 넘어섰습니다" }, run.Dialogs.Select(d => d.Text));
            }
        }

        [Fact]
        public void A_page_typed_in_the_box_or_picked_on_the_slider_opens()
        {
            using (var book = new TestBook())
            {
                ThreePages(book);
                var pages = new List<int>();
                int visits = -1;
                // This Open overload also hands over the controller.
                var run = book.Open((viewer, c) =>
                {
                    Action<string> type = text =>
                    {
                        viewer.TbxCurrentPageNo.Text = text;
                        // Enter is raised on the box as a key press, which opens the page typed.
                        Raise(viewer.TbxCurrentPageNo, "OnKeyDown", new KeyEventArgs(Keys.Return));
                        pages.Add(c.currentPageNumber);
                    };
                    type("3");
                    type("3");
                    // The repeated "3" added no visit, so StudySeq holds a single entry here.
                    visits = c.StudySeq.Count;
                    // "4", "0" and the non-numeric text each leave the book on index 2, and each
                    // shows the same range message.
                    type("4");
                    type("0");
                    type("삼");
                    // The move button reads the box without Enter, so "1" gives index 0.
                    viewer.TbxCurrentPageNo.Text = "1";
                    Press(viewer, "control_btn_move");
                    pages.Add(c.currentPageNumber);
                    // Windows Forms raises Scroll only for the user's own moves, not when Value is
                    // set, so the test raises it. Slider value 2 opens index 1, and the box
                    // follows with "2".
                    viewer.trackBarPage.Value = 2;
                    Raise(viewer.trackBarPage, "OnScroll", EventArgs.Empty);
                    pages.Add(c.currentPageNumber);
                    pages.Add(int.Parse(viewer.TbxCurrentPageNo.Text));
                });
                Assert.Null(run.Error);
                // Enter on the page shown does nothing; pages 4 and 0, and text that is no
                // number, are out of the book.
                Assert.Equal(new[] { 2, 2, 2, 2, 2, 0, 1, 2 }, pages);
                Assert.Equal(1, visits);
                // Three messages, one each for "4", "0" and the text that is not a number.
                Assert.Equal(3, run.Dialogs.Count(d => d.Text == "페이지의 범위를 넘어섰습니다"));
            }
        }

        [Fact]
        public void Back_and_forward_walk_the_visited_pages()
        {
            using (var book = new TestBook())
            {
                ThreePages(book);
                var pages = new List<int>();
                var run = book.Open((viewer, c) =>
                {
                    viewer.ChangePage(2, false);
                    viewer.ChangePage(1, false);
                    // The two ChangePage calls build the history 0, 2, 1. Back goes to 2, then 0,
                    // and stays at 0; forward goes to 2, then 1, and stays at 1.
                    foreach (string button in new[] { "GotoPrePage", "GotoPrePage", "GotoPrePage", "GotoNextPage", "GotoNextPage", "GotoNextPage" })
                    {
                        Press(viewer, button);
                        pages.Add(c.currentPageNumber);
                    }
                    // A page opened after going back drops the pages ahead.
                    Press(viewer, "GotoPrePage");
                    // Back from 1 lands on 2. Opening 0 from there drops 1 from ahead, so forward
                    // stays on 0 and back gives 2.
                    viewer.ChangePage(0, false);
                    Press(viewer, "GotoNextPage");
                    pages.Add(c.currentPageNumber);
                    Press(viewer, "GotoPrePage");
                    pages.Add(c.currentPageNumber);
                });
                Assert.Null(run.Error);
                // Going past either end of the history shows no message, unlike the page buttons.
                Assert.Empty(run.Dialogs);
                Assert.Equal(new[] { 2, 0, 0, 2, 1, 1, 0, 2 }, pages);
            }
        }

        [Fact]
        public void The_thumbnails_show_the_pages_in_order_and_a_double_click_opens_one()
        {
            using (var book = new TestBook())
            {
                ThreePages(book);
                // One picture a page, in the colour of its page.
                var colours = new[] { Color.Red, Color.Lime, Color.Blue };
                // The "Thumnails" folder sits under the book's BOOK01 folder and holds one PNG per
                // page, named by its 1-based number.
                string thumbnails = Path.Combine(book.BookDir, "BOOK01", "Thumnails");
                Directory.CreateDirectory(thumbnails);
                for (int i = 0; i < 3; i++)
                    using (var image = new Bitmap(67, 95))
                    {
                        using (Graphics g = Graphics.FromImage(image))
                            g.Clear(colours[i]);
                        image.Save(Path.Combine(thumbnails, (i + 1) + ".png"));
                    }
                bool shown = false, hidden = false;
                var items = new List<string>();
                int page = -1, selected = -1;
                var run = book.Open(viewer =>
                {
                    Press(viewer, "control_icon01");
                    // The thumbnail panel counts as shown while it has a parent.
                    shown = viewer.Panorama.Parent != null;
                    foreach (ListViewItem item in viewer.PanoramaView.Items)
                        items.Add(item.Text + " " + Color.FromArgb(((Bitmap)viewer.Thumnails.Images[item.ImageIndex]).GetPixel(33, 47).ToArgb()).Name);
                    viewer.PanoramaView.Items[2].Selected = true;
                    // Double-clicking the third item opens page index 2.
                    Raise(viewer.PanoramaView, "OnDoubleClick", EventArgs.Empty);
                    page = viewer.myViewer.userInterfaceControls.currentPageNumber;
                    // The thumbnail of the page opened otherwise is selected.
                    Press(viewer, "control_btn_first");
                    // Single fails unless exactly one item is selected, so only the first page's
                    // thumbnail may be selected.
                    selected = viewer.PanoramaView.SelectedIndices.Cast<int>().Single();
                    // The same button hides the panel again by taking it off its parent.
                    Press(viewer, "control_icon01");
                    hidden = viewer.Panorama.Parent == null;
                });
                Assert.Null(run.Error);
                Assert.Empty(run.Dialogs);
                Assert.True(shown);
                Assert.Equal(new[] { "1 page ffff0000", "2 page ff00ff00", "3 page ff0000ff" }, items);
                Assert.Equal(2, page);
                Assert.Equal(0, selected);
                Assert.True(hidden);
            }
        }

        // Holds Ctrl down as far as Windows Forms knows: Mono's X11 keyboard keeps the key states
        // (VK_CONTROL is 0x11) that Control.ModifierKeys reads.
        internal static void Ctrl(bool down)
        {
            // The type is looked up by name in the Windows Forms assembly; it is Mono's X11
            // backend.
            Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var keys = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
            // As in the Windows key-state table, the high bit 0x80 marks a key held down. The
            // table is reached through a static field, so the state lasts until it is cleared.
            keys[0x11] = (byte)(down ? 0x80 : 0);
        }

        [Fact]
        public void The_zoom_box_slider_and_ctrl_wheel_lay_the_page_out_at_their_size()
        {
            using (var book = new TestBook())
            {
                ThreePages(book);
                var sizes = new List<Size>();
                Size panel = Size.Empty;
                int farCorner = 0, slidTo = -1;
                var run = book.Open((viewer, c) =>
                {
                    // One wheel notch is 120, and the event goes to the display panel at (10, 10).
                    Action<int> wheel = delta => Raise(c.displayPanel, "OnMouseWheel", Mouse(MouseButtons.None, 10, 10, delta));
                    // The panel's size is kept for the fit-level checks at the end.
                    panel = c.displayPanel.Size;
                    sizes.Add(c.view.Size);
                    // Box index 6 is 400%, and 816 x 1056 times 4 gives 3264 x 4224.
                    viewer.comboBoxZoomRatio.SelectedIndex = 6;
                    sizes.Add(c.view.Size);
                    using (var page = new Bitmap(c.view.Width, c.view.Height))
                    {
                        c.view.DrawToBitmap(page, new Rectangle(0, 0, c.view.Width, c.view.Height));
                        // (3200, 4200) lies near the bottom right of the 3264 x 4224 view.
                        farCorner = page.GetPixel(3200, 4200).ToArgb();
                    }
                    viewer.trackBarZoomRatio.Value = 1;
                    // Scroll is raised by hand for the same reason as with the page slider; slider
                    // value 1 is 100%.
                    Raise(viewer.trackBarZoomRatio, "OnScroll", EventArgs.Empty);
                    sizes.Add(c.view.Size);
                    slidTo = viewer.comboBoxZoomRatio.SelectedIndex;
                    // Without Ctrl the wheel leaves the zoom at 100%.
                    wheel(120);
                    sizes.Add(c.view.Size);
                    // Released in finally because the key table outlives the test; a failure here
                    // would otherwise leave Ctrl held for the tests that follow.
                    Ctrl(true);
                    try
                    {
                        // With Ctrl, one notch up goes from 100% to 125% (1020 x 1320), five more
                        // stop at 200% (1632 x 2112), and one notch down gives 150% (1224 x 1584).
                        wheel(120);
                        sizes.Add(c.view.Size);
                        for (int i = 0; i < 5; i++)
                            wheel(120);
                        sizes.Add(c.view.Size);
                        wheel(-120);
                        sizes.Add(c.view.Size);
                    }
                    finally
                    {
                        Ctrl(false);
                    }
                    // Box index 8 is checked as the width fit and index 7 as the page fit.
                    viewer.comboBoxZoomRatio.SelectedIndex = 8;
                    sizes.Add(c.view.Size);
                    viewer.comboBoxZoomRatio.SelectedIndex = 7;
                    sizes.Add(c.view.Size);
                });
                Assert.Null(run.Error);
                Assert.Empty(run.Dialogs);
                // The book opens at 125% (612 x 792 points at 96 DPI are 816 x 1056 pixels at
                // 100%); then 400% from the box, 100% from the slider, which the box follows; the
                // wheel zooms with Ctrl only, and up to 200%.
                Assert.Equal(new[] { new Size(1020, 1320), new Size(3264, 4224), new Size(816, 1056), new Size(816, 1056),
                    new Size(1020, 1320), new Size(1632, 2112), new Size(1224, 1584) }, sizes.Take(7));
                Assert.Equal(1, slidTo);
                // 400% needs two tiles each way; the far one is drawn too.
                Assert.Equal(Color.White.ToArgb(), farCorner);
                // The fit levels leave 17 pixels for the scroll bar.
                Size fitWidth = sizes[7], fitPage = sizes[8];
                // The width fit leaves the page width within one pixel of the panel's width less
                // 17, with rounding going either way.
                Assert.InRange(fitWidth.Width, panel.Width - 18, panel.Width - 17);
                Assert.True(fitPage.Width <= panel.Width - 17 && fitPage.Height <= panel.Height);
                // The page fit keeps the page inside the panel, with at least one side within 18
                // pixels of its limit.
                Assert.True(fitPage.Width >= panel.Width - 18 || fitPage.Height >= panel.Height - 18);
            }
        }

        [Fact]
        public void A_dragged_marquee_fills_the_view_up_to_800_percent()
        {
            using (var book = new TestBook())
            {
                ThreePages(book);
                double big = 0, back = 0, small = 0, expected = 0;
                ApplicationFunctionMode after = ApplicationFunctionMode.MarqueeZoomMode;
                var run = book.Open((viewer, c) =>
                {
                    Panel panel = c.displayPanel;
                    // The points are given in display-panel coordinates and passed through the
                    // screen into the drawing layer's own coordinates. The cursor is moved to each
                    // point as its event arrives.
                    Action<Point, Point> drag = (from, to) =>
                    {
                        Control layer = c.view.userDrawingControl;
                        Point a = layer.PointToClient(panel.PointToScreen(from)), b = layer.PointToClient(panel.PointToScreen(to));
                        Cursor.Position = panel.PointToScreen(from);
                        Raise(layer, "OnMouseDown", Mouse(MouseButtons.Left, a.X, a.Y));
                        Cursor.Position = panel.PointToScreen(to);
                        Raise(layer, "OnMouseMove", Mouse(MouseButtons.Left, b.X, b.Y));
                        Raise(layer, "OnMouseUp", Mouse(MouseButtons.Left, b.X, b.Y));
                    };
                    // control_icon00 turns the marquee tool on.
                    Press(viewer, "control_icon00");
                    // A quarter of the usable view: twice the zoom.
                    int w = (panel.Width - 17) / 2, h = (panel.Height - 17) / 2;
                    // This is the zoom that makes the dragged box fill the usable view, held to
                    // the tighter side. With a usable 800 x 600, w = 400 and h = 300, both ratios
                    // are 2, and 1.25 x 2 gives 2.5.
                    expected = 1.25 * Math.Min((panel.Height - 17.0) / h, (panel.Width - 17.0) / w);
                    drag(new Point(20, 20), new Point(20 + w, 20 + h));
                    big = c.view.zoomManager.currentZoomFactor;
                    // After zooming, the tool hands back to ReadyMode.
                    after = c.appFunctionMode;
                    // Pressed again, the tool gives back the zoom it started at.
                    Press(viewer, "control_icon00");
                    back = c.view.zoomManager.currentZoomFactor;
                    // From 1.25, a 10 x 10 box would ask for far more than 800%, so the zoom stops
                    // at 8.0 and the single message follows.
                    Press(viewer, "control_icon00");
                    drag(new Point(20, 20), new Point(30, 30));
                    small = c.view.zoomManager.currentZoomFactor;
                });
                Assert.Null(run.Error);
                Assert.Equal(expected, big, 3);
                Assert.Equal(ApplicationFunctionMode.ReadyMode, after);
                Assert.Equal(1.25, back, 3);
                Assert.Equal(8.0, small, 3);
                Assert.Equal(new[] { "확대 배율 800% 초과 불가" }, run.Dialogs.Select(d => d.Text));
            }
        }

        [Fact]
        public void The_hand_tool_pans_the_page_and_the_page_lock_keeps_it_from_moving_sideways()
        {
            using (var book = new TestBook())
            {
                ThreePages(book);
                Point start = Point.Empty, panned = Point.Empty, locked = Point.Empty;
                ApplicationFunctionMode mode = ApplicationFunctionMode.SelectionMode;
                var run = book.Open((viewer, c) =>
                {
                    Control layer = c.view.userDrawingControl;
                    Func<Point> scroll = () => new Point(c.displayPanel.HorizontalScroll.Value, c.displayPanel.VerticalScroll.Value);
                    Action drag = () =>
                    {
                        // The mouse goes from (400, 400) to (380, 360), 20 left and 40 up, and the
                        // scroll is expected to grow by 20 and 40.
                        Raise(layer, "OnMouseDown", Mouse(MouseButtons.Left, 400, 400));
                        Raise(layer, "OnMouseMove", Mouse(MouseButtons.Left, 380, 360));
                        Raise(layer, "OnMouseUp", Mouse(MouseButtons.Left, 380, 360));
                    };
                    // At 400% the page is wider and taller than the panel, so both scroll bars can
                    // move.
                    viewer.comboBoxZoomRatio.SelectedIndex = 6;
                    c.displayPanel.AutoScrollPosition = new Point(300, 300);
                    // The selection tool is chosen first and then the hand tool, which the test
                    // expects to run as ReadyMode.
                    Toolbar(viewer, "tool1_icon02");
                    Toolbar(viewer, "tool1_icon01");
                    mode = c.appFunctionMode;
                    start = scroll();
                    drag();
                    panned = scroll();
                    // control_icon03 locks the page, and the same drag then changes only the
                    // vertical scroll.
                    Press(viewer, "control_icon03");
                    drag();
                    locked = scroll();
                });
                Assert.Null(run.Error);
                Assert.Empty(run.Dialogs);
                Assert.Equal(ApplicationFunctionMode.ReadyMode, mode);
                Assert.Equal(new Point(start.X + 20, start.Y + 40), panned);
                Assert.Equal(new Point(panned.X, panned.Y + 40), locked);
            }
        }

        // The window state the form last asked for: without a window manager (Xvfb) the form
        // reads its state back as Normal whatever it asked for.
        static FormWindowState Requested(Form form)
        {
            // Reads Form's private window_state field by reflection.
            return (FormWindowState)typeof(Form).GetField("window_state", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void The_window_buttons_go_full_screen_and_back_maximise_move_minimise_and_close()
        {
            using (var book = new TestBook())
            {
                ThreePages(book);
                var layouts = new List<string>();
                var pages = new List<int>();
                var states = new List<FormWindowState>();
                bool closed = false;
                Point moved = Point.Empty;
                var run = book.Open(viewer =>
                {
                    Control top = Field<Control>(viewer, "top_menu_bg");
                    ToolStrip tool1 = Field<ToolStrip>(viewer, "tool1");
                    ToolStripContainer container = Field<ToolStripContainer>(viewer, "toolStripContainer1");
                    // Describes the layout by where the top bar and the first tool strip sit and
                    // whether the back button is available.
                    Func<string> layout = () => (top.Parent == viewer ? "top bar, " : "") + (tool1.Parent == container.RightToolStripPanel ? "tools right" : "tools top")
                        + (Field<ToolStripButton>(viewer, "tool1_icon16").Available ? ", back" : "");
                    layouts.Add(layout());
                    // Full screen takes the top bar off the form, moves the tools to the right,
                    // shows the back button and asks for Maximized.
                    Press(viewer, "main_icon_right01");
                    layouts.Add(layout());
                    states.Add(Requested(viewer));
                    // Full screen has page buttons of its own.
                    foreach (string button in new[] { "tool1_icon15", "tool1_icon15", "tool1_icon15", "tool1_icon14" })
                    {
                        Toolbar(viewer, button);
                        pages.Add(viewer.myViewer.userInterfaceControls.currentPageNumber);
                    }
                    // The back button brings the first layout back.
                    Toolbar(viewer, "tool1_icon16");
                    layouts.Add(layout());

                    // main_icon_right03 asks for Maximized as well.
                    Press(viewer, "main_icon_right03");
                    states.Add(Requested(viewer));
                    // Pressed at (30, 10) on the top bar. The move event carries the same point,
                    // so the window follows Cursor.Position: (130, 60) less (30, 10) puts it at
                    // (100, 50).
                    Raise(top, "OnMouseDown", Mouse(MouseButtons.Left, 30, 10));
                    Cursor.Position = new Point(130, 60);
                    Raise(top, "OnMouseMove", Mouse(MouseButtons.Left, 30, 10));
                    moved = viewer.Location;
                    // main_icon_right02 asks for Minimized, and main_icon_right04 closes and
                    // disposes the form.
                    Press(viewer, "main_icon_right02");
                    states.Add(Requested(viewer));
                    Press(viewer, "main_icon_right04");
                    closed = viewer.IsDisposed;
                });
                Assert.Null(run.Error);
                Assert.Empty(run.Dialogs);
                Assert.Equal(new[] { "top bar, tools top", "tools right, back", "top bar, tools top" }, layouts);
                Assert.Equal(new[] { 1, 2, 2, 1 }, pages);
                Assert.Equal("Maximized Maximized Minimized", string.Join(" ", states));
                Assert.Equal(new Point(100, 50), moved);
                // Closed the way the viewer closes: the book was put away.
                Assert.True(closed);
                Assert.False(File.Exists(book.BookFile("BOOK01.pdf")));
            }
        }

        [Fact]
        public void A_teacher_sees_the_info_page_beside_the_book_and_folds_it()
        {
            using (var book = new TestBook())
            {
                bool beside = false, studentBeside = true, folded = true, unfolded = false;
                // The first Open passes "M01" as an extra argument; the second, after Supply, does
                // not.
                var run = book.Open(viewer =>
                {
                    Control dock = Field<Control>(viewer, "dock_left");
                    WebBrowser web = Field<WebBrowser>(viewer, "box_info_web");
                    // The left dock counts as beside the book when it has a parent.
                    beside = dock.Parent != null;
                    // box_info_down hides the web view and box_info_mid shows it again.
                    Press(viewer, "box_info_down");
                    folded = web.Visible;
                    Press(viewer, "box_info_mid");
                    unfolded = web.Visible;
                }, "M01");
                Assert.Null(run.Error);
                book.Supply();
                // Opened without that argument, the left dock has no parent.
                run = book.Open(viewer => studentBeside = Field<Control>(viewer, "dock_left").Parent != null);
                Assert.Null(run.Error);
                Assert.True(beside);
                Assert.False(folded);
                Assert.True(unfolded);
                Assert.False(studentBeside);
            }
        }
    }
}
