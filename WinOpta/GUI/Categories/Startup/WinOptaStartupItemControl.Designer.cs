namespace WinOpta.GUI.Categories.Startup {
    partial class WinOptaStartupItemControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.llLocation = new System.Windows.Forms.LinkLabel();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblAnalysis = new DevExpress.XtraEditors.LabelControl();
            this.lblRecommendation = new DevExpress.XtraEditors.LabelControl();
            this.llChangeStartBehaviour = new System.Windows.Forms.LinkLabel();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.llShowUserComments = new System.Windows.Forms.LinkLabel();
            this.llRateThisService = new System.Windows.Forms.LinkLabel();
            this.llDeleteEntry = new System.Windows.Forms.LinkLabel();
            this.imgError = new System.Windows.Forms.PictureBox();
            this.winOptaUserRating1 = new WinOpta.GUI.Base.WinOptaUserRating();
            this.pictureBoxIgnore = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imgError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIgnore)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblName.LineColor = System.Drawing.Color.Black;
            this.lblName.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.lblName.LineVisible = true;
            this.lblName.Location = new System.Drawing.Point(20, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(633, 33);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // llLocation
            // 
            this.llLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llLocation.AutoSize = true;
            this.llLocation.BackColor = System.Drawing.Color.Transparent;
            this.llLocation.Enabled = false;
            this.llLocation.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.llLocation.Location = new System.Drawing.Point(545, 14);
            this.llLocation.Name = "llLocation";
            this.llLocation.Size = new System.Drawing.Size(108, 17);
            this.llLocation.TabIndex = 2;
            this.llLocation.TabStop = true;
            this.llLocation.Text = "(change location)";
            this.llLocation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llLocation_LinkClicked);
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblLocation.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblLocation.Location = new System.Drawing.Point(336, 14);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblLocation.Size = new System.Drawing.Size(204, 17);
            this.lblLocation.TabIndex = 3;
            this.lblLocation.Text = "Registry - Current User";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.AutoEllipsis = true;
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDescription.Location = new System.Drawing.Point(30, 38);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(611, 16);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "Description";
            // 
            // lblAnalysis
            // 
            this.lblAnalysis.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAnalysis.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblAnalysis.Location = new System.Drawing.Point(98, 58);
            this.lblAnalysis.Name = "lblAnalysis";
            this.lblAnalysis.Size = new System.Drawing.Size(246, 20);
            this.lblAnalysis.TabIndex = 4;
            this.lblAnalysis.Text = "Analysis: Application starts at startup.";
            // 
            // lblRecommendation
            // 
            this.lblRecommendation.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblRecommendation.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblRecommendation.Location = new System.Drawing.Point(98, 79);
            this.lblRecommendation.Name = "lblRecommendation";
            this.lblRecommendation.Size = new System.Drawing.Size(177, 13);
            this.lblRecommendation.TabIndex = 4;
            this.lblRecommendation.Text = "We recommend to keep it this way";
            // 
            // llChangeStartBehaviour
            // 
            this.llChangeStartBehaviour.AutoSize = true;
            this.llChangeStartBehaviour.BackColor = System.Drawing.Color.Transparent;
            this.llChangeStartBehaviour.Enabled = false;
            this.llChangeStartBehaviour.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.llChangeStartBehaviour.Location = new System.Drawing.Point(98, 95);
            this.llChangeStartBehaviour.Name = "llChangeStartBehaviour";
            this.llChangeStartBehaviour.Size = new System.Drawing.Size(100, 13);
            this.llChangeStartBehaviour.TabIndex = 2;
            this.llChangeStartBehaviour.TabStop = true;
            this.llChangeStartBehaviour.Text = "change behaviour";
            this.llChangeStartBehaviour.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llChangeStartBehaviour_LinkClicked);
            // 
            // label2
            // 
            this.label2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.label2.Location = new System.Drawing.Point(491, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "User rating:";
            // 
            // llShowUserComments
            // 
            this.llShowUserComments.BackColor = System.Drawing.Color.Transparent;
            this.llShowUserComments.Enabled = false;
            this.llShowUserComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.llShowUserComments.Location = new System.Drawing.Point(467, 95);
            this.llShowUserComments.Name = "llShowUserComments";
            this.llShowUserComments.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.llShowUserComments.Size = new System.Drawing.Size(189, 14);
            this.llShowUserComments.TabIndex = 2;
            this.llShowUserComments.TabStop = true;
            this.llShowUserComments.Text = "show user comments";
            this.llShowUserComments.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llShowUserComments_LinkClicked);
            // 
            // llRateThisService
            // 
            this.llRateThisService.BackColor = System.Drawing.Color.Transparent;
            this.llRateThisService.Enabled = false;
            this.llRateThisService.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.llRateThisService.Location = new System.Drawing.Point(470, 108);
            this.llRateThisService.Name = "llRateThisService";
            this.llRateThisService.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.llRateThisService.Size = new System.Drawing.Size(186, 14);
            this.llRateThisService.TabIndex = 2;
            this.llRateThisService.TabStop = true;
            this.llRateThisService.Text = "rate this service";
            this.llRateThisService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llRateThisService_LinkClicked);
            // 
            // llDeleteEntry
            // 
            this.llDeleteEntry.AutoSize = true;
            this.llDeleteEntry.BackColor = System.Drawing.Color.Transparent;
            this.llDeleteEntry.Enabled = false;
            this.llDeleteEntry.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.llDeleteEntry.Location = new System.Drawing.Point(197, 95);
            this.llDeleteEntry.Name = "llDeleteEntry";
            this.llDeleteEntry.Size = new System.Drawing.Size(68, 13);
            this.llDeleteEntry.TabIndex = 2;
            this.llDeleteEntry.TabStop = true;
            this.llDeleteEntry.Text = "delete entry";
            this.llDeleteEntry.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDeleteEntry_LinkClicked);
            // 
            // imgError
            // 
            this.imgError.BackColor = System.Drawing.Color.Transparent;
            this.imgError.Image = global::WinOpta.Properties.Resources.yes;
            this.imgError.Location = new System.Drawing.Point(47, 58);
            this.imgError.Name = "imgError";
            this.imgError.Size = new System.Drawing.Size(45, 34);
            this.imgError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgError.TabIndex = 1;
            this.imgError.TabStop = false;
            // 
            // winOptaUserRating1
            // 
            this.winOptaUserRating1.BackColor = System.Drawing.SystemColors.Control;
            this.winOptaUserRating1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.winOptaUserRating1.Location = new System.Drawing.Point(491, 80);
            this.winOptaUserRating1.MaximumSize = new System.Drawing.Size(162, 12);
            this.winOptaUserRating1.MinimumSize = new System.Drawing.Size(162, 12);
            this.winOptaUserRating1.Name = "winOptaUserRating1";
            this.winOptaUserRating1.Rating = -1;
            this.winOptaUserRating1.Size = new System.Drawing.Size(162, 12);
            this.winOptaUserRating1.TabIndex = 5;
            // 
            // pictureBoxIgnore
            // 
            this.pictureBoxIgnore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxIgnore.Image = global::WinOpta.Properties.Resources.minus;
            this.pictureBoxIgnore.Location = new System.Drawing.Point(3, 17);
            this.pictureBoxIgnore.Name = "pictureBoxIgnore";
            this.pictureBoxIgnore.Size = new System.Drawing.Size(12, 12);
            this.pictureBoxIgnore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxIgnore.TabIndex = 31;
            this.pictureBoxIgnore.TabStop = false;
            this.pictureBoxIgnore.Tag = "";
            this.pictureBoxIgnore.Click += new System.EventHandler(this.pictureBoxIgnore_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 0;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            // 
            // WinOptaStartupItemControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.BackColor2 = System.Drawing.Color.WhiteSmoke;
            this.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pictureBoxIgnore);
            this.Controls.Add(this.winOptaUserRating1);
            this.Controls.Add(this.llLocation);
            this.Controls.Add(this.lblRecommendation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblAnalysis);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.llRateThisService);
            this.Controls.Add(this.llShowUserComments);
            this.Controls.Add(this.llDeleteEntry);
            this.Controls.Add(this.llChangeStartBehaviour);
            this.Controls.Add(this.imgError);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.lblName);
            this.MaximumSize = new System.Drawing.Size(670, 127);
            this.MinimumSize = new System.Drawing.Size(670, 127);
            this.Name = "WinOptaStartupItemControl";
            this.Size = new System.Drawing.Size(668, 125);
            ((System.ComponentModel.ISupportInitialize)(this.imgError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIgnore)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DevExpress.XtraEditors.LabelControl lblName;
        private System.Windows.Forms.LinkLabel llLocation;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.PictureBox imgError;
        private DevExpress.XtraEditors.LabelControl lblAnalysis;
        private DevExpress.XtraEditors.LabelControl lblRecommendation;
        private System.Windows.Forms.LinkLabel llChangeStartBehaviour;
        private DevExpress.XtraEditors.LabelControl label2;
        private System.Windows.Forms.LinkLabel llShowUserComments;
        private System.Windows.Forms.LinkLabel llRateThisService;
        private System.Windows.Forms.LinkLabel llDeleteEntry;
        private WinOpta.GUI.Base.WinOptaUserRating winOptaUserRating1;
        private System.Windows.Forms.PictureBox pictureBoxIgnore;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
