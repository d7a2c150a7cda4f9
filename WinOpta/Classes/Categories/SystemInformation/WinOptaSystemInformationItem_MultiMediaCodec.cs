/*
 * Maps Win32_CodecFile entries into labelled codec items and defines the audio and video variants
 * and their collections. The shared base reads Caption, Manufacturer, Description and Version.
 * Each subclass only adds an ItemName. Each collection passes the same WMI class with a Group
 * condition, so one class is split into two lists.
 */
using System;
using System.Collections.Generic;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_MultiMediaCodec : WinOptaSystemInformationItem
    {
        public const string Codec = "Codec";
        public const string Manufacturer = "Manufacturer";
        public const string Description = "Description";
        public const string Version = "Version";

        /// <summary>
        /// Label keys that Update fills, in this order.
        /// </summary>
        public readonly static string[] Items = {
                                                    Codec,
                                                    Manufacturer,
                                                    Description,
                                                    Version
                                                };

        public override void Update(Dictionary<string, object> codec)
        {
            // The Codec label is filled from the Caption property; the other labels read
            // properties of the same name.
            this[Codec] = GetString(codec, @"Caption");
            this[Manufacturer] = GetString(codec, @"Manufacturer");
            this[Description] = GetString(codec, @"Description");
            this[Version] = GetString(codec, @"Version");
        }
    }

    /// <summary>
    /// Has the same fields as its base and differs only in the ItemName constant.
    /// </summary>
    public class WinOptaSystemInformationItem_AudioCodec : WinOptaSystemInformationItem_MultiMediaCodec
    {
        public const string ItemName = "Audio codec";
    }

    public class WinOptaSystemInformationItem_AudioCodecs : WinOptaSystemInformationItem_Items<WinOptaSystemInformationItem_AudioCodec>
    {
        public const string GroupName = @"Audio codecs";

        /// <summary>
        /// The second base argument, Group="Audio", restricts the request to audio codec files.
        /// </summary>
        public WinOptaSystemInformationItem_AudioCodecs() : base(@"Win32_CodecFile", @"Group=""Audio""") { }
    }

    public class WinOptaSystemInformationItem_VideoCodec : WinOptaSystemInformationItem_MultiMediaCodec
    {
        public const string ItemName = "Video codec";
    }

    public class WinOptaSystemInformationItem_VideoCodecs : WinOptaSystemInformationItem_Items<WinOptaSystemInformationItem_VideoCodec>
    {
        public const string GroupName = @"Video codecs";

        /// <summary>
        /// The same class as the audio list, but restricted to Group="Video".
        /// </summary>
        public WinOptaSystemInformationItem_VideoCodecs() : base(@"Win32_CodecFile", @"Group=""Video""") { }
    }
}
