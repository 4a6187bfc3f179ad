/*
 * Keeps per-page annotation state for an open PDF page: free-hand strokes, drawn shapes,
 * link-style figures and memorize rectangles. It selects, hit-tests, moves and deletes them, and
 * finds PDF words inside a dragged rectangle. Every page collection is an array indexed by page
 * number, built by InitiallizeFrm, and most methods act only on currentPageNumber. Free lines,
 * drawing figures and pen settings go to three binary files in SaveFile and are read back by the
 * matching Load methods. Selection passes through the shared m_selectedObj, which the find methods
 * feed and Del consumes, and m_selectIndex is shared scratch state for the hit-test loops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Datalogics.PDFL;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Collections;
using Point = System.Drawing.Point;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;

namespace DigitalBook
{
    public partial class DLEController
    {
        public delegate void PageChange(string displayablePageNumber);

        /// <summary>
        /// Deletes the first item on the current page's memorize list that Equals f, taking items
        /// through getMemoObjElementAt, and stops after that one removal; if nothing matches, the
        /// list is left unchanged.
        /// </summary>
        private void removeMemorize(object f)
        {
            for (int i = 0; i < MemorizeList[currentPageNumber].Count; i++)
            {
                object item = getMemoObjElementAt(i);
                if (item.Equals(f))
                {
                    MemorizeList[currentPageNumber].RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Same first-match removal as removeMemorize, but on the current page's objList through
        /// getObjElementAt.
        /// </summary>
        private void removeObject(object f)
        {
            for (int i = 0; i < objList[currentPageNumber].Count; i++)
            {
                object item = getObjElementAt(i);
                if (item.Equals(f))
                {
                    objList[currentPageNumber].RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Deletes every drawing figure and free-hand stroke on the current page that lies inside
        /// rect, such as a rubber-band eraser area.
        /// </summary>
        public void removeUserDrawing(Rectangle rect)
        {
            // Walks backwards so that removing entry i does not shift the entries still to be
            // checked.
            for (int i = UserDrawingList[currentPageNumber].Count-1; i >= 0; i--)
            {
                DrawingFigure df = UserDrawingList[currentPageNumber][i];
                // A figure's placement is taken from its first vector element, which must be a
                // cRect or the cast throws.
                cRect tmp = (cRect)df.getVectorElementAt(0);
                if (tmp.isIn(rect, this))
                    UserDrawingList[currentPageNumber].Remove(df);
            }

            for (int i = paths[currentPageNumber].Count - 1; i >= 0; --i)
            {
                FreeLines fl = paths[currentPageNumber][i];


                // The starting values are sentinels: any real point below 9999 pulls the minimum
                // down, and any point above 0 pushes the maximum up.
                Point ptMin=new Point(9999,9999);
                Point ptMax=new Point(0,0);
                // The stroke's bounding box: every point, each axis on its own.
                for (int j = 0; j < fl.Points.Count; ++j)
                {
                    if (ptMin.X > fl.Points[j].X) ptMin.X = fl.Points[j].X;
                    if (ptMin.Y > fl.Points[j].Y) ptMin.Y = fl.Points[j].Y;

                    if (ptMax.X < fl.Points[j].X) ptMax.X = fl.Points[j].X;
                    if (ptMax.Y < fl.Points[j].Y) ptMax.Y = fl.Points[j].Y;
                }
                

                // Example: points (10,20) and (30,5) give min (10,5) and max (30,20), so a rect
                // from (0,0) to (40,40) removes the stroke. A stroke with no points keeps
                // (9999,9999) and (0,0), so it is removed when rect.Right and Bottom are above 0
                // and Left and Top are below 9999.
                if (isIn(ptMin, ptMax, rect))
                    paths[currentPageNumber].Remove(fl);
            }
        }


        /// <summary>
        /// Clears the selection flag on every figure of the current page in both objList and
        /// MemorizeList, and drops m_selectedObj whenever either collection exists.
        /// </summary>
        public void allFiguresNotSelected()
        {
            if (objList != null)
            {
                for (int i = 0; i < objList[currentPageNumber].Count; i++)
                {
                    object item = getObjElementAt(i);
                    // PictureBox and Label entries share objList with figures but have no selected
                    // method, so only the other entries are cast to Figure.
                    if ((item.GetType() != typeof(PictureBox))
                        && (item.GetType() != typeof(Label)))
                    {
                            ((Figure)item).selected(false);
                    }
                }

                m_selectedObj = null;
            }

            if (MemorizeList != null)
            {
                for (int i = 0; i < MemorizeList[currentPageNumber].Count; i++)
                {
                    object item = getMemoObjElementAt(i);
                    ((Figure)item).selected(false);
                }

                m_selectedObj = null;
            }
        }

        /// <summary>
        /// Hit-tests only exact RectFigure items on the memorize list. Because the loop does not
        /// stop on a hit, the last matching index wins, so a later item in the list is chosen over
        /// an earlier one that overlaps it.
        /// </summary>
        public object findFigureByPointForMemorize(int x, int y)
        {
            for (int i = 0; i < MemorizeList[currentPageNumber].Count; i++)
            {
                object item = getMemoObjElementAt(i);
                if (item.GetType() == typeof(RectFigure))
                {
                    RectFigure tmp = (RectFigure)item;
                    if (tmp.isHit(x, y))
                        m_selectIndex = i;
                }
            }
            // m_selectIndex stays -1 when nothing was hit, which yields null.
            if (MemorizeList[currentPageNumber].Count == 0 || m_selectIndex == -1) return null;
            object ifigure = getMemoObjElementAt(m_selectIndex);
            // Resetting to -1 after a hit lets the next search start from the "no hit" state.
            m_selectIndex = -1;
            return ifigure;
        }


        /// <summary>
        /// Same last-hit search over objList, limited to the listed user figure types plus
        /// RectFigure. GetType equality is used, so a subclass of these types is not matched.
        /// </summary>
        public object findFigureByPointForUser(int x, int y)
        {
            for (int i = 0; i < objList[currentPageNumber].Count; i++)
            {
                object item = getObjElementAt(i);
                if (item.GetType() == typeof(UserLinkFigure)
                    || item.GetType() == typeof(UserAudioFigure)
                    || item.GetType() == typeof(UserBookmarkFigure)
                    || item.GetType() == typeof(UserFileFigure)
                    || item.GetType() == typeof(UserImageFigure)
                    || item.GetType() == typeof(UserLinkImgFigure)
                    || item.GetType() == typeof(UserNoteFigure) 
                    || item.GetType() == typeof(RectFigure))
                {
                    Figure tmp = (Figure)item;
                    if (tmp.isHit(x, y))
                        m_selectIndex = i;
                }
            }
            if (objList[currentPageNumber].Count == 0 || m_selectIndex == -1) return null;
            object ifigure = getObjElementAt(m_selectIndex);
            m_selectIndex = -1;
            return ifigure;
        }

        /// <summary>
        /// Removes at most one item at (x, y). Free-hand strokes are tested first, segment by
        /// segment, and the first hit stroke is removed. Only if no stroke is hit are drawing
        /// figures tested, with HValue and VValue passed to their isHit. Returns true if something
        /// was removed.
        /// </summary>
        public bool removePathByPoint(int x, int y, int HValue, int VValue, remove_type removeType)
        {
            for (int i = 0; i < paths[currentPageNumber].Count; i++)
            {
                FreeLines fl = paths[currentPageNumber][i];
                // Segments join points j and j+1, so a stroke with a single point has no segment
                // and can never be hit here.
                for (int j = 0; j < fl.Points.Count - 1; j++)
                {
                    if (isHit2(fl.Points[j], fl.Points[j + 1], x, y, removeType))
                    {
                        paths[currentPageNumber].Remove(fl);
                        return true;
                    }
                }
            }


            for (int i = 0; i < UserDrawingList[currentPageNumber].Count; i++)
            {
                DrawingFigure df = UserDrawingList[currentPageNumber][i];
                if(df.isHit(x,y,HValue,VValue))
                {
                    UserDrawingList[currentPageNumber].Remove(df);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tests whether (px, py) is near the segment from pt to pt2. The point must first lie in
        /// the segment's bounding box, grown by 3 through inflateRect. Then the distance to the
        /// line is measured along one axis.
        /// </summary>
        public bool isHit2(Point pt, Point pt2, int px, int py, remove_type removeType)
        {
            int x = pt.X;
            int x2 = pt2.X;
            int y = pt.Y;
            int y2 = pt2.Y;

            // normalizeRect is called before inflating because the two end points may come in any
            // order.
            cRect screenRect = new cRect(x, y, x2, y2);
            screenRect.normalizeRect();
            screenRect.inflateRect(3, 3);

            if (!screenRect.isHitPoint(px, py)) return false;

            // Vertical and horizontal segments are handled first. This also keeps the slope from
            // dividing by zero below, and keeps tempx from dividing by a zero slope.
            if (x == x2) return Math.Abs(px - x) < 4;
            if (y == y2) return Math.Abs(py - y) < 4;
            // Line y = slope*x + b. tempx is the line's x at height py, and tempy is the line's y
            // at px. Example: (0,0) to (10,10) gives slope 1 and b 0; a click at (5,8) gives tempx
            // 8 and tempy 5, a gap of 3 on either axis.
            double slope = (double)(y - y2) / (double)(x - x2);
            double b = y - slope * x;

            double tempx = (py - b) / slope;
            double tempy = (slope * px) + b;

            // The smaller of the horizontal and vertical gaps must be under 5 for
            // remove_type.normal and under 20 for any other type. The gap of 3 in the example
            // above therefore hits in both modes.
            if(removeType==remove_type.normal) return Math.Min(Math.Abs(tempx - px), Math.Abs(tempy - py)) < 5;
            else return Math.Min(Math.Abs(tempx - px), Math.Abs(tempy - py)) < 20;
        }
        /// <summary>
        /// True when the box from pt (minimum corner) to pt2 (maximum corner) lies strictly inside
        /// rect; a box that touches an edge of rect does not count.
        /// </summary>
        public bool isIn(Point pt, Point pt2, Rectangle rect)
        {
            if (rect.Left < pt.X && rect.Top < pt.Y && rect.Right > pt2.X && rect.Bottom > pt2.Y)
                return true;
            return false;
   
        }


        /// <summary>
        /// Last-hit search over objList for both the book's link, image, audio, file, link-image
        /// and bookmark figures and their user variants, plus user notes. Unlike
        /// findFigureByPointForUser, RectFigure is not included here.
        /// </summary>
        public object findFigureByPoint2(int x, int y)
        {
            for (int i = 0; i < objList[currentPageNumber].Count; i++)
            {
                object item = getObjElementAt(i);
                if (item.GetType() == typeof(UserLinkFigure)
                    || item.GetType() == typeof(LinkFigure)
                    || item.GetType() == typeof(ImageFigure)
                    || item.GetType() == typeof(UserImageFigure)
                    || item.GetType() == typeof(AudioFigure)
                    || item.GetType() == typeof(UserAudioFigure)
                    || item.GetType() == typeof(FileFigure)
                    || item.GetType() == typeof(UserFileFigure)
                    || item.GetType() == typeof(LinkImgFigure)
                    || item.GetType() == typeof(UserLinkImgFigure)
                    || item.GetType() == typeof(UserBookmarkFigure)
                    || item.GetType() == typeof(BookmarkFigure)
                    || item.GetType() == typeof(UserNoteFigure))
                {
                    Figure tmp = (Figure)item;
                    if (tmp.isHit(x, y))
                        m_selectIndex = i;
                }
            }
            if (objList[currentPageNumber].Count == 0 || m_selectIndex == -1) return null;
            object ifigure = getObjElementAt(m_selectIndex);
            m_selectIndex = -1;
            return ifigure;
        }

        /// <summary>
        /// Both arguments are "x,y" text. Only the first two comma-separated tokens are read, and
        /// Convert.ToInt32 throws if a token is not an integer. A string with no comma fails on
        /// index 1.
        /// </summary>
        bool isNear(string obj, string instance)
        {
            String[] objTokens = obj.Split(',');
            String[] instanceTokens = instance.Split(',');

            int x = Convert.ToInt32(objTokens[0]);
            int y = Convert.ToInt32(objTokens[1]);

            int ix = Convert.ToInt32(instanceTokens[0]);
            int iy = Convert.ToInt32(instanceTokens[1]);

            // Example: "100,200" and "104,195" differ by 4 and 5, both within 6, so the result is
            // true. A difference of 7 on either axis gives false.
            if (Math.Abs(x - ix) <= 6 && Math.Abs(y - iy) <= 6)
                return true;

            return false;
        }

        public void allFlashObjNotSelected()
        {
            if(selectFlashObj!=null)
                selectFlashObj = null;
        }

        public void deleteAnnotation()
        {
            if (m_selectedObj != null)
                Del();
        }

        /// <summary>
        /// Moves the selection by (x, y) only when it is exactly a UserLinkFigure. The drawing
        /// control is repainted in every case.
        /// </summary>
        public void MoveLinkFigure(int x, int y)
        {

            if (m_selectedObj != null
                && m_selectedObj.GetType() == typeof(UserLinkFigure))
            {
                Figure fig = (Figure)m_selectedObj;
                fig.move(x, y);
            }
            view.userDrawingControl.Refresh();
        }

        /// <summary>
        /// Deletes the selected figure from the current page, then clears all selection and
        /// repaints.
        /// </summary>
        public void Del()
        {
            // The document is marked changed before any check, so this flag is set even when
            // nothing ends up deleted.
            document.alteredSinceOpened = true;
            // Picture boxes and flash objects can be the selection, but this method never removes
            // them.
            if (m_selectedObj != null
                && m_selectedObj.GetType() != typeof(PictureBox) &&
                m_selectedObj.GetType() != typeof(UserC_flash))
            {
                if (m_selectedObj.GetType() == typeof(RectFigure))
                {
                    RectFigure rect = (RectFigure)m_selectedObj;
                    // A RectFigure is removed from the memorize list only if it is selected and
                    // its tag equals this fixed text. The form in parent.parent.mmForm is then
                    // refreshed when validateForm returns false for it.
                    if (rect.isSelected() && rect.getCurrentTag() == "암기장")
                    {
                        removeMemorize(m_selectedObj);
                        if(!parent.parent.validateForm(parent.parent.mmForm))
                            parent.parent.mmForm.RefreshForm(false);
                    }
                }

                else
                {
                    // Line figures are removed without asking. The user figure types below are
                    // removed only after the user answers Yes to a confirmation box. Any other
                    // type, such as the book's own LinkFigure, is left in place.
                    if (m_selectedObj.GetType() == typeof(LineFigure))
                    {
                        Figure fig = (Figure)m_selectedObj;
                        if (fig.isSelected())
                            removeObject(m_selectedObj);
                    }

                    else if (m_selectedObj.GetType() == typeof(UserNoteFigure))
                    {
                        if (DialogResult.Yes == MessageBox.Show("정말로 삭제하시겠습니까?", "디지털참고서 삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                        {
                            Figure fig = (Figure)m_selectedObj;
                            if (fig.isSelected())
                                removeObject(m_selectedObj);
                        }
                    }

                    else if (m_selectedObj.GetType() == typeof(UserAudioFigure))
                    {
                        if (DialogResult.Yes == MessageBox.Show("정말로 삭제하시겠습니까?", "디지털참고서 삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                        {
                            Figure fig = (Figure)m_selectedObj;
                            if (fig.isSelected())
                                removeObject(m_selectedObj);
                        }
                    }

                    else if (m_selectedObj.GetType() == typeof(UserFileFigure))
                    {
                        if (DialogResult.Yes == MessageBox.Show("정말로 삭제하시겠습니까?", "디지털참고서 삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                        {
                            Figure fig = (Figure)m_selectedObj;
                            if (fig.isSelected())
                                removeObject(m_selectedObj);
                        }
                    }

                    else if (m_selectedObj.GetType() == typeof(UserImageFigure))
                    {
                        if (DialogResult.Yes == MessageBox.Show("정말로 삭제하시겠습니까?", "디지털참고서 삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                        {
                            Figure fig = (Figure)m_selectedObj;
                            if (fig.isSelected())
                                removeObject(m_selectedObj);
                        }
                    }
                    else if (m_selectedObj.GetType() == typeof(UserBookmarkFigure))
                    {
                        if (DialogResult.Yes == MessageBox.Show("정말로 삭제하시겠습니까?", "디지털참고서 삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                        {
                            Figure fig = (Figure)m_selectedObj;
                            if (fig.isSelected())
                                removeObject(m_selectedObj);
                        }
                    }
                    else if (m_selectedObj.GetType() == typeof(UserLinkFigure))
                    {
                        if (DialogResult.Yes == MessageBox.Show("정말로 삭제하시겠습니까?", "디지털참고서 삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                        {
                            Figure fig = (Figure)m_selectedObj;
                            if (fig.isSelected())
                                removeObject(m_selectedObj);
                        }
                    }
                    else if (m_selectedObj.GetType() == typeof(UserLinkImgFigure))
                    {
                        if (DialogResult.Yes == MessageBox.Show("정말로 삭제하시겠습니까?", "디지털참고서 삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                        {
                            Figure fig = (Figure)m_selectedObj;
                            if (fig.isSelected())
                                removeObject(m_selectedObj);
                        }
                    }
                }
            }
            // allFiguresNotSelected also sets m_selectedObj to null, so a second Del does nothing
            // until a new selection is made.
            allFiguresNotSelected();
            allFlashObjNotSelected();
            view.userDrawingControl.Refresh();
        }

        /// <summary>
        /// Loads the page images from an "Image" folder next to the book file: FilePath with its
        /// extension cut off, plus "\Image". Each image is registered in m_imgList and in
        /// ImgSetList, paired with a second image.
        /// </summary>
        private void SetImg()
        {

			#region 피사체이미지 로드
			
			string[] files=null;

			try
			{
				// Any failure, such as a missing folder or a FilePath with no '.', which makes
				// Substring throw, leaves files null, and then no images are loaded.
				files = Directory.GetFiles(FilePath.Substring(0, FilePath.LastIndexOf('.')) + "\\Image", "*.jpg");
			}
			catch(Exception ex)
			{
				files = null;
			}

	        if (files != null)
			{
				// The character just before ".jpg" decides the role. For "p01.jpg" it is '1' and
				// the file is loaded. For "p01r.jpg" it is 'r' and the file is skipped, because it
				// is only the partner image.
				foreach (string file in files)
				{
				        //cliping img end with r.jpg name
					if (file.Substring(file.Length - 5, 1) == "r")
						continue;
                   	        Image img = Image.FromFile(Path.GetFullPath(file), true);
					Image img2;
					
					try
					{
						// The partner is the same name with "r.jpg" in place of ".jpg".
						img2= Image.FromFile(Path.GetFullPath(file.Substring(0, file.Length - 4) + "r.jpg"), true);
	                    	        }
	                    	        catch (Exception ex)
	                    	        {
	                        		// Without a partner file, the same image is loaded again as
	                        		// the second image.
	                        		img2 = Image.FromFile(Path.GetFullPath(file), true);
	                    		}

					this.m_imgList.Images.Add(img);
					// The image was just appended, so its index is the last key position, and that
					// position then gets the file name without extension as its key.
					int index = m_imgList.Images.Keys.Count - 1;

					this.m_imgList.Images.SetKeyName(index, Path.GetFileNameWithoutExtension(file));
					ImgSetList.Add(new ImgSet(index, Path.GetFileNameWithoutExtension(file),
					m_imgList.Images[index], img, img2, img.Width, img.Height));
				}
			}
			#endregion
        }

        private delegate void drawingPointCallBack();

        /// <summary>
        /// Selects every figure on the current page whose first-vector rectangle lies within rect,
        /// and reports whether any was selected. Figures outside rect keep their current selection
        /// state.
        /// </summary>
        private bool FindLinkFigure(Rectangle rect)
        {
            bool result = false;

            foreach (object obj in objList[currentPageNumber])
            {
                // OvalFigure2 items are skipped. Every other object in objList must be a Figure,
                // or the cast throws.
                if (obj.GetType() == typeof(OvalFigure2))
                    continue;
                Figure temp = (Figure)obj;

                cRect tempRect = (cRect)temp.getVectorElementAt(0);

                if (tempRect.isIn(rect, this))
                {
                    temp.selected(true);
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the text of every word on the current page that lies inside rect, given in PDF
        /// coordinates. It also replaces all highlights with quads for those words, so the page
        /// repaints them as a highlight.
        /// </summary>
        private string FindWordInRect(Datalogics.PDFL.Rect rect)
        {
            List<double> dashArray = annotationManager.getSupportedPDFDashPattern();
            // Clear the list
            for (int i = 0; i < NumberOfPages; i++)
                highlightQuadsArray[i].Clear();
            // The repaint happens after the highlights on all pages are cleared and before new
            // quads are added.
            view.userDrawingControl.Refresh();

            textSearchManager.highlightSelected = ApplicationHighlight.Highlight;
            
            Datalogics.PDFL.Point p1;
            Datalogics.PDFL.Point p2;

            // p1 is the rectangle's lower-left corner and p2 its upper-right corner; both are in
            // PDF space, where V grows upward.
            p1 = new Datalogics.PDFL.Point(x: rect.LLx, y: rect.LLy);
            p2 = new Datalogics.PDFL.Point(x: rect.URx, y: rect.URy);

            Datalogics.PDFL.WordFinderConfig finderConfig = new Datalogics.PDFL.WordFinderConfig();
            finderConfig.IgnoreCharGaps = false;


            string selectedText=string.Empty;
            using (Datalogics.PDFL.WordFinder finder = new Datalogics.PDFL.WordFinder(
                doc: document.currentDocument,
                version: Datalogics.PDFL.WordFinderVersion.Original,
                conf: finderConfig))
            {
                IList<Datalogics.PDFL.Word> wordsOfPage = finder.GetWordList(page: currentPageNumber);
                foreach (Datalogics.PDFL.Word word in wordsOfPage)
                {
                    // Only a word's first quad is tested, and it must lie strictly inside the
                    // rectangle on both axes.
                    if
                        (
                        word.Quads[0].BottomLeft.H > p1.H &&word.Quads[0].BottomLeft.V > p1.V &&
                        word.Quads[0].TopRight.H < p2.H &&word.Quads[0].TopRight.V < p2.V
                        )
                    {
                        Datalogics.PDFL.Quad q = new Datalogics.PDFL.Quad(
                            word.Quads[0].TopLeft,
                            word.Quads[0].TopRight,
                            word.Quads[0].BottomLeft,
                            word.Quads[0].BottomRight
                            );
                        // Inserting at index 0 leaves the quad list in the reverse of the
                        // word-list order.
                        highlightQuadsArray[currentPageNumber].Insert(0, q);
                        // Each word is followed by a space, so the words "a" and "b" give "a b ",
                        // with a trailing space.
                        selectedText += word.Text + " ";
                    }
                }
            }
            return selectedText;
        }


        /// <summary>
        /// Builds one empty list per page for every per-page collection, so each index from 0 to
        /// NumberOfPages-1 can be read without null checks. It then replaces some of these lists
        /// with saved data.
        /// </summary>
        public void InitiallizeFrm()
        {
			#region 폭언아웃 버그 수정
			// The highlight lists are created for every page because FindWordInRect clears all of
			// them.
			highlightQuadsArray = new List<Datalogics.PDFL.Quad>[NumberOfPages];
			for (int i = 0; i < NumberOfPages; i++)
			{
				highlightQuadsArray[i] = new List<Datalogics.PDFL.Quad>();
			}
			#endregion

            ansTBoxListArray = new List<MyTextbox>[NumberOfPages];
            for (int i = 0; i < NumberOfPages; i++)
            {
                ansTBoxListArray[i] = new List<MyTextbox>();
            }
            picListForQstAreaArray = new List<PictureBox>[NumberOfPages];
            for (int i = 0; i < NumberOfPages; i++)
            {
                picListForQstAreaArray[i] = new List<PictureBox>();
            }

            flashArray = new List<UserC_flash>[NumberOfPages];
            for (int i = 0; i < NumberOfPages; i++)
            {
                flashArray[i] = new List<UserC_flash>();
            }

            UserDrawingList = new List<DrawingFigure>[NumberOfPages];
            for (int i = 0; i < NumberOfPages; i++)
            {
                UserDrawingList[i] = new List<DrawingFigure>();
            }
            tickList = new List<TickFigure>[NumberOfPages];
            for (int i = 0; i < NumberOfPages; i++)
            {
                tickList[i] = new List<TickFigure>();
            }
			
			lineList = new List<LineFigure>[NumberOfPages];
			for (int i = 0; i < NumberOfPages; i++)
			{
				lineList[i] = new List<LineFigure>();
			}

			// Rect, Text
            rect0List = new List<RectTextFigure0>[NumberOfPages];
            for (int i = 0; i < NumberOfPages; i++)
            {
                rect0List[i] = new List<RectTextFigure0>();
            }
			
			tBoxfList = new List<tBoxFigure>[NumberOfPages];
			for (int i = 0; i < NumberOfPages; i++)
			{
				tBoxfList[i] = new List<tBoxFigure>();
			}
			
			CoverList = new List<CoverFigure>[NumberOfPages];
			for (int i = 0; i < NumberOfPages; i++)
			{
				CoverList[i] = new List<CoverFigure>();
			}
			
			MemorizeList = new List<RectFigure>[NumberOfPages];
			for (int i = 0; i < NumberOfPages; i++)
			{
				MemorizeList[i] = new List<RectFigure>();
			}
			
			paths = new List<FreeLines>[NumberOfPages];
			for (int i = 0; i < NumberOfPages; i++)
			{
				paths[i] = new List<FreeLines>();
			}
            // metainfoForEachPage starts as one null string per page.
            metainfoForEachPage = new string[NumberOfPages];

            // The loads run after the empty arrays exist, so if a file is missing or fails to
            // load, paths and UserDrawingList stay as usable empty per-page lists.
            if (File.Exists(FreeLinesPath))
                LoadFreeLines(FreeLinesPath);
            if (File.Exists(DrawingFiguresPath))
                LoadDrawingFigures(DrawingFiguresPath);

            if (File.Exists(PenSettingPath))
                LoadPenSetting(PenSettingPath);
        }				

        /// <summary>
        /// Creates empty study-history lists and the solved-page list; MergeStudyList and
        /// SolveStart need these lists to exist.
        /// </summary>
        public void InitializeData()
        {
            StudyList = new List<StudyHistory>();

            //이전 풀이기록, 새로운 풀이기록, 합쳐 만들어진 누적풀이기록의 차별화
            OldStudyList = new List<StudyHistory>();
            NewStudyList = new List<StudyHistory>();
            SolvePages = new List<int>();
        }

        /// <summary>
        /// Rebuilds StudyList as all old records followed by all new records, in that order.
        /// </summary>
        public void MergeStudyList()
        {
            StudyList.Clear();
			StudyList.InsertRange(0,OldStudyList);
			StudyList.InsertRange(OldStudyList.Count,NewStudyList);
        }

        public void SortStudyList()
        {
        }

        /// <summary>
        /// Starts a solving session: the page list is emptied and then holds only the current page.
        /// </summary>
        public void SolveStart()
        {
            SolvePages.Clear();
            m_isSolving = true;
            SolvePages.Add(currentPageNumber);
        }

        /// <summary>
        /// 마우스 드래그로 선택된 텍스트의 영역을 쿼드로 계산하여 드로잉 하기위해 만든 함수
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public twoPoint findTextPoint(Datalogics.PDFL.Rect rect)
        {
            // These are sentinel bounds: the first word found replaces each one, since real
            // coordinates fall below 9999 and above 0.
            double leftMinimumSoFar = 9999;
			double rightMaximumSoFar = 0;
			double topMaximumSoFar = 0;
			double bottomMinimumSoFar = 9999;
			

            bool isExist = false;
			
            Datalogics.PDFL.Point p1;
            Datalogics.PDFL.Point p2;

            p1 = new Datalogics.PDFL.Point(x: rect.LLx, y: rect.LLy);
            p2 = new Datalogics.PDFL.Point(x: rect.URx, y: rect.URy);

            Datalogics.PDFL.WordFinderConfig finderConfig = new Datalogics.PDFL.WordFinderConfig();
            finderConfig.IgnoreCharGaps = false;
			
			using (Datalogics.PDFL.WordFinder finder = new Datalogics.PDFL.WordFinder(
				doc: document.currentDocument,
				version: Datalogics.PDFL.WordFinderVersion.Original,
				conf: finderConfig))
			{
				IList<Datalogics.PDFL.Word> wordsOfPage = finder.GetWordList(page: currentPageNumber);
				foreach (Datalogics.PDFL.Word word in wordsOfPage)
				{
					// Word selection uses the same strict inside test as FindWordInRect. Example:
					// words spanning H 50 to 80 and H 90 to 120 give a left edge of 50 and a right
					// edge of 120.
					if
						(
						word.Quads[0].BottomLeft.H > p1.H &&word.Quads[0].BottomLeft.V > p1.V &&
						word.Quads[0].TopRight.H < p2.H &&word.Quads[0].TopRight.V < p2.V
						)
					{
						isExist = true;
						if (word.Quads[0].TopLeft.H<leftMinimumSoFar)
							leftMinimumSoFar = word.Quads[0].TopLeft.H;
						if (word.Quads[0].BottomLeft.V<bottomMinimumSoFar)
							bottomMinimumSoFar = word.Quads[0].BottomLeft.V;
						if (word.Quads[0].TopRight.H> rightMaximumSoFar)
							rightMaximumSoFar = word.Quads[0].TopRight.H;
						if (word.Quads[0].TopRight.V > topMaximumSoFar)
							topMaximumSoFar = word.Quads[0].TopRight.V;
					}
				}
			}

			// The union of all selected words becomes one quad. highlightMatrix maps it from PDF
			// space to the drawing space, and the transformed corners are truncated to integers.
			Datalogics.PDFL.Quad q = new Datalogics.PDFL.Quad(new Datalogics.PDFL.Point(leftMinimumSoFar, topMaximumSoFar), new Datalogics.PDFL.Point(rightMaximumSoFar, topMaximumSoFar), new Datalogics.PDFL.Point(leftMinimumSoFar, bottomMinimumSoFar), new Datalogics.PDFL.Point(rightMaximumSoFar, bottomMinimumSoFar));
			Datalogics.PDFL.Quad newQ = q.Transform(highlightMatrix);
                    
            // When no word was inside, the sentinel quad is discarded and null is returned.
            if (isExist)
                return new twoPoint(
					new System.Drawing.Point((int)newQ.TopLeft.H, (int)newQ.TopLeft.V), 
					new System.Drawing.Point((int)newQ.BottomRight.H, (int)newQ.BottomRight.V));
			else
				return null;
        }

        /// <summary>
        /// Overwrites the three save files with binary-serialized data: free-hand strokes, drawing
        /// figures and pen settings, in that order. There is no try block, so an error stops the
        /// method and skips the files after it.
        /// </summary>
        public void SaveFile()
        {
            FileStream fs = new FileStream(FreeLinesPath, FileMode.Create, FileAccess.Write);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            binaryFormatter.Serialize(fs, paths);
            fs.Close();

            fs = new FileStream(DrawingFiguresPath, FileMode.Create, FileAccess.Write);
            binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            binaryFormatter.Serialize(fs, UserDrawingList);
            fs.Close();

            fs = new FileStream(PenSettingPath, FileMode.Create, FileAccess.Write);
            binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            binaryFormatter.Serialize(fs, parent.parent.PenSetting);
            fs.Close();
        }

        /// <summary>
        /// Replaces paths with the array stored at path. A SerializationException is silently
        /// ignored, and any other error is shown in a message box; either way paths keeps its
        /// previous value. The stream is closed in finally.
        /// </summary>
        public void LoadFreeLines(string path)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                // The file must hold an array of List<FreeLines>, or the cast throws and the error
                // is shown to the user.
                paths = (List<FreeLines>[])(binaryFormatter.Deserialize(fs));
            }
            catch (System.Runtime.Serialization.SerializationException se)
            {
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// Same pattern as LoadFreeLines, but it replaces UserDrawingList.
        /// </summary>
        public void LoadDrawingFigures(string path)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                UserDrawingList = (List<DrawingFigure>[])(binaryFormatter.Deserialize(fs));
            }
            catch (System.Runtime.Serialization.SerializationException se)
            {
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// Same load pattern, writing the pen settings to parent.parent.PenSetting.
        /// </summary>
        public void LoadPenSetting(string path)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                parent.parent.PenSetting = (PenSetting)(binaryFormatter.Deserialize(fs));
            }
            catch (System.Runtime.Serialization.SerializationException se)
            {
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (fs != null) fs.Close();
            }
            // PenLoad runs even when loading failed, so it then uses the previous PenSetting.
            parent.parent.PenLoad();
        }

        /// <summary>
        /// Every pen setter builds a new Pen with alpha 125 in transparent mode and 250 otherwise.
        /// It keeps the current colour's RGB and the current width for whichever value is not being
        /// set.
        /// </summary>
        public void SetPenWidth(int width)
        {
            if (this.isTransColor)
                Pen = new Pen(Color.FromArgb(125, Pen.Color), (float)(width));
            else
                Pen = new Pen(Color.FromArgb(250, Pen.Color), (float)(width));
        }

        public void SetPenColor(Color color)
        {
            if (this.isTransColor)
                Pen = new Pen(Color.FromArgb(125, color), Pen.Width);
            else
                Pen = new Pen(Color.FromArgb(250, color), Pen.Width);
        }

        /// <summary>
        /// Toggling transparency reapplies the alpha to the current colour straight away, so the
        /// next stroke uses it.
        /// </summary>
        public void SetPenTransparent(bool isTrans)
        {
            this.isTransColor = isTrans;
            if (this.isTransColor)
                Pen = new Pen(Color.FromArgb(125, Pen.Color), Pen.Width);
            else
                Pen = new Pen(Color.FromArgb(250, Pen.Color), Pen.Width);
        }

        /// <summary>
        /// Empties only the current page's strokes and drawing figures; other pages and objList are
        /// untouched.
        /// </summary>
        public void Clear()
        {
            paths[currentPageNumber].Clear();
            UserDrawingList[currentPageNumber].Clear();
            view.userDrawingControl.Refresh();
        }

        /// <summary>
        /// Removes only the most recent free-hand stroke; drawing figures are not undone here.
        /// </summary>
        public void Undo()
        {
            if (paths[currentPageNumber].Count > 0)
                paths[currentPageNumber].RemoveAt(paths[currentPageNumber].Count - 1);
            view.userDrawingControl.Refresh();
        }

        /// <summary>
        /// document and view are set to null after disposal, so a second call skips them. The view
        /// is taken off displayPanel before it is disposed. bookmarkManager and layersManager are
        /// disposed on every call, without a null check.
        /// </summary>
        public void Dipose()
        {
            if (document != null)
            {
                document.Dispose();
                document = null;
            }
            if (view != null)
            {
                if (displayPanel.Controls.Contains(view))
                    displayPanel.Controls.Remove(view);
                view.Dispose();
                view = null;
            }
            bookmarkManager.Dispose();
            layersManager.Dispose();
        }

		private class AnswerPair
		{
			int lhs, rhs;
			public int Lhs { get { return lhs; } set { lhs = value; } }
			public int Rhs { get { return rhs; } set { rhs = value; } }
			/// <summary>
			/// Two pairs count as the same only when both Lhs and Rhs match.
			/// </summary>
			public bool IsSame(AnswerPair term) { return Lhs == term.Lhs && Rhs == term.Rhs; }
		}

        private enum AnswerList { answer_number, quiz_number, quiz_type, line_info, none };

        private enum AttachFileList { file_path, original_file_url, x, y, none };

        private enum linkList { h, y, w, x, text, type, none };

        /// <summary>
        /// normal uses a 5-unit hit tolerance in isHit2; any other value uses 20.
        /// </summary>
        public enum remove_type { normal, draw };
    }

    /// <summary>
    /// A study session on one page, with its start and end times kept as text.
    /// </summary>
    class DataStudyRecord : IComparable
    {
        string starttime;
        string endtime;
        int page;

        public DataStudyRecord(int p, string s, string e)
        {
            this.starttime = s;
            this.endtime = e;
            this.page = p;
        }

        public string StartTime
        {
            get { return starttime; }
            set { starttime = value; }
        }

        public string EndTime
        {
            get { return endtime; }
            set { endtime = value; }
        }

        public int Page
        {
            get { return page; }
            set { page = value; }
        }

        public int CompareTo(object obj)
        {
            // An obj that is not a DataStudyRecord becomes null through as, and the next line then
            // throws.
            DataStudyRecord other = obj as DataStudyRecord;
            // Ordering compares the start-time strings as text, not as times, so "9:00" sorts
            // after "10:00".
            return starttime.CompareTo(other.StartTime);
        }
    };
    /// <summary>
    /// A study session tied to a read day. Instances order by ReadDay only, using DateTime
    /// comparison, and ignore their time strings.
    /// </summary>
    class DataStudyRecordByPage : IComparable
    {
        DateTime readday;
        string starttime;
        string endtime;

        public DataStudyRecordByPage(DateTime r, string s, string e)
        {
            this.readday = r;
            this.starttime = s;
            this.endtime = e;
        }

        public DateTime ReadDay
        {
            get { return readday; }
            set { readday = value; }
        }

        public int CompareTo(object obj)
        {
            DataStudyRecordByPage other = obj as DataStudyRecordByPage;
            return readday.CompareTo(other.readday);
        }
    }
}
