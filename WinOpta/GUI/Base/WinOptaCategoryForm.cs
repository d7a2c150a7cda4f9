using WinOpta.Classes.Base;

namespace WinOpta.GUI.Base
{
    /// <summary>
    /// Base of the category windows. The host hands the window its category through LinkCategory
    /// and detaches it through UnlinkCategory; each window overrides the Link overload that fits
    /// its category.
    /// </summary>
    public class WinOptaCategoryForm : DevExpress.XtraEditors.XtraForm
    {
        public void LinkCategory(object category)
        {
            Link(category);
        }

        public void UnlinkCategory()
        {
            Unlink();
        }

        /// <summary>
        /// A window whose category is not an IWinOptaCategory overrides this overload.
        /// </summary>
        protected virtual void Link(object category)
        {
            Link((IWinOptaCategory)category);
        }

        protected virtual void Link(IWinOptaCategory category)
        {
        }

        protected virtual void Unlink()
        {
        }
    }
}
