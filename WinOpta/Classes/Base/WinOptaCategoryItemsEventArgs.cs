/*
 * Carries the single item an items event concerns; a null item means the event applies to every
 * item, which AllItems reports.
 */
using System;
using System.Runtime.InteropServices ;

namespace WinOpta.Classes.Base
{
	[System.Serializable()]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class WinOptaCategoryItemsEventArgs : System.EventArgs
	{
		public WinOptaCategoryItem item;

		public bool AllItems
		{
			get { return item == null; }
		}

	    public WinOptaCategoryItemsEventArgs(WinOptaCategoryItem item)
	    {
	        this.item = item;
	    }
	}
}
