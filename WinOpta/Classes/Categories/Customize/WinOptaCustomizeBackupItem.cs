/*
 * A stored backup of one customize change: a name, the operation done and a list of keys holding
 * old values. restore writes each key's old value back and returns a new UNDO item whose keys hold
 * the values it replaced, so restoring that item reverses the restore.
 */
using System;
using System.Collections.Generic;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Customize
{
	/// <summary>
	/// This class represents an entry in the backup file.
	/// </summary>
	public class WinOptaCustomizeBackupItem : WinOptaCategoryItem
	{
        private String name;
	    private OperationDone doneOperation;
		private List<WinOptaCustomizeBackupKey> keys ;
		
        public WinOptaCustomizeBackupItem(String name)
        {
            this.name = name;
        }
		public WinOptaCustomizeBackupItem ()
		{
		}
		#region properties
	    		
		public String Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value ;
			}
		}

		public OperationDone DoneOperation
		{
			get
			{
				return doneOperation;
			}
			set
			{
				doneOperation = value ;
			}
		}
		
		public List<WinOptaCustomizeBackupKey> Keys
		{
			get
			{
				return keys;
			}
			set
			{
				keys = value ;
			}
		}
		#endregion
		#region methods
	    		
		/// <summary>
		/// Creates the key list on first use.
		/// </summary>
		public void addKey (WinOptaCustomizeBackupKey key)
		{
			if (keys == null)
	        {
	            keys = new List<WinOptaCustomizeBackupKey>();
	        }
	
	        keys.Add (key);
		}

		public WinOptaCustomizeBackupItem restore ()
		{
			// The result reuses the name, and each key is cloned so this item's own keys stay
			// unchanged.
			WinOptaCustomizeBackupItem backupItem = new WinOptaCustomizeBackupItem (name) ;
			backupItem.DoneOperation = OperationDone.UNDO;
			foreach (WinOptaCustomizeBackupKey key in keys)
			{
				WinOptaCustomizeBackupKey backupKey = (WinOptaCustomizeBackupKey) key.Clone () ;
				bool retVal ;
				// A key without a root is a bit of the UserPreferencesMask (MaskCustomizeItem);
				// every other key is restored through its registry path.
				if (key.Root == null)
				{
					bool replaced ;
					// Example: OldValue true with the bit currently false sets the bit to true and
					// reports replaced false, which the undo key stores.
					retVal = new UserPreferencesMask ().restoreValue (key.PreferencesMaskPos, Convert.ToBoolean (key.OldValue), out replaced) ;
					backupKey.OldValue = replaced ;
				}
				else
				{
					RegKeyItemCustomize regKeyItem = new RegKeyItemCustomize (key.Root, key.Path, key.Valuename, key.Type, key.OldValue, null) ;
					// The current registry value is read before the change so the undo key can put
					// it back.
					backupKey.OldValue = regKeyItem.getValue () ;
					retVal = regKeyItem.change (key.OldValue) ;
				}
				// Stops at the first failed key and returns null; keys restored before it stay
				// restored.
				if (!retVal)
				{
					m_OperationSucceeded = false;
                    return null ;
				}
				backupItem.addKey (backupKey);

			}
            m_OperationSucceeded = true;
			return backupItem ;
		}
		#endregion
	}
}
