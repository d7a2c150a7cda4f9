namespace WinOpta.GUI.Categories.Services
{
    partial class WinOptaServiceItemControl
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.llAction = new System.Windows.Forms.LinkLabel();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblAnalysis = new DevExpress.XtraEditors.LabelControl();
            this.lblConfiguration = new DevExpress.XtraEditors.LabelControl();
            this.lblRecommendation = new DevExpress.XtraEditors.LabelControl();
            this.llChangeStartBehaviour = new System.Windows.Forms.LinkLabel();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.llShowUserComments = new System.Windows.Forms.LinkLabel();
            this.llRateThisService = new System.Windows.Forms.LinkLabel();
            this.imgError = new System.Windows.Forms.PictureBox();
            this.imgStatus = new System.Windows.Forms.PictureBox();
            this.pictureBoxIgnore = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.winOptaUserRating1 = new WinOpta.GUI.Base.WinOptaUserRating();
            this.lblDescription = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.imgError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIgnore)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblName.LineColor = System.Drawing.Color.Black;
            this.lblName.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.lblName.LineVisible = true;
            this.lblName.Location = new System.Drawing.Point(22, 6);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(736, 33);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // llAction
            // 
            this.llAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llAction.AutoSize = true;
            this.llAction.BackColor = System.Drawing.Color.Transparent;
            this.llAction.Enabled = false;
            this.llAction.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.llAction.Location = new System.Drawing.Point(688, 15);
            this.llAction.Name = "llAction";
            this.llAction.Size = new System.Drawing.Size(70, 17);
            this.llAction.TabIndex = 2;
            this.llAction.TabStop = true;
            this.llAction.Text = "(stop now)";
            this.llAction.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llAction_LinkClicked);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblStatus.Location = new System.Drawing.Point(627, 15);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(44, 17);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "running";
            // 
            // lblAnalysis
            // 
            this.lblAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnalysis.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAnalysis.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblAnalysis.Location = new System.Drawing.Point(98, 88);
            this.lblAnalysis.Name = "lblAnalysis";
            this.lblAnalysis.Size = new System.Drawing.Size(164, 20);
            this.lblAnalysis.TabIndex = 4;
            this.lblAnalysis.Text = "Analysis: Automatic Start";
            // 
            // lblConfiguration
            // 
            this.lblConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConfiguration.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblConfiguration.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblConfiguration.Location = new System.Drawing.Point(98, 106);
            this.lblConfiguration.Name = "lblConfiguration";
            this.lblConfiguration.Size = new System.Drawing.Size(241, 13);
            this.lblConfiguration.TabIndex = 4;
            this.lblConfiguration.Text = "The Service is configured to start automatically.";
            // 
            // lblRecommendation
            // 
            this.lblRecommendation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecommendation.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblRecommendation.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblRecommendation.Location = new System.Drawing.Point(98, 119);
            this.lblRecommendation.Name = "lblRecommendation";
            this.lblRecommendation.Size = new System.Drawing.Size(177, 13);
            this.lblRecommendation.TabIndex = 4;
            this.lblRecommendation.Text = "We recommend to keep it this way";
            // 
            // llChangeStartBehaviour
            // 
            this.llChangeStartBehaviour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.llChangeStartBehaviour.AutoSize = true;
            this.llChangeStartBehaviour.BackColor = System.Drawing.Color.Transparent;
            this.llChangeStartBehaviour.Enabled = false;
            this.llChangeStartBehaviour.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.llChangeStartBehaviour.Location = new System.Drawing.Point(98, 136);
            this.llChangeStartBehaviour.Name = "llChangeStartBehaviour";
            this.llChangeStartBehaviour.Size = new System.Drawing.Size(126, 13);
            this.llChangeStartBehaviour.TabIndex = 2;
            this.llChangeStartBehaviour.TabStop = true;
            this.llChangeStartBehaviour.Text = "change start behaviour";
            this.llChangeStartBehaviour.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llChangeStartBehaviour_LinkClicked);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.label2.Location = new System.Drawing.Point(594, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "User rating:";
            // 
            // llShowUserComments
            // 
            this.llShowUserComments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llShowUserComments.BackColor = System.Drawing.Color.Transparent;
            this.llShowUserComments.Enabled = false;
            this.llShowUserComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.llShowUserComments.Location = new System.Drawing.Point(570, 119);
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
            this.llRateThisService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llRateThisService.BackColor = System.Drawing.Color.Transparent;
            this.llRateThisService.Enabled = false;
            this.llRateThisService.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.llRateThisService.Location = new System.Drawing.Point(573, 136);
            this.llRateThisService.Name = "llRateThisService";
            this.llRateThisService.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.llRateThisService.Size = new System.Drawing.Size(186, 14);
            this.llRateThisService.TabIndex = 2;
            this.llRateThisService.TabStop = true;
            this.llRateThisService.Text = "rate this service";
            this.llRateThisService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llRateThisService_LinkClicked);
            // 
            // imgError
            // 
            this.imgError.BackColor = System.Drawing.Color.Transparent;
            this.imgError.Image = global::WinOpta.Properties.Resources.yes;
            this.imgError.Location = new System.Drawing.Point(47, 88);
            this.imgError.Name = "imgError";
            this.imgError.Size = new System.Drawing.Size(45, 34);
            this.imgError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgError.TabIndex = 1;
            this.imgError.TabStop = false;
            // 
            // imgStatus
            // 
            this.imgStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgStatus.BackColor = System.Drawing.Color.Transparent;
            this.imgStatus.Image = global::WinOpta.Properties.Resources.control_play_blue;
            this.imgStatus.Location = new System.Drawing.Point(606, 15);
            this.imgStatus.Name = "imgStatus";
            this.imgStatus.Size = new System.Drawing.Size(16, 16);
            this.imgStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgStatus.TabIndex = 1;
            this.imgStatus.TabStop = false;
            // 
            // pictureBoxIgnore
            // 
            this.pictureBoxIgnore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxIgnore.Image = global::WinOpta.Properties.Resources.minus;
            this.pictureBoxIgnore.Location = new System.Drawing.Point(4, 17);
            this.pictureBoxIgnore.Name = "pictureBoxIgnore";
            this.pictureBoxIgnore.Size = new System.Drawing.Size(12, 12);
            this.pictureBoxIgnore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxIgnore.TabIndex = 30;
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
            // toolTip2
            // 
            this.toolTip2.IsBalloon = true;
            this.toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // winOptaUserRating1
            // 
            this.winOptaUserRating1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.winOptaUserRating1.BackColor = System.Drawing.Color.Transparent;
            this.winOptaUserRating1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.winOptaUserRating1.Location = new System.Drawing.Point(594, 107);
            this.winOptaUserRating1.MaximumSize = new System.Drawing.Size(162, 12);
            this.winOptaUserRating1.MinimumSize = new System.Drawing.Size(162, 12);
            this.winOptaUserRating1.Name = "winOptaUserRating1";
            this.winOptaUserRating1.Rating = -1;
            this.winOptaUserRating1.Size = new System.Drawing.Size(162, 12);
            this.winOptaUserRating1.TabIndex = 5;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoEllipsis = true;
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Location = new System.Drawing.Point(32, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(726, 43);
            this.lblDescription.TabIndex = 33;
            this.lblDescription.Text = "Description";
            // 
            // WinOptaServiceItemControl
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
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.pictureBoxIgnore);
            this.Controls.Add(this.winOptaUserRating1);
            this.Controls.Add(this.llAction);
            this.Controls.Add(this.lblRecommendation);
            this.Controls.Add(this.lblConfiguration);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblAnalysis);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.llRateThisService);
            this.Controls.Add(this.llShowUserComments);
            this.Controls.Add(this.llChangeStartBehaviour);
            this.Controls.Add(this.imgError);
            this.Controls.Add(this.imgStatus);
            this.Controls.Add(this.lblName);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(780, 163);
            this.MinimumSize = new System.Drawing.Size(780, 163);
            this.Name = "WinOptaServiceItemControl";
            this.Size = new System.Drawing.Size(778, 161);
            this.Load += new System.EventHandler(this.WinOptaServiceItemControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIgnore)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public DevExpress.XtraEditors.LabelControl lblName;
        private System.Windows.Forms.PictureBox imgStatus;
        private System.Windows.Forms.LinkLabel llAction;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private System.Windows.Forms.PictureBox imgError;
        private DevExpress.XtraEditors.LabelControl lblAnalysis;
        private DevExpress.XtraEditors.LabelControl lblConfiguration;
        private DevExpress.XtraEditors.LabelControl lblRecommendation;
        private System.Windows.Forms.LinkLabel llChangeStartBehaviour;
        private DevExpress.XtraEditors.LabelControl label2;
        private System.Windows.Forms.LinkLabel llShowUserComments;
        private System.Windows.Forms.LinkLabel llRateThisService;
        private WinOpta.GUI.Base.WinOptaUserRating winOptaUserRating1;
        private System.Windows.Forms.PictureBox pictureBoxIgnore;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.Label lblDescription;
    }
}
