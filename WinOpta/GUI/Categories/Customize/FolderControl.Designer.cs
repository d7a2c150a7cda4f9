namespace WinOpta.GUI.Categories.Customize
{
    partial class FolderControl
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox_Menu = new System.Windows.Forms.GroupBox();
            this.checkEdit_Menu = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_SelectionRectangle = new System.Windows.Forms.GroupBox();
            this.checkEdit_Selection = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_KeyboardShortcuts = new System.Windows.Forms.GroupBox();
            this.checkEdit_Shortcuts = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_Sort = new System.Windows.Forms.GroupBox();
            this.radioGroup_Sort = new DevExpress.XtraEditors.RadioGroup();
            this.groupBox_Encrypted = new System.Windows.Forms.GroupBox();
            this.checkEdit_PresentationENcrypt = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_SeparateProcess = new System.Windows.Forms.GroupBox();
            this.checkEdit_separateProcess = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Menu.Properties)).BeginInit();
            this.groupBox_SelectionRectangle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Selection.Properties)).BeginInit();
            this.groupBox_KeyboardShortcuts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Shortcuts.Properties)).BeginInit();
            this.groupBox_Sort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Sort.Properties)).BeginInit();
            this.groupBox_Encrypted.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PresentationENcrypt.Properties)).BeginInit();
            this.groupBox_SeparateProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_separateProcess.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WinOpta.Properties.Resources.folder_empty;
            this.pictureBox1.Location = new System.Drawing.Point(593, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox_Menu
            // 
            this.groupBox_Menu.Controls.Add(this.checkEdit_Menu);
            this.groupBox_Menu.Enabled = false;
            this.groupBox_Menu.Location = new System.Drawing.Point(37, 95);
            this.groupBox_Menu.Name = "groupBox_Menu";
            this.groupBox_Menu.Size = new System.Drawing.Size(620, 54);
            this.groupBox_Menu.TabIndex = 2;
            this.groupBox_Menu.TabStop = false;
            this.groupBox_Menu.Text = "Menu";
            // 
            // checkEdit_Menu
            // 
            this.checkEdit_Menu.Location = new System.Drawing.Point(22, 22);
            this.checkEdit_Menu.Name = "checkEdit_Menu";
            this.checkEdit_Menu.Properties.Caption = "Show the menu strip in each folder";
            this.checkEdit_Menu.Size = new System.Drawing.Size(511, 19);
            this.checkEdit_Menu.TabIndex = 0;
            this.checkEdit_Menu.CheckedChanged += new System.EventHandler(this.checkEdit_Menu_CheckedChanged);
            // 
            // groupBox_SelectionRectangle
            // 
            this.groupBox_SelectionRectangle.Controls.Add(this.checkEdit_Selection);
            this.groupBox_SelectionRectangle.Enabled = false;
            this.groupBox_SelectionRectangle.Location = new System.Drawing.Point(37, 217);
            this.groupBox_SelectionRectangle.Name = "groupBox_SelectionRectangle";
            this.groupBox_SelectionRectangle.Size = new System.Drawing.Size(621, 58);
            this.groupBox_SelectionRectangle.TabIndex = 4;
            this.groupBox_SelectionRectangle.TabStop = false;
            this.groupBox_SelectionRectangle.Text = "Selection rectangle presentation ";
            // 
            // checkEdit_Selection
            // 
            this.checkEdit_Selection.Location = new System.Drawing.Point(22, 25);
            this.checkEdit_Selection.Name = "checkEdit_Selection";
            this.checkEdit_Selection.Properties.Caption = "Show the selection rectangle, which will be shown, if more files and folders are" +
                " selected, with coloured background.";
            this.checkEdit_Selection.Size = new System.Drawing.Size(575, 19);
            this.checkEdit_Selection.TabIndex = 0;
            this.checkEdit_Selection.CheckedChanged += new System.EventHandler(this.checkEdit_Selection_CheckedChanged);
            // 
            // groupBox_KeyboardShortcuts
            // 
            this.groupBox_KeyboardShortcuts.Controls.Add(this.checkEdit_Shortcuts);
            this.groupBox_KeyboardShortcuts.Enabled = false;
            this.groupBox_KeyboardShortcuts.Location = new System.Drawing.Point(37, 155);
            this.groupBox_KeyboardShortcuts.Name = "groupBox_KeyboardShortcuts";
            this.groupBox_KeyboardShortcuts.Size = new System.Drawing.Size(621, 56);
            this.groupBox_KeyboardShortcuts.TabIndex = 5;
            this.groupBox_KeyboardShortcuts.TabStop = false;
            this.groupBox_KeyboardShortcuts.Text = "Keyboard shortcuts";
            // 
            // checkEdit_Shortcuts
            // 
            this.checkEdit_Shortcuts.Location = new System.Drawing.Point(22, 23);
            this.checkEdit_Shortcuts.Name = "checkEdit_Shortcuts";
            this.checkEdit_Shortcuts.Properties.Caption = "Underline keyboard shortcuts everytime.";
            this.checkEdit_Shortcuts.Size = new System.Drawing.Size(511, 19);
            this.checkEdit_Shortcuts.TabIndex = 0;
            this.checkEdit_Shortcuts.CheckedChanged += new System.EventHandler(this.checkEdit_Shortcuts_CheckedChanged);
            // 
            // groupBox_Sort
            // 
            this.groupBox_Sort.Controls.Add(this.label1);
            this.groupBox_Sort.Controls.Add(this.radioGroup_Sort);
            this.groupBox_Sort.Enabled = false;
            this.groupBox_Sort.Location = new System.Drawing.Point(37, 281);
            this.groupBox_Sort.Name = "groupBox_Sort";
            this.groupBox_Sort.Size = new System.Drawing.Size(621, 122);
            this.groupBox_Sort.TabIndex = 6;
            this.groupBox_Sort.TabStop = false;
            this.groupBox_Sort.Text = "Sort folder elements";
            // 
            // radioGroup_Sort
            // 
            this.radioGroup_Sort.Location = new System.Drawing.Point(56, 55);
            this.radioGroup_Sort.Name = "radioGroup_Sort";
            this.radioGroup_Sort.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_Sort.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_Sort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Sort.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(1)), "Alphabetically"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(0)), "Logically")});
            this.radioGroup_Sort.Size = new System.Drawing.Size(511, 56);
            this.radioGroup_Sort.TabIndex = 0;
            this.radioGroup_Sort.SelectedIndexChanged += new System.EventHandler(this.radioGroup_Sort_SelectedIndexChanged);
            // 
            // groupBox_Encrypted
            // 
            this.groupBox_Encrypted.Controls.Add(this.checkEdit_PresentationENcrypt);
            this.groupBox_Encrypted.Enabled = false;
            this.groupBox_Encrypted.Location = new System.Drawing.Point(37, 409);
            this.groupBox_Encrypted.Name = "groupBox_Encrypted";
            this.groupBox_Encrypted.Size = new System.Drawing.Size(621, 61);
            this.groupBox_Encrypted.TabIndex = 4;
            this.groupBox_Encrypted.TabStop = false;
            this.groupBox_Encrypted.Text = "Presentation of encrypted and compressed elements";
            // 
            // checkEdit_PresentationENcrypt
            // 
            this.checkEdit_PresentationENcrypt.Location = new System.Drawing.Point(22, 26);
            this.checkEdit_PresentationENcrypt.Name = "checkEdit_PresentationENcrypt";
            this.checkEdit_PresentationENcrypt.Properties.Caption = "Use other font color for encrypted or compressed elements.";
            this.checkEdit_PresentationENcrypt.Size = new System.Drawing.Size(575, 19);
            this.checkEdit_PresentationENcrypt.TabIndex = 0;
            this.checkEdit_PresentationENcrypt.CheckedChanged += new System.EventHandler(this.checkEdit_PresentationENcrypt_CheckedChanged);
            // 
            // groupBox_SeparateProcess
            // 
            this.groupBox_SeparateProcess.Controls.Add(this.labelControl1);
            this.groupBox_SeparateProcess.Controls.Add(this.checkEdit_separateProcess);
            this.groupBox_SeparateProcess.Enabled = false;
            this.groupBox_SeparateProcess.Location = new System.Drawing.Point(37, 20);
            this.groupBox_SeparateProcess.Name = "groupBox_SeparateProcess";
            this.groupBox_SeparateProcess.Size = new System.Drawing.Size(539, 64);
            this.groupBox_SeparateProcess.TabIndex = 7;
            this.groupBox_SeparateProcess.TabStop = false;
            this.groupBox_SeparateProcess.Text = "Separate process for folders";
            // 
            // checkEdit_separateProcess
            // 
            this.checkEdit_separateProcess.Location = new System.Drawing.Point(22, 21);
            this.checkEdit_separateProcess.Name = "checkEdit_separateProcess";
            this.checkEdit_separateProcess.Properties.Caption = "Launch folders in a separate process. Independent of the explorer process.";
            this.checkEdit_separateProcess.Size = new System.Drawing.Size(511, 19);
            this.checkEdit_separateProcess.TabIndex = 0;
            this.checkEdit_separateProcess.CheckedChanged += new System.EventHandler(this.checkEdit_separateProcess_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(43, 41);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(396, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "This needs a little bit more performance, but the system stability will be increa" +
                "sed. ";
            // 
            // label1
            // 
            this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label1.Location = new System.Drawing.Point(24, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(573, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select the sorting of the elements in a folder. Logically sorts the elements by t" +
                "ype and then alphabetically.  ";
            // 
            // FolderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_SeparateProcess);
            this.Controls.Add(this.groupBox_Sort);
            this.Controls.Add(this.groupBox_KeyboardShortcuts);
            this.Controls.Add(this.groupBox_Encrypted);
            this.Controls.Add(this.groupBox_SelectionRectangle);
            this.Controls.Add(this.groupBox_Menu);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FolderControl";
            this.Size = new System.Drawing.Size(682, 488);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_Menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Menu.Properties)).EndInit();
            this.groupBox_SelectionRectangle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Selection.Properties)).EndInit();
            this.groupBox_KeyboardShortcuts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Shortcuts.Properties)).EndInit();
            this.groupBox_Sort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Sort.Properties)).EndInit();
            this.groupBox_Encrypted.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PresentationENcrypt.Properties)).EndInit();
            this.groupBox_SeparateProcess.ResumeLayout(false);
            this.groupBox_SeparateProcess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_separateProcess.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox_Menu;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Menu;
        private System.Windows.Forms.GroupBox groupBox_SelectionRectangle;
        private System.Windows.Forms.GroupBox groupBox_KeyboardShortcuts;
        private System.Windows.Forms.GroupBox groupBox_Sort;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Shortcuts;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Selection;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Sort;
        private System.Windows.Forms.GroupBox groupBox_Encrypted;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PresentationENcrypt;
        private System.Windows.Forms.GroupBox groupBox_SeparateProcess;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_separateProcess;
        private DevExpress.XtraEditors.LabelControl label1;
    }
}
