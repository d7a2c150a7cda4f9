/*
 * Holds one saved value from a customize change, either a registry location with its old value or
 * a UserPreferencesMask bit position with its old flag. WinOptaCustomizeBackupItem.restore writes
 * each key's OldValue back, and it records the value it replaced in a clone of the key.
 */
using System;

namespace WinOpta.Classes.Categories.Customize
{
	/// <summary>
	/// Restore clones each key and then overwrites only the clone's OldValue, so the stored key
	/// keeps its original value.
	/// </summary>
	public class WinOptaCustomizeBackupKey : ICloneable
	{
		/// <summary>
		/// Restore chooses the mask path by a null Root, not by PreferencesMask, so a mask key must
		/// leave Root unset.
		/// </summary>
		private String root ;
		private string path ;
		private string valuename ;
		private string type ;
		private object oldValue ;
		private bool preferencesMask ;
		private int preferencesMaskPos ;
		
		#region properties
	    		
	    public String Root
	    {
	   		get
	   		{
	   		    return root;
	   		}
	   		set
	   		{
	   		    root = value ;
	   		}
	    }
	    
	    public string Path
	    {
	   		get
	   		{
	   		    return path;
	   		}
	   		set
	   		{
	   		    path = value ;
	   		}
	    }

	    public string Valuename
	    {
	   		get
	   		{
	   		    return valuename;
	   		}
	   		set
	   		{
	   		    valuename = value ;
	   		}
	    }

	    public string Type
	    {
	   		get
	   		{
	   		    return type;
	   		}
	   		set
	   		{
	   		    type = value ;
	   		}
	    }

	    /// <summary>
	    /// For mask keys, restore reads this value with Convert.ToBoolean. For registry keys, it is
	    /// passed unchanged to RegKeyItemCustomize.
	    /// </summary>
	    public object OldValue
	    {
	   		get
	   		{
	   		    return oldValue;
	   		}
	   		set
	   		{
	   		    oldValue = value ;
	   		}
	    }

	    /// <summary>
	    /// Setting a position also marks the key as a preferences-mask key. This flag has no setter
	    /// of its own.
	    /// </summary>
	    public int PreferencesMaskPos
	    {
	   		get
	   		{
	   		    return preferencesMaskPos;
	   		}
	   		set
	   		{
	   		    preferencesMaskPos = value ;
                preferencesMask = true ;
	   		}
	    }

		public bool PreferencesMask
		{
			get
			{
				return preferencesMask ;
			}
		}
		#endregion
		#region methods
	    		
		public object Clone()
		{
			WinOptaCustomizeBackupKey retObject =  new WinOptaCustomizeBackupKey() ;	    
			retObject.Root = this.root ;
			retObject.Path = this.path;
			retObject.Valuename = this.valuename;
			retObject.Type = this.type;
			retObject.OldValue = this.oldValue;
			// Clone copies the fields directly, so the clone reports the same PreferencesMask as
			// the original.
			retObject.preferencesMaskPos = this.preferencesMaskPos;
			retObject.preferencesMask = this.preferencesMask;
			
			return retObject ;
		}
		#endregion
	}
}
