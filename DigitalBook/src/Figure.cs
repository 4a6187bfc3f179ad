/*
 * Abstract base for the shapes drawn over a page, each shape keeping a list of coordinate entries
 * (cRect boxes or MyPoint points), colors, a line width, front and reverse images and several text
 * fields. The many constructors each fill a different subset of these fields, and most end with
 * one add call that stores the shape's first rectangle or point. Subclasses supply hit testing,
 * moving, painting and the emptiness test, while this class holds selection state and maps the
 * chosen resize handle to a mouse cursor on the controller's parent. Selection state is excluded
 * from serialization, so a deserialized shape comes back unselected with the default handle. Clone
 * builds copies only for RectFigure and OvalFigure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Collections;

namespace DigitalBook
{
    [ Serializable ]
    public abstract class Figure : CloneObject, IDrawable
    {
        /// <summary>
        /// Ordered entries of cRect or MyPoint, appended by the add overloads and read by index
        /// through getVectorElementAt; subclasses decide what each position means.
        /// </summary>
        protected MyArrayList coordinates;
        /// <summary>
        /// Only constructors and setCurrentColor2 set the second color; constructors that take no
        /// second color leave it as the default Color value.
        /// </summary>
        protected Color currentColor, currentColor2; // 도형의 기본색깔
        protected int currentLine; // 선의 두께
        /// <summary>
        /// Image used by image-based shapes, with currentReverseImage as the optional alternate
        /// image; both can be replaced later through the setters.
        /// </summary>
        protected Image currentImage;
        protected Image currentReverseImage;
        protected String currentText;
        protected String currentTag;
        protected String currentCode;
        protected String currentNum;
        /// <summary>
        /// Top-left corner stored as text "left,top", for example left 10 and top 20 give "10,20";
        /// it is set only when a constructor receives coordinates or through setCurrentLocation.
        /// </summary>
        protected String location;

        /// <summary>
        /// Needed by setSelectType, which changes the cursor of controller.parent; shapes built
        /// without a controller must not have a handle selected.
        /// </summary>
        protected DLEController controller = null;

        /// <summary>
        /// Not serialized, so it is false after deserialization until selected is called again.
        /// </summary>
        [ NonSerialized ]
        private bool bSelected;

        /// <summary>
        /// Also not serialized; after deserialization it holds the enum's default value and no
        /// cursor is set.
        /// </summary>
        [ NonSerialized ]
        private FormHeracles.SELECTTYPE selectType;

        /// <summary>
        /// Shared defaults for constructors that chain here: an empty coordinate list, black, line
        /// width 1, not selected.
        /// </summary>
        public Figure()
        {
            coordinates = new MyArrayList();
            currentColor = Color.Black;
            currentLine = 1;
            bSelected = false;
        }

        /// <summary>
        /// Every chained constructor of this form runs the defaults first and then stores the
        /// shape's single starting entry.
        /// </summary>
        public Figure( cRect rect ) : this()
        {
            add( rect );
        }

        public Figure( MyPoint p1, MyPoint p2 ) : this()
        {
            add( new cRect( p1, p2 ) );
        }

        public Figure( int left, int top, int right, int bottom ) : this()
        {
            add( new cRect( left, top, right, bottom ) );
        }

        /// <summary>
        /// The location text is built from left and top before the rectangle is stored, so it
        /// always matches the first entry.
        /// </summary>
        public Figure( int left, int top, int right, int bottom, Image img, string tag ) : this()
        {
            location = left.ToString() + "," + top.ToString();
            this.currentImage = img;
            this.currentTag = tag;

            add( new cRect( left, top, right, bottom ) );
        }

        public Figure( int left, int top, int right, int bottom, Image img, string tag, DLEController _controller ) : this()
        {
            location = left.ToString() + "," + top.ToString();
            this.currentImage = img;
            this.currentTag = tag;
            this.controller = _controller;

            add( new cRect( left, top, right, bottom ) );
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so the color stays the default Color
        /// value and the line width stays 0, and no coordinate is added.
        /// </summary>
        public Figure( Image img, Image img2, string tag, DLEController _con )
        {
            this.coordinates = new MyArrayList();
            this.currentImage = img;
            this.currentReverseImage = img2;
            this.currentTag = tag;
            this.controller = _con;
            this.bSelected = false;
        }

        public Figure( int left, int top, int right, int bottom, Image img, Image img2, string tag, DLEController _controller ) : this()
        {
            location = left.ToString() + "," + top.ToString();
            this.currentImage = img;
            this.currentReverseImage = img2;
            this.currentTag = tag;
            this.controller = _controller;

            add( new cRect( left, top, right, bottom ) );
        }

        public Figure( MyPoint point ) : this()
        {
            add( point );
        }

        public Figure( int x, int y ) : this()
        {
            add( new MyPoint( x, y ) );
        }

        /// <summary>
        /// Color-only constructors also skip the defaults: currentLine stays 0 unless a line width
        /// is passed.
        /// </summary>
        public Figure( Color c )
        {
            coordinates = new MyArrayList();
            currentColor = c;
            bSelected = false;
        }

        public Figure(Color c, Bitmap img)
        {
            coordinates = new MyArrayList( );
            currentColor = c;
            currentImage = img;
            bSelected = false;
        }

        public Figure( Color c, Color c2 )
        {
            coordinates = new MyArrayList();
            currentColor = c;
            currentColor2 = c2;
            bSelected = false;
        }

        public Figure( Color c, Color c2, int line )
        {
            coordinates = new MyArrayList();
            currentColor = c;
            currentColor2 = c2;
            currentLine = line;
            bSelected = false;
        }

        public Figure( Color c, int line )
        {
            coordinates = new MyArrayList();
            currentColor = c;
            currentLine = line;
            bSelected = false;
        }

        /// <summary>
        /// Chains to the color and line constructor and then appends the rectangle as the only
        /// entry.
        /// </summary>
        public Figure( cRect rect, Color c, Color c2, int line ) : this( c, c2, line )
        {
            add( rect );
        }

        public Figure( Image img, string tag, DLEController _con )
        {
            this.coordinates = new MyArrayList();
            this.currentImage = img;
            this.currentTag = tag;
            this.controller = _con;
            this.bSelected = false;
        }

        /// <summary>
        /// Location here comes from the rectangle's own left and top getters instead of separate
        /// integers.
        /// </summary>
        public Figure( cRect rect, Color c, Color c2, int line, string tag ) : this( c, c2, line )
        {
            location = rect.getLeft().ToString() + "," + rect.getTop().ToString();
            this.currentTag = tag;

            add( rect );
        }

        public Figure( cRect rect, Color c, Color c2, int line, string tag, string code ) : this( c, c2, line )
        {
            location = rect.getLeft().ToString() + "," + rect.getTop().ToString();
            this.currentTag = tag;
            this.currentCode = code;
       
            add( rect );
        }

        /// <summary>
        /// If building the rectangle throws, for example because p1 or p2 is null and reading x
        /// fails, an empty cRect is stored instead so the shape still has one entry.
        /// </summary>
        public Figure( MyPoint p1, MyPoint p2, Color c, Color c2, int line ) : this( c, c2, line )
        {
            try
            {
                add( new cRect( p1.x, p1.y, p2.x, p2.y ) );
            }
            catch
            {
                add( new cRect() );
            }           
        }

        /// <summary>
        /// Same fallback as the color version: any exception while reading the points leaves a
        /// default cRect as the first entry.
        /// </summary>
        public Figure( MyPoint p1, MyPoint p2, Image img, string tag, DLEController _controller ) : this( img, tag, _controller )
        {
            try
            {
                add( new cRect( p1.x, p1.y, p2.x, p2.y ) );
            }
            catch
            {
                add( new cRect() );
            }
        }      

        /// <summary>
        /// Chains to the color and line constructor, so the width comes from line and not from the
        /// default of 1.
        /// </summary>
        public Figure( int left, int top, int right, int bottom, Color c, Color c2, int line, string tag ) : this( c, c2, line )
        {
            location = left.ToString() + "," + top.ToString();
            this.currentTag = tag;

            add( new cRect( left, top, right, bottom ) );
        }

        public Figure( int left, int top, int right, int bottom, Color c, Color c2, int line, string tag, DLEController _controller ) : this( c, c2, line )
        {
            location = left.ToString()+","+top.ToString();
            this.currentTag = tag;
            this.controller = _controller;

            add( new cRect( left, top, right, bottom) );
        }
                      
        /// <summary>
        /// Keeps only one color and the display text; currentColor2 keeps its default value.
        /// </summary>
        public Figure( int left, int top, int right, int bottom, Color c, string text, DLEController _controller ) : this( c )
        {
            location = left.ToString()+","+top.ToString();
            this.currentText = text;
            this.controller = _controller;

            add( new cRect( left, top, right, bottom) );
        }

        /// <summary>
        /// Stores the bitmap through the Color and Bitmap constructor, which skips the
        /// parameterless defaults, so the line width is 0 here.
        /// </summary>
        public Figure(int left, int top, int right, int bottom, Color c, Bitmap img, DLEController _controller)
            : this(c, img)
        {
            location = left.ToString( ) + "," + top.ToString( );
            this.controller = _controller;

            add( new cRect( left, top, right, bottom ) );
        }

        public Figure( int left, int top, int right, int bottom, Color c, Color c2, string tag, DLEController _controller ) : this( c, c2 )
        {
            location = left.ToString() + "," + top.ToString();
            this.currentTag = tag;
            this.controller = _controller;

            add( new cRect( left, top, right, bottom ) );
        }

        public Figure(int left, int top, int right, int bottom, string tag, DLEController _controller) : this()
        {
            location = left.ToString() + "," + top.ToString();
            this.currentTag = tag;
            this.controller = _controller;

            add( new cRect( left, top, right, bottom ) );
        }

        public Figure( int left, int top, int right, int bottom, Color c, Color c2, string num, string code, DLEController _controller ) : this( c, c2 )
        {
            location = left.ToString() + "," + top.ToString();
            this.currentNum = num;
            this.currentCode = code;
            this.controller = _controller;

            add( new cRect( left, top, right, bottom ) );
        }

        public Figure( int left, int top, int right, int bottom, Color c, Color c2, int line, string tag, string code, DLEController _controller ) : this( c, c2, line )
        {
            location = left.ToString() + "," + top.ToString();
            this.currentTag = tag;
            this.currentCode = code;
            this.controller = _controller;

            add( new cRect( left, top, right, bottom ) );
        }

        public Figure( int left, int top, int right, int bottom, Color c, Color c2, int line, string tag, string num, string code, DLEController _controller ) : this( c, c2, line )
        {
            location = left.ToString() + "," + top.ToString();
            this.currentTag = tag;
            this.currentNum = num;
            this.currentCode = code;
            this.controller = _controller;

            add( new cRect( left, top, right, bottom ) );
        }

        /// <summary>
        /// Of the string arguments only code is stored; the first rectangle and location are set as
        /// in the other rectangle constructors.
        /// </summary>
        public Figure( int left, int top, int right, int bottom, Color c, Color c2, string innerCode, string code, string type, string mark, DLEController _controller ) : this( c, c2 )
        {
            this.location = left.ToString() + "," + top.ToString();
            this.currentCode = code;
            this.controller = _controller;

            add( new cRect( left, top, right, bottom ) );
        }

        public Figure( int left, int top, int right, int bottom, Color c, Color c2, string innerCode, string code, string num, string type, string mark, DLEController _controller ) : this( c, c2 )
        {
            this.location = left.ToString() + "," + top.ToString();
            this.currentCode = code;
            this.currentNum = num;
            this.controller = _controller;

            add( new cRect( left, top, right, bottom ) );
        }

        public Figure( int left, int top, int right, int bottom, Color c, Color c2, int line, string innerCode, string code, string type, string mark, DLEController _controller ) : this( c, c2, line )
        {
            this.location = left.ToString() + "," + top.ToString();
            this.currentCode = code;
            this.controller = _controller;

            add( new cRect( left, top, right, bottom ) );
        }

        /// <summary>
        /// Point-based shapes start with one MyPoint entry; later points are appended with add.
        /// </summary>
        public Figure( int x, int y, Color c, int line, DLEController _controller ) : this( c, line )
        {
            this.controller = _controller;
            add( new MyPoint( x, y ) );
        }

        public Figure( MyPoint point, Color c, int line, DLEController _controller ) : this( c, line )
        {
            this.controller = _controller;
            add( point );
        }

        /// <summary>
        /// Number of stored coordinate entries, used as the upper bound by getVectorElementAt.
        /// </summary>
        public int getVectorSize() { return coordinates.Count; }
        public Color getCurrentColor() { return currentColor; }
        public Color getCurrentColor2() { return currentColor2; }
        public Image getCurrentImage() { return currentImage; }
        public Image getCurrentReverseImage() { return currentReverseImage; }
        public String getCurrentNum() { return currentNum; }
        public int getCurrentLine() { return currentLine; }
        public String getCurrentTag() { return currentTag; }
        public void setCurrentTag( String _tag ) { this.currentTag = _tag; }
        public void setCurrentLocation( String s ) { this.location = s; }
        public String getCurrentCode() { return this.currentCode; }

        /// <summary>
        /// Returns the raw entry, so callers cast it to cRect or MyPoint themselves.
        /// </summary>
        public object getVectorElementAt( int n )
        {
            // Index n is valid only while n + 1 is at most the count; with 2 entries, n = 2 gives
            // 3 > 2, so a message box appears and null is returned.
            if( n + 1 > getVectorSize( ) )
            {
                MessageBox.Show( "out of bound ArrayList at Figure:getVectorElementAt()" );
                return null;
            }
            else
                return coordinates[ n ];
        }
        public FormHeracles.SELECTTYPE getSelectType()
        {
            return selectType;
        }

        public void setCurrentColor2( Color c )
        {
            this.currentColor2 = c;
        }
        public void setCurrentImage( Image i )
        {
            this.currentImage = i;
        }
        public void setCurrentReverseImage( Image i )
        {
            this.currentReverseImage = i;
        }
        /// <summary>
        /// String concatenation treats a null currentNum as empty, so the first call on a fresh
        /// shape just stores _num.
        /// </summary>
        public void appendNum( string _num )
        {
            this.currentNum += _num;
        }

        /// <summary>
        /// Only records the flag; it does not repaint or change the cursor.
        /// </summary>
        public void selected( bool b )
        {
            bSelected = b;
        }
        
        /// <summary>
        /// 선택된 개체 커서변경
        /// </summary>
        public void setSelectType( FormHeracles.SELECTTYPE type )
        {
            // The handle is stored even when no cursor case matches it.
            selectType = type;

            // Diagonal corners get diagonal resize cursors (left-top and right-bottom share
            // SizeNWSE, left-bottom and right-top share SizeNESW), side middles get VSplit and top
            // or bottom middles get HSplit; any other value leaves the current cursor unchanged.
            switch( selectType )
            {
                case FormHeracles.SELECTTYPE.LEFT_BOTTOM:
                    controller.parent.Cursor = Cursors.SizeNESW;
                    break;
                case FormHeracles.SELECTTYPE.LEFT_MIDDLE:
                    controller.parent.Cursor = Cursors.VSplit;
                    break;
                case FormHeracles.SELECTTYPE.LEFT_TOP:
                    controller.parent.Cursor = Cursors.SizeNWSE;
                    break;
                case FormHeracles.SELECTTYPE.MIDDLE_BOTTOM:
                    controller.parent.Cursor = Cursors.HSplit;
                    break;
                case FormHeracles.SELECTTYPE.MIDDLE_TOP:
                    controller.parent.Cursor = Cursors.HSplit;
                    break;
                case FormHeracles.SELECTTYPE.RIGHT_BOTTOM:
                    controller.parent.Cursor = Cursors.SizeNWSE;
                    break;
                case FormHeracles.SELECTTYPE.RIGHT_MIDDLE:
                    controller.parent.Cursor = Cursors.VSplit;
                    break;
                case FormHeracles.SELECTTYPE.RIGHT_TOP:
                    controller.parent.Cursor = Cursors.SizeNESW;
                    break;
            }
        }

        /// <summary>
        /// Both add overloads append to the end, so the first entry stays the one stored by the
        /// constructor.
        /// </summary>
        public void add( cRect rect )
        {
            coordinates.Add( rect );
        }

        public void add( MyPoint point )
        {
            coordinates.Add( point );
        }

        public bool isSelected()
        {
            return bSelected;
        }
        
        /// <summary>
        /// Subclasses decide how their entries answer emptiness, hit tests at a point, moves by an
        /// offset and painting.
        /// </summary>
        public abstract bool isEmpty();
        public abstract bool isHit(int x, int y);
        public abstract void move(int x, int y);
        public abstract void paint(Graphics g);

        /// <summary>
        /// The argument is cast straight to Figure, so it must be a Figure.
        /// </summary>
        public override bool Equals( object obj )
        {
            Figure other = ( Figure )obj;

            // Two shapes count as equal when their coordinate lists compare equal through
            // MyArrayList.Equals and their first colors match; lines, images and text fields are
            // not compared.
            if( coordinates.Equals( other.coordinates ) && currentColor == other.currentColor )
                return true;
            else
                return false;
        }

        /// <summary>
        /// Builds a new shape of the same concrete type from this shape's colors and line width,
        /// then replaces its coordinates with a clone of this list.
        /// </summary>
        public override object Clone()
        {
            Figure ret = null;

            // Only RectFigure and OvalFigure are handled; any other subclass gets null.
            if( this.GetType( ) == typeof( RectFigure ) )
                ret = new RectFigure( null, null, this.getCurrentColor( ), this.getCurrentColor2( ), this.getCurrentLine( ) );
            else if(this.GetType()==typeof(OvalFigure))
                ret=new OvalFigure(null, null, this.getCurrentColor(), this.getCurrentColor2(), this.getCurrentLine());
            else
                return null;


            // Images, text fields, location and controller are not carried over to the copy; only
            // coordinates, colors and line width are.
            ret.coordinates=(MyArrayList)(this.coordinates.Clone());
            ret.currentColor=this.currentColor;

            return ret;
        }
    }
}
