using System;
using System.Threading;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Services
{
    /// <summary>
    /// The services category. Update reads the services from the service controller. A
    /// recommendation is a service item holding the recommended run state and start mode; a backup
    /// is a service item holding the state before a change, and applying it brings the service back
    /// to that state. Ratings use the base category's rating thread; the list names services by
    /// service name.
    /// </summary>
    public class WinOptaServices : WinOptaCategory<WinOptaServiceItems>
    {
        protected override bool Update()
        {
            return Items.Update();
        }

        protected override bool UpdateRating(string uri, ManualResetEvent exitEvent)
        {
            return LoadRatings(uri, exitEvent, item => ((WinOptaServiceItem)item).ServiceName);
        }

        public override Type BackupItemType
        {
            get { return typeof(WinOptaServiceItem); }
        }

        /// <summary>
        /// The backed-up service must still be listed; otherwise OperationSucceeded is false.
        /// </summary>
        public override WinOptaCategoryItem Apply(WinOptaCategoryItem item)
        {
            WinOptaServiceItem current = Items.ServiceByName(((WinOptaServiceItem)item).ServiceName);
            if (current == null)
            {
                m_OperationSucceeded = false;
                return null;
            }

            WinOptaCategoryItem backupItem = current.Apply(item);
            m_OperationSucceeded = current.OperationSucceeded;
            return backupItem;
        }

        public override void Restore(WinOptaCategoryItem item)
        {
            Apply(item);
        }

        /// <summary>
        /// Recommendations for services that are not listed are dropped. The item's ignore state is
        /// taken from the ignore list.
        /// </summary>
        public override void SetRecommendation(WinOptaCategoryItem item)
        {
            WinOptaServiceItem recommendation = item as WinOptaServiceItem;
            if (recommendation == null)
                return;

            WinOptaServiceItem current = Items.ServiceByName(recommendation.ServiceName);
            if (current == null)
                return;

            current.Recommendation = recommendation;
            if (IgnoreList != null)
            {
                bool ignored = IgnoreList.CheckIgnoreStatus(current.ServiceName, typeof(WinOptaServiceItem));
                if (current.Ignored != ignored)
                    current.Ignored = ignored;
            }
        }
    }
}
