/*
 * Copies one keyboard's WMI property bag into three labelled values. Each label constant is also
 * the WMI property name that is read, so changing a constant changes both what is shown and what
 * is queried.
 */
using System.Collections.Generic;
using System.Management;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_Keyboard : WinOptaSystemInformationItem
    {
        public const string ItemName = "Keyboard";
        public const string Description = "Description";
        public const string Name        = "Name";
        public const string Layout      = "Layout";

        /// <summary>
        /// Label keys that Update fills, in this order.
        /// </summary>
        public readonly static string[] Items = {
                                                    Description,
                                                    Name,
                                                    Layout
                                                };

        //See http://msdn.microsoft.com/library/default.asp?url=/library/en-us/wmisdk/wmi/win32_keyboard.asp
        public override void Update(Dictionary<string, object> keyboard)
        {
            this[Description] = GetString(keyboard, Description);
            this[Name]        = GetString(keyboard, Name);
            this[Layout]      = GetString(keyboard, Layout);
        }
    }
}
