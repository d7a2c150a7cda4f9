/*
 * One fragment as starting logical cluster number and size, both 64-bit.
 */
using System.Runtime.InteropServices;

namespace JetDriveMini.DefragCore.DllHandling
{
    public struct FragmentArrayStruct
    {
        [MarshalAs(UnmanagedType.U8)] public ulong lcn;
        [MarshalAs(UnmanagedType.U8)] public ulong size;
    }
}
