/*
 * Copies one physical disk's WMI property bag into labelled values and then fills two collections
 * of its own. Update first maps the drive's geometry and identity properties onto the label
 * constants. It then reads the drive's DeviceID and uses it to rebuild Partitions and LogicalDisks
 * through WMI association queries. Each of these collections is cleared before it is refilled,
 * because their Update(string) methods only append, so a repeated refresh does not duplicate
 * entries. The LogicalDisks collection here holds only the volumes on this drive, unlike the
 * system-wide logical disk list. Field initializers create both collections before any Update
 * call.
 */
using System;
using System.Collections.Generic;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_HardDrive : WinOptaSystemInformationItem
    {
        public const string ItemName    = "Hard drive";
        public const string Description = "Description";
        public const string Type = "Type";
        public const string Manufacturer = "Manufacturer";
        public const string Model = "Model";
        public const string BytesPerSector = "Bytes per sector";
        public const string NumberOfPartitions = "Number of partitions"; //Partitions
        public const string SectorsPerTrack = "Sectors per track";
        public const string Size = "Size";
        public const string CylinderTotal = "Cylinder total";
        public const string SectorsTotal = "Sectors total";
        public const string TracksTotal = "Tracks total";
        public const string TracksPerCylinder = "Tracks per cylinder";

        /// <summary>
        /// Label keys that Update fills, in this order; these are separate from the Partitions and
        /// LogicalDisks collections.
        /// </summary>
        public readonly static string[] Items = {
                                                    Description,
                                                    Type,
                                                    Manufacturer,
                                                    Model,
                                                    BytesPerSector,
                                                    NumberOfPartitions,
                                                    SectorsPerTrack,
                                                    Size,
                                                    CylinderTotal,
                                                    SectorsTotal,
                                                    TracksTotal,
                                                    TracksPerCylinder
                                                };

        //Smart-drive class reference
        public Controller.LogicalDisk SmartDrive { get; set; }

        //See http://msdn.microsoft.com/library/default.asp?url=/library/en-us/wmisdk/wmi/win32_diskdrive.asp
        public override void Update(Dictionary<string, object> drive)
        {
            // Description, Manufacturer, Model and Size are both labels and WMI property names;
            // the other labels read properties such as InterfaceType or TotalCylinders.
            this[Description] = GetString(drive, Description);
            this[Type] = GetString(drive, @"InterfaceType");
            this[Manufacturer] = GetString(drive, Manufacturer);
            this[Model] = GetString(drive, Model);
            this[BytesPerSector] = GetNumber(drive, @"BytesPerSector");
            this[NumberOfPartitions] = GetNumber(drive, @"Partitions");
            this[SectorsPerTrack] = GetNumber(drive, @"SectorsPerTrack");
            // Size is read through GetBytesSize rather than GetNumber, with 1L passed as the third
            // argument.
            this[Size] = GetBytesSize(drive, Size, 1L);
            this[CylinderTotal] = GetNumber(drive, @"TotalCylinders");
            this[SectorsTotal] = GetNumber(drive, @"TotalSectors");
            this[TracksTotal] = GetNumber(drive, @"TotalTracks");
            this[TracksPerCylinder] = GetNumber(drive, @"TracksPerCylinder");

            //Update disk partition info
            string device = GetString(drive, @"DeviceID");
            // Clearing first matters because Partitions.Update appends one item per associated
            // partition.
            Partitions.Clear();
            Partitions.Update(device);

            //Update logical disk info
            LogicalDisks.Clear();
            // Walks from the drive to its partitions and then to their logical disks, so only
            // volumes on this drive are listed.
            LogicalDisks.Update(device);
        }

        /// <summary>
        /// Per-drive collections, separate from the top-level LogicalDisks field of
        /// WinOptaSystemInformation.
        /// </summary>
        public WinOptaSystemInformationItem_DiskPartitions Partitions     = new WinOptaSystemInformationItem_DiskPartitions();
        public WinOptaSystemInformationItem_LogicalDisks   LogicalDisks   = new WinOptaSystemInformationItem_LogicalDisks();
    }
}
