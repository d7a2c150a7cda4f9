namespace WinOpta.GUI.Categories.Settings
{
    partial class WinOptaSettingsForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinOptaSettingsForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioGroup_AppTray = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButton_Ok = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox_Start = new System.Windows.Forms.GroupBox();
            this.groupBox_PowerNowStartMode = new System.Windows.Forms.GroupBox();
            this.radioGroup_PowerNow = new DevExpress.XtraEditors.RadioGroup();
            this.checkEdit_EnablePowerNow = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_EnableRamOptimizer = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Autostart = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_Minimizing = new System.Windows.Forms.GroupBox();
            this.checkEdit_MinimizingClosing = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Minimizing = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_Language = new System.Windows.Forms.GroupBox();
            this.linkLabelLanguageMissing = new System.Windows.Forms.LinkLabel();
            this.comboBox_Language = new System.Windows.Forms.ComboBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_AppTray.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_Start.SuspendLayout();
            this.groupBox_PowerNowStartMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_PowerNow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_EnablePowerNow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_EnableRamOptimizer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Autostart.Properties)).BeginInit();
            this.groupBox_Minimizing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MinimizingClosing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Minimizing.Properties)).BeginInit();
            this.groupBox_Language.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioGroup_AppTray);
            this.groupBox1.Location = new System.Drawing.Point(12, 127);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(648, 129);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Application Tray";
            // 
            // radioGroup_AppTray
            // 
            this.radioGroup_AppTray.Location = new System.Drawing.Point(17, 25);
            this.radioGroup_AppTray.Name = "radioGroup_AppTray";
            this.radioGroup_AppTray.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_AppTray.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_AppTray.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_AppTray.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Show always the tray icon."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Show tray icon if power mode or ram optimize mode is enabled.")});
            this.radioGroup_AppTray.Size = new System.Drawing.Size(590, 96);
            this.radioGroup_AppTray.TabIndex = 3;
            // 
            // simpleButton_Ok
            // 
            this.simpleButton_Ok.Location = new System.Drawing.Point(493, 507);
            this.simpleButton_Ok.Name = "simpleButton_Ok";
            this.simpleButton_Ok.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_Ok.TabIndex = 1;
            this.simpleButton_Ok.Text = "Ok";
            this.simpleButton_Ok.Click += new System.EventHandler(this.simpleButton_Ok_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Location = new System.Drawing.Point(585, 507);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_Cancel.TabIndex = 2;
            this.simpleButton_Cancel.Text = "Cancel";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WinOpta.Properties.Resources.advancedsettings;
            this.pictureBox1.Location = new System.Drawing.Point(585, 46);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(75, 71);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox_Start
            // 
            this.groupBox_Start.Controls.Add(this.groupBox_PowerNowStartMode);
            this.groupBox_Start.Controls.Add(this.checkEdit_EnablePowerNow);
            this.groupBox_Start.Controls.Add(this.checkEdit_EnableRamOptimizer);
            this.groupBox_Start.Controls.Add(this.checkEdit_Autostart);
            this.groupBox_Start.Location = new System.Drawing.Point(12, 262);
            this.groupBox_Start.Name = "groupBox_Start";
            this.groupBox_Start.Size = new System.Drawing.Size(648, 132);
            this.groupBox_Start.TabIndex = 4;
            this.groupBox_Start.TabStop = false;
            this.groupBox_Start.Text = "Start settings";
            // 
            // groupBox_PowerNowStartMode
            // 
            this.groupBox_PowerNowStartMode.Controls.Add(this.radioGroup_PowerNow);
            this.groupBox_PowerNowStartMode.Location = new System.Drawing.Point(337, 18);
            this.groupBox_PowerNowStartMode.Name = "groupBox_PowerNowStartMode";
            this.groupBox_PowerNowStartMode.Size = new System.Drawing.Size(305, 100);
            this.groupBox_PowerNowStartMode.TabIndex = 3;
            this.groupBox_PowerNowStartMode.TabStop = false;
            this.groupBox_PowerNowStartMode.Text = "PowerNow start mode";
            this.groupBox_PowerNowStartMode.Visible = false;
            // 
            // radioGroup_PowerNow
            // 
            this.radioGroup_PowerNow.Location = new System.Drawing.Point(6, 19);
            this.radioGroup_PowerNow.Name = "radioGroup_PowerNow";
            this.radioGroup_PowerNow.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_PowerNow.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Start with automatic PowerNow! Mode"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Start with manual PowerNow! Mode")});
            this.radioGroup_PowerNow.Size = new System.Drawing.Size(293, 75);
            this.radioGroup_PowerNow.TabIndex = 0;
            // 
            // checkEdit_EnablePowerNow
            // 
            this.checkEdit_EnablePowerNow.Location = new System.Drawing.Point(15, 98);
            this.checkEdit_EnablePowerNow.Name = "checkEdit_EnablePowerNow";
            this.checkEdit_EnablePowerNow.Properties.Caption = "Start PowerNow! Mode at WinOpta start.";
            this.checkEdit_EnablePowerNow.Size = new System.Drawing.Size(316, 20);
            this.checkEdit_EnablePowerNow.TabIndex = 2;
            this.checkEdit_EnablePowerNow.CheckedChanged += new System.EventHandler(this.checkEdit_EnablePowerNow_CheckedChanged);
            // 
            // checkEdit_EnableRamOptimizer
            // 
            this.checkEdit_EnableRamOptimizer.Location = new System.Drawing.Point(15, 64);
            this.checkEdit_EnableRamOptimizer.Name = "checkEdit_EnableRamOptimizer";
            this.checkEdit_EnableRamOptimizer.Properties.Caption = "Enable RamOptimizer at WinOpta start.";
            this.checkEdit_EnableRamOptimizer.Size = new System.Drawing.Size(316, 20);
            this.checkEdit_EnableRamOptimizer.TabIndex = 1;
            // 
            // checkEdit_Autostart
            // 
            this.checkEdit_Autostart.Location = new System.Drawing.Point(15, 28);
            this.checkEdit_Autostart.Name = "checkEdit_Autostart";
            this.checkEdit_Autostart.Properties.Caption = "Start WinOpta when Windows starts.";
            this.checkEdit_Autostart.Size = new System.Drawing.Size(316, 20);
            this.checkEdit_Autostart.TabIndex = 0;
            // 
            // groupBox_Minimizing
            // 
            this.groupBox_Minimizing.Controls.Add(this.checkEdit_MinimizingClosing);
            this.groupBox_Minimizing.Controls.Add(this.checkEdit_Minimizing);
            this.groupBox_Minimizing.Location = new System.Drawing.Point(12, 400);
            this.groupBox_Minimizing.Name = "groupBox_Minimizing";
            this.groupBox_Minimizing.Size = new System.Drawing.Size(648, 101);
            this.groupBox_Minimizing.TabIndex = 5;
            this.groupBox_Minimizing.TabStop = false;
            this.groupBox_Minimizing.Text = "Minimizing";
            // 
            // checkEdit_MinimizingClosing
            // 
            this.checkEdit_MinimizingClosing.AutoSizeInLayoutControl = true;
            this.checkEdit_MinimizingClosing.Location = new System.Drawing.Point(15, 61);
            this.checkEdit_MinimizingClosing.Name = "checkEdit_MinimizingClosing";
            this.checkEdit_MinimizingClosing.Properties.Caption = "Minimize instead of closing if click on X in the MainWindow. Application can be c" +
                "losed over the context menu.";
            this.checkEdit_MinimizingClosing.Size = new System.Drawing.Size(611, 20);
            this.checkEdit_MinimizingClosing.TabIndex = 1;
            // 
            // checkEdit_Minimizing
            // 
            this.checkEdit_Minimizing.Location = new System.Drawing.Point(15, 29);
            this.checkEdit_Minimizing.Name = "checkEdit_Minimizing";
            this.checkEdit_Minimizing.Properties.Caption = "Minimize the application to tray, if is visible.";
            this.checkEdit_Minimizing.Size = new System.Drawing.Size(611, 20);
            this.checkEdit_Minimizing.TabIndex = 0;
            // 
            // groupBox_Language
            // 
            this.groupBox_Language.Controls.Add(this.linkLabelLanguageMissing);
            this.groupBox_Language.Controls.Add(this.comboBox_Language);
            this.groupBox_Language.Location = new System.Drawing.Point(12, 43);
            this.groupBox_Language.Name = "groupBox_Language";
            this.groupBox_Language.Size = new System.Drawing.Size(567, 78);
            this.groupBox_Language.TabIndex = 6;
            this.groupBox_Language.TabStop = false;
            this.groupBox_Language.Text = "Language";
            // 
            // linkLabelLanguageMissing
            // 
            this.linkLabelLanguageMissing.AutoSize = true;
            this.linkLabelLanguageMissing.Location = new System.Drawing.Point(16, 52);
            this.linkLabelLanguageMissing.Name = "linkLabelLanguageMissing";
            this.linkLabelLanguageMissing.Size = new System.Drawing.Size(91, 13);
            this.linkLabelLanguageMissing.TabIndex = 1;
            this.linkLabelLanguageMissing.TabStop = true;
            this.linkLabelLanguageMissing.Text = "Language missing";
            this.linkLabelLanguageMissing.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLanguageMissing_LinkClicked);
            // 
            // comboBox_Language
            // 
            this.comboBox_Language.DataSource = this.bindingSource1;
            this.comboBox_Language.DisplayMember = "LanguageName";
            this.comboBox_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Language.FormattingEnabled = true;
            this.comboBox_Language.Location = new System.Drawing.Point(17, 28);
            this.comboBox_Language.Name = "comboBox_Language";
            this.comboBox_Language.Size = new System.Drawing.Size(204, 21);
            this.comboBox_Language.TabIndex = 0;
            this.comboBox_Language.ValueMember = "LanguageId";
            this.comboBox_Language.SelectedIndexChanged += new System.EventHandler(this.comboBox_Language_SelectedIndexChanged);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(AbFlexTrans.LanguageInfo);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(672, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(49, 22);
            this.toolStripLabel1.Text = "Settings";
            // 
            // WinOptaSettingsForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 535);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox_Language);
            this.Controls.Add(this.groupBox_Minimizing);
            this.Controls.Add(this.groupBox_Start);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_Ok);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "McSkin";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WinOptaSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WinOpta Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WinOptaSettingsForm_FormClosing);
            this.Load += new System.EventHandler(this.WinOptaSettingsForm_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_AppTray.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_Start.ResumeLayout(false);
            this.groupBox_PowerNowStartMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_PowerNow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_EnablePowerNow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_EnableRamOptimizer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Autostart.Properties)).EndInit();
            this.groupBox_Minimizing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MinimizingClosing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Minimizing.Properties)).EndInit();
            this.groupBox_Language.ResumeLayout(false);
            this.groupBox_Language.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.RadioGroup radioGroup_AppTray;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ok;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox_Start;
        private DevExpress.XtraEditors.CheckEdit checkEdit_EnablePowerNow;
        private DevExpress.XtraEditors.CheckEdit checkEdit_EnableRamOptimizer;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Autostart;
        private System.Windows.Forms.GroupBox groupBox_Minimizing;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Minimizing;
        private System.Windows.Forms.GroupBox groupBox_PowerNowStartMode;
        private DevExpress.XtraEditors.RadioGroup radioGroup_PowerNow;
        private DevExpress.XtraEditors.CheckEdit checkEdit_MinimizingClosing;
        private System.Windows.Forms.GroupBox groupBox_Language;
        private System.Windows.Forms.ComboBox comboBox_Language;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.LinkLabel linkLabelLanguageMissing;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    }
}
