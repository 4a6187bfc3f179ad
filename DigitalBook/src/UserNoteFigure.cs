/*
 * Draws a stored rectangle as an image, using a second image while the figure is selected, scaled
 * by the view's zoom factor. Hit testing scales the same rectangle, adds the panel's scroll values
 * and sets the select type to MOVE, so a later move call shifts the rectangle by the given
 * offsets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace DigitalBook
{
	[Serializable]
	public class UserNoteFigure : Figure
	{
		DLEController controller;
		protected String tag;
		public Image img_add;
		
		public UserNoteFigure(int x1,int y1, int x2,int y2,Image img, Image img2, String _tag, DLEController _controller ):base(x1, y1, x2, y2, img, img2, _tag, _controller){

			tag = _tag;
			controller = _controller;
			currentImage = img;
			currentReverseImage = img2;
		
		}
		
		public override void paint(System.Drawing.Graphics g){
			// Works on a copy, so normalizing and zooming leave the saved, unzoomed rectangle
			// unchanged; at zoom 1.5, a left edge of 10 is drawn at 15.
			cRect rect = new cRect((cRect)this.getVectorElementAt(0));
			rect.normalizeRect();
			rect.left = Convert.ToInt32(rect.left * controller.view.zoomManager._currentZoomFactor);
			rect.right = Convert.ToInt32(rect.right * controller.view.zoomManager._currentZoomFactor);
			rect.top = Convert.ToInt32(rect.top * controller.view.zoomManager._currentZoomFactor);
			rect.bottom = Convert.ToInt32(rect.bottom * controller.view.zoomManager._currentZoomFactor);
			Rectangle r= new Rectangle(rect.getLeft(), rect.getTop(), rect.getWidth(), rect.getHeight());
			
			// A selected figure is drawn with the reverse image.
			if(isSelected()){
				
				img_add=getCurrentReverseImage();
			} else{
					
				img_add=getCurrentImage();
			}
			g.DrawImage(img_add,r);
		}
		
		public override bool isEmpty(){
			
			// Checks the stored rectangle directly, without normalizing or zooming.
			cRect rect = (cRect)this.getVectorElementAt(0);
			
			return rect.isRectEmpty();
			
		}
		
		public override bool isHit(int x, int y){
			cRect rect = new cRect((cRect)this.getVectorElementAt(0));
			rect.normalizeRect();
			// Unlike paint, this adds the scroll values; at zoom 2 with horizontal scroll 50, left
			// 10 becomes 70.
			rect.left = Convert.ToInt32(rect.left * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
			rect.right = Convert.ToInt32(rect.right * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.HorizontalScroll.Value;
			rect.top = Convert.ToInt32(rect.top * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
			rect.bottom = Convert.ToInt32(rect.bottom * controller.view.zoomManager._currentZoomFactor) + controller.displayPanel.VerticalScroll.Value;
			// This is set whether or not the point hits.
			setSelectType(FormHeracles.SELECTTYPE.MOVE);
			
			return rect.isHitPoint(x,y);
			
		}
		
		public override void move(int x, int y){
			
			// Edits the stored rectangle in place, so x and y are offsets added to all four edges.
			cRect rect = (cRect)this.getVectorElementAt(0);
			if (rect==null)
				MessageBox.Show("Error at LineFigure class, isHit method");
			
			if(getSelectType() == FormHeracles.SELECTTYPE.MOVE)rect.setRect(rect.getLeft()+x,rect.getTop()+y,rect.getRight()+x,rect.getBottom()+y);
			
			// Records the unzoomed top-left corner as "left,top" text.
			setCurrentLocation(rect.getLeft()+ ","+ rect.getTop());
		}
	}
}
