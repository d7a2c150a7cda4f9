/*
 * Builds this category's list of adjustable settings and tracks and applies the user's pending
 * edits to them. Most settings are bound to one or more registry values; a few are given only a
 * bit position. Update creates a fresh WinOptaCustomizeItems container, fills it group by group,
 * and wires every item's BackupItem event to Items_BackupItem. addChangeToList and deleteFromList
 * stage edits in the changedList dictionary, keyed by item, which keeps the first old value seen
 * and the latest new value. applyChanges calls change on each staged item, collects the backups
 * returned and passes them to backupRecommendedChanges. Apply replays a single such backup through
 * restore.
 */
using System;
using System.Collections.Generic;
using WinOpta.Classes;
using WinOpta.Classes.Base;
using System.Management;

namespace WinOpta.Classes.Categories.Customize
{
    /// <summary>
    /// Keeps its state in two fields. items is rebuilt on every Update. changedList holds pending
    /// edits, which applyChanges reads but never clears; entries are removed only by
    /// clearChangeList, deleteFromList, or addChangeToList when an edit cancels out.
    /// </summary>
    public class WinOptaCustomize : WinOptaCategory<WinOptaCustomizeItems>
    {
        /// <summary>
        /// Holds every setting, grouped by area. It stays null until Update has run once, so Items
        /// returns null before then and Apply falls into its catch if it is called first.
        /// </summary>
        private WinOptaCustomizeItems items;
        /// <summary>
        /// Pending edits keyed by the CustomizeItem instance. It is created lazily on the first
        /// addChangeToList and set back to null by clearChangeList, so deleteFromList,
        /// addChangeToList and applyChanges each check for null before using it.
        /// </summary>
        Dictionary<CustomizeItem, OldNewValue> changedList;

        public bool Restart { get; set; }
       
        /// <summary>
        /// Replaces items with a new container and registers every known setting into it. Each
        /// setting is built inside its own try block with an empty catch, so if a constructor or an
        /// add call throws, only that one setting is dropped and the rest still load. Within a
        /// group, items are added in the order the blocks appear. The method returns true in every
        /// case, including when settings were skipped.
        /// </summary>
        protected override bool Update()
        {
            // A new container on each call. Entries already staged in changedList still refer to
            // the item instances from the previous Update, not to the ones created below.
            items = new WinOptaCustomizeItems();


            #region Mouse
            #region SwapButton
            try
            {
                // Pattern followed by most blocks below. A SimpleCustomizeItem gets a Name and one
                // or more RegKeyItemCustomize bindings. Each binding is built from a hive name, a
                // key path, a value name, a registry value type and two trailing arguments. The
                // item then gets the BackupItem handler and is added to one group of the
                // container.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "SwapMouseButtons";
                // The two trailing arguments are ints here. Other blocks pass strings, byte arrays
                // or null in the same positions, so the constructor must accept more than one type
                // there.
                RegKeyItemCustomize regItemCPanelMouse = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Mouse", "SwapMouseButtons", "REG_SZ", 1, 0);
                item.addRegKeyItem(regItemCPanelMouse);
                // Update always subscribes freshly created items, so the handler is never attached
                // twice to the same item instance.
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                // This item and the next four go to the mouse-button group. From
                // SnapToDefaultButton onward, mouse entries go through addMouseSettingItem
                // instead.
                items.addMouseButtonSettingItem(item);               
            }
            catch (Exception) { }
            #endregion

            #region DoubleClickTolerance
            try
            {
                // One item with two bindings, DoubleClickHeight and DoubleClickWidth, both under
                // Control Panel\Mouse. Because both belong to one item, they are staged as a
                // single changedList entry and applied together.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "DoubleClickTolerance";
                // Both bindings in this block pass 0 and 0 as the trailing pair, unlike the 1 and
                // 0 used by most other REG_SZ mouse values.
                RegKeyItemCustomize regItemCPanelMouse = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Mouse", "DoubleClickHeight", "REG_SZ", 0, 0);
                RegKeyItemCustomize regItemCPanelDesk = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Mouse", "DoubleClickWidth", "REG_SZ", 0, 0);
                item.addRegKeyItem(regItemCPanelMouse);
                item.addRegKeyItem(regItemCPanelDesk);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addMouseButtonSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region DoubleClickSpeed
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "DoubleClickSpeed";
                // Same key as the double-click tolerance bindings, but one value with the 1, 0
                // trailing pair.
                RegKeyItemCustomize regItemCPanelMouse = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Mouse", "DoubleClickSpeed", "REG_SZ", 1, 0);                
                item.addRegKeyItem(regItemCPanelMouse);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addMouseButtonSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region DragWithoutHolding
            try
            {
                // A MaskCustomizeItem gets no registry binding in this method, only a Name and a
                // Position. The mask items use positions 15, 0, 6, 5, 7, 11 and 12, and no two of
                // them share a position.
                MaskCustomizeItem item = new MaskCustomizeItem();
                item.Name = "DragWithoutHolding";
                item.Position = 15;
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addMouseButtonSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region DragWithoutHoldingSnapTime
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "DragWithoutHoldingSnapTime";
                // Declared as REG_DWORD, while its neighbours under Control Panel\Mouse are
                // REG_SZ. The trailing pair is 0, 0.
                RegKeyItemCustomize regItemCPanelMouse = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Mouse", "ClickLockTime", "REG_DWORD", 0, 0);
                item.addRegKeyItem(regItemCPanelMouse);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addMouseButtonSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region SnapToDefaultButton
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "SnapToDefaultButton";
                // First entry that goes to the general mouse group rather than the mouse-button
                // group.
                RegKeyItemCustomize regItemCPanelMouse = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Mouse", "SnapToDefaultButton", "REG_SZ", 1, 0);
                item.addRegKeyItem(regItemCPanelMouse);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addMouseSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region ScrollWheelLines
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "WheelScrollLines";
                // WheelScrollLines and WheelScrollChars are read from Control Panel\Desktop, not
                // Control Panel\Mouse, even though they are filed with the mouse settings.
                RegKeyItemCustomize regItemCPanelMouse = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Desktop", "WheelScrollLines", "REG_SZ", 1, 0);
                item.addRegKeyItem(regItemCPanelMouse);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addMouseSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region ScrollWheelLetters
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "WheelScrollChars";
                // The item Name and the registry value name are both WheelScrollChars, so the item
                // can be found in the registry by its Name.
                RegKeyItemCustomize regItemCPanelMouse = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Desktop", "WheelScrollChars", "REG_SZ", 1, 0);
                item.addRegKeyItem(regItemCPanelMouse);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addMouseSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region MouseHoverTime
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "MouseHoverTime";
                // Back under Control Panel\Mouse, REG_SZ with the 1, 0 trailing pair.
                RegKeyItemCustomize regItemCPanelMouse = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Mouse", "MouseHoverTime", "REG_SZ", 1, 0);
                item.addRegKeyItem(regItemCPanelMouse);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addMouseSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region WindowTracking
            try
            {
                MaskCustomizeItem item = new MaskCustomizeItem();
                item.Name = "WindowTracking";
                // Position 0, the lowest of the mask positions used in this method.
                item.Position = 0;
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addMouseSettingItem(item);
             }
            catch (Exception) { }
            #endregion

            #region WindowTrackingDelay
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                // Item Name and value name are both ActiveWndTrkTimeout. The value is a REG_DWORD
                // under Control Panel\Desktop, not under the Mouse key.
                item.Name = "ActiveWndTrkTimeout";
                RegKeyItemCustomize regItemCPanelMouse = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Desktop", "ActiveWndTrkTimeout", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCPanelMouse);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addMouseSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region WindowTrackingOrder
            try
            {
                MaskCustomizeItem item = new MaskCustomizeItem();
                item.Name = "WindowTrackingOrder";
                // Mask item at position 6, filed in the general mouse group like WindowTracking
                // above.
                item.Position = 6;
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addMouseSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #endregion
                        
            #region Keyboard
            #region CaretBlinkRate
            try
            {
                // Keyboard group. CursorBlinkRate and CaretWidth both live under Control
                // Panel\Desktop, the first declared as REG_SZ and the second as REG_DWORD.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "CursorBlinkRate";
                RegKeyItemCustomize regItemCPanelDesk = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Desktop", "CursorBlinkRate", "REG_SZ", 1, 0);
                item.addRegKeyItem(regItemCPanelDesk);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addKeyboardSettingItem(item);

                
            }
            catch (Exception) { }
            #endregion

            #region CaretWidth
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "CaretWidth";
                RegKeyItemCustomize regItemCPanelMouse = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Desktop", "CaretWidth", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCPanelMouse);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addKeyboardSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region Windows key enabled
            try
            {
                // The trailing pair is 0 then 1, the reverse of the 1, 0 used by most entries. The
                // value sits under the per-user Policies\Explorer key rather than under Control
                // Panel.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "NoWinKeys";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "NoWinKeys", "REG_DWORD", 0, 1);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addKeyboardSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region KeyboardDelay
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "KeyboardDelay";
                // KeyboardDelay and KeyboardSpeed share Control Panel\Keyboard and are both REG_SZ
                // with 1, 0.
                RegKeyItemCustomize regTypemat = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Keyboard", "KeyboardDelay", "REG_SZ", 1, 0);
                item.addRegKeyItem(regTypemat);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addKeyboardSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region KeyboardSpeed
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "KeyboardSpeed";
                RegKeyItemCustomize regTypemat = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Keyboard", "KeyboardSpeed", "REG_SZ", 1, 0);
                item.addRegKeyItem(regTypemat);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addKeyboardSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #endregion

            #region StartMenu
            #region Power
            try
            {
                // Start menu group. NoChangeStartMenu and Start_EnabledDragDrop sit under
                // Policies\Explorer. Every other entry binds one REG_DWORD under Explorer\Advanced
                // with the 1, 0 trailing pair, and its item Name equals the value name.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_PowerButtonAction";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_PowerButtonAction", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Track Docs
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_TrackDocs";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_TrackDocs", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region TrackRecentDocsStorage
            try
            {
                // The item Name and the value name are both Start_ShowRecentDocs. The region label
                // above says something different, so search by the value name.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_ShowRecentDocs";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_ShowRecentDocs", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region Track Programs
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_TrackProgs";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_TrackProgs", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Change start menu
            try
            {
                // Binds under Policies\Explorer rather than Explorer\Advanced.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "NoChangeStartMenu";
                RegKeyItemCustomize regItemCUExpol = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "NoChangeStartMenu", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUExpol);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Drag & Drop
            try
            {
                // Start_EnabledDragDrop is read from Policies\Explorer, while the other Start_
                // values in this group are read from Explorer\Advanced.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_EnabledDragDrop";
                RegKeyItemCustomize regItemCUExpol = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "Start_EnabledDragDrop", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUExpol);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region Show Run
            try
            {
                // From here to the end of the group, all entries follow the same Explorer\Advanced
                // REG_DWORD pattern.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_ShowRun";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_ShowRun", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Show Downloads
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_ShowDownloads";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_ShowDownloads", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Show Docs
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_ShowMyDocs";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_ShowMyDocs", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Show HomeGroup
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_ShowHomegroup";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_ShowHomegroup", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Show My Computer
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_ShowMyComputer";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_ShowMyComputer", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Show My Games
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_ShowMyGames";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_ShowMyGames", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Show My Pictures
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_ShowMyPics";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_ShowMyPics", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Show My Videos
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_ShowVideos";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_ShowVideos", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Show Network Places
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_ShowNetPlaces";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_ShowNetPlaces", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Use large icons
            try
            {
                // Last start menu entry. Its value name is Start_LargeMFUIcons.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Start_LargeMFUIcons";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_LargeMFUIcons", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addStartMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion           
            #endregion

            #region BootIntegrity
            #region AutomaticLogin
            try
            {
                // Boot group. Every binding here is under LocalMachine, and writing there normally
                // requires administrative rights, unlike the CurrentUser entries above.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "AutoAdminLogon";
                RegKeyItemCustomize regItemLMWinlogon = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon", "AutoAdminLogon", "REG_SZ", 1, 0);
                item.addRegKeyItem(regItemLMWinlogon);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addBootSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region DefaultUserName
            try
            {
                // AutoAdminLogon, DefaultUserName, DefaultPassword and DefaultDomainName all use
                // the same Winlogon key. They are separate items, so each one is staged and
                // applied on its own.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "DefaultUserName";
                RegKeyItemCustomize regItemLMWinlogon = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon", "DefaultUserName", "REG_SZ", 1, 0);
                item.addRegKeyItem(regItemLMWinlogon);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addBootSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region DefaultPassword
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "DefaultPassword";
                RegKeyItemCustomize regItemLMWinlogon = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon", "DefaultPassword", "REG_SZ", 1, 0);
                item.addRegKeyItem(regItemLMWinlogon);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addBootSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region DefaultDomainName
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "DefaultDomainName";
                RegKeyItemCustomize regItemLMWinlogon = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon", "DefaultDomainName", "REG_SZ", 1, 0);
                item.addRegKeyItem(regItemLMWinlogon);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addBootSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region LegalNoticeTitle
            try
            {
                // The item Name is capitalised and the binding uses the lower-case
                // legalnoticecaption. Registry value names are case-insensitive, so both refer to
                // the same value. The key is Policies\System, not Winlogon.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Legalnoticecaption";
                RegKeyItemCustomize regItemLMWinlogon = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System", "legalnoticecaption", "REG_SZ", 1, 0);
                item.addRegKeyItem(regItemLMWinlogon);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addBootSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region LegalNoticeText
            try
            {
                // Same Policies\System key as the caption above, with the same Name-versus-value
                // capitalisation difference.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Legalnoticetext";
                RegKeyItemCustomize regItemLMWinlogon = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System", "legalnoticetext", "REG_SZ", 1, 0);
                item.addRegKeyItem(regItemLMWinlogon);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addBootSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region DisplayStatusMessages
            try
            {
                // The only REG_DWORD in this group under Policies\System. The other two values
                // under that key are REG_SZ.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Verbosestatus";
                RegKeyItemCustomize regItemLMWinlogon = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System", "verbosestatus", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemLMWinlogon);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addBootSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region DisableAutochk
            try
            {
                // One item with two bindings for AutoChkTimeOut, under ControlSet001 and
                // CurrentControlSet, added in that order. CurrentControlSet is the live alias of
                // one numbered control set, which may or may not be ControlSet001.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "AutoChkTimeOut";
                RegKeyItemCustomize regItemCurCon001 = new RegKeyItemCustomize("LocalMachine", @"SYSTEM\ControlSet001\Control\Session Manager", "AutoChkTimeOut", "REG_DWORD", 1, 0);
                RegKeyItemCustomize regItemCurCon = new RegKeyItemCustomize("LocalMachine", @"SYSTEM\CurrentControlSet\Control\Session Manager", "AutoChkTimeOut", "REG_DWORD", 1, 0);                
                item.addRegKeyItem(regItemCurCon001);
                item.addRegKeyItem(regItemCurCon);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addBootSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #endregion

            #region Taskbar

            #region TaskbarCombine
            try
            {
                // Taskbar group. It has three REG_DWORD values under Explorer\Advanced, each with
                // the 1, 0 trailing pair and an item Name equal to the value name.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "TaskbarGlomLevel";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "TaskbarGlomLevel", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addTaskbarSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region TaskbarSmallIcons
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "TaskbarSmallIcons";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "TaskbarSmallIcons", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addTaskbarSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region TaskbarSizeMove
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "TaskbarSizeMove";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "TaskbarSizeMove", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addTaskbarSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #endregion

            #region Network
            #region HideInvisibleServer
            try
            {
                // Network group. Hidden and AutoShareWks are LanmanServer service parameters read
                // through CurrentControlSet. This Hidden is a different value from the
                // Explorer\Advanced Hidden bound in the file system group.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "Hidden";
                RegKeyItemCustomize regItemL = new RegKeyItemCustomize("LocalMachine", @"SYSTEM\CurrentControlSet\services\LanmanServer\Parameters", "Hidden", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemL);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addNetworkSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region EnableDesktopSharing
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "AutoShareWks";
                RegKeyItemCustomize regItemL = new RegKeyItemCustomize("LocalMachine", @"SYSTEM\CurrentControlSet\services\LanmanServer\Parameters", "AutoShareWks", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemL);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addNetworkSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region EnableTimeSynchronisation
            try
            {
                // Unlike the two entries above, this binding goes through ControlSet001, not
                // CurrentControlSet. The item Name TimeSync differs from the value name Type, so
                // search by value name when tracing it in the registry.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "TimeSync";
                RegKeyItemCustomize regItemLMServ = new RegKeyItemCustomize("LocalMachine", @"SYSTEM\ControlSet001\services\W32Time\Parameters", "Type", "REG_SZ", 1, 0);
                item.addRegKeyItem(regItemLMServ);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addNetworkSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #endregion  
          
            #region Folder

            #region Always Show Menus
            try
            {
                // Folder group. Most entries here bind a CurrentUser Explorer\Advanced REG_DWORD.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "AlwaysShowMenus";
                RegKeyItemCustomize regItemCU = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "AlwaysShowMenus", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCU);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addFolderSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Listview Alphaselect
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "ListviewAlphaSelect";
                RegKeyItemCustomize regItemCU = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "ListviewAlphaSelect", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCU);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addFolderSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region NoStrCmp
            try
            {
                // The one folder entry under LocalMachine, in Policies\Explorer, so it applies
                // machine-wide rather than per user.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "NoStrCmpLogical";
                RegKeyItemCustomize regItemLMExpol = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\Explorer", "NoStrCmpLogical", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemLMExpol);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addFolderSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Show encrypted/compressed files in different color
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "ShowCompColor";
                RegKeyItemCustomize regItemCU = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "ShowCompColor", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCU);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addFolderSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region ShortcutUnderline
            try
            {
                // Mask item at position 5, filed with the folder settings.
                MaskCustomizeItem item = new MaskCustomizeItem();
                item.Name = "ShortcutUnderline";
                item.Position = 5;
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addFolderSettingItem(item);
                
            }
            catch (Exception) { }
            #endregion
            #region Launch Folder in seperate process
            try
            {
                // The trailing pair is passed as the strings "1" and "0" rather than ints. The
                // item Name LaunchFolderSeparateProcess differs from the value name
                // SeparateProcess.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "LaunchFolderSeparateProcess";
                RegKeyItemCustomize regItemCU = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "SeparateProcess", "REG_DWORD", "1", "0");
                item.addRegKeyItem(regItemCU);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addFolderSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #endregion

            #region Tooltips
            #region EnableBalloonTips
            try
            {
                // Tooltip group. It mixes two registry-bound items with three mask items.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "EnableBalloonTips";
                RegKeyItemCustomize regItemCUEx = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "EnableBalloonTips", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addTooltipSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Display full path in titlebar
            try
            {
                // The item Name HotTrackingTitlebar differs from the region label above. It is a
                // mask item at position 7.
                MaskCustomizeItem item = new MaskCustomizeItem();
                item.Name = "HotTrackingTitlebar";
                item.Position = 7;
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addTooltipSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Menu/Tooltip Animation
            try
            {
                // Positions 11 and 12 are used by this item and the next one, so they sit next to
                // each other.
                MaskCustomizeItem item = new MaskCustomizeItem();
                item.Name = "ToolTipAnimation";
                item.Position = 11;
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addTooltipSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Menu/Tooltip Fade
            try
            {
                MaskCustomizeItem item = new MaskCustomizeItem();
                item.Name = "ToolTipFade";
                item.Position = 12;
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addTooltipSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region ShowInfoTip
            try
            {
                // Explorer\Advanced REG_DWORD whose item Name equals its value name.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "ShowInfoTip";
                RegKeyItemCustomize regItemCU = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "ShowInfoTip", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCU);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addTooltipSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #endregion

            #region ContextMenu
            #region Allow encryption/decryption
            try
            {
                // One item with two bindings for the same value name, one under LocalMachine and
                // one under CurrentUser. The LocalMachine binding is constructed first, but the
                // CurrentUser binding is added first, so the add order is the order the item holds
                // them.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "EncryptionContextMenu";
                RegKeyItemCustomize regItemLMExplorer = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "EncryptionContextMenu", "REG_DWORD", 1, 0);
                RegKeyItemCustomize regItemCUExpol = new RegKeyItemCustomize("CurrentUser", @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "EncryptionContextMenu", "REG_DWORD", 1, 0);
                item.addRegKeyItem(regItemCUExpol);
                item.addRegKeyItem(regItemLMExplorer);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addContextMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region ContextMenu Copy to
            try
            {
                // Context menu handler entries. The value name is empty, and the first trailing
                // argument is a class identifier string passed exactly as written. Copy to and
                // Send To both use AllFilesystemObjects under ClassesRoot.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "CopyTo";
                RegKeyItemCustomize regKeyCopyTo = new RegKeyItemCustomize("ClassesRoot", @"AllFilesystemObjects\shellex\ContextMenuHandlers\CopyTo", "", "REG_SZ", @"{C2FBB630-2971-11d1-A18C-00C04FD75D13}", 0);                
                item.addRegKeyItem(regKeyCopyTo);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addContextMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region ContextMenu Send To
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "SendTo";
                RegKeyItemCustomize regKeySendTo = new RegKeyItemCustomize("ClassesRoot", @"AllFilesystemObjects\shellex\ContextMenuHandlers\SendTo", "", "REG_SZ", @"{7BA4C740-9E81-11CF-99D3-00AA004AE837}", 0);                                
                item.addRegKeyItem(regKeySendTo);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addContextMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #region ContextMenu New Folder Group
            try
            {
                // Bound through LocalMachine SOFTWARE\Classes rather than ClassesRoot. ClassesRoot
                // is a merged view that includes this machine-wide branch.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "MenuContextNew";
                RegKeyItemCustomize regKeySendTo = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Classes\Directory\Background\shellex\ContextMenuHandlers\New", "", "REG_SZ", @"{D969A300-E7FF-11D0-A93B-00A0C90F2719}", 0);
                item.addRegKeyItem(regKeySendTo);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addContextMenuSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #endregion

            #region Desktop

            #region DisableShortcutArrows
            try
            {
                // Desktop group. Here the trailing pair is null and an empty string instead of
                // numbers.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "DisableShortcutArrows";
                RegKeyItemCustomize regItemCRlnk = new RegKeyItemCustomize("ClassesRoot", "lnkfile", "IsShortcut", "REG_SZ", null, "");
                item.addRegKeyItem(regItemCRlnk);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addDesktopSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region DisableShortcutString
            try
            {
                // Two four-byte arrays used as the trailing pair of the REG_BINARY binding below.
                // retVal1 goes in the first trailing position and retVal in the second.
                byte[] retVal1 = new byte[4] { 0, 0, 0, 0 };
                byte[] retVal = new byte[4] { 30, 0, 0, 0 };
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "DisableShortcutTo";
                RegKeyItemCustomize regItemCUExpol = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer", "link", "REG_BINARY", retVal1, retVal);
                item.addRegKeyItem(regItemCUExpol);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addDesktopSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region ShowWindowsVersion
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "ShowWindowsVersion";
                // Trailing pair passed as strings, like the remaining entries of this method.
                RegKeyItemCustomize regItemDesktop = new RegKeyItemCustomize("CurrentUser", @"Control Panel\Desktop", "PaintDesktopVersion", "REG_DWORD", "1", "0");
                item.addRegKeyItem(regItemDesktop);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addDesktopSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region DisableRightClickonDesktopCurrentUser
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "DisableRightClickOnDesktopCurrentUser";
                // The path is built by concatenation, but it produces the same Policies\Explorer
                // key as the literal paths used elsewhere.
                RegKeyItemCustomize regItemCUExpol = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Policies\" + "Explorer", "NoViewContextMenu", "REG_DWORD", "1", "0");
                item.addRegKeyItem(regItemCUExpol);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addDesktopSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region DisableRightClickonDesktopMachine
            try
            {
                // Same value name, NoViewContextMenu, as the previous item, but under
                // LocalMachine. The two are separate items and are staged separately.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "DisableRightClickOnDesktopMachine";
                RegKeyItemCustomize regItemLMExpol = new RegKeyItemCustomize("LocalMachine", @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "NoViewContextMenu", "REG_DWORD", "1", "0");
                item.addRegKeyItem(regItemLMExpol);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addDesktopSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region DoNotUseRecycleBin
            try
            {
                // Binds under CurrentUser, whatever the local variable's name suggests.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "DoNotUseRecycleBin";
                RegKeyItemCustomize regItemLMExpol = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "NoRecycleFiles", "REG_DWORD", "1", "0");
                item.addRegKeyItem(regItemLMExpol);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addDesktopSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #endregion

            #region FileSystem
            #region DisableWebService
            try
            {
                // File system group. This entry is a LocalMachine policy value, the others are
                // CurrentUser or ClassesRoot.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "DisableOpenWithWebService";
                RegKeyItemCustomize regItemEx = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\Explorer", "NoInternetOpenWith", "REG_DWORD", "1", "0");
                item.addRegKeyItem(regItemEx);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addFileSystemSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Do not show hidden files
            try
            {
                // The trailing pair here is "1" and "2" rather than "1" and "0". The item
                // ShowHiddenFilesAndFolders maps to the value Hidden under Explorer\Advanced.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "ShowHiddenFilesAndFolders";
                RegKeyItemCustomize regItemCU = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Hidden", "REG_DWORD", "1", "2");
                item.addRegKeyItem(regItemCU);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addFileSystemSettingItem(item);
             }
            catch (Exception) { }
            #endregion
            #region Do not show system files
            try
            {
                // The item Name ShowHiddenOperatingSystemFiles maps to the value ShowSuperHidden.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "ShowHiddenOperatingSystemFiles";
                RegKeyItemCustomize regItemCU = new RegKeyItemCustomize("CurrentUser", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "ShowSuperHidden", "REG_DWORD", "1", "0");
                item.addRegKeyItem(regItemCU);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addFileSystemSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Open Files without Extension with Notepad
            try
            {
                // The key path .\shell\open\command is under ClassesRoot and the value name is
                // empty. The first trailing argument is a command-line string containing %1.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "OpenFilesWithoutExtension";
                RegKeyItemCustomize regItemCRF = new RegKeyItemCustomize("ClassesRoot", @".\shell\open\command", "", "REG_SZ", "notepad.exe %1", "0");
                item.addRegKeyItem(regItemCRF);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addFileSystemSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #endregion
            
            #region UAC
            #region Enable UAC
            try
            {

                // UAC group. All four bindings are REG_DWORD values under LocalMachine
                // Policies\System, and each passes its trailing pair as strings.
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "EnableUAC";
                RegKeyItemCustomize regItemUACPolicy = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System", "EnableLUA", "REG_DWORD", "1", "0");
                item.addRegKeyItem(regItemUACPolicy);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addUACSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region Hide Desktop When UAC
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "HideDesktopUAC";
                RegKeyItemCustomize regItemUACPolicy = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System", "PromptOnSecureDesktop", "REG_DWORD", "1", "0");
                item.addRegKeyItem(regItemUACPolicy);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addUACSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region UAC Behavior
            try
            {
                // The only UAC entry whose first trailing argument is "2". The other three use
                // "1".
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "UACBehavior";
                RegKeyItemCustomize regItemUACPolicy = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System", "ConsentPromptBehaviorAdmin", "REG_DWORD", "2", "0");
                item.addRegKeyItem(regItemUACPolicy);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addUACSettingItem(item);
            }
            catch (Exception) { }
            #endregion
            #region UAC User Behavior
            try
            {
                SimpleCustomizeItem item = new SimpleCustomizeItem();
                item.Name = "UACUserBehavior";
                RegKeyItemCustomize regItemUACPolicy = new RegKeyItemCustomize("LocalMachine", @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System", "ConsentPromptBehaviorUser", "REG_DWORD", "1", "0");
                item.addRegKeyItem(regItemUACPolicy);
                item.BackupItem += new Classes.Backup.WinOptaBackupEventHandler(Items_BackupItem);
                items.addUACSettingItem(item);
            }
            catch (Exception) { }
            #endregion

            #endregion

            // Reached even if every block above failed, in which case items is empty but not null.
            return true;
        }

        /// <summary>
        /// Replays a stored backup. item must be a WinOptaCustomizeBackupItem, and its restore call
        /// returns another backup item, which this method hands back to the caller. Success is read
        /// from the restoring item, not from the one returned. The returned item comes back whether
        /// or not the restore succeeded, but items.itemRestored is called only on success. Any
        /// exception gives null and a false m_OperationSucceeded.
        /// </summary>
        public override WinOptaCategoryItem Apply(WinOptaCategoryItem item)
        {
            try
            {
                // Any other item type throws InvalidCastException here, which the catch below
                // handles.
                WinOptaCustomizeBackupItem restoreItem = (WinOptaCustomizeBackupItem)item;
                WinOptaCustomizeBackupItem backupItem = restoreItem.restore();

                WinOptaCategoryItem backupable = backupItem as WinOptaCategoryItem;
                // Read after restore so that it reflects the outcome of that call.
                m_OperationSucceeded = restoreItem.OperationSucceeded;
                if (m_OperationSucceeded)
                { 
                    items.itemRestored(backupable);
                }
                // Returned even when restore reported failure; in that case only the itemRestored
                // notification is skipped.
                return backupable;
            }
            catch (Exception)
            {
                // Covers a wrong item type, an exception inside restore, and items still being
                // null because Update has not run.
                m_OperationSucceeded = false;
                return null;
            }
        }

        /// <summary>
        /// Tells the base class which backup type this category handles. Apply casts to this same
        /// type, so the two must change together.
        /// </summary>
        public override Type BackupItemType
        {
            get { return typeof(WinOptaCustomizeBackupItem); }
        }

        public override void Restore(WinOptaCategoryItem item)
        {
            throw new NotImplementedException();
        }
       
        public override void SetRecommendation(WinOptaCategoryItem item)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Exposes the container built by the most recent Update. Each Update replaces it with a
        /// new instance.
        /// </summary>
        public WinOptaCustomizeItems Items
        {
            get
            {
                return items;
            }
        }

        /// <summary>
        /// Drops every pending edit at once. The next addChangeToList creates a new dictionary.
        /// </summary>
        public void clearChangeList()
        {
            changedList = null;
        }

        /// <summary>
        /// Removes one pending edit. It does nothing when no list exists, when the list is empty,
        /// or when the item was never staged. Matching relies on CustomizeItem's dictionary key
        /// equality, which is reference equality unless that class overrides Equals and
        /// GetHashCode.
        /// </summary>
        public void deleteFromList(CustomizeItem item)
        {
            if (changedList == null || changedList.Count <= 0) return;
            if(changedList.ContainsKey(item))
            {
                changedList.Remove(item);
            }
        }

        /// <summary>
        /// Stages newValue for item and returns true when no edits remain pending. A first edit
        /// stores the caller's oldValue together with newValue. A repeat edit keeps the stored
        /// OldValue and replaces only the new value, unless the stored pair's compare accepts
        /// newValue, in which case the entry is removed. Example: staging item A with old 5 and new
        /// 7 returns false. Staging A again with new 9 and old 7 stores old 5, new 9, because the
        /// oldValue argument of the repeat call is ignored.
        /// </summary>
        public bool addChangeToList(CustomizeItem item,object newValue, object oldValue)
        {
            if (changedList == null)
            {
                changedList = new Dictionary<CustomizeItem, OldNewValue>();
            }

            
            if (changedList.ContainsKey(item))
            {
                // When compare accepts the new value, the entry is dropped instead of updated, so
                // a change that returns the setting to its stored state leaves nothing to apply.
                if (changedList[item].compare(newValue))
                {
                    changedList.Remove(item);
                }
                else
                {
                    // Keeps the first old value, so the pair always spans from before the first
                    // edit to the latest edit, however many edits were made in between.
                    object old = changedList[item].OldValue;                    
                    changedList.Remove(item);
                    changedList.Add(item, new OldNewValue(old, newValue));                    
                }
            }
            else
            {
                changedList.Add(item, new OldNewValue(oldValue, newValue));
            }

            // The list cannot be null at this point, so only the count matters. True means nothing
            // is staged, for example after a cancelling edit removed the only entry.
            if (changedList == null || changedList.Count <= 0) { 
                return true;
            }

            return false;
        }   

        /// <summary>
        /// Applies each staged edit by calling change with its new value. All backups produced are
        /// then handed to backupRecommendedChanges, even if the loop stopped early. With nothing
        /// staged it returns true. Otherwise the result is the AND of OperationSucceeded for each
        /// item that returned a backup, and any ordinary exception forces it to false. Items whose
        /// change returned null do not affect the result. The staged list is left as it is
        /// afterwards.
        /// </summary>
        public bool applyChanges()
        {
            if (changedList != null && changedList.Count > 0)
            {
                // Declared outside the try so that the finally block can pass on backups gathered
                // before a failure.
                List<WinOptaCategoryItem> BackupList = new List<WinOptaCategoryItem>();
                try
                {
                    // Starts at true so that the &= below can only lower it.
                    m_OperationSucceeded = true;

                    // change runs while the dictionary is being enumerated. If it calls
                    // addChangeToList or deleteFromList on this object, the next MoveNext throws
                    // InvalidOperationException, which lands in the general catch.
                    foreach (KeyValuePair<CustomizeItem, OldNewValue> vPair in changedList)
                    {
                        WinOptaCustomizeBackupItem backup = null;
                        CustomizeItem item=vPair.Key;
                        // A null backup means there is nothing to keep for this item, and its
                        // OperationSucceeded is then not consulted.
                        backup = item.change(vPair.Value.NewValue);

                        if (backup != null)
                        {
                            BackupList.Add(backup);
                            // Read after change has returned, so it reflects that call.
                            m_OperationSucceeded &= item.OperationSucceeded;                            
                        }
                    }
                }
                catch (System.Threading.ThreadAbortException)
                {
                    /* Ignore. Just beeing canceled */
                }
                catch (Exception)
                {
                    // One failing change makes the whole result false. Backups already collected
                    // are still passed on in the finally block.
                    m_OperationSucceeded = false;
                }
                finally
                {
                    // Runs on success, after an ordinary exception and during a thread abort, so
                    // backups from changes already made are always passed on. The runtime
                    // re-raises ThreadAbortException at the end of its catch block unless
                    // Thread.ResetAbort is called, so after an abort the return below is not
                    // reached.
                    backupRecommendedChanges(BackupList);
                }
                // Also reached after an ordinary exception, in which case it returns false.
                return m_OperationSucceeded;
            }
            else
            {
                // Nothing staged, whether the list is null or empty, counts as success.
                return true;
            }
        }
    }
}
