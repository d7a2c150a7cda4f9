/*
 * Binds a list of customize items to the file-system page. Link picks out up to four items by
 * their Name, enables the matching group boxes, sets each control from the item's state, and then
 * loads localized captions through setLanguage. After that, the checkboxes, the radio group and
 * the program picker report user edits through OnChange, passing the item and a pair of values.
 * The initial flag is shared between Link and the handlers: it is true while Link sets controls,
 * so those programmatic changes are not reported as user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WinOpta.Classes.Categories.Customize;

namespace WinOpta.GUI.Categories.Customize
{
    public partial class FileSystemControl : CustomizeControl
    {
        /// <summary>
        /// Holds the whole list given to Link. The four fields below hold the entries whose Name
        /// matched, and stay null for names that were absent.
        /// </summary>
        private List<CustomizeItem> item;
        private CustomizeItem disableOpenWithWebService;
        private CustomizeItem showHiddenFilesAndFolders;
        private CustomizeItem showHiddenOperatingSystemFiles;
        private CustomizeItem openFilesWithoutExtension;
        /// <summary>
        /// True until Link finishes. Every change handler checks it so that values set by code are
        /// not passed to OnChange.
        /// </summary>
        private bool initial = true;

        public FileSystemControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null list leaves the control and its fields untouched. Group boxes start disabled in
        /// the designer, so only sections whose item is present become usable. The hidden-files box
        /// is enabled by either of its two items, while each checkbox inside it needs its own item.
        /// </summary>
        public void Link(List<CustomizeItem> mItem)
        {
            if (mItem != null)
            {
                initial = true;
                item = mItem;
                foreach (CustomizeItem i in item)
                {
                    // An exception while binding one item is caught, and the loop moves on to the
                    // next item.
                    try
                    {
                        switch (i.Name)
                        {
                            case "DisableOpenWithWebService":
                                {
                                    disableOpenWithWebService = i;
                                    groupBox_UnknownFiles.Enabled = true;
                                    checkEdit_Websearch.Checked = disableOpenWithWebService.activated();
                                    break;
                                }
                            case "ShowHiddenFilesAndFolders":
                                {
                                    showHiddenFilesAndFolders = i;
                                    groupBox_ShowHidden.Enabled = true;
                                    checkEdit_ShowHidden.Enabled = true;
                                    checkEdit_ShowHidden.Checked = showHiddenFilesAndFolders.activated();
                                    break;
                                }
                            case "ShowHiddenOperatingSystemFiles":
                                {
                                    showHiddenOperatingSystemFiles = i;
                                    groupBox_ShowHidden.Enabled = true;
                                    checkEdit_ShowSystemFiles.Enabled = true;
                                    checkEdit_ShowSystemFiles.Checked = showHiddenOperatingSystemFiles.activated();
                                    break;
                                }
                            case "OpenFilesWithoutExtension":
                                {
                                    openFilesWithoutExtension = i;
                                    groupBox_FilesWExtension.Enabled = true;
                                    // The first option is selected here regardless of the item's
                                    // stored value. Because initial is still true, this selection
                                    // does not reach OnChange.
                                    radioGroup_FileWithoutExtension.SelectedIndex = 0;
                                    break;
                                }
                        }
                    }
                    catch 
                    { 
                    }
                }
                // Cleared only after all items are bound, so that later edits by the user are
                // reported.
                initial = false;
                setLanguage();
            }
        }

        /// <summary>
        /// Replaces the designer's English captions with entries from the tray's language table.
        /// The three radio descriptions are addressed by position, so they must follow the order of
        /// the designer's items 0, 1 and 2.
        /// </summary>
        public override void setLanguage()
        {
            groupBox_FilesWExtension.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.FileSystem.groupBox_FilesWExtension");
            radioGroup_FileWithoutExtension.Properties.Items[0].Description = WinOptaTray.Language.GetEntry("WinOpta.Customize.FileSystem.radioGroup_FileWithoutExtension1");
            radioGroup_FileWithoutExtension.Properties.Items[1].Description = WinOptaTray.Language.GetEntry("WinOpta.Customize.FileSystem.radioGroup_FileWithoutExtension2");
            radioGroup_FileWithoutExtension.Properties.Items[2].Description = WinOptaTray.Language.GetEntry("WinOpta.Customize.FileSystem.radioGroup_FileWithoutExtension3");
            labelControl1.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.FileSystem.labelControl1");
            groupBox_ShowHidden.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.FileSystem.groupBox_ShowHidden");
            checkEdit_ShowSystemFiles.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.FileSystem.checkEdit_ShowSystemFiles");
            checkEdit_ShowHidden.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.FileSystem.checkEdit_ShowHidden");
            groupBox_UnknownFiles.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.FileSystem.groupBox_UnknownFiles");
            checkEdit_Websearch.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.FileSystem.checkEdit_Websearch");
        }

        private void checkEdit_Websearch_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                // Checked passes 0 then 1, and unchecked passes the reverse. The show-system-files
                // box uses the same pair.
                if (checkEdit_Websearch.Checked)
                    OnChange(disableOpenWithWebService, 0, 1, true);
                else
                    OnChange(disableOpenWithWebService, 1, 0, true);
            }
        }

        private void checkEdit_ShowHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                // This setting uses the values 2 and 1 instead of 0 and 1: checked passes 2 then
                // 1, and unchecked passes 1 then 2.
                if (checkEdit_ShowHidden.Checked)
                    OnChange(showHiddenFilesAndFolders, 2, 1, true);
                else
                    OnChange(showHiddenFilesAndFolders, 1, 2, true);
            }
        }

        private void checkEdit_ShowSystemFiles_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_ShowSystemFiles.Checked)
                    OnChange(showHiddenOperatingSystemFiles, 0, 1, true);
                else
                    OnChange(showHiddenOperatingSystemFiles, 1, 0, true);
            }
        }

        private void radioGroup_FileWithoutExtension_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                // The first two choices disable the browse button, clear the program path and send
                // a fixed value along with the item's current getValue(). For example, choosing
                // option 1 sends "Notepad.exe %1". The third choice only enables the browse
                // button, and nothing is sent until a program is picked in
                // simpleButton_Program_Click.
                if (radioGroup_FileWithoutExtension.SelectedIndex == 0)
                {
                    simpleButton_Program.Enabled = false;
                    textEdit_Programm.Text = "";
                    OnChange(openFilesWithoutExtension, openFilesWithoutExtension.getValue(), 0, true);
                }
                else if (radioGroup_FileWithoutExtension.SelectedIndex == 1)
                {
                    simpleButton_Program.Enabled = false;
                    textEdit_Programm.Text = "";
                    OnChange(openFilesWithoutExtension, openFilesWithoutExtension.getValue(), "Notepad.exe %1", true);
                }
                else
                    simpleButton_Program.Enabled = true;
            }
        }

        /// <summary>
        /// Cancelling the dialog or getting an empty file name leaves the setting unchanged. The
        /// text box itself stays disabled, so this dialog is the only way to set a path.
        /// </summary>
        private void simpleButton_Program_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string app = openFileDialog1.FileName;
                if (!string.IsNullOrEmpty(app))
                {
                    textEdit_Programm.Text = app;
                    // The picked path is quoted and passed with " %1" appended, the same form as the
                    // Notepad command.
                    string command = "\"" + app + "\" %1";
                    OnChange(openFilesWithoutExtension, openFilesWithoutExtension.getValue(), command, true);
                }
            }
        }
    }
}
