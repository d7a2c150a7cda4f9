/*
 * A customize setting stored as one bit of the Windows UserPreferencesMask, chosen by Position.
 * Reading returns that bit. change flips it, writes the mask back and returns a backup item that
 * records the bit's previous value.
 */
using System;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Customize
{
	public class MaskCustomizeItem : CustomizeItem
	{
		private UserPreferencesMask mask;
		private String name;
		private int position;

		public MaskCustomizeItem()
            : base()
        {
            mask = new UserPreferencesMask();
            // The mask is read at construction and again before each read and change, so the
            // item sees the bits other items and restores wrote since.
            mask.readPreferencesMask();
		}

		#region properties
	    		
		public override String Name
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
		
		public int Position
		{
			get
			{
				return position ;
			}
			set
			{
				position = value ;
			}
		}
		#endregion
		#region methods

		public override object getValue ()
		{
			if (mask != null)
			{
				mask.readPreferencesMask();
				return mask.getValue (position);
			}
			else
			{
				return false;
			}
		}

		public override bool valueIsNull ()
		{
			throw new NotImplementedException();
		}

		
		public override bool activated ()
		{
			return (bool)getValue ();
		}
		
		/// <summary>
		/// Flips the bit whatever value is passed. Example: a bit that is true becomes false, and
		/// the backup key stores OldValue true.
		/// </summary>
		public override WinOptaCustomizeBackupItem change (object value)
		{
            // Cleared first, so an exception while writing leaves the item marked as failed.
            this.m_OperationSucceeded = false; 
            mask.readPreferencesMask();
			// Taken before the toggle, so the backup holds the value to restore.
			WinOptaCustomizeBackupItem backupItem = createBackupItem () ;
            
			if (mask.getValue (position))
			{
				mask.setValue (position, false);
			}
			else
			{
				mask.setValue (position, true);
			}
			
			mask.writePreferencesMask ();
            OnItemChanged(this, null); 
            m_OperationSucceeded = true; 

			return backupItem ;
		}
		#endregion
		#region helpers

		/// <summary>
		/// The backup key has no registry root, which WinOptaCustomizeBackupItem.restore reads as a
		/// mask bit.
		/// </summary>
		private WinOptaCustomizeBackupItem createBackupItem ()
		{
			WinOptaCustomizeBackupItem backupItem = new WinOptaCustomizeBackupItem (name) ;
			backupItem.DoneOperation = OperationDone.CHANGED;
			bool oldValue = mask.getValue (position) ;
			WinOptaCustomizeBackupKey backupKey = new WinOptaCustomizeBackupKey () ;
			backupKey.PreferencesMaskPos = position ;
			backupKey.OldValue = oldValue ;
			backupItem.addKey (backupKey);

			return backupItem ;
		}
		#endregion
	}
}
