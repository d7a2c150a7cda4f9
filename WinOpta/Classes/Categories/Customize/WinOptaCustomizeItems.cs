/*
 * Groups customize settings into thirteen lists, one per area such as mouse, keyboard, boot,
 * taskbar, context menu or UAC. Each list is created on its first add. Every add method appends
 * the item to its area's list and then calls OnItemAdded, so the collection attaches to the item's
 * change, backup and ignore events and raises ItemAdded with itself as sender. Count sums the area
 * lists, and itemRestored reports a restored item to listeners as a change.
 */
using System.Collections.Generic;

using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Customize
{
    /// <summary>
    /// Contains all possible items that would be customized. In most cases all items of these collection has a boolean value, so it´s possible to make it true or false.
    /// </summary>
    public class WinOptaCustomizeItems : WinOptaCategoryItems<CustomizeItem>
    {
        #region-----Felder----
        // felder zum speichern der einzelnen items
        List<CustomizeItem> mouseButtonSettings;
        /// <summary>
        /// Each area list stays null until its first add or until a setter assigns it; Count and
        /// the add methods treat a null list as empty.
        /// </summary>
        List<CustomizeItem> mouseSettings;
        List<CustomizeItem> keyBoardSettings;
        List<CustomizeItem> startMenuSettings;
        List<CustomizeItem> bootSettings;
        List<CustomizeItem> taskbarSettings;
        List<CustomizeItem> desktopSettings;
        List<CustomizeItem> networkSettings;
        List<CustomizeItem> folderSettings;
        List<CustomizeItem> fileSystemSettings;
        List<CustomizeItem> tooltipSettings;
        List<CustomizeItem> contextMenuSettings;
        List<CustomizeItem> uacSettings;
        #endregion---------
        #region-------Eigenschaften--------
        /// <summary>
        /// Setters store the list as given, null included. Items in an assigned list are counted by
        /// Count but never pass through OnItemAdded, so this collection does not re-raise their
        /// events.
        /// </summary>
        public List<CustomizeItem> MouseButtonSettings
        {
            get { return mouseButtonSettings; }
            set { mouseButtonSettings = value; }
        }
        public List<CustomizeItem> MouseSettings
        {
            get { return mouseSettings; }
            set { mouseSettings = value; }
        }

        public List<CustomizeItem> KeyBoardSettings
        {
            get { return keyBoardSettings; }
            set { keyBoardSettings = value; }
        }

        public List<CustomizeItem> StartMenuSettings
        {
            get { return startMenuSettings; }
            set { startMenuSettings = value; }
        }

        public List<CustomizeItem> BootSettings
        {
            get { return bootSettings; }
            set { bootSettings = value; }
        }

        public List<CustomizeItem> TaskbarSettings
        {
            get { return taskbarSettings; }
            set { taskbarSettings = value; }
        }

        public List<CustomizeItem> DesktopSettings
        {
            get { return desktopSettings; }
            set { desktopSettings = value; }
        }

        public List<CustomizeItem> NetworkSettings
        {
            get { return networkSettings; }
            set { networkSettings = value; }
        }

        public List<CustomizeItem> FolderSettings
        {
            get { return folderSettings; }
            set { folderSettings = value; }
        }

        public List<CustomizeItem> FileSystemSettings
        {
            get { return fileSystemSettings; }
            set { fileSystemSettings = value; }
        }

        public List<CustomizeItem> TooltipSettings
        {
            get { return tooltipSettings; }
            set { tooltipSettings = value; }
        }

        public List<CustomizeItem> ContextMenuSettings
        {
            get { return contextMenuSettings; }
            set { contextMenuSettings = value; }
        }

        public List<CustomizeItem> UacSettings
        {
            get { return uacSettings; }
            set { uacSettings = value; }
        }
        #endregion---------

        // wenn eine item einer der liste hinzugefügt wird, wird dieses item auch der gesammt customize item hinzugefügt
        public void addMouseButtonSettingItem(CustomizeItem item)
        {
            // Created on first use, so an area that never gets a setting keeps a null list.
            if (mouseButtonSettings == null)
                mouseButtonSettings = new List<CustomizeItem>();
            mouseButtonSettings.Add(item);
            // The item is already in its list when OnItemAdded runs, so an ItemAdded handler that
            // reads Count already sees it.
            OnItemAdded(item);
        }
        public void addMouseSettingItem(CustomizeItem item)
        {
            if (mouseSettings == null)
                mouseSettings = new List<CustomizeItem>();
            // Nothing checks for duplicates. Adding the same item twice puts it in the list twice
            // and attaches the handlers twice, so each of its events is re-raised twice.
            mouseSettings.Add(item);
            OnItemAdded(item);
        }

        public void addKeyboardSettingItem(CustomizeItem item)
        {
            if (keyBoardSettings == null)
                keyBoardSettings = new List<CustomizeItem>();
            keyBoardSettings.Add(item);
            OnItemAdded(item);
        }

        public void addStartMenuSettingItem(CustomizeItem item)
        {
            if (startMenuSettings == null)
                startMenuSettings = new List<CustomizeItem>();
            startMenuSettings.Add(item);
            OnItemAdded(item);
        }

        public void addBootSettingItem(CustomizeItem item)
        {
            if (bootSettings == null)
                bootSettings = new List<CustomizeItem>();
            bootSettings.Add(item);
            OnItemAdded(item);
        }

        public void addTaskbarSettingItem(CustomizeItem item)
        {
            if (taskbarSettings == null)
                taskbarSettings = new List<CustomizeItem>();
            taskbarSettings.Add(item);
            OnItemAdded(item);
        }

        public void addDesktopSettingItem(CustomizeItem item)
        {
            if (desktopSettings == null)
                desktopSettings = new List<CustomizeItem>();
            desktopSettings.Add(item);
            OnItemAdded(item);
        }

        public void addNetworkSettingItem(CustomizeItem item)
        {
            if (networkSettings == null)
                networkSettings = new List<CustomizeItem>();
            networkSettings.Add(item);
            OnItemAdded(item);
        }

        public void addFolderSettingItem(CustomizeItem item)
        {
            if (folderSettings == null)
                folderSettings = new List<CustomizeItem>();
            folderSettings.Add(item);
            OnItemAdded(item);
        }

        public void addFileSystemSettingItem(CustomizeItem item)
        {
            if (fileSystemSettings == null)
                fileSystemSettings = new List<CustomizeItem>();
            fileSystemSettings.Add(item);
            OnItemAdded(item);
        }

        public void addTooltipSettingItem(CustomizeItem item)
        {
            if (tooltipSettings == null)
                tooltipSettings = new List<CustomizeItem>();
            tooltipSettings.Add(item);
            OnItemAdded(item);
        }

        public void addContextMenuSettingItem(CustomizeItem item)
        {
            if (contextMenuSettings == null)
                contextMenuSettings = new List<CustomizeItem>();
            contextMenuSettings.Add(item);
            OnItemAdded(item);
        }

        /// <summary>
        /// No area is checked against the others, so one item added through two add methods sits in
        /// both lists and is counted twice.
        /// </summary>
        public void addUACSettingItem(CustomizeItem item)
        {
            if (uacSettings == null)
                uacSettings = new List<CustomizeItem>();
            uacSettings.Add(item);
            OnItemAdded(item);
        }

        /// <summary>
        /// Sums the thirteen area lists and skips the null ones. For example, 3 mouse settings and
        /// 2 boot settings, with every other list null, give 5. The list held by the generic base
        /// class plays no part in this sum.
        /// </summary>
        public override int Count
        {
            get {
                int count = 0;
                if (mouseButtonSettings != null)
                    count += mouseButtonSettings.Count;
                if (mouseSettings != null)
                    count += mouseSettings.Count;
                if (keyBoardSettings != null)
                    count += keyBoardSettings.Count;
                if (startMenuSettings != null)
                    count += startMenuSettings.Count;
                if (bootSettings != null)
                    count += bootSettings.Count;
                if (taskbarSettings != null)
                    count += taskbarSettings.Count;
                if (desktopSettings != null)
                    count += desktopSettings.Count;
                if (networkSettings != null)
                    count += networkSettings.Count;
                if (folderSettings != null)
                    count += folderSettings.Count;
                if (fileSystemSettings != null)
                    count += fileSystemSettings.Count;
                if (tooltipSettings != null)
                    count += tooltipSettings.Count;
                if (contextMenuSettings != null)
                    count += contextMenuSettings.Count;
                if (uacSettings != null)
                    count += uacSettings.Count;

                return count; }
        }

        /// <summary>
        /// Raises ItemChanged with this collection as sender and null event arguments. The item
        /// itself does not reach the handlers, so a handler must not rely on the arguments to learn
        /// which setting was restored.
        /// </summary>
        public void itemRestored(WinOptaCategoryItem item)
        {
            OnItemChanged(item, null);
        }

    }// class 
    
}
