using System;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Customize
{
    /// <summary>
    /// A customize item is something like a registry setting
    /// that controls a small piece of functionality like the taskbar behaviour
    /// or the windows animations. It can be switched on or off by the user to
    /// customize his Windows experience.
    /// </summary>
	abstract public class CustomizeItem : WinOptaCategoryItem
	{
		#region properties
	    		
			abstract public String Name
			{
				get ;
				set ;
			}
		#endregion
		#region methods
	    		
			abstract public object getValue () ;
			
			abstract public bool valueIsNull () ;			

			abstract public bool activated () ;

			abstract public WinOptaCustomizeBackupItem change (object value) ;
		
		#endregion
	}
}
