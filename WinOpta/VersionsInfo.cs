/*
 * Fills the about dialog from shared static state on WinOptaTray: the load handler sets the
 * version and localized texts, picks the contact address by language and shows the registered
 * user, then checkModules marks each of the seven modules as available or not. Each module row
 * gets a localized caption, a green or red color and the yes or no image, all read from
 * WinOptaTray.LManager. The two images must be loaded before checkModules runs, so the load
 * handler assigns them first. Alt+F1 and Alt+F2 open licence dialogs, and any key press repaints
 * the module rows from LManager again.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using AbCommons.Internet;

namespace WinOpta
{
    /// <summary>
    /// Our About Box
    /// </summary>
    public partial class VersionsInfo : DevExpress.XtraEditors.XtraForm
    {
        #region Properties

        /// <summary>
        /// Marker image for a licensed module; it is set in the load handler and reused by every
        /// call to checkModules.
        /// </summary>
        private System.Drawing.Image yes;
        /// <summary>
        /// Marker image for an unlicensed module, loaded together with yes.
        /// </summary>
        private System.Drawing.Image no;   

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Creates a new box with version and contact email
        /// </summary>
        public VersionsInfo()
        {            
            // Builds the designer layout only; all content that depends on language or licence is
            // filled in later by VersionsInfo_Load.
            InitializeComponent();
        }

        #endregion Constructor

        #region Event Handler

        /// <summary>
        /// Set version and mail adress while loading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VersionsInfo_Load(object sender, EventArgs e)
        {
            // Laden der Bilder
            yes = WinOpta.Properties.Resources.yes;
            // Both images are assigned here, before checkModules below reads them, so the module
            // icons are never left null on first display.
            no = WinOpta.Properties.Resources.no;

            // The version shown is WinOptaTray.Version cast to decimal plus 2010, e.g. a Version
            // of 1.5 becomes 2011.5.
            decimal number = (decimal)WinOptaTray.Version + 2010;
            // Formatting with the invariant culture always uses a dot as decimal separator, so
            // 2011.5 reads the same under a German UI, where the current culture would print
            // 2011,5.
            this.labelControl_VersionContent.Text = number.ToString(CultureInfo.InvariantCulture.NumberFormat);

            // Runs before the link and user texts are set, and it overwrites the designer defaults
            // for the caption, labels and both command links.
            this.setLanguage();

            // Check if it´s the german or Deutsch-Schweiz Version
            if (WinOptaTray.Language != null && WinOptaTray.Language.LanguageCultureName == "de")
            {
                // Only an exact culture name of "de" takes this branch; any other name, and a null
                // Language, use the address in the else branch.
                this.linkLabel_Mailadress.Text = "software@vendor-de.example";
            }
            else
            {
                this.linkLabel_Mailadress.Text = "contact@vendor.example";
            }

            // Show the registered user
            if (WinOptaTray.LManager != null && WinOptaTray.LManager.Username != null)
            {
                // A missing LManager or a null Username both end in an empty text, so the designer
                // row never shows stale content.
                this.labelControl_User.Text = WinOptaTray.LManager.Username;
            }
            else
            {
                this.labelControl_User.Text = "";
            }
            // Init Versioninfo
            this.checkModules();
        }

        #endregion EventHandler

        #region Methods

        /// <summary>
        /// Check, which Module is available and which is not
        /// </summary>
        private void checkModules()
        {
            // Register Service
            if (WinOptaTray.LManager != null && WinOptaTray.LManager.Active_Service)
            {
                // A module counts as available only when LManager exists and its Active flag is
                // set; with a null LManager every row falls to the red "not available" branch. The
                // caption is the module entry plus a space plus the shared availability entry.
                this.label_Service.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.Service") + " " + WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.available");
                this.label_Service.ForeColor = Color.DarkGreen;
                this.pictureBox_Service.Image = yes;
            }
            else
            {
                // Same caption key as the branch above, so only the availability suffix, color and
                // image differ between the two states.
                this.label_Service.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.Service") + " " + WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.notavailable");
                this.label_Service.ForeColor = Color.DarkRed;
                this.pictureBox_Service.Image = no;
            }

            // Register StartUP
            if (WinOptaTray.LManager != null && WinOptaTray.LManager.Active_Startup)
            {
                // The same three-part update repeats for each of the seven modules, each pairing
                // one label, one flag and one pictureBox_ icon.
                this.label_StartUP.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.StartUp") + " " + WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.available");
                this.label_StartUP.ForeColor = Color.DarkGreen;
                this.pictureBox_StartUp.Image = yes;
            }
            else
            {
                this.label_StartUP.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.StartUp") + " " + WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.notavailable");
                this.label_StartUP.ForeColor = Color.DarkRed;
                this.pictureBox_StartUp.Image = no;
            }

            // Register Performance
            if (WinOptaTray.LManager != null && WinOptaTray.LManager.Active_Performance)
            {
                this.label_Performance.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.Performance") + " " + WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.available");
                this.label_Performance.ForeColor = Color.DarkGreen;
                this.pictureBox_Performance.Image = yes;
            }
            else
            {
                this.label_Performance.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.Performance") + " " + WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.notavailable");
                this.label_Performance.ForeColor = Color.DarkRed;
                this.pictureBox_Performance.Image = no;
            }

            // Register Customization
            if (WinOptaTray.LManager != null && WinOptaTray.LManager.Active_Customize)
            {
                this.label_Customize.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.Customize") + " " + WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.available");
                this.label_Customize.ForeColor = Color.DarkGreen;
                this.pictureBox_Customize.Image = yes;
            }
            else
            {
                this.label_Customize.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.Customize") + " " + WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.notavailable");
                this.label_Customize.ForeColor = Color.DarkRed;
                this.pictureBox_Customize.Image = no;
            }

            // Register Powermode
            if (WinOptaTray.LManager != null && WinOptaTray.LManager.Active_Powermode)
            {
                this.label_PowerNow.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.PowerNow") + " " + WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.available");
                this.label_PowerNow.ForeColor = Color.DarkGreen;
                this.pictureBox_PowerNow.Image = yes;
            }
            else
            {
                this.label_PowerNow.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.PowerNow") + " " + WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.notavailable");
                this.label_PowerNow.ForeColor = Color.DarkRed;
                this.pictureBox_PowerNow.Image = no;
            }

            // Register System
            if (WinOptaTray.LManager != null && WinOptaTray.LManager.Active_System)
            {
                this.label_System.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.System") + " " + WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.available");
                this.label_System.ForeColor = Color.DarkGreen;
                this.pictureBox_System.Image = yes;
            }
            else
            {
                this.label_System.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.System") + " " + WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.notavailable");
                this.label_System.ForeColor = Color.DarkRed;
                this.pictureBox_System.Image = no;
            }

            // Register Defrag
            if (WinOptaTray.LManager != null && WinOptaTray.LManager.Active_Defrag)
            {
                // This row uses the "Harddisk" entry for its caption although its flag is
                // Active_Defrag.
                this.label_Defrag.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.Harddisk") + " " + WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.available");
                this.label_Defrag.ForeColor = Color.DarkGreen;
                this.pictureBox_Defrag.Image = yes;
            }
            else
            {
                this.label_Defrag.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.Harddisk") + " " + WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.notavailable");
                this.label_Defrag.ForeColor = Color.DarkRed;
                this.pictureBox_Defrag.Image = no;
            }

            // Disable Button "Buy" if all licences are at place
            if (WinOptaTray.LManager != null && WinOptaTray.LManager.Active_Service && 
                WinOptaTray.LManager.Active_Startup && 
                WinOptaTray.LManager.Active_Performance && 
                WinOptaTray.LManager.Active_Customize && 
                WinOptaTray.LManager.Active_Powermode && 
                WinOptaTray.LManager.Active_Defrag && 
                WinOptaTray.LManager.Active_System)
            {
                // The button is disabled only when LManager exists and all seven flags are set; no
                // branch here enables it again, so once disabled it stays so for this form
                // instance even if a later refresh finds a module missing.
                this.commandLink_Buy.Enabled = false;
            }
        }


        /// <summary>
        /// Setting the language
        /// </summary>
        private void setLanguage()
        {
            // The application name entry is used twice, for the window caption and for the name
            // value row.
            this.Text = WinOptaTray.Language.GetEntry("WinOpta.ApplicationName");
            this.labelControl_AppNameContent.Text = WinOptaTray.Language.GetEntry("WinOpta.ApplicationName");
            this.labelControl_AppName.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.AppName");
            this.labelControl_Version.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.Version");
            this.labelControl_CopyRight.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.CopyRight");
            this.labelControl_Contact.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.Contact");
            this.groupBox_Overview.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.Overview");
            this.commandLink_Close.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.Close");
            this.commandLink_Buy.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.Buy");
            // The Buy link gets both a caption and a description line, replacing the designer
            // defaults.
            this.commandLink_Buy.Description = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.BuyDescription");
            this.labelControl_Registered.Text = WinOptaTray.Language.GetEntry("WinOpta.VersionInfo.Registered");
        }


        /// <summary>
        /// Close dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commandLink_Close_Click(object sender, EventArgs e)
        {
            // Close is all this handler does; nothing else is written or saved.
            this.Close();
        }


        /// <summary>
        /// Open URL with action eventBuy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commandLink_Buy_Click(object sender, EventArgs e)
        {
            // Only the Lite licence opens the BuyNowLite address; every other licence value opens
            // BuyNow.
            if (WinOptaTray.Licence == Licence.Lite)
            {
                InternetTools.OpenURL(Classes.Config.Item.BuyNowLite);
            }
            else
            {
                InternetTools.OpenURL(Classes.Config.Item.BuyNow);
            }
        }


        /// <summary>
        /// Open licence dialogs with ALT+F1 / ALT+F2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VersionsInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // Open DownloadLicenceForm with ALT+F1
            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F1)
            {
                // The handler checks modifiers with equality, so Alt+Ctrl+F1 or Alt+Shift+F1 do
                // not match; the false argument is passed through to ShowIfNecessary.
                DownloadLicenceForm.ShowIfNecessary(WinOptaTray.Language, WinOptaTray.LManager, false);
            }

            // Open Test/Enter Dialog with ALT+F2
            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F2)
            {
                // The key dialog gets the shared Language and LManager, so whatever it changes in
                // LManager is what checkModules reads afterwards.
                EnterKey tmpKey = new EnterKey();
                tmpKey.initialize(WinOptaTray.Language, WinOptaTray.LManager);
                // ShowDialog blocks until the dialog is closed, so the checkModules call after it
                // runs only once the user is done and picks up any newly activated modules; that
                // refresh also runs on every other key press.
                tmpKey.ShowDialog();
            }

            // Refresh Version Info
            checkModules();
        } 
  

        #endregion Methods
    }
}
