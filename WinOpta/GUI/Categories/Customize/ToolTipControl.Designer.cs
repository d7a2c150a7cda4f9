namespace WinOpta.GUI.Categories.Customize
{
    partial class ToolTipControl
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
            this.groupBox_Balloon = new System.Windows.Forms.GroupBox();
            this.checkEdit_BalloonTips = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_Quickinfo = new System.Windows.Forms.GroupBox();
            this.checkEdit_FadingEffects = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_NoQuickinfoAnimation = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_QuickinfoFiles = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_TitelbarQucikInfo = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_Balloon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BalloonTips.Properties)).BeginInit();
            this.groupBox_Quickinfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FadingEffects.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_NoQuickinfoAnimation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_QuickinfoFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TitelbarQucikInfo.Properties)).BeginInit();
            this.SuspendLayout();
            // pictureBox1
            this.pictureBox1.Image = global::WinOpta.Properties.Resources.BubbleBlack64;
            this.pictureBox1.Location = new System.Drawing.Point(592, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // groupBox_Balloon
            this.groupBox_Balloon.Controls.Add(this.checkEdit_BalloonTips);
            this.groupBox_Balloon.Enabled = false;
            this.groupBox_Balloon.Location = new System.Drawing.Point(24, 21);
            this.groupBox_Balloon.Name = "groupBox_Balloon";
            this.groupBox_Balloon.Size = new System.Drawing.Size(553, 64);
            this.groupBox_Balloon.TabIndex = 1;
            this.groupBox_Balloon.TabStop = false;
            this.groupBox_Balloon.Text = "BalloonTips";
            // checkEdit_BalloonTips
            this.checkEdit_BalloonTips.Location = new System.Drawing.Point(27, 28);
            this.checkEdit_BalloonTips.Name = "checkEdit_BalloonTips";
            this.checkEdit_BalloonTips.Properties.Caption = "Disable BalloonTips";
            this.checkEdit_BalloonTips.Size = new System.Drawing.Size(484, 19);
            this.checkEdit_BalloonTips.TabIndex = 0;
            this.checkEdit_BalloonTips.CheckedChanged += new System.EventHandler(this.checkEdit_BalloonTips_CheckedChanged);
            // groupBox_Quickinfo
            this.groupBox_Quickinfo.Controls.Add(this.checkEdit_FadingEffects);
            this.groupBox_Quickinfo.Controls.Add(this.checkEdit_NoQuickinfoAnimation);
            this.groupBox_Quickinfo.Controls.Add(this.checkEdit_QuickinfoFiles);
            this.groupBox_Quickinfo.Controls.Add(this.checkEdit_TitelbarQucikInfo);
            this.groupBox_Quickinfo.Enabled = false;
            this.groupBox_Quickinfo.Location = new System.Drawing.Point(24, 105);
            this.groupBox_Quickinfo.Name = "groupBox_Quickinfo";
            this.groupBox_Quickinfo.Size = new System.Drawing.Size(632, 191);
            this.groupBox_Quickinfo.TabIndex = 2;
            this.groupBox_Quickinfo.TabStop = false;
            this.groupBox_Quickinfo.Text = "Quickinfo";
            // checkEdit_FadingEffects
            this.checkEdit_FadingEffects.Enabled = false;
            this.checkEdit_FadingEffects.Location = new System.Drawing.Point(26, 145);
            this.checkEdit_FadingEffects.Name = "checkEdit_FadingEffects";
            this.checkEdit_FadingEffects.Properties.Caption = "Disable fading effects for quickinfos";
            this.checkEdit_FadingEffects.Size = new System.Drawing.Size(485, 19);
            this.checkEdit_FadingEffects.TabIndex = 1;
            this.checkEdit_FadingEffects.CheckedChanged += new System.EventHandler(this.checkEdit_FadingEffects_CheckedChanged);
            // checkEdit_NoQuickinfoAnimation
            this.checkEdit_NoQuickinfoAnimation.Enabled = false;
            this.checkEdit_NoQuickinfoAnimation.Location = new System.Drawing.Point(26, 110);
            this.checkEdit_NoQuickinfoAnimation.Name = "checkEdit_NoQuickinfoAnimation";
            this.checkEdit_NoQuickinfoAnimation.Properties.Caption = "Don´t animate quickinfos";
            this.checkEdit_NoQuickinfoAnimation.Size = new System.Drawing.Size(485, 19);
            this.checkEdit_NoQuickinfoAnimation.TabIndex = 1;
            this.checkEdit_NoQuickinfoAnimation.CheckedChanged += new System.EventHandler(this.checkEdit_NoQuickinfoAnimation_CheckedChanged);
            // checkEdit_QuickinfoFiles
            this.checkEdit_QuickinfoFiles.Enabled = false;
            this.checkEdit_QuickinfoFiles.Location = new System.Drawing.Point(26, 74);
            this.checkEdit_QuickinfoFiles.Name = "checkEdit_QuickinfoFiles";
            this.checkEdit_QuickinfoFiles.Properties.Caption = "Don´t show quickinfos for files and desktop icons";
            this.checkEdit_QuickinfoFiles.Size = new System.Drawing.Size(485, 19);
            this.checkEdit_QuickinfoFiles.TabIndex = 1;
            this.checkEdit_QuickinfoFiles.CheckedChanged += new System.EventHandler(this.checkEdit_QuickinfoFiles_CheckedChanged);
            // checkEdit_TitelbarQucikInfo
            this.checkEdit_TitelbarQucikInfo.Enabled = false;
            this.checkEdit_TitelbarQucikInfo.Location = new System.Drawing.Point(27, 38);
            this.checkEdit_TitelbarQucikInfo.Name = "checkEdit_TitelbarQucikInfo";
            this.checkEdit_TitelbarQucikInfo.Properties.Caption = "Don´t show quickinfos in the titlebar";
            this.checkEdit_TitelbarQucikInfo.Size = new System.Drawing.Size(484, 19);
            this.checkEdit_TitelbarQucikInfo.TabIndex = 0;
            this.checkEdit_TitelbarQucikInfo.CheckedChanged += new System.EventHandler(this.checkEdit_TitelbarQucikInfo_CheckedChanged);
            // ToolTipControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Quickinfo);
            this.Controls.Add(this.groupBox_Balloon);
            this.Controls.Add(this.pictureBox1);
            this.Name = "ToolTipControl";
            this.Size = new System.Drawing.Size(682, 488);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_Balloon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BalloonTips.Properties)).EndInit();
            this.groupBox_Quickinfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FadingEffects.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_NoQuickinfoAnimation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_QuickinfoFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TitelbarQucikInfo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox_Balloon;
        private DevExpress.XtraEditors.CheckEdit checkEdit_BalloonTips;
        private System.Windows.Forms.GroupBox groupBox_Quickinfo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_QuickinfoFiles;
        private DevExpress.XtraEditors.CheckEdit checkEdit_TitelbarQucikInfo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_FadingEffects;
        private DevExpress.XtraEditors.CheckEdit checkEdit_NoQuickinfoAnimation;


    }
}
