/*
 * Carries the previous and the new integer value of an items state change to event handlers.
 */
using System;
using System.Runtime.InteropServices ;

namespace WinOpta.Classes.Base
{
	[System.Serializable()]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class WinOptaItemsStateEventArgs : System.EventArgs
	{
		public int oldValue;
		public int newValue;

	    public WinOptaItemsStateEventArgs(int oldValue, int newValue)
	    {
	        this.oldValue = oldValue;
	        this.newValue = newValue;
	    }
	}
}
