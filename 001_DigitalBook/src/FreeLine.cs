using System;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DigitalBook {
        [Serializable]
	class FreeLine : ISerializable {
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
		public FreeLine() {
			pen = Pens.Black;
			points = new List<Point>();
		}

		/// <summary>
		/// Rebuilds a new pen from only the saved colour and width, so other pen settings are not
		/// restored.
		/// </summary>
		public FreeLine(SerializationInfo info, StreamingContext ctxt) {
			Color color = (Color)info.GetValue("color", typeof(Color));
			float width = (float)info.GetDouble("width");
			pen = new Pen(color, width);

			points = new List<Point>();
			// Reads exactly "count" indexed entries; the key names must match those written in
			// GetObjectData.
			int count = info.GetInt32("count");
			for (int i = 0; i < count; i++) {
				Point temp = (Point)info.GetValue("points["+i+"]", typeof(Point));
				points.Add(temp);
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			info.AddValue("color", pen.Color);
			info.AddValue("width", pen.Width);

			info.AddValue("count", points.Count);
			for (int i = 0; i < points.Count; i++)
				info.AddValue("points["+i+"]", points[i]);
		}
	}
}
