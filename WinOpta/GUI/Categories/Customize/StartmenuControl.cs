/*
 * Binds a list of CustomizeItem settings to the start-menu check boxes and writes each user toggle
 * back through OnChange from the CustomizeControl base. Link has to run first. It picks items by
 * Name, enables only the boxes whose item it finds, sets each box from activated(), and then loads
 * the captions through setLanguage. While Link runs, the initial flag makes every CheckedChanged
 * handler do nothing, so filling the boxes is not reported as a change. One box, drag and drop, is
 * backed by two items together. The delete button is separate: after a Yes it calls
 * CleanMru.CleanWindowsMruList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinOpta.Classes.Categories;
using WinOpta.Classes.Categories.Customize;

namespace WinOpta.GUI.Categories.Customize
{
    public partial class StartmenuControl : CustomizeControl
    {
        #region variables

        /// <summary>
        /// The list passed to the most recent non-null Link call.
        /// </summary>
        List<CustomizeItem> item;
        /// <summary>
        /// Each item field stays null until Link finds an item with the matching Name. Until then
        /// its check box stays disabled, as the designer created it, so the user cannot raise its
        /// handler.
        /// </summary>
        CustomizeItem start_TrackDocs;
        CustomizeItem start_ShowRecentDocs;
        CustomizeItem start_TrackProgs;
        /// <summary>
        /// This field and the next one have no box of their own; together they decide the state of
        /// checkEdit_DragDrop and are both written by its handler.
        /// </summary>
        CustomizeItem noChangeStartMenu;
        CustomizeItem start_EnabledDragDrop;
        CustomizeItem start_ShowRun;
        CustomizeItem start_ShowDownloads;
        CustomizeItem start_ShowMyDocs;
        CustomizeItem start_ShowHomegroup;
        CustomizeItem start_ShowMyComputer;
        CustomizeItem start_ShowMyGames;
        CustomizeItem start_ShowMyPics;
        CustomizeItem start_ShowVideos;
        CustomizeItem start_ShowNetPlaces;
        CustomizeItem start_LargeMFUIcons;
        /// <summary>
        /// Starts true, so any CheckedChanged raised before Link is ignored. Link sets it to true
        /// again for the length of each run.
        /// </summary>
        bool initial = true;
        #endregion

        #region constructor
        /// <summary>
        /// Every check box comes out of InitializeComponent disabled; only Link enables them.
        /// </summary>
        public StartmenuControl()
        {
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// A null list is ignored completely: no box changes, setLanguage is not called and initial
        /// keeps its value.
        /// </summary>
        public void Link(List<CustomizeItem> mItem)
        {
            if (mItem != null)
            {
                // This is set again so that a second Link, after the first has cleared the flag,
                // also fills the boxes without calling OnChange.
                initial = true;
                item = mItem;
                foreach (CustomizeItem i in item)
	            {
                    // The empty catch below skips an item that throws, for example from
                    // activated(), and the loop moves on to the next item.
                    try
                    {
                        // Names must match exactly, including case. Unknown names do nothing, and
                        // if a name appears twice the later item replaces the field and the box
                        // state.
                        switch (i.Name)
                        {
                            case "Start_TrackDocs":
                                start_TrackDocs = i;
                                checkEdit_SaveRecentlyDocuments.Enabled = true;
                                // Setting Checked can raise CheckedChanged, but initial is still
                                // true, so the handler returns without calling OnChange.
                                checkEdit_SaveRecentlyDocuments.Checked = start_TrackDocs.activated();
                                break;
                            case "Start_ShowRecentDocs":
                                start_ShowRecentDocs = i;
                                checkEdit_ShowRecentlyDocuments.Enabled = true;
                                checkEdit_ShowRecentlyDocuments.Checked = start_ShowRecentDocs.activated();
                                break;
                            case "Start_TrackProgs":
                                start_TrackProgs = i;
                                checkEdit_RecentlyPrograms.Enabled = true;
                                checkEdit_RecentlyPrograms.Checked = start_TrackProgs.activated();
                                break;
                            // Only stored here; the drag-and-drop check further down uses it.
                            case "NoChangeStartMenu":
                                noChangeStartMenu = i;
                                break;
                            // Only stored here, like NoChangeStartMenu above.
                            case "Start_EnabledDragDrop":
                                start_EnabledDragDrop = i;
                                break;
                            case "Start_ShowRun":
                                start_ShowRun = i;
                                checkEdit_showRun.Enabled = true;
                                checkEdit_showRun.Checked = start_ShowRun.activated();
                                break;
                            case "Start_ShowDownloads":
                                start_ShowDownloads = i;
                                checkEdit_Downloads.Enabled = true;
                                checkEdit_Downloads.Checked = start_ShowDownloads.activated();
                                break;
                            case "Start_ShowMyDocs":
                                start_ShowMyDocs = i;
                                checkEdit_Documents.Enabled = true;
                                checkEdit_Documents.Checked = start_ShowMyDocs.activated();
                                break;
                            case "Start_ShowHomegroup":
                                start_ShowHomegroup = i;
                                checkEdit_Homegroup.Enabled = true;
                                checkEdit_Homegroup.Checked = start_ShowHomegroup.activated();
                                break;
                            case "Start_ShowMyComputer":
                                start_ShowMyComputer = i;
                                checkEdit_MyComputer.Enabled = true;
                                checkEdit_MyComputer.Checked = start_ShowMyComputer.activated();
                                break;
                            case "Start_ShowMyGames":
                                start_ShowMyGames = i;
                                checkEdit_Games.Enabled = true;
                                checkEdit_Games.Checked = start_ShowMyGames.activated();
                                break;
                            case "Start_ShowMyPics":
                                start_ShowMyPics = i;
                                checkEdit_Pictures.Enabled = true;
                                checkEdit_Pictures.Checked = start_ShowMyPics.activated();
                                break;
                            case "Start_ShowVideos":
                                start_ShowVideos = i;
                                checkEdit_Videos.Enabled = true;
                                checkEdit_Videos.Checked = start_ShowVideos.activated();
                                break;
                            case "Start_ShowNetPlaces":
                                start_ShowNetPlaces = i;
                                checkEdit_Network.Enabled = true;
                                checkEdit_Network.Checked = start_ShowNetPlaces.activated();
                                break;
                            case "Start_LargeMFUIcons":
                                start_LargeMFUIcons = i;
                                checkEdit_LargeIcons.Enabled = true;
                                checkEdit_LargeIcons.Checked = start_LargeMFUIcons.activated();
                                break;
                        }
                        // This runs after every item, so it first takes effect once both items
                        // have been seen, and it gives the same result each time after that.
                        // Example: NoChangeStartMenu activated and Start_EnabledDragDrop not
                        // activated gives a checked box; both activated gives an unchecked box.
                        if (noChangeStartMenu != null && start_EnabledDragDrop != null)
                        {
                            checkEdit_DragDrop.Enabled = true;
                            if (noChangeStartMenu.activated() && start_EnabledDragDrop.activated() == false)
                            {
                                checkEdit_DragDrop.Checked = true;
                            }
                            else
                            {
                                checkEdit_DragDrop.Checked = false;
                            }
                        }
                    }
                    catch
                    {
                    }
	            }
                // Cleared only after the loop, so from here on any user click reaches the handlers
                // and calls OnChange.
                initial = false;
                // Replaces the captions from the designer with entries looked up for the current
                // language.
                setLanguage();

            }
        }
        /// <summary>
        /// Each caption comes from WinOptaTray.Language.GetEntry under a fixed key of the form
        /// WinOpta.Customize.StartMenu plus the control name. The drag-and-drop box, the
        /// large-icons box and both group boxes get their text here too.
        /// </summary>
        public override void setLanguage()
        {
            groupBox_RecentlyDocs.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.groupBox_RecentlyDocs");
            checkEdit_RecentlyPrograms.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.checkEdit_RecentlyPrograms");
            simpleButton_DeleteRecentlyDocs.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.simpleButton_DeleteRecentlyDocs");
            checkEdit_SaveRecentlyDocuments.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.checkEdit_SaveRecentlyDocuments");
            checkEdit_ShowRecentlyDocuments.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.checkEdit_ShowRecentlyDocuments");
            groupbox_StartmenuSettings.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.groupbox_StartmenuSettings");
            checkEdit_LargeIcons.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.checkEdit_LargeIcons");
            checkEdit_DragDrop.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.checkEdit_DragDrop");
            groupBox_Folders.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.groupBox_Folders");
            checkEdit_Homegroup.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.checkEdit_Homegroup");
            checkEdit_Videos.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.checkEdit_Videos");
            checkEdit_Network.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.checkEdit_Network");
            checkEdit_Games.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.checkEdit_Games");
            checkEdit_Pictures.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.checkEdit_Pictures");
            checkEdit_Downloads.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.checkEdit_Downloads");
            checkEdit_Documents.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.checkEdit_Documents");
            checkEdit_MyComputer.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.checkEdit_MyComputer");
            checkEdit_showRun.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.checkEdit_showRun");
        }

        #region "events"

        /// <summary>
        /// Keeps two items in line with one box. Checked means NoChangeStartMenu should be 1 and
        /// Start_EnabledDragDrop 0; unchecked means the reverse. An item is only written when its
        /// current value differs from the target.
        /// </summary>
        private void checkEdit_DragDrop_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_DragDrop.Checked)
                {
                    // Values are compared as strings. NoChangeStartMenu is rewritten whenever it
                    // does not read exactly "1".
                    if (noChangeStartMenu.getValue().ToString() != "1")
                    {
                        // The numbers follow the pattern of the other handlers, with 0 before 1
                        // when the box becomes checked.
                        OnChange(noChangeStartMenu, 0, 1, true);
                    }
                    if (start_EnabledDragDrop.getValue().ToString() != "0")
                    {
                        // Any value other than "0", including "1", leads to a write that sets it
                        // to 0.
                        OnChange(start_EnabledDragDrop, 1, 0, true);
                    }
                }
                else
                {
                    // When the box is unchecked, NoChangeStartMenu is reset only if it reads
                    // exactly "1"; any other value is left as it is.
                    if (noChangeStartMenu.getValue().ToString() == "1")
                    {
                        OnChange(noChangeStartMenu, 1, 0, true);
                    }
                    // Start_EnabledDragDrop is written to 1 unless it already reads "1".
                    if (start_EnabledDragDrop.getValue().ToString() != "1")
                    {
                        OnChange(start_EnabledDragDrop, 0, 1, true);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the drag-and-drop handler, this one and those below call OnChange on every toggle
        /// without first reading the item's current value.
        /// </summary>
        private void checkEdit_LargeIcons_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_LargeIcons.Checked)
                {
                    // Checked maps to 1 for Start_LargeMFUIcons and unchecked to 0.
                    OnChange(start_LargeMFUIcons, 0, 1, true);
                }
                else
                {
                    OnChange(start_LargeMFUIcons, 1, 0, true);
                }
            }
        }

        /// <summary>
        /// The box for saving recently used documents drives Start_TrackDocs: 1 when checked, 0
        /// when unchecked.
        /// </summary>
        private void checkEdit_SaveRecentlyDocuments_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_SaveRecentlyDocuments.Checked)
                {
                    OnChange(start_TrackDocs, 0, 1, true);
                }
                else
                {
                    OnChange(start_TrackDocs, 1, 0, true);
                }
            }
        }

        /// <summary>
        /// The box for showing recent documents drives Start_ShowRecentDocs with the same 0/1
        /// mapping.
        /// </summary>
        private void checkEdit_ShowRecentlyDocuments_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_ShowRecentlyDocuments.Checked)
                {
                    OnChange(start_ShowRecentDocs, 0, 1, true);
                }
                else
                {
                    OnChange(start_ShowRecentDocs, 1, 0, true);
                }
            }
        }

        /// <summary>
        /// One box controls Start_TrackProgs, which covers both saving and showing recently used
        /// programs.
        /// </summary>
        private void checkEdit_RecentlyPrograms_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_RecentlyPrograms.Checked)
                {
                    OnChange(start_TrackProgs, 0, 1, true);
                }
                else
                {
                    OnChange(start_TrackProgs, 1, 0, true);
                }
            }
        }

        /// <summary>
        /// The Run entry box drives Start_ShowRun, written as 1 when checked and 0 when unchecked.
        /// </summary>
        private void checkEdit_showRun_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_showRun.Checked)
                {
                    OnChange(start_ShowRun, 0, 1, true);
                }
                else
                {
                    OnChange(start_ShowRun, 1, 0, true);
                }
            }
        }

        /// <summary>
        /// Drives Start_ShowMyComputer with the same 0/1 pattern used by every single-item box.
        /// </summary>
        private void checkEdit_MyComputer_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_MyComputer.Checked)
                {
                    OnChange(start_ShowMyComputer, 0, 1, true);
                }
                else
                {
                    OnChange(start_ShowMyComputer, 1, 0, true);
                }
            }
        }

        /// <summary>
        /// Drives Start_ShowMyDocs; the box only becomes enabled if Link found that item.
        /// </summary>
        private void checkEdit_Documents_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_Documents.Checked)
                {
                    OnChange(start_ShowMyDocs, 0, 1, true);
                }
                else
                {
                    OnChange(start_ShowMyDocs, 1, 0, true);
                }
            }
        }

        /// <summary>
        /// Drives Start_ShowDownloads, written as 1 when checked and 0 when unchecked.
        /// </summary>
        private void checkEdit_Downloads_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_Downloads.Checked)
                {
                    OnChange(start_ShowDownloads, 0, 1, true);
                }
                else
                {
                    OnChange(start_ShowDownloads, 1, 0, true);
                }
            }
        }

        /// <summary>
        /// Drives Start_ShowMyPics with the same mapping.
        /// </summary>
        private void checkEdit_Pictures_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_Pictures.Checked)
                {
                    OnChange(start_ShowMyPics, 0, 1, true);
                }
                else
                {
                    OnChange(start_ShowMyPics, 1, 0, true);
                }
            }
        }

        /// <summary>
        /// Drives Start_ShowVideos with the same mapping.
        /// </summary>
        private void checkEdit_Videos_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_Videos.Checked)
                {
                    OnChange(start_ShowVideos, 0, 1, true);
                }
                else
                {
                    OnChange(start_ShowVideos, 1, 0, true);
                }
            }
        }

        /// <summary>
        /// Drives Start_ShowMyGames with the same mapping.
        /// </summary>
        private void checkEdit_Games_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_Games.Checked)
                {
                    OnChange(start_ShowMyGames, 0, 1, true);
                }
                else
                {
                    OnChange(start_ShowMyGames, 1, 0, true);
                }
            }
        }

        /// <summary>
        /// Drives Start_ShowNetPlaces with the same mapping.
        /// </summary>
        private void checkEdit_Network_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_Network.Checked)
                {
                    OnChange(start_ShowNetPlaces, 0, 1, true);
                }
                else
                {
                    OnChange(start_ShowNetPlaces, 1, 0, true);
                }
            }
        }

        /// <summary>
        /// Drives Start_ShowHomegroup, the last of the folder boxes, which all follow the same
        /// pattern.
        /// </summary>
        private void checkEdit_Homegroup_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_Homegroup.Checked)
                {
                    OnChange(start_ShowHomegroup, 0, 1, true);
                }
                else
                {
                    OnChange(start_ShowHomegroup, 1, 0, true);
                }
            }
        }

        /// <summary>
        /// The designer does not disable this button and the handler does not check initial, so it
        /// works even before Link has run.
        /// </summary>
        private void simpleButton_DeleteRecentlyDocs_Click(object sender, EventArgs e)
        {
            // Both the question and its title come from the language table. Only Yes continues; No
            // or closing the box leaves everything as it is.
            if (MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.DeleteDocsSure"),
                WinOptaTray.Language.GetEntry("WinOpta.Customize.StartMenu.DeleteDocsSureHeader"),
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The cleanup is called directly, not through OnChange, so it is not tied to any
                // CustomizeItem.
                CleanMru.CleanWindowsMruList();
            }
        }
        #endregion
    }
}
