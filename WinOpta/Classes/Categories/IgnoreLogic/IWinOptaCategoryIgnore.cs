/*
 * Declares a delegate that takes one category item and returns nothing.
 */
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.IgnoreLogic
{
    public delegate void WinOptaCategoryIgnoreEvent(WinOptaCategoryItem item);
}
