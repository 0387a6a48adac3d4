using Microsoft.Office.Interop.Word;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace WordKutools2
{
	public partial class frmBatchDocFindAndReplace : Form
	{
        /// <summary>
        /// Highlights and counts matches of row i inside the given range. Returns 0 when a wildcard
        /// or sounds-like row holds non-English text, and the count so far if a Word call throws,
        /// since the catch swallows the error.
        /// </summary>
        private int ReplaceRangeOfTextBox(Selection Sel, int i)
        {
            Range range = Sel.Range;
            this.xOriginalSelection = WYGlobal.KutoolsApplication.Selection;
            int num = 0;
            DataGridViewCell dataGridViewCell = this.dataGridViewFindAndReplace.Rows[i].Cells[1];
            DataGridViewCell dataGridViewCell2 = this.dataGridViewFindAndReplace.Rows[i].Cells[2];
            TextAndImageCell textAndImageCell = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
            string text;
            if (dataGridViewCell2.Value == null)
            {
                text = "";
            }
            else
            {
                text = dataGridViewCell2.Value.ToString();
            }
            // Per-row flags: index 0 case, 1 whole word, 2 wildcards, 3 sounds like, 4 all word
            // forms, passed to Find.Execute in that order.
            bool[] array = (bool[])this.GTypeArrList[i];
            range.Find.ClearFormatting();
            // Rows whose find text fails IsEnglish are skipped when the sounds-like or all-forms
            // flag is set, so such rows add 0 to the totals.
            if (!this.IsEnglish(dataGridViewCell.Value.ToString()) && array[3])
            {
                return num;
            }
            if (!this.IsEnglish(dataGridViewCell.Value.ToString()) && array[4])
            {
                return num;
            }
            try
            {
                range.Find.ClearFormatting();
                // Start is read but not used later; end is the fixed upper bound each loop pass
                // narrows the range back to.
                int start = range.Start;
                int end = range.End;
                Sel = range.Application.Selection;
                // Collapses the live selection one character to the left before searching; the
                // loop below then reads its next range from the selection.
                Sel.MoveLeft(WdUnits.wdCharacter, 1, Missing.Value);
                range.Find.Replacement.ClearFormatting();
                // Column 6 and 7 tags mark that find or replacement formatting was chosen for this
                // row; with no tag only the cleared formatting is used.
                if (this.dataGridViewFindAndReplace.Rows[i].Cells[6].Tag != null)
                {
                    this.FindFormatOfOthers(range, i);
                }
                if (this.dataGridViewFindAndReplace.Rows[i].Cells[7].Tag != null)
                {
                    this.ReplacementFormatOfOthers(range, i);
                }
                // Arguments after the flags are Forward = true, Format = false, wrap = continue,
                // then the replacement text. With wdFindContinue, a pass that never moves past end
                // could loop without stopping; each match moves the selection right to avoid this.
                while (range.Find.Execute(dataGridViewCell.Value.ToString(), array[0], array[1], array[2], array[3], array[4], true, false, WdFindWrap.wdFindContinue, text, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value))
                {
                    // The image cell's tag is an index into xHightColor, so it must parse as an
                    // int within that array's bounds.
                    WdColorIndex highlightColorIndex = this.xHightColor[int.Parse(textAndImageCell.Tag.ToString())];
                    range.HighlightColorIndex = highlightColorIndex;
                    // With an empty replacement the match is removed, so the move is zero
                    // characters; otherwise one character steps past it. The search always
                    // continues from the selection, not from the matched range.
                    if (text.Length == 0)
                    {
                        Sel = range.Application.Selection;
                        Sel.MoveRight(WdUnits.wdCharacter, 0, Missing.Value);
                    }
                    else
                    {
                        Sel = range.Application.Selection;
                        Sel.MoveRight(WdUnits.wdCharacter, 1, Missing.Value);
                    }
                    // The next range runs from the selection end to the original end. Example: end
                    // 500 and selection ending at 120 give 120..500.
                    range = range.Application.Selection.Range;
                    range.SetRange(range.End, end);
                    num++;
                }
                // Forces Word to repaint so the new highlights show while the batch is still
                // running.
                range.Application.ScreenRefresh();
            }
            catch
            {
            }
            return num;
        }

        /// <summary>
        /// Copies the saved find formatting of row i onto the selection's Find.Font. Each of the 8
        /// slots holds "-1" when that attribute is unused.
        /// </summary>
        private void FindFormat(Selection Sel, int i)
        {
            // An empty list means no row has stored formatting. A list that has entries but fewer
            // than i+1 of them would throw here.
            if (this.GFindFormatArrList.Count == 0)
            {
                return;
            }
            object[] array = new object[8];
            array = (object[])this.GFindFormatArrList[i];
            if (array[0].ToString() != "-1")
            {
                Sel.Find.Font.Name = array[0].ToString();
            }
            if (array[1].ToString() != "-1")
            {
                // Style codes: 0 regular, 1 italic, 2 bold, 3 bold italic, 4 not italic, 5 not
                // bold. In Word, -1 means true and 0 means false. Unknown codes leave both
                // unchanged.
                switch (int.Parse(array[1].ToString()))
                {
                    case 0:
                        Sel.Find.Font.Italic = 0;
                        Sel.Find.Font.Bold = 0;
                        break;
                    case 1:
                        Sel.Find.Font.Italic = -1;
                        break;
                    case 2:
                        Sel.Find.Font.Bold = -1;
                        break;
                    case 3:
                        Sel.Find.Font.Italic = -1;
                        Sel.Find.Font.Bold = -1;
                        break;
                    case 4:
                        Sel.Find.Font.Italic = 0;
                        break;
                    case 5:
                        Sel.Find.Font.Bold = 0;
                        break;
                }
            }
            if (array[2].ToString() != "-1")
            {
                // Size is parsed with the current culture, so it must be stored in that culture's
                // number format.
                Sel.Find.Font.Size = float.Parse(array[2].ToString());
            }
            if (array[3].ToString() != "-1")
            {
                // The slot holds an index into xUnderlineArr, not a WdUnderline value.
                Sel.Find.Font.Underline = this.xUnderlineArr[int.Parse(array[3].ToString())];
            }
            if (array[4].ToString() != "-1")
            {
                // Colours are stored as "R;G;B". Example: "255;0;0" gives byte parts 255, 0, 0.
                // Each part must fit in 0..255 or byte.Parse throws.
                string[] array2 = array[4].ToString().Split(new char[]
                {
                    ';'
                });
                Sel.Find.Font.UnderlineColor = this.GetWordColorByRGB(byte.Parse(array2[0]), byte.Parse(array2[1]), byte.Parse(array2[2]));
            }
            if (array[5].ToString() != "-1")
            {
                string[] array3 = array[5].ToString().Split(new char[]
                {
                    ';'
                });
                Sel.Find.Font.Color = this.GetWordColorByRGB(byte.Parse(array3[0]), byte.Parse(array3[1]), byte.Parse(array3[2]));
            }
            if (array[6].ToString() != "-1")
            {
                // Any value other than "-1" turns strikethrough on; the stored value itself is
                // never read.
                Sel.Find.Font.StrikeThrough = -1;
            }
            if (array[7].ToString() != "-1")
            {
                Sel.Find.Font.DoubleStrikeThrough = -1;
            }
        }

        /// <summary>
        /// Same mapping as FindFormat, but set on a Range's Find so story ranges (text boxes and
        /// other parts) can be searched without moving the selection.
        /// </summary>
        private void FindFormatOfOthers(Range Rng, int i)
        {
            if (this.GFindFormatArrList.Count == 0)
            {
                return;
            }
            object[] array = new object[8];
            array = (object[])this.GFindFormatArrList[i];
            if (array[0].ToString() != "-1")
            {
                Rng.Find.Font.Name = array[0].ToString();
            }
            if (array[1].ToString() != "-1")
            {
                switch (int.Parse(array[1].ToString()))
                {
                    case 0:
                        Rng.Find.Font.Italic = 0;
                        Rng.Find.Font.Bold = 0;
                        break;
                    case 1:
                        Rng.Find.Font.Italic = -1;
                        break;
                    case 2:
                        Rng.Find.Font.Bold = -1;
                        break;
                    case 3:
                        Rng.Find.Font.Italic = -1;
                        Rng.Find.Font.Bold = -1;
                        break;
                    case 4:
                        Rng.Find.Font.Italic = 0;
                        break;
                    case 5:
                        Rng.Find.Font.Bold = 0;
                        break;
                }
            }
            if (array[2].ToString() != "-1")
            {
                Rng.Find.Font.Size = float.Parse(array[2].ToString());
            }
            if (array[3].ToString() != "-1")
            {
                Rng.Find.Font.Underline = this.xUnderlineArr[int.Parse(array[3].ToString())];
            }
            if (array[4].ToString() != "-1")
            {
                string[] array2 = array[4].ToString().Split(new char[]
                {
                    ';'
                });
                Rng.Find.Font.UnderlineColor = this.GetWordColorByRGB(byte.Parse(array2[0]), byte.Parse(array2[1]), byte.Parse(array2[2]));
            }
            if (array[5].ToString() != "-1")
            {
                string[] array3 = array[5].ToString().Split(new char[]
                {
                    ';'
                });
                Rng.Find.Font.Color = this.GetWordColorByRGB(byte.Parse(array3[0]), byte.Parse(array3[1]), byte.Parse(array3[2]));
            }
            if (array[6].ToString() != "-1")
            {
                Rng.Find.Font.StrikeThrough = -1;
            }
            if (array[7].ToString() != "-1")
            {
                Rng.Find.Font.DoubleStrikeThrough = -1;
            }
        }

        /// <summary>
        /// Sets row i's replacement formatting on the selection's Find.Replacement. The slot layout
        /// matches FindFormat.
        /// </summary>
        private void ReplacementFormat(Selection Sel, int i)
        {
            if (this.GReplaceFormatList.Count == 0)
            {
                return;
            }
            object[] array = new object[8];
            array = (object[])this.GReplaceFormatList[i];
            // Clears earlier replacement formatting first so attributes left from a previous row
            // do not carry over.
            Sel.Find.Replacement.ClearFormatting();
            if (array[0].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.Name = array[0].ToString();
            }
            if (array[1].ToString() != "-1")
            {
                switch (int.Parse(array[1].ToString()))
                {
                    case 0:
                        Sel.Find.Replacement.Font.Italic = 0;
                        Sel.Find.Replacement.Font.Bold = 0;
                        break;
                    case 1:
                        Sel.Find.Replacement.Font.Italic = -1;
                        break;
                    case 2:
                        Sel.Find.Replacement.Font.Bold = -1;
                        break;
                    case 3:
                        Sel.Find.Replacement.Font.Italic = -1;
                        Sel.Find.Replacement.Font.Bold = -1;
                        break;
                    case 4:
                        Sel.Find.Replacement.Font.Italic = 0;
                        break;
                    case 5:
                        Sel.Find.Replacement.Font.Bold = 0;
                        break;
                }
            }
            if (array[2].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.Size = float.Parse(array[2].ToString());
            }
            if (array[3].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.Underline = this.xUnderlineArr[int.Parse(array[3].ToString())];
            }
            if (array[4].ToString() != "-1")
            {
                string[] array2 = array[4].ToString().Split(new char[]
                {
                    ';'
                });
                Sel.Find.Replacement.Font.UnderlineColor = this.GetWordColorByRGB(byte.Parse(array2[0]), byte.Parse(array2[1]), byte.Parse(array2[2]));
            }
            if (array[5].ToString() != "-1")
            {
                string[] array3 = array[5].ToString().Split(new char[]
                {
                    ';'
                });
                Sel.Find.Replacement.Font.Color = this.GetWordColorByRGB(byte.Parse(array3[0]), byte.Parse(array3[1]), byte.Parse(array3[2]));
            }
            if (array[6].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.StrikeThrough = -1;
            }
            if (array[7].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.DoubleStrikeThrough = -1;
            }
        }

        /// <summary>
        /// Range counterpart of ReplacementFormat. The parameter is a Range even though it is named
        /// Sel.
        /// </summary>
        private void ReplacementFormatOfOthers(Range Sel, int i)
        {
            if (this.GReplaceFormatList.Count == 0)
            {
                return;
            }
            object[] array = new object[8];
            array = (object[])this.GReplaceFormatList[i];
            Sel.Find.Replacement.ClearFormatting();
            if (array[0].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.Name = array[0].ToString();
            }
            if (array[1].ToString() != "-1")
            {
                switch (int.Parse(array[1].ToString()))
                {
                    case 0:
                        Sel.Find.Replacement.Font.Italic = 0;
                        Sel.Find.Replacement.Font.Bold = 0;
                        break;
                    case 1:
                        Sel.Find.Replacement.Font.Italic = -1;
                        break;
                    case 2:
                        Sel.Find.Replacement.Font.Bold = -1;
                        break;
                    case 3:
                        Sel.Find.Replacement.Font.Italic = -1;
                        Sel.Find.Replacement.Font.Bold = -1;
                        break;
                    case 4:
                        Sel.Find.Replacement.Font.Italic = 0;
                        break;
                    case 5:
                        Sel.Find.Replacement.Font.Bold = 0;
                        break;
                }
            }
            if (array[2].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.Size = float.Parse(array[2].ToString());
            }
            if (array[3].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.Underline = this.xUnderlineArr[int.Parse(array[3].ToString())];
            }
            if (array[4].ToString() != "-1")
            {
                string[] array2 = array[4].ToString().Split(new char[]
                {
                    ';'
                });
                Sel.Find.Replacement.Font.UnderlineColor = this.GetWordColorByRGB(byte.Parse(array2[0]), byte.Parse(array2[1]), byte.Parse(array2[2]));
            }
            if (array[5].ToString() != "-1")
            {
                string[] array3 = array[5].ToString().Split(new char[]
                {
                    ';'
                });
                Sel.Find.Replacement.Font.Color = this.GetWordColorByRGB(byte.Parse(array3[0]), byte.Parse(array3[1]), byte.Parse(array3[2]));
            }
            if (array[6].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.StrikeThrough = -1;
            }
            if (array[7].ToString() != "-1")
            {
                Sel.Find.Replacement.Font.DoubleStrikeThrough = -1;
            }
        }

        /// <summary>
        /// Highlights every match of row i through the selection, starting at the top of the story,
        /// and returns the match count. The find text comes from cell 2 here, while
        /// ReplaceRangeOfTextBox reads it from cell 1.
        /// </summary>
        private int ReplaceFindRange(Selection Sel, int i)
        {
            Selection range = Sel;
            int result = 0;
            DataGridViewCell dataGridViewCell = this.dataGridViewFindAndReplace.Rows[i].Cells[2];
            TextAndImageCell textAndImageCell = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
            bool[] array = (bool[])this.GTypeArrList[i];
            Sel = range;
            // Moves to the start of the story so the forward search covers the whole story once.
            Sel.HomeKey(WdUnits.wdStory, Missing.Value);
            range.Find.ClearFormatting();
            // Wrap is left at its default, so the loop ends when the search reaches the end of the
            // story instead of wrapping back.
            while (range.Find.Execute(dataGridViewCell.Value.ToString(), array[0], array[1], array[2], array[3], array[4], true, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value))
            {
                WdColorIndex highlightColorIndex = this.xHightColor[int.Parse(textAndImageCell.Tag.ToString())];
                range.Range.HighlightColorIndex = highlightColorIndex;
                Sel = range;
                // Steps one character past the match so the next Execute does not find the same
                // text again.
                Sel.MoveRight(WdUnits.wdCharacter, 1, Missing.Value);
                range = range.Application.Selection;
                result++;
            }
            return result;
        }

        /// <summary>
        /// Returns true as soon as any row has a null find cell (column 1). An empty grid returns
        /// false.
        /// </summary>
        private bool FindWhatColumnExistBlank(DataGridView DGView)
        {
            bool result = false;
            foreach (object obj in DGView.Rows)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
                if (dataGridViewRow.Cells[1].Value == null)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Walks the file tree recursively. For each checked, non-folder node it opens the file at
        /// parent tooltip path + "\" + node text, runs every grid row over the chosen parts, fills
        /// the progress list, and then saves and closes the file.
        /// </summary>
        private void GetCheckedNode(TreeNodeCollection Ns)
        {
            int num = 0;
            bool flag = false;
            Document document = null;
            bool[] array = new bool[7];
            try
            {
                foreach (object obj in Ns)
                {
                    TreeNode treeNode = (TreeNode)obj;
                    object missing;
                    object missing2;
                    object missing3;
                    try
                    {
                        // Folder nodes are never opened, but their children are still visited
                        // through the recursion below.
                        if (treeNode.Checked && treeNode.ImageIndex != this.GFolderIcon)
                        {
                            if (treeNode.Parent != null)
                            {
                                if (File.Exists(treeNode.Parent.ToolTipText + "\\" + treeNode.Text))
                                {
                                    num = 0;
                                    flag = false;
                                    try
                                    {
                                        // Files not in use are opened with Visible = false (the
                                        // 12th Open argument). In-use files are opened with
                                        // defaults and flagged, so they are left open and not
                                        // closed.
                                        if (!this.IsFileInUse(treeNode.Parent.ToolTipText + "\\" + treeNode.Text))
                                        {
                                            Documents documents = WYGlobal.KutoolsApplication.Documents;
                                            missing = treeNode.Parent.ToolTipText + "\\" + treeNode.Text;
                                            missing2 = Missing.Value;
                                            missing3 = Missing.Value;
                                            object missing4 = Missing.Value;
                                            object missing5 = Missing.Value;
                                            object missing6 = Missing.Value;
                                            object missing7 = Missing.Value;
                                            object missing8 = Missing.Value;
                                            object missing9 = Missing.Value;
                                            object missing10 = Missing.Value;
                                            object missing11 = Missing.Value;
                                            object missing12 = false;
                                            object missing13 = Missing.Value;
                                            object missing14 = Missing.Value;
                                            object missing15 = Missing.Value;
                                            object missing16 = Missing.Value;
                                            document = documents.Open(ref missing, ref missing2, ref missing3, ref missing4, ref missing5, ref missing6, ref missing7, ref missing8, ref missing9, ref missing10, ref missing11, ref missing12, ref missing13, ref missing14, ref missing15, ref missing16);
                                        }
                                        else
                                        {
                                            flag = true;
                                            Documents documents2 = WYGlobal.KutoolsApplication.Documents;
                                            object missing16 = treeNode.Parent.ToolTipText + "\\" + treeNode.Text;
                                            object missing15 = Missing.Value;
                                            object missing14 = Missing.Value;
                                            object missing13 = Missing.Value;
                                            object missing12 = Missing.Value;
                                            object missing11 = Missing.Value;
                                            object missing10 = Missing.Value;
                                            object missing9 = Missing.Value;
                                            object missing8 = Missing.Value;
                                            object missing7 = Missing.Value;
                                            object missing6 = Missing.Value;
                                            object missing5 = Missing.Value;
                                            object missing4 = Missing.Value;
                                            missing3 = Missing.Value;
                                            missing2 = Missing.Value;
                                            missing = Missing.Value;
                                            document = documents2.Open(ref missing16, ref missing15, ref missing14, ref missing13, ref missing12, ref missing11, ref missing10, ref missing9, ref missing8, ref missing7, ref missing6, ref missing5, ref missing4, ref missing3, ref missing2, ref missing);
                                        }
                                    }
                                    catch
                                    {
                                        // If opening fails, the file is added with count 0 and the
                                        // Process_2 status, and GTLVIndex still advances so later
                                        // rows line up with their items.
                                        TreeListViewItem treeListViewItem = new TreeListViewItem(treeNode.Parent.ToolTipText + "\\" + treeNode.Text, 6);
                                        treeListViewItem.SubItems.Add("0");
                                        treeListViewItem.SubItems.Add(LanguageXML.g_LanguageXML.GetLanguageByName("Process_2"));
                                        this.treeListView1.Items.Add(treeListViewItem);
                                        this.treeListView1.Refresh();
                                        this.GTLVIndex++;
                                        continue;
                                    }
                                    try
                                    {
                                        document.Activate();
                                        this.AddItems(treeNode.Parent.ToolTipText + "\\" + treeNode.Text, "", LanguageXML.g_LanguageXML.GetLanguageByName("Process_0"));
                                        // For each row, GCountArr is reset. The Find* helpers fill
                                        // it per part, and their returns add up into the file
                                        // total num.
                                        for (int i = 0; i < this.dataGridViewFindAndReplace.Rows.Count; i++)
                                        {
                                            this.GCountArr[0] = 0;
                                            this.GCountArr[1] = 0;
                                            this.GCountArr[2] = 0;
                                            this.GCountArr[3] = 0;
                                            this.GCountArr[4] = 0;
                                            this.GCountArr[5] = 0;
                                            this.GCountArr[6] = 0;
                                            // Part flags: 0 main text, 1 header, 2 footer, 3
                                            // footnotes, 4 endnotes, 5 comments, 6 text boxes.
                                            bool[] array2 = (bool[])this.GLocationArrList[i];
                                            if (array2[0])
                                            {
                                                num += this.FindLocationOfMainDocument(document, i);
                                            }
                                            if (array2[1])
                                            {
                                                num += this.FindLocationOfHeader(document, i);
                                            }
                                            if (array2[2])
                                            {
                                                num += this.FindLocationOfFooter(document, i);
                                            }
                                            if (array2[3])
                                            {
                                                num += this.FindReplaceLocationOfFootnotes(document, i);
                                            }
                                            if (array2[4])
                                            {
                                                num += this.FindReplaceLocationOfEndnotes(document, i);
                                            }
                                            if (array2[5])
                                            {
                                                num += this.FindReplaceLocationOfComments(document, i);
                                            }
                                            if (array2[6])
                                            {
                                                num += this.FindReplaceLocationOfTextBox(document, i);
                                            }
                                            // Assumes AddItems created one child item per grid row
                                            // under item GTLVIndex. The child gets the sum of the
                                            // seven part counts for this row.
                                            this.treeListView1.Items[this.GTLVIndex].Items[i].SubItems.Add((this.GCountArr[0] + this.GCountArr[1] + this.GCountArr[2] + this.GCountArr[3] + this.GCountArr[4] + this.GCountArr[5] + this.GCountArr[6]).ToString());
                                            this.treeListView1.Items[this.GTLVIndex].Items[i].UseItemStyleForSubItems = false;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // Only documents opened by this method are saved and closed;
                                    // documents that were already open stay open and unsaved.
                                    if (!flag)
                                    {
                                        Document document2 = document;
                                        missing = WdSaveOptions.wdSaveChanges;
                                        missing2 = WdOriginalFormat.wdOriginalDocumentFormat;
                                        missing3 = false;
                                        ((_Document)document2).Close(ref missing, ref missing2, ref missing3);
                                    }
                                    // Sets the file's total and done status, then advances the
                                    // index and progress bar once per processed file.
                                    this.treeListView1.Items[this.GTLVIndex].SubItems[1].Text = num.ToString();
                                    this.treeListView1.Items[this.GTLVIndex].SubItems[2].Text = LanguageXML.g_LanguageXML.GetLanguageByName("Process_1");
                                    this.GTLVIndex++;
                                    this.progressBar1.Value = this.progressBar1.Value + 1;
                                }
                            }
                            else
                            {
                                // Nodes with no parent are handled as unsaved or new documents
                                // instead of files on disk.
                                this.NewAndNoSaveDocOfFind(treeNode);
                            }
                        }
                        this.treeListView1.Refresh();
                        if (treeNode.Nodes.Count > 0)
                        {
                            this.GetCheckedNode(treeNode.Nodes);
                        }
                    }
                    catch
                    {
                        // If a step throws, a document opened here is still saved and closed. If
                        // the document is null, Close throws inside the catch.
                        if (!flag)
                        {
                            Document document3 = document;
                            missing3 = WdSaveOptions.wdSaveChanges;
                            missing2 = WdOriginalFormat.wdOriginalDocumentFormat;
                            missing = false;
                            ((_Document)document3).Close(ref missing3, ref missing2, ref missing);
                        }
                    }
                }
            }
            finally
            {
                this.treeListView1.Refresh();
            }
        }

        /// <summary>
        /// Find-only run: checks that the grid and file selection are valid, shows the process tab,
        /// and walks the checked files.
        /// </summary>
        private void FindOfWordDocument()
        {
            try
            {
                // false marks a find run. Helpers that read this field can branch on it.
                this.GReplaceOrFind = false;
                if (this.FindWhatColumnExistBlank(this.dataGridViewFindAndReplace))
                {
                    LanguageXML.MsgBoxIdShow("HintMissingOrInvalidValus", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (!this.IsIncludeCheckedNode(this.tvFiles.Nodes))
                {
                    LanguageXML.MsgBoxIdShow("HintSelectedFiles", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    this.tabControlFindAndReplace.SelectedTab = this.tabPageProcess;
                    this.panel1.Visible = false;
                    this.panel2.Visible = true;
                    this.treeListView1.Items.Clear();
                    this.GNodeCount = 0;
                    this.progressBar1.Visible = true;
                    // The maximum comes from GetTVNodesCount, while the value only advances per
                    // opened file, so the bar may stop short of full.
                    this.progressBar1.Maximum = this.GetTVNodesCount(this.tvFiles.Nodes);
                    this.progressBar1.Value = 0;
                    this.GetCheckedNode(this.tvFiles.Nodes);
                    this.progressBar1.Visible = false;
                    this.WriteToRegistry();
                }
            }
            catch
            {
                this.progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Replace counterpart of GetCheckedNode. Without a finally, the list is not refreshed when
        /// an exception escapes.
        /// </summary>
        private void GetCheckedNodeOfReplace(TreeNodeCollection Ns)
        {
            Document document = null;
            bool flag = false;
            bool[] array = new bool[7];
            // num is reset only when a file exists. It is definitely assigned before use because
            // reads happen only after that reset.
            int num;
            foreach (object obj in Ns)
            {
                TreeNode treeNode = (TreeNode)obj;
                object missing;
                object missing2;
                object missing3;
                try
                {
                    if (treeNode.Checked && treeNode.ImageIndex != this.GFolderIcon)
                    {
                        if (treeNode.Parent != null)
                        {
                            if (File.Exists(treeNode.Parent.ToolTipText + "\\" + treeNode.Text))
                            {
                                num = 0;
                                flag = false;
                                try
                                {
                                    if (!this.IsFileInUse(treeNode.Parent.ToolTipText + "\\" + treeNode.Text))
                                    {
                                        Documents documents = WYGlobal.KutoolsApplication.Documents;
                                        missing = treeNode.Parent.ToolTipText + "\\" + treeNode.Text;
                                        missing2 = Missing.Value;
                                        missing3 = Missing.Value;
                                        object missing4 = Missing.Value;
                                        object missing5 = Missing.Value;
                                        object missing6 = Missing.Value;
                                        object missing7 = Missing.Value;
                                        object missing8 = Missing.Value;
                                        object missing9 = Missing.Value;
                                        object missing10 = Missing.Value;
                                        object missing11 = Missing.Value;
                                        object missing12 = false;
                                        object missing13 = Missing.Value;
                                        object missing14 = Missing.Value;
                                        object missing15 = Missing.Value;
                                        object missing16 = Missing.Value;
                                        document = documents.Open(ref missing, ref missing2, ref missing3, ref missing4, ref missing5, ref missing6, ref missing7, ref missing8, ref missing9, ref missing10, ref missing11, ref missing12, ref missing13, ref missing14, ref missing15, ref missing16);
                                    }
                                    else
                                    {
                                        flag = true;
                                        Documents documents2 = WYGlobal.KutoolsApplication.Documents;
                                        object missing16 = treeNode.Parent.ToolTipText + "\\" + treeNode.Text;
                                        object missing15 = Missing.Value;
                                        object missing14 = Missing.Value;
                                        object missing13 = Missing.Value;
                                        object missing12 = Missing.Value;
                                        object missing11 = Missing.Value;
                                        object missing10 = Missing.Value;
                                        object missing9 = Missing.Value;
                                        object missing8 = Missing.Value;
                                        object missing7 = Missing.Value;
                                        object missing6 = Missing.Value;
                                        object missing5 = Missing.Value;
                                        object missing4 = Missing.Value;
                                        missing3 = Missing.Value;
                                        missing2 = Missing.Value;
                                        missing = Missing.Value;
                                        document = documents2.Open(ref missing16, ref missing15, ref missing14, ref missing13, ref missing12, ref missing11, ref missing10, ref missing9, ref missing8, ref missing7, ref missing6, ref missing5, ref missing4, ref missing3, ref missing2, ref missing);
                                    }
                                }
                                catch
                                {
                                    // The failed-open item uses image index 2 here, where the find
                                    // run uses 6.
                                    TreeListViewItem treeListViewItem = new TreeListViewItem(treeNode.Parent.ToolTipText + "\\" + treeNode.Text, 2);
                                    treeListViewItem.SubItems.Add("0");
                                    treeListViewItem.SubItems.Add(LanguageXML.g_LanguageXML.GetLanguageByName("Process_2"));
                                    this.treeListView1.Items.Add(treeListViewItem);
                                    this.treeListView1.Refresh();
                                    this.GTLVIndex++;
                                    continue;
                                }
                                try
                                {
                                    document.Activate();
                                    this.AddItems(treeNode.Parent.ToolTipText + "\\" + treeNode.Text, "", LanguageXML.g_LanguageXML.GetLanguageByName("Process_0"));
                                    for (int i = 0; i < this.dataGridViewFindAndReplace.Rows.Count; i++)
                                    {
                                        this.GCountArr[0] = 0;
                                        this.GCountArr[1] = 0;
                                        this.GCountArr[2] = 0;
                                        this.GCountArr[3] = 0;
                                        this.GCountArr[4] = 0;
                                        this.GCountArr[5] = 0;
                                        this.GCountArr[6] = 0;
                                        bool[] array2 = (bool[])this.GLocationArrList[i];
                                        if (array2[0])
                                        {
                                            num += this.FindLocationOfMainDocument(document, i);
                                        }
                                        if (array2[1])
                                        {
                                            num += this.FindLocationOfHeader(document, i);
                                        }
                                        if (array2[2])
                                        {
                                            num += this.FindLocationOfFooter(document, i);
                                        }
                                        if (array2[3])
                                        {
                                            num += this.FindReplaceLocationOfFootnotes(document, i);
                                        }
                                        if (array2[4])
                                        {
                                            num += this.FindReplaceLocationOfEndnotes(document, i);
                                        }
                                        if (array2[5])
                                        {
                                            num += this.FindReplaceLocationOfComments(document, i);
                                        }
                                        if (array2[6])
                                        {
                                            num += this.FindReplaceLocationOfTextBox(document, i);
                                        }
                                        // Unlike the find walk, UseItemStyleForSubItems is not
                                        // cleared, so the child count uses the item style.
                                        this.treeListView1.Items[this.GTLVIndex].Items[i].SubItems.Add((this.GCountArr[0] + this.GCountArr[1] + this.GCountArr[2] + this.GCountArr[3] + this.GCountArr[4] + this.GCountArr[5] + this.GCountArr[6]).ToString());
                                    }
                                }
                                catch
                                {
                                }
                                if (!flag)
                                {
                                    Document document2 = document;
                                    missing = WdSaveOptions.wdSaveChanges;
                                    missing2 = WdOriginalFormat.wdOriginalDocumentFormat;
                                    missing3 = false;
                                    ((_Document)document2).Close(ref missing, ref missing2, ref missing3);
                                }
                                this.treeListView1.Items[this.GTLVIndex].SubItems[1].Text = num.ToString();
                                this.treeListView1.Items[this.GTLVIndex].SubItems[2].Text = LanguageXML.g_LanguageXML.GetLanguageByName("Process_1");
                                this.GTLVIndex++;
                                this.progressBar1.Value = this.progressBar1.Value + 1;
                            }
                        }
                        else
                        {
                            this.NewAndNoSaveDocOfReplace(treeNode);
                        }
                    }
                    if (treeNode.Nodes.Count > 0)
                    {
                        this.GetCheckedNodeOfReplace(treeNode.Nodes);
                    }
                }
                catch
                {
                    if (!flag)
                    {
                        Document document3 = document;
                        missing3 = WdSaveOptions.wdSaveChanges;
                        missing2 = WdOriginalFormat.wdOriginalDocumentFormat;
                        missing = false;
                        ((_Document)document3).Close(ref missing3, ref missing2, ref missing);
                    }
                }
            }
        }

        /// <summary>
        /// Replace run: the same checks as find, but it sets GReplaceOrFind to true and resets all
        /// seven part counters first.
        /// </summary>
        private void ReplaceOfWordDocument()
        {
            try
            {
                this.GReplaceOrFind = true;
                if (this.FindWhatColumnExistBlank(this.dataGridViewFindAndReplace))
                {
                    LanguageXML.MsgBoxIdShow("HintMissingOrInvalidValus", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (!this.IsIncludeCheckedNode(this.tvFiles.Nodes))
                {
                    LanguageXML.MsgBoxIdShow("HintSelectedFiles", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    this.tabControlFindAndReplace.SelectedTab = this.tabPageProcess;
                    this.panel1.Visible = false;
                    this.panel2.Visible = true;
                    this.treeListView1.Items.Clear();
                    this.GNodeCount = 0;
                    this.progressBar1.Visible = true;
                    this.progressBar1.Maximum = this.GetTVNodesCount(this.tvFiles.Nodes);
                    this.progressBar1.Value = 0;
                    for (int i = 0; i < 7; i++)
                    {
                        this.GCountArr[i] = 0;
                    }
                    this.GetCheckedNodeOfReplace(this.tvFiles.Nodes);
                    this.progressBar1.Visible = false;
                    this.WriteToRegistry();
                }
            }
            catch
            {
                this.progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Text or HTML run. It has no try/catch, so an exception here leaves the progress bar
        /// visible.
        /// </summary>
        private void FindOfTxtOrHtml()
        {
            if (this.FindWhatColumnExistBlank(this.dataGridViewFindAndReplace))
            {
                LanguageXML.MsgBoxIdShow("HintMissingOrInvalidValus", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (!this.IsIncludeCheckedNode(this.tvFiles.Nodes))
            {
                LanguageXML.MsgBoxIdShow("HintSelectedFiles", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                this.tabControlFindAndReplace.SelectedTab = this.tabPageProcess;
                this.panel1.Visible = false;
                this.panel2.Visible = true;
                this.treeListView1.Items.Clear();
                this.progressBar1.Visible = true;
                this.progressBar1.Maximum = this.GetTVNodesCount(this.tvFiles.Nodes);
                this.progressBar1.Value = 0;
                this.GetCheckedNodeOfTxtType(this.tvFiles.Nodes);
                this.progressBar1.Visible = false;
                this.WriteToRegistry();
            }
        }
    }
}
