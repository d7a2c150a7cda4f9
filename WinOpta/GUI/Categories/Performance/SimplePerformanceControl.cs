/*
 * Binds one performance item (simple, service or mask kind) to a card that shows its localized
 * name, description, enabled state and a verdict icon with a recommendation. The control
 * subscribes to the item's ItemChanged event and to the tray's languageChanged event, and removes
 * both handlers when it is disposed or finalized. Both events end in reference_changed, which
 * redraws the verdict on the UI thread and then sets Activated. Clicking the link applies the
 * wizard's selected performance setting to the item and sets WinOptaTray.Restart. Clicking the
 * small picture box toggles the item's Ignored flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using WinOpta.Classes.Base;
using WinOpta.Classes;
using WinOpta.Classes.Categories.SettingWizard;
using WinOpta.Classes.Categories.Performance;

namespace WinOpta.GUI.Categories.Performance
{
    public partial class SimplePerformanceControl : DevExpress.XtraEditors.XtraUserControl
    {
        private bool activated;
        private bool status;
        private PerformanceItem reference;
        private WinOptaSettingWizard settingWizard;
        private bool optimizeOnly;

        public SimplePerformanceControl(PerformanceItem item, WinOptaSettingWizard wizard, bool onlyOptimizing)
        {
            
             
            // This is stored before the type check, so it is set even when the constructor throws.
            optimizeOnly = onlyOptimizing;

            // Any other item type throws before InitializeComponent runs, so no event handlers are
            // attached for a rejected item.
            if (item is SimplePerformanceItem || item is ServicePerformanceItem || item is MaskPerformanceItem)
            {
                InitializeComponent();
                
                this.settingWizard = wizard;
                this.reference = item;
                // This subscription keeps the card in step with the item; it is removed again in
                // SimplePerformanceControl_Disposed.
                reference.ItemChanged += new WinOptaCategoryItemChangedEventHandler(update);
          
                WinOptaTray.languageChanged += new LanguageChanged(setLanguage);
                this.Disposed += new EventHandler(SimplePerformanceControl_Disposed);
                try
                {
                    // Any error during the first localization is swallowed, and the card keeps the
                    // designer's default texts until the next languageChanged.
                    setLanguage();
                }
                catch (Exception)
                { }
            }
            else
            {
                throw new ArgumentException();
            }
        }

        ~SimplePerformanceControl()
        {
            // This reuses the Disposed handler so the event subscriptions are also dropped when
            // the object is collected without Dispose being called.
            SimplePerformanceControl_Disposed(this, EventArgs.Empty);
        }

        private void SimplePerformanceControl_Disposed(object sender, EventArgs e)
        {
            // reference is null only if the constructor threw, and then nothing was subscribed to
            // the item.
            if (reference != null)
                reference.ItemChanged -= new WinOptaCategoryItemChangedEventHandler(update);
            WinOptaTray.languageChanged -= new LanguageChanged(setLanguage);
        }

        /// <summary>
        /// Refreshes every localized text, then calls reference_changed so the recommendation and
        /// status labels are also redrawn in the new language.
        /// </summary>
        private void setLanguage()
        {
            Section = WinOptaTray.Language.GetEntry(reference.Name);

            string description = WinOptaTray.Language.GetEntry(reference.Description);
            // A null or empty entry, or the literal "$", counts as no description and leaves the
            // label blank.
            if(!String.IsNullOrEmpty(description) && description != "$")
            {
                Description = description;
            }
            else
            {
                Description = "";
            }


            labelControl_Analysis.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.Analysis");
            if (optimizeOnly)
            {
                linkLabel_change.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.ResolveProblem");
            }
            else
            {
                linkLabel_change.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.ChangeNow");
            }
            reference_changed();
        }
        

        /// <summary>
        /// This is the single refresh path for both item changes and language changes, and it may
        /// run on a non-UI thread.
        /// </summary>
        private void reference_changed()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    MethodInvoker m = delegate { StatusDelegate(); };

                    // Invoke runs StatusDelegate on the control's thread and blocks until it
                    // finishes, so the verdict is drawn before the enabled state is.
                    this.Invoke(m);
                }
                else
                {
                    StatusDelegate();
                }

                // The Activated setter does its own thread marshalling, so this runs outside the
                // InvokeRequired branch.
                this.Activated = reference.IsActivated();
            }
            catch (ObjectDisposedException ode)
            { }
        }

        public void update(Object sender, WinOptaCategoryItemChangedEventArgs e)
        {
            reference_changed();
        }

        /// <summary>
        /// Picks one of three states. Optimized shows the yes icon and hides the ignore button. Not
        /// optimized but ignored shows the ignore icon and a plus button that resets the ignore.
        /// Not optimized and not ignored shows the no icon and a minus button that ignores the
        /// item. Must run on the UI thread.
        /// </summary>
        private void StatusDelegate()
        {
            if (reference.IsOptimized())
            {
                pictureBox_Icon.Image = global::WinOpta.Properties.Resources.yes;
                labelControl_Recommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.KeepRecommendation");
                status = true;
                
                this.pictureBoxIgnore.Visible = false;
                
                // In optimize-only mode an item that is already optimized has nothing left to
                // resolve, so its link is disabled.
                if (optimizeOnly)
                {
                    linkLabel_change.Enabled = false;
                }
                else
                {
                    linkLabel_change.Enabled = true;
                }
                
            }
            else
            {
                if (reference.Ignored)
                {
                    pictureBox_Icon.Image = global::WinOpta.Properties.Resources.ignore;
                    labelControl_Recommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.IgnoreRecommendation");
                    status = true;

                    this.pictureBoxIgnore.Visible = true;
                    pictureBoxIgnore.Image = global::WinOpta.Properties.Resources.plus;

                    toolTip1.SetToolTip(this.pictureBoxIgnore, WinOptaTray.Language.GetEntry("WinOpta.ResetIgnoredRecommendations"));
                    linkLabel_change.Enabled = true;
                }
                else
                {
                    pictureBox_Icon.Image = global::WinOpta.Properties.Resources.no;
                    labelControl_Recommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.ChangeRecommendation");
                    status = false;
                    this.pictureBoxIgnore.Visible = true;
                    pictureBoxIgnore.Image = global::WinOpta.Properties.Resources.minus;
                    toolTip1.SetToolTip(this.pictureBoxIgnore, WinOptaTray.Language.GetEntry("WinOpta.IgnoreRecommendation"));
                    linkLabel_change.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Writes the localized enabled or disabled text and caches the flag that the Activated
        /// getter returns; callers reach it through the Activated setter.
        /// </summary>
        private void AktivDelegate(bool param)
        {
            if (param)
            {
                labelControl_Status.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.Enabled");

                activated = true;
            }
            else
            {
                labelControl_Status.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.Disabled");

                
                activated = false;

            }
        }

        [Browsable(true)]
        public bool Activated
        {
            get
            {
                return this.activated;
            }
            set
            {
                // The setter may be called from reference_changed on a worker thread, so label
                // updates are marshalled here.
                if (this.InvokeRequired)
                {
                    MethodInvoker m = delegate { AktivDelegate(value); };
                    this.Invoke(m);
                }
                else
                {
                    AktivDelegate(value);
                }
            }
        }

        [Browsable(true)]
        public string Section
        {
            get
            {
                return this.labelControl_Section.Text;
            }
            set
            {
                this.labelControl_Section.Text = value;
            }
        }

        [Browsable(true)]
        public string Description
        {
            get
            {
                return this.labelControl_Description.Text;
            }
            set
            {
                this.labelControl_Description.Text = value;
            }
        }

        public PerformanceItem Reference
        {
            get
            {
                return this.reference;
            }
        }

        [Browsable(true)]
        private void linkLabel_change_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The item receives the wizard's currently selected performance setting rather than a
            // simple toggle.
            reference.Change(settingWizard.SelectedPerformance);
            WinOptaTray.Restart = true;
        }

        /// <summary>
        /// Only flips the flag; the icon and button are redrawn only if the item then raises
        /// ItemChanged.
        /// </summary>
        private void pictureBoxIgnore_Click(object sender, EventArgs e)
        {
            if (!reference.Ignored)
            {
                reference.Ignored = true;
            }
            else
            {
                reference.Ignored = false;
            }

        }
    }

}
