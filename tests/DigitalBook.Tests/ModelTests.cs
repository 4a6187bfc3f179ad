/*
 * Runs the drawing model without showing a window. Controller builds a DLEController and a DLEView
 * without running their constructors and gives them only a zoom manager and a fresh panel, and the
 * figure tests hit-test and move figures against that controller. The rect tests trace coordinates
 * by hand through normalizing, inflating and zooming. The list test checks that a clone stands
 * apart from its source. The last test writes two objects into one stream and reads them back in
 * the same order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace DigitalBook.Tests
{
    /// <summary>
    /// The rules the figures' hit tests, moves and saves rest on: cRect, MyArrayList, the figures
    /// and what SaveFile writes with BinaryFormatter.
    /// </summary>
    public class ModelTests
    {
        // A controller with only what the figures read: the zoom and the display panel's scroll.
        static DLEController Controller(double zoom)
        {
            // GetUninitializedObject runs no constructor, so no form, control or handle is
            // created, and every field stays at its default until it is set below.
            var controller = (DLEController)FormatterServices.GetUninitializedObject(typeof(DLEController));
            controller.view = (DLEView)FormatterServices.GetUninitializedObject(typeof(DLEView));
            // The view control was never constructed, so it must not be finalized either.
            GC.SuppressFinalize(controller.view);
            // The zoom manager is built normally around the bare controller and view, and its
            // factor is then overwritten with the zoom the test asks for.
            controller.view.zoomManager = new ZoomManager(controller, controller.view);
            controller.view.zoomManager.currentZoomFactor = zoom;
            // A new Panel has its scroll at zero, so in these tests screen points differ from page
            // units by the zoom alone.
            controller.displayPanel = new Panel();
            return controller;
        }

        [Fact]
        public void A_rect_hits_its_edges_once_normalized_and_grows_by_inflate()
        {
            var r = new cRect(50, 40, 10, 20);
            // The corners come in reversed (left 50 > right 10, top 40 > bottom 20). Before
            // normalizing, even (30, 30), which lies between them, misses, and the rect counts as
            // empty.
            Assert.False(r.isHitPoint(30, 30));
            Assert.True(r.isRectEmpty());

            r.normalizeRect();
            Assert.Equal(new cRect(10, 20, 50, 40), r);
            // Both corners hit, so the test expects the edges to be inclusive; x = 51 is one past
            // the right edge.
            Assert.True(r.isHitPoint(10, 20));
            Assert.True(r.isHitPoint(50, 40));
            Assert.False(r.isHitPoint(51, 30));

            // Inflating by 3 and 2 moves the right edge to 53 and the bottom edge to 42, so (53,
            // 42) is the corner and (53, 43) is one below it.
            r.inflateRect(3, 2);
            Assert.True(r.isHitPoint(53, 42));
            Assert.False(r.isHitPoint(53, 43));
        }

        [Fact]
        public void Mouse_points_and_drag_rectangles_meet_a_rect_at_the_current_zoom()
        {
            DLEController controller = Controller(2.0);
            var r = new cRect(30, 20, 10, 10);

            // The rect stays unnormalized (left 30, right 10). At 2x the screen point (60, 40) is
            // page (30, 20), one of its corners, while (15, 15) is page (7.5, 7.5), which lies
            // outside.
            Assert.True(r.isHitPoint2(60, 40, controller));
            Assert.False(r.isHitPoint2(15, 15, controller));

            // At 2x the rect spans 20..60 x 20..40 on screen. The first drag rectangle runs from
            // 19 to 61 x 41. The second starts exactly on 20 and is expected to fail, so the rect
            // must lie strictly inside.
            Assert.True(r.isIn(new Rectangle(19, 19, 42, 22), controller));
            Assert.False(r.isIn(new Rectangle(20, 20, 41, 21), controller));
        }

        [Fact]
        public void Lists_of_rects_are_equal_element_by_element_and_clone_deeply()
        {
            var list = new MyArrayList { new cRect(1, 2, 3, 4), new MyPoint(5, 6) };
            var copy = (MyArrayList)list.Clone();

            Assert.True(list.Equals(copy));
            ((cRect)copy[0]).setRight(9);
            Assert.Equal(3, ((cRect)list[0]).getRight());
            Assert.False(list.Equals(copy));
        }

        [Fact]
        public void A_user_figure_is_hit_in_scrolled_zoomed_space_and_moves_in_page_units()
        {
            DLEController controller = Controller(2.0);
            var file = new UserFileFigure(10, 10, 34, 37, null, null, "a.txt", controller);

            // At 2x the 24 x 27 icon at (10, 10) covers screen 20..68 x 20..74, so (19, 19) misses
            // and the corner (20, 74) hits.
            Assert.False(file.isHit(19, 19));
            Assert.True(file.isHit(20, 74));
            file.move(5, -5);
            // The move is applied unscaled, in page units: (10, 10, 34, 37) shifted by (5, -5).
            Assert.Equal(new cRect(15, 5, 39, 32), file.getVectorElementAt(0));

            var audio = new AudioFigure(10, 10, 34, 37, null, null, "a.mp3", controller);
            Assert.True(audio.isHit(20, 20));
            audio.move(5, 5);
            // The audio figure keeps its rect despite the move.
            Assert.Equal(new cRect(10, 10, 34, 37), audio.getVectorElementAt(0));
        }

        [Fact]
        public void A_tick_is_hit_at_the_current_zoom_and_stays_on_its_number()
        {
            DLEController controller = Controller(1.5);
            var tick = new TickFigure(100, 100, 120, 120, Color.DeepPink, Color.DeepSkyBlue,
                "0,0,0", "Q1", "2", "hollow", "yet", "20", "20", controller);

            // At 1.5x the tick's 100..120 covers screen 150..180, so (175, 180) hits while (120,
            // 120), its corner in page units, does not.
            Assert.True(tick.isHit(175, 180));
            Assert.False(tick.isHit(120, 120));
            tick.move(10, 10);
            // After move(10, 10) the same screen point still hits, because the tick does not
            // follow the move.
            Assert.True(tick.isHit(175, 180));
            Assert.Equal("hollow", tick.type);
            Assert.False(tick.answered);
        }

        [Fact]
        public void Saved_lines_and_pen_settings_read_back_as_drawn()
        {
            var line = new FreeLines { Pen = new Pen(Color.Red, 3), Zoom = 1.5 };
            line.Points.Add(new Point(1, 2));
            line.Points.Add(new Point(3, 4));
            var paths = new[] { new List<FreeLines> { line } };
            var pen = new PenSetting(null);
            pen.SaveSettingData(DRAWTYPE.STAR, 2, 15, 4, Color.Blue);

            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, paths);
            formatter.Serialize(stream, pen);
            // Once rewound, the stream gives back the two objects in the order they were written,
            // and only in that order.
            stream.Position = 0;
            var readPaths = (List<FreeLines>[])formatter.Deserialize(stream);
            var readPen = (PenSetting)formatter.Deserialize(stream);

            FreeLines read = readPaths[0][0];
            Assert.Equal(1.5, read.Zoom);
            Assert.Equal(new[] { new Point(1, 2), new Point(3, 4) }, read.Points);
            // The colours are compared as ARGB because Color equality also compares how a colour
            // was made, so Color.Red and a colour with the same ARGB value are not equal.
            Assert.Equal(Color.Red.ToArgb(), read.Pen.Color.ToArgb());
            Assert.Equal(3f, read.Pen.Width);
            Assert.Equal(DRAWTYPE.STAR, readPen.DrawType);
            Assert.Equal(15, readPen.penFWidth);
            // Here the colour is compared whole, so the test expects the named colour itself back,
            // not only its ARGB value.
            Assert.Equal(Color.Blue, readPen.backColor);
        }
    }
}
