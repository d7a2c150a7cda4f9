namespace WinOpta.GUI.Categories.Performance
{
  partial class WinOptaPerformanceForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinOptaPerformanceForm));
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripLabel_Section = new System.Windows.Forms.ToolStripLabel();
      this.toolStripButton_Loading = new System.Windows.Forms.ToolStripButton();
      this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
      this.xtraTabPage_Main = new DevExpress.XtraTab.XtraTabPage();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
      this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
      this.performanceManagerControl_Problems = new WinOptaPerformanceControl();
      this.performanceManagerControl_Visual = new WinOptaPerformanceControl();
      this.performanceManagerControl_System = new WinOptaPerformanceControl();
      this.performanceManagerControl_Ram = new WinOptaPerformanceControl();
      this.performanceManagerControl_Ntfs = new WinOptaPerformanceControl();
      this.performanceManagerControl_Network = new WinOptaPerformanceControl();
      this.performanceManagerControl_Boot = new WinOptaPerformanceControl();
      this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
      this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl_SettingsDisabled = new DevExpress.XtraEditors.LabelControl();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl_SettingsEnabled = new DevExpress.XtraEditors.LabelControl();
      this.commandLink_performAllRecommended = new Vista_Api.CommandLink();
      this.pictureBox3 = new System.Windows.Forms.PictureBox();
      this.commandLink_Exit = new Vista_Api.CommandLink();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.xtraTabPage_Details = new DevExpress.XtraTab.XtraTabPage();
      this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
      this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
      this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
      this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
      this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl_disabled = new DevExpress.XtraEditors.LabelControl();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl_enabled = new DevExpress.XtraEditors.LabelControl();
      this.commandLink_ToMain = new Vista_Api.CommandLink();
      this.commandLink2 = new Vista_Api.CommandLink();
      this.pictureBox4 = new System.Windows.Forms.PictureBox();
      this.pictureBox5 = new System.Windows.Forms.PictureBox();
      this.xtraTabPage_KomplexOptimizer = new DevExpress.XtraTab.XtraTabPage();
      this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
      this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
      this.labelControl_Analysis = new DevExpress.XtraEditors.LabelControl();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.pictureBox8 = new System.Windows.Forms.PictureBox();
      this.commandLink_BackToRam = new Vista_Api.CommandLink();
      this.pictureBox9 = new System.Windows.Forms.PictureBox();
      this.xtraScrollableControl3 = new DevExpress.XtraEditors.XtraScrollableControl();
      this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.commandLink3 = new Vista_Api.CommandLink();
      this.commandLink4 = new Vista_Api.CommandLink();
      this.pictureBox6 = new System.Windows.Forms.PictureBox();
      this.pictureBox7 = new System.Windows.Forms.PictureBox();
      this.toolStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
      this.xtraTabControl1.SuspendLayout();
      this.xtraTabPage_Main.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
      this.panelControl8.SuspendLayout();
      this.xtraScrollableControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
      this.panelControl3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      this.xtraTabPage_Details.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
      this.panelControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
      this.panelControl9.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
      this.panelControl4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
      this.xtraTabPage_KomplexOptimizer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
      this.panelControl6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel_Section,
            this.toolStripButton_Loading});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(874, 25);
      this.toolStrip1.TabIndex = 0;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // toolStripLabel_Section
      // 
      this.toolStripLabel_Section.ForeColor = System.Drawing.SystemColors.ControlText;
      this.toolStripLabel_Section.Name = "toolStripLabel_Section";
      this.toolStripLabel_Section.Size = new System.Drawing.Size(118, 22);
      this.toolStripLabel_Section.Text = "Performance-Tuning";
      // 
      // toolStripButton_Loading
      // 
      this.toolStripButton_Loading.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripButton_Loading.Image = global::WinOpta.Properties.Resources.ani_loading;
      this.toolStripButton_Loading.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_Loading.Name = "toolStripButton_Loading";
      this.toolStripButton_Loading.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.toolStripButton_Loading.Size = new System.Drawing.Size(82, 22);
      this.toolStripButton_Loading.Text = "Loading ...";
      this.toolStripButton_Loading.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      // 
      // xtraTabControl1
      // 
      this.xtraTabControl1.Appearance.BackColor = System.Drawing.Color.Gainsboro;
      this.xtraTabControl1.Appearance.Options.UseBackColor = true;
      this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xtraTabControl1.Location = new System.Drawing.Point(0, 25);
      this.xtraTabControl1.LookAndFeel.SkinName = "Money Twins";
      this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
      this.xtraTabControl1.Name = "xtraTabControl1";
      this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_Main;
      this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
      this.xtraTabControl1.Size = new System.Drawing.Size(874, 560);
      this.xtraTabControl1.TabIndex = 1;
      this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Main,
            this.xtraTabPage_Details,
            this.xtraTabPage_KomplexOptimizer});
      // 
      // xtraTabPage_Main
      // 
      this.xtraTabPage_Main.Appearance.PageClient.BackColor = System.Drawing.Color.Transparent;
      this.xtraTabPage_Main.Appearance.PageClient.Options.UseBackColor = true;
      this.xtraTabPage_Main.Controls.Add(this.panelControl1);
      this.xtraTabPage_Main.Name = "xtraTabPage_Main";
      this.xtraTabPage_Main.Size = new System.Drawing.Size(872, 558);
      this.xtraTabPage_Main.Text = "Main";
      // 
      // panelControl1
      // 
      this.panelControl1.Controls.Add(this.panelControl8);
      this.panelControl1.Controls.Add(this.panelControl3);
      this.panelControl1.Controls.Add(this.commandLink_performAllRecommended);
      this.panelControl1.Controls.Add(this.pictureBox3);
      this.panelControl1.Controls.Add(this.commandLink_Exit);
      this.panelControl1.Controls.Add(this.pictureBox2);
      this.panelControl1.Location = new System.Drawing.Point(0, 0);
      this.panelControl1.LookAndFeel.SkinName = "The Asphalt World";
      this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(870, 556);
      this.panelControl1.TabIndex = 0;
      // 
      // panelControl8
      // 
      this.panelControl8.Controls.Add(this.xtraScrollableControl1);
      this.panelControl8.Location = new System.Drawing.Point(5, 6);
      this.panelControl8.Name = "panelControl8";
      this.panelControl8.Size = new System.Drawing.Size(636, 460);
      this.panelControl8.TabIndex = 14;
      // 
      // xtraScrollableControl1
      // 
      this.xtraScrollableControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
      this.xtraScrollableControl1.Controls.Add(this.performanceManagerControl_Problems);
      this.xtraScrollableControl1.Controls.Add(this.performanceManagerControl_Visual);
      this.xtraScrollableControl1.Controls.Add(this.performanceManagerControl_System);
      this.xtraScrollableControl1.Controls.Add(this.performanceManagerControl_Ram);
      this.xtraScrollableControl1.Controls.Add(this.performanceManagerControl_Ntfs);
      this.xtraScrollableControl1.Controls.Add(this.performanceManagerControl_Network);
      this.xtraScrollableControl1.Controls.Add(this.performanceManagerControl_Boot);
      this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xtraScrollableControl1.Location = new System.Drawing.Point(2, 2);
      this.xtraScrollableControl1.LookAndFeel.UseDefaultLookAndFeel = false;
      this.xtraScrollableControl1.LookAndFeel.UseWindowsXPTheme = true;
      this.xtraScrollableControl1.Name = "xtraScrollableControl1";
      this.xtraScrollableControl1.Size = new System.Drawing.Size(632, 456);
      this.xtraScrollableControl1.TabIndex = 7;
      // 
      // performanceManagerControl_Problems
      // 
      this.performanceManagerControl_Problems.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.performanceManagerControl_Problems.Appearance.Options.UseBackColor = true;
      this.performanceManagerControl_Problems.Dock = System.Windows.Forms.DockStyle.Top;
      this.performanceManagerControl_Problems.Location = new System.Drawing.Point(0, 690);
      this.performanceManagerControl_Problems.Name = "performanceManagerControl_Problems";
      this.performanceManagerControl_Problems.NoDetails = false;
      this.performanceManagerControl_Problems.Recommendations = 0;
      this.performanceManagerControl_Problems.Section = "Problems";
      this.performanceManagerControl_Problems.Size = new System.Drawing.Size(615, 115);
      this.performanceManagerControl_Problems.TabIndex = 6;
      this.performanceManagerControl_Problems.showDetails += new ShowDetails(this.performanceManagerControl_Problems_showDetails);
      // 
      // performanceManagerControl_Visual
      // 
      this.performanceManagerControl_Visual.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.performanceManagerControl_Visual.Appearance.Options.UseBackColor = true;
      this.performanceManagerControl_Visual.Dock = System.Windows.Forms.DockStyle.Top;
      this.performanceManagerControl_Visual.Location = new System.Drawing.Point(0, 575);
      this.performanceManagerControl_Visual.Name = "performanceManagerControl_Visual";
      this.performanceManagerControl_Visual.NoDetails = false;
      this.performanceManagerControl_Visual.Recommendations = 0;
      this.performanceManagerControl_Visual.Section = "Visual styles";
      this.performanceManagerControl_Visual.Size = new System.Drawing.Size(615, 115);
      this.performanceManagerControl_Visual.TabIndex = 5;
      this.performanceManagerControl_Visual.showDetails += new ShowDetails(this.performanceManagerControl_Visual_showDetails);
      // 
      // performanceManagerControl_System
      // 
      this.performanceManagerControl_System.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.performanceManagerControl_System.Appearance.Options.UseBackColor = true;
      this.performanceManagerControl_System.Dock = System.Windows.Forms.DockStyle.Top;
      this.performanceManagerControl_System.Location = new System.Drawing.Point(0, 460);
      this.performanceManagerControl_System.Name = "performanceManagerControl_System";
      this.performanceManagerControl_System.NoDetails = false;
      this.performanceManagerControl_System.Recommendations = 0;
      this.performanceManagerControl_System.Section = "System";
      this.performanceManagerControl_System.Size = new System.Drawing.Size(615, 115);
      this.performanceManagerControl_System.TabIndex = 4;
      this.performanceManagerControl_System.showDetails += new ShowDetails(this.performanceManagerControl_System_showDetails);
      // 
      // performanceManagerControl_Ram
      // 
      this.performanceManagerControl_Ram.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.performanceManagerControl_Ram.Appearance.Options.UseBackColor = true;
      this.performanceManagerControl_Ram.Dock = System.Windows.Forms.DockStyle.Top;
      this.performanceManagerControl_Ram.Location = new System.Drawing.Point(0, 345);
      this.performanceManagerControl_Ram.Name = "performanceManagerControl_Ram";
      this.performanceManagerControl_Ram.NoDetails = false;
      this.performanceManagerControl_Ram.Recommendations = 0;
      this.performanceManagerControl_Ram.Section = "Ram";
      this.performanceManagerControl_Ram.Size = new System.Drawing.Size(615, 115);
      this.performanceManagerControl_Ram.TabIndex = 3;
      this.performanceManagerControl_Ram.showDetails += new ShowDetails(this.performanceManagerControl_Ram_showDetails);
      // 
      // performanceManagerControl_Ntfs
      // 
      this.performanceManagerControl_Ntfs.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.performanceManagerControl_Ntfs.Appearance.Options.UseBackColor = true;
      this.performanceManagerControl_Ntfs.Dock = System.Windows.Forms.DockStyle.Top;
      this.performanceManagerControl_Ntfs.Location = new System.Drawing.Point(0, 230);
      this.performanceManagerControl_Ntfs.Name = "performanceManagerControl_Ntfs";
      this.performanceManagerControl_Ntfs.NoDetails = false;
      this.performanceManagerControl_Ntfs.Recommendations = 0;
      this.performanceManagerControl_Ntfs.Section = "Ntfs";
      this.performanceManagerControl_Ntfs.Size = new System.Drawing.Size(615, 115);
      this.performanceManagerControl_Ntfs.TabIndex = 2;
      this.performanceManagerControl_Ntfs.showDetails += new ShowDetails(this.performanceManagerControl_Ntfs_showDetails);
      // 
      // performanceManagerControl_Network
      // 
      this.performanceManagerControl_Network.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.performanceManagerControl_Network.Appearance.Options.UseBackColor = true;
      this.performanceManagerControl_Network.Dock = System.Windows.Forms.DockStyle.Top;
      this.performanceManagerControl_Network.Location = new System.Drawing.Point(0, 115);
      this.performanceManagerControl_Network.Name = "performanceManagerControl_Network";
      this.performanceManagerControl_Network.NoDetails = false;
      this.performanceManagerControl_Network.Recommendations = 0;
      this.performanceManagerControl_Network.Section = "Network";
      this.performanceManagerControl_Network.Size = new System.Drawing.Size(615, 115);
      this.performanceManagerControl_Network.TabIndex = 1;
      this.performanceManagerControl_Network.showDetails += new ShowDetails(this.performanceManagerControl_Network_showDetails);
      // 
      // performanceManagerControl_Boot
      // 
      this.performanceManagerControl_Boot.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.performanceManagerControl_Boot.Appearance.Options.UseBackColor = true;
      this.performanceManagerControl_Boot.Dock = System.Windows.Forms.DockStyle.Top;
      this.performanceManagerControl_Boot.Location = new System.Drawing.Point(0, 0);
      this.performanceManagerControl_Boot.Name = "performanceManagerControl_Boot";
      this.performanceManagerControl_Boot.NoDetails = false;
      this.performanceManagerControl_Boot.Recommendations = 0;
      this.performanceManagerControl_Boot.Section = "Boot";
      this.performanceManagerControl_Boot.Size = new System.Drawing.Size(615, 115);
      this.performanceManagerControl_Boot.TabIndex = 0;
      this.performanceManagerControl_Boot.showDetails += new ShowDetails(this.performanceManagerControl_Boot_showDetails);
      // 
      // panelControl3
      // 
      this.panelControl3.ContentImage = global::WinOpta.Properties.Resources.PerformanceBox;
      this.panelControl3.Controls.Add(this.labelControl6);
      this.panelControl3.Controls.Add(this.labelControl_SettingsDisabled);
      this.panelControl3.Controls.Add(this.labelControl5);
      this.panelControl3.Controls.Add(this.labelControl_SettingsEnabled);
      this.panelControl3.Location = new System.Drawing.Point(5, 476);
      this.panelControl3.LookAndFeel.SkinName = "The Asphalt World";
      this.panelControl3.LookAndFeel.UseDefaultLookAndFeel = false;
      this.panelControl3.Name = "panelControl3";
      this.panelControl3.Size = new System.Drawing.Size(253, 63);
      this.panelControl3.TabIndex = 13;
      // 
      // labelControl6
      // 
      this.labelControl6.Location = new System.Drawing.Point(37, 35);
      this.labelControl6.Name = "labelControl6";
      this.labelControl6.Size = new System.Drawing.Size(98, 13);
      this.labelControl6.TabIndex = 1;
      this.labelControl6.Text = "settings unoptimized";
      // 
      // labelControl_SettingsDisabled
      // 
      this.labelControl_SettingsDisabled.Location = new System.Drawing.Point(14, 35);
      this.labelControl_SettingsDisabled.Name = "labelControl_SettingsDisabled";
      this.labelControl_SettingsDisabled.Size = new System.Drawing.Size(12, 13);
      this.labelControl_SettingsDisabled.TabIndex = 1;
      this.labelControl_SettingsDisabled.Text = "20";
      // 
      // labelControl5
      // 
      this.labelControl5.Location = new System.Drawing.Point(37, 15);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(86, 13);
      this.labelControl5.TabIndex = 0;
      this.labelControl5.Text = "settings optimized";
      // 
      // labelControl_SettingsEnabled
      // 
      this.labelControl_SettingsEnabled.Location = new System.Drawing.Point(14, 16);
      this.labelControl_SettingsEnabled.Name = "labelControl_SettingsEnabled";
      this.labelControl_SettingsEnabled.Size = new System.Drawing.Size(6, 13);
      this.labelControl_SettingsEnabled.TabIndex = 0;
      this.labelControl_SettingsEnabled.Text = "5";
      // 
      // commandLink_performAllRecommended
      // 
      this.commandLink_performAllRecommended.BackColor = System.Drawing.Color.White;
      this.commandLink_performAllRecommended.Description = "13 recommended changes";
      this.commandLink_performAllRecommended.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.commandLink_performAllRecommended.Location = new System.Drawing.Point(406, 482);
      this.commandLink_performAllRecommended.Name = "commandLink_performAllRecommended";
      this.commandLink_performAllRecommended.Size = new System.Drawing.Size(237, 57);
      this.commandLink_performAllRecommended.TabIndex = 11;
      this.commandLink_performAllRecommended.TabStop = false;
      this.commandLink_performAllRecommended.Text = "Perform";
      this.commandLink_performAllRecommended.UseVisualStyleBackColor = true;
      this.commandLink_performAllRecommended.Click += new System.EventHandler(this.commandLink_performAllRecommended_Click);
      // 
      // pictureBox3
      // 
      this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
      this.pictureBox3.Image = global::WinOpta.Properties.Resources.RedButton;
      this.pictureBox3.Location = new System.Drawing.Point(323, 489);
      this.pictureBox3.Name = "pictureBox3";
      this.pictureBox3.Size = new System.Drawing.Size(100, 50);
      this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBox3.TabIndex = 12;
      this.pictureBox3.TabStop = false;
      // 
      // commandLink_Exit
      // 
      this.commandLink_Exit.BackColor = System.Drawing.Color.White;
      this.commandLink_Exit.Description = null;
      this.commandLink_Exit.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.commandLink_Exit.Location = new System.Drawing.Point(666, 483);
      this.commandLink_Exit.Name = "commandLink_Exit";
      this.commandLink_Exit.Size = new System.Drawing.Size(194, 57);
      this.commandLink_Exit.TabIndex = 10;
      this.commandLink_Exit.TabStop = false;
      this.commandLink_Exit.Text = "Exit";
      this.commandLink_Exit.UseVisualStyleBackColor = true;
      this.commandLink_Exit.Click += new System.EventHandler(this.commandLink_Exit_Click);
      // 
      // pictureBox2
      // 
      this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
      this.pictureBox2.Image = global::WinOpta.Properties.Resources.mechanics;
      this.pictureBox2.Location = new System.Drawing.Point(666, 6);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(194, 283);
      this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBox2.TabIndex = 7;
      this.pictureBox2.TabStop = false;
      // 
      // xtraTabPage_Details
      // 
      this.xtraTabPage_Details.Controls.Add(this.panelControl2);
      this.xtraTabPage_Details.Name = "xtraTabPage_Details";
      this.xtraTabPage_Details.Size = new System.Drawing.Size(872, 558);
      this.xtraTabPage_Details.Text = "Details";
      // 
      // panelControl2
      // 
      this.panelControl2.Controls.Add(this.panelControl9);
      this.panelControl2.Controls.Add(this.panelControl4);
      this.panelControl2.Controls.Add(this.commandLink_ToMain);
      this.panelControl2.Controls.Add(this.commandLink2);
      this.panelControl2.Controls.Add(this.pictureBox4);
      this.panelControl2.Controls.Add(this.pictureBox5);
      this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelControl2.Location = new System.Drawing.Point(0, 0);
      this.panelControl2.LookAndFeel.SkinName = "The Asphalt World";
      this.panelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
      this.panelControl2.Name = "panelControl2";
      this.panelControl2.Size = new System.Drawing.Size(870, 556);
      this.panelControl2.TabIndex = 1;
      // 
      // panelControl9
      // 
      this.panelControl9.Controls.Add(this.xtraScrollableControl2);
      this.panelControl9.Location = new System.Drawing.Point(5, 6);
      this.panelControl9.Name = "panelControl9";
      this.panelControl9.Size = new System.Drawing.Size(636, 460);
      this.panelControl9.TabIndex = 20;
      // 
      // xtraScrollableControl2
      // 
      this.xtraScrollableControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.xtraScrollableControl2.Appearance.Options.UseBackColor = true;
      this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xtraScrollableControl2.Location = new System.Drawing.Point(2, 2);
      this.xtraScrollableControl2.LookAndFeel.UseDefaultLookAndFeel = false;
      this.xtraScrollableControl2.LookAndFeel.UseWindowsXPTheme = true;
      this.xtraScrollableControl2.Name = "xtraScrollableControl2";
      this.xtraScrollableControl2.Size = new System.Drawing.Size(632, 456);
      this.xtraScrollableControl2.TabIndex = 8;
      // 
      // panelControl4
      // 
      this.panelControl4.ContentImage = global::WinOpta.Properties.Resources.PerformanceBox;
      this.panelControl4.Controls.Add(this.labelControl8);
      this.panelControl4.Controls.Add(this.labelControl_disabled);
      this.panelControl4.Controls.Add(this.labelControl7);
      this.panelControl4.Controls.Add(this.labelControl_enabled);
      this.panelControl4.Location = new System.Drawing.Point(5, 476);
      this.panelControl4.LookAndFeel.SkinName = "The Asphalt World";
      this.panelControl4.LookAndFeel.UseDefaultLookAndFeel = false;
      this.panelControl4.Name = "panelControl4";
      this.panelControl4.Size = new System.Drawing.Size(224, 63);
      this.panelControl4.TabIndex = 18;
      // 
      // labelControl8
      // 
      this.labelControl8.Location = new System.Drawing.Point(32, 36);
      this.labelControl8.Name = "labelControl8";
      this.labelControl8.Size = new System.Drawing.Size(98, 13);
      this.labelControl8.TabIndex = 1;
      this.labelControl8.Text = "settings unoptimized";
      // 
      // labelControl_disabled
      // 
      this.labelControl_disabled.Location = new System.Drawing.Point(14, 36);
      this.labelControl_disabled.Name = "labelControl_disabled";
      this.labelControl_disabled.Size = new System.Drawing.Size(12, 13);
      this.labelControl_disabled.TabIndex = 1;
      this.labelControl_disabled.Text = "20";
      // 
      // labelControl7
      // 
      this.labelControl7.Location = new System.Drawing.Point(32, 17);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(86, 13);
      this.labelControl7.TabIndex = 0;
      this.labelControl7.Text = "settings optimized";
      // 
      // labelControl_enabled
      // 
      this.labelControl_enabled.Location = new System.Drawing.Point(14, 16);
      this.labelControl_enabled.Name = "labelControl_enabled";
      this.labelControl_enabled.Size = new System.Drawing.Size(6, 13);
      this.labelControl_enabled.TabIndex = 0;
      this.labelControl_enabled.Text = "5";
      // 
      // commandLink_ToMain
      // 
      this.commandLink_ToMain.BackColor = System.Drawing.Color.White;
      this.commandLink_ToMain.Description = null;
      this.commandLink_ToMain.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.commandLink_ToMain.Location = new System.Drawing.Point(666, 486);
      this.commandLink_ToMain.Name = "commandLink_ToMain";
      this.commandLink_ToMain.Size = new System.Drawing.Size(194, 57);
      this.commandLink_ToMain.TabIndex = 15;
      this.commandLink_ToMain.TabStop = false;
      this.commandLink_ToMain.Text = "Main Menu";
      this.commandLink_ToMain.UseVisualStyleBackColor = true;
      this.commandLink_ToMain.Click += new System.EventHandler(this.commandLink_ToMain_Click);
      // 
      // commandLink2
      // 
      this.commandLink2.BackColor = System.Drawing.Color.White;
      this.commandLink2.Description = "13 recommended changes";
      this.commandLink2.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.commandLink2.Location = new System.Drawing.Point(406, 485);
      this.commandLink2.Name = "commandLink2";
      this.commandLink2.Size = new System.Drawing.Size(237, 57);
      this.commandLink2.TabIndex = 16;
      this.commandLink2.TabStop = false;
      this.commandLink2.Text = "Perform";
      this.commandLink2.UseVisualStyleBackColor = true;
      this.commandLink2.Click += new System.EventHandler(this.commandLink2_Click);
      // 
      // pictureBox4
      // 
      this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
      this.pictureBox4.Image = global::WinOpta.Properties.Resources.RedButton;
      this.pictureBox4.Location = new System.Drawing.Point(323, 492);
      this.pictureBox4.Name = "pictureBox4";
      this.pictureBox4.Size = new System.Drawing.Size(100, 50);
      this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBox4.TabIndex = 17;
      this.pictureBox4.TabStop = false;
      // 
      // pictureBox5
      // 
      this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
      this.pictureBox5.Image = global::WinOpta.Properties.Resources.mechanics;
      this.pictureBox5.Location = new System.Drawing.Point(666, 6);
      this.pictureBox5.Name = "pictureBox5";
      this.pictureBox5.Size = new System.Drawing.Size(194, 283);
      this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBox5.TabIndex = 14;
      this.pictureBox5.TabStop = false;
      // 
      // xtraTabPage_KomplexOptimizer
      // 
      this.xtraTabPage_KomplexOptimizer.Controls.Add(this.panelControl7);
      this.xtraTabPage_KomplexOptimizer.Name = "xtraTabPage_KomplexOptimizer";
      this.xtraTabPage_KomplexOptimizer.Size = new System.Drawing.Size(872, 558);
      this.xtraTabPage_KomplexOptimizer.Text = "RamOptimizer";
      // 
      // panelControl7
      // 
      this.panelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelControl7.Location = new System.Drawing.Point(0, 0);
      this.panelControl7.LookAndFeel.SkinName = "The Asphalt World";
      this.panelControl7.LookAndFeel.UseDefaultLookAndFeel = false;
      this.panelControl7.Name = "panelControl7";
      this.panelControl7.Size = new System.Drawing.Size(870, 556);
      this.panelControl7.TabIndex = 3;
      // 
      // panelControl5
      // 
      this.panelControl5.Location = new System.Drawing.Point(0, 0);
      this.panelControl5.Name = "panelControl5";
      this.panelControl5.Size = new System.Drawing.Size(200, 100);
      this.panelControl5.TabIndex = 0;
      // 
      // labelControl_Analysis
      // 
      this.labelControl_Analysis.Appearance.BackColor = System.Drawing.Color.White;
      this.labelControl_Analysis.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.labelControl_Analysis.LineColor = System.Drawing.Color.White;
      this.labelControl_Analysis.Location = new System.Drawing.Point(289, 172);
      this.labelControl_Analysis.Name = "labelControl_Analysis";
      this.labelControl_Analysis.Size = new System.Drawing.Size(56, 20);
      this.labelControl_Analysis.TabIndex = 22;
      this.labelControl_Analysis.Text = "Analysis:";
      // 
      // labelControl4
      // 
      this.labelControl4.Appearance.BackColor = System.Drawing.Color.White;
      this.labelControl4.Location = new System.Drawing.Point(57, 104);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(92, 13);
      this.labelControl4.TabIndex = 20;
      this.labelControl4.Text = "Prefech description";
      // 
      // labelControl3
      // 
      this.labelControl3.Appearance.BackColor = System.Drawing.Color.White;
      this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.labelControl3.Location = new System.Drawing.Point(57, 69);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(50, 16);
      this.labelControl3.TabIndex = 19;
      this.labelControl3.Text = "Prefech";
      // 
      // pictureBox8
      // 
      this.pictureBox8.Image = global::WinOpta.Properties.Resources.Line;
      this.pictureBox8.Location = new System.Drawing.Point(54, 88);
      this.pictureBox8.Name = "pictureBox8";
      this.pictureBox8.Size = new System.Drawing.Size(300, 3);
      this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox8.TabIndex = 17;
      this.pictureBox8.TabStop = false;
      // 
      // commandLink_BackToRam
      // 
      this.commandLink_BackToRam.BackColor = System.Drawing.Color.White;
      this.commandLink_BackToRam.Description = null;
      this.commandLink_BackToRam.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.commandLink_BackToRam.Location = new System.Drawing.Point(0, 0);
      this.commandLink_BackToRam.Name = "commandLink_BackToRam";
      this.commandLink_BackToRam.Size = new System.Drawing.Size(400, 72);
      this.commandLink_BackToRam.TabIndex = 0;
      this.commandLink_BackToRam.TabStop = false;
      this.commandLink_BackToRam.Text = null;
      this.commandLink_BackToRam.UseVisualStyleBackColor = false;
      // 
      // pictureBox9
      // 
      this.pictureBox9.BackColor = System.Drawing.Color.Transparent;
      this.pictureBox9.Image = global::WinOpta.Properties.Resources.Border;
      this.pictureBox9.Location = new System.Drawing.Point(34, 44);
      this.pictureBox9.Name = "pictureBox9";
      this.pictureBox9.Size = new System.Drawing.Size(530, 430);
      this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBox9.TabIndex = 18;
      this.pictureBox9.TabStop = false;
      // 
      // xtraScrollableControl3
      // 
      this.xtraScrollableControl3.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.xtraScrollableControl3.Appearance.Options.UseBackColor = true;
      this.xtraScrollableControl3.Location = new System.Drawing.Point(6, 6);
      this.xtraScrollableControl3.Name = "xtraScrollableControl3";
      this.xtraScrollableControl3.Size = new System.Drawing.Size(636, 460);
      this.xtraScrollableControl3.TabIndex = 8;
      // 
      // panelControl6
      // 
      this.panelControl6.ContentImage = global::WinOpta.Properties.Resources.PerformanceBox;
      this.panelControl6.Controls.Add(this.labelControl1);
      this.panelControl6.Controls.Add(this.labelControl2);
      this.panelControl6.Location = new System.Drawing.Point(5, 479);
      this.panelControl6.LookAndFeel.SkinName = "The Asphalt World";
      this.panelControl6.LookAndFeel.UseDefaultLookAndFeel = false;
      this.panelControl6.Name = "panelControl6";
      this.panelControl6.Size = new System.Drawing.Size(129, 63);
      this.panelControl6.TabIndex = 18;
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(14, 36);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(95, 13);
      this.labelControl1.TabIndex = 1;
      this.labelControl1.Text = "20 settings disabled";
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(14, 16);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(88, 13);
      this.labelControl2.TabIndex = 0;
      this.labelControl2.Text = "5 settings enabled";
      // 
      // commandLink3
      // 
      this.commandLink3.BackColor = System.Drawing.Color.White;
      this.commandLink3.Description = null;
      this.commandLink3.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.commandLink3.Location = new System.Drawing.Point(666, 486);
      this.commandLink3.Name = "commandLink3";
      this.commandLink3.Size = new System.Drawing.Size(194, 57);
      this.commandLink3.TabIndex = 15;
      this.commandLink3.TabStop = false;
      this.commandLink3.Text = "Main Menu";
      this.commandLink3.UseVisualStyleBackColor = true;
      // 
      // commandLink4
      // 
      this.commandLink4.BackColor = System.Drawing.Color.White;
      this.commandLink4.Description = "13 recommended changes";
      this.commandLink4.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.commandLink4.Location = new System.Drawing.Point(406, 485);
      this.commandLink4.Name = "commandLink4";
      this.commandLink4.Size = new System.Drawing.Size(237, 57);
      this.commandLink4.TabIndex = 16;
      this.commandLink4.TabStop = false;
      this.commandLink4.Text = "Perform";
      this.commandLink4.UseVisualStyleBackColor = true;
      // 
      // pictureBox6
      // 
      this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
      this.pictureBox6.Image = global::WinOpta.Properties.Resources.RedButton;
      this.pictureBox6.Location = new System.Drawing.Point(323, 492);
      this.pictureBox6.Name = "pictureBox6";
      this.pictureBox6.Size = new System.Drawing.Size(100, 50);
      this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBox6.TabIndex = 17;
      this.pictureBox6.TabStop = false;
      // 
      // pictureBox7
      // 
      this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
      this.pictureBox7.Image = global::WinOpta.Properties.Resources.mechanics;
      this.pictureBox7.Location = new System.Drawing.Point(666, 6);
      this.pictureBox7.Name = "pictureBox7";
      this.pictureBox7.Size = new System.Drawing.Size(194, 283);
      this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBox7.TabIndex = 14;
      this.pictureBox7.TabStop = false;
      // 
      // WinOptaPerformanceForm
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.BackColor2 = System.Drawing.Color.White;
      this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(874, 585);
      this.Controls.Add(this.xtraTabControl1);
      this.Controls.Add(this.toolStrip1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.LookAndFeel.SkinName = "The Asphalt World";
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "WinOptaPerformanceForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Performance";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WinOptaPerformanceForm_FormClosing);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
      this.xtraTabControl1.ResumeLayout(false);
      this.xtraTabPage_Main.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
      this.panelControl8.ResumeLayout(false);
      this.xtraScrollableControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
      this.panelControl3.ResumeLayout(false);
      this.panelControl3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      this.xtraTabPage_Details.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
      this.panelControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
      this.panelControl9.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
      this.panelControl4.ResumeLayout(false);
      this.panelControl4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
      this.xtraTabPage_KomplexOptimizer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
      this.panelControl6.ResumeLayout(false);
      this.panelControl6.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    public System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripLabel toolStripLabel_Section;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage_Main;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage_Details;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.PanelControl panelControl2;
    private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
    private System.Windows.Forms.PictureBox pictureBox2;
    private DevExpress.XtraEditors.PanelControl panelControl3;
    private DevExpress.XtraEditors.LabelControl labelControl_SettingsDisabled;
    private DevExpress.XtraEditors.LabelControl labelControl_SettingsEnabled;
    private Vista_Api.CommandLink commandLink_performAllRecommended;
    private System.Windows.Forms.PictureBox pictureBox3;
    private Vista_Api.CommandLink commandLink_Exit;
    private WinOptaPerformanceControl performanceManagerControl_Network;
    private WinOptaPerformanceControl performanceManagerControl_Boot;
    private WinOptaPerformanceControl performanceManagerControl_Ntfs;
    private WinOptaPerformanceControl performanceManagerControl_Ram;
    private WinOptaPerformanceControl performanceManagerControl_System;
    private WinOptaPerformanceControl performanceManagerControl_Visual;
    private DevExpress.XtraEditors.PanelControl panelControl4;
    private DevExpress.XtraEditors.LabelControl labelControl_disabled;
    private DevExpress.XtraEditors.LabelControl labelControl_enabled;
    private Vista_Api.CommandLink commandLink_ToMain;
    private Vista_Api.CommandLink commandLink2;
    private System.Windows.Forms.PictureBox pictureBox4;
    private System.Windows.Forms.PictureBox pictureBox5;
    private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
    private DevExpress.XtraEditors.PanelControl panelControl5;
    private Vista_Api.CommandLink commandLink_BackToRam;
    private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl3;
    private DevExpress.XtraEditors.PanelControl panelControl6;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private Vista_Api.CommandLink commandLink3;
    private Vista_Api.CommandLink commandLink4;
    private System.Windows.Forms.PictureBox pictureBox6;
    private System.Windows.Forms.PictureBox pictureBox7;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage_KomplexOptimizer;
    private DevExpress.XtraEditors.PanelControl panelControl7;
    private System.Windows.Forms.PictureBox pictureBox8;
    private System.Windows.Forms.PictureBox pictureBox9;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LabelControl labelControl_Analysis;
    private KomplexDetailsControl komplexDetailsControl1;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.LabelControl labelControl8;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private System.Windows.Forms.ToolStripButton toolStripButton_Loading;
    private DevExpress.XtraEditors.PanelControl panelControl8;
    private DevExpress.XtraEditors.PanelControl panelControl9;
    private WinOptaPerformanceControl performanceManagerControl_Problems;
  }
}
