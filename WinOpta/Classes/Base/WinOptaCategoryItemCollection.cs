/*
 * A typed collection of category items that can be built three ways: empty, from a list passed to
 * the base class, or by copying each item of a WinOptaCategoryItemsBase through Add.
 */
using System.Collections.Generic;

namespace WinOpta.Classes.Base
{
    public class WinOptaCategoryItemCollection : WinOptaCategoryItems<WinOptaCategoryItem>
    {
        public WinOptaCategoryItemCollection()
        {
        }

        public WinOptaCategoryItemCollection(List<WinOptaCategoryItem> items)
            : base(items)
        {
        }

        public WinOptaCategoryItemCollection(WinOptaCategoryItemsBase items)
        {
            foreach (WinOptaCategoryItem item in items)
            {
                Add(item);
            }
        }
    }
}
