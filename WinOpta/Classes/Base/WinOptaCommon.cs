/*
 * Enums for Windows version and bitness, operation kinds and Firefox version choice.
 */
namespace WinOpta.Classes.Base
{
    public enum WindowsVersionBitness { x32bit, x64bit };
    public enum WindowsVersion { unknownVersion = 0, Win98, WinME, Win2000, WinNT, WinServer2003, WinXP, Win7, WinVista };
    public enum Operation { create, change, MODIFY };
    public enum FirefoxVersionSelect { FIREFOX_2, FIREFOX_3, NOT_SELECTED }
}
