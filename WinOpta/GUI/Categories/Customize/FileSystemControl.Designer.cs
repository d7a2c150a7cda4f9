namespace WinOpta.GUI.Categories.Customize
{
    partial class FileSystemControl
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
            this.groupBox_FilesWExtension = new System.Windows.Forms.GroupBox();
            this.simpleButton_Program = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup_FileWithoutExtension = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_Programm = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox_ShowHidden = new System.Windows.Forms.GroupBox();
            this.checkEdit_ShowSystemFiles = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ShowHidden = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_UnknownFiles = new System.Windows.Forms.GroupBox();
            this.checkEdit_Websearch = new DevExpress.XtraEditors.CheckEdit();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_FilesWExtension.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_FileWithoutExtension.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Programm.Properties)).BeginInit();
            this.groupBox_ShowHidden.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowSystemFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowHidden.Properties)).BeginInit();
            this.groupBox_UnknownFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Websearch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WinOpta.Properties.Resources.file_manager2_64;
            this.pictureBox1.Location = new System.Drawing.Point(586, 29);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox_FilesWExtension
            // 
            this.groupBox_FilesWExtension.Controls.Add(this.simpleButton_Program);
            this.groupBox_FilesWExtension.Controls.Add(this.radioGroup_FileWithoutExtension);
            this.groupBox_FilesWExtension.Controls.Add(this.textEdit_Programm);
            this.groupBox_FilesWExtension.Controls.Add(this.labelControl1);
            this.groupBox_FilesWExtension.Enabled = false;
            this.groupBox_FilesWExtension.Location = new System.Drawing.Point(26, 110);
            this.groupBox_FilesWExtension.Name = "groupBox_FilesWExtension";
            this.groupBox_FilesWExtension.Size = new System.Drawing.Size(624, 179);
            this.groupBox_FilesWExtension.TabIndex = 2;
            this.groupBox_FilesWExtension.TabStop = false;
            this.groupBox_FilesWExtension.Text = "Files without extension";
            // 
            // simpleButton_Program
            // 
            this.simpleButton_Program.Enabled = false;
            this.simpleButton_Program.Image = global::WinOpta.Properties.Resources.Folder;
            this.simpleButton_Program.Location = new System.Drawing.Point(478, 131);
            this.simpleButton_Program.Name = "simpleButton_Program";
            this.simpleButton_Program.Size = new System.Drawing.Size(41, 36);
            this.simpleButton_Program.TabIndex = 4;
            this.simpleButton_Program.Click += new System.EventHandler(this.simpleButton_Program_Click);
            // 
            // radioGroup_FileWithoutExtension
            // 
            this.radioGroup_FileWithoutExtension.Location = new System.Drawing.Point(27, 28);
            this.radioGroup_FileWithoutExtension.Name = "radioGroup_FileWithoutExtension";
            this.radioGroup_FileWithoutExtension.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_FileWithoutExtension.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_FileWithoutExtension.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_FileWithoutExtension.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Show openwith dialog"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Open files without extension with notepad."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Open files without extension with the following program.")});
            this.radioGroup_FileWithoutExtension.Size = new System.Drawing.Size(384, 96);
            this.radioGroup_FileWithoutExtension.TabIndex = 3;
            this.radioGroup_FileWithoutExtension.SelectedIndexChanged += new System.EventHandler(this.radioGroup_FileWithoutExtension_SelectedIndexChanged);
            // 
            // textEdit_Programm
            // 
            this.textEdit_Programm.Enabled = false;
            this.textEdit_Programm.Location = new System.Drawing.Point(144, 139);
            this.textEdit_Programm.Name = "textEdit_Programm";
            this.textEdit_Programm.Size = new System.Drawing.Size(329, 20);
            this.textEdit_Programm.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(27, 142);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(82, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Path to program:";
            // 
            // groupBox_ShowHidden
            // 
            this.groupBox_ShowHidden.Controls.Add(this.checkEdit_ShowSystemFiles);
            this.groupBox_ShowHidden.Controls.Add(this.checkEdit_ShowHidden);
            this.groupBox_ShowHidden.Enabled = false;
            this.groupBox_ShowHidden.Location = new System.Drawing.Point(26, 305);
            this.groupBox_ShowHidden.Name = "groupBox_ShowHidden";
            this.groupBox_ShowHidden.Size = new System.Drawing.Size(624, 158);
            this.groupBox_ShowHidden.TabIndex = 3;
            this.groupBox_ShowHidden.TabStop = false;
            this.groupBox_ShowHidden.Text = "Hidden files and folders";
            // 
            // checkEdit_ShowSystemFiles
            // 
            this.checkEdit_ShowSystemFiles.Enabled = false;
            this.checkEdit_ShowSystemFiles.Location = new System.Drawing.Point(25, 77);
            this.checkEdit_ShowSystemFiles.Name = "checkEdit_ShowSystemFiles";
            this.checkEdit_ShowSystemFiles.Properties.Caption = "Show hidden operating system files";
            this.checkEdit_ShowSystemFiles.Size = new System.Drawing.Size(433, 20);
            this.checkEdit_ShowSystemFiles.TabIndex = 1;
            this.checkEdit_ShowSystemFiles.CheckedChanged += new System.EventHandler(this.checkEdit_ShowSystemFiles_CheckedChanged);
            // 
            // checkEdit_ShowHidden
            // 
            this.checkEdit_ShowHidden.Enabled = false;
            this.checkEdit_ShowHidden.Location = new System.Drawing.Point(25, 38);
            this.checkEdit_ShowHidden.Name = "checkEdit_ShowHidden";
            this.checkEdit_ShowHidden.Properties.Caption = "Show hidden files and folders";
            this.checkEdit_ShowHidden.Size = new System.Drawing.Size(433, 20);
            this.checkEdit_ShowHidden.TabIndex = 0;
            this.checkEdit_ShowHidden.CheckedChanged += new System.EventHandler(this.checkEdit_ShowHidden_CheckedChanged);
            // 
            // groupBox_UnknownFiles
            // 
            this.groupBox_UnknownFiles.Controls.Add(this.checkEdit_Websearch);
            this.groupBox_UnknownFiles.Enabled = false;
            this.groupBox_UnknownFiles.Location = new System.Drawing.Point(26, 29);
            this.groupBox_UnknownFiles.Name = "groupBox_UnknownFiles";
            this.groupBox_UnknownFiles.Size = new System.Drawing.Size(538, 64);
            this.groupBox_UnknownFiles.TabIndex = 4;
            this.groupBox_UnknownFiles.TabStop = false;
            this.groupBox_UnknownFiles.Text = "Websearch for file association";
            // 
            // checkEdit_Websearch
            // 
            this.checkEdit_Websearch.Location = new System.Drawing.Point(25, 29);
            this.checkEdit_Websearch.Name = "checkEdit_Websearch";
            this.checkEdit_Websearch.Properties.Caption = "Disable websearch popup for files with no association";
            this.checkEdit_Websearch.Size = new System.Drawing.Size(479, 20);
            this.checkEdit_Websearch.TabIndex = 0;
            this.checkEdit_Websearch.CheckedChanged += new System.EventHandler(this.checkEdit_Websearch_CheckedChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Executables|*.exe";
            // 
            // FileSystemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_UnknownFiles);
            this.Controls.Add(this.groupBox_ShowHidden);
            this.Controls.Add(this.groupBox_FilesWExtension);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FileSystemControl";
            this.Size = new System.Drawing.Size(682, 488);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_FilesWExtension.ResumeLayout(false);
            this.groupBox_FilesWExtension.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_FileWithoutExtension.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Programm.Properties)).EndInit();
            this.groupBox_ShowHidden.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowSystemFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowHidden.Properties)).EndInit();
            this.groupBox_UnknownFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Websearch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox_FilesWExtension;
        private DevExpress.XtraEditors.TextEdit textEdit_Programm;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.GroupBox groupBox_ShowHidden;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowSystemFiles;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowHidden;
        private System.Windows.Forms.GroupBox groupBox_UnknownFiles;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Websearch;
        private DevExpress.XtraEditors.RadioGroup radioGroup_FileWithoutExtension;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Program;
    }
}
