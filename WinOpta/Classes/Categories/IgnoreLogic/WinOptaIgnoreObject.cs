using System;
using System.Xml.Serialization;

namespace WinOpta.Classes.Categories.IgnoreLogic
{
    /// <summary>
    /// One ignored item: its name and item type. The type is kept in the XML file by its full
    /// name, since a Type itself cannot be serialized.
    /// </summary>
    public class WinOptaIgnoreObject
    {
        public string Name;

        [XmlIgnore]
        public Type ItemType;

        public WinOptaIgnoreObject()
        {
        }

        public WinOptaIgnoreObject(string name, Type type)
        {
            Name = name;
            ItemType = type;
        }

        /// <summary>
        /// Full name of ItemType; a name that names no type in this assembly leaves ItemType null.
        /// </summary>
        public string TypeName
        {
            get { return ItemType == null ? null : ItemType.FullName; }
            set { ItemType = value == null ? null : Type.GetType(value); }
        }
    }
}
