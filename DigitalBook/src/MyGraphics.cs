/*
 * Draws small filled square handles centred on a point, one violet and one black, by growing a
 * rectangle that starts with zero size at that point.
 */
namespace DigitalBook
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class MyGraphics
    {
        public static void drawRectTracker(Graphics g, int x, int y)
        {
            cRect r = new cRect(x, y, x, y);
            // The rectangle starts with zero size at (x, y), so this inflation alone sets how big
            // the handle is.
            r.inflateRect(3, 3);
            using (SolidBrush brush = new SolidBrush(Color.Violet))
                g.FillRectangle(brush, r.getLeft(), r.getTop(), r.getWidth(), r.getHeight());
        }
        /// <summary>
        /// Same handle as drawRectTracker, filled black instead of violet.
        /// </summary>
        public static void drawRectTracker2(Graphics g, int x, int y)
        {
            cRect r = new cRect(x, y, x, y);
            r.inflateRect(3, 3);
            using (SolidBrush brush = new SolidBrush(Color.Black))
                g.FillRectangle(brush, r.getLeft(), r.getTop(), r.getWidth(), r.getHeight());
        }

        public MyGraphics()
        {
         }
    }
}
