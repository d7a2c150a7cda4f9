/*
 * A Windows Forms user control that shows check boxes for several context-menu entries, plus a
 * ShellNew editor for the "New" menu, all driven by CustomizeItem objects. Link picks items out of
 * the list by Name into four fields, then fills and enables each matching check box on the
 * control's thread. After the loop it loads shellNew1, forwards its changed event and applies
 * language strings. Check box toggles become OnChange calls with old and new values, but only
 * after the initial flag is cleared. ContextControlGridControlRow is a one-string row type, used
 * as the data type of the binding source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NewShell;
using WinOpta.Classes.Categories.Customize;

namespace WinOpta.GUI.Categories.Customize
{
    public class ContextControl : CustomizeControl
    {
        /// <summary>
        /// Keeps the list last passed to Link; only items whose Name matches one of the four switch
        /// cases are copied into the fields below.
        /// </summary>
        List<CustomizeItem> item;
        CustomizeItem encryptionContextMenu;
        CustomizeItem sendTo;
        CustomizeItem copyTo;
        CustomizeItem menuContextNew;

        /// <summary>
        /// While true, the CheckedChanged handlers report nothing, so Checked values set by the set
        /// methods are not taken as user changes. It starts true, so toggles before the first Link
        /// are ignored as well.
        /// </summary>
        bool initial = true;
        IContainer components;
        System.Windows.Forms.PictureBox pictureBox1;
        System.Windows.Forms.GroupBox groupBox_ContextEntrys;
        DevExpress.XtraEditors.CheckEdit checkEdit_Encryption;
        System.Windows.Forms.GroupBox groupBox_NewMenu;
        DevExpress.XtraEditors.CheckEdit checkEdit_MenuNew;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        System.Windows.Forms.BindingSource contextControlGridControlRowBindingSource;
        DevExpress.XtraEditors.CheckEdit checkEdit_SendTo;
        DevExpress.XtraEditors.CheckEdit checkEdit_CopyTo;
        NewShell.ShellNew shellNew1;
        DevExpress.XtraEditors.LabelControl labelControl;

        public ContextControl()
        {
            InitializeComponent();
        }

        //Regelt die Verlinkung der einzelnen Customizeitems zu den Controls
        public void Link(List<CustomizeItem> mItem)
        {
            if (mItem != null)
            {
                // Set back to true so that a repeated Link also refreshes the check boxes without
                // raising OnChange.
                initial = true;

                item = mItem;
                foreach (CustomizeItem citem in item)
                {
                    try
                    {
                        // Items with other names are skipped. The empty catch swallows an
                        // exception from any one item, so the remaining items are still handled.
                        switch (citem.Name)
                        {
                            case "EncryptionContextMenu":
                                encryptionContextMenu = citem;
                                // The field is assigned before the setter runs because the setter
                                // reads it; Invoke runs the setter on the control's thread when
                                // Link is called from another thread.
                                if (InvokeRequired)
                                    Invoke(new MethodInvoker(setEncryptionContextMenu));
                                else
                                    setEncryptionContextMenu();
                                break;
                            case "CopyTo":
                                copyTo = citem;
                                if (InvokeRequired)
                                    Invoke(new MethodInvoker(setCopyTo));
                                else
                                    setCopyTo();
                                break;
                            case "SendTo":
                                sendTo = citem;
                                if (InvokeRequired)
                                    Invoke(new MethodInvoker(setSendTo));
                                else
                                    setSendTo();
                                break;
                            case "MenuContextNew":
                                menuContextNew = citem;
                                if (InvokeRequired)
                                    Invoke(new MethodInvoker(setMenuContextNew));
                                else
                                    setMenuContextNew();
                                break;
                        }
                    }
                    catch
                    {
                    }
                }

                // Runs after the loop whether or not any of the four items was found, and forwards
                // every later ShellNew edit through shellNew1_changed.
                shellNew1.Load();
                shellNew1.changed += new Changed(shellNew1_changed);

                // Cleared before setLanguage, which changes only captions and texts, so from here
                // on only user toggles reach OnChange.
                initial = false;
                if (InvokeRequired)
                    Invoke(new MethodInvoker(setLanguage));
                else
                    setLanguage();
            }
        }

        /// <summary>
        /// The designer starts both group boxes and all check boxes disabled; each one is enabled
        /// only when its item arrives through Link.
        /// </summary>
        void setEncryptionContextMenu()
        {
            groupBox_ContextEntrys.Enabled = true;
            checkEdit_Encryption.Enabled = true;
            checkEdit_Encryption.Checked = encryptionContextMenu.activated();
        }

        void setCopyTo()
        {
            groupBox_ContextEntrys.Enabled = true;
            checkEdit_CopyTo.Enabled = true;
            // A null value is shown as unchecked without calling activated.
            if (copyTo.valueIsNull())
            {
                checkEdit_CopyTo.Checked = false;
            }

            else
                checkEdit_CopyTo.Checked = copyTo.activated();
        }

        void setSendTo()
        {
            groupBox_ContextEntrys.Enabled = true;
            checkEdit_SendTo.Enabled = true;
            if (sendTo.valueIsNull())
            {
                checkEdit_SendTo.Checked = false;
            }
            else
                checkEdit_SendTo.Checked = sendTo.activated();
        }

        void setMenuContextNew()
        {
            groupBox_NewMenu.Enabled = true;
            checkEdit_MenuNew.Enabled = true;
            if (menuContextNew.valueIsNull())
            {
                checkEdit_MenuNew.Checked = false;
            }
            else
                checkEdit_MenuNew.Checked = menuContextNew.activated();
        }

        /// <summary>
        /// Each caption is looked up by its key in WinOptaTray.Language, and the same language
        /// object is handed on to shellNew1.
        /// </summary>
        public override void setLanguage()
        {
            groupBox_ContextEntrys.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Context.groupBox_ContextEntrys");
            checkEdit_SendTo.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.Context.checkEdit_SendTo");
            checkEdit_CopyTo.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.Context.checkEdit_CopyTo");
            checkEdit_Encryption.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.Context.checkEdit_Encryption");
            groupBox_NewMenu.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Context.groupBox_NewMenu");
            labelControl.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Context.labelControl");
            checkEdit_MenuNew.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.Context.checkEdit_MenuNew");
            shellNew1.setLanguage(WinOptaTray.Language);
        }

        /// <summary>
        /// Relays a ShellNew edit to OnChange with its arguments unchanged.
        /// </summary>
        void shellNew1_changed(CustomizeItem mitem, object oldValue, object newValue, bool restart)
        {
            OnChange(mitem, oldValue, newValue, restart);
        }

        /// <summary>
        /// Reports integer states with restart false. Checking reports 0 to 1, and unchecking
        /// reports 1 to 0.
        /// </summary>
        void checkEdit_Encryption_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_Encryption.Checked == true)
                {
                    OnChange(encryptionContextMenu, 0, 1, false);
                }
                else
                {
                    OnChange(encryptionContextMenu, 1, 0, false);
                }
            }
        }

        /// <summary>
        /// Checking reports an old value of 0 and a new value of null. Unchecking reports the
        /// item's current value as old and 0 as new; for example, a current value v is reported as
        /// (v, 0).
        /// </summary>
        void checkEdit_CopyTo_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_CopyTo.Checked == true)
                {
                    OnChange(copyTo, 0, null, false);
                }
                else
                {
                    OnChange(copyTo, copyTo.getValue(), 0, false);
                }
            }
        }

        /// <summary>
        /// Same reporting pattern as CopyTo, applied to the sendTo item.
        /// </summary>
        void checkEdit_SendTo_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_SendTo.Checked == true)
                {
                    OnChange(sendTo, 0, null, false);
                }
                else
                {
                    OnChange(sendTo, sendTo.getValue(), 0, false);
                }
            }
        }

        /// <summary>
        /// Same reporting pattern as CopyTo, applied to the menuContextNew item.
        /// </summary>
        void checkEdit_MenuNew_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_MenuNew.Checked == true)
                {
                    OnChange(menuContextNew, 0, null, false);
                }
                else
                {
                    OnChange(menuContextNew, menuContextNew.getValue(), 0, false);
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the binding source, before the
        /// base class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox_ContextEntrys = new System.Windows.Forms.GroupBox();
            this.checkEdit_SendTo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_CopyTo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Encryption = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_NewMenu = new System.Windows.Forms.GroupBox();
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.shellNew1 = new NewShell.ShellNew();
            this.checkEdit_MenuNew = new DevExpress.XtraEditors.CheckEdit();
            this.contextControlGridControlRowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_ContextEntrys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SendTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CopyTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Encryption.Properties)).BeginInit();
            this.groupBox_NewMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MenuNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextControlGridControlRowBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WinOpta.Properties.Resources.kmenuedit;
            this.pictureBox1.Location = new System.Drawing.Point(590, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox_ContextEntrys
            // 
            this.groupBox_ContextEntrys.Controls.Add(this.checkEdit_SendTo);
            this.groupBox_ContextEntrys.Controls.Add(this.checkEdit_CopyTo);
            this.groupBox_ContextEntrys.Controls.Add(this.checkEdit_Encryption);
            this.groupBox_ContextEntrys.Enabled = false;
            this.groupBox_ContextEntrys.Location = new System.Drawing.Point(30, 17);
            this.groupBox_ContextEntrys.Name = "groupBox_ContextEntrys";
            this.groupBox_ContextEntrys.Size = new System.Drawing.Size(543, 98);
            this.groupBox_ContextEntrys.TabIndex = 1;
            this.groupBox_ContextEntrys.TabStop = false;
            this.groupBox_ContextEntrys.Text = "Encryption and decryption visibility";
            // 
            // checkEdit_SendTo
            // 
            this.checkEdit_SendTo.Enabled = false;
            this.checkEdit_SendTo.Location = new System.Drawing.Point(24, 69);
            this.checkEdit_SendTo.Name = "checkEdit_SendTo";
            this.checkEdit_SendTo.Properties.Caption = "Show sendTo in the context menu.";
            this.checkEdit_SendTo.Size = new System.Drawing.Size(476, 19);
            this.checkEdit_SendTo.TabIndex = 0;
            this.checkEdit_SendTo.CheckedChanged += new System.EventHandler(this.checkEdit_SendTo_CheckedChanged);
            // 
            // checkEdit_CopyTo
            // 
            this.checkEdit_CopyTo.Enabled = false;
            this.checkEdit_CopyTo.Location = new System.Drawing.Point(24, 44);
            this.checkEdit_CopyTo.Name = "checkEdit_CopyTo";
            this.checkEdit_CopyTo.Properties.Caption = "Show copyTo in the context menu.";
            this.checkEdit_CopyTo.Size = new System.Drawing.Size(476, 19);
            this.checkEdit_CopyTo.TabIndex = 0;
            this.checkEdit_CopyTo.CheckedChanged += new System.EventHandler(this.checkEdit_CopyTo_CheckedChanged);
            // 
            // checkEdit_Encryption
            // 
            this.checkEdit_Encryption.Enabled = false;
            this.checkEdit_Encryption.Location = new System.Drawing.Point(24, 19);
            this.checkEdit_Encryption.Name = "checkEdit_Encryption";
            this.checkEdit_Encryption.Properties.Caption = "Show the encryption and decryption menu entries in the context menu.";
            this.checkEdit_Encryption.Size = new System.Drawing.Size(476, 19);
            this.checkEdit_Encryption.TabIndex = 0;
            this.checkEdit_Encryption.CheckedChanged += new System.EventHandler(this.checkEdit_Encryption_CheckedChanged);
            // 
            // groupBox_NewMenu
            // 
            this.groupBox_NewMenu.Controls.Add(this.labelControl);
            this.groupBox_NewMenu.Controls.Add(this.shellNew1);
            this.groupBox_NewMenu.Controls.Add(this.checkEdit_MenuNew);
            this.groupBox_NewMenu.Enabled = false;
            this.groupBox_NewMenu.Location = new System.Drawing.Point(30, 119);
            this.groupBox_NewMenu.Name = "groupBox_NewMenu";
            this.groupBox_NewMenu.Size = new System.Drawing.Size(624, 354);
            this.groupBox_NewMenu.TabIndex = 2;
            this.groupBox_NewMenu.TabStop = false;
            this.groupBox_NewMenu.Text = "Context menu \"New\"";
            // 
            // labelControl
            // 
            this.labelControl.Location = new System.Drawing.Point(11, 63);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(100, 13);
            this.labelControl.TabIndex = 2;
            this.labelControl.Text = "Entries in new menu:";
            // 
            // shellNew1
            // 
            this.shellNew1.Location = new System.Drawing.Point(6, 74);
            this.shellNew1.Name = "shellNew1";
            this.shellNew1.Size = new System.Drawing.Size(613, 274);
            this.shellNew1.TabIndex = 1;
            // 
            // checkEdit_MenuNew
            // 
            this.checkEdit_MenuNew.Enabled = false;
            this.checkEdit_MenuNew.Location = new System.Drawing.Point(24, 20);
            this.checkEdit_MenuNew.Name = "checkEdit_MenuNew";
            this.checkEdit_MenuNew.Properties.Caption = "Show the menu new in the context menu.";
            this.checkEdit_MenuNew.Size = new System.Drawing.Size(476, 19);
            this.checkEdit_MenuNew.TabIndex = 0;
            this.checkEdit_MenuNew.CheckedChanged += new System.EventHandler(this.checkEdit_MenuNew_CheckedChanged);
            // 
            // contextControlGridControlRowBindingSource
            // 
            this.contextControlGridControlRowBindingSource.DataSource = typeof(WinOpta.GUI.Categories.Customize.ContextControlGridControlRow);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // ContextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_NewMenu);
            this.Controls.Add(this.groupBox_ContextEntrys);
            this.Controls.Add(this.pictureBox1);
            this.Name = "ContextControl";
            this.Size = new System.Drawing.Size(682, 488);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_ContextEntrys.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SendTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CopyTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Encryption.Properties)).EndInit();
            this.groupBox_NewMenu.ResumeLayout(false);
            this.groupBox_NewMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MenuNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextControlGridControlRowBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }

    /// <summary>
    /// Holds one string entry, read and written through RowEntry; the designer sets this type as
    /// the binding source's DataSource.
    /// </summary>
    public class ContextControlGridControlRow
    {
        public ContextControlGridControlRow(string row)
        {
            rowEntry = row;
        }

        private string rowEntry;

        public string RowEntry
        {
            get { return rowEntry; }
            set { rowEntry = value; }
        }
    }
}
