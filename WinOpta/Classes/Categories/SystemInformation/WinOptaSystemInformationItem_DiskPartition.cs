/*
 * Display record for one disk partition, filled from a single WMI result dictionary through
 * Update(dictionary) rather than by running its own query.
 */
using System;
using System.Collections.Generic;

using System.Management;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_DiskPartition : WinOptaSystemInformationItem
    {
        #region Class constants

        public const String ItemName = "Disk partition";

        public const String Partition = "Partition";

        public const String PartitionSize = "Partition size";

        public const String PartitionStartOffset = "Partition start offset";

        /// <summary>
        /// The three display keys this record fills, in the order listed.
        /// </summary>
        public static readonly string[] Items = new string[]
                                                            {
                                                                Partition,
                                                                PartitionSize,
                                                                PartitionStartOffset
                                                            };
        #endregion

        /// <summary>
        /// Standard Constructor
        /// </summary>
        public WinOptaSystemInformationItem_DiskPartition() : base() { }

        #region Methods

        /// <summary>
        /// Update all items of the category.
        /// </summary>
        public override void Update(Dictionary<string, object> drive)
        {
            // Caption becomes the partition label. Size and StartingOffset are passed with a
            // factor of 1, so the raw numbers go to BytesToString unscaled; e.g. 1048576 shows as
            // 1.00 MB (1,048,576 bytes).
            this[Partition] = GetString(drive, "Caption");
            this[PartitionSize] = GetBytesSize(drive, "Size", 1);
            this[PartitionStartOffset] = GetBytesSize(drive, "StartingOffset", 1);
        }

        #endregion
    }
}
