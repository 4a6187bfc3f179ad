/*
 * Draws a user-supplied image stretched over a rectangle kept as vector element 0, in unzoomed
 * coordinates. paint and isHit work on a copy scaled by the view's zoom factor, and isHit also
 * adds the display panel's scroll offsets. isHit sets the select type to MOVE before testing, so a
 * following move call shifts the stored rectangle by its x,y offsets. move then records the new
 * top-left corner as a "left,top" string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalBook
{
	[Serializable]
	public class UserImageFigure : Figure
	{
		/// <summary>
		/// Gives access to the zoom manager and display panel used for scaling and scrolling.
		/// </summary>
		DLEController controller;
		protected string tag;

		/// <summary>
		/// Holds the image drawn by the most recent paint call.
		/// </summary>
		public Image img_add;

		public UserImageFigure(int x1,int y1,int x2,int y2,
			Image img, string tag,
			DLEController _controller) 
					:base(x1,y1,x2,y2,img, tag,_controller )
		{
			controller = _controller;
			this.tag = tag;
			currentImage = img;
		}

		public override void paint(Graphics g)
		{
			// The copy keeps normalizeRect and zoom scaling from altering the stored rectangle.
			// With zoom 1.5, left 10 becomes 15; Convert.ToInt32 rounds halves to even, so 2.5
			// becomes 2.
			cRect m_rect = new cRect((cRect) getVectorElementAt(0));
			m_rect.normalizeRect();
			m_rect.left = Convert.ToInt32(m_rect.left * controller.view.zoomManager._currentZoomFactor);
			m_rect.right = Convert.ToInt32(m_rect.right * controller.view.zoomManager._currentZoomFactor);
			m_rect.top = Convert.ToInt32(m_rect.top * controller.view.zoomManager._currentZoomFactor);
			m_rect.bottom = Convert.ToInt32(m_rect.bottom * controller.view.zoomManager._currentZoomFactor);

			Rectangle rect = 
				new Rectangle(
					m_rect.getLeft(), 
					m_rect.getTop(), 
					m_rect.getWidth(), 
					m_rect.getHeight());

			img_add = getCurrentImage();
			g.DrawImage(img_add,rect);

			// Selection handles go at the four corners and the four edge midpoints.
			if(isSelected()){
				MyGraphics.drawRectTracker(g,m_rect.getLeft(),m_rect.getTop());
				MyGraphics.drawRectTracker(g,m_rect.getLeft()+m_rect.getWidth()/2,m_rect.getTop());
				MyGraphics.drawRectTracker(g,m_rect.getRight(),m_rect.getTop());
				MyGraphics.drawRectTracker(g,m_rect.getLeft(),m_rect.getTop()+m_rect.getHeight()/2);
				MyGraphics.drawRectTracker(g,m_rect.getRight(),m_rect.getTop()+m_rect.getHeight()/2);
				MyGraphics.drawRectTracker(g,m_rect.getLeft(),m_rect.getBottom());
				MyGraphics.drawRectTracker(g,m_rect.getLeft()+m_rect.getWidth()/2,m_rect.getBottom());
				MyGraphics.drawRectTracker(g,m_rect.getRight(),m_rect.getBottom());

			}

		}

		public override bool isEmpty()
		{
			// Checks the stored rectangle itself, without copying or normalizing it.
			cRect m_rect = (cRect) getVectorElementAt(0);
			return m_rect.isRectEmpty();
		}

		public override bool isHit(int x,int y)
		{
			cRect m_rect = new cRect((cRect) getVectorElementAt(0));
			
			m_rect.normalizeRect();

			// Unlike paint, the scaled edges are also shifted by the panel's current horizontal
			// and vertical scroll values before x,y is tested.
			m_rect.left = Convert.ToInt32(m_rect.left * controller.view.zoomManager._currentZoomFactor)+controller.displayPanel.HorizontalScroll.Value;
			m_rect.right = Convert.ToInt32(m_rect.right * controller.view.zoomManager._currentZoomFactor)+controller.displayPanel.HorizontalScroll.Value;
			m_rect.top = Convert.ToInt32(m_rect.top * controller.view.zoomManager._currentZoomFactor)+controller.displayPanel.VerticalScroll.Value;
			m_rect.bottom = Convert.ToInt32(m_rect.bottom * controller.view.zoomManager._currentZoomFactor)+controller.displayPanel.VerticalScroll.Value;

			setSelectType(FormHeracles.SELECTTYPE.MOVE);
			return m_rect.isHitPoint(x,y);
		}

		public override void move(int x,int y)
		{
			// Not a copy: the stored rectangle is changed in place, with x and y added unscaled.
			cRect m_rect = (cRect) getVectorElementAt(0);
			if(m_rect == null)
				MessageBox.Show("Error at LineFigure class, isHit method");
			if(getSelectType() == FormHeracles.SELECTTYPE.MOVE)
				m_rect.setRect(m_rect.getLeft()+x,m_rect.getTop()+y ,m_rect.getRight()+x,m_rect.getBottom()+y);
			
			// Runs for every select type. For example, left 30 and top 40 give "30,40".
			setCurrentLocation(m_rect.getLeft()+","+m_rect.getTop());
		}
	
	}
}
