/*
 * Copies one CD-ROM drive's WMI property bag into labelled values that the item stores through its
 * indexer. Each constant is a display label, and Update reads a WMI property for every label in
 * Items.
 */
using System.Collections.Generic;
using System.Management;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_CdRomDrive : WinOptaSystemInformationItem
    {
        public const string ItemName     = "CdRom drive";
        public const string Drive        = "Drive";
        public const string DriveType    = "Drive type";
        public const string LoadedMedia  = "Loaded media";
        public const string MediaType    = "Media type";
        public const string Name         = "Name";
        public const string Manufacturer = "Manufacturer";
        public const string Status       = "Status";

        /// <summary>
        /// Label keys that Update fills, in this order.
        /// </summary>
        public readonly static string[] Items = {
                                                    Drive,
                                                    DriveType,
                                                    LoadedMedia,
                                                    MediaType,
                                                    Name,
                                                    Manufacturer,
                                                    Status
                                                };

        //See http://msdn.microsoft.com/library/default.asp?url=/library/en-us/wmisdk/wmi/win32_cdromdrive.asp
        public override void Update(Dictionary<string, object> drive)
        {
            // Drive, Name, Manufacturer and Status use the constant as both the label and the WMI
            // property name, so changing one of those strings also changes the property that is
            // read. The other labels read differently named properties, for example DriveType from
            // Description and LoadedMedia from the boolean MediaLoaded.
            this[Drive]        = GetString(drive, Drive);
            this[DriveType]    = GetString(drive, @"Description");
            this[LoadedMedia]  = GetBoolean(drive, @"MediaLoaded");
            this[MediaType]    = GetString(drive, @"MediaType");
            this[Name]         = GetString(drive, Name);
            this[Manufacturer] = GetString(drive, Manufacturer);
            this[Status]       = GetString(drive, Status);
        }
    }
}
