namespace WinOpta.GUI.Categories.Customize
{
    partial class KeyboardControl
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
            this.simpleButton_loadStandardDialog = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox_WinKey = new System.Windows.Forms.GroupBox();
            this.checkEdit_WindowsKey = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_Cursor = new System.Windows.Forms.GroupBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_CursorWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_BlinkingSpeed = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_CursorBlinking = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_Repetition = new System.Windows.Forms.GroupBox();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControl_Rate = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControl_RepetitionDelay = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl_ms = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Pixel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_WinKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_WindowsKey.Properties)).BeginInit();
            this.groupBox_Cursor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CursorWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BlinkingSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CursorBlinking.Properties)).BeginInit();
            this.groupBox_Repetition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Rate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Rate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_RepetitionDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_RepetitionDelay.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WinOpta.Properties.Resources.HP_Keyboard_2_64;
            this.pictureBox1.Location = new System.Drawing.Point(587, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // simpleButton_loadStandardDialog
            // 
            this.simpleButton_loadStandardDialog.Appearance.Options.UseTextOptions = true;
            this.simpleButton_loadStandardDialog.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_loadStandardDialog.Location = new System.Drawing.Point(438, 14);
            this.simpleButton_loadStandardDialog.Name = "simpleButton_loadStandardDialog";
            this.simpleButton_loadStandardDialog.Size = new System.Drawing.Size(129, 64);
            this.simpleButton_loadStandardDialog.TabIndex = 1;
            this.simpleButton_loadStandardDialog.Text = "Open standard windows keyboard settings dialog";
            this.simpleButton_loadStandardDialog.Click += new System.EventHandler(this.simpleButton_loadStandardDialog_Click);
            // 
            // groupBox_WinKey
            // 
            this.groupBox_WinKey.Controls.Add(this.checkEdit_WindowsKey);
            this.groupBox_WinKey.Enabled = false;
            this.groupBox_WinKey.Location = new System.Drawing.Point(18, 14);
            this.groupBox_WinKey.Name = "groupBox_WinKey";
            this.groupBox_WinKey.Size = new System.Drawing.Size(414, 64);
            this.groupBox_WinKey.TabIndex = 2;
            this.groupBox_WinKey.TabStop = false;
            this.groupBox_WinKey.Text = "Windows-Key";
            // 
            // checkEdit_WindowsKey
            // 
            this.checkEdit_WindowsKey.Location = new System.Drawing.Point(17, 29);
            this.checkEdit_WindowsKey.Name = "checkEdit_WindowsKey";
            this.checkEdit_WindowsKey.Properties.Caption = "Activate Windows-Key combinations like Win + R";
            this.checkEdit_WindowsKey.Size = new System.Drawing.Size(379, 20);
            this.checkEdit_WindowsKey.TabIndex = 0;
            this.checkEdit_WindowsKey.CheckedChanged += new System.EventHandler(this.checkEdit_WindowsKey_CheckedChanged);
            // 
            // groupBox_Cursor
            // 
            this.groupBox_Cursor.Controls.Add(this.labelControl_Pixel);
            this.groupBox_Cursor.Controls.Add(this.labelControl_ms);
            this.groupBox_Cursor.Controls.Add(this.labelControl3);
            this.groupBox_Cursor.Controls.Add(this.labelControl4);
            this.groupBox_Cursor.Controls.Add(this.labelControl2);
            this.groupBox_Cursor.Controls.Add(this.textEdit_CursorWidth);
            this.groupBox_Cursor.Controls.Add(this.labelControl1);
            this.groupBox_Cursor.Controls.Add(this.textEdit_BlinkingSpeed);
            this.groupBox_Cursor.Controls.Add(this.checkEdit_CursorBlinking);
            this.groupBox_Cursor.Enabled = false;
            this.groupBox_Cursor.Location = new System.Drawing.Point(18, 102);
            this.groupBox_Cursor.Name = "groupBox_Cursor";
            this.groupBox_Cursor.Size = new System.Drawing.Size(630, 136);
            this.groupBox_Cursor.TabIndex = 3;
            this.groupBox_Cursor.TabStop = false;
            this.groupBox_Cursor.Text = "Cursor blinking && cursor width";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(363, 80);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(154, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Change the width of the cursor.";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(363, 107);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(61, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Cursor width";
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(30, 24);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(521, 26);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "This setting configures the blinking speed of the cursor or deactivates the blinking completelly. In addition it is possible to change the cursor width.";
            // 
            // textEdit_CursorWidth
            // 
            this.textEdit_CursorWidth.Location = new System.Drawing.Point(430, 104);
            this.textEdit_CursorWidth.Name = "textEdit_CursorWidth";
            this.textEdit_CursorWidth.Size = new System.Drawing.Size(100, 20);
            this.textEdit_CursorWidth.TabIndex = 1;
            this.textEdit_CursorWidth.EditValueChanged += new System.EventHandler(this.textEdit_CursorWidth_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(30, 107);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(67, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Blinking speed";
            // 
            // textEdit_BlinkingSpeed
            // 
            this.textEdit_BlinkingSpeed.Location = new System.Drawing.Point(103, 104);
            this.textEdit_BlinkingSpeed.Name = "textEdit_BlinkingSpeed";
            this.textEdit_BlinkingSpeed.Size = new System.Drawing.Size(100, 20);
            this.textEdit_BlinkingSpeed.TabIndex = 1;
            this.textEdit_BlinkingSpeed.EditValueChanged += new System.EventHandler(this.textEdit_BlinkingSpeed_EditValueChanged);
            // 
            // checkEdit_CursorBlinking
            // 
            this.checkEdit_CursorBlinking.Location = new System.Drawing.Point(27, 78);
            this.checkEdit_CursorBlinking.Name = "checkEdit_CursorBlinking";
            this.checkEdit_CursorBlinking.Properties.Caption = "Deactivate cursor blinking ";
            this.checkEdit_CursorBlinking.Size = new System.Drawing.Size(276, 20);
            this.checkEdit_CursorBlinking.TabIndex = 0;
            this.checkEdit_CursorBlinking.CheckedChanged += new System.EventHandler(this.checkEdit_CursorBlinking_CheckedChanged);
            // 
            // groupBox_Repetition
            // 
            this.groupBox_Repetition.Controls.Add(this.labelControl6);
            this.groupBox_Repetition.Controls.Add(this.labelControl10);
            this.groupBox_Repetition.Controls.Add(this.labelControl8);
            this.groupBox_Repetition.Controls.Add(this.labelControl9);
            this.groupBox_Repetition.Controls.Add(this.labelControl7);
            this.groupBox_Repetition.Controls.Add(this.labelControl5);
            this.groupBox_Repetition.Controls.Add(this.trackBarControl_Rate);
            this.groupBox_Repetition.Controls.Add(this.trackBarControl_RepetitionDelay);
            this.groupBox_Repetition.Enabled = false;
            this.groupBox_Repetition.Location = new System.Drawing.Point(18, 267);
            this.groupBox_Repetition.Name = "groupBox_Repetition";
            this.groupBox_Repetition.Size = new System.Drawing.Size(629, 157);
            this.groupBox_Repetition.TabIndex = 5;
            this.groupBox_Repetition.TabStop = false;
            this.groupBox_Repetition.Text = "Write repetition rate && delay";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(39, 107);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(72, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Repetition rate";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(524, 107);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(27, 13);
            this.labelControl10.TabIndex = 1;
            this.labelControl10.Text = "Large";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(524, 40);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(23, 13);
            this.labelControl8.TabIndex = 1;
            this.labelControl8.Text = "Long";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(192, 107);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(24, 13);
            this.labelControl9.TabIndex = 1;
            this.labelControl9.Text = "Small";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(193, 40);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(26, 13);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "Short";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(29, 40);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(78, 13);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "Repetition delay";
            // 
            // trackBarControl_Rate
            // 
            this.trackBarControl_Rate.EditValue = null;
            this.trackBarControl_Rate.Location = new System.Drawing.Point(224, 99);
            this.trackBarControl_Rate.Name = "trackBarControl_Rate";
            this.trackBarControl_Rate.Properties.Maximum = 31;
            this.trackBarControl_Rate.Size = new System.Drawing.Size(294, 45);
            this.trackBarControl_Rate.TabIndex = 0;
            this.trackBarControl_Rate.EditValueChanged += new System.EventHandler(this.trackBarControl_Rate_EditValueChanged);
            // 
            // trackBarControl_RepetitionDelay
            // 
            this.trackBarControl_RepetitionDelay.EditValue = null;
            this.trackBarControl_RepetitionDelay.Location = new System.Drawing.Point(224, 31);
            this.trackBarControl_RepetitionDelay.Name = "trackBarControl_RepetitionDelay";
            this.trackBarControl_RepetitionDelay.Properties.Maximum = 3;
            this.trackBarControl_RepetitionDelay.Size = new System.Drawing.Size(294, 45);
            this.trackBarControl_RepetitionDelay.TabIndex = 0;
            this.trackBarControl_RepetitionDelay.EditValueChanged += new System.EventHandler(this.trackBarControl_RepetitionDelay_EditValueChanged);
            // 
            // labelControl_ms
            // 
            this.labelControl_ms.Location = new System.Drawing.Point(209, 107);
            this.labelControl_ms.Name = "labelControl_ms";
            this.labelControl_ms.Size = new System.Drawing.Size(13, 13);
            this.labelControl_ms.TabIndex = 4;
            this.labelControl_ms.Text = "ms";
            // 
            // labelControl_Pixel
            // 
            this.labelControl_Pixel.Location = new System.Drawing.Point(536, 107);
            this.labelControl_Pixel.Name = "labelControl_Pixel";
            this.labelControl_Pixel.Size = new System.Drawing.Size(22, 13);
            this.labelControl_Pixel.TabIndex = 4;
            this.labelControl_Pixel.Text = "Pixel";
            // 
            // KeyboardControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Repetition);
            this.Controls.Add(this.groupBox_Cursor);
            this.Controls.Add(this.groupBox_WinKey);
            this.Controls.Add(this.simpleButton_loadStandardDialog);
            this.Controls.Add(this.pictureBox1);
            this.Name = "KeyboardControl";
            this.Size = new System.Drawing.Size(682, 488);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_WinKey.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_WindowsKey.Properties)).EndInit();
            this.groupBox_Cursor.ResumeLayout(false);
            this.groupBox_Cursor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CursorWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BlinkingSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CursorBlinking.Properties)).EndInit();
            this.groupBox_Repetition.ResumeLayout(false);
            this.groupBox_Repetition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Rate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Rate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_RepetitionDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_RepetitionDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_loadStandardDialog;
        private System.Windows.Forms.GroupBox groupBox_WinKey;
        private DevExpress.XtraEditors.CheckEdit checkEdit_WindowsKey;
        private System.Windows.Forms.GroupBox groupBox_Cursor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_BlinkingSpeed;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CursorBlinking;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEdit_CursorWidth;
        private System.Windows.Forms.GroupBox groupBox_Repetition;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl_RepetitionDelay;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl_Rate;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl_Pixel;
        private DevExpress.XtraEditors.LabelControl labelControl_ms;
    }
}
