/*
 * Declares the enums and the SYSTEMTIME struct nested in FormHeracles, and three figure classes
 * that draw on a page. Each figure keeps its bounds as a cRect in element 0 of its coordinate
 * vector, held in unscaled coordinates. paint and isHit scale a copy of that rect by a zoom
 * factor, while move edits the stored rect directly, so zooming never changes the saved geometry.
 * AnwRectFigure reads its zoom and the panel scroll positions from its controller. Its isHit
 * records which handle or body was hit through setSelectType, and move reads that value back, so a
 * hit test must come before a move.
 */
namespace DigitalBook
{
  using System;
  using System.Text;
  using System.Data;
  using System.Drawing;
  using System.Windows.Forms;
  using System.ServiceModel;
  using System.Net.Mail;
  using System.Security.Cryptography;

  using System.Runtime.Serialization;
  using ICSharpCode.SharpZipLib.Zip;
  using System.Diagnostics.Eventing.Reader;

  public partial class FormHeracles : Form
  {
    public enum PageType {SIMILAR, ADVANCED, LECTURE};

    /// <summary>
    /// Select is pinned to 0, so Move, Zoom and Snapshot take 1, 2 and 3.
    /// </summary>
    public enum CursorStatus { Select = 0, Move, Zoom, Snapshot}

    public enum DTYPE {NORMAL, PEN, PAINT};
    /// <summary>
    /// ARROW is pinned to 0 and the rest follow declaration order, so IMAGE is 7 and VLINE is 9.
    /// </summary>
    public enum FIGURE { ARROW = 0, CURVE, FREELINE, LINE, OVAL, RECT, TEXT, IMAGE, HLINE, VLINE }
    
    /// <summary>
    /// Same names and order as EdgeType without NONE, so each value here is one less than the
    /// EdgeType member of the same name: LEFT_TOP is 1 here and 2 there.
    /// </summary>
    public enum SELECTTYPE { MOVE = 0, LEFT_TOP, LEFT_MIDDLE, LEFT_BOTTOM, 
      MIDDLE_TOP, MIDDLE_BOTTOM, RIGHT_TOP, RIGHT_MIDDLE, RIGHT_BOTTOM }

    public enum EdgeType
    {
      NONE, MOVE, LEFT_TOP, LEFT_MIDDLE, LEFT_BOTTOM, 
      MIDDLE_TOP, MIDDLE_BOTTOM, RIGHT_TOP, RIGHT_MIDDLE, RIGHT_BOTTOM
    }

    /// <summary>
    /// Values are set explicitly instead of following declaration order.
    /// </summary>
    private enum FitZoom
    {
      FitToHeight = 7,
      FitToWidth = 8
    }

    /// <summary>
    /// Eight ushort fields in the same order and width as the Win32 SYSTEMTIME structure, laid out
    /// sequentially as C# structs are by default.
    /// </summary>
    struct SYSTEMTIME
    {
      public ushort wYear;
      public ushort wMonth;
      public ushort wDayOfWeek;
      public ushort wDay;
      public ushort wHour;
      public ushort wMinute;
      public ushort wSecond;
      public ushort wMilliseconds;
    };
  }

  /// <summary>
  /// Region figure drawn as a filled, outlined box crossed by both diagonals, with a small label
  /// near its top-right corner.
  /// </summary>
  [Serializable()]
  public class AnwRectFigure : Figure
  {
    /// <summary>
    /// Shown in the label after a fixed prefix.
    /// </summary>
    protected string text;
    /// <summary>
    /// Read in paint and isHit for the current zoom factor and scroll positions, so it must be set
    /// before either runs.
    /// </summary>
    DLEController controller;

    /*********************************************************/
    /// <summary>
    /// 문항영역을 그린다.
    /// </summary>
    /// <param name="g"></param>
    /*********************************************************/
    public override void paint(Graphics g)
    {
      // Works on a copy so that scaling never touches the stored rect; normalizing first keeps
      // left/top as the smaller values even after a resize dragged one edge past the other.
      cRect aRect = new cRect((cRect)getVectorElementAt(0));
      aRect.normalizeRect();

      // Convert.ToInt32 rounds half to even: with zoom 1.5, a left of 101 gives 151.5 and becomes
      // 152, and 67 gives 100.5 and becomes 100.
      aRect.left = Convert.ToInt32(aRect.left * controller.view.zoomManager._currentZoomFactor);
      aRect.right = Convert.ToInt32(aRect.right * controller.view.zoomManager._currentZoomFactor);
      aRect.top = Convert.ToInt32(aRect.top * controller.view.zoomManager._currentZoomFactor);
      aRect.bottom = Convert.ToInt32(aRect.bottom * controller.view.zoomManager._currentZoomFactor);

      // Filled before the outline so that the frame and diagonals are drawn on top of the fill.
      using (SolidBrush fill = new SolidBrush(getCurrentColor2()))
        g.FillRectangle(fill, aRect.getLeft(), aRect.getTop(), aRect.getWidth(), aRect.getHeight());

      using (SolidBrush sb = new SolidBrush(Color.White))
      using (SolidBrush label = new SolidBrush(Color.FromArgb(120, 80, 255, 80)))
      using (Pen pen = new Pen(Color.FromArgb(100, 0, 0, 0), getCurrentLine()))
      using (Font font = new Font("돋움", 8, FontStyle.Regular))
      {
        g.DrawRectangle(pen, aRect.getLeft(), aRect.getTop(), aRect.getWidth(), aRect.getHeight());
        g.DrawLine(pen, aRect.getLeft(), aRect.getTop(), aRect.getRight(), aRect.getBottom());
        g.DrawLine(pen, aRect.getRight(), aRect.getTop(), aRect.getLeft(), aRect.getBottom());
        // The label box has a fixed pixel size and is not scaled by zoom: with right 300 and top
        // 40 it sits at (235,45), 60 by 15.
        g.FillRectangle(label, aRect.getRight() - 65, aRect.getTop() + 5, 60, 15);
        g.DrawString("문항영역(" + text + ")", font, sb, new Point(aRect.getRight() - 65, aRect.getTop() + 5));
      }

      // Eight handles at the corners and edge midpoints, placed in zoomed coordinates; midpoints
      // use integer division, so a width of 101 puts the middle 50 pixels from the left.
      if (isSelected())
      {
        // 왼쪽 위
        MyGraphics.drawRectTracker(g, aRect.getLeft(), aRect.getTop());

        // 가운데 위
        MyGraphics.drawRectTracker(g, aRect.getLeft() + aRect.getWidth() / 2, aRect.getTop());

        // 오른쪽 위
        MyGraphics.drawRectTracker(g, aRect.getRight(), aRect.getTop());

        // 왼쪽 중간
        MyGraphics.drawRectTracker(g, aRect.getLeft(), aRect.getTop() + aRect.getHeight() / 2);

        // 오른쪽 중간
        MyGraphics.drawRectTracker(g, aRect.getRight(), aRect.getTop() + aRect.getHeight() / 2);

        // 왼쪽 아래
        MyGraphics.drawRectTracker(g, aRect.getLeft(), aRect.getBottom());

        // 가운데 아래
        MyGraphics.drawRectTracker(g, aRect.getLeft() + aRect.getWidth() / 2, aRect.getBottom());

        // 오른쪽 아래
        MyGraphics.drawRectTracker(g, aRect.getRight(), aRect.getBottom());

      }
    }

    /// <summary>
    /// Tests the stored, unscaled rect rather than a zoomed copy.
    /// </summary>
    public override bool isEmpty()
    {
      cRect anRect = (cRect)getVectorElementAt(0);
      return anRect.isRectEmpty();
    }

    /**************************************************************/
    /// <summary>
    /// isHit 은 마우스 포인터를 클릭한 위치가 각 Region에 있는지 판단
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    /**************************************************************/
    public override bool isHit(int x, int y)
    {
      // Scaled as in paint, then shifted by the panel's horizontal and vertical scroll values
      // before the point is compared.
      cRect aRect = new cRect((cRect)getVectorElementAt(0));
      aRect.normalizeRect();

      aRect.left = Convert.ToInt32(aRect.left * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
      aRect.right = Convert.ToInt32(aRect.right * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
      aRect.top = Convert.ToInt32(aRect.top * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
      aRect.bottom = Convert.ToInt32(aRect.bottom * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;


      /* 
       * 왼쪽 위
       */
      cRect handle = new cRect(aRect.getLeft(), aRect.getTop(), aRect.getLeft(), aRect.getTop());
      // Each handle starts as a zero-size rect on its anchor point and is inflated by 3 on each
      // axis, giving a small square around the point.
      handle.inflateRect(3, 3);

      // 왼쪽 위 Region
      if (handle.isHitPoint(x, y))
      {
        // Handles are tested left column first, then middle, then right; on a small region the
        // squares overlap and the first match wins, so at width 4 the left-top handle takes a
        // click that also falls on the middle-top one.
        setSelectType(FormHeracles.SELECTTYPE.LEFT_TOP);
        return true;
      }

      /* 
       * 왼쪽 중간
       */
      handle = new cRect(aRect.getLeft(), aRect.getTop() + aRect.getHeight() / 2, aRect.getLeft(), aRect.getTop() + aRect.getHeight() / 2);
      handle.inflateRect(3, 3);

      // 왼쪽 중간 Region
      if (handle.isHitPoint(x, y))
      {
        setSelectType(FormHeracles.SELECTTYPE.LEFT_MIDDLE);
        return true;
      }

      /* 
       * 왼쪽 아래
       */
      handle = new cRect(aRect.getLeft(), aRect.getBottom(), aRect.getLeft(), aRect.getBottom());
      handle.inflateRect(3, 3);

      // 왼쪽 아래 Region
      if (handle.isHitPoint(x, y))
      {
        setSelectType(FormHeracles.SELECTTYPE.LEFT_BOTTOM);
        return true;
      }

      /* 
       * 가운데 위
       */
      handle = new cRect(aRect.getLeft() + aRect.getWidth() / 2, aRect.getTop(), aRect.getLeft() + aRect.getWidth() / 2, aRect.getTop());
      handle.inflateRect(3, 3);

      // 가운데 위 Region
      if (handle.isHitPoint(x, y))
      {
        setSelectType(FormHeracles.SELECTTYPE.MIDDLE_TOP);
        return true;
      }

      /* 
       * 가운데 아래
       */
      handle = new cRect(aRect.getLeft() + aRect.getWidth() / 2, aRect.getBottom(), aRect.getLeft() + aRect.getWidth() / 2, aRect.getBottom());
      handle.inflateRect(3, 3);

      // 가운데 아래 Region
      if (handle.isHitPoint(x, y))
      {
        setSelectType(FormHeracles.SELECTTYPE.MIDDLE_BOTTOM);
        return true;
      }

      /* 
       * 오른쪽 위
       */
      handle = new cRect(aRect.getRight(), aRect.getTop(), aRect.getRight(), aRect.getTop());
      handle.inflateRect(3, 3);

      // 오른쪽 위 Region
      if (handle.isHitPoint(x, y))
      {
        setSelectType(FormHeracles.SELECTTYPE.RIGHT_TOP);
        return true;
      }

      /* 
       * 오른쪽 중간
       */
      handle = new cRect(aRect.getRight(), aRect.getTop() + aRect.getHeight() / 2, aRect.getRight(), aRect.getTop() + aRect.getHeight() / 2);
      handle.inflateRect(3, 3);

      // 오른쪽 중간 Region
      if (handle.isHitPoint(x, y))
      {
        setSelectType(FormHeracles.SELECTTYPE.RIGHT_MIDDLE);
        return true;
      }

      /* 
       * 오른쪽 아래
       */
      handle = new cRect(aRect.getRight(), aRect.getBottom(), aRect.getRight(), aRect.getBottom());
      handle.inflateRect(3, 3);

      // 오른쪽 아래 Region
      if (handle.isHitPoint(x, y))
      {
        setSelectType(FormHeracles.SELECTTYPE.RIGHT_BOTTOM);
        return true;
      }

      /* 
       * 이동
       */
      setSelectType(FormHeracles.SELECTTYPE.MOVE);
      return aRect.isHitPoint(x, y); // 클릭 위치가 영역의 가운데를 누르면 도형을 이동 시킨다
    }




    /**************************************************************/
    /// <summary>
    /// Region을 이동한다
    /// zoom에 따라 좌표가 왜곡되는 현상을 방지하기 위해 좌표 변경시에는 항상 원본 좌표를 사용하도록 한다
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /**************************************************************/
    public override void move(int x, int y)
    {

      // Edits the stored rect itself with unscaled offsets; each handle moves only its own edges,
      // so LEFT_TOP with (5,-3) adds 5 to left and -3 to top, and the middle handles change only
      // one axis.
      cRect aRect = (cRect)getVectorElementAt(0);
      if (aRect == null)
        MessageBox.Show("Error at LineFigure class, isHit method");
      // A resize can leave left greater than right; paint and isHit normalize their copies, so the
      // stored rect does not need reordering here.
      if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_TOP) aRect.setRect(aRect.getLeft() + x, aRect.getTop() + y, aRect.getRight(), aRect.getBottom());
      else if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_MIDDLE) aRect.setRect(aRect.getLeft() + x, aRect.getTop(), aRect.getRight(), aRect.getBottom());
      else if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_BOTTOM) aRect.setRect(aRect.getLeft() + x, aRect.getTop(), aRect.getRight(), aRect.getBottom() + y);
      else if (getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_TOP) aRect.setRect(aRect.getLeft(), aRect.getTop() + y, aRect.getRight(), aRect.getBottom());
      else if (getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_BOTTOM) aRect.setRect(aRect.getLeft(), aRect.getTop(), aRect.getRight(), aRect.getBottom() + y);
      else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_TOP) aRect.setRect(aRect.getLeft(), aRect.getTop() + y, aRect.getRight() + x, aRect.getBottom());
      else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_MIDDLE) aRect.setRect(aRect.getLeft(), aRect.getTop(), aRect.getRight() + x, aRect.getBottom());
      else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_BOTTOM) aRect.setRect(aRect.getLeft(), aRect.getTop(), aRect.getRight() + x, aRect.getBottom() + y);
      else if (getSelectType() == FormHeracles.SELECTTYPE.MOVE) aRect.setRect(aRect.getLeft() + x, aRect.getTop() + y, aRect.getRight() + x, aRect.getBottom() + y);

    }



  }



  /// <summary>
  /// Straight line from (left,top) to (right,bottom) of the stored rect, so the rect holds the two
  /// endpoints in drawing order.
  /// </summary>
  [Serializable()]
  public class UserDrawingLineFigure : DrawingFigure, ISerializable
  {
    /// <summary>
    /// Restores state under the keys coordinates, currentColor, currentLine, location and zoom;
    /// SerializationInfo throws if a key is not present, so these names must match whatever writes
    /// the object.
    /// </summary>
    public UserDrawingLineFigure(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
    {
      setCurrentCoor((MyArrayList)info.GetValue("coordinates", typeof(MyArrayList)));
      setCurrentColor((Color)info.GetValue("currentColor", typeof(Color)));
      setCurrentLine(info.GetInt32("currentLine"));
      setCurrentLocation(info.GetString("location"));
      setCurrentZoom(info.GetDouble("zoom"));
    }

    public UserDrawingLineFigure(int x1, int y1, int x2, int y2, Color color, int line, double _zoom)
            : base(x1, y1, x2, y2, color, line, _zoom)
    {
    }

    public override void paint(Graphics g)
    {
      cRect aRect = new cRect((cRect)getVectorElementAt(0));
      // Not normalized before drawing because the endpoints carry the direction: normalizing
      // (10,50)-(40,20) would give (10,20)-(40,50), the opposite diagonal.
      aRect.left = Convert.ToInt32(aRect.left * getCurrentZoom());
      aRect.right = Convert.ToInt32(aRect.right * getCurrentZoom());
      aRect.top = Convert.ToInt32(aRect.top * getCurrentZoom());
      aRect.bottom = Convert.ToInt32(aRect.bottom * getCurrentZoom());
      // Zoom comes from the figure's own value, not from a controller.
      g.DrawLine(new Pen(getCurrentColor(), getCurrentLine()), aRect.getLeft(), aRect.getTop(), aRect.getRight(), aRect.getBottom());

      /* 유저가 그린 선 선택 표시용*/
      if (isSelected())
      {
        Pen pen = new Pen(Brushes.Black, 1);
        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
        // The box around the line, whichever way it was drawn.
        aRect.normalizeRect();
        g.DrawRectangle(pen, aRect.getLeft(), aRect.getTop(), aRect.getWidth(), aRect.getHeight());
      }
    }

    public override bool isEmpty()
    {
      cRect anRect = (cRect)getVectorElementAt(0);
      // Empty only when both sides are zero, so a purely horizontal line, with height 0 and
      // nonzero width, is not empty.
      if (anRect.getWidth() == 0 && anRect.getHeight() == 0) return true;
      else return false;
    }

    /// <summary>
    /// Hits anywhere in the normalized, zoomed bounding box rather than only near the line: for
    /// (0,0)-(100,100) at zoom 1, the point (90,10) counts as a hit.
    /// </summary>
    public override bool isHit(int x, int y, int HValue, int VValue)
    {
      cRect aRect = new cRect((cRect)getVectorElementAt(0));
      aRect.normalizeRect();
      aRect.left = Convert.ToInt32(aRect.left * getCurrentZoom());
      aRect.right = Convert.ToInt32(aRect.right * getCurrentZoom());
      aRect.top = Convert.ToInt32(aRect.top * getCurrentZoom());
      aRect.bottom = Convert.ToInt32(aRect.bottom * getCurrentZoom());
      return aRect.isHitPoint(x, y);
    }

    /// <summary>
    /// Shifts both endpoints by the same offset, keeping the line's length and direction.
    /// </summary>
    public override void move(int x, int y)
    {
      cRect aRect = (cRect)getVectorElementAt(0);
      if (aRect == null) MessageBox.Show("Error at LineFigure class, isHit method");
      else aRect.setRect(aRect.getLeft() + x, aRect.getTop() + y, aRect.getRight() + x, aRect.getBottom() + y);
      // Stores the new top-left point as text, for example "15,25".
      setCurrentLocation(aRect.getLeft() + "," + aRect.getTop());
    }
  }



  /// <summary>
  /// Ellipse inscribed in the normalized, zoomed bounds rect.
  /// </summary>
  [Serializable()]
  public class UserDrawingCircleFigure : DrawingFigure, ISerializable
  {
    public UserDrawingCircleFigure(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
    {
      setCurrentCoor((MyArrayList)info.GetValue("coordinates", typeof(MyArrayList)));
      setCurrentColor((Color)info.GetValue("currentColor", typeof(Color)));
      setCurrentLine(info.GetInt32("currentLine"));
      setCurrentLocation(info.GetString("location"));
      setCurrentZoom(info.GetDouble("zoom"));
    }

    public UserDrawingCircleFigure(int x1, int y1, int x2, int y2, Color color, int line, double _zoom)
            : base(x1, y1, x2, y2, color, line, _zoom)
    {
    }

    public override void paint(Graphics g)
    {
      cRect aRect = new cRect((cRect)getVectorElementAt(0));
      aRect.normalizeRect();

      aRect.left = Convert.ToInt32(aRect.left * getCurrentZoom());
      aRect.right = Convert.ToInt32(aRect.right * getCurrentZoom());
      aRect.top = Convert.ToInt32(aRect.top * getCurrentZoom());
      aRect.bottom = Convert.ToInt32(aRect.bottom * getCurrentZoom());

      g.DrawEllipse(new Pen(getCurrentColor(), getCurrentLine()), aRect.getLeft(), aRect.getTop(), aRect.getWidth(), aRect.getHeight());
    }

    /// <summary>
    /// Relies on isRectEmpty, unlike the line figure's explicit check that width and height are
    /// both zero.
    /// </summary>
    public override bool isEmpty()
    {
      cRect anRect = (cRect)getVectorElementAt(0);
      return anRect.isRectEmpty();
    }

    /// <summary>
    /// Bounding-box test, so points in the corners outside the ellipse still count as hits.
    /// </summary>
    public override bool isHit(int x, int y, int HValue, int VValue)
    {
      cRect aRect = new cRect((cRect)getVectorElementAt(0));
      aRect.normalizeRect();
      aRect.left = Convert.ToInt32(aRect.left * getCurrentZoom());
      aRect.right = Convert.ToInt32(aRect.right * getCurrentZoom());
      aRect.top = Convert.ToInt32(aRect.top * getCurrentZoom());
      aRect.bottom = Convert.ToInt32(aRect.bottom * getCurrentZoom());

      return aRect.isHitPoint(x, y);
    }

    /// <summary>
    /// Shifts the whole rect by the offset; unlike the line figure, it leaves the location string
    /// unchanged.
    /// </summary>
    public override void move(int x, int y)
    {
      cRect aRect = (cRect)getVectorElementAt(0);
      if (aRect == null) MessageBox.Show("Error at LineFigure class, isHit method");
      else aRect.setRect(aRect.getLeft() + x, aRect.getTop() + y, aRect.getRight() + x, aRect.getBottom() + y);
    }
  }
}
