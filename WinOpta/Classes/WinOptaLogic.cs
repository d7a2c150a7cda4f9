using System;
using System.IO;
using System.Threading;
using AbFlexTrans;
using WinOpta.Classes.Backup;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Customize;
using WinOpta.Classes.Categories.OpenWithList;
using WinOpta.Classes.Categories.Performance;
using WinOpta.Classes.Categories.PowerMode;
using WinOpta.Classes.Categories.RamOpta;
using WinOpta.Classes.Categories.Services;
using WinOpta.Classes.Categories.SettingWizard;
using WinOpta.Classes.Categories.Startup;
using WinOpta.Classes.Categories.SystemInformation;

namespace WinOpta.Classes
{
    /// <summary>
    /// The logic layer's root: it creates and links every category, the notifier, the backups and
    /// the ignore list, loads the settings and runs the updates. Its static members are the shared
    /// state the categories read: the language, the settings and the settings file, and the memory
    /// trim called after large jobs.
    /// </summary>
    public class WinOptaLogic
    {
        public static LanguageInfo Language = null;

        public static Config Config = Config.Item;

        public static string ConfigFile = Config.ConfigFileName;

        /// <summary>
        /// Frees unreferenced objects at once (a full garbage collection).
        /// </summary>
        public static void OptimizeMemory()
        {
            GC.Collect();
        }

        public event EventHandler InitializationFinished;
        public event EventHandler FinalizationStarted;
        public event EventHandler FinalizationFinished;
        public event EventHandler UpdateFinished;
        public event EventHandler NormalStateEntered;
        public event Updated updated;

        public WinOptaNotifier Notifier;
        public WinOptaBackup Backup;
        public WinOptaCustomize Customize = new WinOptaCustomize();
        public WinOptaPerformance Performance = new WinOptaPerformance();
        public WinOptaStartup Startup = new WinOptaStartup();
        public WinOptaServices Services = new WinOptaServices();
        public WinOptaOpenWithList OpenWithList = new WinOptaOpenWithList();
        public WinOptaSystemInformation SystemInformation;
        public WinOptaPowerMode PowerMode = new WinOptaPowerMode();
        public RAMOpta RamOptimizer = new RAMOpta();
        public WinOptaSettingWizard SettingWizard;

        private bool m_Initialized;

        public bool Initialized
        {
            get { return m_Initialized; }
        }

        /// <summary>
        /// Loads the settings. The tray makes the logic before its save on a first start or a new
        /// version, so that save writes the saved settings, not the defaults.
        /// </summary>
        public WinOptaLogic()
        {
            Config loaded = WinOptaXml.Deserialize(typeof(Config), WinOptaXml.PathToBinFile(ConfigFile)) as Config;
            if (loaded != null)
            {
                Config.Item = Config = loaded;
                Config.IsLoaded = true;
            }
        }

        /// <summary>
        /// Loads the backups and the power-mode list and links the categories to the notifier, then
        /// raises InitializationFinished from a worker thread.
        /// </summary>
        public void InitializeLogic(string startupPath, LanguageInfo language)
        {
            Language = language;
            Directory.CreateDirectory(Config.pathToAppFolder);

            // The system information items take their "not available" text from the language.
            SystemInformation = new WinOptaSystemInformation();
            Notifier = new WinOptaNotifier(Config.pathToAppFolder + "IgnoreList.xml");
            Backup = new WinOptaBackup(Notifier);
            SettingWizard = new WinOptaSettingWizard(Notifier, Config.pathToAppFolder + "WizardAnswers.xml");
            Performance.SettingWizard = SettingWizard;
            Performance.Services = Services;
            foreach (IWinOptaCategory category in new IWinOptaCategory[] { Customize, Performance, Startup, Services, OpenWithList })
                Notifier.Add(category);
            PowerMode.Load(Config.PowerModeFileName);

            new Thread(() =>
            {
                Backup.Load(Config.pathToAppFolder + "Backup");
                m_Initialized = true;
                if (InitializationFinished != null)
                    InitializationFinished(this, EventArgs.Empty);
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Reads the categories the first time, once the tray has taken over.
        /// </summary>
        public void InitializeLogicEx()
        {
            Update();
        }

        /// <summary>
        /// Reads every category again on a worker thread, then raises UpdateFinished and updated.
        /// </summary>
        public void Update()
        {
            new Thread(() =>
            {
                Customize.StartUpdate();
                Services.StartUpdate();
                Startup.StartUpdate();
                Performance.StartUpdate();
                SystemInformation.Update();
                while (Customize.Updating || Services.Updating || Startup.Updating || Performance.Updating)
                    Thread.Sleep(100);
                // The categories were read anew, so the wizard's recommendations are set on them again.
                SettingWizard.SetRecommendations();
                if (UpdateFinished != null)
                    UpdateFinished(this, EventArgs.Empty);
                if (updated != null)
                    updated();
                if (NormalStateEntered != null)
                    NormalStateEntered(this, EventArgs.Empty);
            }) { IsBackground = true }.Start();
        }

        public void StopUpdateRatings()
        {
            Services.StopUpdateRating(true);
            Startup.StopUpdateRating(true);
        }

        /// <summary>
        /// Stops the updates, power mode and the RAM optimizer, saves the power-mode list, then
        /// raises FinalizationFinished.
        /// </summary>
        public void FinalizeLogic()
        {
            if (FinalizationStarted != null)
                FinalizationStarted(this, EventArgs.Empty);
            foreach (IWinOptaCategory category in new IWinOptaCategory[] { Customize, Performance, Startup, Services })
                category.StopUpdate();
            PowerMode.Deactivate();
            PowerMode.StopPowerMode();
            RamOptimizer.stopRamOptimizer();
            PowerMode.Save(Config.PowerModeFileName);
            if (FinalizationFinished != null)
                FinalizationFinished(this, EventArgs.Empty);
        }

        public void setLanguage(LanguageInfo language)
        {
            Language = language;
        }
    }
}
