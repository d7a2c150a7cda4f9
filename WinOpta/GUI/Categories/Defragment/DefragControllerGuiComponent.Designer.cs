namespace WinOpta.GUI.Categories.Defragment {
    partial class DefragControllerGuiComponent {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.lblWorking = new System.Windows.Forms.Label();
            this.lblOptimizing = new System.Windows.Forms.Label();
            this.picIndicator = new System.Windows.Forms.PictureBox();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.grdDrives = new DevExpress.XtraGrid.GridControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource();
            this.grdViewDrives = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDriveImage = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colDriveLetter = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colFilesystem = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSizeInGB = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colStatusImage = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colRecommendation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.commandLink_StartDefrag = new Vista_Api.CommandLink();
            this.commandLink_Stop = new Vista_Api.CommandLink();
            this.commandLink_Continue = new Vista_Api.CommandLink();
            this.commandLink_Pause = new Vista_Api.CommandLink();
            this.labelControl_Attention = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox_Attention = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDrives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewDrives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Attention)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWorking
            // 
            this.lblWorking.AutoSize = true;
            this.lblWorking.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWorking.Location = new System.Drawing.Point( 514, 383 );
            this.lblWorking.Name = "lblWorking";
            this.lblWorking.Size = new System.Drawing.Size(70, 13);
            this.lblWorking.TabIndex = 4;
            this.lblWorking.Text = "Working ...";
            this.lblWorking.Visible = false;
            // 
            // lblOptimizing
            // 
            this.lblOptimizing.AutoSize = true;
            this.lblOptimizing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptimizing.Location = new System.Drawing.Point( 514, 401 );
            this.lblOptimizing.Name = "lblOptimizing";
            this.lblOptimizing.Size = new System.Drawing.Size(89, 13);
            this.lblOptimizing.TabIndex = 5;
            this.lblOptimizing.Text = "Optimizing X Files";
            this.lblOptimizing.Visible = false;
            // 
            // picIndicator
            // 
            this.picIndicator.Image = global::WinOpta.Properties.Resources.ani_loading;
            this.picIndicator.Location = new System.Drawing.Point( 468, 385 );
            this.picIndicator.Name = "picIndicator";
            this.picIndicator.Size = new System.Drawing.Size(40, 33);
            this.picIndicator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picIndicator.TabIndex = 7;
            this.picIndicator.TabStop = false;
            this.picIndicator.Visible = false;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.grdDrives);
            this.groupControl1.Location = new System.Drawing.Point( 17, 43 );
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(749, 323);
            this.groupControl1.TabIndex = 8;
            this.groupControl1.Text = "Select Drive To Defragment";
            // 
            // grdDrives
            // 
            this.grdDrives.DataSource = this.bindingSource1;
            this.grdDrives.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDrives.Location = new System.Drawing.Point(2, 22);
            this.grdDrives.MainView = this.grdViewDrives;
            this.grdDrives.Name = "grdDrives";
            this.grdDrives.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemPictureEdit2,
            this.repositoryItemMemoEdit1});
            this.grdDrives.Size = new System.Drawing.Size(745, 299);
            this.grdDrives.TabIndex = 8;
            this.grdDrives.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewDrives,
            this.gridView2});
            // 
            // bindingSource1
            // 
            this.bindingSource1.AllowNew = false;
            this.bindingSource1.DataSource = typeof(JetDriveMini.DefragCore.DataObjectClasses.VolumeInfoForIdentification);
            // 
            // grdViewDrives
            // 
            this.grdViewDrives.Appearance.FocusedCell.BackColor = System.Drawing.Color.Ivory;
            this.grdViewDrives.Appearance.FocusedCell.Options.UseBackColor = true;
            this.grdViewDrives.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3});
            this.grdViewDrives.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colDriveImage,
            this.colDriveLetter,
            this.colStatusImage,
            this.colFilesystem,
            this.colSizeInGB,
            this.colRecommendation});
            this.grdViewDrives.GridControl = this.grdDrives;
            this.grdViewDrives.Name = "grdViewDrives";
            this.grdViewDrives.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewDrives.OptionsSelection.UseIndicatorForSelection = false;
            this.grdViewDrives.OptionsView.ColumnAutoWidth = true;
            this.grdViewDrives.OptionsView.EnableAppearanceEvenRow = true;
            this.grdViewDrives.OptionsView.EnableAppearanceOddRow = true;
            this.grdViewDrives.OptionsView.ShowBands = false;
            this.grdViewDrives.OptionsView.ShowColumnHeaders = false;
            this.grdViewDrives.OptionsView.ShowDetailButtons = false;
            this.grdViewDrives.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdViewDrives.OptionsView.ShowGroupPanel = false;
            this.grdViewDrives.OptionsView.ShowIndicator = false;
            this.grdViewDrives.OptionsView.ShowVertLines = false;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Columns.Add(this.colDriveImage);
            this.gridBand1.Columns.Add(this.colDriveLetter);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.OptionsBand.AllowMove = false;
            this.gridBand1.OptionsBand.AllowSize = false;
            this.gridBand1.Width = 291;
            // 
            // colDriveImage
            // 
            this.colDriveImage.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colDriveImage.FieldName = "DriveImage";
            this.colDriveImage.Name = "colDriveImage";
            this.colDriveImage.OptionsColumn.AllowEdit = false;
            this.colDriveImage.OptionsColumn.AllowFocus = false;
            this.colDriveImage.OptionsColumn.AllowMove = false;
            this.colDriveImage.OptionsColumn.AllowShowHide = false;
            this.colDriveImage.OptionsColumn.AllowSize = false;
            this.colDriveImage.OptionsColumn.FixedWidth = true;
            this.colDriveImage.OptionsColumn.ReadOnly = true;
            this.colDriveImage.RowCount = 2;
            this.colDriveImage.Visible = true;
            this.colDriveImage.Width = 120;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ReadOnly = true;
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // colDriveLetter
            // 
            this.colDriveLetter.FieldName = "DriveLetter";
            this.colDriveLetter.Name = "colDriveLetter";
            this.colDriveLetter.OptionsColumn.AllowEdit = false;
            this.colDriveLetter.OptionsColumn.AllowFocus = false;
            this.colDriveLetter.OptionsColumn.AllowSize = false;
            this.colDriveLetter.RowCount = 2;
            this.colDriveLetter.Visible = true;
            this.colDriveLetter.Width = 171;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "gridBand2";
            this.gridBand2.Columns.Add(this.colFilesystem);
            this.gridBand2.Columns.Add(this.colSizeInGB);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.OptionsBand.AllowMove = false;
            this.gridBand2.OptionsBand.AllowSize = false;
            this.gridBand2.Width = 142;
            // 
            // colFilesystem
            // 
            this.colFilesystem.FieldName = "Filesystem";
            this.colFilesystem.Name = "colFilesystem";
            this.colFilesystem.OptionsColumn.AllowEdit = false;
            this.colFilesystem.OptionsColumn.AllowFocus = false;
            this.colFilesystem.OptionsColumn.AllowSize = false;
            this.colFilesystem.Visible = true;
            this.colFilesystem.Width = 142;
            // 
            // colSizeInGB
            // 
            this.colSizeInGB.FieldName = "SizeInGB";
            this.colSizeInGB.Name = "colSizeInGB";
            this.colSizeInGB.OptionsColumn.AllowEdit = false;
            this.colSizeInGB.OptionsColumn.AllowFocus = false;
            this.colSizeInGB.OptionsColumn.AllowSize = false;
            this.colSizeInGB.RowIndex = 1;
            this.colSizeInGB.Visible = true;
            this.colSizeInGB.Width = 142;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "gridBand3";
            this.gridBand3.Columns.Add(this.colStatusImage);
            this.gridBand3.Columns.Add(this.colRecommendation);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.OptionsBand.AllowMove = false;
            this.gridBand3.OptionsBand.AllowSize = false;
            this.gridBand3.OptionsBand.FixedWidth = true;
            this.gridBand3.Width = 280;
            // 
            // colStatusImage
            // 
            this.colStatusImage.ColumnEdit = this.repositoryItemPictureEdit2;
            this.colStatusImage.FieldName = "StatusImage";
            this.colStatusImage.Name = "colStatusImage";
            this.colStatusImage.OptionsColumn.AllowEdit = false;
            this.colStatusImage.OptionsColumn.AllowFocus = false;
            this.colStatusImage.OptionsColumn.AllowSize = false;
            this.colStatusImage.RowCount = 2;
            this.colStatusImage.Visible = true;
            this.colStatusImage.Width = 100;
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // colRecommendation
            // 
            this.colRecommendation.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colRecommendation.FieldName = "Recommendation";
            this.colRecommendation.Name = "colRecommendation";
            this.colRecommendation.OptionsColumn.AllowEdit = false;
            this.colRecommendation.OptionsColumn.AllowFocus = false;
            this.colRecommendation.RowCount = 2;
            this.colRecommendation.Visible = true;
            this.colRecommendation.Width = 180;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.grdDrives;
            this.gridView2.Name = "gridView2";
            // 
            // commandLink_StartDefrag
            // 
            this.commandLink_StartDefrag.BackColor = System.Drawing.Color.White;
            this.commandLink_StartDefrag.Description = "Starts defragmentaion";
            this.commandLink_StartDefrag.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink_StartDefrag.Location = new System.Drawing.Point( 19, 369 );
            this.commandLink_StartDefrag.Name = "commandLink_StartDefrag";
            this.commandLink_StartDefrag.Size = new System.Drawing.Size(216, 54);
            this.commandLink_StartDefrag.TabIndex = 9;
            this.commandLink_StartDefrag.TabStop = false;
            this.commandLink_StartDefrag.Text = "Start";
            this.commandLink_StartDefrag.UseVisualStyleBackColor = true;
            this.commandLink_StartDefrag.Click += new System.EventHandler(this.commandLink_StartDefrag_Click);
            // 
            // commandLink_Stop
            // 
            this.commandLink_Stop.BackColor = System.Drawing.Color.White;
            this.commandLink_Stop.Description = "Aborts defragmentation";
            this.commandLink_Stop.Enabled = false;
            this.commandLink_Stop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink_Stop.Location = new System.Drawing.Point( 19, 429 );
            this.commandLink_Stop.Name = "commandLink_Stop";
            this.commandLink_Stop.Size = new System.Drawing.Size(218, 54);
            this.commandLink_Stop.TabIndex = 10;
            this.commandLink_Stop.TabStop = false;
            this.commandLink_Stop.Text = "Stop";
            this.commandLink_Stop.UseVisualStyleBackColor = true;
            this.commandLink_Stop.Click += new System.EventHandler(this.commandLink_Stop_Click);
            // 
            // commandLink_Continue
            // 
            this.commandLink_Continue.BackColor = System.Drawing.Color.White;
            this.commandLink_Continue.Description = "Resumes defragmentation";
            this.commandLink_Continue.Enabled = false;
            this.commandLink_Continue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink_Continue.Location = new System.Drawing.Point( 241, 369 );
            this.commandLink_Continue.Name = "commandLink_Continue";
            this.commandLink_Continue.Size = new System.Drawing.Size(216, 54);
            this.commandLink_Continue.TabIndex = 9;
            this.commandLink_Continue.TabStop = false;
            this.commandLink_Continue.Text = "Continue";
            this.commandLink_Continue.UseVisualStyleBackColor = true;
            this.commandLink_Continue.Click += new System.EventHandler(this.commandLink_Continue_Click);
            // 
            // commandLink_Pause
            // 
            this.commandLink_Pause.BackColor = System.Drawing.Color.White;
            this.commandLink_Pause.Description = "Pauses defragmentation";
            this.commandLink_Pause.Enabled = false;
            this.commandLink_Pause.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink_Pause.Location = new System.Drawing.Point( 241, 429 );
            this.commandLink_Pause.Name = "commandLink_Pause";
            this.commandLink_Pause.Size = new System.Drawing.Size(216, 54);
            this.commandLink_Pause.TabIndex = 9;
            this.commandLink_Pause.TabStop = false;
            this.commandLink_Pause.Text = "Pause ";
            this.commandLink_Pause.UseVisualStyleBackColor = true;
            this.commandLink_Pause.Click += new System.EventHandler(this.commandLink_Pause_Click);
            // 
            // labelControl_Attention
            // 
            this.labelControl_Attention.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Attention.Location = new System.Drawing.Point( 514, 390 );
            this.labelControl_Attention.Name = "labelControl_Attention";
            this.labelControl_Attention.Size = new System.Drawing.Size(250, 13);
            this.labelControl_Attention.TabIndex = 11;
            this.labelControl_Attention.Text = "Defragmentation process can take several hours!";
            // 
            // pictureBox_Attention
            // 
            this.pictureBox_Attention.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Attention.Image = global::WinOpta.Properties.Resources.info_blue;
            this.pictureBox_Attention.Location = new System.Drawing.Point( 463, 383 );
            this.pictureBox_Attention.Name = "pictureBox_Attention";
            this.pictureBox_Attention.Size = new System.Drawing.Size(45, 40);
            this.pictureBox_Attention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Attention.TabIndex = 12;
            this.pictureBox_Attention.TabStop = false;
            // 
            // DefragControllerGuiComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox_Attention);
            this.Controls.Add(this.labelControl_Attention);
            this.Controls.Add(this.commandLink_Stop);
            this.Controls.Add(this.commandLink_Pause);
            this.Controls.Add(this.commandLink_Continue);
            this.Controls.Add(this.commandLink_StartDefrag);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.picIndicator);
            this.Controls.Add(this.lblOptimizing);
            this.Controls.Add(this.lblWorking);
            this.Name = "DefragControllerGuiComponent";
            this.Size = new System.Drawing.Size(784, 492);
            ((System.ComponentModel.ISupportInitialize)(this.picIndicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDrives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewDrives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Attention)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblWorking;
        private System.Windows.Forms.Label lblOptimizing;
        private System.Windows.Forms.PictureBox picIndicator;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraGrid.GridControl grdDrives;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView grdViewDrives;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDriveImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDriveLetter;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFilesystem;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSizeInGB;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colStatusImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecommendation;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private Vista_Api.CommandLink commandLink_StartDefrag;
        private Vista_Api.CommandLink commandLink_Stop;
        private Vista_Api.CommandLink commandLink_Continue;
        private Vista_Api.CommandLink commandLink_Pause;
        private DevExpress.XtraEditors.LabelControl labelControl_Attention;
        private System.Windows.Forms.PictureBox pictureBox_Attention;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    }
}
