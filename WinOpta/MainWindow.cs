using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WinOpta.Classes;
using WinOpta.Classes.Backup;
using WinOpta.Classes.Categories.Customize;
using WinOpta.GUI.Backup;
using WinOpta.GUI.Base;
using WinOpta.GUI.Categories.Customize;
using WinOpta.GUI.Categories.Performance;
using WinOpta.GUI.Categories.PowerMode;
using WinOpta.GUI.Categories.Services;
using WinOpta.GUI.Categories.Settings;
using WinOpta.GUI.Categories.Startup;
using WinOpta.GUI.Categories.SystemInformation;

namespace WinOpta {
    /// <summary>
    /// The main window: a column of buttons, one per screen, and a content area. The Customize
    /// panels, the PowerNow! program list and the backup list show in the content area; the
    /// category windows and Defragment open as windows of their own, Settings and the About box as
    /// dialogs. Customize edits are queued in WinOptaCustomize and written by the Apply button.
    /// A close by the user minimizes the window when MinimizeClosing is set, else it goes through
    /// the tray (ExitBox, RestartBox), which then closes the window through CloseWindow and Close.
    /// updatePossible(true) is asked before the tray's periodic update. An update rebuilds the items
    /// the category windows and the Customize panels show, so it is refused while a category window
    /// is open, Customize edits wait to be applied or a defragmentation runs.
    /// updatePossible(false) follows a finished update: a shown Customize panel is opened again on
    /// the new items.
    /// </summary>
    public class MainWindow : DevExpress.XtraEditors.XtraForm {
        private WinOptaLogic m_Logic;
        private WinOptaTray m_Tray;

        private FlowLayoutPanel m_Buttons = new FlowLayoutPanel();
        private Panel m_Content = new Panel();
        private Button m_Apply = new Button();

        // The screen in the content area and the handler that opens it again.
        private Control m_Shown = null;
        private EventHandler m_ShownOpen = null;

        // Open category windows by the language key of their button.
        private Dictionary<string, WinOptaCategoryForm> m_Windows = new Dictionary<string, WinOptaCategoryForm>();
        private GUI.Categories.Defragment.Defragment m_Defragment = null;

        private bool m_ChangesPending = false;
        private bool m_CloseWithoutAsking = false;

        public MainWindow(WinOptaLogic logic, WinOptaTray tray) {
            m_Logic = logic;
            m_Tray = tray;

            Size = new Size(940, 640);
            StartPosition = FormStartPosition.CenterScreen;
            m_Buttons.Dock = DockStyle.Left;
            m_Buttons.Width = 200;
            m_Buttons.FlowDirection = FlowDirection.TopDown;
            m_Buttons.WrapContents = false;
            m_Buttons.AutoScroll = true;
            m_Content.Dock = DockStyle.Fill;
            m_Content.AutoScroll = true;
            m_Apply.Dock = DockStyle.Bottom;
            m_Apply.Visible = false;
            m_Apply.Enabled = false;
            m_Apply.Click += new EventHandler(Apply_Click);
            // Docking runs from the last added control to the first: the button column takes the
            // full height, Apply the bottom of the rest.
            Controls.Add(m_Content);
            Controls.Add(m_Apply);
            Controls.Add(m_Buttons);

            AddLabel("WinOpta.MainWindow.Customize");
            AddCustomize("WinOpta.MainWindow.Boot", i => { BootControl c = new BootControl(); c.Link(i.BootSettings); return c; });
            AddCustomize("WinOpta.MainWindow.Context", i => { ContextControl c = new ContextControl(); c.Link(i.ContextMenuSettings); return c; });
            AddCustomize("WinOpta.MainWindow.Desktop", i => { DesktopControl c = new DesktopControl(); c.Link(i.DesktopSettings); return c; });
            AddCustomize("WinOpta.MainWindow.FileSystem", i => { FileSystemControl c = new FileSystemControl(); c.Link(i.FileSystemSettings); return c; });
            AddCustomize("WinOpta.MainWindow.Folder", i => { FolderControl c = new FolderControl(); c.Link(i.FolderSettings); return c; });
            AddCustomize("WinOpta.MainWindow.Keyboard", i => { KeyboardControl c = new KeyboardControl(); c.Link(i.KeyBoardSettings); return c; });
            AddCustomize("WinOpta.MainWindow.Network", i => { NetworkControl c = new NetworkControl(); c.Link(i.NetworkSettings); return c; });
            AddCustomize("WinOpta.MainWindow.Shutdown", i => { ShutdownControl c = new ShutdownControl(); c.Link(i.StartMenuSettings); return c; });
            AddCustomize("WinOpta.MainWindow.Startmenu", i => { StartmenuControl c = new StartmenuControl(); c.Link(i.StartMenuSettings); return c; });
            AddCustomize("WinOpta.MainWindow.Taskbar", i => { TaskbarControl c = new TaskbarControl(); c.Link(i.TaskbarSettings); return c; });
            AddCustomize("WinOpta.MainWindow.ToolTip", i => { ToolTipControl c = new ToolTipControl(); c.Link(i.TooltipSettings); return c; });
            AddCustomize("WinOpta.MainWindow.UAC", i => { UAC_Control c = new UAC_Control(); c.Link(i.UacSettings); return c; });

            AddLabel(null);
            AddWindow("WinOpta.Performance.Performance", () => new WinOptaPerformanceForm(), m_Logic.Performance);
            AddWindow("WinOpta.StartUp.Startup", () => new WinOptaStartupForm(), m_Logic.Startup);
            AddWindow("WinOpta.Services.FormName", () => new WinOptaServicesForm(), m_Logic.Services);
            AddWindow("WinOpta.SystemInformation.Name", () => new WinOptaSystemInformationForm(), m_Logic.SystemInformation);
            AddButton("WinOpta.Defrag.Header", new EventHandler(Defragment_Click));
            AddButton("WinOpta.MainWindow.PowerMode", new EventHandler(PowerMode_Click));
            AddButton("WinOpta.MainWindow.Backup", new EventHandler(Backup_Click));

            AddLabel(null);
            AddButton("WinOpta.Settings.Settings", (s, e) => {
                using (WinOptaSettingsForm f = new WinOptaSettingsForm()) {
                    f.ShowDialog(this);
                }
            });
            AddButton("WinOpta.MainWindow.About", (s, e) => {
                using (VersionsInfo f = new VersionsInfo()) {
                    f.ShowDialog(this);
                }
            });

            WinOptaTray.languageChanged += setLanguage;
            setLanguage();
        }

        private void setLanguage() {
            Text = WinOptaTray.ApplicationNameWithYear;
            foreach (Control c in m_Buttons.Controls) {
                if (c.Tag != null)
                    c.Text = WinOptaTray.Language.GetEntry((string)c.Tag);
            }
            m_Apply.Text = WinOptaTray.Language.GetEntry("WinOpta.MainWindow.Apply");
            if (m_Shown is CustomizeControl)
                ((CustomizeControl)m_Shown).setLanguage();
        }

        /// <summary>
        /// A header over a group of buttons, or an empty gap when key is null.
        /// </summary>
        private void AddLabel(string key) {
            Label l = new Label();
            l.Tag = key;
            l.Width = 180;
            l.Height = key == null ? 8 : 20;
            l.TextAlign = ContentAlignment.BottomLeft;
            m_Buttons.Controls.Add(l);
        }

        private void AddButton(string key, EventHandler click) {
            Button b = new Button();
            b.Tag = key;
            b.Width = 180;
            b.Margin = new Padding(3, 1, 3, 1);
            b.Click += click;
            m_Buttons.Controls.Add(b);
        }

        /// <summary>
        /// create builds the panel and links it to its list of the current Customize items. The
        /// panel's edits reach the pending list only after Link, so Link's own settings are not
        /// queued.
        /// </summary>
        private void AddCustomize(string key, Func<WinOptaCustomizeItems, CustomizeControl> create) {
            EventHandler open = null;
            open = (s, e) => {
                WinOptaCustomizeItems items = m_Logic.Customize.Items;
                CustomizeControl c = create(items == null ? new WinOptaCustomizeItems() : items);
                c.ItemChange += new NewShell.Changed(Customize_ItemChange);
                c.ItemRemove += new Action<CustomizeItem>(Customize_ItemRemove);
                c.setLanguage();
                ShowContent(c, open);
                m_Apply.Visible = true;
            };
            AddButton(key, open);
        }

        private void Customize_ItemChange(CustomizeItem item, object oldValue, object newValue, bool restart) {
            // addChangeToList is true when nothing is left to apply, e.g. after an edit back to the
            // old value.
            m_ChangesPending = !m_Logic.Customize.addChangeToList(item, newValue, oldValue);
            if (restart)
                m_Logic.Customize.Restart = true;
            m_Apply.Enabled = m_ChangesPending;
        }

        private void Customize_ItemRemove(CustomizeItem item) {
            m_Logic.Customize.deleteFromList(item);
        }

        /// <summary>
        /// Writes every pending Customize edit (with backups) and empties the list, which
        /// applyChanges leaves as it is.
        /// </summary>
        private void Apply_Click(object sender, EventArgs e) {
            bool ok = m_Logic.Customize.applyChanges();
            m_Logic.Customize.clearChangeList();
            m_ChangesPending = false;
            m_Apply.Enabled = false;
            if (!ok)
                MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.MainWindow.ApplyError"), WinOptaTray.ApplicationName);
        }

        private void ShowContent(Control c, EventHandler open) {
            if (m_Shown != null) {
                m_Content.Controls.Remove(m_Shown);
                if (m_Shown is WinOptaPowerModeControl)
                    ((WinOptaPowerModeControl)m_Shown).Unlink();
                m_Shown.Dispose();
            }
            m_Apply.Visible = false;
            m_Shown = c;
            m_ShownOpen = open;
            m_Content.AutoScrollMinSize = c.Size;
            c.Dock = DockStyle.Fill;
            m_Content.Controls.Add(c);
        }

        /// <summary>
        /// One window per category. It is linked on a worker thread once shown, as the category
        /// windows marshal their own control work, and unlinked when it closes.
        /// </summary>
        private void AddWindow(string key, Func<WinOptaCategoryForm> create, object category) {
            AddButton(key, (s, e) => {
                WinOptaCategoryForm f;
                if (m_Windows.TryGetValue(key, out f)) {
                    f.Activate();
                    return;
                }
                f = create();
                m_Windows[key] = f;
                f.FormClosed += (s2, e2) => {
                    m_Windows.Remove(key);
                    try {
                        f.UnlinkCategory();
                    } catch (Exception) {
                        // Closed before Link had finished.
                    }
                };
                f.Show(this);
                new Thread(() => {
                    try {
                        f.LinkCategory(category);
                    } catch (Exception) {
                        // The window was closed while it was being linked.
                    }
                }) { IsBackground = true, Name = GetType().Name + "Link" }.Start();
            });
        }

        private void Defragment_Click(object sender, EventArgs e) {
            if (m_Defragment != null) {
                m_Defragment.Activate();
                return;
            }
            m_Defragment = new GUI.Categories.Defragment.Defragment(SsdExists());
            m_Defragment.FormClosed += (s, e2) => { m_Defragment = null; };
            m_Defragment.Show(this);
        }

        private static bool SsdExists() {
            try {
                return Controller.Smart.getLogicalDisks(false).Exists(d => d.Drive != null && d.Drive.isSSD);
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// The PowerNow! program list, and a button that adds a program to it: the list control
        /// shows the added item, and the list is saved.
        /// </summary>
        private void PowerMode_Click(object sender, EventArgs e) {
            WinOptaPowerModeControl c = new WinOptaPowerModeControl();
            c.Link(m_Logic.PowerMode);
            ShowContent(c, null);
            Button add = new Button();
            add.Text = WinOptaTray.Language.GetEntry("WinOpta.PowerMode.Add");
            add.Dock = DockStyle.Bottom;
            add.Click += new EventHandler(PowerModeAdd_Click);
            c.Controls.Add(add);
        }

        private void PowerModeAdd_Click(object sender, EventArgs e) {
            using (OpenFileDialog dialog = new OpenFileDialog()) {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                m_Logic.PowerMode.Items.Add(new Classes.Categories.PowerMode.WinOptaPowerModeItem { FileName = dialog.FileName });
            }
            m_Logic.PowerMode.Save(Config.PowerModeFileName);
        }

        /// <summary>
        /// One row per backup, oldest first. A row restores its backup itself; the list is disabled
        /// meanwhile and then built again, with the backup the restore added.
        /// </summary>
        private void Backup_Click(object sender, EventArgs e) {
            FlowLayoutPanel list = new FlowLayoutPanel();
            list.FlowDirection = FlowDirection.TopDown;
            list.WrapContents = false;
            list.AutoScroll = true;
            RestoreStarted restoring = started => BeginInvoke(new MethodInvoker(() => {
                list.Enabled = !started;
                if (!started && m_Shown == list)
                    Backup_Click(sender, e);
            }));
            lock (m_Logic.Backup.Items.SyncRoot) {
                foreach (WinOptaBackupItem item in m_Logic.Backup.Items) {
                    WinOptaBackupItemControl row = new WinOptaBackupItemControl(item);
                    row.restoreStarted += restoring;
                    list.Controls.Add(row);
                }
            }
            ShowContent(list, null);
        }

        public bool DefragmentationRunning {
            get { return m_Defragment != null && m_Defragment.DefragRunning; }
        }

        /// <summary>
        /// Stops a running defragmentation by closing its window without its question.
        /// </summary>
        public void EndDefragmentation() {
            if (m_Defragment != null) {
                m_Defragment.EndDefragmentation();
                m_Defragment.Close();
            }
        }

        /// <summary>
        /// Called by the tray before it closes this window: the next close asks nothing, and a
        /// defragmentation window closes with it without its question.
        /// </summary>
        public void CloseWindow() {
            m_CloseWithoutAsking = true;
            if (m_Defragment != null)
                m_Defragment.EndDefragmentation();
        }

        /// <summary>
        /// The PowerNow! screen (WinOptaPowerModeControl) has only the program list and no
        /// start/stop buttons, so there is nothing to disable.
        /// </summary>
        public void DisbalePowerNowButtons() {
        }

        public bool updatePossible(bool beforeUpdate) {
            if (!beforeUpdate) {
                if (m_Shown is CustomizeControl && !m_ChangesPending)
                    m_ShownOpen(this, EventArgs.Empty);
                return true;
            }
            return !m_ChangesPending && m_Windows.Count == 0 && !DefragmentationRunning;
        }

        /// <summary>
        /// The user's close is cancelled: with MinimizeClosing it minimizes the window, otherwise it
        /// is handed to the tray, which asks and then closes this window itself; when the tray's
        /// question is answered No nothing closes.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e) {
            if (!m_CloseWithoutAsking && e.CloseReason == CloseReason.UserClosing) {
                e.Cancel = true;
                if (Config.Item.MinimizeClosing)
                    WindowState = FormWindowState.Minimized;
                else
                    BeginInvoke(new MethodInvoker(() => { m_Tray.CloseApplication(false); }));
                return;
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// With MinimizeToTray a minimized window hides while the tray icon is visible; the tray's
        /// open item or a double click on the icon brings it back.
        /// </summary>
        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            if (WindowState == FormWindowState.Minimized && Config.Item.MinimizeToTray && m_Tray.TrayVisible)
                Hide();
        }

        protected override void OnFormClosed(FormClosedEventArgs e) {
            WinOptaTray.languageChanged -= setLanguage;
            base.OnFormClosed(e);
        }
    }
}
