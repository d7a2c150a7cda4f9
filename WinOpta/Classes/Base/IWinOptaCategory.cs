/*
 * Defines the category contract on top of the backup contract: item and warning collections, an
 * ignore list, start and stop calls for updates and rating refreshes, applying one item, and
 * setting, applying or clearing recommendations. OperationDone names six kinds of operation on an
 * item.
 */
using System;
using WinOpta.Classes.Backup;
using WinOpta.Classes.Categories.IgnoreLogic;
using System.Windows.Forms;

namespace WinOpta.Classes.Base
{
    [Serializable, System.Runtime.InteropServices.ComVisible(true)]
    public delegate void WinOptaCategoryItemChangedEventHandler(object sender, WinOptaCategoryItemChangedEventArgs e);

    public enum OperationDone { ACTIVATED, DEACTIVATED, CHANGED, UNDO, DELETED, CLEANED }

    public interface IWinOptaCategory : IWinOptaBackup
    {
        WinOptaCategoryItemsBase Items { get; }
        WinOptaCategoryItemsBase Warnings { get; }
        WinOptaIgnoreList IgnoreList{ get; set; }
        bool OperationSucceeded { get; }

        void StartUpdate();        
        void StopUpdate();
        void StartUpdateRating(string uri);
        void StopUpdateRating(bool wait);
        WinOptaCategoryItem Apply(WinOptaCategoryItem item);

        void SetRecommendation(WinOptaCategoryItem item);
        bool ApplyRecommendations();
        void ClearRecommendations();
    }
}
