using System.Runtime.InteropServices;

namespace JetDriveMini.DefragCore.DllHandling
{
    public struct ItemDrawStruct
    {
        [MarshalAs(UnmanagedType.U4)] public uint Color; // green normal, lila special, purple running, red error
        [MarshalAs(UnmanagedType.U8)] public ulong FragmentedArrayCount;


        /// <summary>
        /// Only one element is marshalled, so PtrToStructure never reads more even when
        /// FragmentedArrayCount is larger.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public FragmentArrayStruct[] FragmentedArray;
    }

}
