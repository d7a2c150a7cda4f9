using System;
using System.Windows.Forms;
using AbFlexTrans;
using NewShell;
using WinOpta.Classes.Categories.Customize;

namespace WinOpta.GUI.Categories.Customize
{
    /// <summary>
    /// Base of the Customize panels. A panel reports each user edit through OnChange or OnRemove;
    /// the host subscribes to ItemChange and ItemRemove and hands them to
    /// WinOptaCustomize.addChangeToList (new value first) and deleteFromList.
    /// </summary>
    public class CustomizeControl : UserControl
    {
        public event Changed ItemChange;
        public event Action<CustomizeItem> ItemRemove;

        /// <summary>
        /// The language the panels read their texts from, the tray's current one.
        /// </summary>
        protected LanguageInfo Language
        {
            get { return WinOptaTray.Language; }
        }

        public virtual void setLanguage()
        {
        }

        protected void OnChange(CustomizeItem item, object oldValue, object newValue)
        {
            OnChange(item, oldValue, newValue, false);
        }

        /// <summary>
        /// restart tells the host that the change takes effect only after a restart.
        /// </summary>
        protected void OnChange(CustomizeItem item, object oldValue, object newValue, bool restart)
        {
            if (ItemChange != null)
                ItemChange(item, oldValue, newValue, restart);
        }

        /// <summary>
        /// Drops a change queued earlier for the item.
        /// </summary>
        protected void OnRemove(CustomizeItem item)
        {
            if (ItemRemove != null)
                ItemRemove(item);
        }
    }
}
