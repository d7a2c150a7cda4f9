using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AbFlexTrans;
using Microsoft.Win32;

namespace NewShell {
    /// <summary>
    /// Lists the file extensions that have a "New" menu entry (shown or hidden) with a check box
    /// each. Unchecking or checking one raises changed; the entry is moved only when the change is
    /// applied (ShellNewItem.change).
    /// </summary>
    public class ShellNew : UserControl {
        public event Changed changed;

        ListView list = new ListView();
        ColumnHeader extensionColumn = new ColumnHeader();
        ColumnHeader typeColumn = new ColumnHeader();
        bool loading;

        public ShellNew() {
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.CheckBoxes = true;
            list.FullRowSelect = true;
            extensionColumn.Width = 120;
            typeColumn.Width = 300;
            list.Columns.AddRange(new ColumnHeader[] { extensionColumn, typeColumn });
            list.ItemChecked += new ItemCheckedEventHandler(list_ItemChecked);
            Controls.Add(list);
        }

        /// <summary>
        /// Reads HKCR again; checks show the current state.
        /// </summary>
        public void Load() {
            loading = true;
            list.BeginUpdate();
            list.Items.Clear();
            foreach (string extension in Registry.ClassesRoot.GetSubKeyNames()) {
                if (!extension.StartsWith("."))
                    continue;
                ShellNewItem item = new ShellNewItem(extension);
                if (item.valueIsNull())
                    continue;
                ListViewItem row = new ListViewItem(new string[] { extension, TypeName(extension) });
                row.Tag = item;
                row.Checked = item.activated();
                list.Items.Add(row);
            }
            list.EndUpdate();
            loading = false;
        }

        public void setLanguage(LanguageInfo language) {
            extensionColumn.Text = language.GetEntry("WinOpta.Customize.Context.ShellNew.Extension");
            typeColumn.Text = language.GetEntry("WinOpta.Customize.Context.ShellNew.Type");
        }

        /// <summary>
        /// The extension's file type name: the default value of its ProgID key.
        /// </summary>
        static string TypeName(string extension) {
            using (RegistryKey ext = Registry.ClassesRoot.OpenSubKey(extension)) {
                string progId = ext == null ? null : ext.GetValue("") as string;
                if (string.IsNullOrEmpty(progId))
                    return string.Empty;
                using (RegistryKey type = Registry.ClassesRoot.OpenSubKey(progId))
                    return type == null ? string.Empty : (type.GetValue("") as string ?? string.Empty);
            }
        }

        void list_ItemChecked(object sender, ItemCheckedEventArgs e) {
            if (loading || changed == null)
                return;
            ShellNewItem item = (ShellNewItem)e.Item.Tag;
            if (e.Item.Checked)
                changed(item, 0, 1, false);
            else
                changed(item, 1, 0, false);
        }
    }
}
