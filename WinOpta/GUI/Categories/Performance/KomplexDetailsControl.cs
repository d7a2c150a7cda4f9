/*
 * Shows one KomplexPerformanceItem in a DevExpress user control: its translated name and
 * description, its current value, whether it counts as optimized or ignored, and its entries as
 * radio options the user can apply. The constructor subscribes to the item's ItemChanged and to
 * WinOptaTray.languageChanged, then setLanguage fills the texts, rebuilds the radio options and
 * calls reference_changed. reference_changed refreshes the status icon and recommendation, then
 * selects the option whose text matches the status label. Perform passes the selected index to the
 * item's Change and sets WinOptaTray.Restart; the exit link raises exitClick with the stored tab
 * page and section. Dispose and the finalizer both detach the two handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WinOpta.Classes.Categories.Performance;

namespace WinOpta.GUI.Categories.Performance
{
    /// <summary>
    /// Raised by the exit link with the tab page and section to return to.
    /// </summary>
    public delegate void ExitClick(DevExpress.XtraTab.XtraTabPage recourceTabPage, string recourceTabPageSection);

    public class KomplexDetailsControl : XtraUserControl
    {
        /// <summary>
        /// Backing delegate for exitClick. It stays null until a handler is added, which is why the
        /// exit click checks it before calling.
        /// </summary>
        private ExitClick cl;

        /// <summary>
        /// Events
        /// </summary>
        [Browsable(true)]
        public event ExitClick exitClick
        {
            add { cl += value; }
            remove { cl -= value; }
        }

        /// <summary>
        /// Set by setStatus: true when the item is optimized or ignored, false when a change is
        /// recommended.
        /// </summary>
        private bool status;

        private DevExpress.XtraTab.XtraTabPage recourceTabPage;
        private string recourceTabPageSection;

        private KomplexPerformanceItem reference;
        private int level;

        private IContainer components;
        private Vista_Api.CommandLink commandLink_performChange;
        private Vista_Api.CommandLink commandLink_komplexDetailsExit;
        private PictureBox pictureBox_Icon;
        private PictureBox pictureBox_Line;
        private LabelControl labelControl_Section;
        private LabelControl labelControl_Description;
        private LabelControl labelControl_Recommendation;
        private LabelControl labelControl_Analysis;
        private LabelControl labelControl_Status;
        private RadioGroup radioGroup1;
        private PictureBox pictureBoxIgnore;
        private ToolTip toolTip1;

        /// <summary>
        /// A null item throws before InitializeComponent runs. The controls must exist before
        /// setLanguage, because setLanguage writes to them.
        /// </summary>
        public KomplexDetailsControl(KomplexPerformanceItem item, int lvl)
        {
            if (item != null)
            {
                InitializeComponent();

                reference = item;
                reference.ItemChanged += new Classes.Base.WinOptaCategoryItemChangedEventHandler(item_ItemChanged);

                level = lvl;

                WinOptaTray.languageChanged += new LanguageChanged(setLanguage);

                // Errors from the first fill are swallowed so the control is still built, though
                // some labels may keep their designer texts.
                try
                {
                    setLanguage();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                throw new ArgumentNullException("item");
            }
        }

        /// <summary>
        /// Removing a newly built delegate works because delegate equality compares target and
        /// method, so it matches the one added in the constructor.
        /// </summary>
        ~KomplexDetailsControl()
        {
            reference.ItemChanged -= new Classes.Base.WinOptaCategoryItemChangedEventHandler(item_ItemChanged);
            WinOptaTray.languageChanged -= new LanguageChanged(setLanguage);
        }

        /// <summary>
        /// Runs at construction and on every tray language change. It rebuilds the options and the
        /// status so their texts use the same language, which the matching in reference_changed
        /// depends on.
        /// </summary>
        private void setLanguage()
        {
            labelControl_Section.Text = WinOptaTray.Language.GetEntry(reference.Name);

            string desc = WinOptaTray.Language.GetEntry(reference.Description);
            // An empty translation or one equal to "$" counts as no description, and the label is
            // blanked.
            if (!(string.IsNullOrEmpty(desc) || desc == "$"))
            {                
                labelControl_Description.Text = desc;
            }
            else
            {
                labelControl_Description.Text = "";
            }

            commandLink_performChange.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.KomplexControl.Perform");
            commandLink_performChange.Description = WinOptaTray.Language.GetEntry("WinOpta.Performance.KomplexControl.PerformDescription");

            commandLink_komplexDetailsExit.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.KomplexControl.Exit");
            commandLink_komplexDetailsExit.Description = WinOptaTray.Language.GetEntry("WinOpta.Performance.KomplexControl.ExitDescription");

            labelControl_Analysis.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.Analysis");

            setRadioSettings();

            reference_changed();
        }

        /// <summary>
        /// The first entry reuses the designer's single placeholder item (value 0) by rewriting its
        /// description. Entries 1..n-1 are added as new items whose value is their index, so an
        /// option's index is its entry position.
        /// </summary>
        private void setRadioSettings()
        {
            List<EntryValue> elements = reference.Entries;
            if (elements != null && elements.Count > 0)
            {
                string descr = WinOptaTray.Language.GetEntry(elements[0].Name);
                // For time items the text is the value followed by the translated name. With
                // Milliseconds the value is divided by 1000, so 2500 shows as 2.5 in the current
                // culture's format. If there is no translation, the raw entry name is shown
                // instead.
                if (reference.Time)
                {
                    if (!string.IsNullOrEmpty(descr))
                    {
                        if (reference.Milliseconds)
                        {
                            decimal val = Convert.ToDecimal(elements[0].Value) / 1000;
                            descr = val + " " + descr;
                        }
                        else
                        {
                            descr = elements[0].Value + " " + descr;
                        }
                    }
                    else
                    {
                        descr = elements[0].Name;
                    }
                }
                if (elements[0].Recommended)
                {
                    radioGroup1.Properties.Items[0].Description = descr + WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.Recommended");
                }
                else
                {
                    radioGroup1.Properties.Items[0].Description = descr;
                }

                // Trims back to the placeholder item so that rebuilding after a language change
                // does not duplicate options.
                while (radioGroup1.Properties.Items.Count > 1)
                {
                    radioGroup1.Properties.Items.RemoveAt(radioGroup1.Properties.Items.Count - 1);
                }

                int count = elements.Count;
                if (count > 1)
                {
                    for (int i = 1; i < count; i++)
                    {
                        string desc = WinOptaTray.Language.GetEntry(elements[i].Name);
                        if (reference.Time)
                        {
                            if (!string.IsNullOrEmpty(desc))
                            {
                                if (reference.Milliseconds)
                                {
                                    decimal val = Convert.ToDecimal(elements[i].Value) / 1000;
                                    desc = val + " " + desc;
                                }
                                else
                                {
                                    desc = elements[i].Value + " " + desc;
                                }
                            }
                            else
                            {
                                desc = elements[i].Name;
                            }
                        }
                        if (elements[i].Recommended)
                        {
                            radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(i, desc + WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.Recommended")));
                        }
                        else
                        {
                            radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(i, desc));
                        }

                        // The group grows 25 pixels per added option while it is below its maximum
                        // height. The height is never reset, so later rebuilds start from the
                        // grown size.
                        if (radioGroup1.Height < radioGroup1.MaximumSize.Height)
                        {
                            radioGroup1.Height += 25;
                        }
                    }
                }
            }
            else
            {
                // With no entries, the placeholder shows the NoOptions text, and both the group
                // and the perform link are disabled. A disabled group also makes reference_changed
                // skip its selection step.
                radioGroup1.Properties.Items[0].Description = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.NoOptions");
                radioGroup1.Enabled = false;
                commandLink_performChange.Enabled = false;
            }
        }

        /// <summary>
        /// ItemChanged may arrive on a non-UI thread. In that case the refresh is posted to the UI
        /// thread with BeginInvoke, and this handler returns without waiting.
        /// </summary>
        void item_ItemChanged(object sender, WinOpta.Classes.Base.WinOptaCategoryItemChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                MethodInvoker _method = delegate()
                {
                    reference_changed();
                };
                BeginInvoke(_method);                
            }
            else
            {
                reference_changed();
            }
        }

        /// <summary>
        /// The status text is built exactly like the option texts in setRadioSettings, so it can be
        /// compared with them below.
        /// </summary>
        private void reference_changed()
        {
            setStatus();

            EntryValue? result = reference.getActualValue();
            if (result.HasValue)
            {
                if (reference.Time)
                {
                    string descr = WinOptaTray.Language.GetEntry(result.Value.Name);
                    if (!string.IsNullOrEmpty(descr))
                    {
                        if (reference.Milliseconds)
                        {
                            decimal val = Convert.ToDecimal(result.Value.Value) / 1000;
                            labelControl_Status.Text = val + " " + descr;
                        }
                        else
                        {
                            labelControl_Status.Text = result.Value.Value + " " + descr;                            
                        }
                    }
                    else
                    {
                        labelControl_Status.Text = result.Value.Name;
                    }
                }
                else
                {
                    labelControl_Status.Text = WinOptaTray.Language.GetEntry(result.Value.Name);
                }
            }
            else
            {
                // With no actual value the status is empty, so normally no option matches and the
                // selection is left as it was.
                labelControl_Status.Text = "";
            }

            if (radioGroup1.Enabled)
            {
                int count = radioGroup1.Properties.Items.Count;
                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        // An option matches either as is or with the Recommended suffix appended.
                        // The first match wins. If none matches, SelectedIndex is not changed.
                        if(radioGroup1.Properties.Items[i].Description == labelControl_Status.Text ||
                            radioGroup1.Properties.Items[i].Description == (labelControl_Status.Text + WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.Recommended")))
                        {
                            radioGroup1.SelectedIndex = i;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls IsOptimized but does not use its result, and always shows the OK state. Unlike
        /// setStatus, it leaves pictureBoxIgnore unchanged.
        /// </summary>
        public void setStatus2()
        {
            reference.IsOptimized();
            pictureBox_Icon.Image = WinOpta.Properties.Resources.Ok;
            labelControl_Recommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.KeepRecommendation");
            status = true;
        }

        /// <summary>
        /// Picks one of three looks: optimized (OK icon, ignore toggle hidden), ignored (ignore
        /// icon, plus toggle to reset), or needing change (wrong icon, minus toggle to ignore).
        /// </summary>
        private void setStatus()
        {
            bool value = reference.IsOptimized();
            if (value)
            {
                pictureBox_Icon.Image = WinOpta.Properties.Resources.Ok;
                labelControl_Recommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.KeepRecommendation");
                status = true;
                pictureBoxIgnore.Visible = false;
            }
            else
            {
                if (reference.Ignored)
                {
                    pictureBox_Icon.Image = WinOpta.Properties.Resources.IgnoreDetail;
                    labelControl_Recommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.IgnoreRecommendation");
                    status = true;

                    pictureBoxIgnore.Visible = true;
                    pictureBoxIgnore.Image = WinOpta.Properties.Resources.plus;
                    toolTip1.SetToolTip(pictureBoxIgnore, WinOptaTray.Language.GetEntry("WinOpta.ResetIgnoredRecommendations"));
                }
                else
                {
                    pictureBox_Icon.Image = WinOpta.Properties.Resources.Wrong;
                    labelControl_Recommendation.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Control.ChangeRecommendation");
                    status = false;

                    pictureBoxIgnore.Visible = true;
                    pictureBoxIgnore.Image = WinOpta.Properties.Resources.minus;
                    toolTip1.SetToolTip(pictureBoxIgnore, WinOptaTray.Language.GetEntry("WinOpta.IgnoreRecommendation"));
                }
            }
        }
        
        /// <summary>
        /// Stored only to be handed back through exitClick, so the owner knows where to return.
        /// </summary>
        public DevExpress.XtraTab.XtraTabPage RecourceTabPage
        {
            get
            {
                return recourceTabPage;
            }
            set
            {
                recourceTabPage = value;
            }
        }

        public string RecourceTabPageSection
        {
            get
            {
                return recourceTabPageSection;
            }
            set
            {
                recourceTabPageSection = value;
            }
        }

        /// <summary>
        /// Sends the stored page and section to every exitClick subscriber. Nothing is raised when
        /// there are no subscribers.
        /// </summary>
        private void commandLink_komplexDetailsExit_Click(object sender, EventArgs e)
        {
            if (cl != null)
            {
                cl(recourceTabPage, recourceTabPageSection);
            }
        }

        /// <summary>
        /// SelectedIndex equals the entry position, because each item's value is its index.
        /// </summary>
        private void commandLink_performChange_Click(object sender, EventArgs e)
        {
            reference.Change(radioGroup1.SelectedIndex);
            WinOptaTray.Restart = true;
        }

        /// <summary>
        /// Only toggles the item's flag. The icon and recommendation are redrawn only when
        /// setStatus runs again through reference_changed.
        /// </summary>
        private void pictureBoxIgnore_Click(object sender, EventArgs e)
        {
            if (reference.Ignored)
            {
                reference.Ignored = false;
            }
            else
            {
                reference.Ignored = true;
            }
        }

        /// <summary>
        /// Detaches both handlers so the item and the tray stop calling into a disposed control,
        /// then disposes the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                reference.ItemChanged -= new Classes.Base.WinOptaCategoryItemChangedEventHandler(item_ItemChanged);
                WinOptaTray.languageChanged -= new LanguageChanged(setLanguage);
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The radio group starts with one placeholder item, and setRadioSettings
        /// depends on Items[0] existing.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            commandLink_performChange = new Vista_Api.CommandLink();
            commandLink_komplexDetailsExit = new Vista_Api.CommandLink();
            labelControl_Section = new LabelControl();
            labelControl_Description = new LabelControl();
            labelControl_Recommendation = new LabelControl();
            labelControl_Analysis = new LabelControl();
            labelControl_Status = new LabelControl();
            radioGroup1 = new RadioGroup();
            toolTip1 = new ToolTip(components);
            pictureBoxIgnore = new PictureBox();
            pictureBox_Line = new PictureBox();
            pictureBox_Icon = new PictureBox();
            ((ISupportInitialize)radioGroup1.Properties).BeginInit();
            ((ISupportInitialize)pictureBoxIgnore).BeginInit();
            ((ISupportInitialize)pictureBox_Line).BeginInit();
            ((ISupportInitialize)pictureBox_Icon).BeginInit();
            SuspendLayout();
            // 
            // commandLink_performChange
            // 
            commandLink_performChange.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            commandLink_performChange.BackColor = Color.White;
            commandLink_performChange.Description = "Change ";
            commandLink_performChange.FlatStyle = FlatStyle.System;
            commandLink_performChange.Location = new Point(612, 395);
            commandLink_performChange.Name = "commandLink_performChange";
            commandLink_performChange.Size = new Size(217, 57);
            commandLink_performChange.TabIndex = 18;
            commandLink_performChange.TabStop = false;
            commandLink_performChange.Text = "Perform change";
            commandLink_performChange.UseVisualStyleBackColor = true;
            commandLink_performChange.Click += new EventHandler(commandLink_performChange_Click);
            // 
            // commandLink_komplexDetailsExit
            // 
            commandLink_komplexDetailsExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            commandLink_komplexDetailsExit.BackColor = Color.White;
            commandLink_komplexDetailsExit.Description = "Back without change";
            commandLink_komplexDetailsExit.FlatStyle = FlatStyle.System;
            commandLink_komplexDetailsExit.Location = new Point(612, 458);
            commandLink_komplexDetailsExit.Name = "commandLink_komplexDetailsExit";
            commandLink_komplexDetailsExit.Size = new Size(217, 57);
            commandLink_komplexDetailsExit.TabIndex = 17;
            commandLink_komplexDetailsExit.TabStop = false;
            commandLink_komplexDetailsExit.Text = "Exit";
            commandLink_komplexDetailsExit.UseVisualStyleBackColor = true;
            commandLink_komplexDetailsExit.Click += new EventHandler(commandLink_komplexDetailsExit_Click);
            // 
            // labelControl_Section
            // 
            labelControl_Section.Appearance.BackColor = Color.Transparent;
            labelControl_Section.Appearance.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelControl_Section.Location = new Point(39, 29);
            labelControl_Section.Name = "labelControl_Section";
            labelControl_Section.Size = new Size(57, 21);
            labelControl_Section.TabIndex = 23;
            labelControl_Section.Text = "Section";
            // 
            // labelControl_Description
            // 
            labelControl_Description.Appearance.BackColor = Color.Transparent;
            labelControl_Description.Appearance.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelControl_Description.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl_Description.Location = new Point(39, 70);
            labelControl_Description.Name = "labelControl_Description";
            labelControl_Description.Size = new Size(433, 17);
            labelControl_Description.TabIndex = 24;
            labelControl_Description.Text = "Description";
            // 
            // labelControl_Recommendation
            // 
            labelControl_Recommendation.Anchor = AnchorStyles.None;
            labelControl_Recommendation.Appearance.BackColor = Color.Transparent;
            labelControl_Recommendation.Appearance.Font = new Font("Segoe UI", 10F);
            labelControl_Recommendation.Location = new Point(272, 178);
            labelControl_Recommendation.Name = "labelControl_Recommendation";
            labelControl_Recommendation.Size = new Size(205, 17);
            labelControl_Recommendation.TabIndex = 27;
            labelControl_Recommendation.Text = "We recommend to keep it this way.";
            // 
            // labelControl_Analysis
            // 
            labelControl_Analysis.Anchor = AnchorStyles.None;
            labelControl_Analysis.Appearance.BackColor = Color.Transparent;
            labelControl_Analysis.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelControl_Analysis.Location = new Point(272, 155);
            labelControl_Analysis.Name = "labelControl_Analysis";
            labelControl_Analysis.Size = new Size(51, 16);
            labelControl_Analysis.TabIndex = 26;
            labelControl_Analysis.Text = "Analysis:";
            // 
            // labelControl_Status
            // 
            labelControl_Status.Anchor = AnchorStyles.None;
            labelControl_Status.Appearance.BackColor = Color.Transparent;
            labelControl_Status.Appearance.Font = new Font("Segoe UI", 10F);
            labelControl_Status.Appearance.ForeColor = Color.Black;
            labelControl_Status.Location = new Point(337, 154);
            labelControl_Status.Name = "labelControl_Status";
            labelControl_Status.Size = new Size(135, 17);
            labelControl_Status.TabIndex = 25;
            labelControl_Status.Text = "This feature is enabled.";
            // 
            // radioGroup1
            // 
            radioGroup1.Anchor = AnchorStyles.None;
            radioGroup1.AutoSizeInLayoutControl = true;
            radioGroup1.Location = new Point(272, 201);
            radioGroup1.MaximumSize = new Size(434, 191);
            radioGroup1.Name = "radioGroup1";
            radioGroup1.Properties.Appearance.BackColor = Color.Transparent;
            radioGroup1.Properties.Appearance.Options.UseBackColor = true;
            radioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Error")});
            radioGroup1.Size = new Size(434, 25);
            radioGroup1.TabIndex = 28;
            // 
            // toolTip1
            // 
            toolTip1.AutomaticDelay = 0;
            toolTip1.UseAnimation = false;
            toolTip1.UseFading = false;
            // 
            // pictureBoxIgnore
            // 
            pictureBoxIgnore.Cursor = Cursors.Hand;
            pictureBoxIgnore.Image = WinOpta.Properties.Resources.minus;
            pictureBoxIgnore.Location = new Point(22, 34);
            pictureBoxIgnore.Name = "pictureBoxIgnore";
            pictureBoxIgnore.Size = new Size(12, 12);
            pictureBoxIgnore.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxIgnore.TabIndex = 29;
            pictureBoxIgnore.TabStop = false;
            pictureBoxIgnore.Tag = "";
            pictureBoxIgnore.Click += new EventHandler(pictureBoxIgnore_Click);
            // 
            // pictureBox_Line
            // 
            pictureBox_Line.Location = new Point(29, 54);
            pictureBox_Line.Name = "pictureBox_Line";
            pictureBox_Line.Size = new Size(784, 10);
            pictureBox_Line.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_Line.TabIndex = 20;
            pictureBox_Line.TabStop = false;
            // 
            // pictureBox_Icon
            // 
            pictureBox_Icon.Anchor = AnchorStyles.None;
            pictureBox_Icon.BackColor = Color.Transparent;
            pictureBox_Icon.Image = WinOpta.Properties.Resources.Ok;
            pictureBox_Icon.Location = new Point(67, 155);
            pictureBox_Icon.Name = "pictureBox_Icon";
            pictureBox_Icon.Size = new Size(167, 179);
            pictureBox_Icon.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_Icon.TabIndex = 19;
            pictureBox_Icon.TabStop = false;
            // 
            // KomplexDetailsControl
            // 
            Appearance.BackColor = Color.White;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pictureBoxIgnore);
            Controls.Add(radioGroup1);
            Controls.Add(labelControl_Description);
            Controls.Add(labelControl_Recommendation);
            Controls.Add(labelControl_Section);
            Controls.Add(labelControl_Status);
            Controls.Add(labelControl_Analysis);
            Controls.Add(pictureBox_Line);
            Controls.Add(pictureBox_Icon);
            Controls.Add(commandLink_performChange);
            Controls.Add(commandLink_komplexDetailsExit);
            LookAndFeel.SkinName = "The Asphalt World";
            Name = "KomplexDetailsControl";
            Size = new Size(860, 540);
            ((ISupportInitialize)radioGroup1.Properties).EndInit();
            ((ISupportInitialize)pictureBoxIgnore).EndInit();
            ((ISupportInitialize)pictureBox_Line).EndInit();
            ((ISupportInitialize)pictureBox_Icon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
