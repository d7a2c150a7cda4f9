/*
 * Shows one service item in a fixed-size panel: name, status, start-mode analysis, recommendation,
 * user rating and links for comments and rating. Assigning Item refreshes every label through
 * OnItemChanged, which then raises ControlItemChanged; the item's ItemChanged event and the tray's
 * languageChanged event both lead back into that refresh, and DestroyHandle removes both
 * subscriptions. Start, stop and start-mode requests run on a background thread started by
 * PerformAction. The context menu and the action thread are static, so all instances share them,
 * and only one action can run at a time across every control. On load, the description is wrapped
 * into lines for a balloon tooltip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using WinOpta.Classes.Categories.Services;
using System.Threading;
using System.ServiceProcess;
using WinOpta.Classes.Base;
using WinOpta.Classes.Helper;
using WinOpta.Properties;
using WinOpta.Classes;
using AbCommons.Internet;

namespace WinOpta.GUI.Categories.Services
{
    public partial class WinOptaServiceItemControl : XtraUserControl
    {
        /// <summary>
        /// Shared by all instances; setMenu rebuilds its items whenever any instance runs it, and
        /// its Tag holds the control that last opened it so the static MenuItem_Click knows where
        /// to send the choice.
        /// </summary>
        private static ContextMenu m_Menu = new ContextMenu();
        /// <summary>
        /// One slot for all instances; while the thread it holds is alive, PerformAction drops any
        /// new request from any control.
        /// </summary>
        private static Thread m_ActionThread;

        #region EventHandler for change in Item

        /// <summary>
        /// Raised at the end of a successful OnItemChanged for a non-null item, after the
        /// recommendation has been updated; a null item or a caught ArgumentNullException does not
        /// raise it.
        /// </summary>
        public event EventHandler ControlItemChanged;

        #endregion

        #region private Member

        private WinOptaServiceItem m_Item;
        #endregion

        #region Public Properties

        public WinOptaServiceItem Item
        {
            get { return m_Item; }
            // The setter refreshes the display at once but does not touch the ItemChanged
            // subscription, which only the item constructor makes, on the item it receives.
            set
            {
                m_Item = value;
                OnItemChanged();
            }
        }

        #endregion

        /// <summary>
        /// Leaves m_Item null and subscribes to nothing, so the designer texts stay until Item is
        /// set.
        /// </summary>
        public WinOptaServiceItemControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must come first because the Item setter writes to the child controls
        /// it creates.
        /// </summary>
        public WinOptaServiceItemControl(WinOptaServiceItem item)
        {
            InitializeComponent();

            Item = item;

            if (m_Item != null)
                m_Item.ItemChanged += new WinOptaCategoryItemChangedEventHandler(Item_ItemChanged);
            // Removed again in DestroyHandle so a destroyed control no longer receives language
            // callbacks.
            WinOptaTray.languageChanged += this.setLanguage;

            // Runs OnItemChanged a second time, now with the translated link texts and a built
            // menu.
            setLanguage();
        }

        /// <summary>
        /// Sets the fixed link and caption texts, rebuilds the shared menu, then reruns
        /// OnItemChanged so every item-dependent text is looked up again in the current language.
        /// </summary>
        private void setLanguage()
        {
            llChangeStartBehaviour.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Control.ChangeStartBehaviour");
            label2.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Control.UserRating");
            llShowUserComments.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Control.ShowUserComments");
            llRateThisService.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Control.RateService");

            setMenu();

            OnItemChanged();
        }

        private void setMenu()
        {
            // Clearing first keeps repeated calls, from this or any other instance, from adding
            // duplicate entries to the shared menu.
            m_Menu.MenuItems.Clear();
            MenuItem mi;

            // A major version above 5 is Windows Vista or later; the delayed automatic start entry
            // is offered only there.
            if (Environment.OSVersion.Version.Major > 5)
            {
                // Each entry's Tag carries the StartMode value that MenuItem_Click hands to
                // PerformAction.
                mi = new MenuItem(WinOptaTray.Language.GetEntry("WinOpta.Services.Control.AutomaticDelayed"), MenuItem_Click) {Tag = WinOptaServiceItem.StartMode.AutoDelayed};
                m_Menu.MenuItems.Add(mi);
            }

            mi = new MenuItem(WinOptaTray.Language.GetEntry("WinOpta.Services.Control.Automatic"), MenuItem_Click) {Tag = WinOptaServiceItem.StartMode.Auto};
            m_Menu.MenuItems.Add(mi);

            mi = new MenuItem(WinOptaTray.Language.GetEntry("WinOpta.Services.Control.Manual"), MenuItem_Click) {Tag = WinOptaServiceItem.StartMode.Manual};
            m_Menu.MenuItems.Add(mi);

            mi = new MenuItem(WinOptaTray.Language.GetEntry("WinOpta.Services.Control.Disabled"), MenuItem_Click) {Tag = WinOptaServiceItem.StartMode.Disabled};
            m_Menu.MenuItems.Add(mi);

        }

        /// <summary>
        /// For a null item, clears all texts, disables the action and web links, sets the rating to
        /// 0 and returns before raising ControlItemChanged. Otherwise fills every field from the
        /// item. An ArgumentNullException from any step stops the refresh silently, leaving later
        /// fields unchanged and the event unraised.
        /// </summary>
        protected void OnItemChanged()
        {
            try
            {
                if (m_Item == null)
                {
                    lblName.Text = "";
                    lblStatus.Text = "";
                    llAction.Text = "";
                    llAction.Enabled = false;
                    lblDescription.Text = "";
                    lblAnalysis.Text = "";
                    lblConfiguration.Text = "";
                    lblRecommendation.Text = "";

                    llChangeStartBehaviour.Enabled = false;
                    llShowUserComments.Enabled = false;
                    llRateThisService.Enabled = false;
                    winOptaUserRating1.Rating = 0;

                    return;
                }

                lblName.Text = m_Item.DisplayName;

                // The key ends in the lowercased ServiceControllerStatus name, e.g. Running gives
                // "WinOpta.Service.Status.running".
                lblStatus.Text = WinOptaTray.Language.GetEntry("WinOpta.Service.Status." + m_Item.Status.ToString().ToLower());

                // The icon shows the current state, while the link text offers the opposite
                // action.
                if (m_Item.IsRunning)
                {
                    imgStatus.Image = Resources.control_play_blue;
                    llAction.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Control.StopNow");
                }
                else
                {
                    imgStatus.Image = Resources.control_pause_blue;
                    llAction.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Control.StartNow");
                }

                // Enabled unless the service is both disabled and stopped: Disabled while running
                // stays enabled so it can be stopped, but Disabled and stopped disables the link.
                llAction.Enabled = (m_Item.ServiceStartMode != WinOptaServiceItem.StartMode.Disabled) || (m_Item.IsRunning);

                //description
                lblDescription.Text = m_Item.Description;

                // The StartMode name is appended to the key; the same entry, lowercased, completes
                // the configuration sentence.
                lblAnalysis.Text = $"{WinOptaTray.Language.GetEntry("WinOpta.Services.Control.Analysis")} : {WinOptaTray.Language.GetEntry("WinOpta.Service.StartMode." + m_Item.ServiceStartMode)}";

                lblConfiguration.Text = $"{WinOptaTray.Language.GetEntry("WinOpta.Services.Control.Service_is_configured_to")} {WinOptaTray.Language.GetEntry("WinOpta.Service.StartMode." + m_Item.ServiceStartMode).ToLower()}.";


                llChangeStartBehaviour.Enabled = true;

                llShowUserComments.Enabled = true;
                // The URLs are kept in Tag and read back by the two link click handlers.
                llShowUserComments.Tag = Config.UrlForServiceShowUserComments(m_Item.ServiceName);

                llRateThisService.Enabled = true;
                llRateThisService.Tag = Config.UrlForServiceRate(m_Item.ServiceName);
                winOptaUserRating1.Rating = m_Item.UserRating;

                // Done before raising ControlItemChanged so listeners see the final recommendation
                // state.
                UpdateRecommendation();

                OnControlItemChanged();
            }
            catch (ArgumentNullException)
            {
            }
        }

        /// <summary>
        /// Picks one of three displays and needs a non-null m_Item. With no recommendation to
        /// apply: keep-it text, the yes icon, and a hidden ignore toggle. If ignored: the ignore
        /// icon and a plus image that lifts the ignore. Otherwise: text built from how the item
        /// differs from its recommendation, the no icon and a minus image that sets the ignore.
        /// </summary>
        protected void UpdateRecommendation()
        {

            if (!m_Item.ApplyRecommendationValue)
            {
                lblRecommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Control.RecommendationKeepIt");
                imgError.Image = Resources.yes;
                try
                {
                    pictureBoxIgnore.Visible = false;
                }
                catch (Exception ex)
                {
                }
                return;
            }

            if (m_Item.Ignored)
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
                return;
            }


            // Each flag is true where the current value differs from the recommended one.
            bool isRunning = m_Item.IsRunning != m_Item.Recommendation.IsRunning;
            bool startmode = m_Item.ServiceStartMode != m_Item.Recommendation.ServiceStartMode;

            string txt;

            // Both differ: a start or stop text combined with the recommended mode. Only the
            // running state differs: a plain start or stop text. Running state matches: the mode
            // text, even if the mode matches too. For example, running with Auto against a
            // recommendation of stopped with Manual gives RecommendationStopAuto formatted with
            // the Manual entry.
            if (isRunning)
            {
                if (startmode)
                {
                    txt = (m_Item.Recommendation.IsRunning ? WinOptaTray.Language.GetEntry("WinOpta.Services.Control.RecommendationStartAuto") : WinOptaTray.Language.GetEntry("WinOpta.Services.Control.RecommendationStopAuto"));
                    // The mode entry uses the same key scheme as the menu entries, e.g.
                    // "WinOpta.Services.Control.Manual".
                    txt = string.Format(txt, WinOptaTray.Language.GetEntry("WinOpta.Services.Control." + m_Item.Recommendation.ServiceStartMode));
                }
                else
                {
                    //nur aktuellen Status wie empfohlen setzen...
                    txt = (m_Item.Recommendation.IsRunning ? WinOptaTray.Language.GetEntry("WinOpta.Services.Control.RecommendationStart") : WinOptaTray.Language.GetEntry("WinOpta.Services.Control.RecommendationStop"));
                }
            }
            else
            {
                txt = string.Format(WinOptaTray.Language.GetEntry("WinOpta.Services.Control.RecommendationAuto"), WinOptaTray.Language.GetEntry("WinOpta.Services.Control." + m_Item.Recommendation.ServiceStartMode));
            }


            lblRecommendation.Text = txt;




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

        /// <summary>
        /// Starts the action on a new background thread, named after the control type, and returns
        /// at once.
        /// </summary>
        private void PerformAction(object obj)
        {
            if (m_ActionThread != null && m_ActionThread.IsAlive) return;

            m_ActionThread = new Thread(ActionThread) {Name = GetType().Name + "Action"};
            m_ActionThread.Start(obj);
        }

        /// <summary>
        /// A string argument goes to SetStartMode, with an error box if it returns false. Any other
        /// argument toggles the service: Stopped starts it and every other status stops it, with an
        /// error box on failure. An InvalidOperationException from anywhere in the body ends the
        /// thread without a message.
        /// </summary>
        private void ActionThread(object obj)
        {
            try
            {
                if (obj.GetType() == typeof(string))
                {
                    if (!m_Item.SetStartMode((string)obj))
                    {
                        string txt = string.Format(WinOptaTray.Language.GetEntry("WinOpta.Service.ErrorMessage"), m_Item.DisplayName);
                        MessageBox.Show(txt, WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    try
                    {
                        // Paused and pending statuses are not Stopped, so they also lead to Stop.
                        var res = (m_Item.Status == ServiceControllerStatus.Stopped) ? m_Item.Start() : m_Item.Stop();
                        if (!res)
                        {
                            string msg = string.Format(WinOptaTray.Language.GetEntry("WinOpta.Services.Control.Error"),
                                                        m_Item.DisplayName);

                            MessageBox.Show(this,
                                            msg,
                                            WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                        }

      
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        // Runs even when Start or Stop throws, so the status label and link text
                        // show the state after the attempt. Only these two are refreshed here; the
                        // icon and the link's enabled state are left as they were. The lambda is
                        // marshalled to the UI thread with Invoke because this code runs on the
                        // action thread.
                        if (InvokeRequired)
                        {
                            MethodInvoker mv = () =>
                                               {
                                                   lblStatus.Text = WinOptaTray.Language.GetEntry("WinOpta.Service.Status." +
                                                                                               m_Item.Status.ToString().ToLower());
                                                   llAction.Text =
                                                       (m_Item.Status == ServiceControllerStatus.Stopped)
                                                           ? WinOptaTray.Language.GetEntry("WinOpta.Services.Control.StartNow")
                                                           : WinOptaTray.Language.GetEntry("WinOpta.Services.Control.StopNow");
                                               };
                            Invoke(mv);
                        }
                        else
                        {
                            lblStatus.Text = WinOptaTray.Language.GetEntry("WinOpta.Service.Status." + m_Item.Status.ToString().ToLower());
                            llAction.Text = (m_Item.Status == ServiceControllerStatus.Stopped) ? WinOptaTray.Language.GetEntry("WinOpta.Services.Control.StartNow") : WinOptaTray.Language.GetEntry("WinOpta.Services.Control.StopNow");
                        }
                    }
                }
            }
            catch (InvalidOperationException)
            {
              
            }
        }

        #region cleanUp

        /// <summary>
        /// Unsubscribes from the item and the tray before the handle goes away. Removing a new
        /// delegate instance works because delegates compare equal by target and method.
        /// </summary>
        protected override void DestroyHandle()
        {
            if (m_Item != null)
                m_Item.ItemChanged -= new WinOptaCategoryItemChangedEventHandler(Item_ItemChanged);
            WinOptaTray.languageChanged -= this.setLanguage;
            base.DestroyHandle();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }

        #endregion

        /// <summary>
        /// Copying to a local keeps a handler removed between the check and the call from causing a
        /// null call.
        /// </summary>
        protected void OnControlItemChanged()
        {
            var handler = ControlItemChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Replaces the displayed item with e.newItem through the setter, marshalling to the UI
        /// thread when the event comes from another thread; any exception, including a failed cast,
        /// is swallowed.
        /// </summary>
        private void Item_ItemChanged(object sender, WinOptaCategoryItemChangedEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    MethodInvoker mv = () => Item = (WinOptaServiceItem)e.newItem;
                    Invoke(mv);
                }
                else
                {
                    Item = (WinOptaServiceItem)e.newItem;
                }
            }
            catch (Exception)
            {
            }
        }

        private void llAction_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes a ServiceControllerStatus rather than a string, so ActionThread takes its
            // start/stop branch.
            PerformAction(m_Item.Status);
        }

  
        private void llChangeStartBehaviour_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Must be set before Show because the static MenuItem_Click finds its target
                // control only through the menu's Tag.
                m_Menu.Tag = this;
                // Converts the screen cursor position to client coordinates so the menu opens
                // under the pointer.
                m_Menu.Show(this, PointToClient(Cursor.Position));
            }
            catch (Exception ex)
            {
            }
        }

        private void llShowUserComments_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The Tag was set in OnItemChanged; the link stays disabled while no item is set.
                InternetTools.OpenURL((string)llShowUserComments.Tag);
            }
            catch (Exception ex)
            {
                MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.Services.ShowCommentsError"));
            }
        }

        private void llRateThisService_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                InternetTools.OpenURL((string)llRateThisService.Tag);
            }
            catch (Exception ex)
            {
                MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.Services.ShowCommentsError"));
            }
        }

        /// <summary>
        /// Static because the menu items are shared; the target control comes from m_Menu.Tag,
        /// which the last control to open the menu set.
        /// </summary>
        private static void MenuItem_Click(object sender, EventArgs e)
        {            
            var mi = (MenuItem)sender;            
            var wosic = (WinOptaServiceItemControl) m_Menu.Tag;
            wosic.PerformAction(mi.Tag);
        }

        private void pictureBoxIgnore_Click(object sender, EventArgs e)
        {
            // Flips the item's Ignored flag; the display only changes once Item is refreshed
            // again.
            if (!m_Item.Ignored)
            {
                m_Item.Ignored = true;
            }
            else
            {
                m_Item.Ignored = false;
            }
        }

        

#region drawing

        /// <summary>
        /// Wraps text into lines no wider than width pixels and returns each line followed by CRLF,
        /// the last one included. Text that already fits comes back unchanged. Each line's break
        /// point is found by halving search on measured prefix widths, and then moved back to the
        /// nearest space.
        /// </summary>
        private string getPrintString(string text, Font font, Graphics g, int width)
        {
            SizeF fsize = g.MeasureString(text, font);

            if (fsize.Width <= width) return text;

            List<string> lines = new List<string>();

            bool firstRun;
            bool fertigNr = false;
            string textToPrint = text;

            while (!fertigNr)
            {
                firstRun = true;

                // Starts with the whole remainder. Too wide: record it as the upper bound and step
                // back half the gap to the last fitting length. Fits, except on the first pass:
                // record it as the lower bound and step forward half the gap. Example with 100
                // chars: 100 too wide gives 50; 50 fits gives 75; 75 too wide gives 63; and so on,
                // until the half gap rounds to 0 and the position stops moving.
                int suchpos = textToPrint.Length;
                int suchposLetztesGrossespos = 0;
                int suchposVorletztesGrossespos = 0;
                int suchposLetzterPrintWert = -1;

                // A fit on the very first measurement breaks out with suchpos equal to the
                // remainder length, which makes the remainder the last line.
                while (suchposLetzterPrintWert != suchpos)
                {

                    fsize = g.MeasureString(textToPrint.Substring(0, suchpos), font);
                    suchposLetzterPrintWert = suchpos;

                    if (fsize.Width > width)
                    {
                        //zu gross
                        suchposVorletztesGrossespos = suchpos;
                        suchpos -= (suchposVorletztesGrossespos - suchposLetztesGrossespos) / 2;
                    }
                    else
                    {
                        //geht noch
                        if (firstRun) break;
                        else
                        {
                            suchposLetztesGrossespos = suchpos;
                            suchpos += (suchposVorletztesGrossespos - suchposLetztesGrossespos) / 2;
                        }
                    }
                    firstRun = false;
                }


                //trennen bzw fertig sein...
                if (textToPrint.Length == suchpos)
                {
                    //alles passt!
                    lines.Add(textToPrint);
                    fertigNr = true;
                }
                else
                {
                    //start nach unten

                    if (textToPrint[suchpos-1] != ' ')
                    {
                        bool gefunden = false;
                        for (int i = suchpos-1; i >= 0; i--)
                        {
                            if (textToPrint[i] == ' ')
                            {
                                //leerzeichen gefunden -> trennen
                                lines.Add(textToPrint.Substring(0, i));
                                textToPrint = textToPrint.Substring(i + 1);
                                gefunden = true;
                                break;
                            }
                        }
                        if (!gefunden)
                        {
                            lines.Add(textToPrint.Substring(0, suchpos));
                            textToPrint = textToPrint.Substring(suchpos);
                        }
                    }
                    else
                    {
                        lines.Add(textToPrint.Substring(0, suchpos));
                        textToPrint = textToPrint.Substring(suchpos);
                    }
                }
            }

            if (lines.Count <= 0) return text;

            string returnTxt = "";
            foreach (string t in lines)
            {
                returnTxt += t + "\r\n";
            }

            return returnTxt;
        }

#endregion

        /// <summary>
        /// Uses the item's display name as the balloon title and wraps the description at half the
        /// label width for the tooltip over lblDescription; m_Item must be set by the time the
        /// control loads.
        /// </summary>
        private void WinOptaServiceItemControl_Load(object sender, EventArgs e)
        {
            toolTip2.ToolTipTitle = m_Item.DisplayName;

            var printString = getPrintString(m_Item.Description, lblDescription.Font, CreateGraphics(), lblDescription.Width / 2);
            toolTip2.SetToolTip(lblDescription, printString);
        }

    }
}
