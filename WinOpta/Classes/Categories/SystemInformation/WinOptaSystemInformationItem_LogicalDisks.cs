/*
 * Collection of logical volumes. Created without arguments, its base is given the WMI class
 * Win32_LogicalDisk, and Update(string) can instead fill it with the volumes of one physical disk
 * through two association hops.
 */
using System;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_LogicalDisks : WinOptaSystemInformationItem_Items<WinOptaSystemInformationItem_LogicalDisk>
    {
        public const string GroupName = @"Logical disks";

        public WinOptaSystemInformationItem_LogicalDisks() : base(@"Win32_LogicalDisk"){}

        /// <summary>
        /// Appends without clearing. It goes from drive to partitions, then from each partition to
        /// its logical disks, so a drive with two partitions issues three WMI requests in all.
        /// </summary>
        public void Update(string device)
        {
            //Get the partitions
            string query = @"ASSOCIATORS OF {Win32_DiskDrive.DeviceID=""" + device.Replace("\\", "\\\\") + @"""} " +
			                             @"WHERE AssocClass = Win32_DiskDriveToDiskPartition";
            WinOptaSystemInformationItem.WMIObjects partitions = WinOptaSystemInformationItem.ExecuteRequest(query);

            // No partitions found (null result) leaves the collection unchanged.
            if (partitions == null) return;
            WinOptaSystemInformationItem.WMIObjects objects;
            WinOptaSystemInformationItem_LogicalDisk disk;
            foreach(WinOptaSystemInformationItem.WMIObject partition in partitions)
            {
                // The partition's DeviceID is inserted into the query as it is, without the
                // backslash doubling used for the drive ID.
                query = @"ASSOCIATORS OF {Win32_DiskPartition.DeviceID=""" + partition[@"DeviceID"] + @"""} " +
			                       @"WHERE AssocClass = Win32_LogicalDiskToPartition";

                objects = WinOptaSystemInformationItem.ExecuteRequest(query);
                // A partition with no associated logical disk, or a failed request, adds nothing
                // and the loop moves on.
                if (objects != null)
                    foreach (WinOptaSystemInformationItem.WMIObject o in objects)
                    {
                        disk = new WinOptaSystemInformationItem_LogicalDisk();
                        disk.Update(o);
                        this.Add(disk);
                    }
            }

        }
    }

}
