/*
 * Shows three check boxes for network settings and maps CustomizeItem entries to their states and
 * back. Link receives the item list, keeps each item whose Name it recognizes, enables that item's
 * group box and sets its check box. It does this while initial is true, so the CheckedChanged
 * handlers stay silent. Once Link clears initial, each user click calls the base OnChange with the
 * matching item and a pair of values. Group boxes start disabled, so any setting without a
 * matching item stays greyed out.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WinOpta.Classes.Categories.Customize;

#endregion

namespace WinOpta.GUI.Categories.Customize
{
  public class NetworkControl : CustomizeControl
  {
    private DevExpress.XtraEditors.CheckEdit checkEdit_AdminShare;
    private DevExpress.XtraEditors.CheckEdit checkEdit_NetworkVisibility;
    private DevExpress.XtraEditors.CheckEdit checkEdit_TimeSync;
    private IContainer components;
    private List<CustomizeItem> item;
    private CustomizeItem hidden;
    private CustomizeItem autoShareWks;
    private CustomizeItem timeSync;
    /// <summary>
    /// Starts true, so no handler calls OnChange before the first Link, and stays true until Link
    /// has set every check box from code.
    /// </summary>
    private bool initial = true;

    private GroupBox groupBox_AdminShare;
    private GroupBox groupBox_TimeSync;
    private GroupBox groupBox_Visibility;
    private PictureBox pictureBox1;

    public NetworkControl()
    {
      InitializeComponent();
    }

    public void Link(List<CustomizeItem> mItem)
    {
      // A null list changes nothing: texts, check boxes and the initial flag stay as they were.
      if (mItem != null)
      {
        // Raised again so that relinking with a new list does not report the programmatic check
        // changes.
        initial = true;
        item = mItem;

        foreach (CustomizeItem it in item)
        {
          // An exception from one item, such as from activated or getValue, is caught so the
          // remaining items are still linked.
          try
          {
            switch (it.Name)
            {
              case "Hidden":
                hidden = it;
                groupBox_Visibility.Enabled = true;
                checkEdit_NetworkVisibility.Checked = hidden.activated();
                break;

              case "AutoShareWks":
                autoShareWks = it;
                groupBox_AdminShare.Enabled = true;
                // This box reads as "disable", so it is checked when the item is not activated,
                // the reverse of the visibility box.
                checkEdit_AdminShare.Checked = !autoShareWks.activated();
                break;

              case "TimeSync":
                timeSync = it;
                groupBox_TimeSync.Enabled = true;
                // Only a value whose text is exactly "NoSync" checks the box; any other value
                // leaves it as it was.
                if (timeSync.getValue().ToString() == "NoSync")
                {
                  checkEdit_TimeSync.Checked = true;
                }
                break;
            }
          }
          catch
          {
          }
        }
        // Cleared only after every item is processed, so from here on user clicks reach OnChange.
        initial = false;
        // Set language
        setLanguage();
      }
    }

    /// <summary>
    /// Replaces the designer texts with entries from WinOptaTray.Language; Link calls it after each
    /// non-null list.
    /// </summary>
    public override void setLanguage()
    {
      groupBox_Visibility.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Network.groupBox_Visibility");
      groupBox_AdminShare.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Network.groupBox_AdminShare");
      groupBox_TimeSync.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Network.groupBox_TimeSync");
      checkEdit_TimeSync.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.Network.checkEdit_TimeSync");
      checkEdit_AdminShare.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.Network.checkEdit_AdminShare");      
      checkEdit_NetworkVisibility.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.Network.checkEdit_NetworkVisibility");
    }
    private void checkEdit_NetworkVisibility_CheckedChanged(object sender, EventArgs e)
    {
      if (!initial)
      {        
        // Checking passes 0 then 1 with the hidden item; unchecking passes 1 then 0.
        if (checkEdit_NetworkVisibility.Checked)
        {
          OnChange(hidden, 0, 1, true);
        }
        else
        {
          OnChange(hidden, 1, 0, true);
        }
      }
    }

    private void checkEdit_AdminShare_CheckedChanged(object sender, EventArgs e)
    {
      if (!initial)
      {
        // Inverted against the visibility box: checking passes 1 then 0, matching Link, which
        // shows this box checked when the item is not activated.
        if (checkEdit_AdminShare.Checked)
        {
          OnChange(autoShareWks, 1, 0, true);
        }
        else
        {
          OnChange(autoShareWks, 0, 1, true);
        }
      }
    }

    private void checkEdit_TimeSync_CheckedChanged(object sender, EventArgs e)
    {
      if (!initial)
      {
        // The first value is whatever the item holds now; the second is "NoSync" when checked and
        // "NTP" when unchecked.
        if (checkEdit_TimeSync.Checked)
        {
          OnChange(timeSync, timeSync.getValue(), "NoSync", true);
        }
        else
        {
          OnChange(timeSync, timeSync.getValue(), "NTP", true);
        }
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
    /// Builds the layout; the group boxes start disabled and each check box wires its
    /// CheckedChanged handler, which the initial flag keeps quiet during Link.
    /// </summary>
    private void InitializeComponent()
    {
      pictureBox1 = new System.Windows.Forms.PictureBox();
      groupBox_Visibility = new System.Windows.Forms.GroupBox();
      checkEdit_NetworkVisibility = new DevExpress.XtraEditors.CheckEdit();
      groupBox_AdminShare = new System.Windows.Forms.GroupBox();
      checkEdit_AdminShare = new DevExpress.XtraEditors.CheckEdit();
      groupBox_TimeSync = new System.Windows.Forms.GroupBox();
      checkEdit_TimeSync = new DevExpress.XtraEditors.CheckEdit();
      ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
      groupBox_Visibility.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(checkEdit_NetworkVisibility.Properties)).BeginInit();
      groupBox_AdminShare.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(checkEdit_AdminShare.Properties)).BeginInit();
      groupBox_TimeSync.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(checkEdit_TimeSync.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      pictureBox1.Image = WinOpta.Properties.Resources.connect_to_network64;
      pictureBox1.Location = new System.Drawing.Point(587, 21);
      pictureBox1.Name = "pictureBox1";
      pictureBox1.Size = new System.Drawing.Size(64, 64);
      pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      pictureBox1.TabIndex = 0;
      pictureBox1.TabStop = false;
      // 
      // groupBox_Visibility
      // 
      groupBox_Visibility.Controls.Add(checkEdit_NetworkVisibility);
      groupBox_Visibility.Enabled = false;
      groupBox_Visibility.Location = new System.Drawing.Point(33, 21);
      groupBox_Visibility.Name = "groupBox_Visibility";
      groupBox_Visibility.Size = new System.Drawing.Size(533, 64);
      groupBox_Visibility.TabIndex = 1;
      groupBox_Visibility.TabStop = false;
      groupBox_Visibility.Text = "Network visibility ";
      // 
      // checkEdit_NetworkVisibility
      // 
      checkEdit_NetworkVisibility.Location = new System.Drawing.Point(18, 28);
      checkEdit_NetworkVisibility.Name = "checkEdit_NetworkVisibility";
      checkEdit_NetworkVisibility.Properties.Caption = "Don´t show this computer in the network.";
      checkEdit_NetworkVisibility.Size = new System.Drawing.Size(496, 19);
      checkEdit_NetworkVisibility.TabIndex = 0;
      checkEdit_NetworkVisibility.CheckedChanged += new System.EventHandler(this.checkEdit_NetworkVisibility_CheckedChanged);
      // 
      // groupBox_AdminShare
      // 
      groupBox_AdminShare.Controls.Add(checkEdit_AdminShare);
      groupBox_AdminShare.Enabled = false;
      groupBox_AdminShare.Location = new System.Drawing.Point(33, 107);
      groupBox_AdminShare.Name = "groupBox_AdminShare";
      groupBox_AdminShare.Size = new System.Drawing.Size(618, 64);
      groupBox_AdminShare.TabIndex = 1;
      groupBox_AdminShare.TabStop = false;
      groupBox_AdminShare.Text = "Administrative shareings";
      // 
      // checkEdit_AdminShare
      // 
      checkEdit_AdminShare.Location = new System.Drawing.Point(18, 28);
      checkEdit_AdminShare.Name = "checkEdit_AdminShare";
      checkEdit_AdminShare.Properties.Caption = "Disable administrative sharings.";
      checkEdit_AdminShare.Size = new System.Drawing.Size(515, 19);
      checkEdit_AdminShare.TabIndex = 0;
      checkEdit_AdminShare.CheckedChanged += new System.EventHandler(this.checkEdit_AdminShare_CheckedChanged);
      // 
      // groupBox_TimeSync
      // 
      groupBox_TimeSync.Controls.Add(checkEdit_TimeSync);
      groupBox_TimeSync.Enabled = false;
      groupBox_TimeSync.Location = new System.Drawing.Point(33, 189);
      groupBox_TimeSync.Name = "groupBox_TimeSync";
      groupBox_TimeSync.Size = new System.Drawing.Size(618, 64);
      groupBox_TimeSync.TabIndex = 1;
      groupBox_TimeSync.TabStop = false;
      groupBox_TimeSync.Text = "Time synchronization";
      // 
      // checkEdit_TimeSync
      // 
      checkEdit_TimeSync.Location = new System.Drawing.Point(18, 28);
      checkEdit_TimeSync.Name = "checkEdit_TimeSync";
      checkEdit_TimeSync.Properties.Caption = "Don´t synchronize the system time over the internet";
      checkEdit_TimeSync.Size = new System.Drawing.Size(515, 19);
      checkEdit_TimeSync.TabIndex = 0;
      checkEdit_TimeSync.CheckedChanged += new System.EventHandler(this.checkEdit_TimeSync_CheckedChanged);
      // 
      // NetworkControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(groupBox_TimeSync);
      this.Controls.Add(groupBox_AdminShare);
      this.Controls.Add(groupBox_Visibility);
      this.Controls.Add(pictureBox1);
      this.Name = "NetworkControl";
      this.Size = new System.Drawing.Size(682, 488);
      ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
      groupBox_Visibility.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(checkEdit_NetworkVisibility.Properties)).EndInit();
      groupBox_AdminShare.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(checkEdit_AdminShare.Properties)).EndInit();
      groupBox_TimeSync.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(checkEdit_TimeSync.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
