/*
 * Shows three taskbar settings as editors and forwards user edits to OnChange of the base
 * CustomizeControl. Link takes a list of CustomizeItem objects and keeps the ones whose Name it
 * recognizes. For each one it enables that item's group box and loads the item's current value
 * into the editor, then applies localized texts. The initial flag is true while Link writes to the
 * editors, so the change handlers ignore those edits and only user edits reach OnChange.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WinOpta.Classes.Categories.Customize;

namespace WinOpta.GUI.Categories.Customize
{
    public partial class TaskbarControl : CustomizeControl
    {
        /// <summary>
        /// The list last passed to Link. The three item fields below point into it and stay null
        /// for any name it lacked, and that item's group box then stays disabled as set in the
        /// designer.
        /// </summary>
        List<CustomizeItem> item;
        CustomizeItem taskbarGlomLevel;
        CustomizeItem taskbarSmallIcons;
        CustomizeItem taskbarSizeMove;
        /// <summary>
        /// Guards the three handlers: while true, editor changes are not forwarded to OnChange.
        /// </summary>
        private bool initial = true;
        public TaskbarControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null list leaves the control untouched. Items with other names fall through the switch
        /// and are ignored.
        /// </summary>
        public void Link(List<CustomizeItem> mItem)
        {
            if (mItem != null)
            {
                initial = true;
                item = mItem;
                foreach (CustomizeItem It in item)
                {
                    switch (It.Name)
                    {
                        case "TaskbarGlomLevel":
                            taskbarGlomLevel = It;
                            groupBox_Group.Enabled = true;
                            // The stored value is matched against the radio item values rather
                            // than positions. For example, a stored 2 finds the item whose value
                            // is 2 and selects index 2, the third button.
                            int value = Convert.ToInt32(taskbarGlomLevel.getValue());
                            int index = radioGroup_groupTaskbar.Properties.Items.GetItemIndexByValue(value);
                            radioGroup_groupTaskbar.SelectedIndex = index;

                            break;
                        case "TaskbarSmallIcons":
                            taskbarSmallIcons = It;
                            groupBox_smallIcons.Enabled = true;
                            checkEdit_SmallIcons.Checked = taskbarSmallIcons.activated();
                           
                            break;
                        case "TaskbarSizeMove":
                            taskbarSizeMove = It;
                            groupBox_Fixing.Enabled = true;
                            // The checkbox states that the taskbar is fixed, so it shows the
                            // inverse of the size-move item: an activated item leaves it
                            // unchecked.
                            checkEdit_TaskbarFixing.Checked = !taskbarSizeMove.activated();
                            break;
                    }
                }
                // Cleared only after every item is loaded, so the handlers stay silent for all
                // values set above.
                initial = false;
                setLanguage();
            }
        }

        /// <summary>
        /// Replaces the designer captions with entries from WinOptaTray.Language. Radio items are
        /// addressed by position 0 to 2, so the item order set in the designer must match the
        /// numbered keys.
        /// </summary>
        public override void setLanguage()
        {
            this.groupBox_smallIcons.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Taskbar.groupBox_smallIcons");
            this.checkEdit_SmallIcons.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.Taskbar.checkEdit_SmallIcons");
            this.groupBox_Fixing.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Taskbar.groupBox_Fixing");
            this.checkEdit_TaskbarFixing.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.Taskbar.checkEdit_TaskbarFixing");
            this.groupBox_Group.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Taskbar.groupBox_Group");
            this.label1.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.Taskbar.Label1");
            this.radioGroup_groupTaskbar.Properties.Items[0].Description = WinOptaTray.Language.GetEntry("WinOpta.Customize.Taskbar.radioGroup_groupTaskbar1");
            this.radioGroup_groupTaskbar.Properties.Items[1].Description = WinOptaTray.Language.GetEntry("WinOpta.Customize.Taskbar.radioGroup_groupTaskbar2");
            this.radioGroup_groupTaskbar.Properties.Items[2].Description = WinOptaTray.Language.GetEntry("WinOpta.Customize.Taskbar.radioGroup_groupTaskbar3");
        }

        private void checkEdit_SmallIcons_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                // Checking passes 0 then 1 to OnChange and clearing passes 1 then 0, matching
                // Link, which reads Checked directly from activated().
                if (checkEdit_SmallIcons.Checked)
                {
                    OnChange(taskbarSmallIcons, 0, 1, true);
                }
                else
                {
                    OnChange(taskbarSmallIcons, 1, 0, true);
                }
            }
        }

        private void checkEdit_TaskbarFixing_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                // Inverted like the load in Link: checking (fixed) passes 1 then 0 for the
                // size-move item.
                if (checkEdit_TaskbarFixing.Checked)
                {
                    OnChange(taskbarSizeMove, 1, 0, true);
                }
                else
                {
                    OnChange(taskbarSizeMove, 0, 1, true);
                }
            }
        }

        private void radioGroup_groupTaskbar_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                int index = radioGroup_groupTaskbar.SelectedIndex;
                // The selected item's Value, not its index, is forwarded as the second argument,
                // after the glom level's current stored value.
                object  newValue =  radioGroup_groupTaskbar.Properties.Items[index].Value;
                OnChange(taskbarGlomLevel,taskbarGlomLevel.getValue(),newValue,true);
            }
        }
    }
}
