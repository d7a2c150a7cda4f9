/*
 * Binds a list of CustomizeItem objects to the desktop check boxes and turns the user's clicks
 * into change requests. Link matches each item by its Name, keeps it in a field, enables its group
 * box and sets the box from the item's activated() state. While the initial flag is true the
 * CheckedChanged handlers do nothing, so the checks that Link sets are not reported back. After
 * Link, each handler passes the item with its old and new value to the base class's OnChange, and
 * setLanguage replaces the designer captions with localized entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Customize;

namespace WinOpta.GUI.Categories.Customize
{
    public partial class DesktopControl : CustomizeControl
    {
        /// <summary>
        /// The list last passed to Link; the named fields below hold the matched entries from it,
        /// and any of them stays null when no item with its name was found.
        /// </summary>
        private List<CustomizeItem> item;
        private CustomizeItem shortcutArrow;
        private CustomizeItem shortcutTo;
        private CustomizeItem showWindowsVersion;
        private CustomizeItem disableRightClickOnDesktopCurrentUser;
        private CustomizeItem disableRightClickOnDesktopMachine;
        private CustomizeItem doNotUseRecycleBin;
        /// <summary>
        /// Starts true so that CheckedChanged events raised before the first Link, or while Link
        /// sets the boxes, are ignored.
        /// </summary>
        private bool initial = true; // check during initialization

        public DesktopControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CustomizeItems
        /// </summary>
        public void Link(List<CustomizeItem> mItem)
        {
            // A null list leaves the control unchanged, so every group keeps its disabled designer
            // state.
            if (mItem != null)
            {
                // Set again because Link can be called more than once, and each call sets the
                // boxes afresh.
                initial = true; // no event handling
                item = mItem;

                foreach (CustomizeItem i in item)
                {
                    // An exception from one item skips only that item; if activated() throws after
                    // Enabled was set, the group stays enabled with its box unchecked.
                    try
                    {
                        // Names not matched here are ignored, so a group is enabled only when its
                        // item is in the list.
                        switch (i.Name)
                        {
                            case "DisableShortcutArrows":
                                // On Windows 7 the arrow item is not stored, its box stays
                                // disabled and the warning label inside the shortcut group is
                                // shown instead.
                                if (WindowsVersionInfo.Version == WindowsVersion.Win7)
                                {
                                    labelControlWin7Error.Visible = true;
                                    break;
                                }
                                shortcutArrow = i;
                                groupBox_Shortcut.Enabled = true;
                                checkEdit_Shortcutarrow.Enabled = true;
                                // This box is inverted: it is checked when the item is not
                                // activated.
                                checkEdit_Shortcutarrow.Checked = !shortcutArrow.activated();
                                break;
                            case "DisableShortcutTo":
                                shortcutTo = i;
                                groupBox_Shortcut.Enabled = true;
                                checkEdit_ShortcutTo.Enabled = true;
                                checkEdit_ShortcutTo.Checked = shortcutTo.activated();
                                break;

                            // The Windows version box is enabled in the designer, so only its
                            // group needs enabling; the recycle bin case works the same way.
                            case "ShowWindowsVersion":
                                showWindowsVersion = i;
                                groupBox_WindowsVersion.Enabled = true;
                                checkEdit_WindowsVersion.Checked = showWindowsVersion.activated();
                                break;

                            // The current-user and all-users items share one group, and either one
                            // enables it.
                            case "DisableRightClickOnDesktopCurrentUser":
                                disableRightClickOnDesktopCurrentUser = i;
                                groupBox_DisableRightClick.Enabled = true;
                                checkEdit_DisableRightClickUser.Enabled = true;
                                checkEdit_DisableRightClickUser.Checked = disableRightClickOnDesktopCurrentUser.activated();
                                break;


                            case "DisableRightClickOnDesktopMachine":
                                disableRightClickOnDesktopMachine = i;
                                groupBox_DisableRightClick.Enabled = true;
                                checkEdit_DisableRightClickMachine.Enabled = true;
                                checkEdit_DisableRightClickMachine.Checked = disableRightClickOnDesktopMachine.activated();
                                break;

                            case "DoNotUseRecycleBin":
                                doNotUseRecycleBin = i;
                                groupBox_RecycleBin.Enabled = true;
                                checkEdit_RecycleBin.Checked = doNotUseRecycleBin.activated();
                                break;
                        }

                    }
                    catch {
                    }
                }

                // Compares the enum's name as a string; on Windows 7 the ClearType button is
                // enabled and its version note is hidden.
                if(WindowsVersionInfo.Version.ToString() == "Win7")
                {
                    simpleButton_ClearType.Enabled = true;
                    labelControl_Win7.Visible = false;
                }

                // Cleared only after every box has been set, so later user clicks reach OnChange.
                initial = false;
                // Runs at the end of every Link, overwriting the designer captions.
                setLanguage();
            }
        }

        /// <summary>
        /// Set Language
        /// </summary>
        public override void setLanguage()
        {
            groupBox_Shortcut.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Desktop.groupBox_Shortcut");
            checkEdit_ShortcutTo.Properties.Caption  = WinOptaTray.Language.GetEntry("WinOpta.Customize.Desktop.checkEdit_ShortcutTo");
            checkEdit_Shortcutarrow.Properties.Caption  = WinOptaTray.Language.GetEntry("WinOpta.Customize.Desktop.checkEdit_Shortcutarrow");
            groupBox_WindowsVersion.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Desktop.groupBox_WindowsVersion");
            checkEdit_WindowsVersion.Properties.Caption  = WinOptaTray.Language.GetEntry("WinOpta.Customize.Desktop.checkEdit_WindowsVersion");
            simpleButton_ClearType.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Desktop.simpleButton_ClearType");
            groupBox_DisableRightClick.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Desktop.groupBox_DisableRightClick");
            checkEdit_DisableRightClickMachine.Properties.Caption  = WinOptaTray.Language.GetEntry("WinOpta.Customize.Desktop.checkEdit_DisableRightClickMachine");
            checkEdit_DisableRightClickUser.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.Desktop.checkEdit_DisableRightClickUser");
            labelControl_Win7.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Desktop.labelControl_Win7");
            groupBox_RecycleBin.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Desktop.groupBox_RecycleBin");
            checkEdit_RecycleBin.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.Desktop.checkEdit_RecycleBin");
            // The warning label's text comes from a key that does not follow the control-name
            // pattern of the other entries.
            labelControlWin7Error.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Desktop.ShortcutProblems");
        }


        /// <summary>
        /// The old value is read from the item itself; checking the box sends an empty string as
        /// the new value and unchecking sends null.
        /// </summary>
        private void checkEdit_Shortcutarrow_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial && checkEdit_Shortcutarrow != null)
            {
                if (checkEdit_Shortcutarrow.Checked)
                    OnChange(shortcutArrow, shortcutArrow.getValue(), "", false);
                else
                    OnChange(shortcutArrow, shortcutArrow.getValue(), null, false);
            }
        }

        /// <summary>
        /// Sends one of two fixed four-byte arrays as the new value, chosen by the box state, with
        /// the item's current value as the old one.
        /// </summary>
        private void checkEdit_ShortcutTo_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial && shortcutTo != null)
            {
                if (checkEdit_ShortcutTo.Checked)
                    OnChange(shortcutTo, shortcutTo.getValue(), new byte[] { 0, 0, 0, 0 }, false);
                else
                    OnChange(shortcutTo, shortcutTo.getValue(), new byte[] { 30, 0, 0, 0 }, false);
            }
        }

        /// <summary>
        /// Old and new values are fixed integers: checking sends 0 to 1, unchecking 1 to 0, with
        /// false as the last argument.
        /// </summary>
        private void checkEdit_WindowsVersion_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_WindowsVersion.Checked)
                    OnChange(showWindowsVersion, 0, 1, false);
                else
                    OnChange(showWindowsVersion, 1, 0, false);
            }
        }

        /// <summary>
        /// Starts the cttune program; any exception from the start is swallowed and nothing else
        /// changes.
        /// </summary>
        private void simpleButton_ClearType_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("cttune");
            }
            catch (Exception)
            { 
            }
        }

        /// <summary>
        /// Same 0/1 pattern as the version handler, but passes true as the last argument, as the
        /// all-users and recycle bin handlers below also do.
        /// </summary>
        private void checkEdit_DisableRightClickUser_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_DisableRightClickUser.Checked)
                    OnChange(disableRightClickOnDesktopCurrentUser, 0, 1, true);
                else
                    OnChange(disableRightClickOnDesktopCurrentUser, 1, 0, true);
            }
        }

        private void checkEdit_DisableRightClickMachine_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_DisableRightClickMachine.Checked)
                    OnChange(disableRightClickOnDesktopMachine, 0, 1, true);
                else
                    OnChange(disableRightClickOnDesktopMachine, 1,0, true);
            }
        }

        private void checkEdit_RecycleBin_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_RecycleBin.Checked)
                    OnChange(doNotUseRecycleBin, 0, 1, true);
                else
                    OnChange(doNotUseRecycleBin, 1, 0, true);
            }
        }
    }
}
