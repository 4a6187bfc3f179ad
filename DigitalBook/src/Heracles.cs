/*
 * Defines the objects a paint-style canvas draws, selects and drags. Each figure keeps one
 * rectangle as element 0 of its coordinate vector and scales a new rectangle built from it by a
 * zoom factor for painting and hit testing. move() then edits the stored, unscaled rectangle.
 * UserDrawingRectFigure uses a zoom value it stores and serializes. RectTextFigure0 reads the zoom
 * factor and panel scroll offsets from the controller it was given. An input-state holder and a
 * logger that appends timestamped lines to a text file complete the file.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Data;
using Datalogics.PDFL;
using DigitalBook;
using DigitalBook;
using Brushes = System.Drawing.Brushes;
using Color = System.Drawing.Color;

namespace DigitalBook
{
    #region UserDrawingRectFigure클래스

    ///<summary>
    ///일반 사각형 객체를 구현하는 클래스, 그림판에 사용됨,
    ///2008. 12. 16
    ///</summary>
    [System.Serializable]
    public class UserDrawingRectFigure : DrawingFigure, ISerializable
    {
        /// <summary>
        /// Deserialization constructor. It restores coordinates, colour, line width, location and
        /// zoom by key name, so these keys must match the names used when the object was
        /// serialized. A missing key makes the SerializationInfo getter throw.
        /// </summary>
        public UserDrawingRectFigure(SerializationInfo info, StreamingContext ctxt)
        {
            setCurrentCoor((MyArrayList)info.GetValue("coordinates", typeof(MyArrayList)));
            setCurrentColor((System.Drawing.Color)info.GetValue("currentColor", typeof(System.Drawing.Color)));
            setCurrentLine(info.GetInt32("currentLine"));
            setCurrentLocation(info.GetString("location"));
            setCurrentZoom(info.GetDouble("zoom"));
        }

        ///<summary>
        ///생성자
        ///</summary>
        ///<param name="x1">좌상단 점</param>
        ///<param name="x2">우하단 점</param>
        ///<param name="color">색</param>
        public UserDrawingRectFigure(int x1, int y1, int x2, int y2, Color color, int line, double _zoom)
            : base(x1, y1, x2, y2, color, line, _zoom)
        {
        }

        #region paint

        /// <summary>
        /// 그리기
        /// </summary>
        ///<param name="g">Graphic g</param>
        public override void paint(Graphics g)
        {
            // The zoom is applied to a new cRect built from element 0, so the stored rectangle's
            // fields are not reassigned while painting.
            cRect rect = new cRect((cRect)getVectorElementAt(0));
            rect.normalizeRect();
            // Convert.ToInt32 rounds halves to even. For example, left 33 at zoom 1.5 gives 49.5
            // and becomes 50, while right 35 gives 52.5 and becomes 52.
            rect.left = Convert.ToInt32(rect.left * getCurrentZoom());
            rect.right = Convert.ToInt32(rect.right * getCurrentZoom());
            rect.top = Convert.ToInt32(rect.top * getCurrentZoom());
            rect.bottom = Convert.ToInt32(rect.bottom * getCurrentZoom());
            // Width and height come from the scaled copy, so the outline grows with zoom while the
            // pen width stays at the stored line value.
            g.DrawRectangle(new Pen(getCurrentColor(), getCurrentLine()), rect.getLeft(), rect.getTop(), rect.getWidth(), rect.getHeight());
        }
        #endregion


        #region isEmpty
        /// <summary>
        /// 크기가 0인 객체인지 확인
        /// </summary>
        public override bool isEmpty()
        {
            // Tests the stored, unscaled rectangle. If element 0 is null, the call on it throws.
            cRect rect = (cRect)getVectorElementAt(0);
            return rect.isRectEmpty();
        }
        #endregion

        #region isHit
        /// <summary>
        /// 사각형 객체의 히트판단 함수, 그림판에서 객체를 선택할 때 사용
        ///2003.01.03
        /// </summary>
        ///<param name="x">마우스 down 위치 x 목표점</param>
        ///<param name="y">마우스 down 위치 y 목표점</param>
        public override bool isHit(int x, int y, int HValue, int VValue)
        {
            // The point is compared with the same zoomed rectangle that paint() draws, so x and y
            // must be in zoomed canvas coordinates.
            cRect rect = new cRect((cRect)getVectorElementAt(0));
            rect.normalizeRect();
            rect.left = Convert.ToInt32(rect.left * getCurrentZoom());
            rect.right = Convert.ToInt32(rect.right * getCurrentZoom());
            rect.top = Convert.ToInt32(rect.top * getCurrentZoom());
            rect.bottom = Convert.ToInt32(rect.bottom * getCurrentZoom());

            return rect.isHitPoint(x, y);
        }
        #endregion

        #region move
        /// <summary>
        /// 사각형 객체 이동 함수
        /// 2003.01.04
        /// </summary>
        ///<param name="x"> 이동량 x축</param>
        ///<param name="y"> 이동량 y축</param>
        public override void move(int x, int y)
        {
            // Shifts all four edges by the same deltas in stored units. If element 0 is null, it
            // only shows a message and changes nothing.
            cRect rect = (cRect)getVectorElementAt(0);
            if (rect == null)
                MessageBox.Show("Error at LineFigure class, isHit method");
            else
                rect.setRect(rect.getLeft() + x, rect.getTop() + y, rect.getRight() + x, rect.getBottom() + y);
        }
        #endregion
    }
    #endregion

    #region RectTextFigure0

    /// <summary>
    /// 영역이 지정되어 입력할 수 있는 텍스트 박스를 구현
    /// </summary>
    [System.Serializable]
    public class RectTextFigure0 : Figure
    {
        #region attributes

        /// <summary>
        /// Supplies the zoom factor and the scroll offsets used by paint() and isHit(). It must be
        /// set before either is called.
        /// </summary>
        DLEController controller;
        /// <summary>
        /// tag, num and code are kept here as well as being passed to the base constructor.
        /// </summary>
        protected string tag;
        protected string num;
        protected string code;


        #endregion

        #region methods

        public RectTextFigure0(int x1, int y1, int x2, int y2, Color color, Color color2, int line, string tag, string num, string code, DLEController _controller)
            : base(x1, y1, x2, y2, color, color2, line, tag, num, code, _controller)
        {
            this.controller = _controller;


            this.tag = tag;
            this.num = num;
            this.code = code;


        }


        /// <summary>
        /// 그리기
        /// </summary>
        ///<param name="g">Graphic g</param>
        public override void paint(Graphics g)
        {
            // The zoom factor comes from the controller's zoom manager rather than a stored value,
            // so every figure follows the current view zoom.
            cRect rect = new cRect((cRect)getVectorElementAt(0));
            rect.normalizeRect();
            rect.left = Convert.ToInt32(rect.left * controller.view.zoomManager._currentZoomFactor);
            rect.right = Convert.ToInt32(rect.right * controller.view.zoomManager._currentZoomFactor);
            rect.top = Convert.ToInt32(rect.top * controller.view.zoomManager._currentZoomFactor);
            rect.bottom = Convert.ToInt32(rect.bottom * controller.view.zoomManager._currentZoomFactor);

        }


        #region isEmpty
        /// <summary>
        /// 크기가 0인 객체인지 확인
        /// </summary> 
        public override bool isEmpty()
        {
            cRect rect = (cRect)getVectorElementAt(0);
            return rect.isRectEmpty();
        }
        #endregion

        #region isHit
        /// <summary>
        /// 사각형 객체의 히트판단 함수, 그림판에서 객체를 선택할 때 사용
        ///2003.01.03
        /// </summary>
        ///<param name="x">마우스 down 위치 x 목표점</param>
        ///<param name="y">마우스 down 위치 y 목표점</param>
        public override bool isHit(int x, int y)
        {
            cRect rect = new cRect((cRect)getVectorElementAt(0));
            rect.normalizeRect();
            // Scroll offsets are added after zooming. For example, left 40 at zoom 2 with
            // horizontal scroll 100 becomes 180. So x and y must include the panel's scroll
            // position, like the scroll-inclusive mouse points kept in InputDeviceState.
            rect.left = Convert.ToInt32(rect.left * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            rect.right = Convert.ToInt32(rect.right * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
            rect.top = Convert.ToInt32(rect.top * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
            rect.bottom = Convert.ToInt32(rect.bottom * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;

            return rect.isHitPoint(x, y);
        }
        #endregion

        #region move
        /// <summary>
        /// 사각형 객체 이동 함수
        /// 2003.01.04
        /// </summary>
        ///<param name="x"> 이동량 x축</param>
        ///<param name="y"> 이동량 y축</param>
        public override void move(int x, int y)
        {
            cRect rect = (cRect)getVectorElementAt(0);
            if (rect == null)
                MessageBox.Show("Error at LineFigure class, isHit method");

            // The selected handle decides which edges follow the drag. Corner handles move two
            // edges, middle handles move one, and MOVE shifts all four. Any other select type
            // leaves the rectangle unchanged. For example, LEFT_TOP with x 5 and y -3 turns
            // (10,10,50,40) into (15,7,50,40).
            if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_TOP)
            {
                rect.setRect(rect.getLeft() + x, rect.getTop() + y, rect.getRight(), rect.getBottom());
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_MIDDLE)
            {
                rect.setRect(rect.getLeft() + x, rect.getTop(), rect.getRight(), rect.getBottom());
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.LEFT_BOTTOM)
            {
                rect.setRect(rect.getLeft() + x, rect.getTop(), rect.getRight(), rect.getBottom() + y);
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_TOP)
            {
                rect.setRect(rect.getLeft(), rect.getTop() + y, rect.getRight(), rect.getBottom());
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_BOTTOM)
            {
                rect.setRect(rect.getLeft(), rect.getTop(), rect.getRight(), rect.getBottom() + y);
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_TOP)
            {
                rect.setRect(rect.getLeft(), rect.getTop() + y, rect.getRight() + x, rect.getBottom());
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_MIDDLE)
            {
                rect.setRect(rect.getLeft(), rect.getTop(), rect.getRight() + x, rect.getBottom());
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.RIGHT_BOTTOM)
            {
                rect.setRect(rect.getLeft(), rect.getTop(), rect.getRight() + x, rect.getBottom() + y);
            }
            else if (getSelectType() == FormHeracles.SELECTTYPE.MOVE)
            {
                rect.setRect(rect.getLeft() + x, rect.getTop() + y, rect.getRight() + x, rect.getBottom() + y);
            }
        }
        #endregion


        #endregion
    }
    #endregion


    /// <summary>
    /// Plain holder for modifier-key flags and the last mouse down and up points recorded with
    /// scrolling included. It has no logic, and callers set and read its public fields directly.
    /// </summary>
    public class InputDeviceState
    {
        #region Attributes

        // 2012.09.25 : 컨트롤 키가 눌려져 있는지 확인하는 플래그
        public bool controlKeyPressed;

        //2011.01.26 :  시프트 키가 눌려져있는지 확인하는 플래그
        public bool shiftKeyPressed;

        //2010.11.26 21:55 :  마우스 다운(포커스인 스크롤값을 포함)
        public PointScaleFactorPair mouseDownPointWithScrolling;
        //2010.11.26 21:55 :  마우스 업 (체크용 임시 포인트)
        public PointScaleFactorPair mouseUpPointWithScrolling;

        #endregion

    }



    /// <summary>
    /// Appends timestamped text messages to log files under C:\Log.
    /// </summary>
    internal class Log
    {
        public void SaveLog(string StrMsg)
        {
            // Gives one file per day, named by the current culture's short date. ':' and '/' are
            // replaced because Windows file names cannot contain them.
            SaveLog(StrMsg, @"C:\Log\" + System.DateTime.Now.ToShortDateString().Replace(":", "_").Replace("/", "_") + " Log.txt");
        }

        /// <summary>
        /// C:\Log is created on every call, even when FileName points elsewhere. Text is appended
        /// using the system default encoding. Any exception is caught and ignored, so a failed
        /// write loses the message without notice.
        /// </summary>
        public void SaveLog(string StrMsg, string FileName)
        {
            try
            {
                System.IO.DirectoryInfo DI = new System.IO.DirectoryInfo(@"C:\Log\");
                if (!DI.Exists) DI.Create();

                System.IO.StreamWriter sw = new System.IO.StreamWriter(FileName, true, System.Text.Encoding.Default);
                // Each entry starts with a line break followed by the bracketed long-format local
                // time, so the file never begins with a message on its first line.
                sw.Write("\r\n[" + System.DateTime.Now.ToLongTimeString() + "]  " + StrMsg);

                sw.Flush();
                sw.Close();
            }
            catch
            {

            }

        }
    }


}
