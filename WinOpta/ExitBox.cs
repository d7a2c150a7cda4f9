/*
 * Shows a fixed, top-most confirmation dialog before the application closes, reporting the state
 * of three activities and asking whether to quit. The constructor lets the designer code build the
 * controls, then replaces their English designer texts with localized strings from
 * WinOptaTray.Language. Each flag picks a running or stopped message for its label. The Yes and No
 * buttons close the dialog with DialogResult.Yes or DialogResult.No, which the caller reads from
 * ShowDialog.
 */
using System.ComponentModel;

using System.Drawing;

using System.Drawing.Drawing2D;



using System.Windows.Forms;



using DevExpress.XtraEditors.Controls;



using DevExpress.XtraEditors;



using WinOpta;



namespace WinOpta

{
    public class ExitBox : DevExpress.XtraEditors.XtraForm

    {

        private System.ComponentModel.IContainer components;

        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;

        private DevExpress.XtraEditors.SimpleButton simpleButton_Yes;

        private DevExpress.XtraEditors.SimpleButton simpleButton_No;

        /// <summary>
        /// Status labels: one per constructor flag, with text and color set in the constructor.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl_Defrag;

        private DevExpress.XtraEditors.LabelControl labelControl_Ram;

        private DevExpress.XtraEditors.LabelControl labelControl_PowerNow;

        /// <summary>
        /// Holds the localized warning text; labelControl1 holds the closing question.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl4;

        private PictureBox pictureBox1;

        private DevExpress.XtraEditors.LabelControl labelControl1;



        public ExitBox(bool defrag, bool power, bool ram)

        {

            // Must run first: it creates every control, so the assignments below would hit null
            // fields without it.
            InitializeComponent();

            labelControl4.Text = WinOptaTray.Language.GetEntry("WinOpta.ExitBox.Warning");
            labelControl1.Text = WinOptaTray.Language.GetEntry("WinOpta.ExitBox.Question");

            this.Text = WinOptaTray.Language.GetEntry("WinOpta.ExitBox.Header");

            simpleButton_Yes.Text = WinOptaTray.Language.GetEntry("WinOpta.ExitBox.Yes");

            simpleButton_No.Text = WinOptaTray.Language.GetEntry("WinOpta.ExitBox.No");


            // A true flag shows the running text in maroon, false the stopped text in dark green;
            // for example, defrag=true shows DefragRunning in maroon.
            if (defrag)
            {
                labelControl_Defrag.Text = WinOptaTray.Language.GetEntry("WinOpta.ExitBox.DefragRunning");
                labelControl_Defrag.Appearance.ForeColor = Color.Maroon;
            }
            else
            {
                labelControl_Defrag.Text = WinOptaTray.Language.GetEntry("WinOpta.ExitBox.DefragStoppped");
                labelControl_Defrag.Appearance.ForeColor = Color.DarkGreen;
            }


            if (power)
            {
                labelControl_PowerNow.Text = WinOptaTray.Language.GetEntry("WinOpta.ExitBox.PowerModeRunning");
                labelControl_PowerNow.Appearance.ForeColor = Color.Maroon;
            }
            else
            {
                labelControl_PowerNow.Text = WinOptaTray.Language.GetEntry("WinOpta.ExitBox.PowerModeStopped");
                labelControl_PowerNow.Appearance.ForeColor = Color.DarkGreen;
            }

            if (ram)
            {
                labelControl_Ram.Text = WinOptaTray.Language.GetEntry("WinOpta.ExitBox.RamOptimizerEnabled");
                labelControl_Ram.Appearance.ForeColor = Color.Maroon;
            }
            else
            {
                labelControl_Ram.Text = WinOptaTray.Language.GetEntry("WinOpta.ExitBox.RamOptimizerDisabled");
                labelControl_Ram.Appearance.ForeColor = Color.DarkGreen;
            }
        }



        /// <summary>

        /// Clean up any resources being used.

        /// </summary>

        protected override void Dispose(bool disposing)
        {

            // components owns defaultLookAndFeel1; it is released only on explicit disposal, not
            // from a finalizer.
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.simpleButton_Yes = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_No = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Defrag = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Ram = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_PowerNow = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            this.defaultLookAndFeel1.LookAndFeel.SkinName = "The Asphalt World";

            // simpleButton_Yes
            this.simpleButton_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.simpleButton_Yes.Location = new System.Drawing.Point(209, 212);
            this.simpleButton_Yes.Name = "simpleButton_Yes";
            this.simpleButton_Yes.Size = new System.Drawing.Size(103, 36);
            this.simpleButton_Yes.TabIndex = 0;
            this.simpleButton_Yes.Text = "Yes";
            // 
            // simpleButton_No
            // 
            this.simpleButton_No.DialogResult = System.Windows.Forms.DialogResult.No;
            this.simpleButton_No.Location = new System.Drawing.Point(344, 212);
            this.simpleButton_No.Name = "simpleButton_No";
            this.simpleButton_No.Size = new System.Drawing.Size(103, 36);
            this.simpleButton_No.TabIndex = 1;
            this.simpleButton_No.Text = "No";
            // 
            // labelControl_Defrag
            // 
            this.labelControl_Defrag.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl_Defrag.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl_Defrag.Location = new System.Drawing.Point(146, 31);
            this.labelControl_Defrag.Name = "labelControl_Defrag";
            this.labelControl_Defrag.Size = new System.Drawing.Size(146, 16);
            this.labelControl_Defrag.TabIndex = 2;
            this.labelControl_Defrag.Text = "Defragmentation running!";
            // 
            // labelControl_Ram
            // 
            this.labelControl_Ram.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl_Ram.Location = new System.Drawing.Point(146, 75);
            this.labelControl_Ram.Name = "labelControl_Ram";
            this.labelControl_Ram.Size = new System.Drawing.Size(147, 16);
            this.labelControl_Ram.TabIndex = 3;
            this.labelControl_Ram.Text = "RamOptimizer is enabled!";
            // 
            // labelControl_PowerNow
            // 
            this.labelControl_PowerNow.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl_PowerNow.Location = new System.Drawing.Point(146, 53);
            this.labelControl_PowerNow.Name = "labelControl_PowerNow";
            this.labelControl_PowerNow.Size = new System.Drawing.Size(166, 16);
            this.labelControl_PowerNow.TabIndex = 4;
            this.labelControl_PowerNow.Text = "PowerNow! Mode is enabled!";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(146, 106);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(310, 48);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "Defragmentation will be aborted and the PowerNow! Mode and RamOptimizer will be di" +
                "sabled, if application will be closed..";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = WinOpta.Properties.Resources.Exit;
            this.pictureBox1.Location = new System.Drawing.Point(22, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(109, 153);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Location = new System.Drawing.Point(146, 171);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(247, 16);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Do you really want to close the application?";
            // 
            // ExitBox
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 285);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl_PowerNow);
            this.Controls.Add(this.labelControl_Ram);
            this.Controls.Add(this.labelControl_Defrag);
            this.Controls.Add(this.simpleButton_No);
            this.Controls.Add(this.simpleButton_Yes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExitBox";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enabled Modes";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }

}
