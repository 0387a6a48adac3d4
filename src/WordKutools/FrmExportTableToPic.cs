/*
 * Lets the user pick charts, SmartArt, pictures and tables of the active Word document and saves
 * each picked item as an image file, optionally with an index web page. ListAllShapes scans the
 * document once into two name dictionaries and three parallel lists. The type combo's change
 * handler rebuilds the tree from these and marks which entries the filter shows, while the tree
 * click handlers flip per-item checked flags. Export walks the lists and writes only entries that
 * are both shown and checked, copying each item as a picture through the clipboard. The chosen
 * folder, type and format go into the user settings after export.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using Microsoft.Office.Interop.Word;
using System.IO;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace WordKutools
{
    public partial class FrmExportTableToPic : Form
    {
        private FrmProgressWaitBar frmProgressBar;
        public FrmExportTableToPic()
        {
            InitializeComponent();
            LanguageInit();
        }

        /// <summary>
        /// Fills control captions from the language table, picks the starting folder and builds the
        /// item lists; it runs from the constructor after InitializeComponent because it writes to
        /// the controls created there.
        /// </summary>
        private void LanguageInit()
        {
            int shapeCount = fDoc.InlineShapes.Count;

            this.Text = LanguageXML.g_LanguageXML.GetLanguageByName("btnExportPicture");
            grpSetting.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureSetting");

            lblType.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureType");
            lblExpType.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureFormat");

            for (int i = 0; i < cbbType.Items.Count; i++)
            {
                cbbType.Items[i] = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem" + i.ToString());
            }
            for (int i = 0; i < cbbExpType.Items.Count; i++)
            {
                cbbExpType.Items[i] = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureFormatItem" + i.ToString());
            }
            chkHtml.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureCheckHtml");
            grpSelect.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureSelect");
            btnExport.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonExport");
            btnCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCancel");

            // A saved folder takes priority; otherwise the folder holding the active document is
            // offered.
            if (WordKutools.Properties.Settings.Default.ExportImagesPath.Length != 0)
            {
                cbbPath.Text = WordKutools.Properties.Settings.Default.ExportImagesPath;
            }
            else
            {
                cbbPath.Text = Path.GetDirectoryName(GlobalAddin.GXLWordApplication.ActiveDocument.FullName);
            }

            // The lists must be filled before the SelectedIndex assignment below, because changing
            // cbbType's index raises cbbType_SelectedIndexChanged, which builds the tree from the
            // dictionaries filled here.
            ListAllShapes();
            treeViewPic.ImageList = imageList1;
            // The combo starts at index -1, so assigning the saved type changes the index and
            // fires the tree rebuild even when the saved value is 0.
            cbbType.SelectedIndex = WordKutools.Properties.Settings.Default.ExportImageType;
            cbbExpType.SelectedIndex = WordKutools.Properties.Settings.Default.ExportImageFormat;

            chkPic.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_chkPic");
            lblPath.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_SplitDocumentLabelSavedTo");
            // When the translated caption runs past the group box's right edge, the check box gets
            // a fixed two-line size and moves up 8 pixels so the wrapped text stays inside.
            if (chkHtml.Left + chkHtml.Width > grpSetting.Width)
            {
                chkHtml.AutoSize = false;
                chkHtml.Size = new Size(232, 36);
                chkHtml.Top -= 8;
            }
        }

        /// <summary>
        /// One counter numbers every item, so the suffix after "_" in each name is its one-based
        /// position in the parallel lists. Example: inline shapes picture, chart, other, plus two
        /// tables gives the picture suffix 1 at fDicionary key 1 and the chart suffix 2 at key 2.
        /// The third shape is skipped. The tables get suffixes 3 and 4 under fTabDicionary keys 1
        /// and 2, and fShapeIndex becomes [1, 2].
        /// </summary>
        private void ListAllShapes()
        {
            int count = 0;
            int itemIndex = 0;
            string itemText = "";
            var shapeCount = fDoc.InlineShapes.Count;
            var tableCount = fDoc.Tables.Count;
            InlineShape ils;

            // Word collections are one-based, so the loop runs from 1 to Count inclusive.
            for (int i = 1; i <= shapeCount; i++)
            {
                ils = fDoc.InlineShapes[i];
                // Charts and SmartArt share the Txt_ExpShapeToPictureTypeItem1 name. Inline shapes
                // of any other type except pictures get no list entry.
                if ((ils.Type == WdInlineShapeType.wdInlineShapeChart) || (ils.Type == WdInlineShapeType.wdInlineShapeSmartArt))
                {
                    count++;

                    itemText = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem1") + "_" + count.ToString();
                    fDicionary.Add(count, itemText);
                    // fListBool holds the checked state in the tree. fListTypeBool holds whether
                    // the item is listed under the current type filter. Both stay parallel to the
                    // items: shape entries first in document order, then tables, at index n - 1.
                    // fShapeIndex holds the shape's own index among all inline shapes.
                    fListBool.Add(true);
                    fListTypeBool.Add(false);
                    fShapeIndex.Add(i);
                }
                else if (ils.Type == WdInlineShapeType.wdInlineShapePicture)
                {
                    count++;
                    itemText = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem2") + "_" + count.ToString();
                    fDicionary.Add(count, itemText);
                    fListBool.Add(true);
                    fListTypeBool.Add(false);
                    fShapeIndex.Add(i);
                }
            }

            if (tableCount > 0)
            {
                for (int i = 1; i <= tableCount; i++)
                {
                    Table tb = fDoc.Tables[i];
                    // count keeps running from the shape loop, so table names continue that
                    // numbering, while itemIndex restarts at 1 and serves both as dictionary key
                    // and as the Tables index.
                    count++;
                    itemIndex++;
                    itemText = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem3") + "_" + count.ToString();
                    fTabDicionary.Add(itemIndex, itemText);
                    fListBool.Add(true);
                    fListTypeBool.Add(false);
                }
            }
        }

        /// <summary>
        /// Clears every "shown under the current filter" flag before a filtered rebuild, so entries
        /// shown by a previous filter are not exported.
        /// </summary>
        private void SetListType()
        {
            for (int i = 0; i < fListTypeBool.Count; i++)
            {
                fListTypeBool[i] = false;
            }
        }

        /// <summary>
        /// Adds one root node titled xTitle holding every entry of xDic whose name contains
        /// xDicKey, and flags those entries as shown. xItemCount shifts dictionary keys to list
        /// positions: 0 for fDicionary, fDicionary.Count for fTabDicionary.
        /// </summary>
        private void ListTableOrPicShapes(string xTitle, string xDicKey, Dictionary<int, string> xDic, int xItemCount)
        {
            if (xDic.Count == 0)
            {
                return;
            }

            TreeNode tdNode = null;
            SetListType();
            tdNode = treeViewPic.Nodes.Add(xTitle);
            tdNode.ImageIndex = 0;
            foreach (int kee in xDic.Keys)
            {
                if (xDic[kee].Contains(xDicKey))
                {
                    tdNode.Nodes.Add(xDic[kee]).ImageIndex = 0;
                    // Example with two shape entries: table key 1 lands at 1 + 2 - 1 = 2, the
                    // third list slot.
                    fListTypeBool[kee + xItemCount - 1] = true;
                }
            }
            // A root with no matching children is removed, which can leave the tree empty; export
            // then reports that there is nothing to export.
            if (tdNode.Nodes.Count == 0)
            {
                treeViewPic.Nodes.Remove(tdNode);
                return;
            }

            tdNode.ExpandAll();
        }

        /// <summary>
        /// Rebuilds the tree for the chosen type: 0 shows all three groups, 1 charts and SmartArt,
        /// 2 pictures, 3 tables.
        /// </summary>
        private void cbbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            treeViewPic.Nodes.Clear();
            // Every rebuilt node shows as checked, so every item is checked again.
            for (int i = 0; i < fListBool.Count; i++)
            {
                fListBool[i] = true;
            }
            switch (cbbType.SelectedIndex)
            {
                case 0:
                    // With no items of any kind, the tree stays empty.
                    if (fDicionary.Count == 0 && fTabDicionary.Count == 0)
                    {
                        return;
                    }

                    TreeNode ttNode = null;
                    TreeNode tcNode = null;
                    TreeNode tdNode = null;

                    tdNode = treeViewPic.Nodes.Add(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem1"));
                    tdNode.ImageIndex = 0;
                    tcNode = treeViewPic.Nodes.Add(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem2"));
                    tcNode.ImageIndex = 0;
                    ttNode = treeViewPic.Nodes.Add(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem3"));
                    ttNode.ImageIndex = 0;

                    // Each shape name goes under the group whose name it contains; key minus 1 is
                    // its list position because shape entries come first.
                    foreach (int ikey in fDicionary.Keys)
                    {
                        if (fDicionary[ikey].Contains(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem1")))
                        {
                            tdNode.Nodes.Add(fDicionary[ikey]).ImageIndex = 0;
                            fListTypeBool[ikey - 1] = true;
                        }
                        else if (fDicionary[ikey].Contains(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem2")))
                        {
                            tcNode.Nodes.Add(fDicionary[ikey]).ImageIndex = 0;
                            fListTypeBool[ikey - 1] = true;
                        }
                    }

                    foreach (int ikey in fTabDicionary.Keys)
                    {
                        if (fTabDicionary[ikey].Contains(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem3")))
                        {
                            ttNode.Nodes.Add(fTabDicionary[ikey]).ImageIndex = 0;
                            // Table entries sit after all shape entries, so with three shape
                            // entries table key 1 maps to position 3.
                            fListTypeBool[ikey + fDicionary.Count - 1] = true;
                        }
                    }

                    tdNode.ExpandAll();
                    ttNode.ExpandAll();
                    tcNode.ExpandAll();
                    // Groups are built first and then dropped if they got no children, so only
                    // non-empty groups show.
                    if (ttNode.Nodes.Count == 0)
                    {
                        treeViewPic.Nodes.Remove(ttNode);
                    }
                    if (tcNode.Nodes.Count == 0)
                    {
                        treeViewPic.Nodes.Remove(tcNode);
                    }
                    if (tdNode.Nodes.Count == 0)
                    {
                        treeViewPic.Nodes.Remove(tdNode);
                    }
                    break;
                case 1:
                    ListTableOrPicShapes(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem1"),
                        LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem1"), fDicionary, 0);
                    break;
                case 2:
                    ListTableOrPicShapes(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem2"),
                        LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem2"), fDicionary, 0);
                    break;
                case 3:
                    ListTableOrPicShapes(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem3"),
                        LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem3"), fTabDicionary, fDicionary.Count);
                    break;
            }
        }

        /// <summary>
        /// Adds the picked folder to the path list and selects it; the setting changes in memory
        /// here and is written to disk only by the Save call at the end of export.
        /// </summary>
        private void btnFolder_Click(object sender, EventArgs e)
        {
            if (folderDlgPath.ShowDialog() == DialogResult.OK)
            {
                fPath = folderDlgPath.SelectedPath;
                cbbPath.Items.Add(fPath);
                cbbPath.SelectedIndex = cbbPath.Items.Count - 1;

                WordKutools.Properties.Settings.Default.ExportImagesPath = fPath;
            }
        }

        /// <summary>
        /// Exports every entry that is both checked and shown, then optionally writes Index.htm,
        /// saves the settings, opens the folder and closes the form. Each item goes from Word to
        /// the clipboard, into a bitmap and out to a file.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Image img = null;
            Bitmap bimp = null;
            Bitmap bgimp = null;
            Graphics bg = null;

            string itemText;
            string htmlImages = " ";
            string htmlExp = "";
            string expPath = cbbPath.Text;
            // The file extension comes from the visible format text while the encoder comes from
            // the index through GetImageFormat, so both depend on the item order of cbbExpType.
            string expFormat = "." + cbbExpType.Text.ToLower();
            int shapeCount = fDoc.InlineShapes.Count;
            string fisrtFilename = "";

            // An empty tree means nothing can be exported; a message is shown and no file is
            // written.
            if (treeViewPic.Nodes.Count == 0)
            {
                WordUtils.MsgBoxShow("Txt_ExpShapeToPictureExportMsg", "Txt_KutoolsCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (!Directory.Exists(expPath))
            {
                WordUtils.MsgBoxShow("msgDocumentPathError", "Txt_KutoolsCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // fListBool and fListTypeBool hold one entry per item, and an entry is written only
            // when both are true.
            for (int i = 0; i < fListBool.Count; i++)
            {
                if ((bool)fListBool[i] && (bool)fListTypeBool[i])
                {
                    img = null;
                    bimp = null;
                    bgimp = null;
                    bg = null;

                    // The first fDicionary.Count list entries are inline shapes, entry i being
                    // shape fShapeIndex[i]. The rest are tables, and entry i is table
                    // i + 1 - fDicionary.Count.
                    if (i - fDicionary.Count < 0)
                    {
                        // A shape whose copy, clipboard read or save throws gets no file, and the
                        // loop moves on to the next entry.
                        try
                        {
                            // fShapeIndex maps list position to the InlineShapes index, which
                            // differs when skipped shape types leave gaps.
                            fDoc.InlineShapes[fShapeIndex[i]].Select();
                            GlobalAddin.GXLWordApplication.Selection.CopyAsPicture();
                            // Waits 500 ms while pumping messages, giving Word time to place the
                            // picture on the clipboard before it is read.
                            UtilFunction.DoEventsAndWait(500);
                            bimp = new Bitmap(Clipboard.GetImage());
                            // Copies the image, paints the copy white and draws the original over
                            // it, so transparent areas come out white in the saved file.
                            bgimp = new Bitmap((Image)bimp);
                            bg = Graphics.FromImage((Image)bgimp);
                            bg.Clear(Color.White);
                            bg.DrawImage((Image)bimp, 0, 0);

                            // Dictionary keys are one-based, so list position i maps to key i + 1.
                            itemText = fDicionary[i + 1];
                            if (fisrtFilename == "")
                            {
                                fisrtFilename = itemText;
                            }
                            string filename = expPath + "\\" + itemText + expFormat;
                            bgimp.Save(filename, GetImageFormat(cbbExpType.SelectedIndex));
                            if (File.Exists(filename))
                            {
                                // Only files that now exist are linked in the page; each link
                                // passes its file name to a nav function in the template, and
                                // htmlExp keeps the first such name.
                                htmlImages += string.Format("<b><a href='javascript:nav(\"{0}\");'>{0}</a></b>", itemText + expFormat);
                                htmlImages += " | ";
                                if (htmlExp == "")
                                {
                                    htmlExp = itemText + expFormat;
                                }
                            }
                        }
                        catch
                        { }

                    }
                    else
                    {
                        // List position i maps to table i + 1 - fDicionary.Count; with two shape
                        // entries, position 2 is table 1.
                        fDoc.Tables[i + 1 - fDicionary.Count].Range.CopyAsPicture();
                        UtilFunction.DoEventsAndWait(500);
                        // Tables are read as a metafile; when the clipboard holds no metafile
                        // picture the entry is skipped with no file written.
                        if (!Clipboard.GetDataObject().GetDataPresent(DataFormats.MetafilePict))
                        {
                            continue;
                        }

                        // The picture comes back as an Image, which is disposed below together
                        // with the bitmaps.
                        img = Win32Clipboard.GetWordCopyAsPictureFromClipboard();

                        bimp = new Bitmap(img);
                        bgimp = new Bitmap((Image)bimp);
                        bg = Graphics.FromImage((Image)bgimp);
                        bg.Clear(Color.White);
                        bg.DrawImage((Image)bimp, 0, 0);

                        // Table keys run from 1, so the same offset used for the Tables index
                        // finds the name.
                        itemText = fTabDicionary[i + 1 - fDicionary.Count];
                        string filename = expPath + "\\" + itemText + expFormat;
                        bgimp.Save(filename, GetImageFormat(cbbExpType.SelectedIndex));
                        if (File.Exists(filename))
                        {
                            htmlImages = htmlImages + string.Format("<b><a href='javascript:nav(\"{0}\");'>{0}</a></b>", itemText + expFormat);
                            htmlImages += " | ";
                            if (htmlExp == "")
                            {
                                htmlExp = itemText + expFormat;
                            }
                        }
                    }

                    // Each object is reset to null after disposal so the next entry starts fresh.
                    if (bg != null)
                    {
                        bg.Dispose();
                        bg = null;
                    }
                    if (bgimp != null)
                    {
                        bgimp.Dispose();
                        bgimp = null;
                    }
                    if (bimp != null)
                    {
                        bimp.Dispose();
                        bimp = null;
                    }
                    if (img != null)
                    {
                        img.Dispose();
                        img = null;
                    }
                    // Forces a full collection and waits for finalizers after every item, before
                    // the next copy.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }

            }

            // The page is built only when the box is checked. The template's {0} to {3} become the
            // number of shape entries, the first exported file, the link bar and the first shape
            // file name.
            if (chkHtml.Checked)
            {
                // Any failure while writing the page is swallowed and the export still finishes.
                try
                {
                    string htmlstr = WordKutools.Properties.ResourceImage.ImageIndex.Replace("{0}", fDicionary.Count.ToString())
                        .Replace("{1}", htmlExp)
                        .Replace("{2}", htmlImages)
                        .Replace("{3}", fisrtFilename);
                    itemText = expPath + "\\Index.htm";
                    UtilFunction.SaveStrToFile(htmlstr, itemText);
                    // DialogResult is set to OK only after the page has been written.
                    this.DialogResult = DialogResult.OK;
                }
                catch
                { }
            }
            // The path saved is the combo's text, so a typed folder is remembered as well as a
            // browsed one.
            WordKutools.Properties.Settings.Default.ExportImagesPath = cbbPath.Text;
            WordKutools.Properties.Settings.Default.ExportImageType = cbbType.SelectedIndex;
            WordKutools.Properties.Settings.Default.ExportImageFormat = cbbExpType.SelectedIndex;
            WordKutools.Properties.Settings.Default.Save();
            UtilFunction.NavigateFolder(expPath);
            Close();
        }

        /// <summary>
        /// Maps cbbExpType positions to GDI+ encoders in item order, 0 Bmp through 7 Wmf; any other
        /// index, including -1, falls through to Bmp.
        /// </summary>
        ImageFormat GetImageFormat(int xIndex)
        {
            switch (xIndex)
            {
                case 0:
                    return ImageFormat.Bmp;
                case 1:
                    return ImageFormat.Emf;
                case 2:
                    return ImageFormat.Exif;
                case 3:
                    return ImageFormat.Gif;
                case 4:
                    return ImageFormat.Jpeg;
                case 5:
                    return ImageFormat.Png;
                case 6:
                    return ImageFormat.Tiff;
                case 7:
                    return ImageFormat.Wmf;
            }
            return ImageFormat.Bmp;
        }

        /// <summary>
        /// While chkPic is checked, selecting a leaf selects the matching table or shape in Word.
        /// The text before the first "_" decides between tables and shapes; any exception is
        /// swallowed.
        /// </summary>
        private void treeViewPic_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!chkPic.Checked)
            {
                return;
            }

            string s = e.Node.Text.Split('_')[0];
            try
            {
                if (s == LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem3"))
                {
                    int i;
                    foreach (var kvp in fTabDicionary)
                    {
                        // Table suffixes continue from the shape entries, so subtracting
                        // fDicionary.Count gives the Tables index: suffix 4 with two shape entries
                        // selects table 2.
                        i = int.Parse(kvp.Value.Split('_')[1]) - fDicionary.Count;
                        if (kvp.Value == e.Node.Text)
                        {
                            fDoc.Tables[i].Select();
                        }
                    }
                }
                else
                {
                    foreach (var kvp in fDicionary)
                    {
                        if (kvp.Value == e.Node.Text)
                        {
                            // Key minus 1 is the list position, and fShapeIndex turns it into the
                            // InlineShapes index.
                            fDoc.InlineShapes[fShapeIndex[kvp.Key - 1]].Select();
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Pushes a node's state down to its children, then recomputes its parent from the node and
        /// its siblings.
        /// </summary>
        private void ChangeState(TreeNode xNode)
        {
            if (xNode != null)
            {
                ChangeChildNode(xNode);
                ChangeParentNode(xNode);
            }
        }

        /// <summary>
        /// Sets both images so the icon does not change on selection, then stores the checked flag
        /// at the slot GetNodeListIndex yields minus 1.
        /// </summary>
        private void SetNodeImageIndex(TreeNode xParent, TreeNode xNode, int xImageIndex, bool xCheck)
        {
            int itemIndex = -1;
            xNode.ImageIndex = xImageIndex;
            xNode.SelectedImageIndex = xImageIndex;
            itemIndex = GetNodeListIndex(xParent, xNode);
            fListBool[itemIndex - 1] = xCheck;
        }

        /// <summary>
        /// Copies the parent's state to every child: image 2 clears each child's flag and image 0
        /// sets it, while the half-checked image 1 leaves the children unchanged.
        /// </summary>
        private void ChangeChildNode(TreeNode xParentNode)
        {
            if (xParentNode.Nodes.Count > 0)
            {
                int count = xParentNode.Nodes.Count;
                for (int i = 0; i < count; i++)
                {
                    if (xParentNode.ImageIndex == 2)
                    {
                        SetNodeImageIndex(xParentNode, xParentNode.Nodes[i], 2, false);
                    }
                    else if (xParentNode.ImageIndex == 0)
                    {
                        SetNodeImageIndex(xParentNode, xParentNode.Nodes[i], 0, true);
                    }
                }
            }
        }

        /// <summary>
        /// The parent takes the node's image when all siblings share it, otherwise the half-checked
        /// image 1; children showing 0 and 2 give the parent 1. Only one level up is updated.
        /// </summary>
        private void ChangeParentNode(TreeNode xNode)
        {
            if (xNode.Parent != null)
            {
                int imageIndex = xNode.ImageIndex;
                int i = 0;
                for (i = 0; i < xNode.Parent.Nodes.Count; i++)
                {
                    if (xNode.Parent.Nodes[i].ImageIndex != imageIndex)
                    {
                        xNode.Parent.ImageIndex = 1;
                        break;
                    }
                }
                // The loop reaching the end without a break means every sibling matched.
                if (i >= xNode.Parent.Nodes.Count)
                {
                    xNode.Parent.ImageIndex = imageIndex;
                    xNode.Parent.SelectedImageIndex = imageIndex;
                }
            }
        }

        /// <summary>
        /// Returns the number after "parent title_" in the node text, which is the node's one-based
        /// list position, or 0 when the parent is not a group title or parsing fails. Example:
        /// parent "X" and node "X_3" give Substring(2, 1), which is 3.
        /// </summary>
        private int GetNodeListIndex(TreeNode xParentNode, TreeNode xNode)
        {
            int itemIndex = 0;
            try
            {
                if (xParentNode.Text == LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem1"))
                {
                    itemIndex = int.Parse(xNode.Text.Substring(xParentNode.Text.Length + 1, xNode.Text.Length - xParentNode.Text.Length - 1));
                }
                else if (xParentNode.Text == LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem2"))
                {
                    itemIndex = int.Parse(xNode.Text.Substring(xParentNode.Text.Length + 1, xNode.Text.Length - xParentNode.Text.Length - 1));
                }
                else if (xParentNode.Text == LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpShapeToPictureTypeItem3"))
                {
                    itemIndex = int.Parse(xNode.Text.Substring(xParentNode.Text.Length + 1, xNode.Text.Length - xParentNode.Text.Length - 1));
                }
            }
            catch
            { }
            return itemIndex;
        }

        /// <summary>
        /// Clicking a group node flips it between images 0 and 2 and spreads that to its children.
        /// Clicking a leaf toggles it only when the click lands 5 to 17 pixels left of the text
        /// bounds, where the node image is drawn.
        /// </summary>
        private void treeViewPic_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                TreeNode ntd = e.Node;
                int nodeCount = ntd.Nodes.Count;
                if (nodeCount > 0)
                {
                    if (ntd.ImageIndex == 0)
                    {
                        ntd.ImageIndex = 2;
                        ntd.SelectedImageIndex = 2;
                    }
                    else
                    {
                        ntd.ImageIndex = 0;
                        ntd.SelectedImageIndex = 0;
                    }
                    ChangeState(ntd);
                }
                else if (nodeCount == 0)
                {
                    Rectangle a = ntd.Bounds;
                    // Example: text starting at X = 40 means clicks from X = 23 to 35 toggle the
                    // leaf.
                    if ((a.X - e.X >= 5) && (a.X - e.X <= 17))
                    {
                        SetNodeImageState(ntd, ntd.Parent);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Double-clicking toggles the selected leaf; root nodes have no parent and are ignored.
        /// </summary>
        private void treeViewPic_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                TreeNode ntd = treeViewPic.SelectedNode;
                if (ntd.Parent != null)
                {
                    SetNodeImageState(ntd, ntd.Parent);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Flips a leaf between checked image 0 and unchecked image 2, stores the matching flag,
        /// then updates its parent through ChangeState.
        /// </summary>
        private void SetNodeImageState(TreeNode xNode, TreeNode xParentNode)
        {
            int itemIndex = 0;

            xNode.ImageIndex = xNode.ImageIndex == 0 ? 2 : 0;
            xNode.SelectedImageIndex = xNode.ImageIndex;

            itemIndex = GetNodeListIndex(xParentNode, xNode);
            fListBool[itemIndex - 1] = xNode.ImageIndex == 0 ? true : false;
            ChangeState(xNode);
        }

        /// <summary>
        /// Reports an error raised by the background worker in a message box; a normal completion
        /// shows nothing.
        /// </summary>
        private void bkgWork_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                WordUtils.MsgBoxShow(e.Error.Message, "Rib_btnExpShapeTpPicture", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void bkgWork_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

    }
}
