namespace WinOpta
{
    partial class VersionsInfo
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox groupBox_Overview;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label_Service;
        private DevExpress.XtraEditors.LabelControl labelControl_AppName;
        private DevExpress.XtraEditors.LabelControl labelControl_Version;
        private DevExpress.XtraEditors.LabelControl labelControl_CopyRight;
        private DevExpress.XtraEditors.LabelControl labelControl_Contact;
        private DevExpress.XtraEditors.LabelControl labelControl_AppNameContent;
        private DevExpress.XtraEditors.LabelControl labelControl_VersionContent;
        private System.Windows.Forms.LinkLabel linkLabel_Mailadress;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox_Service;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pictureBox_StartUp;
        private System.Windows.Forms.PictureBox pictureBox_Customize;
        private System.Windows.Forms.PictureBox pictureBox_Defrag;
        private System.Windows.Forms.PictureBox pictureBox_System;
        private System.Windows.Forms.PictureBox pictureBox_Performance;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label_StartUP;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label_Customize;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label_Performance;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_Defrag;
        private System.Windows.Forms.Label label_System;
        private System.Windows.Forms.PictureBox pictureBox_PowerNow;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label_PowerNow;
        private Vista_Api.CommandLink commandLink_Close;
        private Vista_Api.CommandLink commandLink_Buy;
        private DevExpress.XtraEditors.LabelControl labelControl_Registered;
        private DevExpress.XtraEditors.LabelControl labelControl_User;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionsInfo));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox_Overview = new System.Windows.Forms.GroupBox();
            this.pictureBox_StartUp = new System.Windows.Forms.PictureBox();
            this.pictureBox_Customize = new System.Windows.Forms.PictureBox();
            this.pictureBox_Defrag = new System.Windows.Forms.PictureBox();
            this.pictureBox_System = new System.Windows.Forms.PictureBox();
            this.pictureBox_PowerNow = new System.Windows.Forms.PictureBox();
            this.pictureBox_Performance = new System.Windows.Forms.PictureBox();
            this.pictureBox_Service = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label_StartUP = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label_Customize = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label_PowerNow = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label_Performance = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label_Service = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.label_Defrag = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.label_System = new System.Windows.Forms.Label();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.labelControl_AppName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Version = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_CopyRight = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Contact = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_AppNameContent = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_VersionContent = new DevExpress.XtraEditors.LabelControl();
            this.linkLabel_Mailadress = new System.Windows.Forms.LinkLabel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.commandLink_Close = new Vista_Api.CommandLink();
            this.commandLink_Buy = new Vista_Api.CommandLink();
            this.labelControl_Registered = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_User = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox_Overview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_StartUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Customize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Defrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_System)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PowerNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Performance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Service)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WinOpta.Properties.Resources.Icon;
            this.pictureBox1.Location = new System.Drawing.Point(21, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(103, 103);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::WinOpta.Properties.Resources.Logo_Big;
            this.pictureBox2.Location = new System.Drawing.Point(595, 20);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(249, 94);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // groupBox_Overview
            // 
            this.groupBox_Overview.Controls.Add(this.pictureBox_StartUp);
            this.groupBox_Overview.Controls.Add(this.pictureBox_Customize);
            this.groupBox_Overview.Controls.Add(this.pictureBox_Defrag);
            this.groupBox_Overview.Controls.Add(this.pictureBox_System);
            this.groupBox_Overview.Controls.Add(this.pictureBox_PowerNow);
            this.groupBox_Overview.Controls.Add(this.pictureBox_Performance);
            this.groupBox_Overview.Controls.Add(this.pictureBox_Service);
            this.groupBox_Overview.Controls.Add(this.groupBox4);
            this.groupBox_Overview.Controls.Add(this.groupBox7);
            this.groupBox_Overview.Controls.Add(this.groupBox6);
            this.groupBox_Overview.Controls.Add(this.groupBox5);
            this.groupBox_Overview.Controls.Add(this.groupBox3);
            this.groupBox_Overview.Controls.Add(this.groupBox1);
            this.groupBox_Overview.Controls.Add(this.groupBox2);
            this.groupBox_Overview.Location = new System.Drawing.Point(21, 155);
            this.groupBox_Overview.Name = "groupBox_Overview";
            this.groupBox_Overview.Size = new System.Drawing.Size(823, 297);
            this.groupBox_Overview.TabIndex = 96;
            this.groupBox_Overview.TabStop = false;
            this.groupBox_Overview.Text = "Modulübersicht";
            // 
            // pictureBox_StartUp
            // 
            this.pictureBox_StartUp.Location = new System.Drawing.Point(429, 29);
            this.pictureBox_StartUp.Name = "pictureBox_StartUp";
            this.pictureBox_StartUp.Size = new System.Drawing.Size(35, 35);
            this.pictureBox_StartUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_StartUp.TabIndex = 1;
            this.pictureBox_StartUp.TabStop = false;
            // 
            // pictureBox_Customize
            // 
            this.pictureBox_Customize.Location = new System.Drawing.Point(429, 86);
            this.pictureBox_Customize.Name = "pictureBox_Customize";
            this.pictureBox_Customize.Size = new System.Drawing.Size(35, 35);
            this.pictureBox_Customize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Customize.TabIndex = 1;
            this.pictureBox_Customize.TabStop = false;
            // 
            // pictureBox_Defrag
            // 
            this.pictureBox_Defrag.Location = new System.Drawing.Point(429, 158);
            this.pictureBox_Defrag.Name = "pictureBox_Defrag";
            this.pictureBox_Defrag.Size = new System.Drawing.Size(35, 35);
            this.pictureBox_Defrag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Defrag.TabIndex = 1;
            this.pictureBox_Defrag.TabStop = false;
            // 
            // pictureBox_System
            // 
            this.pictureBox_System.Location = new System.Drawing.Point(17, 158);
            this.pictureBox_System.Name = "pictureBox_System";
            this.pictureBox_System.Size = new System.Drawing.Size(35, 35);
            this.pictureBox_System.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_System.TabIndex = 1;
            this.pictureBox_System.TabStop = false;
            // 
            // pictureBox_PowerNow
            // 
            this.pictureBox_PowerNow.Location = new System.Drawing.Point(17, 233);
            this.pictureBox_PowerNow.Name = "pictureBox_PowerNow";
            this.pictureBox_PowerNow.Size = new System.Drawing.Size(35, 35);
            this.pictureBox_PowerNow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_PowerNow.TabIndex = 1;
            this.pictureBox_PowerNow.TabStop = false;
            // 
            // pictureBox_Performance
            // 
            this.pictureBox_Performance.Location = new System.Drawing.Point(17, 86);
            this.pictureBox_Performance.Name = "pictureBox_Performance";
            this.pictureBox_Performance.Size = new System.Drawing.Size(35, 35);
            this.pictureBox_Performance.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Performance.TabIndex = 1;
            this.pictureBox_Performance.TabStop = false;
            // 
            // pictureBox_Service
            // 
            this.pictureBox_Service.Location = new System.Drawing.Point(17, 29);
            this.pictureBox_Service.Name = "pictureBox_Service";
            this.pictureBox_Service.Size = new System.Drawing.Size(35, 35);
            this.pictureBox_Service.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Service.TabIndex = 1;
            this.pictureBox_Service.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label_StartUP);
            this.groupBox4.Controls.Add(this.pictureBox5);
            this.groupBox4.Location = new System.Drawing.Point(476, 19);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(335, 51);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            // 
            // label_StartUP
            // 
            this.label_StartUP.AutoSize = true;
            this.label_StartUP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_StartUP.Location = new System.Drawing.Point(45, 23);
            this.label_StartUP.Name = "label_StartUP";
            this.label_StartUP.Size = new System.Drawing.Size(88, 13);
            this.label_StartUP.TabIndex = 11;
            this.label_StartUP.Text = "Dienste Modul";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::WinOpta.Properties.Resources.StartUp;
            this.pictureBox5.Location = new System.Drawing.Point(6, 10);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(35, 35);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 4;
            this.pictureBox5.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label_Customize);
            this.groupBox7.Controls.Add(this.pictureBox7);
            this.groupBox7.Location = new System.Drawing.Point(476, 76);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(335, 51);
            this.groupBox7.TabIndex = 11;
            this.groupBox7.TabStop = false;
            // 
            // label_Customize
            // 
            this.label_Customize.AutoSize = true;
            this.label_Customize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Customize.Location = new System.Drawing.Point(45, 23);
            this.label_Customize.Name = "label_Customize";
            this.label_Customize.Size = new System.Drawing.Size(88, 13);
            this.label_Customize.TabIndex = 11;
            this.label_Customize.Text = "Dienste Modul";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::WinOpta.Properties.Resources.Customizing;
            this.pictureBox7.Location = new System.Drawing.Point(6, 10);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(35, 35);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox7.TabIndex = 2;
            this.pictureBox7.TabStop = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label_PowerNow);
            this.groupBox6.Controls.Add(this.pictureBox8);
            this.groupBox6.Location = new System.Drawing.Point(64, 223);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(335, 51);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            // 
            // label_PowerNow
            // 
            this.label_PowerNow.AutoSize = true;
            this.label_PowerNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_PowerNow.Location = new System.Drawing.Point(45, 23);
            this.label_PowerNow.Name = "label_PowerNow";
            this.label_PowerNow.Size = new System.Drawing.Size(88, 13);
            this.label_PowerNow.TabIndex = 11;
            this.label_PowerNow.Text = "Dienste Modul";
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = global::WinOpta.Properties.Resources.PowerNow;
            this.pictureBox8.Location = new System.Drawing.Point(4, 10);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(35, 35);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox8.TabIndex = 5;
            this.pictureBox8.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.pictureBox6);
            this.groupBox5.Controls.Add(this.label_Performance);
            this.groupBox5.Location = new System.Drawing.Point(64, 76);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(335, 51);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::WinOpta.Properties.Resources.Speed;
            this.pictureBox6.Location = new System.Drawing.Point(4, 10);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(35, 35);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox6.TabIndex = 1;
            this.pictureBox6.TabStop = false;
            // 
            // label_Performance
            // 
            this.label_Performance.AutoSize = true;
            this.label_Performance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Performance.Location = new System.Drawing.Point(45, 23);
            this.label_Performance.Name = "label_Performance";
            this.label_Performance.Size = new System.Drawing.Size(88, 13);
            this.label_Performance.TabIndex = 11;
            this.label_Performance.Text = "Dienste Modul";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pictureBox4);
            this.groupBox3.Controls.Add(this.label_Service);
            this.groupBox3.Location = new System.Drawing.Point(64, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(335, 51);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::WinOpta.Properties.Resources.Services;
            this.pictureBox4.Location = new System.Drawing.Point(4, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(35, 35);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            // 
            // label_Service
            // 
            this.label_Service.AutoSize = true;
            this.label_Service.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Service.ForeColor = System.Drawing.Color.DarkRed;
            this.label_Service.Location = new System.Drawing.Point(45, 23);
            this.label_Service.Name = "label_Service";
            this.label_Service.Size = new System.Drawing.Size(88, 13);
            this.label_Service.TabIndex = 11;
            this.label_Service.Text = "Dienste Modul";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox10);
            this.groupBox1.Controls.Add(this.label_Defrag);
            this.groupBox1.Controls.Add(this.pictureBox9);
            this.groupBox1.Location = new System.Drawing.Point(476, 133);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(335, 84);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = global::WinOpta.Properties.Resources.FolderAnalyser;
            this.pictureBox10.Location = new System.Drawing.Point(6, 46);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(30, 30);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox10.TabIndex = 9;
            this.pictureBox10.TabStop = false;
            // 
            // label_Defrag
            // 
            this.label_Defrag.AutoSize = true;
            this.label_Defrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Defrag.Location = new System.Drawing.Point(45, 37);
            this.label_Defrag.Name = "label_Defrag";
            this.label_Defrag.Size = new System.Drawing.Size(88, 13);
            this.label_Defrag.TabIndex = 11;
            this.label_Defrag.Text = "Dienste Modul";
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = global::WinOpta.Properties.Resources.Defrag;
            this.pictureBox9.Location = new System.Drawing.Point(6, 10);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(30, 30);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox9.TabIndex = 8;
            this.pictureBox9.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pictureBox11);
            this.groupBox2.Controls.Add(this.label_System);
            this.groupBox2.Controls.Add(this.pictureBox12);
            this.groupBox2.Location = new System.Drawing.Point(64, 133);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(335, 84);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = global::WinOpta.Properties.Resources.RamOpta;
            this.pictureBox11.Location = new System.Drawing.Point(6, 10);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(30, 30);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox11.TabIndex = 6;
            this.pictureBox11.TabStop = false;
            // 
            // label_System
            // 
            this.label_System.AutoSize = true;
            this.label_System.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_System.Location = new System.Drawing.Point(45, 37);
            this.label_System.Name = "label_System";
            this.label_System.Size = new System.Drawing.Size(88, 13);
            this.label_System.TabIndex = 11;
            this.label_System.Text = "Dienste Modul";
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = global::WinOpta.Properties.Resources.SystemInformation;
            this.pictureBox12.Location = new System.Drawing.Point(6, 46);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(30, 30);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox12.TabIndex = 7;
            this.pictureBox12.TabStop = false;
            // 
            // labelControl_AppName
            // 
            this.labelControl_AppName.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_AppName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_AppName.Location = new System.Drawing.Point(133, 20);
            this.labelControl_AppName.Name = "labelControl_AppName";
            this.labelControl_AppName.Size = new System.Drawing.Size(198, 16);
            this.labelControl_AppName.TabIndex = 97;
            this.labelControl_AppName.Text = "Programmname:";
            // 
            // labelControl_Version
            // 
            this.labelControl_Version.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Version.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Version.Location = new System.Drawing.Point(133, 42);
            this.labelControl_Version.Name = "labelControl_Version";
            this.labelControl_Version.Size = new System.Drawing.Size(198, 18);
            this.labelControl_Version.TabIndex = 97;
            this.labelControl_Version.Text = "Version:";
            // 
            // labelControl_CopyRight
            // 
            this.labelControl_CopyRight.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_CopyRight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_CopyRight.Location = new System.Drawing.Point(133, 66);
            this.labelControl_CopyRight.Name = "labelControl_CopyRight";
            this.labelControl_CopyRight.Size = new System.Drawing.Size(198, 18);
            this.labelControl_CopyRight.TabIndex = 97;
            this.labelControl_CopyRight.Text = "CopyRight:";
            // 
            // labelControl_Contact
            // 
            this.labelControl_Contact.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Contact.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Contact.Location = new System.Drawing.Point(133, 90);
            this.labelControl_Contact.Name = "labelControl_Contact";
            this.labelControl_Contact.Size = new System.Drawing.Size(198, 18);
            this.labelControl_Contact.TabIndex = 97;
            this.labelControl_Contact.Text = "Kontakt:";
            // 
            // labelControl_AppNameContent
            // 
            this.labelControl_AppNameContent.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_AppNameContent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_AppNameContent.Location = new System.Drawing.Point(345, 19);
            this.labelControl_AppNameContent.Name = "labelControl_AppNameContent";
            this.labelControl_AppNameContent.Size = new System.Drawing.Size(198, 18);
            this.labelControl_AppNameContent.TabIndex = 97;
            this.labelControl_AppNameContent.Text = "PC Fresh";
            // 
            // labelControl_VersionContent
            // 
            this.labelControl_VersionContent.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_VersionContent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_VersionContent.Location = new System.Drawing.Point(345, 42);
            this.labelControl_VersionContent.Name = "labelControl_VersionContent";
            this.labelControl_VersionContent.Size = new System.Drawing.Size(198, 18);
            this.labelControl_VersionContent.TabIndex = 97;
            this.labelControl_VersionContent.Text = "0.9";
            // 
            // linkLabel_Mailadress
            // 
            this.linkLabel_Mailadress.AutoSize = true;
            this.linkLabel_Mailadress.Location = new System.Drawing.Point(342, 93);
            this.linkLabel_Mailadress.Name = "linkLabel_Mailadress";
            this.linkLabel_Mailadress.Size = new System.Drawing.Size(120, 13);
            this.linkLabel_Mailadress.TabIndex = 98;
            this.linkLabel_Mailadress.TabStop = true;
            this.linkLabel_Mailadress.Text = "software@vendor-de.example";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(345, 66);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(224, 18);
            this.labelControl3.TabIndex = 97;
            this.labelControl3.Text = "© Obrotia";
            // 
            // commandLink_Close
            // 
            this.commandLink_Close.BackColor = System.Drawing.Color.White;
            this.commandLink_Close.Description = null;
            this.commandLink_Close.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink_Close.Location = new System.Drawing.Point(618, 458);
            this.commandLink_Close.Name = "commandLink_Close";
            this.commandLink_Close.Size = new System.Drawing.Size(226, 60);
            this.commandLink_Close.TabIndex = 99;
            this.commandLink_Close.TabStop = false;
            this.commandLink_Close.Text = "Close";
            this.commandLink_Close.UseVisualStyleBackColor = true;
            this.commandLink_Close.Click += new System.EventHandler(this.commandLink_Close_Click);
            // 
            // commandLink_Buy
            // 
            this.commandLink_Buy.BackColor = System.Drawing.Color.White;
            this.commandLink_Buy.Description = "Buy additional modules";
            this.commandLink_Buy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink_Buy.Location = new System.Drawing.Point(386, 458);
            this.commandLink_Buy.Name = "commandLink_Buy";
            this.commandLink_Buy.Size = new System.Drawing.Size(226, 60);
            this.commandLink_Buy.TabIndex = 99;
            this.commandLink_Buy.TabStop = false;
            this.commandLink_Buy.Text = "Buy";
            this.commandLink_Buy.UseVisualStyleBackColor = true;
            this.commandLink_Buy.Click += new System.EventHandler(this.commandLink_Buy_Click);
            // 
            // labelControl_Registered
            // 
            this.labelControl_Registered.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Registered.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Registered.Location = new System.Drawing.Point(133, 114);
            this.labelControl_Registered.Name = "labelControl_Registered";
            this.labelControl_Registered.Size = new System.Drawing.Size(198, 18);
            this.labelControl_Registered.TabIndex = 97;
            this.labelControl_Registered.Text = "Registriert für:";
            // 
            // labelControl_User
            // 
            this.labelControl_User.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_User.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_User.Location = new System.Drawing.Point(345, 114);
            this.labelControl_User.Name = "labelControl_User";
            this.labelControl_User.Size = new System.Drawing.Size(198, 18);
            this.labelControl_User.TabIndex = 97;
            // 
            // VersionsInfo
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(863, 530);
            this.Controls.Add(this.commandLink_Buy);
            this.Controls.Add(this.commandLink_Close);
            this.Controls.Add(this.linkLabel_Mailadress);
            this.Controls.Add(this.labelControl_User);
            this.Controls.Add(this.labelControl_Registered);
            this.Controls.Add(this.labelControl_Contact);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl_VersionContent);
            this.Controls.Add(this.labelControl_AppNameContent);
            this.Controls.Add(this.labelControl_CopyRight);
            this.Controls.Add(this.labelControl_Version);
            this.Controls.Add(this.labelControl_AppName);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.groupBox_Overview);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionsInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PC Fresh";
            this.Load += new System.EventHandler(this.VersionsInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VersionsInfo_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox_Overview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_StartUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Customize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Defrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_System)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PowerNow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Performance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Service)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
