using System;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonUtils;
using Common.Extensions;
using WordKutools2.MSWordUtils;
using WordKutools2.Properties;
using Task = System.Threading.Tasks.Task;
using WordKutools2.PublicFunctions.PProcessDocFileFactory;
using wd;
using Ascentium.Research.Windows.Forms.Components;
using SearchOption = System.IO.SearchOption;

namespace WordKutools2
{
    public partial class frmBatchDocFindAndReplace : Form
    {
        /// <summary>
        /// Walks the checked file nodes recursively and counts matches of each grid row's find text
        /// in each file, without changing the file. Folders are skipped by their icon index, and a
        /// file's path is its parent node's ToolTipText joined to the node text.
        /// </summary>
        private void GetCheckedNodeOfTxtType(TreeNodeCollection Ns)
        {
            long Count;
            string filepath;
            long AllCount = 0L;
            foreach (TreeNode n in Ns)
            {
                // A checked node whose file no longer exists on disk is skipped silently and adds
                // no result row.
                if (n.Checked && n.ImageIndex != GFolderIcon && System.IO.File.Exists(n.Parent.ToolTipText + @"\" + n.Text))
                {
                    filepath = n.Parent.ToolTipText + @"\" + n.Text;
                    // When a file cannot be opened exclusively, the user is told, and this call
                    // returns. The remaining siblings at this level and their subtrees are
                    // skipped, but the callers higher up the recursion go on with their own nodes.
                    if (IsFileInUse(filepath))
                    {
                        LanguageXML.MsgBoxShow(string.Format(LanguageXML.g_LanguageXML.GetLanguageByName("HintFileInUse"), filepath), LanguageXML.g_LanguageXML.GetLanguageByName("FrmInfo"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The total is reset for each file, so column 1 holds the per-file sum over
                    // all grid rows.
                    AllCount = 0L;
                    // AddItems appends one result row with one child per grid row, so child i
                    // below lines up with grid row i.
                    AddItems(n.Parent.ToolTipText + @"\" + n.Text, "", LanguageXML.g_LanguageXML.GetLanguageByName("Process_0"));
                    for (int i = 0; i < dataGridViewFindAndReplace.Rows.Count; i++)
                    {
                        Count = 0L;
                        DataGridViewCell dg_cell = dataGridViewFindAndReplace.Rows[i].Cells[1];
                        // The file is read again for every grid row, with the system ANSI code
                        // page rather than a detected encoding.
                        string str = File.ReadAllText(filepath, Encoding.Default);
                        if (!tsmiMatchCase.Checked)
                        {
                            // The find text is used as a .NET regular expression, not as a
                            // literal. Characters such as "." or "(" take their regex meaning, and
                            // a pattern that cannot be parsed throws here.
                            Count = Regex.Matches(str, dg_cell.Value.ToString(), RegexOptions.IgnoreCase).Count;
                        }
                        else
                        {
                            Count = Regex.Matches(str, dg_cell.Value.ToString()).Count;
                        }
                        AllCount += Count;
                        ((ListViewItem)treeListView1.Items[GTLVIndex].Items[i]).SubItems.Add(Count.ToString());
                    }
                    ((ListViewItem)treeListView1.Items[GTLVIndex]).SubItems[1].Text = AllCount.ToString();
                    ((ListViewItem)treeListView1.Items[GTLVIndex]).SubItems[2].Text = LanguageXML.g_LanguageXML.GetLanguageByName("Process_1");
                    // GTLVIndex must advance in the same order as AddItems appends rows. It is a
                    // field and is not reset in this method.
                    ++GTLVIndex;
                    // Only processed files move the bar, while its maximum comes from
                    // GetTVNodesCount.
                    progressBar1.Value += 1;
                }
                if (n.Nodes.Count > 0)
                {
                    GetCheckedNodeOfTxtType(n.Nodes);
                }
            }
        }

        /// <summary>
        /// Validates the grid and the file selection, then switches to the progress tab and runs
        /// the regex replace over every checked text or HTML file.
        /// </summary>
        private void ReplaceOfTxtOrHtml()
        {

            // Every row needs a find value, because later code calls ToString on column 1 without
            // a null check.
            if (FindWhatColumnExistBlank(dataGridViewFindAndReplace))
            {
                LanguageXML.MsgBoxIdShow("HintMissingOrInvalidValus", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!IsIncludeCheckedNode(tvFiles.Nodes))
            {
                LanguageXML.MsgBoxIdShow("HintSelectedFiles", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            tabControlFindAndReplace.SelectedTab = tabPageProcess;
            panel1.Visible = false;
            panel2.Visible = true;
            treeListView1.Items.Clear();
            progressBar1.Visible = true;
            // GetTVNodesCount adds to GNodeCount, so the maximum is right only if that field is
            // zero before this call.
            progressBar1.Maximum = GetTVNodesCount(tvFiles.Nodes);
            progressBar1.Value = 0;
            GetCheckedNodeOfTxtTypeForReplace(tvFiles.Nodes);
            progressBar1.Visible = false;
            // Options are saved only after a run is reached, not when a validation message returns
            // early.
            WriteToRegistry();
        }

        /// <summary>
        /// Same walk as GetCheckedNodeOfTxtType, but each grid row is also replaced and the file is
        /// rewritten on disk.
        /// </summary>
        private void GetCheckedNodeOfTxtTypeForReplace(TreeNodeCollection Ns)
        {
            long Count;
            string filepath;
            long AllCount = 0L;
            string str2 = null;
            foreach (TreeNode n in Ns)
            {
                if (n.Checked && n.ImageIndex != GFolderIcon && System.IO.File.Exists(n.Parent.ToolTipText + @"\" + n.Text))
                {
                    filepath = n.Parent.ToolTipText + @"\" + n.Text;
                    if (IsFileInUse(filepath))
                    {
                        LanguageXML.MsgBoxShow(string.Format(LanguageXML.g_LanguageXML.GetLanguageByName("HintFileInUse"), filepath), LanguageXML.g_LanguageXML.GetLanguageByName("FrmInfo"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    AllCount = 0L;
                    
                    AddItems(n.Parent.ToolTipText + @"\" + n.Text, "", LanguageXML.g_LanguageXML.GetLanguageByName("Process_0"));
                    for (int i = 0; i < dataGridViewFindAndReplace.Rows.Count; i++)
                    {
                        Count = 0L;
                        DataGridViewCell cell = dataGridViewFindAndReplace.Rows[i].Cells[1];
                        DataGridViewCell cell2 = dataGridViewFindAndReplace.Rows[i].Cells[2];
                        // An empty replacement cell means "replace with nothing", so matches are
                        // deleted.
                        if (cell2.Value == null)
                        {
                            str2 = "";
                        }
                        else
                        {
                            str2 = cell2.Value.ToString();
                        }
                        // The file is read back after the previous row's write. Rows therefore
                        // apply in grid order, and a later row sees the text left by earlier ones.
                        // For example, rows a->b and then b->c turn "a" into "c".
                        string str = File.ReadAllText(filepath, Encoding.Default);
                        if (!tsmiMatchCase.Checked)
                        {
                            // The count is taken before the replace on the same text, so it
                            // reports the matches this row replaced.
                            Count = Regex.Matches(str, cell.Value.ToString(), RegexOptions.IgnoreCase).Count;
                            // The replacement string goes through Regex.Replace, so "$1" or "$$"
                            // in it are substitution tokens, not literal text.
                            str = Regex.Replace(str, cell.Value.ToString(), str2, RegexOptions.IgnoreCase);
                        }
                        else
                        {
                            Count = Regex.Matches(str, cell.Value.ToString()).Count;
                            str = Regex.Replace(str, cell.Value.ToString(), str2);
                        }
                        // The whole file is rewritten once per grid row, and always with the ANSI
                        // code page.
                        File.WriteAllText(filepath, str, Encoding.Default);
                        AllCount += Count;
                        ((ListViewItem)treeListView1.Items[GTLVIndex].Items[i]).SubItems.Add(Count.ToString());
                    }
                    ((ListViewItem)treeListView1.Items[GTLVIndex]).SubItems[1].Text = AllCount.ToString();
                    ((ListViewItem)treeListView1.Items[GTLVIndex]).SubItems[2].Text = LanguageXML.g_LanguageXML.GetLanguageByName("Process_1");
                    ++GTLVIndex;
                    progressBar1.Value += 1;
                }
                if (n.Nodes.Count > 0)
                {
                    GetCheckedNodeOfTxtTypeForReplace(n.Nodes);
                }
            }
        }

        /// <summary>
        /// Counts every node in the tree, folders and unchecked files included, by adding each
        /// level's size to the GNodeCount field. For example, 2 folders holding 3 files each gives
        /// 8.
        /// </summary>
        private int GetTVNodesCount(TreeNodeCollection Ns)
        {
            GNodeCount += Ns.Count;
            foreach (TreeNode n in Ns)
            {
                if (n.Nodes.Count > 0)
                {
                    GetTVNodesCount(n.Nodes);
                }
            }
            // The return value is the running field, so it includes whatever GNodeCount held
            // before the call.
            return GNodeCount;
        }

        /// <summary>
        /// Returns true as soon as any node at any depth is checked, folder or file.
        /// </summary>
        private bool IsIncludeCheckedNode(TreeNodeCollection Ns)
        {
            bool retb = false;
            foreach (TreeNode n in Ns)
            {
                if (n.Checked)
                {
                    retb = true;
                    return retb;
                }
                if (n.Nodes.Count > 0)
                {
                    retb = IsIncludeCheckedNode(n.Nodes);
                    if (retb)
                    {
                        return retb;
                    }
                }
            }
            return retb;
        }

        /// <summary>
        /// Adds the number of checked nodes at any depth to GCheckedNodeCount and returns that
        /// running field.
        /// </summary>
        private int GetCheckedAllNodes(TreeNodeCollection Ns)
        {
            foreach (TreeNode n in Ns)
            {
                if (n.Checked)
                {
                    ++GCheckedNodeCount;
                }
                if (n.Nodes.Count > 0)
                {
                    GetCheckedAllNodes(n.Nodes);
                }
            }
            return GCheckedNodeCount;
        }

        /// <summary>
        /// file is in use
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>true:is,false:not</returns>
        public static bool IsFileInUse(string fileName)
        {
            // Starts as true so that any failure to open counts as in use.
            bool inUse = true;
            FileStream fs = null;
            try
            {
                // FileShare.None fails if any other handle is open on the file, including one that
                // is only reading it.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                inUse = false;
            }
            catch
            {
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            // Any exception reports true, so a missing path or denied access also reads as in use.
            return inUse;//true表示正在使用,false没有使用  
        }

        private void listViewFilePath_ColumnClick(object sender, ColumnClickEventArgs e)
        {
        }

        /// <summary>
        /// Appends one result row for a file, with a child for each grid row that shows "find" or
        /// "find -&gt; replace" depending on GReplaceOrFind.
        /// </summary>
        private void AddItems(string fileName, string count, string status)
        {
            // Sorting stays off so that result row order keeps matching GTLVIndex and child order
            // keeps matching grid row order.
            treeListView1.Items.Sortable = false;
            ///tlvi indicator image
            TreeListViewItem tlvi;
            // Image index 0 is the Word icon. In text mode, the ".txt" extension gets 8 and every
            // other extension gets 7.
            if (cbbFileType.SelectedIndex == 0)
            {
                tlvi = new TreeListViewItem(fileName, 0);
            }
            else
            {
                if (System.IO.Path.GetExtension(fileName) == ".txt")
                {
                    tlvi = new TreeListViewItem(fileName, 8);//txt
                }
                else
                {
                    tlvi = new TreeListViewItem(fileName, 7);//htm&html
                }
            }
            tlvi.Expand();
            tlvi.SubItems.Add(count);
            tlvi.SubItems.Add(status);
            tlvi.Items.Sortable = false;
            foreach (DataGridViewRow dgvr in dataGridViewFindAndReplace.Rows)
            {
                TreeListViewItem tlvis = null;
                if (!GReplaceOrFind)
                {
                    // Column 1 must be non-null here, which the find-column check before a run
                    // ensures.
                    tlvis = new TreeListViewItem(dgvr.Cells[1].Value.ToString(), 1);
                }
                else
                {
                    if (dgvr.Cells[2].Value == null)
                    {
                        tlvis = new TreeListViewItem(dgvr.Cells[1].Value.ToString() + " -> ", 1);
                    }
                    else
                    {
                        tlvis = new TreeListViewItem(dgvr.Cells[1].Value.ToString() + " -> " + dgvr.Cells[2].Value.ToString(), 1);
                    }
                }
                tlvis.Items.Sortable = false;
                tlvi.Items.Add(tlvis);
            }
            treeListView1.Items.Add(tlvi);
            treeListView1.Items.Sortable = false;
            treeListView1.Refresh();
        }

        private void tabControlFindAndReplace_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlFindAndReplace.SelectedIndex == 0)
            {
                panel1.Visible = true;
                panel2.Visible = false;
            }
            else
            {
                panel1.Visible = false;
                panel2.Visible = true;
                progressBar1.Visible = false;
            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clicks on any data column after the first open that column's popup menu right under the
        /// clicked cell, and remember the cell in xDataGridViewCell for the menu handlers.
        /// </summary>
        private void dataGridViewFindAndReplace_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > 0)
            {
                dataGridViewFindAndReplace.BeginEdit(true);
                xDataGridViewCell = dataGridViewFindAndReplace.Rows[e.RowIndex].Cells[e.ColumnIndex] as TextAndImageCell;
                int height = dataGridViewFindAndReplace.Rows[e.RowIndex].Height;
                // Screen coordinates of the cell's bottom-left corner. With the mouse at screen
                // (400, 500), e at (30, 5) and a row height of 22, the menu opens at (370, 517).
                xPointX = Control.MousePosition.X - e.X;
                xPointY = Control.MousePosition.Y + (height - e.Y);
                if (e.ColumnIndex == 3)
                {
                    // Each row keeps its own search-type flags in GTypeArrList. The menu is loaded
                    // from that row's array, and the menu handlers write back into it.
                    GFindTypeArr = (bool[])GTypeArrList[xDataGridViewCell.RowIndex];
                    cmsSearchType.Show(Control.MousePosition.X - e.X, Control.MousePosition.Y + (height - e.Y));
                    tsmiMatchCase.Checked = GFindTypeArr[0];
                    if (cbbFileType.SelectedIndex == 0) //doc
                    {
                        tsmiFindWholeWordsOnly.Checked = GFindTypeArr[1];
                        tsmiUseWildcrds.Checked = GFindTypeArr[2];
                        tsmiSoundsLike.Checked = GFindTypeArr[3];
                        tsmiFindAllWordForms.Checked = GFindTypeArr[4];
                        tsmiMatchCase.Enabled = true;
                        tsmiFindWholeWordsOnly.Enabled = true;
                        // Wildcards, sounds-like and all word forms exclude match case and whole
                        // words, so those two are disabled while any of the three is set.
                        if (GFindTypeArr[2] || GFindTypeArr[3] || GFindTypeArr[4])
                        {
                            tsmiMatchCase.Enabled = false;
                            tsmiFindWholeWordsOnly.Enabled = false;
                        }
                    }
                    else if (cbbFileType.SelectedIndex == 1) //txt or htm or html
                    {
                        //MatchCase only
                    }
                }
                else if (e.ColumnIndex == 4)
                {
                    // Index order 0 to 6 matches the order of the items in cmsSearchLocations,
                    // which csmSearchLocationItem_Click depends on.
                    GLocationArr = (bool[])GLocationArrList[xDataGridViewCell.RowIndex];
                    cmsSearchLocations.Show(Control.MousePosition.X - e.X, Control.MousePosition.Y + (height - e.Y));
                    tsmiMainDocument.Checked = GLocationArr[0];
                    tsmiHeader.Checked = GLocationArr[1];
                    tsmiFooter.Checked = GLocationArr[2];
                    tsmiFootnotes.Checked = GLocationArr[3];
                    tsmiEndnotes.Checked = GLocationArr[4];
                    tsmiComments.Checked = GLocationArr[5];
                    tsmiTextBoxesInMainDocument.Checked = GLocationArr[6];
                }
                else if (e.ColumnIndex == 5)
                {
                    cmsReadingHighlight.Show(Control.MousePosition.X - e.X, Control.MousePosition.Y + (height - e.Y));
                }
                else if (e.ColumnIndex == 6) //Find Format
                {
                    // The format lists may be empty. In that case the previous row's format array
                    // stays in place.
                    if (GFindFormatArrList.Count > 0)
                    {
                        GFindFormatArr = (object[])GFindFormatArrList[xDataGridViewCell.RowIndex];
                    }
                    cmsFormat.Show(Control.MousePosition.X - e.X, Control.MousePosition.Y + (height - e.Y));
                }
                else if (e.ColumnIndex == 7) //Replace Format
                {
                    if (GReplaceFormatList.Count > 0)
                    {
                        GReplaceFormatArr = (object[])GReplaceFormatList[xDataGridViewCell.RowIndex];
                    }
                    cmsFormat.Show(Control.MousePosition.X - e.X, Control.MousePosition.Y + (height - e.Y));
                }
                return;
            }
            // A click on column 0 or on a header ends editing instead of starting it.
            dataGridViewFindAndReplace.EndEdit();
        }

        /// <summary>
        /// Keeps the row's search-type flags and the cell text in step after a menu item toggles.
        /// Each item's Tag ("0" to "4") is its index in GFindTypeArr.
        /// </summary>
        private void csmSearchTypeItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi;
            string tempStr = null;
            mi = (ToolStripMenuItem)sender;
            if (cbbFileType.SelectedIndex == 0)
            {
                // With nothing checked, the cell returns to the default caption and all flags are
                // cleared.
                if (!tsmiMatchCase.Checked
                    && !tsmiFindWholeWordsOnly.Checked
                    && !tsmiUseWildcrds.Checked
                    && !tsmiSoundsLike.Checked
                    && !tsmiFindAllWordForms.Checked) //non
                {
                    tsmiMatchCase.Enabled = true;
                    tsmiFindWholeWordsOnly.Enabled = true;
                    tempStr = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType");
                    xDataGridViewCell.Value = tempStr;
                    GFindTypeArr[0] = false;
                    GFindTypeArr[1] = false;
                    GFindTypeArr[2] = false;
                    GFindTypeArr[3] = false;
                    GFindTypeArr[4] = false;
                    return;
                }
                // Tags 0 and 1 can combine, and the cell shows both texts joined with "|".
                if (int.Parse(mi.Tag.ToString()) < 2) //MatchCase and FindWholeWordsOnly
                {
                    tempStr = "";
                    if (mi.Tag.ToString() == "0")
                    {
                        if (mi.Checked)
                        {
                            GFindTypeArr[0] = true;
                            if (tsmiFindWholeWordsOnly.Checked)
                            {
                                GFindTypeArr[1] = true;
                                tempStr = mi.Text + "|" + tsmiFindWholeWordsOnly.Text;
                            }
                            else
                            {
                                GFindTypeArr[1] = false;
                                tempStr = mi.Text;
                            }
                        }
                        else
                        {
                            GFindTypeArr[0] = false;
                            if (tsmiFindWholeWordsOnly.Checked)
                            {
                                GFindTypeArr[1] = true;
                                tempStr = tsmiFindWholeWordsOnly.Text;
                            }
                        }
                    }
                    else if (mi.Tag.ToString() == "1")
                    {
                        if (mi.Checked)
                        {
                            GFindTypeArr[1] = true;
                            if (tsmiMatchCase.Checked)
                            {
                                GFindTypeArr[0] = true;
                                tempStr = mi.Text + "|" + tsmiMatchCase.Text;
                            }
                            else
                            {
                                GFindTypeArr[0] = false;
                                tempStr = mi.Text;
                            }
                        }
                        else
                        {
                            GFindTypeArr[0] = true;
                            GFindTypeArr[1] = false;
                            tempStr = tsmiMatchCase.Text;
                        }
                    }
                }
                else  //UseWildcard,Sounds and FindAllWordForms
                {
                    // Tags 2 to 4 are mutually exclusive. Checking one clears the others, then
                    // clears and disables match case and whole words.
                    tempStr = null;
                    if (mi.Tag.ToString() == "2")
                    {
                        if (mi.Checked)
                        {
                            GFindTypeArr[0] = false;
                            GFindTypeArr[1] = false;
                            GFindTypeArr[2] = true;
                            GFindTypeArr[3] = false;
                            GFindTypeArr[4] = false;
                            tempStr = mi.Text;
                            tsmiMatchCase.Checked = false;
                            tsmiFindWholeWordsOnly.Checked = false;
                            tsmiMatchCase.Enabled = false;
                            tsmiFindWholeWordsOnly.Enabled = false;
                            tsmiSoundsLike.Checked = false;
                            tsmiFindAllWordForms.Checked = false;
                        }
                        else
                        {
                            GFindTypeArr[0] = true;
                            GFindTypeArr[1] = true;
                            tsmiMatchCase.Enabled = true;
                            tsmiFindWholeWordsOnly.Enabled = true;
                        }
                    }
                    else if (mi.Tag.ToString() == "3")
                    {
                        if (mi.Checked)
                        {
                            GFindTypeArr[0] = false;
                            GFindTypeArr[1] = false;
                            GFindTypeArr[2] = false;
                            GFindTypeArr[3] = true;
                            GFindTypeArr[4] = false;
                            tempStr = mi.Text;
                            tsmiMatchCase.Checked = false;
                            tsmiFindWholeWordsOnly.Checked = false;
                            tsmiMatchCase.Enabled = false;
                            tsmiFindWholeWordsOnly.Enabled = false;
                            tsmiUseWildcrds.Checked = false;
                            tsmiFindAllWordForms.Checked = false;
                        }
                        else
                        {
                            GFindTypeArr[0] = true;
                            GFindTypeArr[1] = true;
                            tsmiMatchCase.Enabled = true;
                            tsmiFindWholeWordsOnly.Enabled = true;
                        }
                    }
                    else if (mi.Tag.ToString() == "4")
                    {
                        if (mi.Checked)
                        {
                            GFindTypeArr[0] = false;
                            GFindTypeArr[1] = false;
                            GFindTypeArr[2] = false;
                            GFindTypeArr[3] = false;
                            GFindTypeArr[4] = true;
                            tempStr = mi.Text;
                            tsmiMatchCase.Checked = false;
                            tsmiFindWholeWordsOnly.Checked = false;
                            tsmiMatchCase.Enabled = false;
                            tsmiFindWholeWordsOnly.Enabled = false;
                            tsmiUseWildcrds.Checked = false;
                            tsmiSoundsLike.Checked = false;
                        }
                        else
                        {
                            GFindTypeArr[0] = true;
                            GFindTypeArr[1] = true;
                            tsmiMatchCase.Enabled = true;
                            tsmiFindWholeWordsOnly.Enabled = true;
                        }
                    }
                }
                // GEdited is raised only when the text shown changes. The comparison fails if the
                // cell value is null.
                if (!xDataGridViewCell.Value.Equals(tempStr))
                {
                    GEdited = true;
                }
                xDataGridViewCell.Value = tempStr;
                return;
            }
            // Text mode supports match case only, so the other flags are left untouched.
            if (cbbFileType.SelectedIndex == 1) //txt or html or htm
            {
                tempStr = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType");
                if (tsmiMatchCase.Checked)
                {
                    GFindTypeArr[0] = true;
                    tempStr = tsmiMatchCase.Text;
                }
                else
                {
                    GFindTypeArr[0] = false;
                }
                xDataGridViewCell.Value = tempStr;
            }
        }

        /// <summary>
        /// Rebuilds the row's location flags from every item in cmsSearchLocations, in item order.
        /// Every item must be a ToolStripMenuItem, or the cast in the loop throws.
        /// </summary>
        private void csmSearchLocationItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Word screen updating is turned off while the cell and menu refresh. The finally
                // block always turns it back on.
                WYGlobal.KutoolsApplication.ScreenUpdating = false;
                int i = 0;
                string tstr = null;
                bool isExist;
                ToolStripMenuItem[] checkCountMenuItemArr;
                ToolStripMenuItem mi;
                checkCountMenuItemArr = new ToolStripMenuItem[cmsSearchLocations.Items.Count];
                mi = (ToolStripMenuItem)sender;
                i = 0;
                isExist = false;
                foreach (ToolStripMenuItem mit in cmsSearchLocations.Items)
                {
                    GLocationArr[i] = mit.Checked;
                    if (mit.Checked)
                    {
                        isExist = true;
                        if (tstr == null)
                        {
                            tstr = mit.Text;
                        }
                        else
                        {
                            tstr = tstr + "|" + mit.Text;
                        }
                        checkCountMenuItemArr[i] = mit;
                    }
                    else
                    {
                        checkCountMenuItemArr[i] = null;
                    }
                    i++;
                }
                // At least one location must stay selected. If the user clears all of them, the
                // main document is checked again.
                if (!isExist)
                {
                    tsmiMainDocument.Checked = true;
                    GLocationArr[0] = tsmiMainDocument.Checked;
                    tstr = tsmiMainDocument.Text;
                }
                if (!xDataGridViewCell.Value.Equals(tstr))
                {
                    GEdited = true;
                }
                xDataGridViewCell.Value = tstr;
                // The menu is shown again at the stored cell position so that it stays open and
                // several locations can be toggled.
                cmsSearchLocations.Show(xPointX, xPointY);
            }
            finally
            {
                WYGlobal.KutoolsApplication.ScreenUpdating = true;
            }
        }

        /// <summary>
        /// Each item's Tag "0" to "15" is both the index into GColorList and the number stored in
        /// the cell's Tag. Index 0 is the "none" image, as loaded in
        /// frmBatchDocFindAndReplace_Load.
        /// </summary>
        private void tsmiHighlight_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tmi = (ToolStripMenuItem)sender;
            int findAndReplaceHighLightColor = 0;

            if (tmi.Tag.ToString() == "0")
            {
                xDataGridViewCell.Label = (Image)GColorList[0];
                findAndReplaceHighLightColor = 0;
            }
            else if (tmi.Tag.ToString() == "1")
            {
                xDataGridViewCell.Label = (Image)GColorList[1];
                findAndReplaceHighLightColor = 1;
            }
            else if (tmi.Tag.ToString() == "2")
            {
                xDataGridViewCell.Label = (Image)GColorList[2];
                findAndReplaceHighLightColor = 2;
            }
            else if (tmi.Tag.ToString() == "3")
            {
                xDataGridViewCell.Label = (Image)GColorList[3];
                findAndReplaceHighLightColor = 3;
            }
            else if (tmi.Tag.ToString() == "4")
            {
                xDataGridViewCell.Label = (Image)GColorList[4];
                findAndReplaceHighLightColor = 4;
            }
            else if (tmi.Tag.ToString() == "5")
            {
                xDataGridViewCell.Label = (Image)GColorList[5];
                findAndReplaceHighLightColor = 5;
            }
            else if (tmi.Tag.ToString() == "6")
            {
                xDataGridViewCell.Label = (Image)GColorList[6];
                findAndReplaceHighLightColor = 6;
            }
            else if (tmi.Tag.ToString() == "7")
            {
                xDataGridViewCell.Label = (Image)GColorList[7];
                findAndReplaceHighLightColor = 7;
            }
            else if (tmi.Tag.ToString() == "8")
            {
                xDataGridViewCell.Label = (Image)GColorList[8];
                findAndReplaceHighLightColor = 8;
            }
            else if (tmi.Tag.ToString() == "9")
            {
                xDataGridViewCell.Label = (Image)GColorList[9];
                findAndReplaceHighLightColor = 9;
            }
            else if (tmi.Tag.ToString() == "10")
            {
                xDataGridViewCell.Label = (Image)GColorList[10];
                findAndReplaceHighLightColor = 10;
            }
            else if (tmi.Tag.ToString() == "11")
            {
                xDataGridViewCell.Label = (Image)GColorList[11];
                findAndReplaceHighLightColor = 11;
            }
            else if (tmi.Tag.ToString() == "12")
            {
                xDataGridViewCell.Label = (Image)GColorList[12];
                findAndReplaceHighLightColor = 12;
            }
            else if (tmi.Tag.ToString() == "13")
            {
                xDataGridViewCell.Label = (Image)GColorList[13];
                findAndReplaceHighLightColor = 13;
            }
            else if (tmi.Tag.ToString() == "14")
            {
                xDataGridViewCell.Label = (Image)GColorList[14];
                findAndReplaceHighLightColor = 14;
            }
            else if (tmi.Tag.ToString() == "15")
            {
                xDataGridViewCell.Label = (Image)GColorList[15];
                findAndReplaceHighLightColor = 15;
            }
            // Compared as text because the Tag holds a boxed int. The cell's Tag must already be
            // set, or ToString throws.
            if (xDataGridViewCell.Tag.ToString() != findAndReplaceHighLightColor.ToString())
            {
                GEdited = true;
            }
            xDataGridViewCell.Tag = findAndReplaceHighLightColor;
            dataGridViewFindAndReplace.Refresh();
        }

        /// <summary>
        /// Persists only the five search-type items, the first three location items and the file
        /// type. The other location items are not saved.
        /// </summary>
        private void WriteToRegistry()
        {
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiMatchCaseChecked", tsmiMatchCase.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiFindWholeWordsOnlyChecked", tsmiFindWholeWordsOnly.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiUseWildcardChecked", tsmiUseWildcrds.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiSoundsLikeChecked", tsmiSoundsLike.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiFindAllWordFormsChecked", tsmiFindAllWordForms.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiMainDocumentChecked", tsmiMainDocument.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiHeaderChecked", tsmiHeader.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "tsmiFooterChecked", tsmiFooter.Checked);
            RegistryCls.WriteToReg(xRegBatchFindAndReplace, "cbbFileTypeIndex", cbbFileType.SelectedIndex);
        }

        private void ReadFromRegistry()
        {
            tsmiMatchCase.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiMatchCaseChecked", false);
            tsmiFindWholeWordsOnly.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiFindWholeWordsOnlyChecked", false);
            tsmiUseWildcrds.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiUseWildcardChecked", false);
            tsmiSoundsLike.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiSoundsLikeChecked", false);
            tsmiFindAllWordForms.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiFindAllWordFormsChecked", false);
            // Main document defaults to checked, so a fresh install always has one search
            // location.
            tsmiMainDocument.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiMainDocumentChecked", true);
            tsmiHeader.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiHeaderChecked", false);
            tsmiFooter.Checked = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "tsmiFooterChecked", false);

        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;

                // WS_EX_COMPOSITED double-buffers the whole form and its children to reduce
                // flicker while the grid and tree repaint.
                createParams.ExStyle |= 0x02000000; // WS_EX_COMPOSITED 
                createParams.Style |= 0x02000000; // WS_CLIPCHILDREN 
                return createParams;
            }
        }

        private void frmBatchDocFindAndReplace_Load(object sender, EventArgs e)
        {
            // The order of these items gives the meaning of SelectedIndex everywhere: 0 is Word
            // and 1 is text or HTML.
            string[] strArr = new string[] { "*.doc*", "*.txt;*.htm;*.html" };
            foreach (string fileTypeStr in strArr)
            {
                cbbFileType.Items.Add(fileTypeStr);
            }

            // Setting the index here fires cbbFileType_SelectedIndexChanged, which clears the file
            // tree.
            cbbFileType.SelectedIndex = RegistryCls.ReadFromReg(xRegBatchFindAndReplace, "cbbFileTypeIndex", 0);
            int iconSize = DpiAwareness.GetIconSize(24, CurrentPPI);
            // LCID 2052 is Simplified Chinese, and it gets its own "none" image. The add order
            // that follows must match the highlight menu Tags 0 to 15.
            if (LanguageXML.g_LanguageXML.m_DefaultLanguageLCID == 2052)
            {
                GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.None24, iconSize));
            }
            else
            {
                GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.None_E24, iconSize));
            }
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Yellow24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Lime24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Aque24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Magenta24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Blue24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Red24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Navy24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Teal24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Green24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Purple24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.DarkRed24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Olive24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Gray24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Silver24, iconSize));
            GColorList.Add(ScaleImage(WordKutools2.Properties.Resources_Images.Black24, iconSize));
        }

        /// <summary>
        /// Switching file type enables only the options that apply to it, resets each row's type
        /// caption and clears the chosen files.
        /// </summary>
        private void cbbFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbFileType.SelectedIndex == 0) //doc
            {
                tsmiFindWholeWordsOnly.Enabled = true;
                tsmiUseWildcrds.Enabled = true;
                tsmiSoundsLike.Enabled = true;
                tsmiFindAllWordForms.Enabled = true;
                cmsSearchLocations.Enabled = true;
                cmsReadingHighlight.Enabled = true;
                tsmFont.Enabled = true;
                tsmClearFormat.Enabled = true;
                if (dataGridViewFindAndReplace.Rows.Count > 0)
                {
                    FindAndReplaceSpecial.Enabled = true;
                }
                for (int i = 0; i < dataGridViewFindAndReplace.Rows.Count; i++)
                {
                    DataGridViewCell dg_cell = dataGridViewFindAndReplace.Rows[i].Cells[3];
                    bool[] btmpArr = (bool[])GTypeArrList[i];
                    // Back in Word mode, every row keeps only its match-case flag, and the other
                    // four options are cleared.
                    btmpArr[1] = false;
                    btmpArr[2] = false;
                    btmpArr[3] = false;
                    btmpArr[4] = false;
                    // The menu item is reused as scratch space per row, so after the loop it holds
                    // the last row's match-case state.
                    tsmiMatchCase.Checked = btmpArr[0];
                    if (tsmiMatchCase.Checked)
                    {
                        dg_cell.Value = tsmiMatchCase.Text;
                    }
                    else
                    {
                        dg_cell.Value = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType");
                    }
                }
            }
            else  //txt html htm
            {
                tsmiMatchCase.Enabled = true;
                tsmiFindWholeWordsOnly.Enabled = false;
                tsmiUseWildcrds.Enabled = false;
                tsmiSoundsLike.Enabled = false;
                tsmiFindAllWordForms.Enabled = false;
                cmsSearchLocations.Enabled = false;
                cmsReadingHighlight.Enabled = false;
                FindAndReplaceSpecial.Enabled = false;
                tsmFont.Enabled = false;
                tsmClearFormat.Enabled = false;

                for (int i = 0; i < dataGridViewFindAndReplace.Rows.Count; i++)
                {
                    DataGridViewCell dg_cell = dataGridViewFindAndReplace.Rows[i].Cells[3];
                    bool[] btmpArr = (bool[])GTypeArrList[i];
                    tsmiMatchCase.Checked = btmpArr[0];
                    if (tsmiMatchCase.Checked)
                    {
                        dg_cell.Value = tsmiMatchCase.Text;
                    }
                    else
                    {
                        dg_cell.Value = LanguageXML.g_LanguageXML.GetLanguageByName("btnBatchDocFindAndReplace_CSMSearchType");
                    }
                }
            }
            // The file list is built for one type filter, so it is emptied whenever the type
            // changes.
            tvFiles.Nodes.Clear();
            chkAll.Visible = false;
            lblFiles.Visible = true;
        }
    }
}
