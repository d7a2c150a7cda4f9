namespace WinOpta.GUI.Categories.Customize
{
    partial class TaskbarControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox_smallIcons = new System.Windows.Forms.GroupBox();
            this.checkEdit_SmallIcons = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_Fixing = new System.Windows.Forms.GroupBox();
            this.checkEdit_TaskbarFixing = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_Group = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioGroup_groupTaskbar = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_smallIcons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SmallIcons.Properties)).BeginInit();
            this.groupBox_Fixing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TaskbarFixing.Properties)).BeginInit();
            this.groupBox_Group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_groupTaskbar.Properties)).BeginInit();
            this.SuspendLayout();
            // pictureBox1
            this.pictureBox1.Image = global::WinOpta.Properties.Resources.taskbar64;
            this.pictureBox1.Location = new System.Drawing.Point(595, 25);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // groupBox_smallIcons
            this.groupBox_smallIcons.Controls.Add(this.checkEdit_SmallIcons);
            this.groupBox_smallIcons.Enabled = false;
            this.groupBox_smallIcons.Location = new System.Drawing.Point(29, 25);
            this.groupBox_smallIcons.Name = "groupBox_smallIcons";
            this.groupBox_smallIcons.Size = new System.Drawing.Size(548, 64);
            this.groupBox_smallIcons.TabIndex = 1;
            this.groupBox_smallIcons.TabStop = false;
            this.groupBox_smallIcons.Text = "Show small icons";
            // checkEdit_SmallIcons
            this.checkEdit_SmallIcons.Location = new System.Drawing.Point(33, 29);
            this.checkEdit_SmallIcons.Name = "checkEdit_SmallIcons";
            this.checkEdit_SmallIcons.Properties.Caption = "Use small icons in taskbar";
            this.checkEdit_SmallIcons.Size = new System.Drawing.Size(437, 19);
            this.checkEdit_SmallIcons.TabIndex = 0;
            this.checkEdit_SmallIcons.CheckedChanged += new System.EventHandler(this.checkEdit_SmallIcons_CheckedChanged);
            // groupBox_Fixing
            this.groupBox_Fixing.Controls.Add(this.checkEdit_TaskbarFixing);
            this.groupBox_Fixing.Enabled = false;
            this.groupBox_Fixing.Location = new System.Drawing.Point(29, 105);
            this.groupBox_Fixing.Name = "groupBox_Fixing";
            this.groupBox_Fixing.Size = new System.Drawing.Size(630, 74);
            this.groupBox_Fixing.TabIndex = 2;
            this.groupBox_Fixing.TabStop = false;
            this.groupBox_Fixing.Text = "Taskbar fixing";
            // checkEdit_TaskbarFixing
            this.checkEdit_TaskbarFixing.Location = new System.Drawing.Point(33, 36);
            this.checkEdit_TaskbarFixing.Name = "checkEdit_TaskbarFixing";
            this.checkEdit_TaskbarFixing.Properties.Caption = "Taskbar fixed. It is not possible to make changes in the taskbar.";
            this.checkEdit_TaskbarFixing.Size = new System.Drawing.Size(515, 19);
            this.checkEdit_TaskbarFixing.TabIndex = 0;
            this.checkEdit_TaskbarFixing.CheckedChanged += new System.EventHandler(this.checkEdit_TaskbarFixing_CheckedChanged);
            // groupBox_Group
            this.groupBox_Group.Controls.Add(this.label1);
            this.groupBox_Group.Controls.Add(this.radioGroup_groupTaskbar);
            this.groupBox_Group.Enabled = false;
            this.groupBox_Group.Location = new System.Drawing.Point(29, 198);
            this.groupBox_Group.Name = "groupBox_Group";
            this.groupBox_Group.Size = new System.Drawing.Size(630, 154);
            this.groupBox_Group.TabIndex = 3;
            this.groupBox_Group.TabStop = false;
            this.groupBox_Group.Text = "Group taskbar elements";
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "How you want to group your taskbar elements?";
            // radioGroup_groupTaskbar
            this.radioGroup_groupTaskbar.Location = new System.Drawing.Point(45, 47);
            this.radioGroup_groupTaskbar.Name = "radioGroup_groupTaskbar";
            this.radioGroup_groupTaskbar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_groupTaskbar.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_groupTaskbar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_groupTaskbar.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Group everytime. Disable description."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Group elements at full taskbar only."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Never group the elements.")});
            this.radioGroup_groupTaskbar.Size = new System.Drawing.Size(454, 86);
            this.radioGroup_groupTaskbar.TabIndex = 0;
            this.radioGroup_groupTaskbar.SelectedIndexChanged += new System.EventHandler(this.radioGroup_groupTaskbar_SelectedIndexChanged);
            // TaskbarControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Group);
            this.Controls.Add(this.groupBox_Fixing);
            this.Controls.Add(this.groupBox_smallIcons);
            this.Controls.Add(this.pictureBox1);
            this.Name = "TaskbarControl";
            this.Size = new System.Drawing.Size(682, 488);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_smallIcons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SmallIcons.Properties)).EndInit();
            this.groupBox_Fixing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TaskbarFixing.Properties)).EndInit();
            this.groupBox_Group.ResumeLayout(false);
            this.groupBox_Group.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_groupTaskbar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox_smallIcons;
        private System.Windows.Forms.GroupBox groupBox_Fixing;
        private System.Windows.Forms.GroupBox groupBox_Group;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SmallIcons;
        private DevExpress.XtraEditors.CheckEdit checkEdit_TaskbarFixing;
        private DevExpress.XtraEditors.RadioGroup radioGroup_groupTaskbar;
        private System.Windows.Forms.Label label1;

    }
}
