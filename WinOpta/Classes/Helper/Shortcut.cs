using System;
using System.IO;
using System.Text;

namespace WinOpta.Classes.Helper
{
    /// <summary>
    /// A .lnk shell link file, read and written directly in the shell link binary format: only the
    /// target path (LinkInfo local base path plus common path suffix) and the command line
    /// arguments (StringData). Other parts of a loaded file are skipped; Save writes a file with
    /// just these two.
    /// </summary>
    public class Shortcut
    {
        private const int HeaderSize = 0x4C;
        private static readonly Guid LinkClsid = new Guid("00021401-0000-0000-C000-000000000046");

        private const int HasLinkTargetIDList = 0x01, HasLinkInfo = 0x02, HasName = 0x04, HasRelativePath = 0x08,
            HasWorkingDir = 0x10, HasArguments = 0x20, IsUnicode = 0x80;

        public string Path { get; set; }
        public string Arguments { get; set; }

        public Shortcut()
        {
        }

        public Shortcut(string target)
        {
            Path = target;
        }

        /// <summary>
        /// Throws InvalidDataException when the file is not a shell link.
        /// </summary>
        public void Load(string lnk)
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(lnk)))
            {
                if (r.ReadInt32() != HeaderSize || new Guid(r.ReadBytes(16)) != LinkClsid)
                    throw new InvalidDataException("Not a shell link: " + lnk);

                int flags = r.ReadInt32();
                r.BaseStream.Position = HeaderSize;

                if ((flags & HasLinkTargetIDList) != 0)
                    r.BaseStream.Position += r.ReadUInt16();

                Path = null;
                if ((flags & HasLinkInfo) != 0)
                {
                    long start = r.BaseStream.Position;
                    int size = r.ReadInt32();
                    r.ReadInt32();
                    int infoFlags = r.ReadInt32();
                    r.ReadInt32();
                    int basePathOffset = r.ReadInt32();
                    r.ReadInt32();
                    int suffixOffset = r.ReadInt32();
                    byte[] info = new byte[size];
                    r.BaseStream.Position = start;
                    r.Read(info, 0, size);
                    // Only a local target has a base path; the suffix is appended to it.
                    if ((infoFlags & 1) != 0)
                        Path = AnsiString(info, basePathOffset) + AnsiString(info, suffixOffset);
                    r.BaseStream.Position = start + size;
                }

                bool unicode = (flags & IsUnicode) != 0;
                foreach (int flag in new int[] { HasName, HasRelativePath, HasWorkingDir })
                {
                    if ((flags & flag) != 0)
                        ReadString(r, unicode);
                }
                Arguments = (flags & HasArguments) != 0 ? ReadString(r, unicode) : null;
            }
        }

        /// <summary>
        /// Writes the header, a LinkInfo with a fixed-drive VolumeID and the target as local base
        /// path, the arguments when there are any, and the terminal block.
        /// </summary>
        public void Save(string lnk)
        {
            byte[] path = Encoding.Default.GetBytes((Path ?? "") + "\0");
            bool hasArguments = !String.IsNullOrEmpty(Arguments);

            using (BinaryWriter w = new BinaryWriter(File.Create(lnk)))
            {
                w.Write(HeaderSize);
                w.Write(LinkClsid.ToByteArray());
                w.Write(HasLinkInfo | IsUnicode | (hasArguments ? HasArguments : 0));
                w.Write(new byte[4 + 24 + 4 + 4]);   // attributes, times, file size, icon index
                w.Write(1);                          // show normal
                w.Write(new byte[2 + 2 + 4 + 4]);    // hot key, reserved

                const int infoHeader = 0x1C, volumeId = 0x11;
                int basePathOffset = infoHeader + volumeId;
                w.Write(basePathOffset + path.Length + 1);
                w.Write(infoHeader);
                w.Write(1);                          // VolumeIDAndLocalBasePath
                w.Write(infoHeader);
                w.Write(basePathOffset);
                w.Write(0);
                w.Write(basePathOffset + path.Length);
                w.Write(volumeId);
                w.Write(3);                          // fixed drive
                w.Write(0);
                w.Write(0x10);
                w.Write((byte)0);                    // empty volume label
                w.Write(path);
                w.Write((byte)0);                    // empty common path suffix

                if (hasArguments)
                {
                    w.Write((ushort)Arguments.Length);
                    w.Write(Encoding.Unicode.GetBytes(Arguments));
                }
                w.Write(0);
            }
        }

        private static string AnsiString(byte[] data, int offset)
        {
            int end = Array.IndexOf(data, (byte)0, offset);
            return Encoding.Default.GetString(data, offset, (end < 0 ? data.Length : end) - offset);
        }

        private static string ReadString(BinaryReader r, bool unicode)
        {
            int count = r.ReadUInt16();
            return unicode ? Encoding.Unicode.GetString(r.ReadBytes(count * 2)) : Encoding.Default.GetString(r.ReadBytes(count));
        }
    }
}
