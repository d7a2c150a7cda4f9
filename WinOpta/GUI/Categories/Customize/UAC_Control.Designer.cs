namespace WinOpta.GUI.Categories.Customize
{
    partial class UAC_Control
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox_SecureDesktop = new System.Windows.Forms.GroupBox();
            this.checkEdit_SecurePrombt = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_UACBehaivor = new System.Windows.Forms.GroupBox();
            this.labelControl_B3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_B2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_B1 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.radioGroup_Useraccount = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Admin7 = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup_AdminVista = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl_Only7andVista = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_SecureDesktop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SecurePrombt.Properties)).BeginInit();
            this.groupBox_UACBehaivor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Useraccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Admin7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_AdminVista.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WinOpta.Properties.Resources.Suggest64;
            this.pictureBox1.Location = new System.Drawing.Point(585, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox_SecureDesktop
            // 
            this.groupBox_SecureDesktop.Controls.Add(this.checkEdit_SecurePrombt);
            this.groupBox_SecureDesktop.Enabled = false;
            this.groupBox_SecureDesktop.Location = new System.Drawing.Point(22, 21);
            this.groupBox_SecureDesktop.Name = "groupBox_SecureDesktop";
            this.groupBox_SecureDesktop.Size = new System.Drawing.Size(545, 64);
            this.groupBox_SecureDesktop.TabIndex = 1;
            this.groupBox_SecureDesktop.TabStop = false;
            this.groupBox_SecureDesktop.Text = "UAC Activation";
            // 
            // checkEdit_SecurePrombt
            // 
            this.checkEdit_SecurePrombt.Location = new System.Drawing.Point(23, 28);
            this.checkEdit_SecurePrombt.Name = "checkEdit_SecurePrombt";
            this.checkEdit_SecurePrombt.Properties.Caption = "Use secure desktop for uac requests. Desktop has a grey overlay for request.  ";
            this.checkEdit_SecurePrombt.Size = new System.Drawing.Size(516, 19);
            this.checkEdit_SecurePrombt.TabIndex = 1;
            this.checkEdit_SecurePrombt.CheckedChanged += new System.EventHandler(this.checkEdit_SecurePrombt_CheckedChanged);
            // 
            // groupBox_UACBehaivor
            // 
            this.groupBox_UACBehaivor.Controls.Add(this.labelControl_B3);
            this.groupBox_UACBehaivor.Controls.Add(this.labelControl_B2);
            this.groupBox_UACBehaivor.Controls.Add(this.labelControl_B1);
            this.groupBox_UACBehaivor.Controls.Add(this.label1);
            this.groupBox_UACBehaivor.Controls.Add(this.radioGroup_Useraccount);
            this.groupBox_UACBehaivor.Controls.Add(this.labelControl2);
            this.groupBox_UACBehaivor.Controls.Add(this.labelControl1);
            this.groupBox_UACBehaivor.Controls.Add(this.radioGroup_Admin7);
            this.groupBox_UACBehaivor.Controls.Add(this.radioGroup_AdminVista);
            this.groupBox_UACBehaivor.Enabled = false;
            this.groupBox_UACBehaivor.Location = new System.Drawing.Point(22, 107);
            this.groupBox_UACBehaivor.Name = "groupBox_UACBehaivor";
            this.groupBox_UACBehaivor.Size = new System.Drawing.Size(627, 298);
            this.groupBox_UACBehaivor.TabIndex = 1;
            this.groupBox_UACBehaivor.TabStop = false;
            this.groupBox_UACBehaivor.Text = "UAC Behavior";
            // 
            // labelControl_B3
            // 
            this.labelControl_B3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_B3.Location = new System.Drawing.Point(373, 136);
            this.labelControl_B3.Name = "labelControl_B3";
            this.labelControl_B3.Size = new System.Drawing.Size(216, 13);
            this.labelControl_B3.TabIndex = 7;
            this.labelControl_B3.Text = "labelControl3";
            this.labelControl_B3.Visible = false;
            // 
            // labelControl_B2
            // 
            this.labelControl_B2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_B2.Location = new System.Drawing.Point(373, 97);
            this.labelControl_B2.Name = "labelControl_B2";
            this.labelControl_B2.Size = new System.Drawing.Size(216, 13);
            this.labelControl_B2.TabIndex = 7;
            this.labelControl_B2.Text = "labelControl3";
            this.labelControl_B2.Visible = false;
            // 
            // labelControl_B1
            // 
            this.labelControl_B1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_B1.Location = new System.Drawing.Point(373, 60);
            this.labelControl_B1.Name = "labelControl_B1";
            this.labelControl_B1.Size = new System.Drawing.Size(218, 13);
            this.labelControl_B1.TabIndex = 7;
            this.labelControl_B1.Text = "labelControl3";
            this.labelControl_B1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(370, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Behavior:";
            // 
            // radioGroup_Useraccount
            // 
            this.radioGroup_Useraccount.Enabled = false;
            this.radioGroup_Useraccount.Location = new System.Drawing.Point(25, 220);
            this.radioGroup_Useraccount.Name = "radioGroup_Useraccount";
            this.radioGroup_Useraccount.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_Useraccount.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_Useraccount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Useraccount.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Request for administrator login data"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Operation fails, if administrator rights needed.")});
            this.radioGroup_Useraccount.Size = new System.Drawing.Size(544, 55);
            this.radioGroup_Useraccount.TabIndex = 3;
            this.radioGroup_Useraccount.SelectedIndexChanged += new System.EventHandler(this.radioGroup_Useraccount_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(25, 201);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(237, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "User Account Control behavior for user accounts ";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(25, 41);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(279, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "User Account Control behavior for administrator accounts ";
            // 
            // radioGroup_Admin7
            // 
            this.radioGroup_Admin7.Enabled = false;
            this.radioGroup_Admin7.Location = new System.Drawing.Point(25, 60);
            this.radioGroup_Admin7.Name = "radioGroup_Admin7";
            this.radioGroup_Admin7.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_Admin7.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_Admin7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Admin7.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Deactivated"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(5, "Notify me only for programs"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Notify me always"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Notify me always and ask for password")});
            this.radioGroup_Admin7.Size = new System.Drawing.Size(311, 96);
            this.radioGroup_Admin7.TabIndex = 0;
            this.radioGroup_Admin7.SelectedIndexChanged += new System.EventHandler(this.radioGroup_Admin7_SelectedIndexChanged);
            // 
            // radioGroup_AdminVista
            // 
            this.radioGroup_AdminVista.Location = new System.Drawing.Point(25, 60);
            this.radioGroup_AdminVista.Name = "radioGroup_AdminVista";
            this.radioGroup_AdminVista.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_AdminVista.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_AdminVista.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_AdminVista.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Deactivated"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Always notify me"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Always notify me and ask for password")});
            this.radioGroup_AdminVista.Size = new System.Drawing.Size(311, 75);
            this.radioGroup_AdminVista.TabIndex = 0;
            this.radioGroup_AdminVista.SelectedIndexChanged += new System.EventHandler(this.radioGroup_AdminVista_SelectedIndexChanged);
            // 
            // labelControl_Only7andVista
            // 
            this.labelControl_Only7andVista.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.labelControl_Only7andVista.Appearance.Options.UseForeColor = true;
            this.labelControl_Only7andVista.Location = new System.Drawing.Point(253, 91);
            this.labelControl_Only7andVista.Name = "labelControl_Only7andVista";
            this.labelControl_Only7andVista.Size = new System.Drawing.Size(141, 13);
            this.labelControl_Only7andVista.TabIndex = 1;
            this.labelControl_Only7andVista.Text = "For Windows 7 and Vista only";
            // 
            // UAC_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl_Only7andVista);
            this.Controls.Add(this.groupBox_UACBehaivor);
            this.Controls.Add(this.groupBox_SecureDesktop);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UAC_Control";
            this.Size = new System.Drawing.Size(682, 488);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_SecureDesktop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SecurePrombt.Properties)).EndInit();
            this.groupBox_UACBehaivor.ResumeLayout(false);
            this.groupBox_UACBehaivor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Useraccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Admin7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_AdminVista.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox_SecureDesktop;
        private System.Windows.Forms.GroupBox groupBox_UACBehaivor;
        private DevExpress.XtraEditors.LabelControl labelControl_Only7andVista;
        private DevExpress.XtraEditors.RadioGroup radioGroup_AdminVista;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SecurePrombt;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Admin7;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Useraccount;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LabelControl labelControl_B1;
        private DevExpress.XtraEditors.LabelControl labelControl_B2;
        private DevExpress.XtraEditors.LabelControl labelControl_B3;
    }
}
