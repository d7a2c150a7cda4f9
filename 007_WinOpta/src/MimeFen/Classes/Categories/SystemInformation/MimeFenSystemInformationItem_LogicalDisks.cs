using System;

namespace MimeFen.Classes.Categories.SystemInformation
{
    /// <summary>
    /// Logical disks, either all of them or only those on one physical drive through
    /// Update(device).
    /// </summary>
    public class MimeFenSystemInformationItem_LogicalDisks : MimeFenSystemInformationItem_Items<MimeFenSystemInformationItem_LogicalDisk>
    {
        public const string GroupName = @"Logical disks";

        public MimeFenSystemInformationItem_LogicalDisks() : base(@"Win32_LogicalDisk"){}

        /// <summary>
        /// WMI has no direct disk-to-volume association. This walks from the disk to its
        /// partitions, then from each partition to its logical disks.
        /// </summary>
        public void Update(string device)
        {
            //Get the partitions
            string query = @"ASSOCIATORS OF {Win32_DiskDrive.DeviceID=""" + device.Replace("\\", "\\\\") + @"""} " +
			                             @"WHERE AssocClass = Win32_DiskDriveToDiskPartition";
            MimeFenSystemInformationItem.WMIObjects partitions = ExecuteRequest(query);

            if (partitions == null) return;
            MimeFenSystemInformationItem.WMIObjects objects;
            MimeFenSystemInformationItem_LogicalDisk disk;
            foreach(MimeFenSystemInformationItem.WMIObject partition in partitions)
            {
                query = @"ASSOCIATORS OF {Win32_DiskPartition.DeviceID=""" + partition[@"DeviceID"] + @"""} " +
			                       @"WHERE AssocClass = Win32_LogicalDiskToPartition";

                objects = ExecuteRequest(query);
                // A null result for one partition skips just that partition.
                if (objects != null)
                    foreach (MimeFenSystemInformationItem.WMIObject o in objects)
                    {
                        disk = new MimeFenSystemInformationItem_LogicalDisk();
                        disk.Update(o);
                        this.Add(disk);
                    }
            }

        }
    }

}
