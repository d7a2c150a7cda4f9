namespace WinOpta.GUI.Categories.Services
{
    partial class WinOptaServicesForm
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
            this.lblServicesRunning = new DevExpress.XtraEditors.LabelControl();
            this.lblServicesStopped = new DevExpress.XtraEditors.LabelControl();
            this.lblServices = new DevExpress.XtraEditors.LabelControl();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.lblWinOpta = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton_Loading = new System.Windows.Forms.ToolStripButton();
            this.imgPerformRecommendedChanges = new System.Windows.Forms.PictureBox();
            this.imgServicesStopped = new System.Windows.Forms.PictureBox();
            this.imgServicesRunning = new System.Windows.Forms.PictureBox();
            this.winOptaServicesControl1 = new WinOpta.GUI.Categories.Services.WinOptaServicesControl();
            this.btnPerformRecommendedChanges = new Vista_Api.CommandLink();
            this.btnExit = new Vista_Api.CommandLink();
            this.lblServicesFilter = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Filter = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl_ServiceRunning = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_ServiceStopped = new DevExpress.XtraEditors.LabelControl();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPerformRecommendedChanges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgServicesStopped)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgServicesRunning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Filter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblServicesRunning
            // 
            this.lblServicesRunning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblServicesRunning.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblServicesRunning.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblServicesRunning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblServicesRunning.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblServicesRunning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblServicesRunning.Location = new System.Drawing.Point(10, 526);
            this.lblServicesRunning.Name = "lblServicesRunning";
            this.lblServicesRunning.Padding = new System.Windows.Forms.Padding(64, 0, 0, 0);
            this.lblServicesRunning.Size = new System.Drawing.Size(186, 59);
            this.lblServicesRunning.TabIndex = 3;
            this.lblServicesRunning.Text = "0";
            // 
            // lblServicesStopped
            // 
            this.lblServicesStopped.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblServicesStopped.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblServicesStopped.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblServicesStopped.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblServicesStopped.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblServicesStopped.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblServicesStopped.Location = new System.Drawing.Point(205, 526);
            this.lblServicesStopped.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.lblServicesStopped.Name = "lblServicesStopped";
            this.lblServicesStopped.Padding = new System.Windows.Forms.Padding(64, 0, 0, 0);
            this.lblServicesStopped.Size = new System.Drawing.Size(184, 59);
            this.lblServicesStopped.TabIndex = 3;
            this.lblServicesStopped.Text = "0";
            // 
            // lblServices
            // 
            this.lblServices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblServices.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblServices.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.lblServices.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblServices.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblServices.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblServices.Location = new System.Drawing.Point(12, 63);
            this.lblServices.Name = "lblServices";
            this.lblServices.Padding = new System.Windows.Forms.Padding(64, 0, 0, 0);
            this.lblServices.Size = new System.Drawing.Size(828, 457);
            this.lblServices.TabIndex = 3;
            // 
            // toolStrip
            // 
            this.toolStrip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblWinOpta,
            this.toolStripButton_Loading});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ShowItemToolTips = false;
            this.toolStrip.Size = new System.Drawing.Size(922, 25);
            this.toolStrip.TabIndex = 6;
            this.toolStrip.Text = "toolStrip1";
            // 
            // lblWinOpta
            // 
            this.lblWinOpta.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWinOpta.Name = "lblWinOpta";
            this.lblWinOpta.Size = new System.Drawing.Size(54, 22);
            this.lblWinOpta.Text = "WinOpta";
            // 
            // toolStripButton_Loading
            // 
            this.toolStripButton_Loading.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_Loading.Image = global::WinOpta.Properties.Resources.ani_loading;
            this.toolStripButton_Loading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Loading.Name = "toolStripButton_Loading";
            this.toolStripButton_Loading.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripButton_Loading.Size = new System.Drawing.Size(81, 22);
            this.toolStripButton_Loading.Text = "Loading ...";
            this.toolStripButton_Loading.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // imgPerformRecommendedChanges
            // 
            this.imgPerformRecommendedChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.imgPerformRecommendedChanges.BackColor = System.Drawing.Color.Transparent;
            this.imgPerformRecommendedChanges.Image = global::WinOpta.Properties.Resources.iStock_000010185708XSmall;
            this.imgPerformRecommendedChanges.Location = new System.Drawing.Point(400, 533);
            this.imgPerformRecommendedChanges.Name = "imgPerformRecommendedChanges";
            this.imgPerformRecommendedChanges.Size = new System.Drawing.Size(46, 46);
            this.imgPerformRecommendedChanges.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgPerformRecommendedChanges.TabIndex = 2;
            this.imgPerformRecommendedChanges.TabStop = false;
            // 
            // imgServicesStopped
            // 
            this.imgServicesStopped.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.imgServicesStopped.BackColor = System.Drawing.Color.Transparent;
            this.imgServicesStopped.Image = global::WinOpta.Properties.Resources.iStock_000005321153XSmall;
            this.imgServicesStopped.Location = new System.Drawing.Point(209, 533);
            this.imgServicesStopped.Name = "imgServicesStopped";
            this.imgServicesStopped.Size = new System.Drawing.Size(46, 46);
            this.imgServicesStopped.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgServicesStopped.TabIndex = 2;
            this.imgServicesStopped.TabStop = false;
            // 
            // imgServicesRunning
            // 
            this.imgServicesRunning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.imgServicesRunning.BackColor = System.Drawing.Color.Transparent;
            this.imgServicesRunning.Image = global::WinOpta.Properties.Resources.iStock_000004701398XSmall;
            this.imgServicesRunning.Location = new System.Drawing.Point(21, 533);
            this.imgServicesRunning.Name = "imgServicesRunning";
            this.imgServicesRunning.Size = new System.Drawing.Size(46, 46);
            this.imgServicesRunning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgServicesRunning.TabIndex = 2;
            this.imgServicesRunning.TabStop = false;
            // 
            // winOptaServicesControl1
            // 
            this.winOptaServicesControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.winOptaServicesControl1.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.winOptaServicesControl1.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.winOptaServicesControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.winOptaServicesControl1.Appearance.Options.UseBackColor = true;
            this.winOptaServicesControl1.Appearance.Options.UseBorderColor = true;
            this.winOptaServicesControl1.Appearance.Options.UseFont = true;
            this.winOptaServicesControl1.Location = new System.Drawing.Point(13, 64);
            this.winOptaServicesControl1.Name = "winOptaServicesControl1";
            this.winOptaServicesControl1.Size = new System.Drawing.Size(826, 455);
            this.winOptaServicesControl1.TabIndex = 0;
            // 
            // btnPerformRecommendedChanges
            // 
            this.btnPerformRecommendedChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPerformRecommendedChanges.BackColor = System.Drawing.Color.White;
            this.btnPerformRecommendedChanges.Description = null;
            this.btnPerformRecommendedChanges.Enabled = false;
            this.btnPerformRecommendedChanges.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPerformRecommendedChanges.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnPerformRecommendedChanges.Location = new System.Drawing.Point(452, 525);
            this.btnPerformRecommendedChanges.Name = "btnPerformRecommendedChanges";
            this.btnPerformRecommendedChanges.Size = new System.Drawing.Size(265, 67);
            this.btnPerformRecommendedChanges.TabIndex = 7;
            this.btnPerformRecommendedChanges.TabStop = false;
            this.btnPerformRecommendedChanges.Text = "Perform recommended changes";
            this.btnPerformRecommendedChanges.UseVisualStyleBackColor = true;
            this.btnPerformRecommendedChanges.Click += new System.EventHandler(this.btnPerformRecommendedChanges_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.Description = null;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnExit.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnExit.Location = new System.Drawing.Point(728, 526);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(184, 66);
            this.btnExit.TabIndex = 8;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblServicesFilter
            // 
            this.lblServicesFilter.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblServicesFilter.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblServicesFilter.Location = new System.Drawing.Point(13, 40);
            this.lblServicesFilter.Name = "lblServicesFilter";
            this.lblServicesFilter.Size = new System.Drawing.Size(67, 17);
            this.lblServicesFilter.TabIndex = 9;
            this.lblServicesFilter.Text = "All services:";
            // 
            // radioGroup_Filter
            // 
            this.radioGroup_Filter.EditValue = 0;
            this.radioGroup_Filter.Enabled = false;
            this.radioGroup_Filter.Location = new System.Drawing.Point(181, 38);
            this.radioGroup_Filter.Name = "radioGroup_Filter";
            this.radioGroup_Filter.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_Filter.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_Filter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Filter.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Show All"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Show Enabled"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Show Disabled"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Show Recommended")});
            this.radioGroup_Filter.Properties.LookAndFeel.SkinName = "The Asphalt World";
            this.radioGroup_Filter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.radioGroup_Filter.Size = new System.Drawing.Size(538, 25);
            this.radioGroup_Filter.TabIndex = 10;
            this.radioGroup_Filter.SelectedIndexChanged += new System.EventHandler(this.radioGroup_Filter_SelectedIndexChanged);
            // 
            // labelControl_ServiceRunning
            // 
            this.labelControl_ServiceRunning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_ServiceRunning.Location = new System.Drawing.Point(103, 550);
            this.labelControl_ServiceRunning.Name = "labelControl_ServiceRunning";
            this.labelControl_ServiceRunning.Size = new System.Drawing.Size(90, 13);
            this.labelControl_ServiceRunning.TabIndex = 11;
            this.labelControl_ServiceRunning.Text = "services running";
            // 
            // labelControl_ServiceStopped
            // 
            this.labelControl_ServiceStopped.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_ServiceStopped.Location = new System.Drawing.Point(298, 550);
            this.labelControl_ServiceStopped.Name = "labelControl_ServiceStopped";
            this.labelControl_ServiceStopped.Size = new System.Drawing.Size(87, 13);
            this.labelControl_ServiceStopped.TabIndex = 11;
            this.labelControl_ServiceStopped.Text = "services stopped";
            // 
            // WinOptaServicesForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(244)))));
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 596);
            this.Controls.Add(this.labelControl_ServiceStopped);
            this.Controls.Add(this.labelControl_ServiceRunning);
            this.Controls.Add(this.radioGroup_Filter);
            this.Controls.Add(this.lblServicesFilter);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.imgPerformRecommendedChanges);
            this.Controls.Add(this.imgServicesStopped);
            this.Controls.Add(this.imgServicesRunning);
            this.Controls.Add(this.lblServicesStopped);
            this.Controls.Add(this.lblServicesRunning);
            this.Controls.Add(this.winOptaServicesControl1);
            this.Controls.Add(this.lblServices);
            this.Controls.Add(this.btnPerformRecommendedChanges);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "The Asphalt World";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(928, 624);
            this.Name = "WinOptaServicesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Services";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WinOptaServicesForm_FormClosing);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPerformRecommendedChanges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgServicesStopped)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgServicesRunning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Filter.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinOptaServicesControl winOptaServicesControl1;
        private System.Windows.Forms.PictureBox imgServicesRunning;
        private DevExpress.XtraEditors.LabelControl lblServicesRunning;
        private DevExpress.XtraEditors.LabelControl lblServicesStopped;
        private System.Windows.Forms.PictureBox imgServicesStopped;
        private System.Windows.Forms.PictureBox imgPerformRecommendedChanges;
        private DevExpress.XtraEditors.LabelControl lblServices;
        private System.Windows.Forms.ToolStripLabel lblWinOpta;
        public System.Windows.Forms.ToolStrip toolStrip;
        private Vista_Api.CommandLink btnPerformRecommendedChanges;
        private Vista_Api.CommandLink btnExit;
        private DevExpress.XtraEditors.LabelControl lblServicesFilter;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Filter;
        private System.Windows.Forms.ToolStripButton toolStripButton_Loading;
        private DevExpress.XtraEditors.LabelControl labelControl_ServiceRunning;
        private DevExpress.XtraEditors.LabelControl labelControl_ServiceStopped;
    }
}
