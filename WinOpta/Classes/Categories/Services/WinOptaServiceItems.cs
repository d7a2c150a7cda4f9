using System;
using System.ServiceProcess;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Services
{
    /// <summary>
    /// The services the service controller lists. It keeps the number of recommended changes
    /// (a recommendation that applies on an item that is not ignored) as items change.
    /// </summary>
    public class WinOptaServiceItems : WinOptaCategoryItems<WinOptaServiceItem>
    {
        public override bool Update()
        {
            m_RecommendedChanges = 0;

            Clear();

            foreach (ServiceController controller in ServiceController.GetServices())
            {
                Add(new WinOptaServiceItem(controller));
            }

            return true;
        }

        public int ServicesRunning
        {
            get
            {
                int running = 0;
                foreach (WinOptaServiceItem item in this)
                {
                    if (item.IsRunning)
                        running++;
                }
                return running;
            }
        }

        /// <summary>
        /// Service names compare case-insensitively, as on Windows. Null when there is none.
        /// </summary>
        public WinOptaServiceItem ServiceByName(string name)
        {
            foreach (WinOptaServiceItem item in this)
            {
                if (string.Equals(item.ServiceName, name, StringComparison.OrdinalIgnoreCase))
                    return item;
            }
            return null;
        }

        protected override void OnItemRemoved(WinOptaCategoryItem item)
        {
            if (item != null && IsRecommendedChange(item))
                m_RecommendedChanges--;

            base.OnItemRemoved(item);
        }

        /// <summary>
        /// Only a change between counted and not counted moves the number.
        /// </summary>
        protected override void OnItemChanged(WinOptaCategoryItem item, WinOptaCategoryItemChangedEventArgs e)
        {
            bool before = e.oldItem != null && IsRecommendedChange(e.oldItem);
            bool after = e.newItem != null && IsRecommendedChange(e.newItem);

            if (before != after)
                m_RecommendedChanges += after ? 1 : -1;

            base.OnItemChanged(item, e);
        }

        private static bool IsRecommendedChange(WinOptaCategoryItem item)
        {
            return item.ApplyRecommendationValue && !item.Ignored;
        }
    }
}
