/*
 * Binds a list of customize items to the UAC settings page and turns user choices into OnChange
 * calls. Link picks the items it knows by name, fills the checkbox and radio groups from their
 * current values, and shows either the Vista or the Windows 7 admin radio group. The initial flag
 * is the shared guard: while it is true, the change handlers only refresh text and do not call
 * OnChange, so values loaded by Link or setLanguage are not reported as user edits. Each radio
 * item carries the stored value itself, so the handlers read the value to send back from the
 * selected item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Customize;

namespace WinOpta.GUI.Categories.Customize
{
    public partial class UAC_Control : CustomizeControl
    {
        /// <summary>
        /// The list last passed to Link; it is kept but not read again in this class.
        /// </summary>
        private List<CustomizeItem> item;
        /// <summary>
        /// Each of these four is filled by name in Link and stays null if no item with that name
        /// was supplied. They are not cleared between calls, so a later Link keeps items that its
        /// new list lacks.
        /// </summary>
        private CustomizeItem enableUAC;
        private CustomizeItem hideDesktopUAC;
        private CustomizeItem uacBehavior;
        private CustomizeItem uacUserBehavior;

        /// <summary>
        /// Starts true so that handlers fired while controls are filled in do not call OnChange.
        /// Link and setLanguage set it back to false when they finish.
        /// </summary>
        private bool initial = true;

        public UAC_Control()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null list or any Windows version other than Vista or 7 skips the binding. Both group
        /// boxes then stay disabled as set in the designer, and the "Windows 7 and Vista only"
        /// label stays visible. setLanguage still runs in every case.
        /// </summary>
        public void Link(List<CustomizeItem> mItem)
        {
            if (mItem != null)
            {

                // The version is compared by its enum name, so only the members named WinVista and
                // Win7 match.
                WindowsVersion win = WindowsVersionInfo.Version;

                if (win.ToString() == "WinVista" ||
                    win.ToString() == "Win7")
                {
                    initial = true;
                    labelControl_Only7andVista.Visible = false;
                    item = mItem;

                    // With duplicate names, the last matching item wins. Names that match no case
                    // are ignored.
                    foreach (CustomizeItem i in item)
                    {
                        // A throwing item is skipped without stopping the loop. For HideDesktopUAC
                        // the field and the enabled group box are already set before activated()
                        // runs, so they stay set even if that call throws.
                        try
                        {
                            switch (i.Name)
                            {
                                case "EnableUAC":
                                    enableUAC = i;
                                    break;
                                case "HideDesktopUAC":
                                    hideDesktopUAC = i;
                                    groupBox_SecureDesktop.Enabled = true;
                                    // This fires CheckedChanged, but initial is true here, so the
                                    // handler does not call OnChange.
                                    checkEdit_SecurePrombt.Checked = hideDesktopUAC.activated();
                                    break;
                                case "UACBehavior":
                                    uacBehavior = i;

                                    break;
                                case "UACUserBehavior":
                                    uacUserBehavior = i;
                                    break;
                            }
                        }
                        catch
                        {
                        }
                    }

                    // The admin behaviour can only be shown when both the on/off item and the
                    // behaviour level item exist.
                    if (enableUAC != null && uacBehavior != null)
                    {
                        groupBox_UACBehaivor.Enabled = true;
                        if (win.ToString() == "WinVista")
                        {
                            try
                            {
                                // If either value is not an int, the cast throws and the catch
                                // leaves the selection and the visibility of both radio groups as
                                // they were.
                                int uac = (int)uacBehavior.getValue();
                                bool enable = Convert.ToBoolean((int)enableUAC.getValue());
                                if (enable)
                                {
                                    // The stored level selects the item that carries the same
                                    // value. For example, 1 gives index 2, whose item value is 1.
                                    // A level with no matching item leaves the selection
                                    // unchanged.
                                    if (uac == 0)
                                        radioGroup_AdminVista.SelectedIndex = 0;
                                    else if (uac == 1)
                                        radioGroup_AdminVista.SelectedIndex = 2;
                                    else if (uac == 2)
                                        radioGroup_AdminVista.SelectedIndex = 1;
                                }
                                else
                                    radioGroup_AdminVista.SelectedIndex = 0;

                                // The Vista and Windows 7 radio groups sit at the same location,
                                // so only one of them is made visible.
                                radioGroup_AdminVista.Visible = true;
                                radioGroup_Admin7.Visible = false;

                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            try
                            {
                                int uac = (int)uacBehavior.getValue();
                                bool enable = Convert.ToBoolean((int)enableUAC.getValue());
                                if (enable)
                                {
                                    // The item values are ordered 0, 5, 2, 1, so a stored 5 gives
                                    // index 1 and a stored 1 gives index 3.
                                    if (uac == 0)
                                        radioGroup_Admin7.SelectedIndex = 0;
                                    else if (uac == 1)
                                        radioGroup_Admin7.SelectedIndex = 3;
                                    else if (uac == 2)
                                        radioGroup_Admin7.SelectedIndex = 2;
                                    else if (uac == 5)
                                        radioGroup_Admin7.SelectedIndex = 1;
                                }
                                else
                                    radioGroup_Admin7.SelectedIndex = 0;

                                // The designer disables this group, so it only becomes usable on
                                // the Windows 7 path.
                                radioGroup_Admin7.Enabled = true;

                                radioGroup_AdminVista.Visible = false;
                                radioGroup_Admin7.Visible = true;

                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    if (enableUAC != null && uacUserBehavior != null)
                    {
                        groupBox_UACBehaivor.Enabled = true;
                        radioGroup_Useraccount.Enabled = true;

                        try
                        {
                            // The two items carry values 1 and 0, so a stored 0 gives index 1 and
                            // a stored 1 gives index 0. Any other value leaves the selection
                            // unchanged.
                            int uac = (int)uacUserBehavior.getValue();
                            if (uac == 0)
                                radioGroup_Useraccount.SelectedIndex = 1;
                            if (uac == 1)
                                radioGroup_Useraccount.SelectedIndex = 0;
                        }
                        catch (Exception)
                        {
                        }

                    }

                    // From this point on, user changes reach OnChange.
                    initial = false;
                }
            }

            // Called outside the version check, so texts are localised on every Link.
            setLanguage();
        }

        /// <summary>
        /// Replaces the designer texts with language entries, matching radio items by position. The
        /// item indexes used here must stay in step with the item order set in the designer.
        /// </summary>
        public override void setLanguage()
        {
            groupBox_SecureDesktop.Text = Language.GetEntry("WinOpta.Customize.UACControl.UACActivation");
            groupBox_UACBehaivor.Text = Language.GetEntry("WinOpta.Customize.UACControl.UACBehavior");
            radioGroup_Useraccount.Properties.Items[0].Description = Language.GetEntry("WinOpta.Customize.UACControl.RequestAdmin");
            radioGroup_Useraccount.Properties.Items[1].Description = Language.GetEntry("WinOpta.Customize.UACControl.OperationFails");
            labelControl2.Text = Language.GetEntry("WinOpta.Customize.UACControl.UserAccountBehavior");
            labelControl1.Text = Language.GetEntry("WinOpta.Customize.UACControl.AdminAccountBehavior");
            checkEdit_SecurePrombt.Properties.Caption = Language.GetEntry("WinOpta.Customize.UACControl.SecureDesktop");
            radioGroup_Admin7.Properties.Items[0].Description = Language.GetEntry("WinOpta.Customize.UACControl.Deactivated");
            radioGroup_Admin7.Properties.Items[1].Description = Language.GetEntry("WinOpta.Customize.UACControl.NotifyPrograms");
            radioGroup_Admin7.Properties.Items[2].Description = Language.GetEntry("WinOpta.Customize.UACControl.NotifyAlways");
            radioGroup_Admin7.Properties.Items[3].Description = Language.GetEntry("WinOpta.Customize.UACControl.NotifyAlwaysPassword");

            radioGroup_AdminVista.Properties.Items[0].Description = Language.GetEntry("WinOpta.Customize.UACControl.Deactivated");
            radioGroup_AdminVista.Properties.Items[1].Description = Language.GetEntry("WinOpta.Customize.UACControl.NotifyAlways");
            radioGroup_AdminVista.Properties.Items[2].Description = Language.GetEntry("WinOpta.Customize.UACControl.NotifyAlwaysPassword");

            labelControl_Only7andVista.Text = Language.GetEntry("WinOpta.Customize.UACControl.Win7Vista");
            label1.Text = Language.GetEntry("WinOpta.Customize.UACControl.Behavior");

            // The two handlers are run with initial set to true only to rewrite the behaviour
            // labels in the new language. They run in this order, so a branch matched in the
            // Windows 7 handler overrides labels set by the Vista handler.
            initial = true;
            radioGroup_AdminVista_SelectedIndexChanged(null, null);
            radioGroup_Admin7_SelectedIndexChanged(null, null);

            initial = false;
        }



        /// <summary>
        /// The old and new values are passed as the strings "0" and "1": checked sends "1" with an
        /// old value of "0", and unchecked sends the reverse.
        /// </summary>
        private void checkEdit_SecurePrombt_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if(checkEdit_SecurePrombt.Checked)
                OnChange(hideDesktopUAC, "0", "1", false);
                else
                OnChange(hideDesktopUAC, "1", "0", false);
            }
        }

        /// <summary>
        /// Each selection shows one, two or three behaviour labels. Index 0 shows one label, index
        /// 1 shows two, and index 2 shows all three. A label that is hidden keeps its old text.
        /// </summary>
        private void radioGroup_AdminVista_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroup_AdminVista.SelectedIndex == 0)
            {
                labelControl_B1.Visible = true;
                labelControl_B2.Visible = false;
                labelControl_B3.Visible = false;
                labelControl_B1.Text = Language.GetEntry("WinOpta.Customize.UACControl.NoNotify");

            }
            else if (radioGroup_AdminVista.SelectedIndex == 1)
            {
                labelControl_B1.Visible = true;
                labelControl_B1.Text = Language.GetEntry("WinOpta.Customize.UACControl.NotifySystemSettings");
                labelControl_B2.Visible = true;
                labelControl_B2.Text = Language.GetEntry("WinOpta.Customize.UACControl.NotifyForPrograms");
                labelControl_B3.Visible = false;
            }
            else if (radioGroup_AdminVista.SelectedIndex == 2)
            {
                labelControl_B1.Visible = true;
                labelControl_B1.Text = Language.GetEntry("WinOpta.Customize.UACControl.NotifySystemSettings");
                labelControl_B2.Visible = true;
                labelControl_B2.Text = Language.GetEntry("WinOpta.Customize.UACControl.NotifyForPrograms");
                labelControl_B3.Visible = true;
                labelControl_B3.Text = Language.GetEntry("WinOpta.Customize.UACControl.NotifyWithAdminPassword");
            }

            if (!initial)
            {
                int i = radioGroup_AdminVista.SelectedIndex;
                // The selected item's value is the level to store, for example index 1 gives level
                // 2.
                int value = (int)radioGroup_AdminVista.Properties.Items[i].Value;
                int uac;
                try
                {
                    // If the current level cannot be read as an int, 0 is used as the old value.
                    uac = (int)uacBehavior.getValue();
                }
                catch (Exception)
                {
                    uac = 0;
                }
                OnChange(uacBehavior, uac, value, false);

                // Level 0 also switches UAC off through enableUAC. Any other level switches it on
                // with 1. Both OnChange calls receive enableUAC's current value as the old value.
                if (value == 0)
                {
                    OnChange(enableUAC, enableUAC.getValue(), 0, false);
                }
                else
                {
                    OnChange(enableUAC, enableUAC.getValue(), 1, false);
                }
            }
        }

        /// <summary>
        /// The branches are written as 0, 2, 3, 1. Index 1 ("only for programs", level 5) is the
        /// only one that shows the program-only label text and the label saying there is no notice
        /// for system settings.
        /// </summary>
        private void radioGroup_Admin7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroup_Admin7.SelectedIndex == 0)
            {
                labelControl_B1.Visible = true;
                labelControl_B2.Visible = false;
                labelControl_B3.Visible = false;

                labelControl_B1.Text = Language.GetEntry("WinOpta.Customize.UACControl.NoNotify");

            }
            else if (radioGroup_Admin7.SelectedIndex == 2)
            {
                labelControl_B1.Visible = true;
                labelControl_B1.Text = Language.GetEntry("WinOpta.Customize.UACControl.NotifySystemSettings");
                labelControl_B2.Visible = true;
                labelControl_B2.Text = Language.GetEntry("WinOpta.Customize.UACControl.NotifyForPrograms");
                labelControl_B3.Visible = false;
            }
            else if (radioGroup_Admin7.SelectedIndex == 3)
            {
                labelControl_B1.Visible = true;
                labelControl_B1.Text = Language.GetEntry("WinOpta.Customize.UACControl.NotifySystemSettings");
                labelControl_B2.Visible = true;
                labelControl_B2.Text = Language.GetEntry("WinOpta.Customize.UACControl.NotifyForPrograms");
                labelControl_B3.Visible = true;
                labelControl_B3.Text = Language.GetEntry("WinOpta.Customize.UACControl.NotifyWithAdminPassword");
            }
            else if (radioGroup_Admin7.SelectedIndex == 1)
            {
                labelControl_B1.Visible = true;
                labelControl_B1.Text = Language.GetEntry("WinOpta.Customize.UACControl.NotifyOnlyForPrograms");
                labelControl_B2.Visible = true;
                labelControl_B2.Text = Language.GetEntry("WinOpta.Customize.UACControl.NoNotifySystemSettings");
                labelControl_B3.Visible = false;
            }

            // This is the same write-back as in the Vista handler: the item value becomes the new
            // level, for example index 1 gives 5 and index 3 gives 1. Level 0 also sets enableUAC
            // to 0, and any other level sets it to 1.
            if (!initial)
            {
                int i = radioGroup_Admin7.SelectedIndex;
                int value = (int)radioGroup_Admin7.Properties.Items[i].Value;
                int uac;
                try
                {
                    uac = (int)uacBehavior.getValue();
                }
                catch (Exception)
                {
                    uac = 0;
                }
                OnChange(uacBehavior, uac, value, false);

                if (value == 0)
                {
                    OnChange(enableUAC, enableUAC.getValue(), 0, false);
                }
                else
                {
                    OnChange(enableUAC, enableUAC.getValue(), 1, false);
                }
            }
        }

        /// <summary>
        /// Sends the selected item's value, 1 or 0, with the item's current value as the old value.
        /// The on/off item is not changed here.
        /// </summary>
        private void radioGroup_Useraccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                int i = radioGroup_Useraccount.SelectedIndex;
                int value = (int)radioGroup_Useraccount.Properties.Items[i].Value;
                OnChange(uacUserBehavior, uacUserBehavior.getValue(), value, false);
            }
        }

    }
}
