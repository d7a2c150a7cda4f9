/*
 * A WinForms user control that lists the machine's drives in a grid and lets the user start,
 * pause, resume and stop a defragmentation run. Button clicks are passed outward only as events,
 * while the defragmentation controller calls back DefragmentationStarted, DefragmentationPaused,
 * DefragmentationStopped and StatisticsCreated to update buttons and labels. Each of those
 * callbacks first moves itself onto the UI thread with Invoke. The shared fields are started
 * (reported by DefragRunning), stopClicked (tells a user abort apart from a finished run) and
 * driveDefrag (the letter chosen at start and reused on stop). The ssd constructor subscribes to
 * language changes, and Unlink removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using JetDriveMini.DefragCore;
using JetDriveMini.DefragCore.Controller;
using JetDriveMini.DefragCore.DataObjectClasses;
using JetDriveMini.DefragCore.DllHandling;
using Vista_Api;

namespace WinOpta.GUI.Categories.Defragment {
    public partial class DefragControllerGuiComponent : DevExpress.XtraEditors.XtraUserControl, IDefragmentationController {

        public delegate void DDefragmentationPaused (bool paused);

        //This function visualizes the pause status on gui.
        public void DefragmentationPaused (bool paused) {

            // When called from another thread, this re-runs itself synchronously on the UI thread
            // and returns, so the controls are only touched by the thread that owns them.
            if (this.InvokeRequired) {
                this.Invoke (new DDefragmentationPaused (DefragmentationPaused), paused);
                return;
            }
            // The spinner and file count show only while running; Continue is enabled only when
            // paused, and Pause only when running.
            picIndicator.Visible = lblOptimizing.Visible = !paused;
            if(paused){
                lblWorking.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.Paused");
            } else {
                lblWorking.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.Working");
            }

            commandLink_Continue.Enabled = paused;
            commandLink_Pause.Enabled = !paused;
        }

        /// <summary>
        /// Set by the Stop button and cleared by Start; while true, DefragmentationStopped skips
        /// saving the time, raising DefragmentationEnd and showing the success message.
        /// </summary>
        private bool stopClicked;
        private bool started = false;
        /// <summary>
        /// Filled only by the ssd constructor; with the parameterless constructor it stays null,
        /// which DefragmentationStopped checks for.
        /// </summary>
        private List<VolumeInfoForIdentification> drives;

        #region Constructor
        /// <summary>
        /// Constructor for JetDrive Control
        /// </summary>
        public DefragControllerGuiComponent () {

            // This constructor loads no drive list and does not subscribe to language changes.
            InitializeComponent ();
            
        }

        /// <summary>
        /// The lowercase first character of the focused row's drive letter, set on Start and passed
        /// to every stop event.
        /// </summary>
        private char driveDefrag;

        /// <summary>
        /// Constructor for the frugal defrag control
        /// </summary>
        /// <param name="ssd">Indicates if a ssd drive exists on machine.</param>

        public DefragControllerGuiComponent (bool ssd) {

            InitializeComponent ();
            drives = DefragCoreInterface.GetDrives ();
            VolumeInfoForIdentification.Language = WinOptaTray.Language;
            VolumeInfoForIdentification.SsdExists = ssd;
            bindingSource1.DataSource = drives;
            grdDrives.RefreshDataSource();
            grdDrives.Refresh();

            // setLanguage stays subscribed until Unlink is called; an exception from the first
            // call is swallowed, leaving the designer texts in place.
            WinOptaTray.languageChanged += setLanguage;
            try {
                setLanguage();
            } catch ( Exception ) {
            }
        }

        public void Unlink() {
            WinOptaTray.languageChanged -= setLanguage;
        }
    
        #endregion

        #region IDefragmentationController Members

        /// <summary>
        /// Becomes true only when the DefragmentationStarted callback arrives, not on the Start
        /// click, and false again in DefragmentationStopped.
        /// </summary>
        public bool DefragRunning {
            get {
                return started;
            }

        }

        /// <summary>
        /// Rewrites every user-visible caption; lblWorking is always reset to the working text,
        /// even while paused.
        /// </summary>
        private void setLanguage() {
            lblWorking.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.Working");
            lblOptimizing.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.OptimizingStart");

            groupControl1.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.SelectDrive");

            commandLink_StartDefrag.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.ButtonStart");
            commandLink_StartDefrag.Description = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.ButtonStartDescription");

            commandLink_Stop.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.ButtonStop");
            commandLink_Stop.Description = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.ButtonStopDescription");

            commandLink_Continue.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.ButtonContinue");
            commandLink_Continue.Description = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.ButtonContinueDescription");

            commandLink_Pause.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.ButtonPause");
            commandLink_Pause.Description = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.ButtonPauseDescription");

            
            labelControl_Attention.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.Warning");
            
        }

        public event DefragmentationStartedDelegate StartDefragmentationEvent;

        private void InvokeStartDefragmentationEvent(char driveLetter, DateTime defragEndTime) {

            // The delegate is copied to a local first so that an unsubscribe between the null
            // check and the call cannot leave a null to invoke.
            DefragmentationStartedDelegate e = StartDefragmentationEvent;
            if (e != null) {
                e(driveLetter, defragEndTime);
            }
        }

        public event DefragmentationStoppedDelegate StopDefragmentationEvent;

        /// <summary>
        /// Raises the stop event for the remembered drive without setting stopClicked or changing
        /// buttons, so the callback that follows is handled as a finished run.
        /// </summary>
        internal void stopDefragmentation(){
            InvokeStopDefragmentationEvent(driveDefrag);
        }

        private void InvokeStopDefragmentationEvent(char driveLetter) {
            
            DefragmentationStoppedDelegate e = StopDefragmentationEvent;
            if (e != null) {
                e(driveLetter);
            }
        }

        public event PauseOrRestartDefragmentationDelegate PauseOrRestartDefragmentation;

        /// <summary>
        /// Continue and Pause both raise this same event; the buttons change only when
        /// DefragmentationPaused is called back.
        /// </summary>
        private void InvokePauseOrRestartDefragmentation() {
            PauseOrRestartDefragmentationDelegate e = PauseOrRestartDefragmentation;
            if (e != null) {
                e();
            }
        }

        /// <summary>
        /// A public field, raised only when a run ends without the Stop button having been clicked.
        /// </summary>
        public EventHandler DefragmentationEnd;
        public delegate void DDefragmentationStarted (char driveletter, DateTime defragEndTime);

        public void DefragmentationStarted (char driveletter, DateTime defragEndTime) {

            if (this.InvokeRequired) {
                this.Invoke (new DDefragmentationStarted (DefragmentationStarted), driveletter, defragEndTime);
                return;
            }

            // Start is disabled and the attention note hidden for the whole run; started is set
            // only after the controls are updated.
            commandLink_StartDefrag.Enabled = false;
            pictureBox_Attention.Visible=labelControl_Attention.Visible = false;
            picIndicator.Visible = lblOptimizing.Visible = lblWorking.Visible = true;
            lblWorking.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.Working");
            commandLink_Continue.Enabled = false;
            commandLink_Pause.Enabled = true;
            started = true;
        }

        public delegate void DDefragmentationStopped (char driveletter);
        public void DefragmentationStopped (char driveletter) {

            if (this.InvokeRequired) {
                this.Invoke (new DDefragmentationStopped (DefragmentationStopped), driveletter);
                return;
            }

            // A finished run saves the defragmentation time for the matching rows, raises
            // DefragmentationEnd, refreshes the grid and shows a message; a user abort skips all
            // of this.
            if (!stopClicked) {
                AbSettingsKeeper.SettingsKeeper m_settingsKeeper = new AbSettingsKeeper.SettingsKeeper (AbSettingsKeeper.Managers.ManagerType.Registry, "JetDrive");
                if (drives != null) {
                    foreach (VolumeInfoForIdentification drive in drives) {
                        // Builds the letter with a colon, e.g. 'c' becomes "c:", for the
                        // comparison below.
                        string d = driveletter.ToString ();
                        if (d.EndsWith(":") == false) {
                            d = d + ":";
                        }
                        // The row's letter is lowercased and compared with the letter plus a
                        // colon. Start stores the letter in lowercase, so a row "C:" matches 'c'
                        // as "c:"; a row without a drive letter, such as "/", matches its name.
                        if (drive.driveLetter.ToLower().Equals(d) || drive.driveLetter.Equals(driveletter.ToString())) {
                            // Each matching row is saved with the default algorithm through a
                            // registry-backed settings keeper.
                            DefragCoreInterface.SaveDefragmentationTime (drive, DefragCoreInterface.DefaultDefragAlgorithm, m_settingsKeeper);
                        }
                    }
                }

                if (DefragmentationEnd != null) {
                    DefragmentationEnd(this, EventArgs.Empty);
                }
                // The grid is refreshed after the save so its rows are redrawn.
                grdDrives.RefreshDataSource ();
                grdDrives.Refresh ();
                MessageBox.Show (WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.SuccessMessage"), WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.SuccessHeader"),MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

   
            // Runs after both completion and abort, returning the controls to the idle layout and
            // clearing started.
            picIndicator.Visible = lblOptimizing.Visible =lblWorking.Visible = false;
            pictureBox_Attention.Visible = labelControl_Attention.Visible = true;

            commandLink_Continue.Enabled = false;
            commandLink_StartDefrag.Enabled = true;
            commandLink_Pause.Enabled = false;
            started = false;
        }

        public delegate void DStatisticsCreated (DefragStatistics statistics);
        public void StatisticsCreated (DefragStatistics statistics) {

            if (this.InvokeRequired) {
                this.Invoke (new DStatisticsCreated (StatisticsCreated), statistics);
                return;
            }

            float files ;
            // Shows the file count of the current zone when it is positive, otherwise the total of
            // fragmented files; e.g. zone 0 and total 37 gives "… 37 …".
            if (statistics.FilesInCurrentZone > 0) {
                files = statistics.FilesInCurrentZone; 
            } else {
                files = statistics.FilesFragmentedTotal;
            }
            lblOptimizing.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.Optimizing") +" "+ files + " "+WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.Files");
        }

        #endregion


        private void commandLink_StartDefrag_Click(object sender, EventArgs e) {
            try {
                // The flag is cleared and Stop enabled before the row is read; if there is no
                // focused row, the cast or the DriveLetter access throws, the catch swallows it,
                // and no event is raised.
                stopClicked = false;
                commandLink_Stop.Enabled = true;
                object focusedRow = grdViewDrives.GetFocusedRow();
                VolumeInfoForIdentification volume = (VolumeInfoForIdentification)focusedRow;
                string driveLetter = volume.DriveLetter;
                // E.g. a row letter "C:" gives 'c'.
                driveDefrag = driveLetter.ToLower()[0];
                // The end time passed to listeners is fixed at 24 hours from the click.
                DateTime end =  DateTime.Now+new TimeSpan (0, 24, 0, 0);
                this.InvokeStartDefragmentationEvent(driveDefrag, end);

            }
            catch (Exception) { 
                //catches the exception if this variable is unintialized.
            }

        }

        private void commandLink_Continue_Click (object sender, EventArgs e) {
            InvokePauseOrRestartDefragmentation();
            
        }

        private void commandLink_Pause_Click(object sender, EventArgs e) {
            this.InvokePauseOrRestartDefragmentation();
        }

        private void commandLink_Stop_Click(object sender, EventArgs e) {
            // The flag is set before the event so that the later DefragmentationStopped callback
            // treats the end as an abort; the three buttons stay disabled until that callback
            // runs.
            stopClicked = true;
            commandLink_Pause.Enabled = false;
            commandLink_Stop.Enabled = false;
            commandLink_Continue.Enabled = false;
            
            lblWorking.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Control.Aborting");
            InvokeStopDefragmentationEvent(driveDefrag);
            
            
        }
    }
}
