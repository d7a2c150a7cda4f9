/*
 * Builds and manages the performance category: a set of registry-value, bitmask and
 * Windows-service tweaks, grouped into boot, network, NTFS, RAM, system, visual and problem lists
 * inside one WinOptaPerformanceItems collection. Update clears that collection and rebuilds it
 * through createPerformanceItemList. It then waits until the shared services object has finished
 * updating and lets the collection derive recommendations from it. SetRecommendation copies an
 * outside recommendation onto the matching item by name. The two ApplyRecommendations overloads
 * apply the recommendations of every group or of one page and back up each resulting change. Apply
 * and Restore undo a change from a WinOptaPerformanceBackupItem, and backups raised by the
 * collection's BackupItem event reach the inherited Backup method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Threading;

namespace WinOpta.Classes.Categories.Performance
{
    /// <summary>
    /// Uses the inherited m_OperationSucceeded as the status flag of every public operation here,
    /// IgnoreList as the source of ignore states, and Backup plus backupRecommendedChanges as the
    /// places where changes are recorded.
    /// </summary>
    public class WinOptaPerformance : WinOpta.Classes.Base.WinOptaCategory<WinOptaPerformanceItems>
    {
        /// <summary>
        /// Kept so the setter can forward it to the item collection; the getter returns this same
        /// reference.
        /// </summary>
        SettingWizard.WinOptaSettingWizard settingWizard;
        /// <summary>
        /// Only written through the Services setter. Update polls its Updating flag and then hands
        /// it to the collection's setRecommendation. It may stay null, in which case Update does
        /// not wait.
        /// </summary>
        Services.WinOptaServices services;
        /// <summary>
        /// Created with the instance and never replaced in this class, so Update refills this same
        /// collection through clear instead of allocating a new one. Items, SetRecommendation,
        /// ClearRecommendations and both ApplyRecommendations overloads all read it.
        /// </summary>
        WinOptaPerformanceItems p_items = new WinOptaPerformanceItems();

        /// <summary>
        /// Leaves the item collection empty; items exist only after Update has run
        /// createPerformanceItemList.
        /// </summary>
        public WinOptaPerformance()
        {
        }

        /// <summary>
        /// Gets or sets the WinOpta setting wizard, that will be used to get the system type.
        /// </summary>
        public SettingWizard.WinOptaSettingWizard SettingWizard
        {
            // Stores the wizard and pushes it into the current item collection at once, so the
            // collection does not have to ask for it later.
            set 
            {
                settingWizard = value;
                // p_items is initialised in its declaration, so this guard only matters if that
                // field is ever set to null.
                if (p_items != null)
                {
                    p_items.setSettingWizard(settingWizard);
                }
            }
            get 
            {
                return settingWizard;
            }
        }

        /// <summary>
        /// Sets the WinOpta services, which will be handled by the items of this category.
        /// </summary>
        public Services.WinOptaServices Services
        {
            // Write-only: there is no getter, so the reference is reachable only inside this
            // class, mainly from Update.
            set { this.services = value; }
        }
        
        /// <summary>
        /// Gets the items of the performance category.
        /// </summary>
        public WinOptaPerformanceItems Items
        {
            // Returns the live collection rather than a copy, so callers see the lists that each
            // Update rebuilds in place.
            get { return p_items; }
        }

        /// <summary>
        /// Applies a backup item, means it restore the state of a WinOptaCategoryItem before the optimization
        /// </summary>
        /// <param name="item">BackupItem, that should be applied.</param>
        /// <returns>The item, that was created while restoring the state.</returns>
        public override WinOpta.Classes.Base.WinOptaCategoryItem Apply(WinOpta.Classes.Base.WinOptaCategoryItem item)
        {
            // Any failure below, including a wrong item type, ends in the catch, which reports
            // failure and returns null.
            try
            {
                // Preconditions for restoring
                WinOptaPerformanceBackupItem performanceBackupItem = (WinOptaPerformanceBackupItem)item;
                // A null item passes the cast and then throws NullReferenceException here. An item
                // of another type already throws InvalidCastException on the cast above. Both
                // cases end in the catch.
                WinOptaPerformanceBackupItem performanceRestoreItem = performanceBackupItem.restore();
                WinOpta.Classes.Base.WinOptaCategoryItem returnValue = performanceRestoreItem;

                // Success is read from the backup item after restore() has run, not from the
                // restore item it returned.
                m_OperationSucceeded = performanceBackupItem.OperationSucceeded;
                if (m_OperationSucceeded)
                {
                    // Only a successful restore is reported to the collection. On failure the
                    // collection is left as it was, but the restore item is still returned to the
                    // caller.
                    p_items.itemRestored(returnValue);
                }
                return returnValue;
            }
            catch (Exception)
            {
                // Exceptions are swallowed here. Callers learn of the failure only through the
                // null return and the inherited status flag.
                m_OperationSucceeded = false;
                return null;
            }
        }

        /// <summary>
        /// Restores a backup item the same way as Apply.
        /// </summary>
        public override void Restore(WinOpta.Classes.Base.WinOptaCategoryItem item)
        {
            // Shares Apply's logic and its status handling, but the returned restore item is
            // discarded.
            Apply(item);
        }

        /// <summary>
        /// Creates the performance item list.
        /// </summary>
        private void createPerformanceItemList()
        {
                     // -------------- Boot
            // ---------- Kill programs faster
            try
            {
                // Each tweak below is built inside its own try block with an empty catch. An
                // exception while building one item drops only that item, and the rest of the list
                // is still built. KomplexPerformanceItem entries offer a list of candidate values
                // instead of a single pair.
                KomplexPerformanceItem komplItemKillFaster = new KomplexPerformanceItem();
                komplItemKillFaster.Name = "WinOpta.Performance.Boot.KillFaster";
                komplItemKillFaster.Description = "WinOpta.Performance.Boot.KillFaster.Description";
                komplItemKillFaster.Time = true;
                komplItemKillFaster.Milliseconds = true;
                // The RegKeyItem arguments are hive, subkey path, value name, value kind,
                // operation, the candidate values and a trailing null. Windows reads
                // WaitToKillServiceTimeout in milliseconds, so the six candidates span 5 to 180
                // seconds. The list holds the same six numbers, in the same order, as the
                // addRegValues calls below.
                RegKeyItem keyValueKillFaster = new RegKeyItem(Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control", "WaitToKillServiceTimeout", RegistryValueKind.String, Operation.change, new List<Object>() { 5000, 10000, 30000, 60000, 120000, 180000}, null);

                // Each addRegValues call adds a labelled choice that shares one label text. Only
                // the 5000 entry passes true as the third argument; every other entry passes
                // false.
                komplItemKillFaster.addRegValues("WinOpta.Performance.Seconds", 5000, true);
                komplItemKillFaster.addRegValues("WinOpta.Performance.Seconds", 10000, false);
                komplItemKillFaster.addRegValues("WinOpta.Performance.Seconds", 30000, false);
                komplItemKillFaster.addRegValues("WinOpta.Performance.Seconds", 60000, false);
                komplItemKillFaster.addRegValues("WinOpta.Performance.Seconds", 120000, false);
                komplItemKillFaster.addRegValues("WinOpta.Performance.Seconds", 180000, false);

                // Links the candidate list above to this item; the item may own further
                // RegKeyItems through repeated calls.
                komplItemKillFaster.addRegKeyItem(keyValueKillFaster);

                // Added to the boot group, so it is applied by the Boot page and by the first loop
                // of the full ApplyRecommendations.
                p_items.addBootItem(komplItemKillFaster);
            }
            catch (Exception)
            {
            }
            // ---------- No response cancel faster
            try
            {
                // Grouping follows the add call, not the name: this item goes into the boot list
                // and is applied with the boot items.
                KomplexPerformanceItem komplItemNoResponse = new KomplexPerformanceItem();
                komplItemNoResponse.Name = "WinOpta.Performance.System.CloseNoResponsing";
                komplItemNoResponse.Description = "WinOpta.Performance.System.CloseNoResponsing.Description";
                komplItemNoResponse.Time = true;
                komplItemNoResponse.Milliseconds = true;
                // LowLevelHooksTimeout under the current user's Control Panel\Desktop key is a
                // DWord with Operation.create, unlike the string-typed machine-wide value above.
                // Its candidates run from 3000 to 18000, that is 3 to 18 seconds.
                RegKeyItem regKeyItemNoResponse = new RegKeyItem(Registry.CurrentUser, @"Control Panel\Desktop", "LowLevelHooksTimeout", RegistryValueKind.DWord, Operation.create, new List<Object>() { 3000, 5000, 10000, 12000, 18000 }, null);

                // The true flag sits on 5000 here, the second of five entries, while in the item
                // above it was on the first entry, so the flag follows a value and not a list
                // position.
                komplItemNoResponse.addRegValues("WinOpta.Performance.Seconds", 3000, false);
                komplItemNoResponse.addRegValues("WinOpta.Performance.Seconds", 5000, true);
                komplItemNoResponse.addRegValues("WinOpta.Performance.Seconds", 10000, false);
                komplItemNoResponse.addRegValues("WinOpta.Performance.Seconds", 12000, false);
                komplItemNoResponse.addRegValues("WinOpta.Performance.Seconds", 18000, false);

                komplItemNoResponse.addRegKeyItem(regKeyItemNoResponse);

                p_items.addBootItem(komplItemNoResponse);
            }
            catch (Exception)
            {
            }
            // ---------- Defrag boot files
            try
            {
                // SimplePerformanceItem entries pass exactly two values to each RegKeyItem in
                // place of a candidate list.
                SimplePerformanceItem simpleItemDefragBoot = new SimplePerformanceItem();
                simpleItemDefragBoot.Name = "WinOpta.Performance.Boot.DefragBoot";
                simpleItemDefragBoot.Description = "WinOpta.Performance.Boot.DefragBoot.Description";
                // Targets the string value Enable under the Dfrg BootOptimizeFunction key in the
                // local machine hive, with the two values Y and N.
                RegKeyItem regKeyItemDefragBoot = new RegKeyItem(Registry.LocalMachine, @"SOFTWARE\Microsoft\Dfrg\BootOptimizeFunction", "Enable", RegistryValueKind.String, Operation.change, "Y", "N", null);

                simpleItemDefragBoot.addRegKeyItem(regKeyItemDefragBoot);

                p_items.addBootItem(simpleItemDefragBoot);
            }
            catch (Exception)
            {
            }
                // ------------ Network
            // ---------- Disable Searching Network
            try
            {
                // First item of the network group; it is applied by the Network page and by the
                // second loop of the full apply.
                SimplePerformanceItem simpleItemNetworkSearching = new SimplePerformanceItem();
                simpleItemNetworkSearching.Name = "WinOpta.Performance.Network.SearchingDisabled";
                simpleItemNetworkSearching.Description = "WinOpta.Performance.Network.SearchingDisabled.Descriptaion";
                // Writes NoNetCrawling under Explorer\Advanced for the current user as a DWord.
                // Its two value arguments are a string and the number 1, so a RegKeyItem value may
                // be of either type.
                RegKeyItem regKeyItemNetworkSearching = new RegKeyItem(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "NoNetCrawling", RegistryValueKind.DWord, Operation.create, "/", 1, null);

                simpleItemNetworkSearching.addRegKeyItem(regKeyItemNetworkSearching);

                p_items.addNetworkItem(simpleItemNetworkSearching);
            }
            catch (Exception)
            {
            }
            // ---------- Several downloads
            try
            {
                // One item may own several RegKeyItems; both connection limits here are handled
                // together as a single tweak with one name.
                SimplePerformanceItem simpleItemNetworkDownload = new SimplePerformanceItem();
                simpleItemNetworkDownload.Name = "WinOpta.Performance.Network.SimultaneousDownloads";
                simpleItemNetworkDownload.Description = "WinOpta.Performance.Network.SimultaneousDownloads.Description";
                // MaxConnectionsPerServer here and MaxConnectionsPer1_0Server next both take the
                // numbers 128 and 10, in that order.
                RegKeyItem regKeyItemNetworkDownloadMax = new RegKeyItem(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings", "MaxConnectionsPerServer", RegistryValueKind.DWord, Operation.create, 128, 10, null);
                RegKeyItem regKeyItemNetworkDownloadMax1_0 = new RegKeyItem(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings", "MaxConnectionsPer1_0Server", RegistryValueKind.DWord, Operation.create, 128, 10, null);

                simpleItemNetworkDownload.addRegKeyItem(regKeyItemNetworkDownloadMax);
                simpleItemNetworkDownload.addRegKeyItem(regKeyItemNetworkDownloadMax1_0);

                p_items.addNetworkItem(simpleItemNetworkDownload);
            }
            catch (Exception)
            {
            }
            // ---------- Search for orphan shortcuts
            try
            {
                // The same value name is written in two hives, current user and local machine, so
                // the single item covers both policy scopes.
                SimplePerformanceItem simpleItemNetworkOrphanShortcut = new SimplePerformanceItem();
                simpleItemNetworkOrphanShortcut.Name = "WinOpta.Performance.Network.OrphanShortcuts";
                simpleItemNetworkOrphanShortcut.Description = "WinOpta.Performance.Network.OrphanShortcuts.Description";
                RegKeyItem regKeyItemNetworkOrphanShortcutUser = new RegKeyItem(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "LinkResolveIgnoreLinkInfo", RegistryValueKind.DWord, Operation.create, 0, 1, null);								
                RegKeyItem regKeyItemNetworkOrphanShortcutMachine = new RegKeyItem(Registry.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "LinkResolveIgnoreLinkInfo", RegistryValueKind.DWord, Operation.create, 0, 1, null); 

                simpleItemNetworkOrphanShortcut.addRegKeyItem(regKeyItemNetworkOrphanShortcutUser);
                simpleItemNetworkOrphanShortcut.addRegKeyItem(regKeyItemNetworkOrphanShortcutMachine);

                p_items.addNetworkItem(simpleItemNetworkOrphanShortcut);
            }
            catch (Exception)
            {
            }
            // ------------ NTFS optimize
            // -------- last access entry
            try
            {
                // NtfsDisableLastAccessUpdate is listed twice, under CurrentControlSet and under
                // ControlSet001, each time with the pair 0 and 1 and Operation.change.
                SimplePerformanceItem simpleItemNtfsEntry = new SimplePerformanceItem();
                simpleItemNtfsEntry.Name = "WinOpta.Performance.Ntfs.AccessTime";
                simpleItemNtfsEntry.Description = "WinOpta.Performance.Ntfs.AccessTime.Description";
                RegKeyItem regKeyItemNtfsEntry = new RegKeyItem(Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\FileSystem", "NtfsDisableLastAccessUpdate", RegistryValueKind.DWord, Operation.change, 0, 1, null);	
                RegKeyItem regKeyItemNtfsEntryControl = new RegKeyItem(Registry.LocalMachine, @"SYSTEM\ControlSet001\Control\FileSystem", "NtfsDisableLastAccessUpdate", RegistryValueKind.DWord, Operation.change, 0, 1, null);

                simpleItemNtfsEntry.addRegKeyItem(regKeyItemNtfsEntry);
                simpleItemNtfsEntry.addRegKeyItem(regKeyItemNtfsEntryControl);

                p_items.addNtfsItem(simpleItemNtfsEntry);
            }
            catch (Exception)
            {
            }
            // --------- Finding orphan shortcuts
            try
            {
                // Three RegKeyItems: NoResolveSearch for the current user, and NoResolveTrack in
                // both the current-user and the local-machine policy keys.
                SimplePerformanceItem simpleItemNtfsOrphanFind = new SimplePerformanceItem();
                simpleItemNtfsOrphanFind.Name = "WinOpta.Performance.Ntfs.NoOrphanShortcutSearch";
                simpleItemNtfsOrphanFind.Description = "WinOpta.Performance.Ntfs.NoOrphanShortcutSearch.Description";
                RegKeyItem regKeyItemNtfsOrphanFind = new RegKeyItem(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "NoResolveSearch", RegistryValueKind.DWord, Operation.create, "/", 1, null);										
                RegKeyItem regKeyItemNtfsOrphanFind2 = new RegKeyItem(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "NoResolveTrack",RegistryValueKind.DWord, Operation.create, "/", 1,null); 				
                RegKeyItem regKeyItemNtfsOrphanFind3 = new RegKeyItem(Registry.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "NoResolveTrack", RegistryValueKind.DWord, Operation.create, "/", 1, null); 				

                simpleItemNtfsOrphanFind.addRegKeyItem(regKeyItemNtfsOrphanFind);
                simpleItemNtfsOrphanFind.addRegKeyItem(regKeyItemNtfsOrphanFind2);
                simpleItemNtfsOrphanFind.addRegKeyItem(regKeyItemNtfsOrphanFind3);

                p_items.addNtfsItem(simpleItemNtfsOrphanFind);
            }
            catch (Exception)
            {
            }
            // ---------- name creation
            try
            {
                // A single machine-wide value, NtfsDisable8dot3NameCreation, with the pair 0 and
                // 1.
                SimplePerformanceItem simpleItemNtfsName = new SimplePerformanceItem();
                simpleItemNtfsName.Name = "WinOpta.Performance.Ntfs.NameCreation";
                simpleItemNtfsName.Description = "WinOpta.Performance.Ntfs.NameCreation.Description";
                RegKeyItem regKeyItemNtfsName = new RegKeyItem(Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\FileSystem", "NtfsDisable8dot3NameCreation", RegistryValueKind.DWord, Operation.change, 0, 1, null);

                simpleItemNtfsName.addRegKeyItem(regKeyItemNtfsName);

                p_items.addNtfsItem(simpleItemNtfsName);
            }
            catch (Exception)
            {
            }
                // -------------- RAM
            // ---------- ram swapping
            try
            {
                // Like the NTFS access-time entry, DisablePagingExecutive is written under both
                // ControlSet001 and CurrentControlSet as one item.
                SimplePerformanceItem simpleItemRamSwap = new SimplePerformanceItem();
                simpleItemRamSwap.Name = "WinOpta.Performance.Ram.SwapDisable";
                simpleItemRamSwap.Description = "WinOpta.Performance.Ram.SwapDisable.Description";
                RegKeyItem regKeyItemRamSwapControl = new RegKeyItem(Registry.LocalMachine, @"SYSTEM\ControlSet001\Control\Session Manager\Memory Management", "DisablePagingExecutive", RegistryValueKind.DWord, Operation.change, 0, 1, null);
                RegKeyItem regKeyItemRamSwapCurrent = new RegKeyItem(Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Session Manager\Memory Management", "DisablePagingExecutive", RegistryValueKind.DWord, Operation.change, 0, 1, null);

                simpleItemRamSwap.addRegKeyItem(regKeyItemRamSwapControl);
                simpleItemRamSwap.addRegKeyItem(regKeyItemRamSwapCurrent);

                p_items.addRamItem(simpleItemRamSwap);
            }
            catch (Exception)
            {
            }
            // ---------- unload dlls
            try
            {
                SimplePerformanceItem simpleItemRamDLLUnload = new SimplePerformanceItem();
                simpleItemRamDLLUnload.Name = "WinOpta.Performance.Ram.DLLUnload";
                simpleItemRamDLLUnload.Description = "WinOpta.Performance.Ram.DLLUnload.Description";
                // Here the number comes first and the string second, the reverse of NoNetCrawling
                // above; RegKeyItem receives the two values in exactly this order.
                RegKeyItem regKeyItemRamDLLUnload = new RegKeyItem(Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer", "AlwaysUnloadDLL", RegistryValueKind.DWord, Operation.create, 1, "/", null);                
                
                simpleItemRamDLLUnload.addRegKeyItem(regKeyItemRamDLLUnload);

                p_items.addRamItem(simpleItemRamDLLUnload);
            }
            catch (Exception)
            {
            }
            // ------------ fetching
            // ------------ 2-SuperFetch und 3-Prefeching  
            if (WinOpta.Classes.Base.WindowsVersionInfo.Version == WinOpta.Classes.Base.WindowsVersion.WinVista || WinOpta.Classes.Base.WindowsVersionInfo.Version == WinOpta.Classes.Base.WindowsVersion.Win7)
            {
                // Built only when WindowsVersionInfo reports Vista or Windows 7; on any other
                // version the RAM group lacks this entry.
                try
                {
                    KomplexPerformanceItem komplItemRamPrefetch = new KomplexPerformanceItem();
                    komplItemRamPrefetch.Name = "WinOpta.Performance.Ram.Prefeching";
                    komplItemRamPrefetch.Description = "WinOpta.Performance.Ram.Prefeching.Description";
                    // EnableSuperFetch and EnablePrefetcher share the candidate list 0, 1, 2 and
                    // 3, and both belong to this one item.
                    RegKeyItem regKeyItemRamPrefetch = new RegKeyItem(Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Session Manager\Memory Management\PrefetchParameters", "EnableSuperFetch", RegistryValueKind.DWord, Operation.change, new List<Object>() { 0, 1, 2, 3 }, null);
                    RegKeyItem regKeyItemRamPrefetch2 = new RegKeyItem(Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Session Manager\Memory Management\PrefetchParameters", "EnablePrefetcher", RegistryValueKind.DWord, Operation.change, new List<Object>() { 0, 1, 2, 3 }, null);

                    // The four labels map to 0 through 3 in order. Every entry passes false,
                    // unlike the two boot timeout items.
                    komplItemRamPrefetch.addRegValues("WinOpta.Performance.Ram.Prefeching.Deactivated", 0, false);
                    komplItemRamPrefetch.addRegValues("WinOpta.Performance.Ram.Prefeching.Applications", 1, false);
                    komplItemRamPrefetch.addRegValues("WinOpta.Performance.Ram.Prefeching.Booting", 2, false);
                    komplItemRamPrefetch.addRegValues("WinOpta.Performance.Ram.Prefeching.Both", 3, false);

                    komplItemRamPrefetch.addRegKeyItem(regKeyItemRamPrefetch);
                    komplItemRamPrefetch.addRegKeyItem(regKeyItemRamPrefetch2);

                    p_items.addRamItem(komplItemRamPrefetch);
                }
                catch (Exception)
                {
                }
            }
                // ---------- System
            // ----------- Start Menu showing delay
            try
            {
                // Time and Milliseconds are both set. Windows reads MenuShowDelay in milliseconds,
                // so the candidates span 0 to 4 seconds.
                KomplexPerformanceItem komplItemSystemShowDelay = new KomplexPerformanceItem();
                komplItemSystemShowDelay.Name = "WinOpta.Performance.System.StartMenuDelay";
                komplItemSystemShowDelay.Description = "WinOpta.Performance.System.StartMenuDelay.Description";
                komplItemSystemShowDelay.Time = true;
                komplItemSystemShowDelay.Milliseconds = true;

                // A string-kind value with Operation.create; the candidates 0 to 4000 equal the
                // addRegValues numbers below.
                RegKeyItem regKeyItemSystemShowDelay = new RegKeyItem(Registry.CurrentUser, @"Control Panel\Desktop", "MenuShowDelay", RegistryValueKind.String, Operation.create, new List<Object>() { 0, 400, 1000, 2000, 3000, 4000 }, null);

                // All six choices pass false as the third argument.
                komplItemSystemShowDelay.addRegValues("WinOpta.Performance.Seconds", 0, false);
                komplItemSystemShowDelay.addRegValues("WinOpta.Performance.Seconds", 400, false);
                komplItemSystemShowDelay.addRegValues("WinOpta.Performance.Seconds", 1000, false);
                komplItemSystemShowDelay.addRegValues("WinOpta.Performance.Seconds", 2000, false);
                komplItemSystemShowDelay.addRegValues("WinOpta.Performance.Seconds", 3000, false);
                komplItemSystemShowDelay.addRegValues("WinOpta.Performance.Seconds", 4000, false);

                komplItemSystemShowDelay.addRegKeyItem(regKeyItemSystemShowDelay);

                p_items.addSystemItem(komplItemSystemShowDelay);
            }
            catch (Exception)
            {
            }
            // ---------- Event function calls
            try
            {
                // Two values under WBEM\CIMOM, EnableEvents as a DWord and Logging as a string.
                // Both are given the numbers 1 and 0.
                SimplePerformanceItem simpleItemSystemWMIEvent = new SimplePerformanceItem();
                simpleItemSystemWMIEvent.Name = "WinOpta.Performance.System.EventLogging";
                simpleItemSystemWMIEvent.Description = "WinOpta.Performance.System.EventLogging.Description";
                RegKeyItem regKeyItemSystemWMIEvent = new RegKeyItem(Registry.LocalMachine, @"SOFTWARE\Microsoft\WBEM\CIMOM", "EnableEvents", RegistryValueKind.DWord, Operation.change, 1, 0, null);
                RegKeyItem regKeyItemSystemWMIEvent2 = new RegKeyItem(Registry.LocalMachine, @"SOFTWARE\Microsoft\WBEM\CIMOM", "Logging", RegistryValueKind.String, Operation.change, 1, 0, null);

                simpleItemSystemWMIEvent.addRegKeyItem(regKeyItemSystemWMIEvent);
                simpleItemSystemWMIEvent.addRegKeyItem(regKeyItemSystemWMIEvent2);

                p_items.addSystemItem(simpleItemSystemWMIEvent);
            }
            catch (Exception)
            {
            }
            // ---------- Aero Peek delaying
            if (WinOpta.Classes.Base.WindowsVersionInfo.Version == WinOpta.Classes.Base.WindowsVersion.Win7)
            {
                // Built only when the version is Windows 7, a narrower check than the one for the
                // prefetch and Aero items.
                try
                {
                    KomplexPerformanceItem komplItemSystemPeekDelay = new KomplexPerformanceItem();
                    komplItemSystemPeekDelay.Name = "WinOpta.Performance.System.AeroPeekDelay";
                    komplItemSystemPeekDelay.Description = "WinOpta.Performance.System.AeroPeekDelay.Description";
                    // Time is set but Milliseconds is not assigned here, unlike the start-menu
                    // item, although both use candidate numbers in the same range.
                    komplItemSystemPeekDelay.Time = true;

                    // DesktopLivePreviewHoverTime as a DWord with Operation.create for the current
                    // user; six candidates, each added with false.
                    RegKeyItem regKeyItemSystemPeekDelay = new RegKeyItem(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "DesktopLivePreviewHoverTime", RegistryValueKind.DWord, Operation.create, new List<Object>() { 0, 500, 1000, 2000, 3000, 4000 }, null);

                    komplItemSystemPeekDelay.addRegValues("WinOpta.Performance.Seconds", 0, false);
                    komplItemSystemPeekDelay.addRegValues("WinOpta.Performance.Seconds", 500, false);
                    komplItemSystemPeekDelay.addRegValues("WinOpta.Performance.Seconds", 1000, false);
                    komplItemSystemPeekDelay.addRegValues("WinOpta.Performance.Seconds", 2000, false);
                    komplItemSystemPeekDelay.addRegValues("WinOpta.Performance.Seconds", 3000, false);
                    komplItemSystemPeekDelay.addRegValues("WinOpta.Performance.Seconds", 4000, false);

                    komplItemSystemPeekDelay.addRegKeyItem(regKeyItemSystemPeekDelay);

                    p_items.addSystemItem(komplItemSystemPeekDelay);
                }
                catch (Exception)
                {
                }
            }
                // ---------- Visual
            // ---------- Deactivating window creation and maximizing animation
            try
            {
                // The visual group starts here. MinAnimate is a string value under WindowMetrics
                // with the pair 1 and 0.
                SimplePerformanceItem simpleItemVisualWindowAndMinMaxAnimation = new SimplePerformanceItem();
                simpleItemVisualWindowAndMinMaxAnimation.Name = "WinOpta.Performance.Visual.MinMaxAnimation";
                simpleItemVisualWindowAndMinMaxAnimation.Description = "WinOpta.Performance.Visual.MinMaxAnimation.Description";
                RegKeyItem regKeyItemVisualWindowAndMinMaxAnimation = new RegKeyItem(Registry.CurrentUser, @"Control Panel\Desktop\WindowMetrics", "MinAnimate", RegistryValueKind.String, Operation.change, 1, 0, null);

                simpleItemVisualWindowAndMinMaxAnimation.addRegKeyItem(regKeyItemVisualWindowAndMinMaxAnimation);

                p_items.addVisualItem(simpleItemVisualWindowAndMinMaxAnimation);
            }
            catch (Exception)
            {
            }
            // ---------- Mouse Cursor shadow
            try
            {
                // MaskPerformanceItem gets no RegKeyItem in this method; it is configured only
                // through Position.
                MaskPerformanceItem maskItemVisualCursorShadow = new MaskPerformanceItem();
                maskItemVisualCursorShadow.Name = "WinOpta.Performance.Visual.MouseCursorShadow";
                maskItemVisualCursorShadow.Description = "WinOpta.Performance.Visual.MouseCursorShadow.Description";
                // Position is set to 13; how that number is used is decided by the item's own
                // class.
                maskItemVisualCursorShadow.Position = 13;

                p_items.addVisualItem(maskItemVisualCursorShadow);
            }
            catch (Exception)
            {
            }
            // ---------- Moving Window content
            try
            {
                // DragFullWindows is another string value under Control Panel\Desktop, with the
                // pair 1 and 0.
                SimplePerformanceItem simpleItemVisualMoveContent = new SimplePerformanceItem();
                simpleItemVisualMoveContent.Name = "WinOpta.Performance.Visual.MovingContent";
                simpleItemVisualMoveContent.Description = "WinOpta.Performance.Visual.MovingContent.Description";
                RegKeyItem regKeyItemVisualMoveContent = new RegKeyItem(Registry.CurrentUser, @"Control Panel\Desktop", "DragFullWindows", RegistryValueKind.String, Operation.change, 1, 0, null);
                
                simpleItemVisualMoveContent.addRegKeyItem(regKeyItemVisualMoveContent);

                p_items.addVisualItem(simpleItemVisualMoveContent);
            }
            catch (Exception)
            {
            }
            // ---------- Aero Deactivation
            if (WinOpta.Classes.Base.WindowsVersionInfo.Version == WinOpta.Classes.Base.WindowsVersion.Win7 || WinOpta.Classes.Base.WindowsVersionInfo.Version == WinOpta.Classes.Base.WindowsVersion.WinVista)
            {
                try
                {
                    // ServicePerformanceItem targets a Windows service by its service name instead
                    // of a registry value. This item is built only on Windows 7 or Vista.
                    ServicePerformanceItem serviceItemVisualAero = new ServicePerformanceItem();
                    serviceItemVisualAero.Name = "WinOpta.Performance.Visual.Aero";
                    serviceItemVisualAero.Description = "WinOpta.Performance.Visual.Aero.Description";
                    serviceItemVisualAero.ServiceName = "UxSms";

                    p_items.addVisualItem(serviceItemVisualAero);
                }
                catch (Exception)
                {
                }
            }
            // ---------- Visual Design
            try
            {
                // Built on every version, unlike the version-checked service item above; it names
                // the Themes service.
                ServicePerformanceItem serviceItemVisualDesign = new ServicePerformanceItem();
                serviceItemVisualDesign.Name = "WinOpta.Performance.Visual.WindowsDesigns";
                serviceItemVisualDesign.Description = "WinOpta.Performance.Visual.WindowsDesigns.Description";
                serviceItemVisualDesign.ServiceName = "Themes";

                p_items.addVisualItem(serviceItemVisualDesign);
            }
            catch (Exception)
            {
            }
            
            // The problem group has this single entry, the only one in the list that writes under
            // HKEY_CLASSES_ROOT, on the IsShortcut value of the lnkfile key.
            try
            {
                SimplePerformanceItem simpleItemProblemShortcutArrow = new SimplePerformanceItem();
                simpleItemProblemShortcutArrow.Name = "WinOpta.Performance.Problems.DisableShortcutArrows";
                simpleItemProblemShortcutArrow.Description = "WinOpta.Performance.Problems.DisableShortcutArrows.Description";

                RegKeyItem regKeyItemProblemShortcutArrow = new RegKeyItem(Registry.ClassesRoot, @"lnkfile", "IsShortcut", RegistryValueKind.String, Operation.create, "", "/", null);

                simpleItemProblemShortcutArrow.addRegKeyItem(regKeyItemProblemShortcutArrow);

                // Problem items are applied by the Problem page and, in the full apply, in the
                // same pass as the visual items and after them.
                p_items.addProblemItem(simpleItemProblemShortcutArrow);
            }
            catch (Exception)
            {
            }
            
            // Removing first and then adding keeps exactly one subscription when Update rebuilds
            // the list more than once. Removing a handler that is not attached does nothing, and a
            // new delegate for the same method and target compares equal, so the removal finds the
            // earlier one.
            p_items.BackupItem -= new WinOpta.Classes.Backup.WinOptaBackupEventHandler(p_items_BackupItem);
            p_items.BackupItem += new WinOpta.Classes.Backup.WinOptaBackupEventHandler(p_items_BackupItem);
        }

        /// <summary>
        /// Handles the BackupItem-Event of WinOptaPerformanceItems
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The information, about the event.</param>
        /// <returns>Allways returns true.</returns>
        bool p_items_BackupItem(object sender, Classes.Backup.WinOptaBackupEventArgs e)
        {
            // Forwards the raised item to the inherited Backup; this is how backups started by
            // items reach the category.
            Backup(e.item);
            // The return value is fixed, so the raiser gets true whatever Backup did.
            return true;
        }

        /// <summary>
        /// Sets the recommendation for a SimpleCategoryItem from a WinOptaAdviser.
        /// </summary>
        /// <param name="item">The WinOptaRecommendation, that specifies, how the SimpleCategoryItem should be optimized.</param>
        public override void SetRecommendation(WinOpta.Classes.Base.WinOptaCategoryItem item)
        {
            // Null items and items that are not PerformanceItem are ignored without notice.
            if (item != null)
            {
                PerformanceItem performanceItem = item as PerformanceItem;
                if (performanceItem != null)
                {
                    // The incoming item only carries the recommendation. The match is made by
                    // Name, and the recommendation is copied onto the collection's own item, so an
                    // unknown name changes nothing.
                    PerformanceItem internalItem = p_items.GetItemByName(performanceItem.Name);
                    if (internalItem != null)
                    {
                        internalItem.SetRecommendation(performanceItem);
                        // Ignore status is refreshed only when an IgnoreList is set; otherwise the
                        // item's Ignored flag stays as it was.
                        if (IgnoreList != null)
                        {
                            // Looked up by the internal item's name with typeof(PerformanceItem)
                            // as the type key, whatever the item's concrete subclass is.
                            bool ignored = this.IgnoreList.CheckIgnoreStatus(internalItem.Name, typeof(PerformanceItem));
                            // Written only on change, so the Ignored setter runs only when the
                            // status actually differs.
                            if (internalItem.Ignored != ignored)
                                internalItem.Ignored = ignored;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the recommendation for the current category.
        /// </summary>
        public override void ClearRecommendations()
        {
            // Guards against a null collection and a null boot list, then sets Recommendation to
            // null on each item of the boot list.
            if (p_items != null && p_items.BootItems != null)
                foreach (PerformanceItem item in p_items.BootItems)
                    item.Recommendation = null;
        }

        /// <summary>
        /// Updates the WinOptaPerformance, means it creates the items of the performance category.
        /// </summary>
        protected override bool Update()
        {
            // Clearing first keeps repeated updates from appending a second copy of every item.
            if (p_items != null)
                p_items.clear();
            // The rebuild checks the current Windows version again, so version-specific items are
            // chosen afresh on each update.
            createPerformanceItemList();
            // Blocks the calling thread in 2-second steps. The loop ends only when Updating turns
            // false or services is null; with services null it is skipped entirely.
            while (services != null && services.Updating)
                System.Threading.Thread.Sleep(2000);
            // Runs after the wait, so the collection reads a services object that has finished
            // updating; services is passed even when it is null.
            p_items.setRecommendation(services);

            // Always reports true; failures while building items were swallowed earlier.
            return true;
        }

        /// <summary>
        /// Applies the current recommendations of the items.
        /// </summary>
        public override bool ApplyRecommendations()
        {
            // Collects every change item returned, so the finally block can back them up even when
            // a later item throws.
            List<WinOpta.Classes.Base.WinOptaCategoryItem> changedItems = new List<WinOpta.Classes.Base.WinOptaCategoryItem>();
            try
            {
                // Starts at true and is only ever ANDed afterwards, so one failed item makes the
                // whole call report failure. Example: three items that return changes with success
                // true, false and true give true & true & false & true = false.
                m_OperationSucceeded = true;
                // A null group is replaced by an empty list, so a missing group is skipped instead
                // of throwing.
                foreach (PerformanceItem item in this.Items.BootItems ?? new List<PerformanceItem>())
                {
                    // Service items are called through a ServicePerformanceItem reference. This
                    // selects a different method only if that type hides ApplyRecommendation with
                    // new; with an override both branches reach the same method.
                    if (item is ServicePerformanceItem)
                    {
                        ServicePerformanceItem serviceItem = (ServicePerformanceItem)item;
                        WinOpta.Classes.Base.WinOptaCategoryItem serviceCategoryItem = serviceItem.ApplyRecommendation();
                        if (serviceCategoryItem != null)
                        {
                            changedItems.Add(serviceCategoryItem);
                            // Status counts only for items that returned a change; an item
                            // returning null leaves the flag untouched.
                            m_OperationSucceeded &= item.OperationSucceeded;
                        }
                    }
                    else
                    {
                        // For other items a null result means nothing was changed, and nothing is
                        // added for backup.
                        WinOpta.Classes.Base.WinOptaCategoryItem performanceItem = item.ApplyRecommendation();
                        if (performanceItem != null)
                        {
                            changedItems.Add(performanceItem);
                            m_OperationSucceeded &= item.OperationSucceeded;
                        }
                    }
                }

                // Groups run in a fixed order: boot, network, NTFS, RAM, system, then visual and
                // problems. If a later group throws, the earlier ones are already changed, and
                // their changes are still backed up.
                foreach (PerformanceItem item in this.Items.NetworkItems ?? new List<PerformanceItem>())
                {
                    if (item is ServicePerformanceItem)
                    {
                        ServicePerformanceItem serviceItem = (ServicePerformanceItem)item;
                        WinOpta.Classes.Base.WinOptaCategoryItem serviceCategoryItem = serviceItem.ApplyRecommendation();
                        if (serviceCategoryItem != null)
                        {
                            changedItems.Add(serviceCategoryItem);
                            m_OperationSucceeded &= item.OperationSucceeded;
                        }
                    }
                    else
                    {
                        WinOpta.Classes.Base.WinOptaCategoryItem performanceItem = item.ApplyRecommendation();
                        if (performanceItem != null)
                        {
                            changedItems.Add(performanceItem);
                            m_OperationSucceeded &= item.OperationSucceeded;
                        }
                    }
                }

                // The NTFS group follows the same pattern and the same status rule as the groups
                // before it.
                foreach (PerformanceItem item in this.Items.NtfsItems ?? new List<PerformanceItem>())
                {
                    if (item is ServicePerformanceItem)
                    {
                        ServicePerformanceItem serviceItem = (ServicePerformanceItem)item;
                        WinOpta.Classes.Base.WinOptaCategoryItem serviceCategoryItem = serviceItem.ApplyRecommendation();
                        if (serviceCategoryItem != null)
                        {
                            changedItems.Add(serviceCategoryItem);
                            m_OperationSucceeded &= item.OperationSucceeded;
                        }
                    }
                    else
                    {
                        WinOpta.Classes.Base.WinOptaCategoryItem performanceItem = item.ApplyRecommendation();
                        if (performanceItem != null)
                        {
                            changedItems.Add(performanceItem);
                            m_OperationSucceeded &= item.OperationSucceeded;
                        }
                    }
                }

                // -------------- RAM
                foreach (PerformanceItem item in this.Items.RamItems ?? new List<PerformanceItem>())
                {
                    // RAM items, including the prefetch item on Vista and Windows 7, are handled
                    // with the same service branch as every other group.
                    if (item is ServicePerformanceItem)
                    {
                        ServicePerformanceItem serviceItem = (ServicePerformanceItem)item;
                        WinOpta.Classes.Base.WinOptaCategoryItem serviceCategoryItem = serviceItem.ApplyRecommendation();
                        if (serviceCategoryItem != null)
                        {
                            changedItems.Add(serviceCategoryItem);
                            m_OperationSucceeded &= item.OperationSucceeded;
                        }
                    }
                    else
                    {
                        WinOpta.Classes.Base.WinOptaCategoryItem performanceItem = item.ApplyRecommendation();
                        if (performanceItem != null)
                        {
                            changedItems.Add(performanceItem);
                            m_OperationSucceeded &= item.OperationSucceeded;
                        }
                    }
                }

                // -------------- System
                foreach (PerformanceItem item in this.Items.SystemItems ?? new List<PerformanceItem>())
                {
                    // System items, including the boot-listed timeout items' neighbours in the
                    // system page, follow the same rule: only non-null results count toward the
                    // flag.
                    if (item is ServicePerformanceItem)
                    {
                        ServicePerformanceItem serviceItem = (ServicePerformanceItem)item;
                        WinOpta.Classes.Base.WinOptaCategoryItem serviceCategoryItem = serviceItem.ApplyRecommendation();
                        if (serviceCategoryItem != null)
                        {
                            changedItems.Add(serviceCategoryItem);
                            m_OperationSucceeded &= item.OperationSucceeded;
                        }
                    }
                    else
                    {
                        WinOpta.Classes.Base.WinOptaCategoryItem performanceItem = item.ApplyRecommendation();
                        if (performanceItem != null)
                        {
                            changedItems.Add(performanceItem);
                            m_OperationSucceeded &= item.OperationSucceeded;
                        }
                    }
                }

                // -------------- Visual, then Problems
                foreach (PerformanceItem item in (this.Items.VisualItems ?? new List<PerformanceItem>()).Concat(this.Items.ProblemItems ?? new List<PerformanceItem>()))
                {
                    // Concat chains the visual and problem lists into one pass, each guarded
                    // against null first, so visual items run before problem items.
                    if (item is ServicePerformanceItem)
                    {
                        ServicePerformanceItem serviceItem = (ServicePerformanceItem)item;
                        WinOpta.Classes.Base.WinOptaCategoryItem serviceCategoryItem = serviceItem.ApplyRecommendation();
                        if (serviceCategoryItem != null)
                        {
                            changedItems.Add(serviceCategoryItem);
                            m_OperationSucceeded &= item.OperationSucceeded;
                        }
                    }
                    else
                    {
                        WinOpta.Classes.Base.WinOptaCategoryItem performanceItem = item.ApplyRecommendation();
                        if (performanceItem != null)
                        {
                            changedItems.Add(performanceItem);
                            m_OperationSucceeded &= item.OperationSucceeded;
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception)
            {
                // Any other exception marks the whole call failed. A ThreadAbortException is
                // caught separately and leaves the flag as it was; on .NET Framework the runtime
                // re-raises it at the end of that catch, so the return below is then not reached.
                m_OperationSucceeded = false;
            }
            finally
            {
                // Runs on success, failure and abort alike, so changes made before an exception
                // are still backed up.
                backupRecommendedChanges(changedItems);
            }

            // Returns the inherited status flag, so its value after the call equals the return
            // value.
            return m_OperationSucceeded;
        }

        /// <summary>
        /// Applies the current recommendations of the items.
        /// </summary>
        public bool ApplyRecommendations(WinOpta.Classes.Base.SelectedPage page)
        {
            // Page-limited variant of the method above, with the same status and backup rules, but
            // only the group of the given page runs.
            List<WinOpta.Classes.Base.WinOptaCategoryItem> changedItems = new List<WinOpta.Classes.Base.WinOptaCategoryItem>();
            try
            {
                // Reset to true for each call, so the result reflects only the items of this page.
                m_OperationSucceeded = true;
                // Each case walks one group. Unlike the full overload the lists are not
                // null-guarded, so a null group throws NullReferenceException, which the catch
                // below turns into failure.
                switch (page)
                {
                    case WinOpta.Classes.Base.SelectedPage.Boot:
                        // Boot page: also covers the timeout item named under System, because it
                        // was added to the boot list.
                        foreach (PerformanceItem item in this.Items.BootItems)
                        {
                            if (item is ServicePerformanceItem)
                            {
                                ServicePerformanceItem serviceItem = (ServicePerformanceItem)item;
                                WinOpta.Classes.Base.WinOptaCategoryItem serviceCategoryItem = serviceItem.ApplyRecommendation();
                                if (serviceCategoryItem != null)
                                {
                                    changedItems.Add(serviceCategoryItem);
                                    m_OperationSucceeded &= item.OperationSucceeded;
                                }
                            }
                            else
                            {
                                WinOpta.Classes.Base.WinOptaCategoryItem performanceItem = item.ApplyRecommendation();
                                if (performanceItem != null)
                                {
                                    changedItems.Add(performanceItem);
                                    m_OperationSucceeded &= item.OperationSucceeded;
                                }
                            }
                        }
                        break;
                    // Network page: the three network items, each applied and counted as in the
                    // boot case.
                    case WinOpta.Classes.Base.SelectedPage.Network:
                        foreach (PerformanceItem item in this.Items.NetworkItems)
                        {
                            if (item is ServicePerformanceItem)
                            {
                                ServicePerformanceItem serviceItem = (ServicePerformanceItem)item;
                                WinOpta.Classes.Base.WinOptaCategoryItem serviceCategoryItem = serviceItem.ApplyRecommendation();
                                if (serviceCategoryItem != null)
                                {
                                    changedItems.Add(serviceCategoryItem);
                                    m_OperationSucceeded &= item.OperationSucceeded;
                                }
                            }
                            else
                            {
                                WinOpta.Classes.Base.WinOptaCategoryItem performanceItem = item.ApplyRecommendation();
                                if (performanceItem != null)
                                {
                                    changedItems.Add(performanceItem);
                                    m_OperationSucceeded &= item.OperationSucceeded;
                                }
                            }
                        }
                        break;
                    // NTFS page: same loop body as the other cases, over the NTFS list.
                    case WinOpta.Classes.Base.SelectedPage.Ntfs:
                        foreach (PerformanceItem item in this.Items.NtfsItems)
                        {
                            if (item is ServicePerformanceItem)
                            {
                                ServicePerformanceItem serviceItem = (ServicePerformanceItem)item;
                                WinOpta.Classes.Base.WinOptaCategoryItem serviceCategoryItem = serviceItem.ApplyRecommendation();
                                if (serviceCategoryItem != null)
                                {
                                    changedItems.Add(serviceCategoryItem);
                                    m_OperationSucceeded &= item.OperationSucceeded;
                                }
                            }
                            else
                            {
                                WinOpta.Classes.Base.WinOptaCategoryItem performanceItem = item.ApplyRecommendation();
                                if (performanceItem != null)
                                {
                                    changedItems.Add(performanceItem);
                                    m_OperationSucceeded &= item.OperationSucceeded;
                                }
                            }
                        }
                        break;
                    // RAM page: the prefetch item appears here only on Vista and Windows 7.
                    case WinOpta.Classes.Base.SelectedPage.Ram:
                        // -------------- RAM
                        foreach (PerformanceItem item in this.Items.RamItems)
                        {
                            if (item is ServicePerformanceItem)
                            {
                                ServicePerformanceItem serviceItem = (ServicePerformanceItem)item;
                                WinOpta.Classes.Base.WinOptaCategoryItem serviceCategoryItem = serviceItem.ApplyRecommendation();
                                if (serviceCategoryItem != null)
                                {
                                    changedItems.Add(serviceCategoryItem);
                                    m_OperationSucceeded &= item.OperationSucceeded;
                                }
                            }
                            else
                            {
                                WinOpta.Classes.Base.WinOptaCategoryItem performanceItem = item.ApplyRecommendation();
                                if (performanceItem != null)
                                {
                                    changedItems.Add(performanceItem);
                                    m_OperationSucceeded &= item.OperationSucceeded;
                                }
                            }
                        }
                        break;
                    // System page: on Windows 7 this also includes the preview delay item.
                    case WinOpta.Classes.Base.SelectedPage.System:
                        // -------------- System
                        foreach (PerformanceItem item in this.Items.SystemItems)
                        {
                            if (item is ServicePerformanceItem)
                            {
                                ServicePerformanceItem serviceItem = (ServicePerformanceItem)item;
                                WinOpta.Classes.Base.WinOptaCategoryItem serviceCategoryItem = serviceItem.ApplyRecommendation();
                                if (serviceCategoryItem != null)
                                {
                                    changedItems.Add(serviceCategoryItem);
                                    m_OperationSucceeded &= item.OperationSucceeded;
                                }
                            }
                            else
                            {
                                WinOpta.Classes.Base.WinOptaCategoryItem performanceItem = item.ApplyRecommendation();
                                if (performanceItem != null)
                                {
                                    changedItems.Add(performanceItem);
                                    m_OperationSucceeded &= item.OperationSucceeded;
                                }
                            }
                        }
                        break;
                    // The Visual page covers visual items only; problem items need the Problem
                    // page here, while the full overload runs both in one pass.
                    case WinOpta.Classes.Base.SelectedPage.Visual:
                        // -------------- Visual
                        foreach (PerformanceItem item in this.Items.VisualItems)
                        {
                            if (item is ServicePerformanceItem)
                            {
                                ServicePerformanceItem serviceItem = (ServicePerformanceItem)item;
                                WinOpta.Classes.Base.WinOptaCategoryItem serviceCategoryItem = serviceItem.ApplyRecommendation();
                                if (serviceCategoryItem != null)
                                {
                                    changedItems.Add(serviceCategoryItem);
                                    m_OperationSucceeded &= item.OperationSucceeded;
                                }
                            }
                            else
                            {
                                WinOpta.Classes.Base.WinOptaCategoryItem performanceItem = item.ApplyRecommendation();
                                if (performanceItem != null)
                                {
                                    changedItems.Add(performanceItem);
                                    m_OperationSucceeded &= item.OperationSucceeded;
                                }
                            }
                        }
                        break;
                    // Problem page: walks the problem list, which createPerformanceItemList fills
                    // with one item.
                    case WinOpta.Classes.Base.SelectedPage.Problem:
                        foreach (PerformanceItem item in this.Items.ProblemItems)
                        {
                            if (item is ServicePerformanceItem)
                            {
                                ServicePerformanceItem serviceItem = (ServicePerformanceItem)item;
                                WinOpta.Classes.Base.WinOptaCategoryItem serviceCategoryItem = serviceItem.ApplyRecommendation();
                                if (serviceCategoryItem != null)
                                {
                                    changedItems.Add(serviceCategoryItem);
                                    m_OperationSucceeded &= item.OperationSucceeded;
                                }
                            }
                            else
                            {
                                WinOpta.Classes.Base.WinOptaCategoryItem performanceItem = item.ApplyRecommendation();
                                if (performanceItem != null)
                                {
                                    changedItems.Add(performanceItem);
                                    m_OperationSucceeded &= item.OperationSucceeded;
                                }
                            }
                        }
                        break;
                    default:
                        // An unknown page changes nothing but still reports failure; the finally
                        // block then backs up an empty list.
                        m_OperationSucceeded = false;
                        break;
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception)
            {
                // Failure from any case, including a null group list, sets the flag to false; the
                // exception itself is not passed on.
                m_OperationSucceeded = false;
            }
            finally
            {
                // Backs up whatever the chosen case changed before any exception occurred.
                backupRecommendedChanges(changedItems);
            }

            // Same inherited flag as the full overload, so the caller may read either the return
            // value or the flag.
            return m_OperationSucceeded;
        }

        /// <summary>
        /// Gets the type of the backup item.
        /// </summary>
        public override Type BackupItemType
        {
            // Matches the cast in Apply: a backup item handed to Apply must be of this type, or
            // Apply reports failure and returns null.
            get { return typeof(WinOptaPerformanceBackupItem); }
        }
    }
}
