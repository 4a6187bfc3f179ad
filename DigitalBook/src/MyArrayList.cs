/*
 * Provides a serializable ArrayList whose Clone copies the list, sharing Windows Forms controls
 * and cloning other items, and whose Equals compares two lists item by item.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Datalogics.PDFL;

namespace DigitalBook
{
	[Serializable]
	public class MyArrayList : ArrayList
	{
		#region // Clone() - 복제
		public override Object Clone()
		{
			TextBox tb;
			Label lb;
			PictureBox pb;

			MyArrayList objArrayList = new MyArrayList();

			for (int i = 0; i < this.Count; i++)
			{

				// Types must match exactly. TextBox, PictureBox and Label items are added as the
				// same instances, so both lists share them. Every other item is cast to
				// CloneObject and its Clone() result is added.
				if (this[i].GetType() == typeof(TextBox))
				{
					tb = (TextBox)this[i];
					objArrayList.Add(tb);
				}
                else if(this[i].GetType() == typeof(PictureBox))
                {
					pb = (PictureBox)this[i];
					objArrayList.Add(pb);

				}
				else if (this[i].GetType() == typeof(Label))
				{
					lb = (Label)this[i];
					objArrayList.Add(lb);

				}
				else
					objArrayList.Add(((CloneObject)this[i]).Clone());
			}
			return objArrayList;
		}
        #endregion

        #region // Equals() - 객체 동일비교
        public override bool Equals(object obj)
		{
			MyArrayList obj_aryList;
			
			// Null, or an object of another type, returns false below.
			obj_aryList = obj as MyArrayList;
			if (obj_aryList == null || obj_aryList.Count != this.Count)
				return false;
			// Items are compared in order with their own Equals, so lists holding the same items
			// in a different order are unequal.
			for( int i = 0; i < this.Count; i++)
			{
				if (! this[i].Equals(obj_aryList[i]))
					return false;
			}
			return true;
		}	
		#endregion
	}
}
