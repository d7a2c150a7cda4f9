using System;

namespace MimeFen.Classes.Categories.SystemInformation
{
    /// <summary>
    /// Partitions of one disk drive. Update(device) fills the list from the drive-to-partition
    /// association.
    /// </summary>
    public class MimeFenSystemInformationItem_DiskPartitions : MimeFenSystemInformationItem_Items<MimeFenSystemInformationItem_DiskPartition>
    {
        public const string GroupName = @"Disk partitions";

        public MimeFenSystemInformationItem_DiskPartitions() : base(@"Win32_DiskPartition"){}

        public void Update(string device)
        {
            //Get the partitions
            string query = @"ASSOCIATORS OF {Win32_DiskDrive.DeviceID=""" + device.Replace("\\", "\\\\") + @"""} " +
			                             @"WHERE AssocClass = Win32_DiskDriveToDiskPartition";
            MimeFenSystemInformationItem.WMIObjects objects = ExecuteRequest(query);
            //Add the partitions

            if (objects == null) return;
            MimeFenSystemInformationItem_DiskPartition part;
            foreach(MimeFenSystemInformationItem.WMIObject o in objects)
            {
                part = new MimeFenSystemInformationItem_DiskPartition();
                part.Update(o);
                this.Add(part);
            }

        }

    }
}
