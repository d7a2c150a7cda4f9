/*
 * Renders one startup entry in a fixed-size panel and lets the user act on it. Assigning Item or
 * raising its ItemChanged event redraws every label through OnItemChanged, which also picks the
 * recommendation icon and the ignore toggle. Toggling autostart, moving the entry and deleting it
 * run on a background thread held in a static field that all instances share, so only one such
 * action runs at a time across every control. The change-location menu is also static and shared;
 * before showing it, each control stores itself in the menu's Tag, and the static click handler
 * reads that Tag to route the choice back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using WinOpta.Classes;
using WinOpta.Classes.Categories.Startup;
using AbCommons.FileSystem;
using WinOpta.Classes.Base;
using WinOpta.Properties;
using DevExpress.XtraEditors;
using AbCommons.Internet;

namespace WinOpta.GUI.Categories.Startup {
    public partial class WinOptaStartupItemControl : XtraUserControl {

        #region Private fields
        /// <summary>
        /// Built once by the static constructor and shared by all instances. Its Tag holds the
        /// control that opened it most recently.
        /// </summary>
        private static ContextMenu m_ChangeLocationMenu;
        /// <summary>
        /// Static, so an action started from any control makes clicks on every control do nothing
        /// until that thread ends.
        /// </summary>
        private static Thread m_ActionThread;
        private WinOptaStartupItem m_Item;
        #endregion

        #region Public fields

        /// <summary>
        /// Raised from the action thread, not the UI thread, so subscribers that touch controls
        /// must marshal their calls.
        /// </summary>
        public event EventHandler DeleteEntry;
        #endregion

        #region Properties

        /// <summary>
        /// The setter redraws at once but does not subscribe to the item's ItemChanged event; only
        /// the item-taking constructor does that.
        /// </summary>
        public WinOptaStartupItem Item {
            get {
                return m_Item;
            }
            set {
                m_Item = value;
                OnItemChanged();
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Adds one menu entry per key in WinOptaStartupItem.RegistryPath. The key's enum name is
        /// the entry text and the key itself is the Tag, which ActionThread later picks out by its
        /// type.
        /// </summary>
        static WinOptaStartupItemControl() {
            m_ChangeLocationMenu = new ContextMenu();
            MenuItem item;
            foreach(KeyValuePair<WinOptaStartupItem.AutorunType, String> autorun in WinOptaStartupItem.RegistryPath) {
                item = new MenuItem(autorun.Key.ToString(), ChangeLocationMenuItem_Click);
                item.Tag = autorun.Key;
                m_ChangeLocationMenu.MenuItems.Add(item);
            }
        }

        /// <summary>
        /// Subscribes to no events and shows no item until Item is assigned.
        /// </summary>
        public WinOptaStartupItemControl() {
            InitializeComponent();
        }
        public WinOptaStartupItemControl(WinOptaStartupItem item) {
            InitializeComponent();

            this.Item = item;
            if(m_Item != null) {
                m_Item.ItemChanged += new WinOptaCategoryItemChangedEventHandler(Item_ItemChanged);
            }
            // These subscriptions are removed in OnHandleDestroyed.
            WinOptaTray.languageChanged += new LanguageChanged(setLanguage);
            setLanguage();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Set language
        /// </summary>
        private void setLanguage()
        {
            // These texts are written first because OnItemChanged then overwrites llLocation.Text
            // with an empty string when no item is set.
            llLocation.Text = WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.changeLocation");
            llChangeStartBehaviour.Text = WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.changeBehaviour");
            label2.Text = WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.UserRating");
            llShowUserComments.Text = WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.ShowComments");
            llRateThisService.Text = WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.RateIt");
            llDeleteEntry.Text = WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.deleteEntry");
            OnItemChanged();
        }

        /// <summary>
        /// Do Item has been changed procedure
        /// </summary>
        protected void OnItemChanged() {
            // With no item, every action link is disabled, so the link handlers never run against
            // a null m_Item and the URL Tags are always set before those links can be clicked.
            if(m_Item == null) {
                lblName.Text = "";
                lblLocation.Text = "";
                llLocation.Text = "";
                llLocation.Enabled = false;
                lblDescription.Text = "";
                lblAnalysis.Text = "";
                lblRecommendation.Text = "";
                llChangeStartBehaviour.Enabled = false;
                llDeleteEntry.Enabled = false;
                llShowUserComments.Enabled = false;
                llRateThisService.Enabled = false;
                winOptaUserRating1.Rating = 0;
            }
            else {
                lblName.Text = m_Item.Name;
                lblLocation.Text = AutorunTypeToString(m_Item.Type);
                lblAnalysis.Text = String.Format("{0}: {1}", WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.Analysis"), m_Item.Autostart ? WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.ApplicationStarts") : WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.ApplicationWontStart"));

                llLocation.Enabled = true;

                lblDescription.Text = String.Format("{0}: {1}", WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.Full_path"), m_Item.FullPath);
                llChangeStartBehaviour.Enabled = true;
                llDeleteEntry.Enabled = true;
                llShowUserComments.Enabled = true;
                // The URLs are stored in the links' Tag properties and read back by their click
                // handlers.
                llShowUserComments.Tag = Config.UrlForAutostartShowUserComments(m_Item.Name);
                llRateThisService.Enabled = true;
                llRateThisService.Tag = Config.UrlForAutostartRate(m_Item.Name);
                winOptaUserRating1.Rating = m_Item.UserRating;

                // Called only here, so the recommendation display refreshes only when
                // OnItemChanged runs.
                UpdateRecommendation();
            }
        }

        /// <summary>
        /// Do procedure of updating recommendation
        /// </summary>
        protected void UpdateRecommendation()
        {
            // There are three display states. When the recommendation value is not applied, a
            // "keep it" icon is shown and the ignore button is hidden. An ignored item shows the
            // ignore icon with a plus button that resets the ignore. Otherwise a "change it" icon
            // is shown with a minus button that ignores it.
            if (!m_Item.ApplyRecommendationValue) {
                lblRecommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Control.RecommendationKeepIt");                
                imgError.Image = Resources.yes;
                try
                {
                    pictureBoxIgnore.Visible = false;
                }
                catch (Exception ex)
                {
                }
            }
            else if (m_Item.Ignored)
            {
                imgError.Image = Resources.ignore;
                lblRecommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.IgnoreRecommendation");
                try
                {
                    pictureBoxIgnore.Visible = true;
                    pictureBoxIgnore.Image = Resources.plus;
                    toolTip1.SetToolTip(pictureBoxIgnore, WinOptaTray.Language.GetEntry("WinOpta.ResetIgnoredRecommendations"));
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                lblRecommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Control.RecommendationChangeIt");
                imgError.Image = Resources.no;
                try
                {
                    pictureBoxIgnore.Visible = true;
                    pictureBoxIgnore.Image = Resources.minus;
                    toolTip1.SetToolTip(pictureBoxIgnore, WinOptaTray.Language.GetEntry("WinOpta.IgnoreRecommendation"));
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Thread which performs certain action
        /// </summary>
        /// <param name="obj">Argument, representing type of thread</param>
        private void PerformAction(object obj) {
            // A click that arrives while the shared thread is still alive is dropped without
            // notice.
            if(m_ActionThread != null && m_ActionThread.IsAlive)
                return;
            m_ActionThread = new Thread(ActionThread){ Name = this.GetType().Name + "Action"};
            m_ActionThread.Start(obj);
        }

        /// <summary>
        /// Performs certain action
        /// </summary>
        /// <param name="obj">Argument, representing the kind of action</param>
        private void ActionThread(object obj) {
            bool success;
            // The action is chosen by the argument's runtime type. The control itself means
            // delete, an AutorunType means move to that location, and anything else (the bool sent
            // by the behaviour link) means toggle autostart.
            if(obj.GetType() == this.GetType()) {
                this.OnDeleteEntry();
            }
            else if(obj.GetType() == typeof(WinOptaStartupItem.AutorunType)) {
                if(!m_Item.ChangeLocation((WinOptaStartupItem.AutorunType)obj))
                    MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.StartUp.Error"), WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else {
                // The bool passed in is not read; Autostart is checked again here. For example, if
                // Autostart is true, Disable is called.
                success = m_Item.Autostart ? m_Item.Disable() : m_Item.Enable();
                if(!success) {
                    // The message box is posted to the UI thread with BeginInvoke so it can use
                    // the control as its owner without blocking this worker thread.
                    if(this.InvokeRequired) {
                        MethodInvoker invoker = delegate {
                            MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.StartUp.Error"), WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        };
                        this.BeginInvoke(invoker);
                    }
                    else
                        MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.StartUp.Error"), WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Fire delete entry event
        /// </summary>
        protected void OnDeleteEntry() {
            // The handler is called on the current thread, which is the action thread when the
            // call comes from ActionThread.
            if(this.DeleteEntry == null)
                return;
            this.DeleteEntry(this, EventArgs.Empty);
        }
        #endregion

        #region Static methods

        /// <summary>
        /// Converts type of autostart entry to displayable value
        /// </summary>
        /// <param name="type">Type of entry</param>
        /// <returns></returns>
        private static String AutorunTypeToString(WinOptaStartupItem.AutorunType type) {
            // Registry types get a localized prefix with the enum name appended directly, with no
            // separator. Every autostart-folder type shares one localized text.
            if(!WinOptaStartupItem.IsAutostartFolder(type))
                return WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.Registry") + type.ToString();
            return WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.Autostart_Folder");
        }
        #endregion

        #region Event handling methods
        protected override void OnHandleDestroyed(EventArgs e) {
            if(m_Item != null) {
                // A new delegate with the same target and method is equal to the one added in the
                // constructor, so this removes the original subscription.
                m_Item.ItemChanged -= new WinOptaCategoryItemChangedEventHandler(Item_ItemChanged);
            }
            WinOptaTray.languageChanged -= new LanguageChanged(setLanguage);
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// Handles change list item event
        /// </summary>
        private void Item_ItemChanged(object sender, WinOptaCategoryItemChangedEventArgs e) {
            // The item can raise this event on the action thread after Enable, Disable or
            // ChangeLocation. Invoke blocks that thread until the labels have been updated on the
            // UI thread.
            if(this.InvokeRequired) {
                MethodInvoker invoker = delegate {
                    OnItemChanged();
                };
                this.Invoke(invoker);
            }
            else
                OnItemChanged();
        }

        private void llLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Because the menu is shared, the Tag must be set before Show so the static handler
            // acts on this control.
            m_ChangeLocationMenu.Tag = this;
            m_ChangeLocationMenu.Show(this, this.PointToClient(Cursor.Position));
        }

        private void llChangeStartBehaviour_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Only the value's type matters; ActionThread treats any non-AutorunType, non-control
            // argument as a toggle.
            PerformAction(m_Item.Autostart);
        }

        private void llDeleteEntry_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Passing the control itself tells ActionThread to raise DeleteEntry.
            PerformAction(this);
        }

        private void llShowUserComments_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            InternetTools.OpenURL((string)llShowUserComments.Tag);
        }

        private void llRateThisService_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            InternetTools.OpenURL((string)llRateThisService.Tag);
        }

        /// <summary>
        /// Handles menu item click event
        /// </summary>
        private static void ChangeLocationMenuItem_Click(object sender, EventArgs e) {
            // The source is whichever control last stored itself in the menu's Tag, not the
            // sender.
            WinOptaStartupItemControl sender_item = ((WinOptaStartupItemControl)m_ChangeLocationMenu.Tag);
            MenuItem source = (MenuItem)sender;
            sender_item.PerformAction(source.Tag);
        }

        /// <summary>
        /// Handles user clicks event to pictureBoxIgnore
        /// </summary>
        private void pictureBoxIgnore_Click(object sender, EventArgs e)
        {
            // This only flips the flag. The icon and tooltip change once OnItemChanged next runs,
            // for example when the item raises ItemChanged.
            if (!m_Item.Ignored)
            {
                m_Item.Ignored = true;
            }
            else
            {
                m_Item.Ignored = false;
            }
        }
        #endregion

    }
}
