using System;

namespace DigitalBook
{
    /// <summary>
    /// Serializable integer point with public fields.
    /// </summary>
    [Serializable()]
    public class MyPoint : CloneObject
    {
        public int x;
        public int y;

        public MyPoint(int x, int y) 
        {
            this.x = x;
            this.y = y;
        }

        #region public override Object Clone()
        public override Object Clone()
        {
            return new MyPoint(x, y);
        }
        #endregion
        /// <summary>
        /// A null argument throws on p.x and a non-MyPoint fails the cast. Both are caught and
        /// return false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                MyPoint p = (MyPoint)obj;
                if (x == p.x && y == p.y)
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }
    }

    public class MyMath
    {
        /// <summary>
        /// 두점 사이의 선 위에 점이 놓여 있는지 여부를 반환한다.
        /// </summary>
        /// <param name="r" type="cRect">
        ///   <para>
        /// 두점의 좌표
        /// </para>
        /// </param>
        /// <param name="px" type="int">
        ///   <para>
        /// 검증할 x좌표
        /// </para>
        /// </param>
        /// <param name="py" type="int">
        ///   <para>
        /// 검증할 y좌표
        /// </para>
        /// </param>
        /// <returns type="bool">
        ///   <para>
        ///   두점 사이의 선 위에 점이 놓여 있는지 여부
        /// </para>
        /// </returns>
        public static bool isLineHit(cRect r, int px, int py)
        {
            return isLineHit(r.getLeft(), r.getTop(), r.getRight(), r.getBottom(), px, py);
        }
        /// <summary>
        /// 두점 사이의 선 위에 점이 놓여 있는지 여부를 반환한다.
        /// </summary>
        /// <param name="x1" type="int">
        ///   <para>
        /// 한 점의 x 좌표
        /// </para>
        /// </param>
        /// <param name="y1" type="int">
        ///   <para>
        /// 한 점의 y 좌표
        /// </para>
        /// </param>
        /// <param name="x2" type="int">
        ///   <para>
        /// 한 점의 x 좌표
        /// </para>
        /// </param>
        /// <param name="y2" type="int">
        ///   <para>
        /// 한 점의 y 좌표
        /// </para>
        /// </param>
        /// <param name="px" type="int">
        ///   <para>
        /// 검증할 x좌표
        /// </para>
        /// </param>
        /// <param name="py" type="int">
        ///   <para>
        /// 검증할 y좌표
        /// </para>
        /// </param>
        /// <returns type="bool">
        ///   <para>
        ///   두점 사이의 선 위에 점이 놓여 있는지 여부
        /// </para>
        /// </returns>
        public static bool isLineHit(int x1, int y1, int x2, int y2, int px, int py)
        {
            // Quick reject: the point must lie in the segment's bounding box grown by 3.
            cRect r = new cRect(x1, y1, x2, y2);
            r.normalizeRect();
            r.inflateRect(3, 3);

            if (!r.isHitPoint(px, py))
                return false;

            // Vertical and horizontal lines are handled here, so the slope below never divides by
            // zero and c is never zero. Tolerance is under 4 px.
            if (x1 == x2)
                return Math.Abs(px - x1) < 4;
            else if (y1 == y2)
                return Math.Abs(py - y1) < 4;

            // 두 점 사이의 직선의 방정식
            // Y = c*X + d
            double c = (double)(y1 - y2) / (double)(x1 - x2);
            double d = y1 - (c * x1);

            // yy is the line's x at py, and xx is the line's y at px. For (0,0)-(10,10) and point
            // (5,7): c = 1, d = 0, yy = 7, xx = 5, both off by 2, so it hits.
            double yy = (py - d) / c;
            double xx = c * px + d;

            // 직선 위에 점이 놓여있는지 알아보기 위해 직선의 근사치를 구하여 
            // 일치하는지 검사한다.
            return Math.Min(Math.Abs(yy - px), Math.Abs(xx - py)) < 5;
        }
    }
}
