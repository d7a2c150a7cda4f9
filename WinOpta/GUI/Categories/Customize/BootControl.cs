/*
 * Loads boot-related registry items into a panel and reports the user's edits back to the host.
 * The panel covers four settings: detailed startup status, the disk check timeout, automatic login
 * and a startup message. Link picks items out of the list by Name, fills the controls and enables
 * only the sections whose items were found, then applies translated captions through setLanguage.
 * While the initial flag is true the event handlers only adjust controls; afterwards each edit
 * calls OnChange, passing the item's stored value as the old value and the control's content as
 * the new one, or OnRemove for unconfirmed passwords. Until Link has run, initial keeps its
 * starting value of true, so no handler reaches the host.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WinOpta.Classes.Categories.Customize;
using WinOpta.Properties;

namespace WinOpta.GUI.Categories.Customize
{
    /// <summary>
    /// Panel for the boot options. Edits are handed to the host through OnChange and OnRemove.
    /// </summary>
    public class BootControl : CustomizeControl
    {
        /// <summary>
        /// Holds the list passed to the last successful Link; in this class it is only walked by
        /// the loop in Link.
        /// </summary>
        private List<CustomizeItem> item;

        // Reg Items
        private CustomizeItem autoAdminLogon;
        /// <summary>
        /// These fields are assigned only when Link meets an item with the matching Name, and they
        /// are not cleared when Link runs again. The login and message fields are tested for null
        /// after the loop to decide whether their group boxes become usable.
        /// </summary>
        private CustomizeItem defaultUserName;
        private CustomizeItem defaultPassword;
        private CustomizeItem defaultDomainName;
        private CustomizeItem legalnoticecaption;
        private CustomizeItem legalnoticetext;
        private CustomizeItem verbosestatus;
        private CustomizeItem autoChkTimeOut;

        /// <summary>
        /// Shown in pictureBox_Password when the two password boxes match (yes) or differ (no).
        /// </summary>
        private Image yes;
        private Image no;

        /// <summary>
        /// Setting Text or Checked from code raises the same change events as user edits. While
        /// this flag is true, the handlers update only the controls and queue no registry change.
        /// </summary>
        private bool initial = true;

        /// <summary>
        /// Builds the controls only; no item is linked yet and initial is still true.
        /// </summary>
        public BootControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null list is ignored and leaves the control unchanged.
        /// </summary>
        public void Link(List<CustomizeItem> mItem)
        {
            if (mItem != null)
            {
                // Link may run again with a new list, so the guard is raised again before the
                // controls are refilled.
                initial = true;

                // The images are loaded on each Link, so before the first Link both fields are
                // null.
                yes = Resources.yes;
                no = Resources.no;

                // The indicator starts on the matching image but stays hidden, because
                // pictureBox_Password is created invisible and only the auto login handler shows
                // it.
                pictureBox_Password.Image = yes;

                // The login boxes are disabled here to match the current checkbox state. Checking
                // the box later in Link re-enables them through CheckedChanged.
                if (!checkEdit_AutoLogin.Checked)
                {
                    textBox_Username.Enabled = false;
                    textBox_pw.Enabled = false;
                    textBox_pw2.Enabled = false;
                    textBox_domainname.Enabled = false;
                }
                if (!checkEdit_StartupMessage.Checked)
                {
                    textBox_Caption.Enabled = false;
                    textBox_Text.Enabled = false;
                }

                // The list reference is kept, not copied.
                item = mItem;

                // Getting the Reg Items and save them as customize items
                foreach (CustomizeItem cItem in item)
                {
                    // A failure on one item skips only that item, and the loop continues with the
                    // rest.
                    try
                    {
                        // The switch compares names exactly and case-sensitively, so an item whose
                        // Name differs only in letter case, or any unknown name, falls through and
                        // is ignored.
                        switch (cItem.Name)
                        {
                            case "AutoAdminLogon":
                                autoAdminLogon = cItem;
                                break;

                            case "DefaultUserName":
                                defaultUserName = cItem;
                                break;

                            case "DefaultPassword":
                                defaultPassword = cItem;
                                break;

                            case "DefaultDomainName":
                                defaultDomainName = cItem;
                                break;

                            case "Legalnoticecaption":
                                legalnoticecaption = cItem;
                                // getValue may return null here, which is why both the null test
                                // and the length test guard the assignment.
                                object lnc = legalnoticecaption.getValue();
                                // The box is overwritten only for a non-empty value, so an empty
                                // one leaves the current text.
                                if (lnc != null && (lnc.ToString().Length > 0))
                                {
                                    textBox_Caption.Text = lnc.ToString();
                                }
                                break;

                            case "Legalnoticetext":
                                legalnoticetext = cItem;
                                object lnt = legalnoticetext.getValue();
                                if (lnt != null && (lnt.ToString().Length > 0))
                                {
                                    textBox_Text.Text = lnt.ToString();
                                }
                                break;

                            case "Verbosestatus":
                                verbosestatus = cItem;
                                // The group boxes start disabled in the designer. Each section
                                // becomes usable only when its registry item is in the list.
                                groupBox_Status.Enabled = true;
                                checkbox_detailedStatus.Enabled = true;
                                // Because initial is still true, setting Checked here runs the
                                // CheckedChanged handler without queuing anything.
                                checkbox_detailedStatus.Checked = verbosestatus.activated();
                                break;

                            case "AutoChkTimeOut":
                                autoChkTimeOut = cItem;
                                groupBox_Status.Enabled = true;
                                labelControl_CheckDisc.Enabled = true;
                                textEdit_checkdisk.Enabled = true;
                                labelControl_Checkdisk2.Enabled = true;

                                if (!autoChkTimeOut.valueIsNull())
                                {
                                    // The stored value is shown through ToString, so a stored 5
                                    // appears as "5". Setting Text raises EditValueChanged, which
                                    // initial blocks.
                                    textEdit_checkdisk.Text = autoChkTimeOut.getValue().ToString();
                                }
                                else
                                {
                                    // A missing timeout shows 10. Because initial is true, this
                                    // default is displayed only and not queued.
                                    textEdit_checkdisk.Text = "10";
                                }
                                break;
                        }
                    }
                    catch
                    {
                    }
                }

                // The message section needs both items. The checkbox is ticked only when caption
                // and text are both non-empty.
                if (legalnoticecaption != null && legalnoticetext != null)
                {
                    groupBox_Message.Enabled = true;

                    // Null values become empty strings, so ToString cannot fail on them. For
                    // example, caption "Notice" with a null text gives a length of 0 for t, and
                    // the checkbox stays unticked.
                    object l = legalnoticecaption.getValue() ?? "";
                    object t = legalnoticetext.getValue() ?? "";
                    if (l.ToString().Length > 0 && t.ToString().Length > 0)
                    {
                        // This runs the startup message handler's enabling branch, which turns the
                        // caption and text boxes back on after they were disabled at the start of
                        // Link.
                        checkEdit_StartupMessage.Checked = true;
                    }
                }

                // Auto login is editable only when all four login items were found.
                if (autoAdminLogon != null && defaultUserName != null && defaultPassword != null && defaultDomainName != null)
                {
                    groupBox_Login.Enabled = true;
                    // This raises CheckedChanged while initial is still true. That enables or
                    // disables the login boxes without queuing a change.
                    checkEdit_AutoLogin.Checked = autoAdminLogon.activated();
                    // A null value is shown as an empty box rather than failing.
                    textBox_Username.Text = (defaultUserName.getValue() ?? "").ToString();
                    textBox_pw.Text = (defaultPassword.getValue() ?? "").ToString();
                    // Both boxes get the stored password, so the match indicator starts as a
                    // match.
                    textBox_pw2.Text = (defaultPassword.getValue() ?? "").ToString();
                    textBox_domainname.Text = (defaultDomainName.getValue() ?? "").ToString();
                }

                // This is cleared only after every control has been filled, so loading the values
                // never reaches the host as changes.
                initial = false;
                // Captions are applied last, after the loaded values, so the translated text
                // replaces the designer defaults on every Link.
                setLanguage();
            }
        }

        /// <summary>
        /// Each control's text comes from Language.GetEntry with a key of "WinOpta.Customize.Boot."
        /// followed by the control's name, overwriting the designer text.
        /// </summary>
        public override void setLanguage()
        {
            groupBox_Status.Text = Language.GetEntry("WinOpta.Customize.Boot.groupBox_Status");
            labelControl_Checkdisk2.Text = Language.GetEntry("WinOpta.Customize.Boot.labelControl_Checkdisk2");
            labelControl_CheckDisc.Text = Language.GetEntry("WinOpta.Customize.Boot.labelControl_CheckDisc");
            checkbox_detailedStatus.Properties.Caption = Language.GetEntry("WinOpta.Customize.Boot.checkbox_detailedStatus");
            groupBox_Login.Text = Language.GetEntry("WinOpta.Customize.Boot.groupBox_Login");
            labelControl_PWvalidation.Text = Language.GetEntry("WinOpta.Customize.Boot.labelControl_PWvalidation");
            labelControl5.Text = Language.GetEntry("WinOpta.Customize.Boot.labelControl5");
            labelControl4.Text = Language.GetEntry("WinOpta.Customize.Boot.labelControl4");
            labelControl3.Text = Language.GetEntry("WinOpta.Customize.Boot.labelControl3");
            labelControl2.Text = Language.GetEntry("WinOpta.Customize.Boot.labelControl2");
            checkEdit_AutoLogin.Properties.Caption = Language.GetEntry("WinOpta.Customize.Boot.checkEdit_AutoLogin");
            labelControl1.Text = Language.GetEntry("WinOpta.Customize.Boot.labelControl1");
            groupBox_Message.Text = Language.GetEntry("WinOpta.Customize.Boot.groupBox_Message");
            labelControl7.Text = Language.GetEntry("WinOpta.Customize.Boot.labelControl7");
            labelControl6.Text = Language.GetEntry("WinOpta.Customize.Boot.labelControl6");
            checkEdit_StartupMessage.Properties.Caption = Language.GetEntry("WinOpta.Customize.Boot.checkEdit_StartupMessage");
            label1.Text = Language.GetEntry("WinOpta.Customize.Boot.label1");
        }

        private void checkEdit_AutoLogin_CheckedChanged(object sender, System.EventArgs e)
        {
            // Enabling and visibility are updated even while initial is true, so Link can rely on
            // this handler to match the login boxes to the checkbox.
            if (!checkEdit_AutoLogin.Checked)
            {
                textBox_Username.Enabled = false;
                textBox_pw.Enabled = false;
                textBox_pw2.Enabled = false;
                textBox_domainname.Enabled = false;
                pictureBox_Password.Visible = false;
                labelControl_PWvalidation.Visible = false;
            }
            else
            {
                textBox_Username.Enabled = true;
                textBox_pw.Enabled = true;
                textBox_pw2.Enabled = true;
                textBox_domainname.Enabled = true;
                pictureBox_Password.Visible = true;
                labelControl_PWvalidation.Visible = true;
            }

            // Only the notification depends on initial; the control changes above happen in both
            // cases.
            if (!initial)
            {
                if (checkEdit_AutoLogin.Checked)
                {
                    // The old and new values are passed as 0 and 1 in the direction of the toggle.
                    OnChange(autoAdminLogon, 0, 1, true);
                }
                else
                {
                    // Unticking reports 1 to 0, and both directions pass true as the last
                    // argument.
                    OnChange(autoAdminLogon, 1, 0, true);
                }
            }
        }

        private void checkEdit_StartupMessage_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!checkEdit_StartupMessage.Checked)
            {
                textBox_Caption.Enabled = false;
                textBox_Text.Enabled = false;

                // The old values are read from the registry items, not from the boxes, because the
                // boxes may already hold unsaved edits.
                object oldc = legalnoticecaption.getValue();
                object oldt = legalnoticetext.getValue();
                // Removal is queued only for parts that currently hold text. It is queued from the
                // stored value before the boxes are cleared.
                if (oldc.ToString().Length > 0)
                {
                    // The new value is an empty string, with false as the last argument, matching
                    // the caption and text handlers.
                    OnChange(legalnoticecaption, oldc, "", false);
                }
                if (oldt.ToString().Length > 0)
                {
                    OnChange(legalnoticetext, oldt, "", false);
                }
                // Clear raises TextChanged with an empty string, which also passes through the
                // caption and text handlers.
                textBox_Caption.Clear();
                textBox_Text.Clear();
            }
            else
            {
                // Enabling queues nothing by itself; a change reaches the host only once the user
                // types into a box.
                textBox_Caption.Enabled = true;
                textBox_Text.Enabled = true;
            }
        }

        private void textBox_Username_TextChanged(object sender, System.EventArgs e)
        {
            if (!initial)
            {
                // The old value always comes from the registry item, not from the previous text in
                // the box.
                OnChange(defaultUserName, defaultUserName.getValue(), textBox_Username.Text, true);
            }
        }

        /// <summary>
        /// The designer wires both password boxes to this handler, so an edit in either one
        /// rechecks whether the two match.
        /// </summary>
        private void textBox_pw_TextChanged(object sender, System.EventArgs e)
        {
            // The comparison runs on every keystroke in either box. For example, "ab" against "a"
            // shows the no image, and adding "b" to the second box switches it back to yes.
            if (textBox_pw.Text != textBox_pw2.Text)
            {
                pictureBox_Password.Image = no;
            }
            else
            {
                pictureBox_Password.Image = yes;
            }

            if (!initial)
            {
                if (textBox_pw.Text == textBox_pw2.Text)
                {
                    // The passwords are equal. Password needs to be changed and confirmed before saving
                    OnChange(defaultPassword, defaultPassword.getValue(), textBox_pw.Text, true);
                }
                else
                {
                    // While the boxes differ, OnRemove is called for the password item instead of
                    // OnChange, so mismatched text is never reported as the new value.
                    OnRemove(defaultPassword);
                }
            }
        }

        private void textBox_domainname_TextChanged(object sender, System.EventArgs e)
        {
            if (!initial)
            {
                // Same pattern as the username: the stored value is the old value and the box text
                // is the new one, on every keystroke.
                OnChange(defaultDomainName, defaultDomainName.getValue(), textBox_domainname.Text, true);
            }
        }

        private void textBox_Caption_TextChanged(object sender, System.EventArgs e)
        {
            if (!initial)
            {
                // Longer text shows an error and queues nothing, so the last accepted caption
                // stays pending.
                if (textBox_Caption.Text.Length <= 256)
                {
                    // Exactly 256 characters is still accepted; the 257th shows Error1. The box
                    // keeps the too-long text.
                    OnChange(legalnoticecaption, legalnoticecaption.getValue(), textBox_Caption.Text, false);
                }
                else
                {
                    // The message appears on each further keystroke while the text stays over the
                    // limit.
                    MessageBox.Show(Language.GetEntry("WinOpta.Customize.Boot.Error1"));
                }
            }
        }

        private void textBox_Text_TextChanged(object sender, System.EventArgs e)
        {
            if (!initial)
            {
                // Same rule as the caption, with a limit of 1024 characters.
                if (textBox_Text.Text.Length <= 1024)
                {
                    OnChange(legalnoticetext, legalnoticetext.getValue(), textBox_Text.Text, false);
                }
                else
                {
                    // Shown on each keystroke past 1024 characters, while the box keeps its text.
                    MessageBox.Show(Language.GetEntry("WinOpta.Customize.Boot.Error2"));
                }
            }
        }

        private void checkbox_detailedStatus_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!initial)
            {
                // Like auto login, the toggle is reported as 0 and 1. The last argument is true
                // when ticking and false when unticking.
                if (checkbox_detailedStatus.Checked)
                {
                    OnChange(verbosestatus, 0, 1, true);
                }
                else
                {
                    OnChange(verbosestatus, 1, 0, false);
                }
            }
        }

        /// <summary>
        /// Accepted values are clamped to 0..259200 seconds (3 * 24 * 3600). For example, "-5"
        /// queues 0, "300000" queues 259200 and "45" queues 45.
        /// </summary>
        private void textEdit_checkdisk_EditValueChanged(object sender, System.EventArgs e)
        {
            // An empty box queues nothing, so the previously queued value stays.
            if (!initial && textEdit_checkdisk.Text.Length > 0)
            {
                try
                {
                    // Text that is not numeric, or that lies outside the Int32 range, throws here
                    // and ends up at the error message with nothing queued.
                    int newvalue = System.Convert.ToInt32(textEdit_checkdisk.Text);
                    // Convert.ToInt32 accepts a leading sign and surrounding white space, so " -5
                    // " also queues 0, while "4.5" or "abc" throws.
                    if (newvalue < 0)
                    {
                        OnChange(autoChkTimeOut, autoChkTimeOut.getValue(), 0, true);
                    }
                    else if (newvalue > 259200) // 3days
                    {
                        OnChange(autoChkTimeOut, autoChkTimeOut.getValue(), 259200, true);
                    }
                    else
                    {
                        OnChange(autoChkTimeOut, autoChkTimeOut.getValue(), newvalue, true);
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception from the parse or from OnChange leads to this one message; the
                    // box keeps the rejected text.
                    MessageBox.Show(Language.GetEntry("WinOpta.Customize.Boot.Error3"));
                }
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases only the components container; the controls are disposed through
            // base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region designer code section

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox_Status = new System.Windows.Forms.GroupBox();
            this.labelControl_Checkdisk2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_CheckDisc = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_checkdisk = new DevExpress.XtraEditors.TextEdit();
            this.checkbox_detailedStatus = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox_Login = new System.Windows.Forms.GroupBox();
            this.pictureBox_Password = new System.Windows.Forms.PictureBox();
            this.labelControl_PWvalidation = new DevExpress.XtraEditors.LabelControl();
            this.textBox_domainname = new System.Windows.Forms.TextBox();
            this.textBox_pw2 = new System.Windows.Forms.TextBox();
            this.textBox_pw = new System.Windows.Forms.TextBox();
            this.textBox_Username = new System.Windows.Forms.TextBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_AutoLogin = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox_Message = new System.Windows.Forms.GroupBox();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textBox_Text = new System.Windows.Forms.TextBox();
            this.textBox_Caption = new System.Windows.Forms.TextBox();
            this.checkEdit_StartupMessage = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_checkdisk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkbox_detailedStatus.Properties)).BeginInit();
            this.groupBox_Login.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Password)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AutoLogin.Properties)).BeginInit();
            this.groupBox_Message.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_StartupMessage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WinOpta.Properties.Resources.Start_21;
            this.pictureBox1.Location = new System.Drawing.Point(579, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox_Status
            // 
            this.groupBox_Status.Controls.Add(this.labelControl_Checkdisk2);
            this.groupBox_Status.Controls.Add(this.labelControl_CheckDisc);
            this.groupBox_Status.Controls.Add(this.textEdit_checkdisk);
            this.groupBox_Status.Controls.Add(this.checkbox_detailedStatus);
            this.groupBox_Status.Enabled = false;
            this.groupBox_Status.Location = new System.Drawing.Point(32, 10);
            this.groupBox_Status.Name = "groupBox_Status";
            this.groupBox_Status.Size = new System.Drawing.Size(541, 109);
            this.groupBox_Status.TabIndex = 1;
            this.groupBox_Status.TabStop = false;
            this.groupBox_Status.Text = "Status messages at startup";
            // 
            // labelControl_Checkdisk2
            // 
            this.labelControl_Checkdisk2.Enabled = false;
            this.labelControl_Checkdisk2.Location = new System.Drawing.Point(145, 82);
            this.labelControl_Checkdisk2.Name = "labelControl_Checkdisk2";
            this.labelControl_Checkdisk2.Size = new System.Drawing.Size(259, 13);
            this.labelControl_Checkdisk2.TabIndex = 3;
            this.labelControl_Checkdisk2.Text = "seconds.   Minimum = 0, Maximum = 259200 (3 days) ";
            // 
            // labelControl_CheckDisc
            // 
            this.labelControl_CheckDisc.Enabled = false;
            this.labelControl_CheckDisc.Location = new System.Drawing.Point(21, 60);
            this.labelControl_CheckDisc.Name = "labelControl_CheckDisc";
            this.labelControl_CheckDisc.Size = new System.Drawing.Size(231, 13);
            this.labelControl_CheckDisc.TabIndex = 3;
            this.labelControl_CheckDisc.Text = "TimeOut span to abort test of the physical disk. ";
            // 
            // textEdit_checkdisk
            // 
            this.textEdit_checkdisk.Enabled = false;
            this.textEdit_checkdisk.Location = new System.Drawing.Point(21, 79);
            this.textEdit_checkdisk.Name = "textEdit_checkdisk";
            this.textEdit_checkdisk.Size = new System.Drawing.Size(118, 20);
            this.textEdit_checkdisk.TabIndex = 2;
            this.textEdit_checkdisk.EditValueChanged += new System.EventHandler(this.textEdit_checkdisk_EditValueChanged);
            // 
            // checkbox_detailedStatus
            // 
            this.checkbox_detailedStatus.Enabled = false;
            this.checkbox_detailedStatus.Location = new System.Drawing.Point(19, 28);
            this.checkbox_detailedStatus.Name = "checkbox_detailedStatus";
            this.checkbox_detailedStatus.Properties.Caption = "Show detailed status at windows startup";
            this.checkbox_detailedStatus.Size = new System.Drawing.Size(492, 19);
            this.checkbox_detailedStatus.TabIndex = 0;
            this.checkbox_detailedStatus.CheckedChanged += new System.EventHandler(this.checkbox_detailedStatus_CheckedChanged);
            // 
            // groupBox_Login
            // 
            this.groupBox_Login.Controls.Add(this.pictureBox_Password);
            this.groupBox_Login.Controls.Add(this.labelControl_PWvalidation);
            this.groupBox_Login.Controls.Add(this.textBox_domainname);
            this.groupBox_Login.Controls.Add(this.textBox_pw2);
            this.groupBox_Login.Controls.Add(this.textBox_pw);
            this.groupBox_Login.Controls.Add(this.textBox_Username);
            this.groupBox_Login.Controls.Add(this.labelControl5);
            this.groupBox_Login.Controls.Add(this.labelControl4);
            this.groupBox_Login.Controls.Add(this.labelControl3);
            this.groupBox_Login.Controls.Add(this.labelControl2);
            this.groupBox_Login.Controls.Add(this.checkEdit_AutoLogin);
            this.groupBox_Login.Controls.Add(this.labelControl1);
            this.groupBox_Login.Enabled = false;
            this.groupBox_Login.Location = new System.Drawing.Point(32, 125);
            this.groupBox_Login.Name = "groupBox_Login";
            this.groupBox_Login.Size = new System.Drawing.Size(611, 184);
            this.groupBox_Login.TabIndex = 2;
            this.groupBox_Login.TabStop = false;
            this.groupBox_Login.Text = "Auto login";
            // 
            // pictureBox_Password
            // 
            this.pictureBox_Password.Location = new System.Drawing.Point(482, 95);
            this.pictureBox_Password.Name = "pictureBox_Password";
            this.pictureBox_Password.Size = new System.Drawing.Size(47, 46);
            this.pictureBox_Password.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Password.TabIndex = 5;
            this.pictureBox_Password.TabStop = false;
            this.pictureBox_Password.Visible = false;
            // 
            // labelControl_PWvalidation
            // 
            this.labelControl_PWvalidation.Location = new System.Drawing.Point(460, 77);
            this.labelControl_PWvalidation.Name = "labelControl_PWvalidation";
            this.labelControl_PWvalidation.Size = new System.Drawing.Size(95, 13);
            this.labelControl_PWvalidation.TabIndex = 4;
            this.labelControl_PWvalidation.Text = "Password validation";
            this.labelControl_PWvalidation.Visible = false;
            // 
            // textBox_domainname
            // 
            this.textBox_domainname.Location = new System.Drawing.Point(145, 155);
            this.textBox_domainname.Name = "textBox_domainname";
            this.textBox_domainname.Size = new System.Drawing.Size(201, 20);
            this.textBox_domainname.TabIndex = 4;
            this.textBox_domainname.TextChanged += new System.EventHandler(this.textBox_domainname_TextChanged);
            // 
            // textBox_pw2
            // 
            this.textBox_pw2.Location = new System.Drawing.Point(145, 126);
            this.textBox_pw2.Name = "textBox_pw2";
            this.textBox_pw2.PasswordChar = '*';
            this.textBox_pw2.Size = new System.Drawing.Size(201, 20);
            this.textBox_pw2.TabIndex = 4;
            this.textBox_pw2.TextChanged += new System.EventHandler(this.textBox_pw_TextChanged);
            // 
            // textBox_pw
            // 
            this.textBox_pw.Location = new System.Drawing.Point(145, 100);
            this.textBox_pw.Name = "textBox_pw";
            this.textBox_pw.PasswordChar = '*';
            this.textBox_pw.Size = new System.Drawing.Size(201, 20);
            this.textBox_pw.TabIndex = 4;
            this.textBox_pw.TextChanged += new System.EventHandler(this.textBox_pw_TextChanged);
            // 
            // textBox_Username
            // 
            this.textBox_Username.Location = new System.Drawing.Point(145, 72);
            this.textBox_Username.Name = "textBox_Username";
            this.textBox_Username.Size = new System.Drawing.Size(201, 20);
            this.textBox_Username.TabIndex = 4;
            this.textBox_Username.TextChanged += new System.EventHandler(this.textBox_Username_TextChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(42, 158);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(65, 13);
            this.labelControl5.TabIndex = 3;
            this.labelControl5.Text = "Domainname:";
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(42, 124);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(50, 26);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Password validation:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(42, 103);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(50, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Password:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(42, 75);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Username:";
            // 
            // checkEdit_AutoLogin
            // 
            this.checkEdit_AutoLogin.Location = new System.Drawing.Point(24, 49);
            this.checkEdit_AutoLogin.Name = "checkEdit_AutoLogin";
            this.checkEdit_AutoLogin.Properties.Caption = "Enable auto login";
            this.checkEdit_AutoLogin.Size = new System.Drawing.Size(289, 19);
            this.checkEdit_AutoLogin.TabIndex = 1;
            this.checkEdit_AutoLogin.CheckedChanged += new System.EventHandler(this.checkEdit_AutoLogin_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(26, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(566, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "This setting allows to enable automatic login at windows startup. For this usernam" +
                "e and password are required. ";
            // 
            // groupBox_Message
            // 
            this.groupBox_Message.Controls.Add(this.labelControl7);
            this.groupBox_Message.Controls.Add(this.labelControl6);
            this.groupBox_Message.Controls.Add(this.textBox_Text);
            this.groupBox_Message.Controls.Add(this.textBox_Caption);
            this.groupBox_Message.Controls.Add(this.checkEdit_StartupMessage);
            this.groupBox_Message.Controls.Add(this.label1);
            this.groupBox_Message.Enabled = false;
            this.groupBox_Message.Location = new System.Drawing.Point(32, 315);
            this.groupBox_Message.Name = "groupBox_Message";
            this.groupBox_Message.Size = new System.Drawing.Size(611, 163);
            this.groupBox_Message.TabIndex = 3;
            this.groupBox_Message.TabStop = false;
            this.groupBox_Message.Text = "Startup message";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(26, 108);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(22, 13);
            this.labelControl7.TabIndex = 5;
            this.labelControl7.Text = "Text";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(26, 82);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(37, 13);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "Caption";
            // 
            // textBox_Text
            // 
            this.textBox_Text.Location = new System.Drawing.Point(102, 105);
            this.textBox_Text.Multiline = true;
            this.textBox_Text.Name = "textBox_Text";
            this.textBox_Text.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Text.Size = new System.Drawing.Size(468, 52);
            this.textBox_Text.TabIndex = 3;
            this.textBox_Text.TextChanged += new System.EventHandler(this.textBox_Text_TextChanged);
            // 
            // textBox_Caption
            // 
            this.textBox_Caption.Location = new System.Drawing.Point(102, 79);
            this.textBox_Caption.Name = "textBox_Caption";
            this.textBox_Caption.Size = new System.Drawing.Size(468, 20);
            this.textBox_Caption.TabIndex = 2;
            this.textBox_Caption.TextChanged += new System.EventHandler(this.textBox_Caption_TextChanged);
            // 
            // checkEdit_StartupMessage
            // 
            this.checkEdit_StartupMessage.Location = new System.Drawing.Point(24, 55);
            this.checkEdit_StartupMessage.Name = "checkEdit_StartupMessage";
            this.checkEdit_StartupMessage.Properties.Caption = "Enable startup message";
            this.checkEdit_StartupMessage.Size = new System.Drawing.Size(487, 19);
            this.checkEdit_StartupMessage.TabIndex = 1;
            this.checkEdit_StartupMessage.CheckedChanged += new System.EventHandler(this.checkEdit_StartupMessage_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(23, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(523, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "This setting enables a message which will be shown at every windows start. Maximi" +
                "ze size 1024 characters. Caption and text needed to work.";
            // 
            // BootControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Message);
            this.Controls.Add(this.groupBox_Login);
            this.Controls.Add(this.groupBox_Status);
            this.Controls.Add(this.pictureBox1);
            this.Name = "BootControl";
            this.Size = new System.Drawing.Size(682, 488);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_Status.ResumeLayout(false);
            this.groupBox_Status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_checkdisk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkbox_detailedStatus.Properties)).EndInit();
            this.groupBox_Login.ResumeLayout(false);
            this.groupBox_Login.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Password)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AutoLogin.Properties)).EndInit();
            this.groupBox_Message.ResumeLayout(false);
            this.groupBox_Message.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_StartupMessage.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Shows the fixed Resources.Start_21 image and takes no part in the logic.
        /// </summary>
        private PictureBox pictureBox1;
        /// <summary>
        /// Created disabled in InitializeComponent; Link enables it when the Verbosestatus or
        /// AutoChkTimeOut item is in the list.
        /// </summary>
        private GroupBox groupBox_Status;
        private CheckEdit checkbox_detailedStatus;
        /// <summary>
        /// Created disabled; Link enables it only when all four login items were found.
        /// </summary>
        private GroupBox groupBox_Login;
        /// <summary>
        /// Created disabled; Link enables it only when both the caption and the text items were
        /// found.
        /// </summary>
        private GroupBox groupBox_Message;
        private LabelControl labelControl1;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private CheckEdit checkEdit_AutoLogin;
        private TextBox textBox_domainname;
        /// <summary>
        /// Masked with '*' and wired to textBox_pw_TextChanged, the same handler as textBox_pw, so
        /// either box triggers the match check.
        /// </summary>
        private TextBox textBox_pw2;
        private TextBox textBox_pw;
        private TextBox textBox_Username;
        private LabelControl labelControl5;
        /// <summary>
        /// A plain WinForms Label, unlike the other captions, which are DevExpress LabelControls;
        /// setLanguage still sets its Text.
        /// </summary>
        private Label label1;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        /// <summary>
        /// Multiline with a vertical scroll bar; its handler caps the text at 1024 characters.
        /// </summary>
        private TextBox textBox_Text;
        /// <summary>
        /// Single line; its handler caps the caption at 256 characters.
        /// </summary>
        private TextBox textBox_Caption;
        private CheckEdit checkEdit_StartupMessage;
        private LabelControl labelControl_CheckDisc;
        /// <summary>
        /// A DevExpress TextEdit, so its handler is wired to EditValueChanged rather than
        /// TextChanged.
        /// </summary>
        private TextEdit textEdit_checkdisk;
        private LabelControl labelControl_Checkdisk2;
        /// <summary>
        /// Created invisible; only the auto login handler shows or hides it, together with
        /// labelControl_PWvalidation.
        /// </summary>
        private PictureBox pictureBox_Password;
        private LabelControl labelControl_PWvalidation;
    }
}
