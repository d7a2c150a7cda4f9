/*
 * Converts the string that a window message's LParam points to into a managed string;
 * PtrToStringAuto yields null when LParam is zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace JetDriveMini.DefragCore.DllHandling
{
    internal class MessageHelper
    {
        [MarshalAs(UnmanagedType.LPTStr)] private static string _msg;

        public static string GetMyDefragMessage(int type, Message m)
        {
            _msg = Marshal.PtrToStringAuto(m.LParam);
            if (_msg == null)
            {
                Console.WriteLine("");
            }
            return _msg;
        }
    }
}
