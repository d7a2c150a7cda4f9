/*
 * Declares a parameterless, void Updated delegate in the Services namespace.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Services
{
    public delegate void Updated();
}
