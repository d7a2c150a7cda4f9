using System;
using System.Threading;

namespace MimeFen.Classes.Categories.SystemInformation
{
    /// <summary>
    /// Holds every hardware category and refreshes them together, either inline through Update or
    /// on a background thread through StartUpdate.
    /// </summary>
    public class MimeFenSystemInformation
    {
        protected Thread m_UpdateThread;

        public MimeFenSystemInformationItem_OperatingSystem OperatingSystem = new MimeFenSystemInformationItem_OperatingSystem();
        public MimeFenSystemInformationItem_SystemOverview SystemOverview = new MimeFenSystemInformationItem_SystemOverview();
        public MimeFenSystemInformationItem_Processor Processor = new MimeFenSystemInformationItem_Processor();
        public MimeFenSystemInformationItem_Memory Memory = new MimeFenSystemInformationItem_Memory();

        public MimeFenSystemInformationItem_HardDrives HardDrives = new MimeFenSystemInformationItem_HardDrives();
        public MimeFenSystemInformationItem_CdRomDrives CdRomDrives = new MimeFenSystemInformationItem_CdRomDrives();
        public MimeFenSystemInformationItem_LogicalDisks LogicalDisks = new MimeFenSystemInformationItem_LogicalDisks();

        public MimeFenSystemInformationItem_Keyboards Keyboards = new MimeFenSystemInformationItem_Keyboards();
        public MimeFenSystemInformationItem_PointingDevices PointingDevices = new MimeFenSystemInformationItem_PointingDevices();

        public MimeFenSystemInformationItem_SoundDevice SoundDevice = new MimeFenSystemInformationItem_SoundDevice();
        public MimeFenSystemInformationItem_DisplayDevice DisplayDevice = new MimeFenSystemInformationItem_DisplayDevice();
        
        public MimeFenSystemInformationItem_AudioCodecs AudioCodecs = new MimeFenSystemInformationItem_AudioCodecs();
        public MimeFenSystemInformationItem_VideoCodecs VideoCodecs = new MimeFenSystemInformationItem_VideoCodecs();
        public MimeFenSystemInformationItem_Printers Printers = new MimeFenSystemInformationItem_Printers();

        protected object m_Lock = new object();

        public MimeFenSystemInformation() { }

        public virtual bool Update()
        {
            // The whole refresh runs under m_Lock. Anyone locking SyncRoot waits until every
            // category has finished.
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
            // Always true, because failures inside categories are swallowed.
            return true;
        }
		
		/// <summary>
		/// Each category fails on its own: any exception except ThreadAbortException is dropped so
		/// later categories still update. The abort is rethrown so that StopUpdate can end the
		/// thread.
		/// </summary>
		private void Update(IMimeFenUpdateable item)              
        {
            try
            {
                item.Update();
            }
            catch (ThreadAbortException) { throw; }
            catch (Exception) {}
        }
		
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
                // Runs after success, failure or abort.
                MimeFenLogic.OptimizeMemory();
            }
        }

		public object SyncRoot { get { return m_Lock; } }

        /// <summary>
        /// Stops any running update first, so at most one update thread is tracked at a time.
        /// </summary>
        public virtual void StartUpdate()
        {
            StopUpdate();
            this.m_UpdateThread = new Thread(UpdateThread);
            this.m_UpdateThread.Name = this.GetType().Name + "Update";
            this.m_UpdateThread.Start();
        }

        public virtual void StopUpdate()
        {
            if (this.m_UpdateThread == null) return;
            if (this.m_UpdateThread.IsAlive)
            {
                // Waits up to 5000 ms for a running update, then aborts it.
                if (!this.m_UpdateThread.Join(5000))
                    this.m_UpdateThread.Abort();
            }
        }
    }
}
