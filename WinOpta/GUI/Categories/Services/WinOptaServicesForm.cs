/*
 * Shows the service list through the embedded services control and keeps the running and stopped
 * counters, the perform button and the filter in step with the WinOptaServices category passed to
 * Link. Link subscribes to the item events and to language changes, and Unlink removes those
 * subscriptions. Handlers that may run on another thread hand their UI work to the UI thread with
 * Invoke. Applying recommendations runs on a worker thread, and the optimizing flag blocks closing
 * until it ends. A filter change disables the buttons through itemShowing until the control raises
 * showItemChanged.
 */
using System;
using System.Windows.Forms;
using WinOpta.Classes.Categories.Services;
using WinOpta.Classes.Base;
using WinOpta.GUI.Base;
using DevExpress.XtraEditors;

namespace WinOpta.GUI.Categories.Services
{
    public partial class WinOptaServicesForm : WinOptaCategoryForm
    {
        /// <summary>
        /// Set only by Link and null until then; Unlink and OnVisibleChanged check for null, but
        /// the update helpers read it without a check.
        /// </summary>
        private WinOptaServices m_Services;
        /// <summary>
        /// True from the start of a filter change until the control raises showItemChanged; while
        /// it is true, both update helpers keep the perform button disabled.
        /// </summary>
        private bool itemShowing = false;
        /// <summary>
        /// True while applyRecommendations runs on its worker thread; FormClosing cancels the close
        /// while it is set, so each exit path of that method clears it.
        /// </summary>
        private bool optimizing = false;

        public WinOptaServicesForm()
        {
            InitializeComponent();

            // Exceptions from setLanguage are swallowed, so a missing entry or language source
            // cannot stop the form from being built; the controls then keep their designer texts.
            try
            {
                setLanguage();
            }
            catch
            {
            }
        }

        protected override void Link(WinOpta.Classes.Base.IWinOptaCategory category)
        {
            // Throws InvalidCastException if the category is not a WinOptaServices.
            m_Services = (WinOptaServices)category;

            winOptaServicesControl1.Link(m_Services);
            winOptaServicesControl1.showItemChanged +=new ShowItemChanged(winOptaServicesControl1_showItemChanged);

            m_Services.Items.ItemAdded += new WinOptaCategoryItemsEventHandler(Items_ItemAdded);
            m_Services.Items.ItemRemoved += new WinOptaCategoryItemsEventHandler(Items_ItemRemoved);
            m_Services.Items.ItemChanged += new WinOptaCategoryItemChangedEventHandler(Items_ItemChanged);
            m_Services.Items.ItemsStateChanged += new WinOptaItemsStateEventHandler(Items_ItemsStateChanged);
            
            WinOptaTray.languageChanged +=new LanguageChanged(setLanguage);
            // Link may be called off the UI thread, so the label and button updates are marshalled
            // before they touch controls.
            if (this.InvokeRequired)
            {
                this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    this.UpdateButtons(m_Services.Items);
                    this.UpdateButtonsAccordingToItemsState();
                }));
            }
            else
            {
                this.UpdateButtons(m_Services.Items);
                this.UpdateButtonsAccordingToItemsState();
            }

            // Starts the rating download only if the form is already visible; otherwise
            // OnVisibleChanged starts it when the form is shown.
            if (Visible && !m_Services.UpdatingRating)
            {
                m_Services.StartUpdateRating(WinOpta.Classes.Config.UrlForServiceRating());
            }
        }

        /// <summary>
        /// Does nothing when Link never ran. The handlers are removed with new delegate instances,
        /// which works because C# compares delegates by target and method.
        /// </summary>
        protected override void Unlink()
        {
            if (m_Services == null)
            {
                return;
            }

            m_Services.Items.ItemAdded -= new WinOptaCategoryItemsEventHandler(Items_ItemAdded);
            m_Services.Items.ItemRemoved -= new WinOptaCategoryItemsEventHandler(Items_ItemRemoved);
            m_Services.Items.ItemChanged -= new WinOptaCategoryItemChangedEventHandler(Items_ItemChanged);
            m_Services.Items.ItemsStateChanged -= new WinOptaItemsStateEventHandler(Items_ItemsStateChanged);

            WinOptaTray.languageChanged -= new LanguageChanged(setLanguage);
        }

        /// <summary>
        /// Runs in the constructor and again on every languageChanged event after Link. Filter
        /// items 0 to 3 follow the designer order, and the perform button text set here is later
        /// replaced by UpdateButtons with the formatted count.
        /// </summary>
        private void setLanguage()
        {
            this.labelControl_ServiceRunning.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Running");
            this.labelControl_ServiceStopped.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Stopped");
            this.toolStrip.Text = WinOptaTray.Language.GetEntry("WinOpta.ApplicationName");
            this.btnPerformRecommendedChanges.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Perform");
            this.btnExit.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Exit");
            this.lblServicesFilter.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.All_services");

            this.radioGroup_Filter.Properties.Items[0].Description = WinOptaTray.Language.GetEntry("WinOpta.Services.SelectAll");
            this.radioGroup_Filter.Properties.Items[1].Description = WinOptaTray.Language.GetEntry("WinOpta.Services.SelectEnabled");
            this.radioGroup_Filter.Properties.Items[2].Description = WinOptaTray.Language.GetEntry("WinOpta.Services.SelectDisabled");
            this.radioGroup_Filter.Properties.Items[3].Description = WinOptaTray.Language.GetEntry("WinOpta.Services.SelectRecommended");
            
            this.Text = WinOptaTray.ApplicationNameWithYear;
            this.lblWinOpta.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.FormName");

            this.toolStripButton_Loading.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Loading");
        }
        /// <summary>
        /// The stopped count is derived rather than read: with 120 items of which 85 run, the
        /// labels show 85 and 35. The language entry is a format string whose placeholder receives
        /// RecommendedChanges. ItemsState is not checked here; UpdateButtonsAccordingToItemsState
        /// adds that.
        /// </summary>
        private void UpdateButtons(WinOptaServiceItems items)
        {
            int count = items.Count;
            this.lblServicesRunning.Text = items.ServicesRunning.ToString();
            this.lblServicesStopped.Text =(count - items.ServicesRunning).ToString();

            this.btnPerformRecommendedChanges.Text = string.Format(
                WinOptaTray.Language.GetEntry("WinOpta.Services.services_PerformRecommendedChanges"),
                items.RecommendedChanges);
            this.btnPerformRecommendedChanges.Enabled = (items.RecommendedChanges > 0 && !itemShowing);
        }


        /// <summary>
        /// Only the ItemsState values Normal and UpdatingRating enable the perform button and the
        /// filter; every other state disables them. It also hides the loading indicator.
        /// </summary>
        private void UpdateButtonsAccordingToItemsState()
        {
            int state = (int)this.m_Services.Items.ItemsState; 

            bool enableButtons = (state == (int)WinOptaCategoryItemsBase.ItemsStateEnum.Normal || state == (int)WinOptaCategoryItemsBase.ItemsStateEnum.UpdatingRating);
            // All three conditions are needed: with 3 recommended changes, state Normal and no
            // filter in progress the button is enabled; a running filter change or any other state
            // disables it.
            this.btnPerformRecommendedChanges.Enabled = this.m_Services.Items.RecommendedChanges > 0 && enableButtons && !itemShowing;
            this.radioGroup_Filter.Enabled = enableButtons;
            // The loading indicator is hidden on every state change, including when
            // applyRecommendations showed it.
            this.toolStripButton_Loading.Visible = false;
        }


        /// <summary>
        /// Showing the form starts the rating update if none runs. Every other case calls
        /// StopUpdateRating(false), which includes hiding the form and also a visible form whose
        /// update is already running.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            
            if (m_Services != null)
            {
                if (Visible && !m_Services.UpdatingRating)
                {
                    m_Services.StartUpdateRating(WinOpta.Classes.Config.UrlForServiceRating());
                }
                else
                {
                    m_Services.StopUpdateRating(false);
                }
            }
            
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Any exception, such as Invoke failing once the window handle is gone, is swallowed so
        /// the raising thread is not disturbed.
        /// </summary>
        private void Items_ItemsStateChanged(object sender, WinOptaItemsStateEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                    {
                        this.UpdateButtonsAccordingToItemsState();
                    }));
                }
                else
                {
                    this.UpdateButtonsAccordingToItemsState();
                }
            }
            catch (Exception ee)
            {
            }
        }

        /// <summary>
        /// The sender is cast to WinOptaServiceItems, so this handler expects the event to come
        /// from that collection; Invoke blocks the raising thread until the labels are updated.
        /// </summary>
        private void Items_ItemChanged(object sender, WinOptaCategoryItemChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    this.UpdateButtons((WinOptaServiceItems)sender);
                }));
            }
            else
            {
                this.UpdateButtons((WinOptaServiceItems)sender);
            }

        }

        private void Items_ItemRemoved(object sender, WinOptaCategoryItemsEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    this.UpdateButtons((WinOptaServiceItems)sender);
                }));
            }
            else
            {
                this.UpdateButtons((WinOptaServiceItems)sender);
            }
        }

        private void Items_ItemAdded(object sender, WinOptaCategoryItemsEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    this.UpdateButtons((WinOptaServiceItems)sender);
                }));
            }
            else
            {
                this.UpdateButtons((WinOptaServiceItems)sender);
            }
        }

        /// <summary>
        /// The work runs on a new thread so the UI thread stays free to process the Invoke calls
        /// made from applyRecommendations; a thread created this way is a foreground thread.
        /// </summary>
        private void btnPerformRecommendedChanges_Click(object sender, EventArgs e)
        {
            System.Threading.Thread thread = new System.Threading.Thread(applyRecommendations);
            thread.Start();
        }

        private void applyRecommendations()
        {
            // Set before any UI change so that a close attempt during the work is already refused.
            this.optimizing = true;
            try
            {
                // On the worker thread started by the click, InvokeRequired is true; the direct
                // branch covers a call from the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                    {
                        this.toolStripButton_Loading.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Working");
                        this.toolStripButton_Loading.Visible = true;
                        this.btnPerformRecommendedChanges.Enabled = false;
                        this.radioGroup_Filter.Enabled = false;
                    }));
                }
                else
                {
                    this.toolStripButton_Loading.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Working");
                    this.toolStripButton_Loading.Visible = true;
                    this.btnPerformRecommendedChanges.Enabled = false;
                    this.radioGroup_Filter.Enabled = false;
                }

                

                if (m_Services != null)
                {
                    // A false result shows the error message with the Hand icon, a true result the
                    // success message with the Asterisk icon; both dialogs are owned by this form.
                    if (!m_Services.ApplyRecommendations())
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                            {
                                MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.Services.Error"), WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                            }));
                        }
                        else
                        {
                            MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.Services.Error"), WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                            {
                                MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.Services.Success"), WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);   
                            }));
                        }
                        else
                        {
                            MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.Services.Success"), WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        }
                    }
                }

                // Counters are refreshed after the changes, and UpdateButtonsAccordingToItemsState
                // hides the loading indicator shown at the start.
                if (this.InvokeRequired)
                {
                    this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                    {
                        this.UpdateButtons(m_Services.Items);
                        this.UpdateButtonsAccordingToItemsState();
                    }));
                }
                else
                {
                    this.UpdateButtons(m_Services.Items);
                    this.UpdateButtonsAccordingToItemsState();
                }

                this.optimizing = false;
            }
            catch (InvalidOperationException ex)
            {
                this.optimizing = false;
            }
            catch (Exception exc)
            {
                this.optimizing = false;
            }
        }
        

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Passing false marks a filter change in progress, disables the perform button and filter,
        /// and shows the working indicator. Passing true enables both without checking
        /// RecommendedChanges or ItemsState.
        /// </summary>
        private void activateButtons(bool activate)
        {
            this.itemShowing = !activate;
            this.btnPerformRecommendedChanges.Enabled = activate;
            this.radioGroup_Filter.Enabled = activate;

            this.toolStripButton_Loading.Visible = !activate;
            this.toolStripButton_Loading.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Working");
        }


        private void radioGroup_Filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Buttons stay disabled until the control raises showItemChanged, which calls
            // activateButtons(true).
            activateButtons(false);

            // Indexes 0 to 3 map to All, Enabled, Disabled and Recommended, matching the designer
            // values; the label changes only when ShowItems returns true.
            switch (this.radioGroup_Filter.SelectedIndex)
            {
                case 0:
                    if (this.winOptaServicesControl1.ShowItems(WinOptaServicesControl.ShowServiceItems.All))
                    {
                        this.lblServicesFilter.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.All_services");
                    }		
                    break;
                case 1:
                    if (this.winOptaServicesControl1.ShowItems(WinOptaServicesControl.ShowServiceItems.Enabled))
                    {
                        this.lblServicesFilter.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Enabled_services");
                    }			
                    break;

                case 2:
                    if (this.winOptaServicesControl1.ShowItems(WinOptaServicesControl.ShowServiceItems.Disabled))
                    {
                        this.lblServicesFilter.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Disabled_services");
                    }
                    break;

                case 3:
                    if (this.winOptaServicesControl1.ShowItems(WinOptaServicesControl.ShowServiceItems.Recommended))
                    {
                        this.lblServicesFilter.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Recommended_services");
                    }
                    break;
            }
        }

        /// <summary>
        /// Raised by the control when it finishes showing the filtered items; clears itemShowing
        /// and re-enables the buttons.
        /// </summary>
        private void winOptaServicesControl1_showItemChanged()
        {
            activateButtons(true);
        }

        /// <summary>
        /// While recommendations are being applied the close is cancelled and a message is shown,
        /// which has no owner window.
        /// </summary>
        private void WinOptaServicesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.optimizing)
            {
                MessageBox.Show(WinOptaTray.Language.GetEntry("Service.Optimizing"));
                e.Cancel = true;
            }
        }
        /// <summary>
        /// A call from another thread re-invokes this method on the UI thread. Reading Handle
        /// forces the window handle to be created before the base handler runs, and any exception
        /// is swallowed.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                    {
                        this.OnSizeChanged(e);
                    }));
                }
                else
                {
                    if (!this.IsHandleCreated)
                    {
                        IntPtr handle = this.Handle; 
                    }
                    base.OnSizeChanged(e);
                }
            }
            catch (Exception ee)
            {
            }

        }
    }
}
