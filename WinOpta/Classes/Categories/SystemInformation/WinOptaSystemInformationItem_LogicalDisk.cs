/*
 * Copies one logical volume's WMI property bag into labelled values. Drive comes from the Caption
 * property, and Compressed is read as a boolean.
 */
using System.Collections.Generic;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_LogicalDisk : WinOptaSystemInformationItem
    {
        public const string ItemName = "Logical disk";
        public const string Drive        = "Drive";
        public const string Description  = "Description";
        public const string VolumeName = "Volume name";
        public const string VolumeSerialNo = "Volume serial no";
        public const string FileSystem = "File system";
        public const string Compressed = "Compressed";

        /// <summary>
        /// Label keys that Update fills, in this order.
        /// </summary>
        public readonly static string[] Items = {
                                                    Drive,
                                                    Description,
                                                    VolumeName,
                                                    VolumeSerialNo,
                                                    FileSystem,
                                                    Compressed
                                                };

        //See http://msdn.microsoft.com/library/default.asp?url=/library/en-us/wmisdk/wmi/win32_logicaldisk.asp
        public override void Update(Dictionary<string, object> disk)
        {
            // Only Description and Compressed use the label constant as the WMI property name; the
            // other labels map to Caption, VolumeName, VolumeSerialNumber and FileSystem.
            this[Drive] = GetString(disk, @"Caption");
            this[Description] = GetString(disk, Description);
            this[VolumeName] = GetString(disk, @"VolumeName");
            this[VolumeSerialNo] = GetString(disk, @"VolumeSerialNumber");
            this[FileSystem] = GetString(disk, @"FileSystem");
            this[Compressed] = GetBoolean(disk, Compressed);
        }
    }
}
