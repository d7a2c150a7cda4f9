/*
 * Collection of the disk partitions that belong to one physical disk, found through the WMI
 * association between Win32_DiskDrive and Win32_DiskPartition.
 */
using System;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_DiskPartitions : WinOptaSystemInformationItem_Items<WinOptaSystemInformationItem_DiskPartition>
    {
        public const string GroupName = @"Disk partitions";

        public WinOptaSystemInformationItem_DiskPartitions() : base(@"Win32_DiskPartition"){}

        /// <summary>
        /// Appends to the collection and does not clear it, so callers clear it first;
        /// WinOptaSystemInformationItem_HardDrive does this. Backslashes in the device ID are
        /// doubled because WQL string literals treat the backslash as an escape, so
        /// \\.\PHYSICALDRIVE0 is written as \\\\.\\PHYSICALDRIVE0.
        /// </summary>
        public void Update(string device)
        {
            //Get the partitions
            string query = @"ASSOCIATORS OF {Win32_DiskDrive.DeviceID=""" + device.Replace("\\", "\\\\") + @"""} " +
			                             @"WHERE AssocClass = Win32_DiskDriveToDiskPartition";
            // When the request returns null the method returns without adding anything.
            WinOptaSystemInformationItem.WMIObjects objects = WinOptaSystemInformationItem.ExecuteRequest(query);
            //Add the partitions

            if (objects == null) return;
            // Each associated partition becomes a new item filled from its own property bag.
            WinOptaSystemInformationItem_DiskPartition part;
            foreach(WinOptaSystemInformationItem.WMIObject o in objects)
            {
                part = new WinOptaSystemInformationItem_DiskPartition();
                part.Update(o);
                this.Add(part);
            }

        }

    }
}
