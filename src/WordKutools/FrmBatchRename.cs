/*
 * Runs a dialog that lists the files in a chosen folder matching a chosen set of wildcard patterns
 * and renames them on disk by one of four rules. Choosing a path, pattern, subfolder or
 * hidden-file option triggers a rescan through cbbSelectedChange and the recursive getDir, which
 * fill ListShowData and chkListBoxRes together so that row i of the list always describes
 * ListShowData[i]. The rule radio buttons and btnInput rewrite only the visible list text into
 * previewed target names. btnOK then moves each file in ListShowData to its directory plus the
 * text of the matching list row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace WordKutools
{
    public partial class FrmBatchRename : Form
    {
        /// <summary>
        /// Single shared instance of the dialog; it is set back to null when the form closes or
        /// Cancel is clicked.
        /// </summary>
        public static FrmBatchRename g_FrmBatchRename;
        /// <summary>
        /// Win32 combo-box message that sets the drop-down list width, meant for use with the
        /// SendMessage import below.
        /// </summary>
        private const int CB_SETDROPPEDWIDTH = 352;
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int xParam, int lParam);
        /// <summary>
        /// Source files in the same order as the rows of chkListBoxRes; both are cleared and
        /// appended together, and every rename handler indexes one by the other's row number.
        /// </summary>
        private List<FileInfo> ListShowData = new List<FileInfo>();
        /// <summary>
        /// Folder most recently chosen or typed; btnPath_Click uses it to preselect the folder
        /// dialog, and cbbSelectedChange refreshes it from cbbPath before each scan.
        /// </summary>
        private string DefaultFileStr = "";
        public FrmBatchRename()
        {
            InitializeComponent();
            // Replaces the designer's fixed captions with text looked up by key, so it must run
            // after InitializeComponent has created the controls.
            InitialLanguage();
        }

        private void InitialLanguage()
        {
            this.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Rib_btnBatchRenameFile");
            this.grpSetting.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameGroupSetting");
            this.lblSel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameLabelSelect");
            this.chkSubPath.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameChechSubDir");
            this.chkHiddenFile.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameCheckHiddenFile");
            this.grpType.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameGroupType");
            this.rdbComm.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameCommType");
            this.rdbSpecial.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameSpecialType");
            this.grpRule.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameGroupRule");
            this.lblNew.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameFileNewName");
            this.rbtReplaceAll.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameReplaceAll");
            this.rbtBeforeName.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameBeforeName");
            this.rbtAfterName.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameAfterName");
            this.rbtReplaceLocal.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameLocalName");
            this.lblOldChar.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameLocalOldName");
            this.btnOK.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonOK");
            this.btnCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCancel");
        }

        /// <summary>
        /// Translates the common-type list, selects its first entry and sizes its drop-down to fit
        /// the text of item 1.
        /// </summary>
        private void FrmBatchRename_Load(object sender, EventArgs e)
        {
            Graphics mGraphics = this.CreateGraphics();
            int dropdownwidth = 0;
            for (int i = 0; i < cbbComm.Items.Count; i++)
            {
                // Each designer item is only a placeholder; its text comes from the language key
                // with the row index appended, for example item 3 reads key
                // Txt_BatchRenameComboboxItem3.
                cbbComm.Items[i] = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameComboboxItem" + i);
            }
            // Setting the index raises cbbComm_SelectedIndexChanged, which scans only if a path
            // has already been entered.
            cbbComm.SelectedIndex = 0;
            SizeF sizef = mGraphics.MeasureString(cbbComm.Items[1].ToString(), cbbComm.Font);
            dropdownwidth = (int)sizef.Width;
            mGraphics.Dispose();
            cbbComm.DropDownWidth = dropdownwidth;
            this.tbOldChar.Enabled = false;
            // The common-type combo starts enabled and the specified-type combo disabled, matching
            // rdbComm being checked in the designer.
            this.SetFileTypeChose(true);
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            folderDialog.Description = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameChosePath");
            folderDialog.ShowNewFolderButton = false;
            if (DefaultFileStr != "")
            {
                folderDialog.SelectedPath = DefaultFileStr;
            }
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                DefaultFileStr = folderDialog.SelectedPath;
                // A trailing backslash is appended so the text shown in cbbPath reads as a folder;
                // cbbPath_SelectedIndexChanged strips one final character again.
                DefaultFileStr += "\\";
                cbbPath.Text = DefaultFileStr;
                // Every confirmed choice is added to the history, so picking the same folder twice
                // lists it twice.
                cbbPath.Items.Add(DefaultFileStr);
            }
        }

        /// <summary>
        /// Adds matching files of xPath to the list and recurses into subfolders; chkNum is the
        /// index of the last row already present, so after each increment it is the index of the
        /// row just added, which is then ticked. A scan that starts at -1 ticks row 0 for the first
        /// file, row 1 for the second, and so on.
        /// </summary>
        private void getDir(string xPath, int chkNum, string[] xTypes)
        {
            if (Directory.Exists(xPath))
            {
                DirectoryInfo mFolder = new DirectoryInfo(xPath);
                if (chkHiddenFile.Checked)
                {
                    // With hidden items included, each pattern is passed straight to GetFiles; a
                    // file matching two patterns is therefore listed twice.
                    foreach (string str in xTypes)
                    {
                        FileInfo[] fsInfos = mFolder.GetFiles(str);
                        if (fsInfos.Length != 0)
                        {
                            foreach (FileInfo fsinfo in fsInfos)
                            {
                                chkListBoxRes.Items.Add(fsinfo.Name);
                                ListShowData.Add(fsinfo);
                                chkNum++;
                                chkListBoxRes.SetItemChecked(chkNum, true);
                            }
                        }
                    }
                }
                else
                {
                    // With hidden items excluded, a hidden folder contributes none of its own
                    // files, yet its subfolders are still visited below because the subfolder step
                    // sits outside this test.
                    if ((mFolder.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                    {
                        foreach (string str in xTypes)
                        {
                            FileInfo[] fsInfos = mFolder.GetFiles(str);
                            if (fsInfos.Length != 0)
                            {
                                foreach (FileInfo fsinfo in fsInfos)
                                {
                                    if ((fsinfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                                    {
                                        chkListBoxRes.Items.Add(fsinfo.Name);
                                        ListShowData.Add(fsinfo);
                                        chkNum++;
                                        chkListBoxRes.SetItemChecked(chkNum, true);
                                    }
                                }
                            }
                        }
                    }
                }
                if (chkSubPath.Checked)
                {
                    string[] paths = Directory.GetDirectories(xPath);
                    if (paths.Length != 0)
                    {
                        foreach (string path in paths)
                        {
                            // Each subfolder continues from the current last row, since the chkNum
                            // increments of this call are not returned.
                            getDir(path, chkListBoxRes.Items.Count - 1, xTypes);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the list, reduces xStr to its pattern part and rescans the path in cbbPath; when
        /// that path is blank the current list is left untouched.
        /// </summary>
        private void cbbSelectedChange(string xStr, char xSplit)
        {
            DefaultFileStr = cbbPath.Text.Trim();
            if (DefaultFileStr != "")
            {
                ListShowData.Clear();
                chkListBoxRes.Items.Clear();
                // For text with a parenthesis, keeps what lies between the first "(" and the final
                // character, so "Word (*.doc;*.docx)" becomes "*.doc;*.docx"; the final character
                // is dropped whatever it is.
                if (xStr.IndexOf("(") != -1)
                {
                    int mindex = xStr.IndexOf("(") + 1;
                    xStr = xStr.Substring(mindex, xStr.Length - mindex - 1);
                }
                string[] xTypes = xStr.Split(xSplit);
                string xPath = DefaultFileStr;
                getDir(xPath, -1, xTypes);
            }
        }

        private void cbbComm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Common-type entries separate their patterns with semicolons.
            cbbSelectedChange(cbbComm.Text, ';');
        }

        private void cbbSpecial_SelectedIndexChanged(object sender, EventArgs e)
        {
            string xStr = cbbSpecial.Text;
            if (xStr.Length > 0)
            {
                // The last character is dropped because saved specified-type entries end with the
                // ";" appended in cbbSpecial_KeyPress; the remaining patterns are comma-separated.
                cbbSelectedChange(xStr.Substring(0, xStr.Length - 1), ',');
            }
        }

        /// <summary>
        /// Runs when this option is checked or unchecked; it enables the old-characters box and,
        /// when both boxes hold text, previews each name with every occurrence of the old text in
        /// the name before the extension replaced by the new text.
        /// </summary>
        private void rbtReplaceLocal_CheckedChanged(object sender, EventArgs e)
        {
            string oldStr = this.tbOldChar.Text;
            string newStr = this.tbNewName.Text;
            this.tbOldChar.Enabled = true;
            this.lblNew.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameFileNewChars");
            if (chkListBoxRes.Items.Count > 0)
            {
                if ((newStr.Trim() != "") && (oldStr.Trim() != ""))
                {
                    oldStr = this.tbOldChar.Text;
                    for (int i = 0; i < chkListBoxRes.Items.Count; i++)
                    {
                        // The replacement leaves the extension untouched: with old "v1" and new
                        // "v2", "a_v1.doc" previews as "a_v2.doc".
                        chkListBoxRes.Items[i] = Path.GetFileNameWithoutExtension(ListShowData[i].Name).Replace(oldStr, newStr) + Path.GetExtension(ListShowData[i].Name);
                    }
                }
            }
        }

        private void FrmBatchRename_FormClosed(object sender, FormClosedEventArgs e)
        {
            g_FrmBatchRename = null;
        }

        /// <summary>
        /// Previews every row as the new name plus the file's own extension, numbering all rows but
        /// the first to keep the names apart.
        /// </summary>
        private void rbtReplaceAll_CheckedChanged(object sender, EventArgs e)
        {
            string Str;//临时字符串存储文件名
            string newStr = this.tbNewName.Text;
            this.lblNew.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameFileNewName");
            this.tbOldChar.Enabled = false;
            if (chkListBoxRes.Items.Count > 0)
            {
                if (newStr.Trim() != "")
                {
                    Str = ListShowData[0].Name;
                    chkListBoxRes.Items[0] = newStr + Path.GetExtension(Str);
                    for (int i = 1; i < chkListBoxRes.Items.Count; i++)
                    {
                        Str = ListShowData[i].Name;
                        // With new name "Report" and files a.doc and b.docx, the rows become
                        // "Report.doc" and "Report_1.docx".
                        chkListBoxRes.Items[i] = newStr + "_" + i + Path.GetExtension(Str);
                    }
                }
            }
        }

        private void rbtBeforeName_CheckedChanged(object sender, EventArgs e)
        {
            string newStr = this.tbNewName.Text;
            this.tbOldChar.Enabled = false;
            this.lblNew.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameFileNewName");
            if (chkListBoxRes.Items.Count > 0)
            {
                if (newStr.Trim() != "")
                {
                    for (int i = 0; i < chkListBoxRes.Items.Count; i++)
                    {
                        // The new text is prefixed to the whole name, extension included, so "x"
                        // and "a.doc" give "xa.doc".
                        chkListBoxRes.Items[i] = newStr + ListShowData[i].Name;
                    }
                }
            }
        }

        private void rbtAfterName_CheckedChanged(object sender, EventArgs e)
        {
            string newStr = this.tbNewName.Text;
            this.lblNew.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameFileNewName");
            this.tbOldChar.Enabled = false;
            if (chkListBoxRes.Items.Count > 0)
            {
                if (newStr.Trim() != "")
                {
                    string name;
                    for (int i = 0; i < chkListBoxRes.Items.Count; i++)
                    {
                        name = ListShowData[i].Name;
                        // The new text goes between the name and its extension, so "x" and "a.doc"
                        // give "ax.doc".
                        chkListBoxRes.Items[i] = Path.GetFileNameWithoutExtension(name) + newStr + Path.GetExtension(name); ;
                    }
                }
            }
        }

        /// <summary>
        /// Enables exactly one of the two type combos: true selects the common list, false the
        /// specified-pattern box.
        /// </summary>
        public void SetFileTypeChose(bool xBool)
        {
            this.cbbComm.Enabled = xBool;
            this.cbbSpecial.Enabled = !xBool;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            g_FrmBatchRename = null;
        }

        private void cbbFileType_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip is reset only when the selected text has changed, since this runs on
            // every mouse move over the combo.
            if (tTip.GetToolTip(cbbComm) != cbbComm.Text)
            {
                tTip.SetToolTip(cbbComm, cbbComm.Text);
            }
        }

        /// <summary>
        /// CheckedChanged also fires when the button is unchecked, so this handler runs whenever
        /// the selection moves between the two type options.
        /// </summary>
        private void rdbComm_CheckedChanged(object sender, EventArgs e)
        {
            SetFileTypeChose(true);
            cbbComm_SelectedIndexChanged(sender, e);
        }

        private void rdbSpecial_CheckedChanged(object sender, EventArgs e)
        {
            SetFileTypeChose(false);
            cbbSpecial_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Typing ";" commits the specified patterns: spaces are removed, existing semicolons
        /// become spaces and are trimmed off the ends, and the comma-separated result is scanned.
        /// </summary>
        private void cbbSpecial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ';')
            {
                string xStr = cbbSpecial.Text.Replace(" ", "");
                xStr = xStr.Replace(';', ' ').Trim();
                cbbSelectedChange(xStr, ',');
                cbbSpecial.Text = xStr;
                // FindString matches by prefix, so the entry with its ";" ending is saved only
                // when no existing item starts with that text.
                if (cbbSpecial.FindString(xStr + ";") == -1)
                {
                    cbbSpecial.Items.Add(xStr + ";");
                }
            }
        }

        /// <summary>
        /// Rescans with whichever type option is currently checked.
        /// </summary>
        private void SetShowListData(object sender, EventArgs e)
        {
            if (rdbComm.Checked)
            {
                cbbComm_SelectedIndexChanged(sender, e);
            }
            else
            {
                if (rdbSpecial.Checked)
                {
                    cbbSpecial_SelectedIndexChanged(sender, e);
                }
            }
        }

        private void cbbPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            string xStr = cbbPath.Text;
            // Drops the final character added in btnPath_Click; cbbSelectedChange then reloads
            // DefaultFileStr from cbbPath.Text before scanning.
            DefaultFileStr = xStr.Substring(0, xStr.Length - 1);
            SetShowListData(sender, e);
        }

        private void chkSubPath_CheckedChanged(object sender, EventArgs e)
        {
            if (cbbPath.Text.Trim() != "")
            {
                SetShowListData(sender, e);
            }
        }

        /// <summary>
        /// Moves each listed file to its own folder under the name shown in its row; the checked
        /// state of the rows is not read here.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cbbPath.Text.Trim() != "")
            {
                if (Directory.Exists(cbbPath.Text))
                {
                    string newstr;
                    string oldstr;
                    for (int i = 0; i < chkListBoxRes.Items.Count; i++)
                    {
                        oldstr = ListShowData[i].FullName;
                        // Keeps the directory part, including its trailing separator.
                        newstr = oldstr.Substring(0, oldstr.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                        // Files that no longer exist are skipped, and File.Move throws if a file
                        // of the target name is already present.
                        if (File.Exists(oldstr))
                        {
                            File.Move(oldstr, newstr + chkListBoxRes.Items[i]?.ToString());
                        }
                    }
                    // The dialog closes only after the loop ends, so an exception from File.Move
                    // leaves it open with the earlier files already renamed.
                    Close();
                }
                else
                {
                    WordUtils.MsgBoxShow("msgDocumentPathError","Rib_btnBatchRenameFile", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                WordUtils.MsgBoxShow("msgDocumentPathTempError", "Rib_btnBatchRenameFile", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Applies the selected rule to the preview list, using the same formulas as the
        /// radio-button handlers; nothing happens when the new name is blank or the list is empty.
        /// </summary>
        private void btnInput_Click(object sender, EventArgs e)
        {
            string newStr = this.tbNewName.Text;
            string Str;//临时字符串存储文件名
            string oldChar;
            if (newStr.Trim() != "" && chkListBoxRes.Items.Count > 0)
            {
                if (rbtReplaceAll.Checked)
                {
                    Str = ListShowData[0].Name;
                    chkListBoxRes.Items[0] = newStr + Path.GetExtension(Str);
                    for (int j = 1; j < chkListBoxRes.Items.Count; j++)
                    {
                        Str = ListShowData[j].Name;
                        chkListBoxRes.Items[j] = newStr + "_" + j + Path.GetExtension(Str);
                    }
                    return;
                }
                if (rbtBeforeName.Checked)
                {
                    for (int j = 0; j < chkListBoxRes.Items.Count; j++)
                    {
                        chkListBoxRes.Items[j] = newStr + ListShowData[j].Name;
                    }
                    return;
                }
                if (rbtAfterName.Checked)
                {
                    for (int j = 0; j < chkListBoxRes.Items.Count; j++)
                    {
                        Str = ListShowData[j].Name;
                        chkListBoxRes.Items[j] = Path.GetFileNameWithoutExtension(Str) + newStr + Path.GetExtension(Str);
                    }
                    return;
                }
                if (rbtReplaceLocal.Checked)
                {
                    oldChar = this.tbOldChar.Text;
                    // For replace-local, a blank old-characters box leaves the list as it is.
                    if (oldChar.Trim() != "")
                    {
                        for (int j = 0; j < chkListBoxRes.Items.Count; j++)
                        {
                            Str = ListShowData[j].Name;
                            chkListBoxRes.Items[j] = Path.GetFileNameWithoutExtension(Str).Replace(oldChar, newStr) + Path.GetExtension(Str); ;
                        }
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Changing the hidden-file option rescans only when a path has been entered.
        /// </summary>
        private void chkHiddenFile_CheckedChanged(object sender, EventArgs e)
        {
            if (cbbPath.Text.Trim() != "")
            {
                SetShowListData(sender, e);
            }
        }

        /// <summary>
        /// Opens the help page through the add-in when the title-bar help button is clicked.
        /// </summary>
        private void FrmBatchRename_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            GlobalAddin.ButtonHelp("https://www.vendor.example/zh-CN/documents/word.html");
        }
    }
}
