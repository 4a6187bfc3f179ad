/*
 * Stores one freehand stroke (a pen, the points it passes through and the zoom it was drawn at)
 * and saves it through custom serialization. GetObjectData and the serialization constructor must
 * use the same key names.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DigitalBook {
        [Serializable]
	public class FreeLines : ISerializable {
		Pen pen;
		public Pen Pen {
			get { return pen; }
			set { pen = value; }
		}
		List<Point> points;
		public List<Point> Points {
			get { return points; }
			set { points = value; }
		}
		/// <summary>
		/// Zoom factor at the time the line was drawn; Points are in that zoom's pixels.
		/// </summary>
		double zoom;
		public double Zoom {
			get { return zoom; }
			set { zoom = value; }
		}
		/// <summary>
		/// Zoom is left at 0 here, so callers set it after construction.
		/// </summary>
		public FreeLines() {
			pen = Pens.Black;
			points = new List<Point>();
		}

		public FreeLines(SerializationInfo info, StreamingContext ctxt) {
			Color color = (Color)info.GetValue("color", typeof(Color));
			// Width was saved as a float and is read back through GetDouble, then narrowed to
			// float.
			float width = (float)info.GetDouble("width");
			pen = new Pen(color, width);
			zoom = info.GetDouble("zoom");

			points = new List<Point>();
			int count = info.GetInt32("count");
			for (int i = 0; i < count; i++) {
				points.Add((Point)info.GetValue("points["+i+"]", typeof(Point)));
			}
		}

		/// <summary>
		/// Only the pen's color and width are saved, so any other pen settings are lost on reload.
		/// Points are flattened into keys "points[0]", "points[1]" and so on, and the count is
		/// stored so the constructor knows how many to read.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			info.AddValue("color", pen.Color);
			info.AddValue("width", pen.Width);
			info.AddValue("zoom", zoom);

			info.AddValue("count", points.Count);
			for (int i = 0; i < points.Count; i++)
				info.AddValue("points["+i+"]", points[i]);
		}
	}
}
