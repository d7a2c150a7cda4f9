namespace WinOpta.GUI.Categories.Customize
{
    partial class DesktopControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.groupBox_Shortcut = new System.Windows.Forms.GroupBox();
            this.checkEdit_ShortcutTo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Shortcutarrow = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_WindowsVersion = new System.Windows.Forms.GroupBox();
            this.checkEdit_WindowsVersion = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_ClearType = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox_DisableRightClick = new System.Windows.Forms.GroupBox();
            this.checkEdit_DisableRightClickMachine = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_DisableRightClickUser = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Win7 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox_RecycleBin = new System.Windows.Forms.GroupBox();
            this.checkEdit_RecycleBin = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlWin7Error = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_Shortcut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShortcutTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Shortcutarrow.Properties)).BeginInit();
            this.groupBox_WindowsVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_WindowsVersion.Properties)).BeginInit();
            this.groupBox_DisableRightClick.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DisableRightClickMachine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DisableRightClickUser.Properties)).BeginInit();
            this.groupBox_RecycleBin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RecycleBin.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WinOpta.Properties.Resources.desktop64;
            this.pictureBox1.Location = new System.Drawing.Point(592, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox_Shortcut
            // 
            this.groupBox_Shortcut.Controls.Add(this.labelControlWin7Error);
            this.groupBox_Shortcut.Controls.Add(this.checkEdit_ShortcutTo);
            this.groupBox_Shortcut.Controls.Add(this.checkEdit_Shortcutarrow);
            this.groupBox_Shortcut.Enabled = false;
            this.groupBox_Shortcut.Location = new System.Drawing.Point(23, 109);
            this.groupBox_Shortcut.Name = "groupBox_Shortcut";
            this.groupBox_Shortcut.Size = new System.Drawing.Size(633, 99);
            this.groupBox_Shortcut.TabIndex = 2;
            this.groupBox_Shortcut.TabStop = false;
            this.groupBox_Shortcut.Text = "Shortcut arrow";
            // 
            // checkEdit_ShortcutTo
            // 
            this.checkEdit_ShortcutTo.Enabled = false;
            this.checkEdit_ShortcutTo.Location = new System.Drawing.Point(26, 63);
            this.checkEdit_ShortcutTo.Name = "checkEdit_ShortcutTo";
            this.checkEdit_ShortcutTo.Properties.Caption = "Remove the 'Shortcut to...' prefix at new shortcuts ";
            this.checkEdit_ShortcutTo.Size = new System.Drawing.Size(521, 19);
            this.checkEdit_ShortcutTo.TabIndex = 1;
            this.checkEdit_ShortcutTo.CheckedChanged += new System.EventHandler(this.checkEdit_ShortcutTo_CheckedChanged);
            // 
            // checkEdit_Shortcutarrow
            // 
            this.checkEdit_Shortcutarrow.Enabled = false;
            this.checkEdit_Shortcutarrow.Location = new System.Drawing.Point(26, 25);
            this.checkEdit_Shortcutarrow.Name = "checkEdit_Shortcutarrow";
            this.checkEdit_Shortcutarrow.Properties.Caption = "Show arrow in shortcuts";
            this.checkEdit_Shortcutarrow.Size = new System.Drawing.Size(521, 19);
            this.checkEdit_Shortcutarrow.TabIndex = 0;
            this.checkEdit_Shortcutarrow.CheckedChanged += new System.EventHandler(this.checkEdit_Shortcutarrow_CheckedChanged);
            // 
            // groupBox_WindowsVersion
            // 
            this.groupBox_WindowsVersion.Controls.Add(this.checkEdit_WindowsVersion);
            this.groupBox_WindowsVersion.Enabled = false;
            this.groupBox_WindowsVersion.Location = new System.Drawing.Point(23, 18);
            this.groupBox_WindowsVersion.Name = "groupBox_WindowsVersion";
            this.groupBox_WindowsVersion.Size = new System.Drawing.Size(388, 64);
            this.groupBox_WindowsVersion.TabIndex = 3;
            this.groupBox_WindowsVersion.TabStop = false;
            this.groupBox_WindowsVersion.Text = "Windows Version";
            // 
            // checkEdit_WindowsVersion
            // 
            this.checkEdit_WindowsVersion.Location = new System.Drawing.Point(26, 28);
            this.checkEdit_WindowsVersion.Name = "checkEdit_WindowsVersion";
            this.checkEdit_WindowsVersion.Properties.Caption = "Show Windows Version on the desktop";
            this.checkEdit_WindowsVersion.Size = new System.Drawing.Size(344, 19);
            this.checkEdit_WindowsVersion.TabIndex = 0;
            this.checkEdit_WindowsVersion.CheckedChanged += new System.EventHandler(this.checkEdit_WindowsVersion_CheckedChanged);
            // 
            // simpleButton_ClearType
            // 
            this.simpleButton_ClearType.Enabled = false;
            this.simpleButton_ClearType.Location = new System.Drawing.Point(425, 25);
            this.simpleButton_ClearType.Name = "simpleButton_ClearType";
            this.simpleButton_ClearType.Size = new System.Drawing.Size(145, 54);
            this.simpleButton_ClearType.TabIndex = 4;
            this.simpleButton_ClearType.Text = "Cleartype settings";
            this.simpleButton_ClearType.Click += new System.EventHandler(this.simpleButton_ClearType_Click);
            // 
            // groupBox_DisableRightClick
            // 
            this.groupBox_DisableRightClick.Controls.Add(this.checkEdit_DisableRightClickMachine);
            this.groupBox_DisableRightClick.Controls.Add(this.checkEdit_DisableRightClickUser);
            this.groupBox_DisableRightClick.Enabled = false;
            this.groupBox_DisableRightClick.Location = new System.Drawing.Point(23, 230);
            this.groupBox_DisableRightClick.Name = "groupBox_DisableRightClick";
            this.groupBox_DisableRightClick.Size = new System.Drawing.Size(633, 118);
            this.groupBox_DisableRightClick.TabIndex = 5;
            this.groupBox_DisableRightClick.TabStop = false;
            this.groupBox_DisableRightClick.Text = "Disable right click on desktop";
            // 
            // checkEdit_DisableRightClickMachine
            // 
            this.checkEdit_DisableRightClickMachine.Enabled = false;
            this.checkEdit_DisableRightClickMachine.Location = new System.Drawing.Point(26, 78);
            this.checkEdit_DisableRightClickMachine.Name = "checkEdit_DisableRightClickMachine";
            this.checkEdit_DisableRightClickMachine.Properties.Caption = "Disable right click for all users";
            this.checkEdit_DisableRightClickMachine.Size = new System.Drawing.Size(521, 19);
            this.checkEdit_DisableRightClickMachine.TabIndex = 1;
            this.checkEdit_DisableRightClickMachine.CheckedChanged += new System.EventHandler(this.checkEdit_DisableRightClickMachine_CheckedChanged);
            // 
            // checkEdit_DisableRightClickUser
            // 
            this.checkEdit_DisableRightClickUser.Enabled = false;
            this.checkEdit_DisableRightClickUser.Location = new System.Drawing.Point(26, 39);
            this.checkEdit_DisableRightClickUser.Name = "checkEdit_DisableRightClickUser";
            this.checkEdit_DisableRightClickUser.Properties.Caption = "Disable right click for current user";
            this.checkEdit_DisableRightClickUser.Size = new System.Drawing.Size(521, 19);
            this.checkEdit_DisableRightClickUser.TabIndex = 0;
            this.checkEdit_DisableRightClickUser.CheckedChanged += new System.EventHandler(this.checkEdit_DisableRightClickUser_CheckedChanged);
            // 
            // labelControl_Win7
            // 
            this.labelControl_Win7.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.labelControl_Win7.Location = new System.Drawing.Point(451, 83);
            this.labelControl_Win7.Name = "labelControl_Win7";
            this.labelControl_Win7.Size = new System.Drawing.Size(94, 13);
            this.labelControl_Win7.TabIndex = 6;
            this.labelControl_Win7.Text = "Only for Windows 7";
            // 
            // groupBox_RecycleBin
            // 
            this.groupBox_RecycleBin.Controls.Add(this.checkEdit_RecycleBin);
            this.groupBox_RecycleBin.Enabled = false;
            this.groupBox_RecycleBin.Location = new System.Drawing.Point(23, 373);
            this.groupBox_RecycleBin.Name = "groupBox_RecycleBin";
            this.groupBox_RecycleBin.Size = new System.Drawing.Size(633, 73);
            this.groupBox_RecycleBin.TabIndex = 7;
            this.groupBox_RecycleBin.TabStop = false;
            this.groupBox_RecycleBin.Text = "Disable Recycle Bin";
            // 
            // checkEdit_RecycleBin
            // 
            this.checkEdit_RecycleBin.Location = new System.Drawing.Point(26, 31);
            this.checkEdit_RecycleBin.Name = "checkEdit_RecycleBin";
            this.checkEdit_RecycleBin.Properties.Caption = "Don´t move deleted files to recycle bin. The files will be deleted imidiately.";
            this.checkEdit_RecycleBin.Size = new System.Drawing.Size(521, 19);
            this.checkEdit_RecycleBin.TabIndex = 0;
            this.checkEdit_RecycleBin.CheckedChanged += new System.EventHandler(this.checkEdit_RecycleBin_CheckedChanged);
            // 
            // labelControlWin7Error
            // 
            this.labelControlWin7Error.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.labelControlWin7Error.Location = new System.Drawing.Point(46, 44);
            this.labelControlWin7Error.Name = "labelControlWin7Error";
            this.labelControlWin7Error.Size = new System.Drawing.Size(360, 13);
            this.labelControlWin7Error.TabIndex = 8;
            this.labelControlWin7Error.Text = "This setting lead to problems in Windows 7 and therefore it is not available.";
            this.labelControlWin7Error.Visible = false;
            // 
            // DesktopControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_RecycleBin);
            this.Controls.Add(this.labelControl_Win7);
            this.Controls.Add(this.groupBox_DisableRightClick);
            this.Controls.Add(this.simpleButton_ClearType);
            this.Controls.Add(this.groupBox_WindowsVersion);
            this.Controls.Add(this.groupBox_Shortcut);
            this.Controls.Add(this.pictureBox1);
            this.Name = "DesktopControl";
            this.Size = new System.Drawing.Size(682, 488);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_Shortcut.ResumeLayout(false);
            this.groupBox_Shortcut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShortcutTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Shortcutarrow.Properties)).EndInit();
            this.groupBox_WindowsVersion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_WindowsVersion.Properties)).EndInit();
            this.groupBox_DisableRightClick.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DisableRightClickMachine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DisableRightClickUser.Properties)).EndInit();
            this.groupBox_RecycleBin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RecycleBin.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox_Shortcut;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Shortcutarrow;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShortcutTo;
        private System.Windows.Forms.GroupBox groupBox_WindowsVersion;
        private DevExpress.XtraEditors.CheckEdit checkEdit_WindowsVersion;
        private DevExpress.XtraEditors.SimpleButton simpleButton_ClearType;
        private System.Windows.Forms.GroupBox groupBox_DisableRightClick;
        private DevExpress.XtraEditors.CheckEdit checkEdit_DisableRightClickMachine;
        private DevExpress.XtraEditors.CheckEdit checkEdit_DisableRightClickUser;
        private DevExpress.XtraEditors.LabelControl labelControl_Win7;
        private System.Windows.Forms.GroupBox groupBox_RecycleBin;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RecycleBin;
        private DevExpress.XtraEditors.LabelControl labelControlWin7Error;
    }
}
