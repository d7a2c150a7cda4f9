/*
 * Carries the category item before and after a change to event handlers; the class is marked
 * serializable and visible to COM, and both fields stay publicly writable.
 */
using System;
using System.Runtime.InteropServices ;

namespace WinOpta.Classes.Base
{
	[System.Serializable()]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class WinOptaCategoryItemChangedEventArgs : System.EventArgs
	{
		public static readonly WinOptaCategoryItemChangedEventArgs Empty;
		public WinOptaCategoryItem oldItem;
		public WinOptaCategoryItem newItem;

	    public WinOptaCategoryItemChangedEventArgs(WinOptaCategoryItem oldItem, WinOptaCategoryItem newItem)
	    {
	        this.oldItem = oldItem;
	        this.newItem = newItem;
	    }
	}
}
