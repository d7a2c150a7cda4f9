/*
 * Shows one KomplexPerformanceItem in a panel with its title, description, current value, a
 * recommendation icon and text, a "change behaviour" link and an ignore toggle. The constructor
 * subscribes to the item's ItemChanged event and the static WinOptaTray.languageChanged event, and
 * the Disposed handler or the finalizer removes both. setLanguage refills the localized texts and
 * then calls reference_changed. That method runs setStatus for the icon and recommendation, and
 * then formats the item's actual value. The link raises change with the item, and the ignore
 * picture flips the item's Ignored flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using WinOpta.Classes.Categories.Performance;
using System.Windows.Forms;

namespace WinOpta.GUI.Categories.Performance
{
    /// <summary>
    /// Raised by the "change behaviour" link with the item the panel shows.
    /// </summary>
    public delegate void Change(KomplexPerformanceItem item);

    public partial class KomplexPerformanceControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// setStatus sets this to true when the item is optimized or ignored, and to false
        /// otherwise.
        /// </summary>
        bool status;
        KomplexPerformanceItem reference;
        int level;

        public event Change change;

        /// <summary>
        /// Only a KomplexPerformanceItem is accepted. Any other PerformanceItem, including null
        /// (for which the is test is false), throws ArgumentException before InitializeComponent
        /// runs.
        /// </summary>
        public KomplexPerformanceControl(PerformanceItem item, int lvl)
        {
            if (item is KomplexPerformanceItem)
            {
                InitializeComponent();
                this.level = lvl;
                this.reference = (KomplexPerformanceItem)item;

                this.reference.ItemChanged += new Classes.Base.WinOptaCategoryItemChangedEventHandler(reference_ItemChanged);

                WinOptaTray.languageChanged += new LanguageChanged(setLanguage);
                this.Disposed += new EventHandler(KomplexPerformanceControl_Disposed);

                // Any exception from setLanguage is swallowed, so the control is still created
                // with whatever texts were set before the failure.
                try
                {
                    this.setLanguage();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Runs the same unsubscription if the control is finalized without going through Disposed.
        /// Removing a handler that is no longer attached has no effect.
        /// </summary>
        ~KomplexPerformanceControl()
        {
            KomplexPerformanceControl_Disposed(this, EventArgs.Empty);
        }

        private void KomplexPerformanceControl_Disposed(object sender, EventArgs e)
        {
            if (this.reference != null)
            {
                this.reference.ItemChanged -= new Classes.Base.WinOptaCategoryItemChangedEventHandler(reference_ItemChanged);
            }
            // The tray event is static, so without this step it would keep a reference to the
            // control and call setLanguage on it after disposal.
            WinOptaTray.languageChanged -= new LanguageChanged(setLanguage);
        }

        private void setLanguage()
        {
            this.labelControl_Section.Text = WinOptaTray.Language.GetEntry(reference.Name);
            String description = WinOptaTray.Language.GetEntry(reference.Description);
            // A "$" entry is treated like a missing one, and the description label is cleared.
            if (!String.IsNullOrEmpty(description) && description != "$")
            {
                this.labelControl_Description.Text = description;
            }
            else
            {
                this.labelControl_Description.Text = "";
            }
            this.labelControl_Analysis.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.Analysis");
            this.linkLabel_change.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.ChangeBehaviour");
            // The status and recommendation texts also come from language entries, so they are
            // rebuilt with the new language.
            this.reference_changed();
        }

        void reference_ItemChanged(object sender, Classes.Base.WinOptaCategoryItemChangedEventArgs e)
        {
            // ItemChanged may be raised off the UI thread. BeginInvoke queues the refresh on the
            // control's thread without blocking the code that raised the event.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate()
                {
                    this.reference_changed();
                });
            }
            else
            {
                this.reference_changed();
            }
        }

        /// <summary>
        /// Lets outside code push a change notification through the same thread-marshalling path as
        /// the item's own event.
        /// </summary>
        public void update(Object sender, Classes.Base.WinOptaCategoryItemChangedEventArgs e)
        {
            this.reference_ItemChanged(sender, e);
        }

        public PerformanceItem Reference
        {
            get
            {
                return reference;
            }
        }



        private void reference_changed()
        {
            this.setStatus();

            EntryValue? value = reference.getActualValue();
            if (value.HasValue)
            {
                // For time items, the value's Name is looked up as the unit text. With
                // Milliseconds set and a Value of 2500, the decimal result is 2500 / 1000 = 2.5,
                // shown as "2.5 " followed by the unit. If no unit entry is found, the raw Name is
                // shown instead.
                if (reference.Time)
                {
                    String tmp = WinOptaTray.Language.GetEntry(value.Value.Name);
                    decimal res;
                    if (!String.IsNullOrEmpty(tmp))
                    {
                        if (reference.Milliseconds)
                        {
                            res = Convert.ToDecimal(value.Value.Value) / 1000;
                            this.labelControl_Status.Text = res + " " + tmp;
                        }
                        else
                        {
                            this.labelControl_Status.Text = value.Value.Value + " " + tmp;
                        }
                    }
                    else
                    {
                        this.labelControl_Status.Text = value.Value.Name;
                    }
                }
                else
                {
                    this.labelControl_Status.Text = WinOptaTray.Language.GetEntry(value.Value.Name);
                }
            }
            else
            {
                // When the item has no actual value, the status label is left empty.
                this.labelControl_Status.Text = "";
            }
        }

        private void setStatus()
        {
            // The optimized state is tested first, so an item that is both optimized and Ignored
            // shows the "yes" icon and hides the ignore toggle.
            if (reference.IsOptimized())
            {
                this.pictureBox_Icon.Image = global::WinOpta.Properties.Resources.yes;
                this.labelControl_Recommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.KeepRecommendation");
                this.status = true;
                this.pictureBoxIgnore.Visible = false;
            }
            else if (reference.Ignored)
            {
                this.pictureBox_Icon.Image = global::WinOpta.Properties.Resources.ignore;
                this.labelControl_Recommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.IgnoreRecommendation");
                this.status = true;
                this.pictureBoxIgnore.Visible = true;
                this.pictureBoxIgnore.Image = Properties.Resources.plus;
                this.toolTip1.SetToolTip(this.pictureBoxIgnore, WinOptaTray.Language.GetEntry("WinOpta.ResetIgnoredRecommendations"));
            }
            else
            {
                this.pictureBox_Icon.Image = global::WinOpta.Properties.Resources.no;
                this.labelControl_Recommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.ChangeRecommendation");
                this.status = false;
                this.pictureBoxIgnore.Visible = true;
                this.pictureBoxIgnore.Image = Properties.Resources.minus;
                this.toolTip1.SetToolTip(this.pictureBoxIgnore, WinOptaTray.Language.GetEntry("WinOpta.IgnoreRecommendation"));
            }
        }

        [Browsable(true)]
        private void linkLabel_change_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.change != null)
            {
                this.change(this.reference);
            }
        }


        /// <summary>
        /// Only the flag is changed here. The icon, tooltip and recommendation follow on the next
        /// reference_changed, for example one triggered by ItemChanged.
        /// </summary>
        private void pictureBoxIgnore_Click(object sender, EventArgs e)
        {
            if (!this.reference.Ignored)
            {
                this.reference.Ignored = true;               
            }
            else
            {
                this.reference.Ignored = false;
            }
        }
    }
}
