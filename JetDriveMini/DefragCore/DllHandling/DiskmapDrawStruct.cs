/*
 * Disk map entry layout from the engine: flag byte, starting logical cluster number and size.
 */
using System.Runtime.InteropServices;

namespace JetDriveMini.DefragCore.DllHandling
{
    public struct DiskmapDrawStruct
    {
        [MarshalAs(UnmanagedType.U1)] public byte Flags; // Flags
        [MarshalAs(UnmanagedType.U8)] public ulong Lcn; // LCN
        [MarshalAs(UnmanagedType.U8)] public ulong Size; // Size
    }
}
