namespace WinOpta.GUI.Categories.Performance
{
    partial class WinOptaPerformanceControl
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pictureBox_Icon = new System.Windows.Forms.PictureBox();
            this.linkLabel_showDetails = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelControl_Recommendation = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Section = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Controls.Add(this.pictureBox_Icon);
            this.panelControl1.Controls.Add(this.linkLabel_showDetails);
            this.panelControl1.Controls.Add(this.pictureBox1);
            this.panelControl1.Controls.Add(this.labelControl_Recommendation);
            this.panelControl1.Controls.Add(this.labelControl_Section);
            this.panelControl1.Location = new System.Drawing.Point(9, 12);
            this.panelControl1.LookAndFeel.SkinName = "The Asphalt World";
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(700, 122);
            this.panelControl1.TabIndex = 10;
            // 
            // pictureBox_Icon
            // 
            this.pictureBox_Icon.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Icon.Image = global::WinOpta.Properties.Resources.yes;
            this.pictureBox_Icon.Location = new System.Drawing.Point(27, 46);
            this.pictureBox_Icon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox_Icon.Name = "pictureBox_Icon";
            this.pictureBox_Icon.Size = new System.Drawing.Size(58, 49);
            this.pictureBox_Icon.TabIndex = 4;
            this.pictureBox_Icon.TabStop = false;
            // 
            // linkLabel_showDetails
            // 
            this.linkLabel_showDetails.AutoSize = true;
            this.linkLabel_showDetails.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_showDetails.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.linkLabel_showDetails.Location = new System.Drawing.Point(99, 79);
            this.linkLabel_showDetails.Name = "linkLabel_showDetails";
            this.linkLabel_showDetails.Size = new System.Drawing.Size(81, 17);
            this.linkLabel_showDetails.TabIndex = 9;
            this.linkLabel_showDetails.TabStop = true;
            this.linkLabel_showDetails.Text = "show details";
            this.linkLabel_showDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_showDetails_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::WinOpta.Properties.Resources.LongLine;
            this.pictureBox1.Location = new System.Drawing.Point(13, 34);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(580, 3);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // labelControl_Recommendation
            // 
            this.labelControl_Recommendation.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_Recommendation.Appearance.Options.UseBackColor = true;
            this.labelControl_Recommendation.Location = new System.Drawing.Point(103, 59);
            this.labelControl_Recommendation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl_Recommendation.Name = "labelControl_Recommendation";
            this.labelControl_Recommendation.Size = new System.Drawing.Size(115, 16);
            this.labelControl_Recommendation.TabIndex = 8;
            this.labelControl_Recommendation.Text = "Everything is allright";
            // 
            // labelControl_Section
            // 
            this.labelControl_Section.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_Section.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Section.Appearance.Options.UseBackColor = true;
            this.labelControl_Section.Appearance.Options.UseFont = true;
            this.labelControl_Section.Location = new System.Drawing.Point(13, 14);
            this.labelControl_Section.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl_Section.Name = "labelControl_Section";
            this.labelControl_Section.Size = new System.Drawing.Size(51, 20);
            this.labelControl_Section.TabIndex = 2;
            this.labelControl_Section.Text = "Section";
            // 
            // WinOptaPerformanceControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Black;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "WinOptaPerformanceControl";
            this.Size = new System.Drawing.Size(727, 142);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl labelControl_Section;
        private DevExpress.XtraEditors.LabelControl labelControl_Recommendation;
        private System.Windows.Forms.LinkLabel linkLabel_showDetails;
        private System.Windows.Forms.PictureBox pictureBox_Icon;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
