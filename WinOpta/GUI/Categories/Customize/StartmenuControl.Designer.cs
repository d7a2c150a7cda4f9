namespace WinOpta.GUI.Categories.Customize
{
    partial class StartmenuControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox_RecentlyDocs = new System.Windows.Forms.GroupBox();
            this.checkEdit_RecentlyPrograms = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_DeleteRecentlyDocs = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_SaveRecentlyDocuments = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ShowRecentlyDocuments = new DevExpress.XtraEditors.CheckEdit();
            this.groupbox_StartmenuSettings = new System.Windows.Forms.GroupBox();
            this.checkEdit_LargeIcons = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_DragDrop = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_Folders = new System.Windows.Forms.GroupBox();
            this.checkEdit_Homegroup = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Videos = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Network = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Games = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Pictures = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Downloads = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Documents = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_MyComputer = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_showRun = new DevExpress.XtraEditors.CheckEdit();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_RecentlyDocs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RecentlyPrograms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SaveRecentlyDocuments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowRecentlyDocuments.Properties)).BeginInit();
            this.groupbox_StartmenuSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LargeIcons.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DragDrop.Properties)).BeginInit();
            this.groupBox_Folders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Homegroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Videos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Network.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Games.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pictures.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Downloads.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Documents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MyComputer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_showRun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WinOpta.Properties.Resources.taskbar__start_menu_64x64;
            this.pictureBox1.Location = new System.Drawing.Point(588, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox_RecentlyDocs
            // 
            this.groupBox_RecentlyDocs.Controls.Add(this.checkEdit_RecentlyPrograms);
            this.groupBox_RecentlyDocs.Controls.Add(this.simpleButton_DeleteRecentlyDocs);
            this.groupBox_RecentlyDocs.Controls.Add(this.checkEdit_SaveRecentlyDocuments);
            this.groupBox_RecentlyDocs.Controls.Add(this.checkEdit_ShowRecentlyDocuments);
            this.groupBox_RecentlyDocs.Location = new System.Drawing.Point(26, 100);
            this.groupBox_RecentlyDocs.Name = "groupBox_RecentlyDocs";
            this.groupBox_RecentlyDocs.Size = new System.Drawing.Size(626, 114);
            this.groupBox_RecentlyDocs.TabIndex = 1;
            this.groupBox_RecentlyDocs.TabStop = false;
            this.groupBox_RecentlyDocs.Text = "most-recently used documents && programs";
            // 
            // checkEdit_RecentlyPrograms
            // 
            this.checkEdit_RecentlyPrograms.Enabled = false;
            this.checkEdit_RecentlyPrograms.Location = new System.Drawing.Point(19, 83);
            this.checkEdit_RecentlyPrograms.Name = "checkEdit_RecentlyPrograms";
            this.checkEdit_RecentlyPrograms.Properties.Caption = "Save and show most-recently used programs";
            this.checkEdit_RecentlyPrograms.Size = new System.Drawing.Size(414, 19);
            this.checkEdit_RecentlyPrograms.TabIndex = 0;
            this.checkEdit_RecentlyPrograms.CheckedChanged += new System.EventHandler(this.checkEdit_RecentlyPrograms_CheckedChanged);
            // 
            // simpleButton_DeleteRecentlyDocs
            // 
            this.simpleButton_DeleteRecentlyDocs.Appearance.Options.UseTextOptions = true;
            this.simpleButton_DeleteRecentlyDocs.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_DeleteRecentlyDocs.Location = new System.Drawing.Point(476, 39);
            this.simpleButton_DeleteRecentlyDocs.Name = "simpleButton_DeleteRecentlyDocs";
            this.simpleButton_DeleteRecentlyDocs.Size = new System.Drawing.Size(130, 42);
            this.simpleButton_DeleteRecentlyDocs.TabIndex = 1;
            this.simpleButton_DeleteRecentlyDocs.Text = "Delete most-recently used documents";
            this.simpleButton_DeleteRecentlyDocs.Click += new System.EventHandler(this.simpleButton_DeleteRecentlyDocs_Click);
            // 
            // checkEdit_SaveRecentlyDocuments
            // 
            this.checkEdit_SaveRecentlyDocuments.Enabled = false;
            this.checkEdit_SaveRecentlyDocuments.Location = new System.Drawing.Point(19, 25);
            this.checkEdit_SaveRecentlyDocuments.Name = "checkEdit_SaveRecentlyDocuments";
            this.checkEdit_SaveRecentlyDocuments.Properties.Caption = "Save most-recently used documents";
            this.checkEdit_SaveRecentlyDocuments.Size = new System.Drawing.Size(414, 19);
            this.checkEdit_SaveRecentlyDocuments.TabIndex = 0;
            this.checkEdit_SaveRecentlyDocuments.CheckedChanged += new System.EventHandler(this.checkEdit_SaveRecentlyDocuments_CheckedChanged);
            // 
            // checkEdit_ShowRecentlyDocuments
            // 
            this.checkEdit_ShowRecentlyDocuments.Enabled = false;
            this.checkEdit_ShowRecentlyDocuments.Location = new System.Drawing.Point(19, 54);
            this.checkEdit_ShowRecentlyDocuments.Name = "checkEdit_ShowRecentlyDocuments";
            this.checkEdit_ShowRecentlyDocuments.Properties.Caption = "Show most-recently used documents";
            this.checkEdit_ShowRecentlyDocuments.Size = new System.Drawing.Size(414, 19);
            this.checkEdit_ShowRecentlyDocuments.TabIndex = 0;
            this.checkEdit_ShowRecentlyDocuments.CheckedChanged += new System.EventHandler(this.checkEdit_ShowRecentlyDocuments_CheckedChanged);
            // 
            // groupbox_StartmenuSettings
            // 
            this.groupbox_StartmenuSettings.Controls.Add(this.checkEdit_LargeIcons);
            this.groupbox_StartmenuSettings.Controls.Add(this.checkEdit_DragDrop);
            this.groupbox_StartmenuSettings.Location = new System.Drawing.Point(26, 15);
            this.groupbox_StartmenuSettings.Name = "groupbox_StartmenuSettings";
            this.groupbox_StartmenuSettings.Size = new System.Drawing.Size(540, 79);
            this.groupbox_StartmenuSettings.TabIndex = 1;
            this.groupbox_StartmenuSettings.TabStop = false;
            this.groupbox_StartmenuSettings.Text = "Startmenu settings";
            // 
            // checkEdit_LargeIcons
            // 
            this.checkEdit_LargeIcons.Enabled = false;
            this.checkEdit_LargeIcons.Location = new System.Drawing.Point(19, 51);
            this.checkEdit_LargeIcons.Name = "checkEdit_LargeIcons";
            this.checkEdit_LargeIcons.Properties.Caption = "Use large icons in the startmenu.";
            this.checkEdit_LargeIcons.Size = new System.Drawing.Size(456, 19);
            this.checkEdit_LargeIcons.TabIndex = 0;
            this.checkEdit_LargeIcons.CheckedChanged += new System.EventHandler(this.checkEdit_LargeIcons_CheckedChanged);
            // 
            // checkEdit_DragDrop
            // 
            this.checkEdit_DragDrop.Enabled = false;
            this.checkEdit_DragDrop.Location = new System.Drawing.Point(19, 25);
            this.checkEdit_DragDrop.Name = "checkEdit_DragDrop";
            this.checkEdit_DragDrop.Properties.Caption = "Disable drag && drop in the startmenu.";
            this.checkEdit_DragDrop.Size = new System.Drawing.Size(456, 19);
            this.checkEdit_DragDrop.TabIndex = 0;
            this.checkEdit_DragDrop.CheckedChanged += new System.EventHandler(this.checkEdit_DragDrop_CheckedChanged);
            // 
            // groupBox_Folders
            // 
            this.groupBox_Folders.Controls.Add(this.checkEdit_Homegroup);
            this.groupBox_Folders.Controls.Add(this.checkEdit_Videos);
            this.groupBox_Folders.Controls.Add(this.checkEdit_Network);
            this.groupBox_Folders.Controls.Add(this.checkEdit_Games);
            this.groupBox_Folders.Controls.Add(this.checkEdit_Pictures);
            this.groupBox_Folders.Controls.Add(this.checkEdit_Downloads);
            this.groupBox_Folders.Controls.Add(this.checkEdit_Documents);
            this.groupBox_Folders.Controls.Add(this.checkEdit_MyComputer);
            this.groupBox_Folders.Controls.Add(this.checkEdit_showRun);
            this.groupBox_Folders.Controls.Add(this.pictureBox2);
            this.groupBox_Folders.Location = new System.Drawing.Point(26, 220);
            this.groupBox_Folders.Name = "groupBox_Folders";
            this.groupBox_Folders.Size = new System.Drawing.Size(626, 254);
            this.groupBox_Folders.TabIndex = 2;
            this.groupBox_Folders.TabStop = false;
            this.groupBox_Folders.Text = "Startmenu Folders";
            // 
            // checkEdit_Homegroup
            // 
            this.checkEdit_Homegroup.Enabled = false;
            this.checkEdit_Homegroup.Location = new System.Drawing.Point(19, 229);
            this.checkEdit_Homegroup.Name = "checkEdit_Homegroup";
            this.checkEdit_Homegroup.Properties.Caption = "Show home group in startmenu";
            this.checkEdit_Homegroup.Size = new System.Drawing.Size(414, 19);
            this.checkEdit_Homegroup.TabIndex = 1;
            this.checkEdit_Homegroup.CheckedChanged += new System.EventHandler(this.checkEdit_Homegroup_CheckedChanged);
            // 
            // checkEdit_Videos
            // 
            this.checkEdit_Videos.Enabled = false;
            this.checkEdit_Videos.Location = new System.Drawing.Point(19, 155);
            this.checkEdit_Videos.Name = "checkEdit_Videos";
            this.checkEdit_Videos.Properties.Caption = "Show videos in startmenu";
            this.checkEdit_Videos.Size = new System.Drawing.Size(414, 19);
            this.checkEdit_Videos.TabIndex = 1;
            this.checkEdit_Videos.CheckedChanged += new System.EventHandler(this.checkEdit_Videos_CheckedChanged);
            // 
            // checkEdit_Network
            // 
            this.checkEdit_Network.Enabled = false;
            this.checkEdit_Network.Location = new System.Drawing.Point(19, 204);
            this.checkEdit_Network.Name = "checkEdit_Network";
            this.checkEdit_Network.Properties.Caption = "Show network places in startmenu";
            this.checkEdit_Network.Size = new System.Drawing.Size(414, 19);
            this.checkEdit_Network.TabIndex = 1;
            this.checkEdit_Network.CheckedChanged += new System.EventHandler(this.checkEdit_Network_CheckedChanged);
            // 
            // checkEdit_Games
            // 
            this.checkEdit_Games.Enabled = false;
            this.checkEdit_Games.Location = new System.Drawing.Point(19, 180);
            this.checkEdit_Games.Name = "checkEdit_Games";
            this.checkEdit_Games.Properties.Caption = "Show games in startmenu";
            this.checkEdit_Games.Size = new System.Drawing.Size(414, 19);
            this.checkEdit_Games.TabIndex = 1;
            this.checkEdit_Games.CheckedChanged += new System.EventHandler(this.checkEdit_Games_CheckedChanged);
            // 
            // checkEdit_Pictures
            // 
            this.checkEdit_Pictures.Enabled = false;
            this.checkEdit_Pictures.Location = new System.Drawing.Point(19, 130);
            this.checkEdit_Pictures.Name = "checkEdit_Pictures";
            this.checkEdit_Pictures.Properties.Caption = "Show pictures in startmenu";
            this.checkEdit_Pictures.Size = new System.Drawing.Size(414, 19);
            this.checkEdit_Pictures.TabIndex = 1;
            this.checkEdit_Pictures.CheckedChanged += new System.EventHandler(this.checkEdit_Pictures_CheckedChanged);
            // 
            // checkEdit_Downloads
            // 
            this.checkEdit_Downloads.Enabled = false;
            this.checkEdit_Downloads.Location = new System.Drawing.Point(19, 105);
            this.checkEdit_Downloads.Name = "checkEdit_Downloads";
            this.checkEdit_Downloads.Properties.Caption = "Show downloads in startmenu";
            this.checkEdit_Downloads.Size = new System.Drawing.Size(414, 19);
            this.checkEdit_Downloads.TabIndex = 1;
            this.checkEdit_Downloads.CheckedChanged += new System.EventHandler(this.checkEdit_Downloads_CheckedChanged);
            // 
            // checkEdit_Documents
            // 
            this.checkEdit_Documents.Enabled = false;
            this.checkEdit_Documents.Location = new System.Drawing.Point(19, 80);
            this.checkEdit_Documents.Name = "checkEdit_Documents";
            this.checkEdit_Documents.Properties.Caption = "Show documents in startmenu";
            this.checkEdit_Documents.Size = new System.Drawing.Size(414, 19);
            this.checkEdit_Documents.TabIndex = 1;
            this.checkEdit_Documents.CheckedChanged += new System.EventHandler(this.checkEdit_Documents_CheckedChanged);
            // 
            // checkEdit_MyComputer
            // 
            this.checkEdit_MyComputer.Enabled = false;
            this.checkEdit_MyComputer.Location = new System.Drawing.Point(19, 55);
            this.checkEdit_MyComputer.Name = "checkEdit_MyComputer";
            this.checkEdit_MyComputer.Properties.Caption = "Show MyComputer in startmenu";
            this.checkEdit_MyComputer.Size = new System.Drawing.Size(414, 19);
            this.checkEdit_MyComputer.TabIndex = 1;
            this.checkEdit_MyComputer.CheckedChanged += new System.EventHandler(this.checkEdit_MyComputer_CheckedChanged);
            // 
            // checkEdit_showRun
            // 
            this.checkEdit_showRun.Enabled = false;
            this.checkEdit_showRun.Location = new System.Drawing.Point(19, 30);
            this.checkEdit_showRun.Name = "checkEdit_showRun";
            this.checkEdit_showRun.Properties.Caption = "Show run command in the startmenu to open the execution box.";
            this.checkEdit_showRun.Size = new System.Drawing.Size(414, 19);
            this.checkEdit_showRun.TabIndex = 1;
            this.checkEdit_showRun.CheckedChanged += new System.EventHandler(this.checkEdit_showRun_CheckedChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::WinOpta.Properties.Resources.Run1;
            this.pictureBox2.Location = new System.Drawing.Point(465, 32);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(124, 66);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // StartmenuControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Folders);
            this.Controls.Add(this.groupbox_StartmenuSettings);
            this.Controls.Add(this.groupBox_RecentlyDocs);
            this.Controls.Add(this.pictureBox1);
            this.Name = "StartmenuControl";
            this.Size = new System.Drawing.Size(682, 488);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_RecentlyDocs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RecentlyPrograms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SaveRecentlyDocuments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowRecentlyDocuments.Properties)).EndInit();
            this.groupbox_StartmenuSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LargeIcons.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DragDrop.Properties)).EndInit();
            this.groupBox_Folders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Homegroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Videos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Network.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Games.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pictures.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Downloads.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Documents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MyComputer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_showRun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox_RecentlyDocs;
        private System.Windows.Forms.GroupBox groupbox_StartmenuSettings;
        private DevExpress.XtraEditors.CheckEdit checkEdit_DragDrop;
        private DevExpress.XtraEditors.SimpleButton simpleButton_DeleteRecentlyDocs;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowRecentlyDocuments;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RecentlyPrograms;
        private System.Windows.Forms.GroupBox groupBox_Folders;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_showRun;
        private DevExpress.XtraEditors.CheckEdit checkEdit_LargeIcons;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SaveRecentlyDocuments;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Videos;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Games;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Pictures;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Downloads;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Documents;
        private DevExpress.XtraEditors.CheckEdit checkEdit_MyComputer;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Homegroup;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Network;
    }
}
