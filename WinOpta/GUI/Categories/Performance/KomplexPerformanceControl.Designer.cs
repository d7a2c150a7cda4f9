namespace WinOpta.GUI.Categories.Performance
{
    partial class KomplexPerformanceControl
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
            this.labelControl_Section = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Description = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Status = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Analysis = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Recommendation = new DevExpress.XtraEditors.LabelControl();
            this.linkLabel_change = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Icon = new System.Windows.Forms.PictureBox();
            this.PanelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pictureBoxIgnore = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelControl1)).BeginInit();
            this.PanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIgnore)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Section
            // 
            this.labelControl_Section.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_Section.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Section.Location = new System.Drawing.Point(23, 11);
            this.labelControl_Section.Name = "labelControl_Section";
            this.labelControl_Section.Size = new System.Drawing.Size(42, 15);
            this.labelControl_Section.TabIndex = 2;
            this.labelControl_Section.Text = "Section";
            // 
            // labelControl_Description
            // 
            this.labelControl_Description.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_Description.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.3F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Description.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Description.Location = new System.Drawing.Point(23, 37);
            this.labelControl_Description.Name = "labelControl_Description";
            this.labelControl_Description.Size = new System.Drawing.Size(559, 13);
            this.labelControl_Description.TabIndex = 3;
            this.labelControl_Description.Text = "Description";
            // 
            // labelControl_Status
            // 
            this.labelControl_Status.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_Status.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelControl_Status.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl_Status.Location = new System.Drawing.Point(151, 71);
            this.labelControl_Status.Name = "labelControl_Status";
            this.labelControl_Status.Size = new System.Drawing.Size(121, 15);
            this.labelControl_Status.TabIndex = 6;
            this.labelControl_Status.Text = "This feature is enabled.";
            // 
            // labelControl_Analysis
            // 
            this.labelControl_Analysis.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_Analysis.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Analysis.Location = new System.Drawing.Point(99, 71);
            this.labelControl_Analysis.Name = "labelControl_Analysis";
            this.labelControl_Analysis.Size = new System.Drawing.Size(46, 15);
            this.labelControl_Analysis.TabIndex = 7;
            this.labelControl_Analysis.Text = "Analysis:";
            // 
            // labelControl_Recommendation
            // 
            this.labelControl_Recommendation.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_Recommendation.Location = new System.Drawing.Point(99, 92);
            this.labelControl_Recommendation.Name = "labelControl_Recommendation";
            this.labelControl_Recommendation.Size = new System.Drawing.Size(169, 13);
            this.labelControl_Recommendation.TabIndex = 8;
            this.labelControl_Recommendation.Text = "We recommend to keep it this way.";
            // 
            // linkLabel_change
            // 
            this.linkLabel_change.AutoSize = true;
            this.linkLabel_change.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_change.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.linkLabel_change.Location = new System.Drawing.Point(97, 112);
            this.linkLabel_change.Name = "linkLabel_change";
            this.linkLabel_change.Size = new System.Drawing.Size(93, 13);
            this.linkLabel_change.TabIndex = 9;
            this.linkLabel_change.TabStop = true;
            this.linkLabel_change.Text = "change behaviour";
            this.linkLabel_change.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_change_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::WinOpta.Properties.Resources.LongLine;
            this.pictureBox1.Location = new System.Drawing.Point(11, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(580, 3);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox_Icon
            // 
            this.pictureBox_Icon.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Icon.Image = global::WinOpta.Properties.Resources.yes;
            this.pictureBox_Icon.Location = new System.Drawing.Point(30, 75);
            this.pictureBox_Icon.Name = "pictureBox_Icon";
            this.pictureBox_Icon.Size = new System.Drawing.Size(50, 40);
            this.pictureBox_Icon.TabIndex = 4;
            this.pictureBox_Icon.TabStop = false;
            // 
            // PanelControl1
            // 
            this.PanelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PanelControl1.Appearance.Options.UseBackColor = true;
            this.PanelControl1.Controls.Add(this.pictureBoxIgnore);
            this.PanelControl1.Controls.Add(this.pictureBox_Icon);
            this.PanelControl1.Controls.Add(this.linkLabel_change);
            this.PanelControl1.Controls.Add(this.pictureBox1);
            this.PanelControl1.Controls.Add(this.labelControl_Recommendation);
            this.PanelControl1.Controls.Add(this.labelControl_Section);
            this.PanelControl1.Controls.Add(this.labelControl_Analysis);
            this.PanelControl1.Controls.Add(this.labelControl_Description);
            this.PanelControl1.Controls.Add(this.labelControl_Status);
            this.PanelControl1.Location = new System.Drawing.Point(8, 10);
            this.PanelControl1.LookAndFeel.SkinName = "The Asphalt World";
            this.PanelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PanelControl1.Name = "PanelControl1";
            this.PanelControl1.Size = new System.Drawing.Size(600, 140);
            this.PanelControl1.TabIndex = 10;
            // 
            // pictureBoxIgnore
            // 
            this.pictureBoxIgnore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxIgnore.Image = global::WinOpta.Properties.Resources.minus;
            this.pictureBoxIgnore.Location = new System.Drawing.Point(5, 13);
            this.pictureBoxIgnore.Name = "pictureBoxIgnore";
            this.pictureBoxIgnore.Size = new System.Drawing.Size(12, 12);
            this.pictureBoxIgnore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxIgnore.TabIndex = 11;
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
            // KomplexPerformanceControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelControl1);
            this.Name = "KomplexPerformanceControl";
            this.Size = new System.Drawing.Size(636, 160);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelControl1)).EndInit();
            this.PanelControl1.ResumeLayout(false);
            this.PanelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIgnore)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl labelControl_Section;
        private DevExpress.XtraEditors.LabelControl labelControl_Description;
        private DevExpress.XtraEditors.LabelControl labelControl_Status;
        private DevExpress.XtraEditors.LabelControl labelControl_Analysis;
        private DevExpress.XtraEditors.LabelControl labelControl_Recommendation;
        private System.Windows.Forms.LinkLabel linkLabel_change;
        private System.Windows.Forms.PictureBox pictureBox_Icon;
        private DevExpress.XtraEditors.PanelControl PanelControl1;
        private System.Windows.Forms.PictureBox pictureBoxIgnore;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
