/*
 * Tells whether one file extension's New menu entry is shown, and shows or hides it. It does this
 * by checking which of two subkey names exists under the extension's HKCR key and moving the key
 * between those names. The registry API has no rename, so Move copies the whole subtree, with
 * value kinds and unexpanded strings, and then deletes the old one.
 */
using System;
using Microsoft.Win32;
using WinOpta.Classes.Categories.Customize;

namespace NewShell {
    /// <summary>
    /// The "New" menu entry of one file extension: HKCR\&lt;ext&gt;\ShellNew. A hidden entry keeps its
    /// key under HKCR\&lt;ext&gt;\_ShellNew, so it can be shown again. The value is 1 (shown) or 0.
    /// </summary>
    public class ShellNewItem : CustomizeItem {
        public const string Shown = "ShellNew";
        public const string Hidden = "_ShellNew";

        string name;

        public ShellNewItem(string extension) {
            name = extension;
        }

        public override string Name {
            get { return name; }
            set { name = value; }
        }

        public override object getValue() {
            return activated() ? 1 : 0;
        }

        /// <summary>
        /// An extension with neither subkey has no New entry at all, and ShellNew leaves it out of
        /// its list.
        /// </summary>
        public override bool valueIsNull() {
            return !HasKey(Shown) && !HasKey(Hidden);
        }

        public override bool activated() {
            return HasKey(Shown);
        }

        /// <summary>
        /// Moves the key to the shown (1) or hidden (0) name. No backup is made: the move is its
        /// own undo.
        /// </summary>
        public override WinOptaCustomizeBackupItem change(object value) {
            // It is cleared first so that an early return or a throw leaves the operation marked
            // as failed.
            m_OperationSucceeded = false;
            // Only 1 shows the entry; any other number, such as 2, hides it.
            bool show = Convert.ToInt32(value) == 1;
            using (RegistryKey ext = Registry.ClassesRoot.OpenSubKey(name, true)) {
                if (ext == null)
                    return null;
                if (show)
                    Move(ext, Hidden, Shown);
                else
                    Move(ext, Shown, Hidden);
            }
            OnItemChanged(this, null);
            m_OperationSucceeded = true;
            return null;
        }

        bool HasKey(string subKey) {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(name + "\\" + subKey))
                return key != null;
        }

        static void Move(RegistryKey parent, string from, string to) {
            using (RegistryKey source = parent.OpenSubKey(from)) {
                // If the source is missing, the entry is already in the wanted state and nothing
                // changes.
                if (source == null)
                    return;
                using (RegistryKey target = parent.CreateSubKey(to))
                    Copy(source, target);
            }
            // An exception during the copy propagates before this line, so the original subtree is
            // not deleted.
            parent.DeleteSubKeyTree(from);
        }

        static void Copy(RegistryKey source, RegistryKey target) {
            // Values are read unexpanded so that a string such as %SystemRoot% is copied as
            // stored.
            foreach (string value in source.GetValueNames())
                target.SetValue(value, source.GetValue(value, null, RegistryValueOptions.DoNotExpandEnvironmentNames), source.GetValueKind(value));
            foreach (string subKey in source.GetSubKeyNames())
                using (RegistryKey from = source.OpenSubKey(subKey))
                using (RegistryKey to = target.CreateSubKey(subKey))
                    Copy(from, to);
        }
    }
}
