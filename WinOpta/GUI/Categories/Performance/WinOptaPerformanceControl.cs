/*
 * Shows a summary card for a performance category: a section title, a yes or no icon, and either
 * an all-right message or a count of recommended changes. Recommendations drives the whole
 * display, and setLanguage reassigns the stored value so the texts are rebuilt after a language
 * switch. The "show details" link raises the showDetails event, whose handlers are added and
 * removed under a lock.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WinOpta.Classes.Categories;

namespace WinOpta.GUI.Categories.Performance
{
    public delegate void ShowDetails();

    [Browsable(true)]
    public partial class WinOptaPerformanceControl : DevExpress.XtraEditors.XtraUserControl
    {

        private ShowDetails showDetailsHandler;

        private int recommendations;
        private bool noDetails;

        [Browsable(true)]
        public event ShowDetails showDetails
        {
            // Synchronized add and remove lock on the instance, so handlers can be attached from
            // several threads at once.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.showDetailsHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.showDetailsHandler -= value;
            }
        }
        
        public WinOptaPerformanceControl()
        {
            InitializeComponent();
            WinOptaTray.languageChanged += new LanguageChanged(setLanguage);
            // The anonymous handler builds a fresh delegate, which compares equal to the one
            // subscribed above, so the subscription is removed.
            this.Disposed += delegate { WinOptaTray.languageChanged -= new LanguageChanged(setLanguage); };
            try { setLanguage(); }
            catch (Exception) { }
        }

        /// <summary>
        /// This only stores the flag; it changes the link's visibility the next time
        /// Recommendations is set to 0.
        /// </summary>
        public bool NoDetails
        {
            get
            {
                return noDetails;
            }
            set
            {
                noDetails = value;
            }
        }

        ~WinOptaPerformanceControl()
        {
            WinOptaTray.languageChanged -= new LanguageChanged(setLanguage);
        }

        [Browsable(true)]
        public string Section
        {
            get
            {
                return labelControl_Section.Text;
            }
            set
            {
                labelControl_Section.Text = value;
            }
        }

        private void setLanguage()
        {
            this.linkLabel_showDetails.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.ShowDetails");
            // Reassigning the stored count rebuilds the recommendation text in the new language.
            Recommendations = recommendations;
        }

        [Browsable(true)]
        public int Recommendations
        {
            get
            {
                return recommendations;
            }
            set
            {
                // Negative values are ignored and keep the previous count and display.
                if (value >= 0)
                {
                    recommendations = value;

                    // With zero changes the link is hidden only when NoDetails is set; otherwise
                    // the user can still open the details.
                    if (value == 0)
                    {
                        try 
                        {
                            if (noDetails)
                            {
                                linkLabel_showDetails.Visible = false;
                            }
                            else
                            {
                                linkLabel_showDetails.Visible = true;
                            }
                            pictureBox_Icon.Image = global::WinOpta.Properties.Resources.yes;
                            labelControl_Recommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Allright");
                        }
                        catch (Exception)
                        { pictureBox_Icon.Image = global::WinOpta.Properties.Resources.yes; }
                    }
                    else
                    {
                        try
                        {
                            // The number is prepended to the localized text, e.g. 3 gives "3"
                            // followed directly by the entry, with no added space.
                            labelControl_Recommendation.Text = value + WinOptaTray.Language.GetEntry("WinOpta.Performance.RecommendedChanges");
                            pictureBox_Icon.Image = global::WinOpta.Properties.Resources.no;
                        }
                        catch (Exception)
                        { pictureBox_Icon.Image = global::WinOpta.Properties.Resources.no; }
                        // With a nonzero count the link is shown even when NoDetails is set.
                        linkLabel_showDetails.Visible = true;
                        
                    }
                }
            }
        }

        private void linkLabel_showDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The null check skips the click when no handler is attached.
            if (showDetailsHandler != null)
            {
                showDetailsHandler();
            }
        }
    }
}
