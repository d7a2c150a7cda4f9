/*
 * Declares private P/Invoke signatures for shell32 ExtractIcon and user32 DestroyIcon, and has no
 * public members.
 */
using System;
using System.Runtime.InteropServices;

namespace OWL
{
    public class IconHelper
    {
        [DllImport("shell32.dll")]
        private static extern IntPtr ExtractIcon(IntPtr hInst, string lpszExeFileName, int nIconIndex);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);
    }  
}
