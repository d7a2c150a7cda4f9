/*
 * Shared enums, flag constants and event delegates for categories: pages, status components, user
 * rating values and item-state notifications.
 */
using System;
using System.Management;
using System.Windows.Forms;
using WinOpta.Classes.Backup;
using Microsoft.Win32;
using WinOpta.Classes.Categories.IgnoreLogic;

namespace WinOpta.Classes.Base
{
    public enum SelectedPage { Main, Boot, Network, Ntfs, Ram, System, Visual, Problem };
    public enum OverallStatusComponent { ANTI_SPY,CLEANUP, BACKUP };
    /// <summary>
    /// NotLoaded and NotAvailable are negative values, kept apart from Bad (0) and Good (100).
    /// </summary>
    public enum WinOptaUserRatingValue { NotLoaded = -2, NotAvailable = -1, Bad = 0, Good = 100 };
    /// <summary>
    /// The values are powers of two so they combine as bit flags, e.g. Updating |
    /// UpdatingRecommendations = 5.
    /// </summary>
    public static class ItemsState { public const int Normal = 0, Updating = 1, UpdatingRaiting = 2, UpdatingRecommendations = 4; }

    [Serializable, System.Runtime.InteropServices.ComVisible(true)]
    public delegate void WinOptaItemsStateEventHandler(object sender, WinOptaItemsStateEventArgs e);

    [Serializable, System.Runtime.InteropServices.ComVisible(true)]
    public delegate void WinOptaCategoryItemsEventHandler(object sender, WinOptaCategoryItemsEventArgs e);
}
