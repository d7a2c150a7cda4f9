/*
 * Holds one updateable object per hardware and software category and refreshes all fourteen in a
 * fixed order, either on the calling thread through Update or on a background thread through
 * StartUpdate. Update runs under m_Lock, and SyncRoot exposes that lock so readers can keep the
 * categories from being rewritten while they read them. Each category is refreshed through a
 * wrapper that swallows ordinary exceptions, so one failing category does not stop the rest.
 * ThreadAbortException is rethrown so that an Abort from StopUpdate can still end the thread.
 */
using System;
using System.Threading;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformation
    {
        /// <summary>
        /// Thread created by the latest StartUpdate; null until the first start, and still set
        /// after that thread has finished.
        /// </summary>
        protected Thread m_UpdateThread;

        public WinOptaSystemInformationItem_OperatingSystem OperatingSystem = new WinOptaSystemInformationItem_OperatingSystem();
        public WinOptaSystemInformationItem_SystemOverview SystemOverview = new WinOptaSystemInformationItem_SystemOverview();
        public WinOptaSystemInformationItem_Processor Processor = new WinOptaSystemInformationItem_Processor();
        public WinOptaSystemInformationItem_Memory Memory = new WinOptaSystemInformationItem_Memory();

        public WinOptaSystemInformationItem_HardDrives HardDrives = new WinOptaSystemInformationItem_HardDrives();
        public WinOptaSystemInformationItem_CdRomDrives CdRomDrives = new WinOptaSystemInformationItem_CdRomDrives();
        public WinOptaSystemInformationItem_LogicalDisks LogicalDisks = new WinOptaSystemInformationItem_LogicalDisks();

        public WinOptaSystemInformationItem_Keyboards Keyboards = new WinOptaSystemInformationItem_Keyboards();
        public WinOptaSystemInformationItem_PointingDevices PointingDevices = new WinOptaSystemInformationItem_PointingDevices();

        public WinOptaSystemInformationItem_SoundDevice SoundDevice = new WinOptaSystemInformationItem_SoundDevice();
        public WinOptaSystemInformationItem_DisplayDevice DisplayDevice = new WinOptaSystemInformationItem_DisplayDevice();
        
        public WinOptaSystemInformationItem_AudioCodecs AudioCodecs = new WinOptaSystemInformationItem_AudioCodecs();
        public WinOptaSystemInformationItem_VideoCodecs VideoCodecs = new WinOptaSystemInformationItem_VideoCodecs();
        public WinOptaSystemInformationItem_Printers Printers = new WinOptaSystemInformationItem_Printers();

        /// <summary>
        /// Guards a whole refresh pass; the same object is handed out by SyncRoot.
        /// </summary>
        protected object m_Lock = new object();

        public WinOptaSystemInformation() { }

        /// <summary>
        /// Always returns true, because failures inside single categories are swallowed by the
        /// private overload.
        /// </summary>
        public virtual bool Update()
        {
            lock (m_Lock)
            {           
                this.Update(OperatingSystem);
                this.Update(SystemOverview);
			   	this.Update(Processor);
                this.Update(Memory);
                this.Update(HardDrives);
                this.Update(CdRomDrives);
                this.Update(LogicalDisks);
                this.Update(Keyboards);
                this.Update(PointingDevices);
                this.Update(SoundDevice);
                this.Update(DisplayDevice);
                this.Update(AudioCodecs);
                this.Update(VideoCodecs);
                this.Update(Printers);
            }
            return true;
        }
		
		/// <summary>
		/// Isolates one category so that its exception does not skip the categories after it; a
		/// partly refreshed category keeps whatever its own Update wrote before failing.
		/// </summary>
		private void Update(IWinOptaUpdateable item)              
        {
            try
            {
                item.Update();
            }
            catch (ThreadAbortException) { throw; }
            catch (Exception) {}
        }
		
		/// <summary>
		/// Background entry point; WinOptaLogic.OptimizeMemory runs in the finally block even when
		/// the update throws or the thread is aborted.
		/// </summary>
		private void UpdateThread()
        {
            try
            {
                this.Update();
            }
            catch (ThreadAbortException) { throw; }
            catch (Exception) {}
            finally
            {
                WinOptaLogic.OptimizeMemory();
            }
        }

		public object SyncRoot { get { return m_Lock; } }

        /// <summary>
        /// Stops any running update first, so at most one thread started here is alive at a time.
        /// </summary>
        public virtual void StartUpdate()
        {
            StopUpdate();
            this.m_UpdateThread = new Thread(UpdateThread);
            // For this class the thread is named "WinOptaSystemInformationUpdate"; a subclass gets
            // its own type name plus "Update".
            this.m_UpdateThread.Name = this.GetType().Name + "Update";
            this.m_UpdateThread.Start();
        }

        public virtual void StopUpdate()
        {
            if (this.m_UpdateThread == null) return;
            if (this.m_UpdateThread.IsAlive)
            {
                // Waits up to 5000 ms for the thread to finish on its own, and aborts it only if
                // it is still running then.
                if (!this.m_UpdateThread.Join(5000))
                    this.m_UpdateThread.Abort();
            }
        }
    }
}
