/*
 * Binds the checkboxes and the sort radio group of a folder-settings page to the CustomizeItem
 * entries in a list and reports user edits through OnChange. Link must run first: it stores each
 * recognized item in its own field, enables that item's group box and copies the item's current
 * state into the editor. The shared initial flag is true during that copy, so the change handlers
 * skip the events the copy itself raises. Afterwards each handler turns one user edit into a
 * single OnChange call for its item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WinOpta.Classes.Categories.Customize;

namespace WinOpta.GUI.Categories.Customize
{
    public partial class FolderControl : CustomizeControl
    {
        /// <summary>
        /// The list last passed to Link, kept as given.
        /// </summary>
        List<CustomizeItem> item;

        /// <summary>
        /// Each field holds the list entry whose Name matched in Link. It stays null if no entry
        /// matched, but then its group box stays disabled, so its handler cannot be reached through
        /// user input.
        /// </summary>
        CustomizeItem alwaysShowMenus;
        CustomizeItem listviewAlphaSelect;
        CustomizeItem noStrCmpLogical;
        CustomizeItem showCompColor;
        CustomizeItem shortcutUnderline;
        CustomizeItem launchFolderSeparateProcess;
        /// <summary>
        /// While true, the handlers ignore CheckedChanged and SelectedIndexChanged. Both the
        /// constructor and Link leave it true until Link finishes.
        /// </summary>
        bool initial = true;

        public FolderControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing for a null list. Group boxes start disabled in the designer, so only
        /// settings present in the list become editable.
        /// </summary>
        public void Link(List<CustomizeItem> mItem)
        {
            if (mItem != null)
            {
                // Set again here because Link can run more than once; each reload must not report
                // its programmatic changes as user edits.
                initial = true;
                item = mItem;

                // Names not listed below are skipped. If a name appears twice, the later entry
                // replaces the earlier one in the field and in the editor.
                foreach (CustomizeItem cItem in item)
                {
                    switch (cItem.Name)
                    {
                        case "AlwaysShowMenus":
                            alwaysShowMenus = cItem;
                            groupBox_Menu.Enabled = true;
                            checkEdit_Menu.Checked = alwaysShowMenus.activated();
                            break;
                        case "ListviewAlphaSelect":
                            listviewAlphaSelect = cItem;
                            groupBox_SelectionRectangle.Enabled = true;
                            checkEdit_Selection.Checked = listviewAlphaSelect.activated();
                            break;
                        case "NoStrCmpLogical":
                            noStrCmpLogical = cItem;
                            groupBox_Sort.Enabled = true;
                            // The stored value is looked up by item value rather than used as an
                            // index. The radio items carry the values 1 ("Alphabetically") and 0
                            // ("Logically"), in that order. So a stored 1 selects index 0, and a
                            // stored 0 selects index 1.
                            int i = Convert.ToInt32(noStrCmpLogical.getValue());
                            int sortIndex = radioGroup_Sort.Properties.Items.GetItemIndexByValue(i);
                            radioGroup_Sort.SelectedIndex = sortIndex;
                            break;
                        case "ShowCompColor":
                            showCompColor = cItem;
                            groupBox_Encrypted.Enabled = true;
                            checkEdit_PresentationENcrypt.Checked = showCompColor.activated();
                            break;
                        case "ShortcutUnderline":
                            shortcutUnderline = cItem;
                            groupBox_KeyboardShortcuts.Enabled = true;
                            checkEdit_Shortcuts.Checked = shortcutUnderline.activated();
                            break;
                        case "LaunchFolderSeparateProcess":
                            launchFolderSeparateProcess = cItem;
                            groupBox_SeparateProcess.Enabled = true;
                            checkEdit_separateProcess.Checked = launchFolderSeparateProcess.activated();
                            break;
                    }
                }

                // The editors now match the items, so later changes come from the user.
                initial = false;

                // Runs after initial is cleared. It replaces only texts and captions, not checked
                // states or the selection, so it raises none of the handled events.
                setLanguage();
            }
        }

        /// <summary>
        /// Replaces every designer text with its Language entry. Items[0] is the radio item with
        /// value 1, and Items[1] is the one with value 0.
        /// </summary>
        public override void setLanguage() 
        {
            groupBox_Menu.Text = Language.GetEntry("WinOpta.Customize.FolderControl.groupBox_Menu");
            checkEdit_Menu.Properties.Caption = Language.GetEntry("WinOpta.Customize.FolderControl.checkEdit_Menu");
            groupBox_SelectionRectangle.Text = Language.GetEntry("WinOpta.Customize.FolderControl.groupBox_SelectionRectangle");
            checkEdit_Selection.Properties.Caption = Language.GetEntry("WinOpta.Customize.FolderControl.checkEdit_Selection");
            groupBox_KeyboardShortcuts.Text = Language.GetEntry("WinOpta.Customize.FolderControl.groupBox_KeyboardShortcuts");
            checkEdit_Shortcuts.Properties.Caption = Language.GetEntry("WinOpta.Customize.FolderControl.checkEdit_Shortcuts");
            groupBox_Sort.Text = Language.GetEntry("WinOpta.Customize.FolderControl.groupBox_Sort");
            label1.Text = Language.GetEntry("WinOpta.Customize.FolderControl.label1");
            radioGroup_Sort.Properties.Items[0].Description = Language.GetEntry("WinOpta.Customize.FolderControl.radioGroup_Sort1");
            radioGroup_Sort.Properties.Items[1].Description = Language.GetEntry("WinOpta.Customize.FolderControl.radioGroup_Sort2");
            groupBox_Encrypted.Text = Language.GetEntry("WinOpta.Customize.FolderControl.groupBox_Encrypted");
            checkEdit_PresentationENcrypt.Properties.Caption = Language.GetEntry("WinOpta.Customize.FolderControl.checkEdit_PresentationENcrypt");
            groupBox_SeparateProcess.Text = Language.GetEntry("WinOpta.Customize.FolderControl.groupBox_SeparateProcess");
            checkEdit_separateProcess.Properties.Caption = Language.GetEntry("WinOpta.Customize.FolderControl.checkEdit_separateProcess");
            labelControl1.Text = Language.GetEntry("WinOpta.Customize.FolderControl.labelControl1");
        }

        /// <summary>
        /// All checkbox handlers follow one pattern. When checked, they pass 0 and then 1; when
        /// unchecked, 1 and then 0. The last argument is always true.
        /// </summary>
        private void checkEdit_Menu_CheckedChanged(object sender, EventArgs e)
        {
            // Skips the events that Link raises while it sets Checked.
            if (!initial)
            {
                if (checkEdit_Menu.Checked)
                {
                    OnChange(alwaysShowMenus, 0, 1, true);
                }
                else
                {
                    OnChange(alwaysShowMenus, 1, 0, true);
                }
            }
                
        }

        private void checkEdit_Shortcuts_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_Shortcuts.Checked)
                {
                    OnChange(shortcutUnderline, 0, 1, true);
                }
                else
                {
                    OnChange(shortcutUnderline, 1, 0, true);
                }
            }
        }

        private void checkEdit_Selection_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_Selection.Checked)
                {
                    OnChange(listviewAlphaSelect, 0, 1, true);
                }
                else
                {
                    OnChange(listviewAlphaSelect, 1, 0, true);
                }
            }
        }

        private void checkEdit_PresentationENcrypt_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_PresentationENcrypt.Checked)
                {
                    OnChange(showCompColor, 0, 1, true);
                }
                else
                {
                    OnChange(showCompColor, 1, 0, true);
                }
            }
        }

        /// <summary>
        /// Unlike the checkboxes, the first value comes from the item itself, and the second is the
        /// selected radio item's value, 0 or 1, not its index.
        /// </summary>
        private void radioGroup_Sort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                int index = radioGroup_Sort.SelectedIndex;
                object val = radioGroup_Sort.Properties.Items[index].Value;
                // getValue is read again here, so the first argument is whatever the item holds at
                // the time of the change.
                OnChange(noStrCmpLogical, noStrCmpLogical.getValue(), val, true);
            }
        }

        /// <summary>
        /// Uses the same 0-to-1 and 1-to-0 pattern as the other checkboxes, for the
        /// separate-process setting.
        /// </summary>
        private void checkEdit_separateProcess_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_separateProcess.Checked)
                {
                    OnChange(launchFolderSeparateProcess, 0, 1, true);
                }
                else
                {
                    OnChange(launchFolderSeparateProcess, 1, 0, true);
                }
            }
        }
    }
}
