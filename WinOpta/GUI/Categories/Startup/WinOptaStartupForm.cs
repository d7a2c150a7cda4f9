/*
 * Shows the startup category in a window: a list control of autostart entries, two count labels,
 * and buttons to add an entry, apply recommended changes and close. Link stores the WinOptaStartup
 * category, fills the list and the counts, then subscribes to the item collection events and the
 * tray language event, and Unlink removes those same subscriptions. Each item event handler ends
 * in UpdateButtons or UpdateButtonsAccordingToItemsState and moves onto the UI thread with Invoke
 * when it is raised elsewhere. Showing the form starts the rating fetch. Applying recommendations
 * runs on a worker thread that hands each UI step back to the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using Microsoft.Win32;

using WinOpta.Classes;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Startup;

namespace WinOpta.GUI.Categories.Startup {
    public class WinOptaStartupForm : WinOpta.GUI.Base.WinOptaCategoryForm {

        #region Fields (1)
        /// <summary>
        /// The linked category, null from construction until Link runs. The item handlers and the
        /// button refresh read it, and OnVisibleChanged checks it for null before touching the
        /// rating fetch.
        /// </summary>
        private WinOptaStartup m_Startup;
        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// The form starts with no category, so the list, counts and buttons stay in their designer
        /// state until Link is called.
        /// </summary>
        public WinOptaStartupForm() {

            InitializeComponent();

            // The texts are set after InitializeComponent because the controls must already exist.
            // The same method runs again whenever the tray language changes.
            setLanguage();
        }

        #endregion Constructors

        #region Protected Methods (2)

        /// <summary>
        /// components is only disposed when it was created and disposal is explicit (disposing is
        /// true). The base call always runs so the form releases its own handle.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Any exception from the marshalled call or the base handler is caught and discarded, so a
        /// failed resize never reaches the caller.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e) {
            MethodInvoker method = null;

            try {
                if (this.InvokeRequired) {
                    if (method == null) {
                        method = delegate {
                            this.OnSizeChanged(e);
                        };
                    }
                    // Size changes raised on another thread are replayed on the UI thread through
                    // the same method.
                    this.Invoke(method);
                }
                else {
                    // Reading Handle forces the window handle to be created before the base
                    // handler runs, since Invoke needs a handle to marshal onto.
                    if (!this.IsHandleCreated) {
                        this.Handle.ToString();
                    }
                    base.OnSizeChanged(e);
                }
            }
            catch (Exception) { }
        }

        #endregion Protected Methods

        #region Public Methods (1)

        /// <summary>
        /// Unlink must mirror every subscription made in Link, including the tray language event.
        /// Otherwise the items and the tray keep a reference to this form and keep calling into it.
        /// </summary>
        protected override void Unlink() {
            m_Startup.Items.ItemAdded -= new WinOptaCategoryItemsEventHandler(Items_ItemAdded);
            m_Startup.Items.ItemRemoved -= new WinOptaCategoryItemsEventHandler(Items_ItemRemoved);
            m_Startup.Items.ItemChanged -= new WinOptaCategoryItemChangedEventHandler(Items_ItemChanged);
            m_Startup.Items.ItemsStateChanged -= new WinOptaItemsStateEventHandler(Items_ItemsStateChanged);

            WinOptaTray.languageChanged -= new LanguageChanged(setLanguage);
        }

        #endregion Public Methods

        #region Protected Methods (2)

        /// <summary>
        /// Links this form to a startup category. The order is: store the category, link the list
        /// control, refresh counts and buttons once, and only then attach the event handlers. A
        /// change raised before the handlers are attached is therefore not reflected until the next
        /// event.
        /// </summary>
        protected override void Link(IWinOptaCategory category) {
            MethodInvoker method = null;
            // The category is stored before the first refresh and before subscribing, because
            // UpdateButtons and the handlers all read m_Startup.
            m_Startup = (WinOptaStartup)category;

            // The list control is linked first so it shows the same items the counts are computed
            // from.
            winOptaStartupControl1.Link(m_Startup);

            // Invoke is synchronous, so when Link is called off the UI thread it waits here until
            // the first refresh has finished.
            if (this.InvokeRequired) {
                if (method == null) {
                    method = delegate {
                        this.UpdateButtons(m_Startup.Items);
                    };
                }
                this.Invoke(method);
            }
            else {
                this.UpdateButtons(m_Startup.Items);
            }

            // Events are attached after the initial refresh, so the first counts come from the
            // direct call rather than from an event.
            m_Startup.Items.ItemAdded += new WinOptaCategoryItemsEventHandler(Items_ItemAdded);
            m_Startup.Items.ItemRemoved += new WinOptaCategoryItemsEventHandler(Items_ItemRemoved);
            m_Startup.Items.ItemChanged += new WinOptaCategoryItemChangedEventHandler(Items_ItemChanged);
            m_Startup.Items.ItemsStateChanged += new WinOptaItemsStateEventHandler(Items_ItemsStateChanged);

            // setLanguage is also attached here, so a later language change rewrites the captions
            // of this form.
            WinOptaTray.languageChanged += new LanguageChanged(setLanguage);

            // A window shown before it was linked starts its rating fetch here, as the services
            // window does; OnVisibleChanged found no category then.
            if (this.Visible && !m_Startup.UpdatingRating) {
                m_Startup.StartUpdateRating(Config.UrlForAutostartRating());
            }
        }

        protected override void OnVisibleChanged(EventArgs e) {
            // Visibility can change before Link has run, and in that case no rating work is
            // touched.
            if (this.m_Startup != null) {
                // The rating fetch starts only when the form becomes visible and no fetch is
                // already running. Every other case, including hiding the form, calls
                // StopUpdateRating.
                if (base.Visible == true && !m_Startup.UpdatingRating) {
                    m_Startup.StartUpdateRating(Config.UrlForAutostartRating());
                }
                else {
                    m_Startup.StopUpdateRating(false);
                }
            }
            // The base handler raises VisibleChanged, and it runs last, so subscribers see the
            // rating fetch already started or stopped.
            base.OnVisibleChanged(e);
        }

        #endregion Protected Methods

        #region Private Methods (12)

        /// <summary>
        /// Only the enabled state changes here, because the counts do not depend on the items
        /// state.
        /// </summary>
        private void Items_ItemsStateChanged(object sender, WinOptaItemsStateEventArgs e) {
            MethodInvoker method = null;

            try {
                if (this.InvokeRequired) {
                    if (method == null) {
                        method = delegate {
                            this.UpdateButtonsAccordingToItemsState();
                        };
                    }
                    this.Invoke(method);
                }
                else {
                    this.UpdateButtonsAccordingToItemsState();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The sender is cast to WinOptaStartupItems, so this handler may only be attached to that
        /// collection's events.
        /// </summary>
        private void Items_ItemChanged(object sender, WinOptaCategoryItemChangedEventArgs e) {
            MethodInvoker method = null;

            if (this.InvokeRequired) {
                if (method == null) {
                    method = delegate {
                        this.UpdateButtons((WinOptaStartupItems)sender);
                    };
                }
                this.Invoke(method);
            }
            else {
                this.UpdateButtons((WinOptaStartupItems)sender);
            }
        }

        /// <summary>
        /// When raised on another thread, the handler blocks that thread until the UI refresh has
        /// completed, because Invoke waits for the delegate.
        /// </summary>
        private void Items_ItemRemoved(object sender, WinOptaCategoryItemsEventArgs e) {
            MethodInvoker method = null;

            if (this.InvokeRequired) {
                if (method == null) {
                    method = delegate {
                        this.UpdateButtons((WinOptaStartupItems)sender);
                    };
                }
                this.Invoke(method);
            }
            else {
                this.UpdateButtons((WinOptaStartupItems)sender);
            }
        }         

        private void Items_ItemAdded(object sender, WinOptaCategoryItemsEventArgs e) {
            MethodInvoker method = null;

            if (this.InvokeRequired) {
                if (method == null) {
                    method = delegate {
                        this.UpdateButtons((WinOptaStartupItems)sender);
                    };
                }
                this.Invoke(method);
            }
            else {
                this.UpdateButtons((WinOptaStartupItems)sender);
            }
        }

        /// <summary>
        /// Close runs the normal form closing path. Unlinking the events is left to whatever calls
        /// Unlink.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Opens the new entry dialog modally over this form. Nothing is added unless the dialog
        /// returns OK, and nothing is added if it returns OK with no autorun types selected.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e) {
            WinOptaStartupNewEntryForm winOptaStartupNewEntryForm = new WinOptaStartupNewEntryForm();
            DialogResult result = winOptaStartupNewEntryForm.ShowDialog(this);
            if (result == DialogResult.OK) {
                string FullPath = winOptaStartupNewEntryForm.FullPath;
                // Path.GetFileName takes the part after the last directory separator. For example,
                // "C:\Tools\a.exe" gives "a.exe".
                string FileName = Path.GetFileName(FullPath);

                string Command;
                string Key = winOptaStartupNewEntryForm.KeyName;

                // Null and empty arguments are treated alike, and either one produces the quoted
                // path alone.
                if (winOptaStartupNewEntryForm.Arguments != null && winOptaStartupNewEntryForm.Arguments != String.Empty) {
                    // The path is quoted so a path containing spaces stays one token ahead of the
                    // arguments.
                    Command = String.Format("\"{0}\" {1}", FullPath, winOptaStartupNewEntryForm.Arguments);
                }
                else {
                    Command = String.Format("\"{0}\"", FullPath);
                }

                foreach (string autorunType in winOptaStartupNewEntryForm.AutorunTypes) {
                    // Each selected type name must match an AutorunType member exactly, otherwise
                    // Enum.Parse throws. One entry is added per selected type, so the same key can
                    // be written to several locations.
                    object obj = Enum.Parse(typeof(WinOptaStartupItem.AutorunType), autorunType);
                    WinOptaStartupItem.AutorunType type = (WinOptaStartupItem.AutorunType)obj;
                    // Special autorun types receive only the file name, and all others receive the
                    // full command line. For example, "C:\Tools\a.exe" with arguments "-q" yields
                    // "a.exe" for a special type and "\"C:\Tools\a.exe\" -q" otherwise.
                    string commandOrFilename = WinOptaStartupItem.IsSpecial(type) ? FileName : Command;

                    // The same key and the chosen value are passed for every selected type. The
                    // resulting ItemAdded events refresh the counts through Items_ItemAdded.
                    m_Startup.AddNewEntry(type, Key, commandOrFilename);
                }
            }
        }

        /// <summary>
        /// A new Thread is a foreground thread by default, so the process does not end while
        /// recommendations are still being applied.
        /// </summary>
        private void btnPerformRecommendedChanges_Click(object sender, EventArgs e) {
            // ApplyRecommendations runs on a separate thread so the window keeps responding while
            // changes are applied. Results come back to the UI through Invoke.
            Thread thread = new Thread(new ThreadStart(applyRecommendation));
            thread.Start();
        }

        /// <summary>
        /// Runs on the worker thread started by the button, so InvokeRequired is normally true. The
        /// direct branches cover a call made on the UI thread. The steps run in a fixed order: show
        /// the working state and disable both buttons, apply, report the result, then refresh.
        /// </summary>
        private void applyRecommendation() {
            MethodInvoker method = null;
            MethodInvoker method2 = null;
            MethodInvoker method3 = null;
            MethodInvoker method4 = null;

            // The loading indicator is reused with the "working" caption while recommendations are
            // applied.
            if (this.InvokeRequired) {
                if (method == null) {
                    method = delegate {
                        this.toolStripButton_Loading.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Working");
                        this.toolStripButton_Loading.Visible = true;
                        this.btnPerformRecommendedChanges.Enabled = false;
                        this.btnNew.Enabled = false;
                    };
                }
                // Because Invoke waits, the buttons are disabled before ApplyRecommendations
                // starts.
                this.Invoke(method);
            }
            else {
                this.toolStripButton_Loading.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Working");
                this.toolStripButton_Loading.Visible = true;
                this.btnPerformRecommendedChanges.Enabled = false;
                this.btnNew.Enabled = false;
            }

            if (m_Startup != null) {
                // A false result shows the error box and true shows the success box. Nothing
                // happens here when no category has been linked yet.
                if (!m_Startup.ApplyRecommendations()) {
                    if (this.InvokeRequired) {
                        if (method2 == null) {
                            method2 = delegate {
                                MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.Error"), WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            };
                        }
                        // The message box is shown through a blocking Invoke. The worker waits
                        // until the user dismisses it, and only then refreshes the buttons below.
                        this.Invoke(method2);
                    }
                    else {
                        MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.Error"), WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else {
                    if (this.InvokeRequired) {
                        if (method3 == null) {
                            method3 = delegate {
                                MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.Success"), WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            };
                        }
                        this.Invoke(method3);
                    }
                    else {
                        MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.StartUp.Control.Success"), WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }

            // Counts and buttons are refreshed after either outcome, which re-enables the buttons
            // disabled above according to the new item state.
            if (this.InvokeRequired) {
                if (method4 == null) {
                    method4 = delegate {
                        this.UpdateButtons(m_Startup.Items);
                    };
                }
                // This refresh reads m_Startup.Items and ends with
                // UpdateButtonsAccordingToItemsState. That call re-enables the buttons according
                // to the new state and hides the working indicator.
                this.Invoke(method4);
            }
            else {
                this.UpdateButtons(m_Startup.Items);
            }
        }

        /// <summary>
        /// Builds and lays out the controls. btnNew and btnPerformRecommendedChanges start disabled
        /// and are enabled only by UpdateButtonsAccordingToItemsState. The placeholder texts are
        /// overwritten by setLanguage and UpdateButtons. Controls added earlier sit higher in the
        /// z-order. lblServices is added last and lies one pixel outside winOptaStartupControl1 on
        /// each side, so it is drawn behind the list as its bordered frame.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinOptaStartupForm));
            this.winOptaStartupControl1 = new WinOptaStartupControl();
            this.lblRegistry = new DevExpress.XtraEditors.LabelControl();
            this.lblAutostart = new DevExpress.XtraEditors.LabelControl();
            this.imgPerformRecommendedChanges = new System.Windows.Forms.PictureBox();
            this.btnExit = new Vista_Api.CommandLink();
            this.btnPerformRecommendedChanges = new Vista_Api.CommandLink();
            this.lblServices = new DevExpress.XtraEditors.LabelControl();
            this.lblWinOpta = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnNew = new Vista_Api.CommandLink();
            this.toolStripButton_Loading = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.imgPerformRecommendedChanges)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            this.lblRegistry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRegistry.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblRegistry.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblRegistry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblRegistry.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.lblRegistry.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftBottom;
            this.lblRegistry.Location = new System.Drawing.Point(12, 524);
            this.lblRegistry.Name = "lblRegistry";
            this.lblRegistry.Padding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.lblRegistry.Size = new System.Drawing.Size(185, 59);
            this.lblRegistry.TabIndex = 3;
            this.lblRegistry.Text = "5 entries in the Registry\r\n4 are activated";
            this.lblAutostart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAutostart.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblAutostart.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblAutostart.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAutostart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.lblAutostart.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftBottom;
            this.lblAutostart.Location = new System.Drawing.Point(196, 524);
            this.lblAutostart.Name = "lblAutostart";
            this.lblAutostart.Padding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.lblAutostart.Size = new System.Drawing.Size(185, 59);
            this.lblAutostart.TabIndex = 3;
            this.lblAutostart.Text = "3 entries in autostart folder\r\n3 are activated";
            this.imgPerformRecommendedChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.imgPerformRecommendedChanges.BackColor = System.Drawing.Color.Transparent;
            this.imgPerformRecommendedChanges.Image = global::WinOpta.Properties.Resources.iStock_000010185708XSmall;
            this.imgPerformRecommendedChanges.Location = new System.Drawing.Point(389, 531);
            this.imgPerformRecommendedChanges.Name = "imgPerformRecommendedChanges";
            this.imgPerformRecommendedChanges.Size = new System.Drawing.Size(46, 46);
            this.imgPerformRecommendedChanges.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgPerformRecommendedChanges.TabIndex = 2;
            this.imgPerformRecommendedChanges.TabStop = false;
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.Description = null;
            this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightBlue;
            this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnExit.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(726, 523);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(156, 59);
            this.btnExit.TabIndex = 5;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "Exit";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnPerformRecommendedChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPerformRecommendedChanges.BackColor = System.Drawing.Color.White;
            this.btnPerformRecommendedChanges.Description = null;
            this.btnPerformRecommendedChanges.Enabled = false;
            this.btnPerformRecommendedChanges.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnPerformRecommendedChanges.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightBlue;
            this.btnPerformRecommendedChanges.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnPerformRecommendedChanges.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPerformRecommendedChanges.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnPerformRecommendedChanges.Image = ((System.Drawing.Image)(resources.GetObject("btnPerformRecommendedChanges.Image")));
            this.btnPerformRecommendedChanges.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPerformRecommendedChanges.Location = new System.Drawing.Point(442, 523);
            this.btnPerformRecommendedChanges.Name = "btnPerformRecommendedChanges";
            this.btnPerformRecommendedChanges.Size = new System.Drawing.Size(277, 59);
            this.btnPerformRecommendedChanges.TabIndex = 5;
            this.btnPerformRecommendedChanges.TabStop = false;
            this.btnPerformRecommendedChanges.Text = "perform recommended changes";
            this.btnPerformRecommendedChanges.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPerformRecommendedChanges.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPerformRecommendedChanges.UseVisualStyleBackColor = false;
            this.btnPerformRecommendedChanges.Click += new System.EventHandler(this.btnPerformRecommendedChanges_Click);
            this.lblServices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblServices.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblServices.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.lblServices.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblServices.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblServices.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.lblServices.Location = new System.Drawing.Point(12, 37);
            this.lblServices.Name = "lblServices";
            this.lblServices.Padding = new System.Windows.Forms.Padding(64, 0, 0, 0);
            this.lblServices.Size = new System.Drawing.Size(707, 481);
            this.lblServices.TabIndex = 3;
            this.toolStrip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblWinOpta,
            this.toolStripButton_Loading});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ShowItemToolTips = false;
            this.toolStrip.Size = new System.Drawing.Size(894, 25);
            this.toolStrip.TabIndex = 6;
            this.toolStrip.Text = "toolStrip1";
            this.lblWinOpta.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWinOpta.Name = "lblWinOpta";
            this.lblWinOpta.Size = new System.Drawing.Size(54, 22);
            this.lblWinOpta.Text = "WinOpta";
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.BackColor = System.Drawing.Color.White;
            this.btnNew.Description = null;
            this.btnNew.Enabled = false;
            this.btnNew.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightBlue;
            this.btnNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNew.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.Location = new System.Drawing.Point(726, 37);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(156, 65);
            this.btnNew.TabIndex = 5;
            this.btnNew.TabStop = false;
            this.btnNew.Text = "Create new entry";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.toolStripButton_Loading.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_Loading.Image = global::WinOpta.Properties.Resources.ani_loading;
            this.toolStripButton_Loading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Loading.Name = "toolStripButton_Loading";
            this.toolStripButton_Loading.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripButton_Loading.Size = new System.Drawing.Size(81, 22);
            this.toolStripButton_Loading.Text = "Loading ...";
            this.toolStripButton_Loading.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.winOptaStartupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.winOptaStartupControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.winOptaStartupControl1.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.winOptaStartupControl1.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.winOptaStartupControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.winOptaStartupControl1.Appearance.Options.UseBackColor = true;
            this.winOptaStartupControl1.Appearance.Options.UseBorderColor = true;
            this.winOptaStartupControl1.Appearance.Options.UseFont = true;
            this.winOptaStartupControl1.Location = new System.Drawing.Point(13, 38);
            this.winOptaStartupControl1.Name = "winOptaStartupControl1";
            this.winOptaStartupControl1.Size = new System.Drawing.Size(705, 479);
            this.winOptaStartupControl1.TabIndex = 0;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(244)))));
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 596);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.btnPerformRecommendedChanges);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.imgPerformRecommendedChanges);
            this.Controls.Add(this.lblAutostart);
            this.Controls.Add(this.lblRegistry);
            this.Controls.Add(this.winOptaStartupControl1);
            this.Controls.Add(this.lblServices);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "The Asphalt World";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(900, 624);
            this.Name = "WinOptaStartupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Startup";
            ((System.ComponentModel.ISupportInitialize)(this.imgPerformRecommendedChanges)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs from the constructor and on every tray language change. It writes only the bare
        /// captions and does not call UpdateButtons. After a language change, the two count labels
        /// and the apply button show captions without numbers until the next item event or refresh.
        /// </summary>
        private void setLanguage() {
            this.Text = WinOptaTray.ApplicationNameWithYear;
            this.lblWinOpta.Text = WinOptaTray.Language.GetEntry("WinOpta.StartUp.Startup");
            this.btnExit.Text = WinOptaTray.Language.GetEntry("WinOpta.StartUp.Exit");
            this.btnNew.Text = WinOptaTray.Language.GetEntry("WinOpta.StartUp.CreateNewEntry");
            // These labels carry only the bare captions until Link supplies the counts through
            // UpdateButtons.
            this.lblRegistry.Text = WinOptaTray.Language.GetEntry("WinOpta.StartUp.Entries_in_the_Registry");
            this.lblAutostart.Text = WinOptaTray.Language.GetEntry("WinOpta.StartUp.Entries_in_autostart_folder");
            this.btnPerformRecommendedChanges.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Perform");
            this.toolStripButton_Loading.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Loading");
        }

        /// <summary>
        /// Writes the two count labels and the apply button text from the given collection, then
        /// recomputes which buttons are enabled. For example, 5 registry entries with 4 activated
        /// gives the registry label the two lines "5" plus the registry caption, and "4" plus the
        /// activated caption, separated by CRLF.
        /// </summary>
        private void UpdateButtons(WinOptaStartupItems items) {
            this.lblRegistry.Text = string.Format("{0} {1}\r\n{2} {3}", items.RegistryEntries, WinOptaTray.Language.GetEntry("WinOpta.StartUp.Entries_in_the_Registry"), items.RegistryEntriesActivated, WinOptaTray.Language.GetEntry("WinOpta.StartUp.Are_activated"));
            // The autostart-folder count is not stored but derived as every entry that is not a
            // registry entry. For example, 8 items with 5 registry entries gives 3 folder entries.
            this.lblAutostart.Text = string.Format("{0} {1}\r\n{2} {3}", items.Count - items.RegistryEntries, WinOptaTray.Language.GetEntry("WinOpta.StartUp.Entries_in_autostart_folder"), items.AutostartEntriesActivated, WinOptaTray.Language.GetEntry("WinOpta.StartUp.Are_activated"));
            // The language entry is a format string, and {0} receives the number of recommended
            // changes.
            this.btnPerformRecommendedChanges.Text = string.Format(WinOptaTray.Language.GetEntry("WinOpta.StartUp.PerformRecommended"), items.RecommendedChanges);

            this.UpdateButtonsAccordingToItemsState();
        }

        /// <summary>
        /// The state and the recommended count always come from m_Startup.Items, whichever
        /// collection UpdateButtons was given. Link must therefore have run before this is called.
        /// For example, with 2 recommended changes and the state Updating, the apply button is
        /// disabled and btnNew is disabled as well.
        /// </summary>
        private void UpdateButtonsAccordingToItemsState() {
            var state = m_Startup.Items.ItemsState;

            // Applying is offered only when at least one change is recommended and the items are
            // Applicatable or UnknownYet. Any other state keeps the button disabled even with
            // pending recommendations.
            this.btnPerformRecommendedChanges.Enabled = m_Startup.Items.RecommendedChanges > 0 && (state == WinOptaCategoryItemsBase.ItemsStateEnum.Normal || state == WinOptaCategoryItemsBase.ItemsStateEnum.UpdatingRating);
            // Adding entries is blocked only while the items are Updating, so it stays available
            // in every other state.
            this.btnNew.Enabled = state != WinOptaCategoryItemsBase.ItemsStateEnum.Updating;

            // Every button refresh also hides the loading indicator, which ends the "working"
            // display shown by applyRecommendation.
            this.toolStripButton_Loading.Visible = false;
        }

        #endregion Private Methods

        #region Fields (12)

        /// <summary>
        /// Stays null unless the designer creates a container. Dispose checks for that before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The list of startup entries. Link passes the category to it before the counts are
        /// computed.
        /// </summary>
        private WinOptaStartupControl winOptaStartupControl1;
        private DevExpress.XtraEditors.LabelControl lblRegistry;
        private DevExpress.XtraEditors.LabelControl lblAutostart;
        private System.Windows.Forms.PictureBox imgPerformRecommendedChanges;
        private Vista_Api.CommandLink btnExit;
        private Vista_Api.CommandLink btnPerformRecommendedChanges;
        private DevExpress.XtraEditors.LabelControl lblServices;
        private ToolStripLabel lblWinOpta;
        /// <summary>
        /// The only public control field. It holds the title label and the loading indicator.
        /// </summary>
        public ToolStrip toolStrip;
        private Vista_Api.CommandLink btnNew;
        /// <summary>
        /// Doubles as the loading and working indicator. applyRecommendation shows it, and
        /// UpdateButtonsAccordingToItemsState hides it.
        /// </summary>
        private ToolStripButton toolStripButton_Loading;

        #endregion Fields

    }
}
