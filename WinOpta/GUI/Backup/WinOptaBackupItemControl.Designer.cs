namespace WinOpta.GUI.Backup
{
   partial class WinOptaBackupItemControl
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
         this.components = new System.ComponentModel.Container();
         this.lblName = new DevExpress.XtraEditors.LabelControl();
         this.llRestore = new System.Windows.Forms.LinkLabel();
         this.lblDescription = new DevExpress.XtraEditors.LabelControl();
         this.pictureEdit_Info = new DevExpress.XtraEditors.PictureEdit();
         this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
         ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Info.Properties)).BeginInit();
         this.SuspendLayout();
         // 
         // lblName
         // 
         this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.lblName.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
         this.lblName.LineColor = System.Drawing.Color.Black;
         this.lblName.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
         this.lblName.LineVisible = true;
         this.lblName.Location = new System.Drawing.Point(16, 6);
         this.lblName.Name = "lblName";
         this.lblName.Size = new System.Drawing.Size(510, 33);
         this.lblName.TabIndex = 0;
         this.lblName.Text = "Name";
         // 
         // llRestore
         // 
         this.llRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.llRestore.BackColor = System.Drawing.Color.Transparent;
         this.llRestore.Enabled = false;
         this.llRestore.Font = new System.Drawing.Font("Segoe UI", 9.75F);
         this.llRestore.Location = new System.Drawing.Point(301, 12);
         this.llRestore.Name = "llRestore";
         this.llRestore.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
         this.llRestore.Size = new System.Drawing.Size(227, 19);
         this.llRestore.TabIndex = 2;
         this.llRestore.TabStop = true;
         this.llRestore.Text = "restore";
         this.llRestore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llRestore_LinkClicked);
         // 
         // lblDescription
         // 
         this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.lblDescription.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.lblDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
         this.lblDescription.AutoEllipsis = true;
         this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
         this.lblDescription.Location = new System.Drawing.Point(30, 38);
         this.lblDescription.Name = "lblDescription";
         this.lblDescription.Size = new System.Drawing.Size(461, 21);
         this.lblDescription.TabIndex = 4;
         this.lblDescription.Text = "Description";
         this.lblDescription.ToolTipTitle = "Services:";
         this.lblDescription.Visible = false;
         // 
         // pictureEdit_Info
         // 
         this.pictureEdit_Info.EditValue = global::WinOpta.Properties.Resources.Info_32;
         this.pictureEdit_Info.Location = new System.Drawing.Point(497, 38);
         this.pictureEdit_Info.Name = "pictureEdit_Info";
         this.pictureEdit_Info.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.pictureEdit_Info.Properties.Appearance.Options.UseBackColor = true;
         this.pictureEdit_Info.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.pictureEdit_Info.Properties.ReadOnly = true;
         this.pictureEdit_Info.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
         this.pictureEdit_Info.Size = new System.Drawing.Size(28, 25);
         this.pictureEdit_Info.TabIndex = 6;
         this.pictureEdit_Info.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
         // 
         // toolTip1
         // 
         this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
         // 
         // WinOptaBackupItemControl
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
         this.Controls.Add(this.pictureEdit_Info);
         this.Controls.Add(this.llRestore);
         this.Controls.Add(this.lblDescription);
         this.Controls.Add(this.lblName);
         this.DoubleBuffered = true;
         this.MaximumSize = new System.Drawing.Size(550, 66);
         this.MinimumSize = new System.Drawing.Size(550, 66);
         this.Name = "WinOptaBackupItemControl";
         this.Size = new System.Drawing.Size(548, 64);
         ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Info.Properties)).EndInit();
         this.ResumeLayout(false);
      }

      public DevExpress.XtraEditors.LabelControl lblName;
      private System.Windows.Forms.LinkLabel llRestore;
      private DevExpress.XtraEditors.LabelControl lblDescription;
      private DevExpress.XtraEditors.PictureEdit pictureEdit_Info;
      private System.Windows.Forms.ToolTip toolTip1;
   }
}
