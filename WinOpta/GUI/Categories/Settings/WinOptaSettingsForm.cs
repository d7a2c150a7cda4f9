/*
 * Loads the shared Config.Item and the autostart state into the dialog's controls, and on Ok
 * writes back only the values that differ, saving the config file only when one of them changed.
 * Language choice works apart from Ok and Cancel: picking a language applies and stores it at
 * once. The form subscribes to WinOptaTray.languageChanged in its constructor and must unsubscribe
 * in FormClosing, so that a closed dialog is not re-texted on later language changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WinOpta.Classes;
using Manager.Classes;
using Renderers;
using DevExpress.XtraEditors;
using Manager;
using AbSingleInstance;
using AbUpdateBugReporter;
using AbFlexTrans;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;

namespace WinOpta.GUI.Categories.Settings
{
    public partial class WinOptaSettingsForm : DevExpress.XtraEditors.XtraForm
    {
        public WinOptaSettingsForm()
        {
            InitializeComponent();

            // Subscribe before the first setLanguage call so that a change raised from this form's
            // own combo box also re-texts it.
            WinOptaTray.languageChanged += setLanguage;
            setLanguage();
        }

        /// <summary>
        /// Overwrites every designer text with the entry of the current language. It runs once at
        /// construction and again on each language change.
        /// </summary>
        private void setLanguage()
        {
            this.Text = WinOptaTray.ApplicationNameWithYear;
            groupBox1.Text = WinOptaTray.Language.GetEntry("WinOpta.Settings.AppTray");
            radioGroup_AppTray.Properties.Items[0].Description = WinOptaTray.Language.GetEntry("WinOpta.Settings.TrayAlways");
            radioGroup_AppTray.Properties.Items[1].Description = WinOptaTray.Language.GetEntry("WinOpta.Settings.TrayMode");

            simpleButton_Ok.Text = WinOptaTray.Language.GetEntry("WinOpta.Settings.Ok");
            simpleButton_Cancel.Text = WinOptaTray.Language.GetEntry("WinOpta.Settings.Cancel");

            groupBox_Start.Text = WinOptaTray.Language.GetEntry("WinOpta.Settings.StartSettings");
            groupBox_PowerNowStartMode.Text = WinOptaTray.Language.GetEntry("WinOpta.Settings.PowerNowStartMode");
            radioGroup_PowerNow.Properties.Items[0].Description = WinOptaTray.Language.GetEntry("WinOpta.Settings.PowerNowAuto");
            radioGroup_PowerNow.Properties.Items[1].Description = WinOptaTray.Language.GetEntry("WinOpta.Settings.PowerNowManual");
            checkEdit_EnablePowerNow.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Settings.PowerModeAutoStart");
            checkEdit_EnableRamOptimizer.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Settings.RamOptaAutoStart");
            checkEdit_Autostart.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Settings.Autostart");

            groupBox_Minimizing.Text = WinOptaTray.Language.GetEntry("WinOpta.Settings.Minimizing");
            checkEdit_MinimizingClosing.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Settings.MinimizeInsteadClosing");
            checkEdit_Minimizing.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Settings.MinimizeTrayVisible");

            groupBox_Language.Text = WinOptaTray.Language.GetEntry("WinOpta.Settings.Language");
            linkLabelLanguageMissing.Text = WinOptaTray.Language.GetEntry("WinOpta.Settings.LanguageMissing");

            this.toolStripLabel1.Text = WinOptaTray.Language.GetEntry("WinOpta.Settings.Settings");
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void WinOptaSettingsForm_Load(object sender, EventArgs e)
        {
            toolStrip1.Renderer = new WindowsVistaRenderer();
            // The designer gives item 0 the value true and item 1 false, so this index mapping
            // depends on that item order.
            if(Config.Item.ShowTrayAlways)
            {
                radioGroup_AppTray.SelectedIndex = 0;
            }
            else
            {
                radioGroup_AppTray.SelectedIndex = 1;
            }

            if (Config.Item.StartPowerNowWithWinOptaAutomatic)
            {
                radioGroup_PowerNow.SelectedIndex = 0;
            }
            else
            {
                radioGroup_PowerNow.SelectedIndex = 1;
            }

            checkEdit_EnablePowerNow.Checked = Config.Item.StartPowerNowWithWinOpta;
            checkEdit_EnableRamOptimizer.Checked = Config.Item.StartRamOptimizerWithWinOpta;
            checkEdit_Minimizing.Checked = Config.Item.MinimizeToTray;
            checkEdit_MinimizingClosing.Checked = Config.Item.MinimizeClosing;
            // Autostart is read from AutostartManager, not from Config, because it is not stored
            // in the config file.
            checkEdit_Autostart.Checked = AutostartManager.AutostartEnabled;

            int index = 0;
            int currentSelected = -1;
            // Each language is added to the binding source while the loop searches for the index
            // of the current language.
            foreach(LanguageInfo info in WinOptaTray.FlexTrans.AllLanguages.ToArray())
            {
                
                bindingSource1.Add(info);

                // With no subculture, the first entry with the same culture name is taken. Once a
                // match exists, or when a subculture is set, control falls to the else branch,
                // where a later entry equal in both culture and subculture replaces the index.
                if (string.IsNullOrEmpty(WinOptaTray.Language.LanguageSubcultureName) && currentSelected == -1)
                {
                    if (info.LanguageCultureName == WinOptaTray.Language.LanguageCultureName)
                    {
                        currentSelected = index;
                    }
                }
                else
                {
                    if(info.LanguageCultureName == WinOptaTray.Language.LanguageCultureName &&
                        info.LanguageSubcultureName == WinOptaTray.Language.LanguageSubcultureName)
                    currentSelected = index;
                }

                index++;
            }

            // With no match, the combo box keeps whatever selection the binding gave it.
            if (currentSelected > -1)
            {
                comboBox_Language.SelectedIndex = currentSelected;
            }

            comboBox_Language.Refresh();
        }

        private void simpleButton_Ok_Click(object sender, EventArgs e)
        {
            // _changed records whether any config value differs from Config.Item, and only then is
            // the file written.
            bool _changed = false;
            int index = radioGroup_AppTray.SelectedIndex;
            // The stored value comes from the selected item's Value (true or false), not from its
            // position.
            bool value = (bool)(radioGroup_AppTray.Properties.Items[index].Value);
            if (value != Config.Item.ShowTrayAlways)
            {
                Config.Item.ShowTrayAlways = value;
                _changed = true;
            }

            if (checkEdit_EnablePowerNow.Checked != Config.Item.StartPowerNowWithWinOpta)
            {
                Config.Item.StartPowerNowWithWinOpta = checkEdit_EnablePowerNow.Checked;
                _changed = true;
            }

            if (checkEdit_EnableRamOptimizer.Checked != Config.Item.StartRamOptimizerWithWinOpta)
            {
                Config.Item.StartRamOptimizerWithWinOpta = checkEdit_EnableRamOptimizer.Checked;
                _changed = true;
            }

            if (checkEdit_Minimizing.Checked != Config.Item.MinimizeToTray)
            {
                Config.Item.MinimizeToTray = checkEdit_Minimizing.Checked;
                _changed = true;
            }

            if (checkEdit_MinimizingClosing.Checked != Config.Item.MinimizeClosing)
            {
                Config.Item.MinimizeClosing = checkEdit_MinimizingClosing.Checked;
                _changed = true;
            }

            // The start mode is only read while PowerNow start is checked. Otherwise the stored
            // mode stays as it was, even if the radio group was changed.
            if (checkEdit_EnablePowerNow.Checked)
            {
                try
                {
                    int powerIndex = radioGroup_PowerNow.SelectedIndex;
                    bool powerValue = (bool) (radioGroup_PowerNow.Properties.Items[powerIndex].Value);
                    if (Config.Item.StartPowerNowWithWinOptaAutomatic != powerValue)
                    {
                        Config.Item.StartPowerNowWithWinOptaAutomatic = powerValue;
                        _changed = true;
                    }
                }
                catch (Exception exc)
                {

                }
            }

            // Autostart is applied right away through AutostartManager and does not set _changed,
            // so toggling only this does not rewrite the config file.
            if (checkEdit_Autostart.Checked != AutostartManager.AutostartEnabled)
            {
                AutostartManager.SyncAutostart(checkEdit_Autostart.Checked);
            }

            if (_changed)
            {
                // Config.Save clears IsFirstStart, hands Item to WinOptaLogic and creates the app
                // folder before serializing.
                string path = WinOptaXml.PathToBinFile(WinOptaLogic.ConfigFile);
                Config.Save(path);
            }

            this.Close();
        }

        /// <summary>
        /// The designer hides the start-mode group. When Load sets a stored true into the check
        /// box, this handler fires and makes the group visible.
        /// </summary>
        private void checkEdit_EnablePowerNow_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_EnablePowerNow.Checked)
            {
                groupBox_PowerNowStartMode.Visible = true;
            }
            else
            {
                groupBox_PowerNowStartMode.Visible = false;
            }
        }

        /// <summary>
        /// The selected language is applied, persisted through SettingsKeeper, and announced at
        /// once, so Cancel does not undo it. WinOptaTray.LanguageChanged also calls this form's
        /// setLanguage through its subscription.
        /// </summary>
        private void comboBox_Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            LanguageInfo language = (LanguageInfo)comboBox_Language.SelectedItem;
            WinOptaTray.Language = language;
            WinOptaTray.FlexTrans.SaveLanguage(WinOptaTray.SettingsKeeper, language);

            WinOptaTray.LanguageChanged();
        }

        private void WinOptaSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without this, the tray's event would keep a reference to the closed form and call
            // setLanguage on it.
            WinOptaTray.languageChanged -= setLanguage;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                // When called from another thread, the call is re-posted to the UI thread and runs
                // this method again there.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => OnSizeChanged(e)));
                }
                else
                {
                    // Reading Handle forces the window handle to exist before the base class
                    // handles the size change.
                    IntPtr temp = this.Handle;
                    base.OnSizeChanged(e);
                }
            }
            catch (Exception exc)
            {
            }
        }

        private void linkLabelLanguageMissing_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The editor is looked for in the folder of the entry assembly and started with the
            // argument "default". If no folder name can be taken from the location, nothing is
            // started.
            string flextransEditorPath = Assembly.GetEntryAssembly().Location;
            flextransEditorPath = Path.GetDirectoryName(flextransEditorPath);
            if (!string.IsNullOrEmpty(flextransEditorPath))
            {
                flextransEditorPath = Path.Combine(flextransEditorPath, "AbFlexTransEditor.exe");
                Process.Start(flextransEditorPath, "default");
            }
        }
    }
}
