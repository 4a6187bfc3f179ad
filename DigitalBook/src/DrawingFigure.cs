/*
 * Defines the abstract base for drawable shapes: each one stores a colour, a line width, a zoom
 * factor, a "left,top" location string and a list of cRect coordinates. Subclasses implement
 * painting, hit testing, moving and the emptiness check. They read their geometry from this list,
 * usually from its first element. Custom ISerializable support writes and reads the five stored
 * fields by name. The selection flag is not saved, so it is reset by every save and load.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security.Permissions;
using System.Xml.Serialization;
using Microsoft.Win32;
using DigitalBook;
namespace DigitalBook
{
    [Serializable]

    public abstract class DrawingFigure: CloneObject, IDrawable, ISerializable
    {
            /// <summary>
            /// The bounds constructor puts a single cRect here at index 0. Shape subclasses read
            /// and move that element.
            /// </summary>
            protected MyArrayList coordinates;
            protected Color currentColor;
            protected int currentLine;
            /// <summary>
            /// Built as "left,top" text from the initial bounds; for example, left 10 and top 20
            /// give "10,20".
            /// </summary>
            protected string location;
            protected double zoom;

            /// <summary>
            /// Left out of serialization by the attribute and by GetObjectData, so a deserialized
            /// figure always starts unselected.
            /// </summary>
            [NonSerialized]
            private bool bSelected;
            /// <summary>
            /// Leaves coordinates null, so add fails until setCurrentCoor or deserialization
            /// assigns a list.
            /// </summary>
            public DrawingFigure()
            {
            }

            /// <summary>
            /// Starts with an empty coordinate list, so shapes built this way have no rectangle
            /// until add is called.
            /// </summary>
            public DrawingFigure(Color c, int line) : this()
            {	
                coordinates = new MyArrayList();
                currentColor = c;
                currentLine = line;
            }

            public DrawingFigure(int left, int top, int right, int bottom, Color c, int line, double _zoom)
                : this(c, line)
            {
                location = left.ToString() + ',' + top.ToString();
                zoom = _zoom;
                add(new cRect(left, top, right, bottom));
            }

            public int getVectorSize()
            {
                return coordinates.Count;
            }

            public Color getCurrentColor()
            {
                return currentColor;
            }

            public int getCurrentLine()
            {
                return currentLine;
            }

            public double getCurrentZoom()
            {
                return zoom;
            }

            public string getLocation()
            {
                return location;
            }

            /// <summary>
            /// Checks only the upper bound: n equal to or above Count shows a message box and
            /// returns null, which callers must handle. A negative n is not caught here.
            /// </summary>
            public object getVectorElementAt(int n)
            {
                if (n + 1 > getVectorSize())
                {
                    MessageBox.Show("out of bound ArrayList at Figure:getVectorElementAt()");
                    return null;
                }
                else
                    return coordinates[n];
            }
            public void setCurrentColor(Color c)
            {
                currentColor = c;
            }

            public void setCurrentLocation(string s)
            {
                location = s;
            }
            public void setCurrentLine(int line)
            {
                currentLine = line;
            }
            public void setCurrentZoom(double _zoom)
            {
                zoom = _zoom;
            }
            /// <summary>
            /// Keeps the list reference as given, so later changes the caller makes to that list
            /// show up in this figure.
            /// </summary>
            public void setCurrentCoor(MyArrayList _coordinates)
            {
                coordinates = _coordinates;
            }

                     

            public bool isSelected()
            {
                return bSelected;
            }

            public void add(cRect rect)
            {
                coordinates.Add(rect);
            }

            /// <summary>
            /// Compares only coordinates and colour; line width, zoom and location are ignored. Null
            /// or an object of another type is not equal.
            /// </summary>
            public override bool Equals(Object obj)
            {
                DrawingFigure other = obj as DrawingFigure;
                if (other != null && coordinates.Equals(other.coordinates) && currentColor == other.currentColor)
                    return true;
                else return false;
            }
            //Since implements ISerializable interface we just declares these two methodw

            //This special constructor is used to deserilize values. SerializationInfo represents all the information to the reconstruct an object
            public DrawingFigure(SerializationInfo info, StreamingContext ctxt) : this()
            {
                coordinates = (MyArrayList)info.GetValue("coordinates", typeof(MyArrayList));
                currentColor = (Color)info.GetValue("currentColor", typeof(Color));
                currentLine = info.GetInt32("currentLine");
                location = info.GetString("location");
                zoom = info.GetDouble("zoom");
            }
            /// <summary>
            /// Writes exactly the five persisted fields; the selection flag is not included.
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                info.AddValue("coordinates", coordinates);
                info.AddValue("currentColor", currentColor);
                info.AddValue("currentLine", currentLine);
                info.AddValue("location", location);
                info.AddValue("zoom", zoom);
            }
            /// <summary>
            /// Each concrete shape supplies these; paint and isHit are expected to apply the zoom
            /// factor to the stored coordinates.
            /// </summary>
            public abstract bool isEmpty();
            public abstract bool isHit(int x, int y, int HValue, int VValue);
            public abstract void move(int x, int y);
            public abstract void paint(Graphics g);
    }
}
