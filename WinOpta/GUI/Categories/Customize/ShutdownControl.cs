/*
 * Lets the user pick the power button action from a radio group and reports the choice through the
 * base OnChange. Link takes the item named "Start_PowerButtonAction" and selects the radio item
 * whose value equals that item's value. It enables the group only when the Windows version's text
 * is "Win7". The initial flag keeps the selection handler from calling OnChange while Link sets
 * the index.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Customize;

#endregion

namespace WinOpta.GUI.Categories.Customize
{
  public class ShutdownControl : CustomizeControl
  {
    private IContainer components;
    private List<CustomizeItem> item;
    private CustomizeItem powerbuttonAction;
    private bool initial = true;
    private LabelControl labelControl_Win7;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private PictureBox pictureBox1;
    private PictureBox pictureBox2;
    private RadioGroup radioGroup_PowerButton;

    public ShutdownControl()
    {
      InitializeComponent();
    }

    public void Link(List<CustomizeItem> mItem)
    {
      if (mItem != null)
      {
        // Raised again so that relinking does not report the programmatic selection as a change.
        initial = true;
        item = mItem;

        foreach (CustomizeItem it in item)
        {
          try
          {
            switch (it.Name)
            {              
              case "Start_PowerButtonAction":
                powerbuttonAction = it;
                // The stored value is converted to int and looked up among the radio item values;
                // for example 16 selects index 3, the Sleep entry.
                int val = Convert.ToInt32(powerbuttonAction.getValue());
                int index = radioGroup_PowerButton.Properties.Items.GetItemIndexByValue(val);
                radioGroup_PowerButton.SelectedIndex = index;
                break;
            }
          }
          catch
          {
          }
        }
        // On any other version the group stays disabled as the designer left it, and the Win7
        // notice label stays visible.
        WindowsVersion winVer = WindowsVersionInfo.Version;
        if ((winVer).ToString() == "Win7")
        {
          radioGroup_PowerButton.Enabled = true;
          labelControl_Win7.Visible = false;

        }
        // Cleared only after the index is set, so only later user selections reach OnChange.
        initial = false;
        // Set language
        setLanguage();
      }
     
    }

    

    /// <summary>
    /// Indexes 0 to 6 follow the order of the seven items added in InitializeComponent, so
    /// reordering those items changes which text each one gets.
    /// </summary>
    public override void setLanguage()
    {
      radioGroup_PowerButton.Properties.Items[0].Description = WinOptaTray.Language.GetEntry("WinOpta.Customize.Shutdown.LogOff");
      radioGroup_PowerButton.Properties.Items[1].Description = WinOptaTray.Language.GetEntry("WinOpta.Customize.Shutdown.Shutdown");
      radioGroup_PowerButton.Properties.Items[2].Description = WinOptaTray.Language.GetEntry("WinOpta.Customize.Shutdown.Restart");
      radioGroup_PowerButton.Properties.Items[3].Description = WinOptaTray.Language.GetEntry("WinOpta.Customize.Shutdown.Sleep");
      radioGroup_PowerButton.Properties.Items[4].Description = WinOptaTray.Language.GetEntry("WinOpta.Customize.Shutdown.Hibernate");
      radioGroup_PowerButton.Properties.Items[5].Description = WinOptaTray.Language.GetEntry("WinOpta.Customize.Shutdown.SwitchUser");
      radioGroup_PowerButton.Properties.Items[6].Description = WinOptaTray.Language.GetEntry("WinOpta.Customize.Shutdown.Lock");
      labelControl1.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Shutdown.labelDescription");
      labelControl2.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Shutdown.labelHeader");      
      // Reuses the Desktop page's Win7 notice entry rather than a Shutdown key.
      labelControl_Win7.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Desktop.labelControl_Win7");
    }
    private void radioGroup_PowerButton_SelectedIndexChanged(object sender, EventArgs e)
    {

      if (!initial)
      {
        // The item's Value, not its index, is sent: selecting index 3 sends 16 along with the
        // item's current value.
        int itemIndex = radioGroup_PowerButton.SelectedIndex;
        object val = radioGroup_PowerButton.Properties.Items[itemIndex].Value;
        OnChange(powerbuttonAction, powerbuttonAction.getValue(), val, true);
      }
    }
    
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// Radio item values 1, 2, 4, 16, 64, 256 and 512 are what Link matches against and what the
    /// selection handler sends; the group starts disabled until Link sees Win7.
    /// </summary>
    private void InitializeComponent()
    {
      pictureBox1 = new System.Windows.Forms.PictureBox();
      radioGroup_PowerButton = new DevExpress.XtraEditors.RadioGroup();
      labelControl1 = new DevExpress.XtraEditors.LabelControl();
      labelControl2 = new DevExpress.XtraEditors.LabelControl();
      pictureBox2 = new System.Windows.Forms.PictureBox();
      labelControl_Win7 = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(radioGroup_PowerButton.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      pictureBox1.Image = WinOpta.Properties.Resources.lockstart_session64;
      pictureBox1.Location = new System.Drawing.Point(583, 21);
      pictureBox1.Name = "pictureBox1";
      pictureBox1.Size = new System.Drawing.Size(64, 64);
      pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      pictureBox1.TabIndex = 0;
      pictureBox1.TabStop = false;
      // 
      // radioGroup_PowerButton
      // 
      radioGroup_PowerButton.Enabled = false;
      radioGroup_PowerButton.Location = new System.Drawing.Point(180, 105);
      radioGroup_PowerButton.Name = "radioGroup_PowerButton";
      radioGroup_PowerButton.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      radioGroup_PowerButton.Properties.Appearance.Options.UseBackColor = true;
      radioGroup_PowerButton.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      radioGroup_PowerButton.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Log off"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Shutdown"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(4, "Restart"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(16, "Sleep"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(64, "Hibernate"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(256, "Switch user"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(512, "Lock")});
      radioGroup_PowerButton.Size = new System.Drawing.Size(258, 353);
      radioGroup_PowerButton.TabIndex = 1;
      radioGroup_PowerButton.SelectedIndexChanged += new System.EventHandler(this.radioGroup_PowerButton_SelectedIndexChanged);
      // 
      // labelControl1
      // 
      labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
      labelControl1.Appearance.Options.UseFont = true;
      labelControl1.Location = new System.Drawing.Point(31, 69);
      labelControl1.Name = "labelControl1";
      labelControl1.Size = new System.Drawing.Size(457, 16);
      labelControl1.TabIndex = 2;
      labelControl1.Text = "Adjust the power button settings, which controls the action of the power button.";
      // 
      // labelControl2
      // 
      labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
      labelControl2.Appearance.Options.UseFont = true;
      labelControl2.Location = new System.Drawing.Point(31, 33);
      labelControl2.Name = "labelControl2";
      labelControl2.Size = new System.Drawing.Size(181, 19);
      labelControl2.TabIndex = 2;
      labelControl2.Text = "Power button settings";
      // 
      // pictureBox2
      // 
      pictureBox2.Image = WinOpta.Properties.Resources.Shutdown;
      pictureBox2.Location = new System.Drawing.Point(459, 195);
      pictureBox2.Name = "pictureBox2";
      pictureBox2.Size = new System.Drawing.Size(160, 160);
      pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      pictureBox2.TabIndex = 3;
      pictureBox2.TabStop = false;
      
      // 
      // labelControl_Win7
      // 
      labelControl_Win7.Appearance.ForeColor = System.Drawing.Color.Maroon;
      labelControl_Win7.Appearance.Options.UseForeColor = true;
      labelControl_Win7.Location = new System.Drawing.Point(228, 39);
      labelControl_Win7.Name = "labelControl_Win7";
      labelControl_Win7.Size = new System.Drawing.Size(94, 13);
      labelControl_Win7.TabIndex = 7;
      labelControl_Win7.Text = "Only for Windows 7";
      // 
      // ShutdownControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(labelControl_Win7);
      this.Controls.Add(pictureBox2);
      this.Controls.Add(labelControl2);
      this.Controls.Add(labelControl1);
      this.Controls.Add(radioGroup_PowerButton);
      this.Controls.Add(pictureBox1);
      
      this.Name = "ShutdownControl";
      this.Size = new System.Drawing.Size(682, 488);
      ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(radioGroup_PowerButton.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
