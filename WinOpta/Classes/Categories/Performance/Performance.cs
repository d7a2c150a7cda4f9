/*
 * Declares an Operation enum and a parameterless Changed delegate for this namespace.
 */
using WinOpta.Classes.Base;
using System.Xml.Serialization;

namespace WinOpta.Classes.Categories.Performance
{
    public enum Operation { create, change, MODIFY }
    public delegate void Changed();
}
