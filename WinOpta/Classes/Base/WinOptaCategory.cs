using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Reflection;
using System.Collections.Generic;
using WinOpta.Classes.Categories.IgnoreLogic;
using WinOpta.Classes.Backup;
namespace WinOpta.Classes.Base
{
    /// <summary>
    /// This is base category class.
    /// </summary>
    /// <typeparam name="T">type of items collection of this category</typeparam>
    public abstract class WinOptaCategory<T> : IWinOptaCategory where T : WinOptaCategoryItemsBase 
    {
        protected T m_Warnings;
        

        /// <summary>
        /// Reference to collection of items
        /// </summary>
        protected T m_Items;

        /// <summary>
        /// Collection of items
        /// </summary>
        public T Items
        {
            get { return m_Items; }
        }

        /// <summary>
        /// Collection of warnings
        /// </summary>
        public T Warnings
        {
            get { return m_Warnings; }
        }

        /// <summary>
        /// True if stop of item update was requested.
        /// </summary>
        public bool StopUpdateSignaled
        {
            // Polls the exit event with a one millisecond wait, so reading this blocks the caller
            // for at most about that long and never resets the event.
            get { return m_ExitUpdate.WaitOne(1, false); }
        }

        /// <summary>
        /// True if item update thread is active and false if not.
        /// </summary>
        public bool Updating
        {
            get { return m_UpdateThread != null && m_UpdateThread.IsAlive; }
        }

        /// <summary>
        /// True if item updateRating thread is active and false if not.
        /// </summary>
        public bool UpdatingRating
        {
            get { return m_UpdateRatingThread != null && m_UpdateRatingThread.IsAlive; }
        }

        /// <summary>
        /// Thread.
        /// </summary>
        protected Thread m_UpdateThread = null;

        protected Thread m_UpdateRatingThread = null;

        /// <summary>
        /// Prepare category.
        /// </summary>
        public WinOptaCategory()
        {
            //Type of this collection
            Type collectionType = typeof(T);
            //Get assembly of collection type
            Assembly collectionTypeAssembly = Assembly.GetAssembly(collectionType);

            //Create instance of category items collection
            m_Items = (T)collectionTypeAssembly.CreateInstance(collectionType.FullName);
            // Warnings is a separate instance of the same collection type; only Items is wired to
            // the backup handler below.
            m_Warnings = (T)collectionTypeAssembly.CreateInstance(collectionType.FullName);

            // Every item that Items asks to back up is forwarded through this category's own
            // BackupItem event.
            m_Items.BackupItem += new Backup.WinOptaBackupEventHandler(Items_BackupItem);
            
        }

        /// <summary>
        /// Stop update if it in progress.
        /// </summary>
        ~WinOptaCategory()
        {
            // Runs on the finalizer thread and joins the update thread, so finalization waits
            // until Update returns.
            StopUpdate();
        }

        /// <summary>
        /// Updates items.
        /// Overridden in successors.
        /// </summary>
        protected virtual Boolean Update()
        {
            return true;
        }

        /// <summary>
        /// Updates items rating.
        /// Overridden in successors.
        /// </summary>
        protected virtual Boolean UpdateRating(String uri,ManualResetEvent exitEvent)
        {
            return true;
        }

        /// <summary>
        /// Reads the rating list at uri, a line a name, a tab and its rating (0 to 100, see
        /// WinOptaUserRatingValue), and sets the rating of each item whose name, as nameOf gives
        /// it, is listed (names compare case-insensitively, as on Windows); other items keep theirs.
        /// An empty uri reads nothing. Stops when exitEvent is set; false when the list cannot be
        /// read.
        /// </summary>
        protected Boolean LoadRatings(String uri, ManualResetEvent exitEvent, Func<WinOptaCategoryItem, String> nameOf)
        {
            if (String.IsNullOrEmpty(uri))
                return true;

            Dictionary<String, int> ratings = new Dictionary<String, int>(StringComparer.OrdinalIgnoreCase);
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = System.Text.Encoding.UTF8;
                    foreach (String line in client.DownloadString(uri).Split('\n'))
                    {
                        String[] fields = line.TrimEnd('\r').Split('\t');
                        int rating;
                        if (fields.Length == 2 && int.TryParse(fields[1], out rating))
                            ratings[fields[0]] = rating;
                    }
                }
            }
            catch (WebException)
            {
                return false;
            }

            foreach (WinOptaCategoryItem item in m_Items)
            {
                if (exitEvent.WaitOne(0, false))
                    break;

                int rating;
                if (ratings.TryGetValue(nameOf(item), out rating))
                    item.UserRating = rating;
            }
            return true;
        }

        /// <summary>
        /// Thread that updates items.
        /// </summary>
        private void UpdateThread()
        {
            Boolean abort = false;

            try
            {
                //Signaled by start update thread method.
                m_Items.ItemsState |= WinOptaCategoryItemsBase.ItemsStateEnum.Updating;

                // The result of Update is ignored; failures only show through item state and
                // OperationSucceeded.
                Update();

                WinOptaLogic.OptimizeMemory();
            }
            catch (System.Threading.ThreadAbortException)
            {
                // After an abort the Updating flag is left set, so the collection keeps reporting
                // an update in progress.
                abort = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                // On normal completion or any other exception the Updating flag is cleared.
                if (!abort)
                {
                    m_Items.ItemsState &= ~WinOptaCategoryItemsBase.ItemsStateEnum.Updating;    
                }
                
            }
        }

        /// <summary>
        /// Thread that updates items rating.
        /// </summary>
        private void UpdateRatingThread(object obj)
        {
            Boolean abort = false;
            try
            {
                object[] data = (object[])obj;
                //Signaled by start update rating thread method.
                m_Items.ItemsState |= WinOptaCategoryItemsBase.ItemsStateEnum.UpdatingRating;

                // Element 0 is the uri and element 1 is the exit event created for this run, as
                // packed by StartUpdateRating.
                UpdateRating((string)data[0], (ManualResetEvent)data[1]);

                WinOptaLogic.OptimizeMemory();
            }
            catch (System.Threading.ThreadAbortException)
            {
                abort = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                // As in UpdateThread, the UpdatingRating flag is cleared unless the thread was
                // aborted.
                if (!abort)
                {
                    m_Items.ItemsState &= ~WinOptaCategoryItemsBase.ItemsStateEnum.UpdatingRating;
                }
            }
        }


        /// <summary>
        /// Is given event signaled.
        /// </summary>
        public bool IsSignaled(EventWaitHandle eventWaitHandle)
        {
            // Waits at most one millisecond, so this is a near non-blocking test of the event.
            return eventWaitHandle.WaitOne(1, false);
        }


        /// <summary>
        /// Always returns true, whether or not anyone is subscribed to BackupItem.
        /// </summary>
        protected bool Items_BackupItem(object sender, Backup.WinOptaBackupEventArgs e)
        {
            Backup(e.item);
            
            return true;
        }

        WinOptaCategoryItemsBase IWinOptaCategory.Items
        {
            get { return m_Items; }
        }

        WinOptaCategoryItemsBase IWinOptaCategory.Warnings
        {
            get { return m_Warnings; }
        }


        protected ManualResetEvent m_ExitUpdate = new ManualResetEvent(false);
        protected ManualResetEvent m_ExitUpdateRating = new ManualResetEvent(false);

        protected bool m_OperationSucceeded = true;

        public bool OperationSucceeded
        {
            get { return m_OperationSucceeded; }
        }

        /// <summary>
        /// Start update items collection.
        /// </summary>
        public virtual void StartUpdate()
        {
           
            // Any running update is stopped and joined first, so at most one update thread runs
            // per category.
            StopUpdate();

            // The same event is reused across runs, so it must be reset after the join or the new
            // thread would see the old stop request.
            m_ExitUpdate.Reset();

            m_UpdateThread = new Thread(UpdateThread);
            m_UpdateThread.Name = this.GetType().Name + "Update";
            m_UpdateThread.Start();
        }

        /// <summary>
        /// Stop item updating
        /// </summary>
        public virtual void StopUpdate()
        {
            if (m_UpdateThread == null || !m_UpdateThread.IsAlive)
                return;

            //Signal to thread of shut down
            m_ExitUpdate.Set();
            // Blocks the caller until Update returns; Update is expected to poll m_ExitUpdate or
            // this can wait indefinitely.
            m_UpdateThread.Join();

            m_UpdateThread = null;
        }

        /// <summary>
        /// Start update items rating.
        /// </summary>
        public virtual void StartUpdateRating(String uri)
        {

            // Does not wait, so an old rating thread may still be running when the new one starts.
            StopUpdateRating(false);

            // A fresh event per run lets the old thread keep its own signaled event while the new
            // run starts unsignaled.
            m_ExitUpdateRating = new ManualResetEvent(false);

            m_UpdateRatingThread = new Thread(new ParameterizedThreadStart(UpdateRatingThread));
            m_UpdateRatingThread.Name = this.GetType().Name + "UpdateRating";
            // The uri and exit event travel as an object array because ParameterizedThreadStart
            // takes a single argument.
            m_UpdateRatingThread.Start((object)new object[]{uri,m_ExitUpdateRating});
        }

        /// <summary>
        /// Stop items rating updating
        /// </summary>
        public virtual void StopUpdateRating(bool wait)
        {
            if (m_UpdateRatingThread == null || !m_UpdateRatingThread.IsAlive)
                return;

            //Signal to thread of shut down
            m_ExitUpdateRating.Set();

            // Without wait, the thread is only signaled and may keep running after this returns.
            if (wait)
            {
                // Blocks until UpdateRating returns after seeing its exit event.
                m_UpdateRatingThread.Join();
            }
        }



        /// <summary>
        /// Applies every item's recommendation under the items lock and returns false if any item
        /// or the loop itself failed.
        /// </summary>
        public virtual Boolean ApplyRecommendations()
        {
            List<WinOptaCategoryItem> backupItems = new List<WinOptaCategoryItem>();
        
            try
            {
                // Reset on each call so an earlier failure does not carry over.
                m_OperationSucceeded = true;

                lock (this.Items.SyncRoot)
                {
                    foreach (WinOptaCategoryItem item in this.Items)
                    {
                        WinOptaCategoryItem backupItem = item.ApplyRecommendation();

                        // Items that made no change return null and are left out of the backup.
                        if (backupItem != null)
                            backupItems.Add(backupItem);

                        // Once false, the result stays false; the loop still runs on so all
                        // remaining items are applied.
                        m_OperationSucceeded = m_OperationSucceeded && item.OperationSucceeded;
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception)
            {
                // Any other exception marks the whole operation as failed; items processed before
                // it keep their changes.
                m_OperationSucceeded = false;
            }

            finally
            {
                // Raised from finally so changes made before an exception or abort are still
                // backed up, even when the list is empty.
                if (BackupItem != null)
                    BackupItem(this, new WinOptaBackupEventArgs(backupItems));

                backupItems = null;
                WinOptaLogic.OptimizeMemory();
            }

            return m_OperationSucceeded;
        }

        protected void backupRecommendedChanges(List<WinOptaCategoryItem> backupItems)
        {

            if (BackupItem != null)
                BackupItem(this, new WinOptaBackupEventArgs(backupItems));

            backupItems = null;
            WinOptaLogic.OptimizeMemory();
        }

        protected virtual void ApplyAdditionalRecommendations(List<WinOptaCategoryItem> backupItems)
        {
        }


        public virtual void ClearRecommendations()
        {
            lock (this.Items.SyncRoot)
            {
                foreach (WinOptaCategoryItem item in this.Items)
                {
                    item.Recommendation = null;
                }
            }
        }

        WinOptaIgnoreList m_ignoreList = null;

        public WinOptaIgnoreList IgnoreList
        {
            get { return m_ignoreList; }
            set { m_ignoreList = value; }
        }

        #region IWinOptaBackup Members

        /// <summary>
        /// Shared backup event; handlers receive either a single item or a list of items.
        /// </summary>
        public event WinOpta.Classes.Backup.WinOptaBackupEventHandler BackupItem;

        /// <summary>
        /// Notifies subscribers that the given item must be backed up.
        /// </summary>
        public void Backup(WinOptaCategoryItem item)
        {
            if (BackupItem == null)
                return;

            BackupItem(this, new WinOptaBackupEventArgs(item));
        }

        /// <summary>
        /// Notifies subscribers that the given items must be backed up together.
        /// </summary>
        public void Backup(List<WinOptaCategoryItem> items)
        {
            if (BackupItem == null)
                return;

            BackupItem(this, new WinOptaBackupEventArgs(items));
        }

        public abstract Type BackupItemType
        {
            get;
        }

        public abstract void Restore(WinOptaCategoryItem item);

        public abstract WinOptaCategoryItem Apply(WinOptaCategoryItem item);

        public abstract void SetRecommendation(WinOptaCategoryItem item);
        

        #endregion
    }
}
