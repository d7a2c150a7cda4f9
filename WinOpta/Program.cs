/*
 * Startup for a single-instance WinForms tray application. Main takes a process lock, installs
 * exception handlers, loads settings and language, and acts on command-line switches; the install
 * and uninstall switches exit early. It then shows a splash screen, a registration dialog when
 * needed, and a buy-now form. It works out the trial days left from the stored "Date" and
 * "Version" entries and checks for updates at most once every three days before running the tray
 * form. The splash screen is closed before each modal dialog and reopened after it, so dialogs are
 * not hidden behind it.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using AbCommons.Enums;
using AbFlexTrans;
using AbUpdateBugReporter;
using AbUpdater.GUI;
using AbSingleInstance;
using Microsoft.Win32;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using JetDriveMini.DefragCore.DllHandling;
using Manager;
using AbLiteRegistration;

namespace WinOpta
{
    internal static class Program
    {
        /// <summary>
        /// Managed thread ID of the thread that entered Main; it stays 0 until Main sets it.
        /// </summary>
        public static int MainThreadID = 0;

        /// <summary>
        /// Command-line switches are matched exactly and are case-sensitive.
        /// </summary>
        private const string TrayArg = "-m";
        private const string Install = "-install";
        private const string Uninstall = "-uninstall";
        public const string AppName = "PCFresh";

        /// <summary>
        /// Resolved once in Main; DoUpdate reads its message texts from this field.
        /// </summary>
        private static LanguageInfo Language = null;

        private static LicenceManager licenceManager = null;
    
        [STAThread]
        static int Main(string[] args)
        {
            MainThreadID = Thread.CurrentThread.ManagedThreadId;

            Application.EnableVisualStyles();
            DevExpress.UserSkins.BonusSkins.Register();

            // The named lock allows one running instance; a second process asks the first to
            // activate itself and exits with 0.
            using (ProcessLock p = new ProcessLock("Obrotia.WinOpta"))
            {
                if (p.AlreadyExists)
                {
                    MessageSender.sendActivateToFirstInstance();
                    return 0;
                }

                SettingsKeeper sk = null;
                IMessageFilter dlgHook = null;

                // A const, so every license check below is decided by this single value.
                const LicenseTypeEnum licenceType = LicenseTypeEnum.Lite;
               
                try
                {
                    DllWrapper.TryToCleanupLogfiles();

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // With CatchException, exceptions on the UI thread raise ThreadException
                    // instead of ending the process; the AppDomain handler covers other threads.
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    Application.ThreadException += HandleApplicationThreadException; 
                    AppDomain.CurrentDomain.UnhandledException += UnhandledException;

                    // One file-backed settings store for the whole run; later steps and the tray
                    // form read and write entries in it.
                    sk = new SettingsKeeper(ManagerType.File, AppName);
                
                    // Initialize AbFlexTrans
                    AbFlexTrans.AbFlexTrans flexTrans = new AbFlexTrans.AbFlexTrans();

                    // Falls back in order: the language stored in the settings, then an automatic
                    // guess, then the standard language.
                    Language = flexTrans.GetLanguage(sk) ?? flexTrans.GetBestLanguageAutoGuess() ?? flexTrans.GetStandardLanguage();

                    UpdateBugReporter.InitBugReportManager(AppName, 2.15f, licenceType, Language, sk);


                    WinOptaTray.ShowTray = false;

                    if (args != null && args.Length > 0)
                    {
                        // Only the first recognised switch counts: "-m" breaks out of the loop, so
                        // a later "-install" is ignored, while "-install" or "-uninstall" end the
                        // process at once.
                        for (int i = 0; i < args.Length; i++)
                        {
                            if (args[i] == TrayArg)
                            {
                                WinOptaTray.ShowTray = true;
                                break;
                            }
                            if (args[i] == Install)
                            {
                                //install autostart
                                AutostartManager.SyncAutostart(true, "PC Fresh");
                                // Returning here leaves the using block, which disposes the lock
                                // before any UI is shown.
                                return 0;
                            }
                            if (args[i] == Uninstall)
                            {
                                //uninstall autostart for both programs
                                AutostartManager.SyncAutostart(false, "PC Fresh");
                                // Removes the autostart entry under both names.
                                AutostartManager.SyncAutostart(false, "WinOpta");
                                return 0;
                            }
                        }
                    }

                    // Delete Logfiles (from DRFW and from Obrotia.Updater)
                    try
                    {
                        // Failure to delete either log file is swallowed so that startup goes on.
                        string appPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +  "\\Obrotia\\PCFresh\\";
                        string logPath = System.IO.Path.Combine(appPath, "Log.txt");
                        string mylogPath = System.IO.Path.Combine(appPath, "MyLog.txt");
                        if (System.IO.File.Exists(logPath))
                        {
                            System.IO.File.Delete(logPath);
                        }
                        if (System.IO.File.Exists(mylogPath))
                        {
                            System.IO.File.Delete(mylogPath);
                        }
                    }
                    catch (Exception)
                    {
                        // do nothing
                    }

                    // No splash screen when started in tray mode; DoEvents lets the splash paint
                    // before the blocking work below.
                    if (!WinOptaTray.ShowTray)
                    {
                        SplashScreen.ShowSplashScreen(Language);
                    }
                    Application.DoEvents();

                    //show lite registration form
                    bool clickedRegistrationDuringDemo = false;
                    if (licenceType == LicenseTypeEnum.Lite || licenceType == LicenseTypeEnum.Demo)
                    {
                        String affiliate = "pcfresh";
                        if (licenceType == LicenseTypeEnum.Demo && !String.IsNullOrEmpty(Properties.Settings.Default.OverrideAffiliate)) {
                            affiliate = Properties.Settings.Default.OverrideAffiliate;
                        }
                        LiteRegistrationManager xx = new LiteRegistrationManager(Language, sk, affiliate);
                        // For an unregistered user, the splash screen is closed first so the modal
                        // dialog is in front.
                        if (!xx.IsRegistered())
                        {
                            LiteRegistrationDefaultGUI x = new LiteRegistrationDefaultGUI(xx, Language, false, sk);
                            SplashScreen.CloseForm();
                            x.ShowDialog();
                            // Going on needs either a one-time-use close or a completed
                            // registration; writing "Date" and "Version" here makes the trial
                            // computation below start from now and report 30 days.
                            if (x.ClosedForOnetimeProgramUsage || xx.IsRegistered())
                            {
                                clickedRegistrationDuringDemo = true;
                                SplashScreen.ShowSplashScreen(Language);
                                sk.SetEntry("Date", DateTime.Now);
                                int Version = 2;
                                sk.SetEntry("Version", Version);
                            }
                            else
                            {
                                // The user closed the registration dialog without either choice,
                                // so the app exits with 0.
                                return 0;
                            }
                        }
                    }

                    if (licenceType == LicenseTypeEnum.Demo)
                    {                  
                        licenceManager = new LicenceManager();
                        licenceManager.createLiteLicence(Properties.Settings.Default.RegisterName, Properties.Settings.Default.Modules);
                    }
                    else if (licenceType == LicenseTypeEnum.Pro)
                    {                  
                        //check licence
                        licenceManager = new LicenceManager();

                        if (!licenceManager.isRegistered())
                        {
                            SplashScreen.CloseForm();
                            DownloadLicenceForm.ShowIfNecessary(Language, licenceManager, false);
                            SplashScreen.ShowSplashScreen(Language);
                        }
                        else
                        { //update Law Package
                            try
                            {
                                if (!licenceManager.FullVersion && licenceManager.update())
                                {
                                    SplashScreen.CloseForm();
                                    System.Windows.Forms.MessageBox.Show(Language.GetEntry("WinOpta.Mudul.Update"), Language.GetEntry("WinOpta.Mudul.UpdateHeader"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    SplashScreen.ShowSplashScreen(Language);
                                }
                            }
                            catch (Exception)
                            {
                                SplashScreen.CloseForm();
                                DownloadLicenceForm.ShowIfNecessary(Language, licenceManager,true);
                                SplashScreen.ShowSplashScreen(Language);
                            }
                        }
                    }

                    // -1 means the trial has run out; 0 to 30 are whole days left.
                    int remainingDays = -1;
                    DateTime firstServiceStart = DateTime.Now;
                    AbSettingsKeeper.SettingEntry dateEntry = sk.GetEntry("Date");
                    // A missing entry is created, and firstServiceStart stays at now, so the
                    // elapsed time below is about zero.
                    if (dateEntry == null)
                    {
                        sk.SetEntry("Date", DateTime.Now);
                    }
                    else
                    {
                        if (dateEntry.DateValue != null)
                            firstServiceStart = (DateTime) dateEntry.DateValue;
                    }
                    AbSettingsKeeper.SettingEntry versionEntry = sk.GetEntry("Version");
                    int curVersion = 2;
                    // A missing "Version" entry counts as a first run and grants 30 days without
                    // checking the date.
                    if (versionEntry == null)
                    {                       
                        sk.SetEntry("Version", curVersion);
                        //register version number and set remaining days
                        remainingDays = 30;
                    }
                    else
                    {
                        try
                        {
                            // A non-numeric stored value throws and is handled like a version
                            // change in the catch below.
                            int storedVersion = Convert.ToInt32(versionEntry.Value);
                            if (curVersion == storedVersion)
                            {
                                TimeSpan t = DateTime.Now - firstServiceStart;
                                // Example: started 10.4 days ago gives (int)(30 - 10.4) = 19; 30.2
                                // days ago gives -1.
                                if (t.TotalDays <= 30)
                                {
                                    remainingDays = (int)(30 - t.TotalDays);
                                }
                                else
                                {
                                    remainingDays = -1;
                                }
                            }
                            else
                            { //new version: set demo days again
                                sk.SetEntry("Date", DateTime.Now);
                                sk.SetEntry("Version", curVersion);
                                remainingDays = 30;
                            }
                        }
                        catch (Exception)
                        {
                            sk.SetEntry("Date", DateTime.Now);
                            sk.SetEntry("Version", curVersion);
                            remainingDays = 30;
                        }
                    }

                    // buy now form
                    if (licenceType != LicenseTypeEnum.Pro && licenceType != LicenseTypeEnum.Demo && !clickedRegistrationDuringDemo)
                    {
                        TimeSpan t = DateTime.Now - firstServiceStart;
                        SplashScreen.CloseForm();
                        BuyNowForm.ShowIfNecessary(t, Language);
                        SplashScreen.ShowSplashScreen(Language);
                    }

                    // Perform an AutoUpdate, whether this is desired or not. The user may have the AutoUpdate setting disabled. Thats no problem,
                    // for AutoUpdates, only major updates will be installed and for Manual Updates we need all kinds of updates. His settings will be there.
                    DateTime curTime = DateTime.Now;
                    // "UpdateDate" stores the earliest time of the next check, not the time of the
                    // last one.
                    SettingEntry dtSe = sk.GetEntry("UpdateDate", null);
                    if (dtSe != null && dtSe.DateValue != null)
                    {
                        DateTime compTime = (DateTime) dtSe.DateValue;
                        // Example: a check at day 0 stores day 3; a start at day 2 skips the
                        // check, and a start at day 3 or later runs it and stores three days
                        // later.
                        if (curTime >= compTime)
                        {
                            // if the application is a long time running one, we will perform updates only every three days in order to reduce web traffic
                            // note that since we show the GUI here, only major updates will be installed
                            DoUpdate(AppName.ToLower(), 2.15f, licenceType, Language, sk);
                            sk.SetEntry("UpdateDate", DateTime.Now.AddDays(3));
                        }
                    }
                    else
                    {
                        // No stored date or no date value means the check runs now.
                        DoUpdate(AppName.ToLower(), 2.15f, licenceType, Language, sk);
                        sk.SetEntry("UpdateDate", DateTime.Now.AddDays(3));
                    }

                    WinOptaTray my = new WinOptaTray(Language, sk, licenceType, flexTrans, 2.15f, licenceManager, remainingDays);
                    // The filter is added before Application.Run so that messages reaching the
                    // message loop also pass through it.
                    dlgHook = new MessageReceiver(my);
                    Application.AddMessageFilter(dlgHook);

                    SystemEvents.SessionEnding += my.SystemEvents_SessionEnding;
                    // Blocks until the tray form's message loop ends; control then falls to return
                    // 0 below.
                    Application.Run(my);
                }
                catch (Exception e)
                {
                    // Startup failures in this block are reported instead of being rethrown, and
                    // Main still returns 0.
                    p.Dispose();
                    UpdateBugReporter.ReportBug(e);
                }
                return 0;
            }
        }

        static void HandleApplicationThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // The comparison is on the exact runtime type, so only InvalidOperationException
            // itself is skipped; its subclasses are still reported.
            if (e.Exception.GetType() != typeof (InvalidOperationException))
            {
                UpdateBugReporter.ReportBug(e.Exception);
            }
        }

        static void UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject.GetType() != typeof (InvalidOperationException))
            {
                // Only the string form of the exception object is passed to the reporter here.
                UpdateBugReporter.ReportBug(e.ExceptionObject.ToString());
            }
        }

        /// <summary>
        /// Any failure while checking or updating is swallowed, so startup goes on when the update
        /// service cannot be reached.
        /// </summary>
        private static void DoUpdate(string appName, float version, LicenseTypeEnum licence, LanguageInfo language, SettingsKeeper sk)
        {
            try
            {
                AbUpdater.ManualUpdateCheck updater = new AbUpdater.ManualUpdateCheck(appName, version, licence, language, sk);
                updater.DownloadUpdateInfo();
                // The user is asked only for a major or settings update; other kinds of update are
                // not offered at startup.
                if (updater.HasMajorUpdate() || updater.HasSettingsUpdate())
                {
                    SplashScreen.CloseForm();
                    DialogResult x = MessageBox.Show(Language.GetEntry("WinOpta.UpdateExists"), Language.GetEntry("WinOpta.NewVersion"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (x == DialogResult.Yes)
                    {
                        // The GUI updater reuses the update info that this checker has already
                        // downloaded.
                        GuiBasedUpdateCheck my = new GuiBasedUpdateCheck(updater, language, WinOptaTray.ApplicationNameWithYear);
                        my.ShowDialog();
                    }
                }
            }
            catch (Exception)
            {
                //do nothing
            }
            // Runs after the try block even when the check failed, so the splash screen is showing
            // again for the steps that follow in Main.
            SplashScreen.ShowSplashScreen(language);
        }
    }
}
