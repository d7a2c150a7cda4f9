/*
 * Hidden form that owns the application logic and the notify icon, and runs it from start to exit.
 * The constructor copies startup values into public statics, saves the config when the stored
 * version differs, and wires logic events. OnLoad then starts the logic. When the logic reports it
 * is ready, the menu is enabled, configured modes start, and the wizard or main window opens. The
 * update timer also starts then. Exit runs CloseMainWindow(bool) to confirm, then
 * CloseMainWindow() to tear down and start FinalizeLogic on its own thread.
 * Logic_FinalizationFinished then closes any dialogs and ends the message loop. Handlers raised on
 * other threads are marshalled onto this form's thread before they touch controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using WinOpta.Classes;
using System.Threading;
using System.Xml;
using AbFlexTrans;

namespace WinOpta {
    /// <summary>
    /// Logic events are marshalled onto this form's thread. The form lives until
    /// Logic_FinalizationFinished calls Application.Exit.
    /// </summary>
    public class WinOptaTray : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Read by the constructor and the visibility handlers as one reason to show the icon. A
        /// double-click on the icon or the menu's open item sets it false. After that, the icon
        /// stays visible only while ShowTrayAlways, power mode or the RAM optimizer keeps it shown.
        /// </summary>
        public static bool ShowTray = true;
        public static readonly string ApplicationName = "PC Fresh";
        // Language strings
        private static LanguageChanged en;

        /// <summary>
        /// Appended to ApplicationName by ApplicationNameWithYear.
        /// </summary>
        private static string year = "2012";

        // Application logic
        private WinOptaLogic m_Logic = new WinOptaLogic();

        /// <summary>
        /// Set by both teardown paths and never set back to false. Once set, it disables the menu,
        /// stops the main window from reopening, and makes the power-mode and update callbacks do
        /// nothing. It also lets FormClosing through.
        /// </summary>
        private bool m_ClosingMainWindow = false;
        /// <summary>
        /// Created on demand in winOptaItem_Click and set to null when teardown closes it.
        /// </summary>
        private MainWindow m_MainWindow = null;
        // Dialogs that the exit has closed; see Logic_FinalizationFinished.
        private List<Form> m_ClosedDialogs = new List<Form>();

        /// <summary>
        /// This and the statics below are set by the constructor and read through the type name, so
        /// a second instance would overwrite them.
        /// </summary>
        public static AbCommons.Enums.LicenseTypeEnum Licence;

        public static LanguageInfo Language = null;
        public static AbSettingsKeeper.SettingsKeeper SettingsKeeper = null;
        public static bool Restart = false;
        public static float Version = 0f;
        public static int TestVersion = -1;
        public static AbFlexTrans.AbFlexTrans FlexTrans;

        /// <summary>
        /// Stays true until a "FirstStart" settings entry exists. While it is true, the TrayVisible
        /// setter hides the icon and winOptaItem_Click shows the setting wizard.
        /// </summary>
        private bool FirstStart = true;

        // If windows is closing.
        public bool SessionEnding = true;

        /// <summary>
        /// Left true, so the constructor's version check runs on every start.
        /// </summary>
        private bool newSettingsFile = true;

        /// <summary>
        /// Set when the stored wizard version is older than the logic's. The next winOptaItem_Click
        /// then reruns the wizard and clears it.
        /// </summary>
        private bool NewSettingWizard = false;

        /// <summary>
        /// May be null; every licence check tests it before reading its flags.
        /// </summary>
        public static Manager.LicenceManager LManager;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip notifyContextMenu;
        private System.Windows.Forms.ToolStripMenuItem winOptaItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator0;
        private System.Windows.Forms.ToolStripMenuItem enablePowerMode;
        private System.Windows.Forms.ToolStripMenuItem disablePowerMode;
        private System.Windows.Forms.ToolStripMenuItem closeApplication;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ToolStripMenuItem startPowerNow;
        private System.Windows.Forms.ToolStripMenuItem stopPowerNow;
        private System.Windows.Forms.ToolStripMenuItem optimizeRamNow;
        private System.Windows.Forms.ToolStripMenuItem activateRam;
        private System.Windows.Forms.ToolStripMenuItem deactivateRam;
        /// <summary>
        /// InitializeComponent sets it to 120000 ms (2 minutes). A finished update switches it to
        /// 900000 ms (15 minutes), and a refused tick sets it back to 2 minutes.
        /// </summary>
        private System.Windows.Forms.Timer UpdateTimer;

        /// <summary>
        /// The custom accessors store handlers in the static delegate en. Subscribers therefore
        /// stay reachable for the life of the process, and LanguageChanged raises them all.
        /// </summary>
        public static event LanguageChanged languageChanged {
            add {
                en += value;
            }
            remove {
                en -= value;
            }
        }

        /// <summary>
        /// InitializeComponent must come first, because setLanguage and the visibility line below
        /// write to the menu items and the icon. The statics must be set before GetEntry and
        /// setLanguage read SettingsKeeper and Language.
        /// </summary>
        public WinOptaTray(LanguageInfo lan, AbSettingsKeeper.SettingsKeeper sk, AbCommons.Enums.LicenseTypeEnum l, AbFlexTrans.AbFlexTrans flex, float v, Manager.LicenceManager m, int testVersion) {
            InitializeComponent();


            LManager = m;
            TestVersion = testVersion;

            Language = lan;
            SettingsKeeper = sk;
            Licence = l;
            FlexTrans = flex;
            Version = v;

            // Show hide in taskbar icon and settings icon if wanted.
            this.Visible = false;
            // The form itself is never meant to be seen; the icon is its only visible surface at
            // start.
            this.notifyIcon.Visible = ShowTray;

            // Only the presence of the entry counts, not its value. winOptaItem_Click stores
            // false, and that alone is enough to mark later starts as not first.
            AbSettingsKeeper.SettingEntry setting = SettingsKeeper.GetEntry("FirstStart");
            if (setting != null) {
                FirstStart = false;
            }

            if (newSettingsFile) {
                // The float version is converted to decimal and compared with the stored "Vers"
                // string. For example, v = 1.5f with a stored "1.4" differs, so Config is saved
                // and "1.5" is stored. A missing entry takes the same path.
                decimal action = (decimal)v;
                // If parsing "Vers" or saving throws, the error is swallowed. Nothing is saved and
                // the old value stays.
                try {
                    AbSettingsKeeper.SettingEntry vers = SettingsKeeper.GetEntry("Vers");
                    if (vers != null) {
                        decimal currentVersion = Convert.ToDecimal(vers.Value);
                        if (currentVersion != action) {
                            String filename = WinOptaXml.PathToBinFile(Config.ConfigFileName);

                            Config.Save(filename);
                            SettingsKeeper.SetEntry("Vers", action.ToString());
                        }
                    } else {
                        String filename = WinOptaXml.PathToBinFile(Config.ConfigFileName);

                        Config.Save(filename);
                        SettingsKeeper.SetEntry("Vers", action.ToString());
                    }
                } catch (Exception) { }
            }

            // Set initial Language
            setLanguage();
            // Subscribed after the first direct call, so later LanguageChanged calls repeat the
            // same update. This keeps this tray reachable through the static delegate.
            en += setLanguage;

            // Register for logic events
            m_Logic.InitializationFinished += new EventHandler(Logic_InitializationFinished);
            // NormalStateEntered shares Logic_UpdateFinished below. Both power-mode events share
            // the icon-visibility handler. OnLoad adds a second pair of power-mode handlers that
            // refresh the menu.
            m_Logic.FinalizationStarted += new EventHandler(Logic_FinalizationStarted);
            m_Logic.FinalizationFinished += new EventHandler(Logic_FinalizationFinished);
            m_Logic.UpdateFinished += new EventHandler(Logic_UpdateFinished);
            m_Logic.NormalStateEntered += new EventHandler(Logic_UpdateFinished);
            m_Logic.PowerMode.ActivatedChanged += new EventHandler(PowerMode_ActivatedChanged);
            m_Logic.PowerMode.StartChanged += new EventHandler(PowerMode_ActivatedChanged);

            m_Logic.RamOptimizer.enabledChanged += new WinOpta.Classes.Categories.RamOpta.RAMOptaEnabledChanged(RamOptimizer_enabledChanged);
        }

        #region Language
        /// <summary>
        /// Reads every menu text from Language, which must already be set, and passes the language
        /// on to the logic. Controls are written directly, so this runs on the form's thread.
        /// </summary>
        private void setLanguage() {
            notifyIcon.Text = Language.GetEntry("WinOpta.ApplicationName");
            this.Text = Language.GetEntry("WinOpta.ApplicationName");
            winOptaItem.Text = Language.GetEntry("WinOpta.ApplicationName");
            startPowerNow.Text = Language.GetEntry("WinOptaTray.startPowerNow");
            stopPowerNow.Text = Language.GetEntry("WinOptaTray.stopPowerNow");
            enablePowerMode.Text = Language.GetEntry("WinOptaTray.enablePowerMode");
            disablePowerMode.Text = Language.GetEntry("WinOptaTray.disablePowerMode");
            closeApplication.Text = Language.GetEntry("WinOptaTray.closeApplication");
            optimizeRamNow.Text = Language.GetEntry("WinOptaTray.optimizeRamNow");
            activateRam.Text = Language.GetEntry("WinOptaTray.activateRam");
            deactivateRam.Text = Language.GetEntry("WinOptaTray.deactivateRam");

            if (m_Logic != null) {
                m_Logic.setLanguage(Language);
            }
        }
        #endregion

        #region Logic
        /// <summary>
        /// Runs every subscriber synchronously on the caller's thread. A null en means nothing has
        /// subscribed yet.
        /// </summary>
        public static void LanguageChanged() {
            if (en != null)
                en();
        }

        /// <summary>
        /// Invoke blocks the raising thread until the body has run on the form's thread. The icon
        /// is shown if any one of the conditions holds. The menu is then refreshed to swap
        /// activateRam and deactivateRam. Any exception, including one from Invoke, is swallowed.
        /// </summary>
        private void RamOptimizer_enabledChanged() {
            try{
            if (InvokeRequired) {
                Invoke(new MethodInvoker(RamOptimizer_enabledChanged));
            } else {
                if (Config.Item.ShowTrayAlways || m_Logic.PowerMode.Activated || m_Logic.PowerMode.StartedManually || m_Logic.RamOptimizer.Enabled || ShowTray) {
                    notifyIcon.Visible = true;
                } else {
                    notifyIcon.Visible = false;
                }
                UpdateContextMenu();
                WinOptaLogic.OptimizeMemory();
            }
            }catch(Exception){
            }
        }

        /// <summary>
        /// Here Invoke sits outside the try, so an exception from marshalling reaches the thread
        /// that raised the event. Only a NullReferenceException in the body is swallowed.
        /// </summary>
        private void PowerMode_ActivatedChanged(object sender, EventArgs e) {
            // Like RamOptimizer_enabledChanged, the icon is set on the tray's thread: set from the
            // logic's finalization thread, Mono's removal of a shown icon never returns.
            if (InvokeRequired) {
                Invoke(new EventHandler(PowerMode_ActivatedChanged), sender, e);
                return;
            }
            try {
                if (Config.Item.ShowTrayAlways || m_Logic.PowerMode.Activated || m_Logic.PowerMode.StartedManually || m_Logic.RamOptimizer.Enabled || ShowTray) {
                        notifyIcon.Visible = true;
                } else {
                    notifyIcon.Visible = false;
                }
            } catch (NullReferenceException) {
            }
        }

        public static string ApplicationNameWithYear {
            get { return ApplicationName + " " + year;}
        }

        /// <summary>
        /// The setter works out visibility from state and does not read the assigned value. On a
        /// first start the icon is hidden. Otherwise it is shown if ShowTray, ShowTrayAlways, a
        /// manual power-mode start or an enabled RAM optimizer holds, and hidden if none does. For
        /// example, with FirstStart false, ShowTray false and only the RAM optimizer enabled, the
        /// icon is shown.
        /// </summary>
        public bool TrayVisible {
            get {
                return notifyIcon.Visible;
            }
            set {
                if (notifyIcon != null) {
                    if (!FirstStart) {
                        if (ShowTray) {
                            notifyIcon.Visible = true;
                        } else if (Config.Item != null && Config.Item.ShowTrayAlways) {
                            notifyIcon.Visible = true;
                        } else if (m_Logic != null) {
                            if (m_Logic.PowerMode != null && m_Logic.PowerMode.StartedManually) {
                                notifyIcon.Visible = true;
                            } else if (m_Logic.RamOptimizer != null && m_Logic.RamOptimizer.Enabled) {
                                notifyIcon.Visible = true;
                            } else {
                                notifyIcon.Visible = false;
                            }
                        } else {
                            notifyIcon.Visible = false;
                        }
                    } else {
                        notifyIcon.Visible = false;
                    }
                }
            }
        }

        public bool ClosingMainWindow {
            get { return m_ClosingMainWindow; }
        }

        /// <summary>
        /// The form is "active" only when the logic is initialized and no close has started; every
        /// item's Enabled state derives from that. Visibility pairs follow logic state, so exactly
        /// one of start/stop, activate/deactivate and RAM on/off shows at a time. Opening the menu
        /// calls this, so it always reflects current state.
        /// </summary>
        void UpdateContextMenu() {
            if (m_Logic != null) {
                bool powerModeStartedManually = m_Logic.PowerMode.StartedManually;
                bool ramOpt = false;
                if (m_Logic.RamOptimizer != null) {
                    ramOpt = m_Logic.RamOptimizer.Enabled;
                }
                bool powerModeEnabled = m_Logic.PowerMode.Activated;
                bool applicationActive = (m_Logic.Initialized && !m_ClosingMainWindow);

                winOptaItem.Enabled = applicationActive;

                // && binds tighter than ||, so this passes whenever TestVersion is not -1, or
                // LManager is non-null with Active_Powermode set.
                if (Licence == AbCommons.Enums.LicenseTypeEnum.Trial && TestVersion != -1 || ((LManager != null && LManager.Active_Powermode) || TestVersion != -1)) {
                    // While a manual start is running, both activation items stay greyed
                    // regardless of activity.
                    if (powerModeStartedManually) {
                        enablePowerMode.Enabled = false;
                        disablePowerMode.Enabled = false;
                    } else {
                        enablePowerMode.Enabled = applicationActive;
                        disablePowerMode.Enabled = applicationActive;
                    }
                } else {
                    enablePowerMode.Enabled = false;
                    disablePowerMode.Enabled = false;
                }

                if (Licence == AbCommons.Enums.LicenseTypeEnum.Trial && TestVersion != -1 || ((LManager != null && LManager.Active_Powermode) || TestVersion != -1)) {
                    startPowerNow.Enabled = applicationActive;
                    stopPowerNow.Enabled = applicationActive;
                } else {
                    startPowerNow.Enabled = false;
                    stopPowerNow.Enabled = false;
                }

                stopPowerNow.Visible = powerModeStartedManually;
                startPowerNow.Visible = !powerModeStartedManually;

                enablePowerMode.Visible = !powerModeEnabled;
                disablePowerMode.Visible = powerModeEnabled;

                // The same shape as the power check, but it gates on Active_System and covers all
                // three RAM items.
                if (Licence == AbCommons.Enums.LicenseTypeEnum.Trial && TestVersion != -1 || ((LManager != null && LManager.Active_System) || TestVersion != -1)) {
                    optimizeRamNow.Enabled = applicationActive;
                    activateRam.Enabled = applicationActive;
                    deactivateRam.Enabled = applicationActive;
                } else {
                    optimizeRamNow.Enabled = false;
                    activateRam.Enabled = false;
                    deactivateRam.Enabled = false;
                }

                deactivateRam.Visible = ramOpt;
                activateRam.Visible = !ramOpt;

                closeApplication.Enabled = applicationActive;
            } else {
                closeApplication.Enabled = true;
            }
        }

        /// <summary>
        /// sessionEnd true skips every prompt. The result is false only when the user declines the
        /// ExitBox on this thread; a call from another thread returns true after Invoke.
        /// </summary>
        internal bool CloseApplication(bool sessionEnd) {
            SessionEnding = sessionEnd;
            return CloseMainWindow(true);
        }

        /// <summary>
        /// Runs only the confirmation step, then hands teardown to CloseMainWindow(). The flag
        /// passed in is only forwarded when marshalling.
        /// </summary>
        private bool CloseMainWindow(bool closeApplication) {
            if (InvokeRequired) {
                Invoke(new MethodInvoker(() => {
                    CloseMainWindow(closeApplication);
                }));
            } else {
                // At session end no dialogs are shown and teardown runs at once.
                if ((!SessionEnding)) {
                    // Looks like alreay closing main window
                    if (m_ClosingMainWindow)
                        return true;

                    // Prompts appear only when a main window exists. Closing from the tray with no
                    // window open skips ExitBox even if power mode is running.
                    if (m_MainWindow != null && m_Logic != null) {
                        if (m_MainWindow.DefragmentationRunning || m_Logic.PowerMode.Activated || m_Logic.PowerMode.StartedManually || m_Logic.RamOptimizer.Enabled) {
                            ExitBox ex = new ExitBox(m_MainWindow.DefragmentationRunning, m_Logic.PowerMode.Activated || m_Logic.PowerMode.StartedManually, m_Logic.RamOptimizer.Enabled);
                            // Declining returns false with nothing changed. Accepting ends a
                            // running defragmentation before the closing flag is set.
                            if (ex.ShowDialog() == System.Windows.Forms.DialogResult.Yes) {
                                if (m_MainWindow.DefragmentationRunning) {
                                    m_MainWindow.EndDefragmentation();
                                }
                                m_ClosingMainWindow = true;
                            } else {
                                return false;
                            }
                        }

                        // Asked after the ExitBox. Answering Yes calls ShutdownClass.ExitWindows,
                        // and teardown still continues below.
                        if (m_Logic.Customize.Restart || WinOptaTray.Restart) {
                            RestartBox rb = new RestartBox();
                            if (rb.ShowDialog() == System.Windows.Forms.DialogResult.Yes) {
                                ShutdownClass.ExitWindows(2);
                            }
                        }
                    }
                    
                }
                CloseMainWindow();
                return true;
            }
            return true;
        }

        /// <summary>
        /// StopUpdateRatings runs on its own thread, so the form's thread waits at most 5000 ms
        /// before aborting it. The main window is then closed and dropped, and defrag logs are
        /// cleaned up. FinalizeLogic then runs on a new named thread, for example
        /// "WinOptaTrayFinalization", so this method returns without waiting for it. The process
        /// exit comes later from Logic_FinalizationFinished.
        /// </summary>
        private void CloseMainWindow() {
            if (InvokeRequired) {
                Invoke(new MethodInvoker(() => {
                    CloseMainWindow();
                }));
            } else {
                // Set first, so a FormClosing raised while the window closes is not cancelled. It
                // also makes the power-mode handlers ignore events raised during teardown.
                m_ClosingMainWindow = true;
                if (m_MainWindow != null) {
                    Thread wait = new Thread(new ThreadStart(m_Logic.StopUpdateRatings));
                    wait.Start();
                    if (!wait.Join(5000))
                        wait.Abort();

                    // CloseWindow runs before Close. Setting the field to null lets a later
                    // winOptaItem_Click build a new window, though the closing flag now blocks
                    // that.
                    m_MainWindow.CloseWindow();
                    m_MainWindow.Close();
                    m_MainWindow = null;
                } else {
                    Thread wait = new Thread(new ThreadStart(m_Logic.StopUpdateRatings));
                    wait.Start();
                    if (!wait.Join(5000))
                        wait.Abort();
                }
                // Close all defragcore logs
                JetDriveMini.DefragCore.DllHandling.DllWrapper.TryToCleanupLogfiles();
                new Thread(new ThreadStart(m_Logic.FinalizeLogic)) { Name = GetType().Name + "Finalization"}.Start();
                WinOptaLogic.OptimizeMemory();
            }
        }

        /// <summary>
        /// BeginInvoke lets the raising thread carry on without waiting. Everything then runs in
        /// order on the form's thread: InitializeLogicEx, the menu, auto-start of the modes, the
        /// wizard check, the window or splash, and the timer. An exception at any step skips the
        /// steps after it, including startUpdateTimer.
        /// </summary>
        void Logic_InitializationFinished(object sender, EventArgs e) {
            try {
                if (InvokeRequired) {
                    BeginInvoke(new MethodInvoker(() => {
                        Logic_InitializationFinished(sender, e);
                    }));
                } else {
                    m_Logic.InitializeLogicEx();

                    // User can use the tray icon to control the application, initially set it to be allowed.
                    UpdateContextMenu();

                    // If the special items are configured to start at startup
                    // Try it, if logic is initialized.
                    if ((Licence == AbCommons.Enums.LicenseTypeEnum.Trial && TestVersion != -1 || ((LManager != null && LManager.Active_Powermode) || TestVersion != -1))) {
                        if (Config.Item.StartPowerNowWithWinOpta) {
                            // The automatic option uses Activate, which sets PowerMode.Activated.
                            // Otherwise StartPowerMode runs it as a manual start. Each call is
                            // skipped if its mode is already on.
                            if (Config.Item.StartPowerNowWithWinOptaAutomatic) {
                                if (!m_Logic.PowerMode.Activated) {
                                    m_Logic.PowerMode.Activate();
                                }
                            } else {
                                if (!m_Logic.PowerMode.StartedManually) {
                                    m_Logic.PowerMode.StartPowerMode();
                                }
                            }
                        }
                    }

                    if ((Licence == AbCommons.Enums.LicenseTypeEnum.Trial && TestVersion != -1 || ((LManager != null && LManager.Active_System) || TestVersion != -1))) {
                        if (Config.Item.StartRamOptimizerWithWinOpta && !m_Logic.RamOptimizer.Enabled) {
                            m_Logic.RamOptimizer.startRamOptimizer();
                        }
                    }

                    // A missing entry reads as 0, so any positive logic version counts as new. For
                    // example, stored 2 against logic 3 sets NewSettingWizard, and the window path
                    // below opens the wizard.
                    int settingWizardVersion = SettingsKeeper.GetValue("SettingWizardVersion", 0);
                    if (settingWizardVersion < m_Logic.SettingWizard.SettingWizardVersion) {
                        NewSettingWizard = true;
                    }

                    // In traybar mode (and not first start and setting wizard update) do nothing.
                    if (ShowTray && !FirstStart && !NewSettingWizard) {
                        SplashScreen.CloseForm();
                    } else {
                        // Set focus on main window.
                        winOptaItem_Click(winOptaItem, EventArgs.Empty);
                    }

                    // The first timed update comes one full interval (2 minutes) after
                    // initialization.
                    startUpdateTimer();
                }
            } catch (Exception) { }
        }

        /// <summary>
        /// Once CloseMainWindow has set the closing flag, applicationActive is false, so this
        /// refresh greys out every item, Exit included.
        /// </summary>
        void Logic_FinalizationStarted(object sender, EventArgs e) {
            try {
                if (InvokeRequired) {
                    Invoke(new MethodInvoker(() => {
                        UpdateContextMenu();
                    }));
                } else {
                    UpdateContextMenu();
                }
            } catch (Exception) { }
        }
        
        /// <summary>
        /// Marshalled with a blocking Invoke. Every exception here is swallowed, including one from
        /// the exit itself.
        /// </summary>
        void Logic_FinalizationFinished(object sender, EventArgs e) {
            try {
                if (InvokeRequired) {
                    Invoke(new MethodInvoker(() => {
                        Logic_FinalizationFinished(sender, e);
                    }));
                } else {
                    // Under Mono, Application.Exit during a dialog's ShowDialog ends only that
                    // dialog's loop, and the tray's loop then waits for good. So each open dialog
                    // is closed once it is on top (one under another ignores Close), and the exit
                    // comes back here on a timer until no dialog's loop runs any more.
                    Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray();
                    // Each dialog is closed once only, because m_ClosedDialogs remembers which
                    // dialogs were already closed. For example, with dialog B shown from dialog A,
                    // one pass closes whichever is enabled and the next pass, 50 ms later, closes
                    // the other. The exit runs on the first pass that finds neither open nor still
                    // modal.
                    foreach (Form dialog in open.Where(f => f.Enabled).Except(m_ClosedDialogs).ToArray()) {
                        m_ClosedDialogs.Add(dialog);
                        dialog.Close();
                    }
                    // A closed dialog that still reports Modal has not yet left its ShowDialog
                    // loop, so the exit waits for it as well.
                    if (open.Length > 0 || m_ClosedDialogs.Any(dialog => dialog.Modal)) {
                        // Each retry builds a one-shot timer that disposes itself on its first
                        // tick. The Tick runs on the form's thread, so the re-entry needs no
                        // Invoke.
                        System.Windows.Forms.Timer wait = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
                        wait.Tick += delegate { wait.Dispose(); Logic_FinalizationFinished(sender, e); };
                        return;
                    }
                    // Under Mono the icon is not among the disposed components; left to its
                    // finalizer at the process's end, it throws or spins.
                    notifyIcon.Dispose();
                    Application.Exit();
                    // What still follows the language event stays reachable to the end, and Mono
                    // finalizes it only once it shuts down and refuses new threads; the Performance
                    // cards' finalizers start one to remove their handlers, so none is left to run.
                    foreach (Delegate handler in en.GetInvocationList())
                        GC.SuppressFinalize(handler.Target);
                }
            } catch (Exception) { }
        }
        
        /// <summary>
        /// Also handles NormalStateEntered; both only trigger a memory optimization.
        /// </summary>
        void Logic_UpdateFinished(object sender, EventArgs e) {
            WinOptaLogic.OptimizeMemory();
        }
        
        /// <summary>
        /// Registered in OnLoad next to PowerMode_ActivatedChanged, so one power-mode change
        /// updates both the icon and the menu. It does nothing once closing starts. Invoke holds
        /// the raising thread until the menu is redrawn.
        /// </summary>
        void Logic_PowerMode_ActivatedChanged(object sender, EventArgs e) {
            if (!m_ClosingMainWindow) {
                if (InvokeRequired) {
                    Invoke(new MethodInvoker(() => {
                        UpdateContextMenu();
                        WinOptaLogic.OptimizeMemory();
                    }));
                } else {
                    UpdateContextMenu();
                    WinOptaLogic.OptimizeMemory();
                }
            }
        }
        
        /// <summary>
        /// The same body as the ActivatedChanged handler, bound to StartChanged, so manual starts
        /// and stops also refresh the menu.
        /// </summary>
        void Logic_PowerMode_StartChanged(object sender, EventArgs e) {
            if (!m_ClosingMainWindow) {
                if (InvokeRequired) {
                    Invoke(new MethodInvoker(() => {
                        UpdateContextMenu();
                        WinOptaLogic.OptimizeMemory();
                    }));
                } else {
                    UpdateContextMenu();
                    WinOptaLogic.OptimizeMemory();
                }
            }
        }
        #endregion

        #region NotifyIconControlling
        /// <summary>
        /// The updated handler is attached before InitializeLogic, so an update raised during
        /// initialization still reaches m_Logic_updated. Initialization finishes later through
        /// Logic_InitializationFinished.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            Hide();
            // Mono's Show that raised OnLoad shows the form again, so it is hidden once more after.
            BeginInvoke(new MethodInvoker(Hide));
            
            m_Logic.updated += new WinOpta.Classes.Updated(m_Logic_updated);
            m_Logic.InitializeLogic(Application.StartupPath, Language);

            // Register for logic changes
            m_Logic.PowerMode.ActivatedChanged += new EventHandler(Logic_PowerMode_ActivatedChanged);
            m_Logic.PowerMode.StartChanged += new EventHandler(Logic_PowerMode_StartChanged);
            base.OnLoad(e);
        }

        /// <summary>
        /// The form's window is a popup without a caption, which an X window manager does not manage,
        /// so each Hide takes effect at once. A managed window hidden before the manager has shown it,
        /// or while the manager holds it minimized, is shown by the manager later (when the start
        /// activates the form) and stays on screen.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                cp.Style = (cp.Style | unchecked((int)0x80000000)) & ~0x00C00000; // WS_POPUP, no WS_CAPTION
                return cp;
            }
        }

        /// <summary>
        /// Runs before the menu is shown, so Enabled and Visible match the state at that moment
        /// rather than the last event.
        /// </summary>
        void notifyContextMenu_Opening(object sender, CancelEventArgs e) {
            UpdateContextMenu();
        }

        void notifyContextMenu_Opened(object sender, EventArgs e) {
            WinOptaLogic.OptimizeMemory();
        }

        void notifyContextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
            WinOptaLogic.OptimizeMemory();
        }

        /// <summary>
        /// Plain concatenation, so pathToAppFolder has to end in a separator. The result is true
        /// only when the file parses and has at least one "question" element. A missing file, or
        /// any read or parse error, gives false.
        /// </summary>
        public static bool existsWizardAnswers() {
            try {
                string path = Config.pathToAppFolder + "WizardAnswers.xml";
                if (!System.IO.File.Exists(path))
                    return false;
                System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(path);
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(xreader);

                System.Xml.XmlNodeList list = doc.GetElementsByTagName("question");
                if (list.Count > 0)
                    return true;
                return false;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// The wizard comes first and blocks in ShowDialog, even before the logic is initialized.
        /// Finishing it clears both wizard flags and stores the FirstStart entry. The window step
        /// then returns early while the logic is uninitialized or closing. Otherwise it raises or
        /// creates the main window. A throwing attempt is retried, up to ten attempts in all, and
        /// the outer catch swallows anything else.
        /// </summary>
        void winOptaItem_Click(object sender, EventArgs e) {
            try{
            if (NewSettingWizard || FirstStart || !existsWizardAnswers()) {
                GUI.Categories.SettingWizard.WinOptaSettingWizardForm x = new GUI.Categories.SettingWizard.WinOptaSettingWizardForm();
                x.Link(m_Logic.SettingWizard);
                x.FirstStart = true;
                SplashScreen.CloseForm();
                x.ShowDialog();
                x = null;
                FirstStart = false;
                NewSettingWizard = false;
                SettingsKeeper.SetEntry("FirstStart", false);
            }


            for (int i = 0; i < 10; i++) {
                try {
                    if (!m_Logic.Initialized || m_ClosingMainWindow) {
                        // Only open if initialized and not closing
                        return;
                    }

                    // TrayVisible recomputes from state, so these assignments only trigger that
                    // recomputation.
                    if (Config.Item.ShowTrayAlways) {
                        TrayVisible = true;
                    } else if (m_Logic.PowerMode.Activated) {
                        TrayVisible = true;
                    } else {
                        TrayVisible = false;
                    }

                    if (m_MainWindow != null) {
                        if (m_MainWindow.WindowState == FormWindowState.Minimized) {
                            // Minimized to the tray, it is hidden too.
                            m_MainWindow.Show();
                            m_MainWindow.WindowState = FormWindowState.Normal;
                            m_MainWindow.Activate();
                        } else {
                            m_MainWindow.Activate();
                        }
                    } else {
                        // The window gets the shared logic and this tray, through which it can
                        // reach the tray's public members.
                        m_MainWindow = new MainWindow(m_Logic, this);
                        m_MainWindow.Show();
                        m_MainWindow.WindowState = FormWindowState.Normal;
                        m_MainWindow.Activate();
                    }
                    // Also closes the splash when the window is opened by the startup path rather
                    // than the menu.
                    SplashScreen.CloseForm();
                    break;
                } catch (Exception) {
                    if (i >= 10)
                        throw;
                }
            }
            }catch(Exception){}
        }

        /// <summary>
        /// The licence is checked again, because the handler can run whatever the item's Enabled
        /// state. All power items are greyed here and in the main window until a power-mode change
        /// event re-enables them through UpdateContextMenu.
        /// </summary>
        void enablePowerMode_Click(object sender, EventArgs e) {
            if (Licence == AbCommons.Enums.LicenseTypeEnum.Trial && TestVersion != -1 || ((LManager != null && LManager.Active_Powermode) || TestVersion != -1)) {
                DisablePowerNowItems();
                if (m_MainWindow != null) {
                    m_MainWindow.DisbalePowerNowButtons();
                }
                m_Logic.PowerMode.Activate();
            }
        }

        /// <summary>
        /// Unlike enabling, this has no licence check, so stopping is always allowed.
        /// </summary>
        void disablePowerMode_Click(object sender, EventArgs e) {
            DisablePowerNowItems();
            if (m_MainWindow != null) {
                m_MainWindow.DisbalePowerNowButtons();
            }
            m_Logic.PowerMode.Deactivate();
        }

        /// <summary>
        /// With SessionEnding false, the ExitBox and RestartBox can appear. If the user declines,
        /// the application keeps running and nothing else happens here.
        /// </summary>
        void closeApplication_Click(object sender, EventArgs e) {
            SessionEnding = false;
            CloseMainWindow(true);
            // Tray icon will be closed from Logic EventHandler
            // when logic is done.
        }

        /// <summary>
        /// Clearing ShowTray first means the icon stays visible afterwards only if another
        /// condition holds.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e) {
            ShowTray = false;
            winOptaItem_Click(sender, e);
        }

        private void winOptaItem_Click_1(object sender, EventArgs e) {
            ShowTray = false;
            winOptaItem_Click(sender, e);
        }

        /// <summary>
        /// Runs a memory optimization on every mouse move over the icon.
        /// </summary>
        private void notifyIcon_MouseMove(object sender, MouseEventArgs e) {
            WinOptaLogic.OptimizeMemory();
        }

        private void startPowerNow_Click(object sender, EventArgs e) {
            if (Licence == AbCommons.Enums.LicenseTypeEnum.Trial && TestVersion != -1 || ((LManager != null && LManager.Active_Powermode) || TestVersion != -1)) {
                DisablePowerNowItems();
                if (m_MainWindow != null) {
                    m_MainWindow.DisbalePowerNowButtons();
                }
                m_Logic.PowerMode.StartPowerMode();
            }
        }

        private void stopPowerNow_Click(object sender, EventArgs e) {
            DisablePowerNowItems();
            if (m_MainWindow != null) {
                m_MainWindow.DisbalePowerNowButtons();
            }
            m_Logic.PowerMode.StopPowerMode();
        }

        /// <summary>
        /// No licence check here; the menu's Enabled state is the only gate.
        /// </summary>
        private void optimizeRamNow_Click(object sender, EventArgs e) {
            m_Logic.RamOptimizer.OptimizeRam();
        }

        public void DisablePowerNowItems() {
            startPowerNow.Enabled = false;
            stopPowerNow.Enabled = false;
            enablePowerMode.Enabled = false;
            disablePowerMode.Enabled = false;
        }

        private void activateRam_Click(object sender, EventArgs e) {
            m_Logic.RamOptimizer.startRamOptimizer();
        }

        private void deactivateRam_Click(object sender, EventArgs e) {
            m_Logic.RamOptimizer.stopRamOptimizer();
        }
        #endregion

        /// <summary>
        /// Invoke brings the call onto the form's thread before any form state is touched. Setting
        /// both flags before teardown skips every prompt, and it also stops FormClosing from
        /// cancelling the session's close.
        /// </summary>
        public void SystemEvents_SessionEnding(object sender, Microsoft.Win32.SessionEndingEventArgs e) {
            if (InvokeRequired) {
                Invoke(new MethodInvoker(() => {
                    SystemEvents_SessionEnding(sender, e);
                }));
            } else {
                SessionEnding = true;
                m_ClosingMainWindow = true;
                CloseMainWindow();
            }
        }

        /// <summary>
        /// Any change to red resets the colour to blue and opens the main window. Setting blue
        /// raises this event again, but blue fails the test, so it does not loop.
        /// </summary>
        private void WinOptaTray_BackColorChanged(Object sender, EventArgs e) {
            if(this.BackColor == System.Drawing.Color.Red){
                this.BackColor = System.Drawing.Color.Blue;
                winOptaItem_Click(null, null);
            }
            
        }

        private void startUpdateTimer() {
            UpdateTimer.Start();
        }

        /// <summary>
        /// With no window, or one that allows it, an update runs. The interval stays as it is until
        /// m_Logic_updated sets 15 minutes. If the window refuses, the next try comes in 2 minutes.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e) {
            if (m_MainWindow == null || (m_MainWindow != null && m_MainWindow.updatePossible(true))) {
                m_Logic.Update();
            } else {
                UpdateTimer.Interval = 120000;
            }
        }
        /// <summary>
        /// The first Sleep holds the raising thread for one second. The call re-entered through
        /// Invoke passes the Sleep again, this time on the form's thread, before it lengthens the
        /// interval. Nothing happens once closing starts.
        /// </summary>
        public void m_Logic_updated() {
            if (!m_ClosingMainWindow) {
                System.Threading.Thread.Sleep(1000);
                if (InvokeRequired) {
                    Invoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        m_Logic_updated();
                    }));
                    return;
                }
                this.UpdateTimer.Interval = 900000;
                if (m_MainWindow != null) {
                    m_MainWindow.updatePossible(false);
                }
            }
        }

        /// <summary>
        /// A close request before teardown is cancelled and turned into teardown without prompts.
        /// Once the closing flag is set, later closes, such as the one from Application.Exit, go
        /// through.
        /// </summary>
        private void WinOptaTray_FormClosing(Object sender, FormClosingEventArgs e) {
            if (!m_ClosingMainWindow) {
                e.Cancel = true;
                CloseMainWindow();
            }
        }

        /// <summary>
        /// components owns the menu, the icon and the timer built in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every item except Exit starts disabled and disablePowerMode starts hidden, until
        /// UpdateContextMenu runs after initialization. setLanguage replaces the texts set here.
        /// The form starts minimized with no control box.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinOptaTray));
            this.notifyContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.winOptaItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator0 = new System.Windows.Forms.ToolStripSeparator();
            this.startPowerNow = new System.Windows.Forms.ToolStripMenuItem();
            this.stopPowerNow = new System.Windows.Forms.ToolStripMenuItem();
            this.enablePowerMode = new System.Windows.Forms.ToolStripMenuItem();
            this.disablePowerMode = new System.Windows.Forms.ToolStripMenuItem();
            this.optimizeRamNow = new System.Windows.Forms.ToolStripMenuItem();
            this.activateRam = new System.Windows.Forms.ToolStripMenuItem();
            this.deactivateRam = new System.Windows.Forms.ToolStripMenuItem();
            this.closeApplication = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.notifyContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(202, 6);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(202, 6);
            // 
            // notifyContextMenu
            // 
            this.notifyContextMenu.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.notifyContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.winOptaItem,
            this.toolStripSeparator0,
            this.startPowerNow,
            this.stopPowerNow,
            this.enablePowerMode,
            this.disablePowerMode,
            toolStripSeparator1,
            this.optimizeRamNow,
            this.activateRam,
            this.deactivateRam,
            toolStripSeparator3,
            this.closeApplication});
            this.notifyContextMenu.Name = "notifyContextMenu";
            this.notifyContextMenu.Size = new System.Drawing.Size(206, 242);
            this.notifyContextMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.notifyContextMenu_Closed);
            this.notifyContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.notifyContextMenu_Opening);
            this.notifyContextMenu.Opened += new System.EventHandler(this.notifyContextMenu_Opened);
            // 
            // winOptaItem
            // 
            this.winOptaItem.Enabled = false;
            this.winOptaItem.Name = "winOptaItem";
            this.winOptaItem.Size = new System.Drawing.Size(205, 22);
            this.winOptaItem.Text = "WinOpta";
            this.winOptaItem.Click += new System.EventHandler(this.winOptaItem_Click_1);
            // 
            // toolStripSeparator0
            // 
            this.toolStripSeparator0.Name = "toolStripSeparator0";
            this.toolStripSeparator0.Size = new System.Drawing.Size(202, 6);
            // 
            // startPowerNow
            // 
            this.startPowerNow.Enabled = false;
            this.startPowerNow.Name = "startPowerNow";
            this.startPowerNow.Size = new System.Drawing.Size(205, 22);
            this.startPowerNow.Text = "Start PowerNow!";
            this.startPowerNow.Click += new System.EventHandler(this.startPowerNow_Click);
            // 
            // stopPowerNow
            // 
            this.stopPowerNow.Enabled = false;
            this.stopPowerNow.Name = "stopPowerNow";
            this.stopPowerNow.Size = new System.Drawing.Size(205, 22);
            this.stopPowerNow.Text = "Stop PowerNow!";
            this.stopPowerNow.Click += new System.EventHandler(this.stopPowerNow_Click);
            // 
            // enablePowerMode
            // 
            this.enablePowerMode.Enabled = false;
            this.enablePowerMode.Name = "enablePowerMode";
            this.enablePowerMode.Size = new System.Drawing.Size(205, 22);
            this.enablePowerMode.Text = "Activate PowerNow!";
            this.enablePowerMode.Click += new System.EventHandler(this.enablePowerMode_Click);
            // 
            // disablePowerMode
            // 
            this.disablePowerMode.Enabled = false;
            this.disablePowerMode.Name = "disablePowerMode";
            this.disablePowerMode.Size = new System.Drawing.Size(205, 22);
            this.disablePowerMode.Text = "Deactivate PowerNow!";
            this.disablePowerMode.Visible = false;
            this.disablePowerMode.Click += new System.EventHandler(this.disablePowerMode_Click);
            // 
            // optimizeRamNow
            // 
            this.optimizeRamNow.Enabled = false;
            this.optimizeRamNow.Name = "optimizeRamNow";
            this.optimizeRamNow.Size = new System.Drawing.Size(205, 22);
            this.optimizeRamNow.Text = "Optimize Ram now!";
            this.optimizeRamNow.Click += new System.EventHandler(this.optimizeRamNow_Click);
            // 
            // activateRam
            // 
            this.activateRam.Enabled = false;
            this.activateRam.Name = "activateRam";
            this.activateRam.Size = new System.Drawing.Size(205, 22);
            this.activateRam.Text = "Activate RamOptimizer!";
            this.activateRam.Click += new System.EventHandler(this.activateRam_Click);
            // 
            // deactivateRam
            // 
            this.deactivateRam.Enabled = false;
            this.deactivateRam.Name = "deactivateRam";
            this.deactivateRam.Size = new System.Drawing.Size(205, 22);
            this.deactivateRam.Text = "Deactivate RamOptimizer!";
            this.deactivateRam.Click += new System.EventHandler(this.deactivateRam_Click);
            // 
            // closeApplication
            // 
            this.closeApplication.Name = "closeApplication";
            this.closeApplication.Size = new System.Drawing.Size(205, 22);
            this.closeApplication.Text = "Exit";
            this.closeApplication.Click += new System.EventHandler(this.closeApplication_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.notifyContextMenu;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "WinOpta";
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            this.notifyIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseMove);
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Interval = 120000;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // WinOptaTray
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 271);
            this.ControlBox = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WinOptaTray";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WinOptaTray";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WinOptaTray_FormClosing);
            this.BackColorChanged += new System.EventHandler(this.WinOptaTray_BackColorChanged);
            this.notifyContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
