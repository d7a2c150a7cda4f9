using System;
using System.Collections.Generic;

namespace MimeFen.Classes.Categories.SystemInformation
{
    /// <summary>
    /// Common fields of a Win32_CodecFile entry. Audio and video codecs differ only in ItemName and
    /// in the filter their collection uses.
    /// </summary>
    public class MimeFenSystemInformationItem_MultiMediaCodec : MimeFenSystemInformationItem
    {
        public const string Codec = "Codec";
        public const string Manufacturer = "Manufacturer";
        public const string Description = "Description";
        public const string Version = "Version";

        public readonly static string[] Items = {
                                                    Codec,
                                                    Manufacturer,
                                                    Description,
                                                    Version
                                                };

        public override void Update(Dictionary<string, object> codec)
        {
            this[Codec] = GetString(codec, @"Caption");
            this[Manufacturer] = GetString(codec, @"Manufacturer");
            this[Description] = GetString(codec, @"Description");
            this[Version] = GetString(codec, @"Version");
        }
    }

    public class MimeFenSystemInformationItem_AudioCodec : MimeFenSystemInformationItem_MultiMediaCodec
    {
        public const string ItemName = "Audio codec";
    }

    public class MimeFenSystemInformationItem_AudioCodecs : MimeFenSystemInformationItem_Items<MimeFenSystemInformationItem_AudioCodec>
    {
        public const string GroupName = @"Audio codecs";

        /// <summary>
        /// The second argument is a condition on the query, so only codec files whose Group is
        /// Audio are listed.
        /// </summary>
        public MimeFenSystemInformationItem_AudioCodecs() : base(@"Win32_CodecFile", @"Group=""Audio""") { }
    }

    public class MimeFenSystemInformationItem_VideoCodec : MimeFenSystemInformationItem_MultiMediaCodec
    {
        public const string ItemName = "Video codec";
    }

    public class MimeFenSystemInformationItem_VideoCodecs : MimeFenSystemInformationItem_Items<MimeFenSystemInformationItem_VideoCodec>
    {
        public const string GroupName = @"Video codecs";

        /// <summary>
        /// Same class as the audio codecs, restricted to Group Video.
        /// </summary>
        public MimeFenSystemInformationItem_VideoCodecs() : base(@"Win32_CodecFile", @"Group=""Video""") { }
    }
}
