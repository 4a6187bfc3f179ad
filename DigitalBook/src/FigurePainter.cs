/*
 * Two drawable figures, an oval and a straight line, each keep their geometry as a cRect stored at
 * element 0 of the base figure's vector, in unzoomed coordinates. Both figures' paint methods
 * scale a copy of that rectangle by the controller's current zoom factor before drawing. Both
 * isHit methods also add the panel's scroll offsets, test the point, and record which handle was
 * hit through setSelectType. Their move methods then read that select type and shift the stored
 * rectangle's edges by a delta, so isHit must run before move for a drag to affect the intended
 * edges.
 */
namespace DigitalBook
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	[Serializable]
	public class OvalFigure : Figure
	{
		/// <summary>
		/// paint and isHit read the zoom factor and the display panel's scroll positions through
		/// this field.
		/// </summary>
		private DLEController controller = null;
		/// <summary>
		/// Drawn in parentheses as a label just above and left of the oval.
		/// </summary>
		protected string num;
		protected string code;
		
		public OvalFigure(MyPoint p1, MyPoint p2, Color color, Color color2, int line): 
			base(p1, p2, color, color2, line)
		{
		}

		public override void paint(Graphics g) 
		{
			// Works on a copy, so normalizing and zooming leave the stored rectangle, which move
			// edits, in model coordinates.
			cRect r = new cRect((cRect)getVectorElementAt(0));
			r.normalizeRect();
			// Convert.ToInt32 rounds to the nearest integer, with halves going to the even value:
			// left 100 at zoom 1.5 gives 150, and left 101 gives 151.5, which becomes 152.
			r.left = Convert.ToInt32(r.left * controller.view.zoomManager._currentZoomFactor);
			r.right = Convert.ToInt32(r.right * controller.view.zoomManager._currentZoomFactor);
			r.top = Convert.ToInt32(r.top * controller.view.zoomManager._currentZoomFactor);
			r.bottom = Convert.ToInt32(r.bottom * controller.view.zoomManager._currentZoomFactor);
			// The fill uses the second color and the outline the first; drawing the outline
			// afterwards keeps the border on top of the fill.
			g.FillEllipse(new SolidBrush(getCurrentColor2()),
							r.getLeft(), 
							r.getTop(), 
							r.getWidth(), 
							r.getHeight());
			SolidBrush brush = new SolidBrush(Color.Blue);
			g.DrawEllipse(new Pen(getCurrentColor(), getCurrentLine()),
							r.getLeft(), 
							r.getTop(), 
							r.getWidth(), 
							r.getHeight());
			// The label sits 10 pixels up and left of the zoomed bounding box's corner.
			g.DrawString( "(" + num + ")",
				new Font("돋움", 8, FontStyle.Regular), 
				brush, 
				new Point(r.getLeft() - 10, r.getTop() - 10) );


			// Eight handles are drawn, at the corners and edge midpoints, matching the eight
			// handle select types that isHit tests. Midpoints use integer division, so a width of
			// 7 places the middle handle 3 pixels from the left.
			if(isSelected())
			{
				MyGraphics.drawRectTracker(g, r.getLeft(), r.getTop());
				MyGraphics.drawRectTracker(g, r.getLeft() + r.getWidth() / 2, r.getTop());
				MyGraphics.drawRectTracker(g, r.getRight(), r.getTop());

				MyGraphics.drawRectTracker(g, r.getLeft(), r.getTop() + r.getHeight() / 2);
				MyGraphics.drawRectTracker(g, r.getRight(), r.getTop() + r.getHeight() / 2);

				MyGraphics.drawRectTracker(g, r.getLeft(), r.getBottom());
				MyGraphics.drawRectTracker(g, r.getLeft() + r.getWidth() / 2, r.getBottom());
				MyGraphics.drawRectTracker(g, r.getRight(), r.getBottom());
			}
		}

		/// <summary>
		/// Emptiness is judged on the stored, unzoomed rectangle.
		/// </summary>
		public override bool isEmpty()
		{
			cRect r = (cRect)getVectorElementAt(0);
			return r.isRectEmpty();
		}

		public override bool isHit(int x, int y) 
		{
			cRect r = new cRect((cRect)getVectorElementAt(0));
			r.normalizeRect();
			// Hit coordinates are compared against the zoomed rectangle plus the scroll offset.
			// For example, left 40 at zoom 2 with a horizontal scroll of 30 gives 110.
			r.left = Convert.ToInt32(r.left * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
			r.right = Convert.ToInt32(r.right * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
			r.top = Convert.ToInt32(r.top * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
			r.bottom = Convert.ToInt32(r.bottom * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;

			// Each handle is a zero-size rectangle at the handle point, inflated by 3 on each
			// side. The handles are tried in a fixed order, and the first match wins, which
			// matters when the oval is small enough for handles to overlap.
			cRect trackerRect = new cRect(r.getLeft(), r.getTop(), r.getLeft(), r.getTop());
			trackerRect.inflateRect(3, 3);
			if(trackerRect.isHitPoint(x, y))
			{
				setSelectType(FormHeracles.SELECTTYPE.LEFT_TOP);
				return true;
			}
			trackerRect = new cRect(r.getLeft(), r.getTop() + r.getHeight() / 2, r.getLeft(), r.getTop() + r.getHeight() / 2);
			trackerRect.inflateRect(3, 3);
			if(trackerRect.isHitPoint(x, y))
			{
				setSelectType(FormHeracles.SELECTTYPE.LEFT_MIDDLE);
				return true;
			}
			trackerRect = new cRect(r.getLeft(), r.getBottom(), r.getLeft(), r.getBottom());
			trackerRect.inflateRect(3, 3);
			if(trackerRect.isHitPoint(x, y))
			{
				setSelectType(FormHeracles.SELECTTYPE.LEFT_BOTTOM);
				return true;
			}
			trackerRect = new cRect(r.getLeft() + r.getWidth() / 2, r.getTop(), r.getLeft() + r.getWidth() / 2, r.getTop());
			trackerRect.inflateRect(3, 3);
			if(trackerRect.isHitPoint(x, y))
			{
				setSelectType(FormHeracles.SELECTTYPE.MIDDLE_TOP);
				return true;
			}
			trackerRect = new cRect(r.getLeft() + r.getWidth() / 2, r.getBottom(), r.getLeft() + r.getWidth() / 2, r.getBottom());
			trackerRect.inflateRect(3, 3);
			if(trackerRect.isHitPoint(x, y))
			{
				setSelectType(FormHeracles.SELECTTYPE.MIDDLE_BOTTOM);
				return true;
			}
			trackerRect = new cRect(r.getRight(), r.getTop(), r.getRight(), r.getTop());
			trackerRect.inflateRect(3, 3);
			if(trackerRect.isHitPoint(x, y))
			{
				setSelectType(FormHeracles.SELECTTYPE.RIGHT_TOP);
				return true;
			}
			trackerRect = new cRect(r.getRight(), r.getTop() + r.getHeight() / 2, r.getRight(), r.getTop() + r.getHeight() / 2);
			trackerRect.inflateRect(3, 3);
			if(trackerRect.isHitPoint(x, y))
			{
				setSelectType(FormHeracles.SELECTTYPE.RIGHT_MIDDLE);
				return true;
			}
			trackerRect = new cRect(r.getRight(), r.getBottom(), r.getRight(), r.getBottom());
			trackerRect.inflateRect(3, 3);
			if(trackerRect.isHitPoint(x, y))
			{
				setSelectType(FormHeracles.SELECTTYPE.RIGHT_BOTTOM);
				return true;
			}
			// MOVE is set even when the point misses. The result is a test against the bounding
			// rectangle, so clicks in the corners outside the ellipse still count as hits.
			setSelectType(FormHeracles.SELECTTYPE.MOVE);
			return r.isHitPoint(x, y);
		}

		/// <summary>
		/// x and y are deltas added directly to the stored rectangle, without scaling by zoom.
		/// </summary>
		public override void move(int x, int y) 
		{
			cRect r = (cRect)getVectorElementAt(0);
			if(r == null)
				MessageBox.Show("Error at LineFigure class, isHit method");
				
			// Each handle moves only the edges it controls. For example, LEFT_MIDDLE dragged by
			// (5, 8) shifts only the left edge, by 5, and ignores y.
			if(getSelectType() == FormHeracles.SELECTTYPE.LEFT_TOP)
				r.setRect(r.getLeft() + x, r.getTop() + y, r.getRight(), r.getBottom());
			else if(getSelectType() == FormHeracles.SELECTTYPE.LEFT_MIDDLE)
				r.setRect(r.getLeft() + x, r.getTop(), r.getRight(), r.getBottom());
			else if(getSelectType() == FormHeracles.SELECTTYPE.LEFT_BOTTOM)
				r.setRect(r.getLeft() + x, r.getTop(), r.getRight(), r.getBottom() + y);
			else if(getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_TOP)
				r.setRect(r.getLeft(), r.getTop() + y, r.getRight(), r.getBottom());
			else if(getSelectType() == FormHeracles.SELECTTYPE.MIDDLE_BOTTOM)
				r.setRect(r.getLeft(), r.getTop(), r.getRight(), r.getBottom() + y);
			else if(getSelectType() == FormHeracles.SELECTTYPE.RIGHT_TOP)
				r.setRect(r.getLeft(), r.getTop() + y, r.getRight() + x, r.getBottom());
			else if(getSelectType() == FormHeracles.SELECTTYPE.RIGHT_MIDDLE)
				r.setRect(r.getLeft(), r.getTop(), r.getRight() + x, r.getBottom());
			else if(getSelectType() == FormHeracles.SELECTTYPE.RIGHT_BOTTOM)
				r.setRect(r.getLeft(), r.getTop(), r.getRight() + x, r.getBottom() + y);
			else if(getSelectType() == FormHeracles.SELECTTYPE.MOVE)
				r.setRect(r.getLeft() + x, r.getTop() + y, r.getRight() + x, r.getBottom() + y);
		}
	}

	[Serializable]
	public class LineFigure : Figure
	{
		/// <summary>
		/// Set by the constructor; paint and isHit read zoom and scroll through it.
		/// </summary>
		private DLEController controller = null;
		protected string tag;
		protected string text;
		protected string code;
		protected string num;

		/// <summary>
		/// The tag, num, code and controller go to the base constructor, and this class also keeps
		/// its own copies in its fields.
		/// </summary>
		public LineFigure(int x1, int y1, int x2, int y2, Color color, Color color2, int line, 
			string tag, string num, string code, 
			DLEController _controller): 
			base(x1, y1, x2, y2, color, color2, line, tag, num, code, _controller)
		{
			controller = _controller;
			this.tag = tag;
			this.code = code;
			this.num = num;
		}

		public override void paint(Graphics g) 
		{
			// Unlike the oval, the rectangle is not normalized here, because (left, top) and
			// (right, bottom) are the two endpoints of the line drawn below.
			cRect r = new cRect((cRect)getVectorElementAt(0));
			r.left = Convert.ToInt32(r.left * controller.view.zoomManager._currentZoomFactor);
			r.right = Convert.ToInt32(r.right * controller.view.zoomManager._currentZoomFactor);
			r.top = Convert.ToInt32(r.top * controller.view.zoomManager._currentZoomFactor);
			r.bottom = Convert.ToInt32(r.bottom * controller.view.zoomManager._currentZoomFactor);
			g.DrawLine(new Pen(getCurrentColor(), getCurrentLine()),
							r.getLeft(), 
							r.getTop(), 
							r.getRight(), 
							r.getBottom());

			// Only the two endpoints get handles.
			if(isSelected())
			{
				MyGraphics.drawRectTracker(g, r.getLeft(), r.getTop());
				MyGraphics.drawRectTracker(g, r.getRight(), r.getBottom());
			}
		}

		/// <summary>
		/// The line counts as empty when both endpoints coincide, giving zero width and zero
		/// height.
		/// </summary>
		public override bool isEmpty()
		{
			cRect r = (cRect)getVectorElementAt(0);
			if(r.getWidth() == 0 && r.getHeight() == 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The select type is always set to MOVE here, so a line hit through this method is dragged
		/// as a whole.
		/// </summary>
		public override bool isHit(int x, int y) 
		{
			cRect r = new cRect((cRect)getVectorElementAt(0));
			r.left = Convert.ToInt32(r.left * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
			r.right = Convert.ToInt32(r.right * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
			r.top = Convert.ToInt32(r.top * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
			r.bottom = Convert.ToInt32(r.bottom * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;

			setSelectType(FormHeracles.SELECTTYPE.MOVE);
			return MyMath.isLineHit(r, x, y);
		}

		public override void move(int x, int y) 
		{
			cRect r = (cRect)getVectorElementAt(0);
			if(r == null)
				MessageBox.Show("Error at LineFigure class, isHit method");
				
			// LEFT_TOP moves only the first endpoint, and RIGHT_BOTTOM moves only the second.
			if(getSelectType() == FormHeracles.SELECTTYPE.LEFT_TOP)
				r.setRect(r.getLeft() + x, r.getTop() + y, r.getRight(), r.getBottom());
			else if(getSelectType() == FormHeracles.SELECTTYPE.RIGHT_BOTTOM)
				r.setRect(r.getLeft(), r.getTop(), r.getRight() + x, r.getBottom() + y);
			else if(getSelectType() == FormHeracles.SELECTTYPE.MOVE)
				r.setRect(r.getLeft() + x, r.getTop() + y, r.getRight() + x, r.getBottom() + y);
			// Records the first endpoint as text "left,top", e.g. "120,45" after moving a line
			// starting at (100,40) by (20,5).
			setCurrentLocation(r.getLeft() + "," + r.getTop());
		}
	}
}
