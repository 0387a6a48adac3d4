/*
 * Splits the active Word document into separate files, one per piece, in one of six modes picked
 * in cbbSplitType: by Heading 1 paragraphs, manual page breaks, section breaks, every page, every
 * N pages, or a typed page list. Choosing a mode rearranges the form and fills listBoxShow with
 * preview names, and those rows later become the output file names, so the listing step and the
 * split step must count pieces the same way. btnOK checks the input and starts bkgWork, whose
 * DoWork picks the matching Split method by the same combo index while a modal progress form
 * waits. Each Split method copies the document's file under a free name in tbSavePath, opens the
 * copy hidden, deletes the text outside the piece, saves and closes it. X_Ext, fFlag and xArray
 * carry state from listing to splitting, and the save path and name prefix are kept in the
 * application settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Word = Microsoft.Office.Interop.Word;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using System.Threading;
using System.Linq;

namespace WordKutools
{
    public partial class FrmSplitDocument : System.Windows.Forms.Form
    {
        /// <summary>
        /// InitializeComponent has to run first: InitLanguage writes to the controls it creates,
        /// and selecting the first mode there needs the designer layout already built.
        /// </summary>
        public FrmSplitDocument ()
        {
            InitializeComponent();
            InitLanguage();
        }
        #region 
        /// <summary>
        /// Replaces the designer's English texts with strings from LanguageXML, remembers the
        /// source extension and a starting save folder, relabels the mode list and then selects
        /// mode 0, which lays out the form and builds the first preview through
        /// cbbSplitType_SelectedIndexChanged.
        /// </summary>
        private void InitLanguage ()
        {
            this.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_btnSplitDocument");
            btnOK.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonOK");
            btnCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCancel");

            grpSetting.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_SplitDocumentGroupSetting");
            lblSave.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_SplitDocumentLabelSavedTo");
            lblSplit.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_SplitDocumentLabelType");
            lblNewName.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_SplitDocumentLabelName");
            lblView.Text = LanguageXML.g_LanguageXML.GetLanguageByName("lblView");
            
            // Every output file name ends with this extension, so a source named Report.docx
            // yields pieces named like Header_1.docx and the pieces keep the source's format.
            string xFilePath = GlobalAddin.GXLWordApplication.ActiveDocument.FullName;
            X_Ext = Path.GetExtension(xFilePath);
           
            // Any exception while reading the setting or the document's folder is swallowed,
            // leaving the box as the designer made it, with no text; btnOK then refuses an empty
            // path.
            try {
                // btnOK_Click stores the last used folder in this setting after a run; an empty
                // setting means none is stored yet, so the folder of the active document is
                // offered instead.
                if (Properties.Settings.Default.SplitDocumentFilePath != "")
                {
                    tbSavePath.Text = Properties.Settings.Default.SplitDocumentFilePath;
                }
                else
                {
                    tbSavePath.Text = GlobalAddin.GXLWordApplication.ActiveDocument.Path;
                }
              }
            catch
            {
            }
            // Items are relabelled in place by index, from key Txt_SplitDocumentComboboxItem0 to
            // Item5; the position of each item is the mode number that
            // cbbSplitType_SelectedIndexChanged and bkgWork_DoWork switch on, so the order must
            // stay as it is.
            for (int i=0;i< cbbSplitType.Items.Count;i++)
            {
                cbbSplitType.Items[i] = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_SplitDocumentComboboxItem" +i);
            }
            // The combo starts with no selection at -1, so this assignment raises
            // SelectedIndexChanged and heading mode is laid out and listed before the form is
            // shown.
            cbbSplitType.SelectedIndex = 0;
            // Tooltip timings in milliseconds: a tip appears after 1000, stays up 5000, and 500
            // separate neighbouring tips; ShowAlways lets them appear even when the form is not
            // the active window.
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            // The two hint pictures, the prefix box and the refresh button carry localized help
            // texts instead of visible labels.
            toolTip.SetToolTip(this.picHintPage, LanguageXML.g_LanguageXML.GetLanguageByName("Txt_SplitDocumentCustomizePageHint"));
            toolTip.SetToolTip(this.pictureHInt, LanguageXML.g_LanguageXML.GetLanguageByName("Txt_SplitDocumentRefreshNameHint"));
            toolTip.SetToolTip(this.tbNewName, LanguageXML.g_LanguageXML.GetLanguageByName("Txt_SplitDocumentErrorName"));
            toolTip.SetToolTip(this.btnChange, LanguageXML.g_LanguageXML.GetLanguageByName("Txt_SplitDocumentCustomPageRefresh"));

            // A device context for the whole screen (IntPtr.Zero) is taken for the GetDeviceCaps
            // query with LOGPIXELSY and handed back with ReleaseDC right after it.
            IntPtr hdc = GlobalAddin.GetDC(IntPtr.Zero);
            GlobalAddin.GetDeviceCaps(hdc, LOGPIXELSY);
            GlobalAddin.ReleaseDC(IntPtr.Zero, hdc);
            // The dashed separator starts 3 pixels right of the Preview label and stretches to the
            // group box's right edge; with designer sizes, lblView at 5 and 47 wide puts it at 55,
            // and 7 + 369 - 55 gives a width of 321.
            lblSep.Left = lblView.Left + lblView.Width + 3;
            // While AutoSize is on the label sizes itself to its text, so it is switched off
            // before the width is set.
            lblSep.AutoSize = false;
            lblSep.Width = grpSetting.Width + grpSetting.Left - lblSep.Left;
        }
        /// <summary>
        /// Lets only decimal digits and Backspace ((char)8) through; setting Handled drops every
        /// other key before the control sees it.
        /// </summary>
        private void upMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 )
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit and Backspace filter as upMin_KeyPress.
        /// </summary>
        private void upMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter for the chunk size box; the typed number is still held to the NumericUpDown
        /// range, Minimum 1 from the designer and the default Maximum of 100.
        /// </summary>
        private void upMultiple_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Hides the mode-specific controls, shows the chunk-size pair for mode 4 or the page-list
        /// pair for mode 5, then moves each shared control to the caller's Y values; X positions
        /// are kept and the two text boxes land one pixel below the Y given.
        /// </summary>
        private void changeHeightOrLocation(int lblPathY, int btnPathY, int tbSavePathY, int xPicLocY, int lblNewNameY, int
            btnChangeY, int tbNewNameY, int xGrpSetHeight, int listHeight, int listLocY, int xItemIndex,int lblViewY)
        {
            lblMultiple.Visible = false;
            upMultiple.Visible = false;
            txtBoxPages.Visible = false;
            picHintPage.Visible = false;
            // For mode 4 the caption sits 13 pixels under the combo at the group's left margin;
            // with the designer combo at Top 38 and 20 high that is Y 71.
            if (xItemIndex == 4) {
                lblMultiple.Visible = true;
                lblMultiple.Location = new System.Drawing.Point(5, cbbSplitType.Top + cbbSplitType.Height + 13);
                upMultiple.Visible = true;
            }
            else if (xItemIndex == 5)
            {
                // In mode 5 the caption moves to X 24 to leave room for the hint picture, and the
                // page box starts 3 pixels after the caption and is widened to end near the
                // combo's right edge.
                txtBoxPages.Visible = true;
                picHintPage.Visible = true;
                lblMultiple.Visible = true;
                lblMultiple.Location = new System.Drawing.Point(24, cbbSplitType.Top + cbbSplitType.Height + 13);
                txtBoxPages.Location = new System.Drawing.Point(24 + lblMultiple.Width + 3, txtBoxPages.Location.Y);
                txtBoxPages.Width = cbbSplitType.Width - txtBoxPages.Location.X + 6;
            }
            grpSetting.Height = xGrpSetHeight;
            lblSave.Location = new Point(lblSave.Location.X, lblPathY);
            tbSavePath.Location = new Point(tbSavePath.Location.X, tbSavePathY+1);
            btnPath.Location = new Point(btnPath.Location.X, btnPathY);

            btnChange.Location = new Point(btnChange.Location.X, btnChangeY);
            tbNewName.Location = new Point(tbNewName.Location.X, tbNewNameY+1);
            pictureHInt.Location = new Point(pictureHInt.Location.X, xPicLocY);
            lblNewName.Location = new Point(lblNewName.Location.X, lblNewNameY);

            listBoxShow.Height = listHeight;
            listBoxShow.Location = new Point(listBoxShow.Location.X, listLocY);
            lblView.Location = new Point(lblView.Location.X, lblViewY);
        }
        /// <summary>
        /// Fills the preview for the modes that split on a Find pattern: one row for the text
        /// before the first match and one more per match, so a pattern found twice gives prefix_1
        /// to prefix_3. Each successful Execute moves myRange onto the match, so the next call
        /// searches on from there.
        /// </summary>
        private void ListShow( string xRule) {
            int i = 0;
            listBoxShow.Items.Clear();
            Microsoft.Office.Interop.Word.Range myRange;
            GlobalAddin.GXLWordApplication.ScreenUpdating = false;
            try
            {
                myRange = GlobalAddin.GXLWordApplication.ActiveDocument.Range() ;
                int docEnd = myRange.End;
                string xNewDocName = tbNewName.Text;
                myRange.Find.Text = xRule;
                myRange.Find.Forward = true;
                while (true)
                {
                    // The row is added before the search, so a document without any match still
                    // gets one row.
                    i++;
                    listBoxShow.Items.Add(xNewDocName + "_" + i.ToString());

                    if (myRange.Find.Execute() == false)
                    {
                        break;
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // Screen updating is turned back on here whether the loop ends, returns or throws;
                // an exception is swallowed and the rows added so far stay in the list.
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
        }
        //根据标题列表段落
        private void ListSplitDocByHeader()
        {
            // One preview row per start found by GetHeaderSectionStarts; with no Heading 1
            // paragraph the list stays empty and btnOK refuses to run. Errors are swallowed and
            // leave whatever rows were already added.
            listBoxShow.Items.Clear();
            GlobalAddin.GXLWordApplication.ScreenUpdating = false;
            try
            {
                string xNewDocName = tbNewName.Text;
                int xCount = GetHeaderSectionStarts().Count;
                for (int i = 1; i <= xCount; i++)
                {
                    listBoxShow.Items.Add(xNewDocName + "_" + i.ToString());
                }
            }
            catch
            {
            }
            finally
            {
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
        }
        /// <summary>
        /// Where each piece of the heading split starts: every paragraph in the Heading 1 style,
        /// and the document start when text stands before the first of them. No heading gives
        /// no piece.
        /// </summary>
        private System.Collections.Generic.List<int> GetHeaderSectionStarts()
        {
            System.Collections.Generic.List<int> xStarts = new System.Collections.Generic.List<int>();
            Word.Document xDoc = GlobalAddin.GXLWordApplication.ActiveDocument;
            // Styles are compared by local name because Word reports style names in its interface
            // language; taking NameLocal from the built-in Heading 1 lets the match work in any
            // language.
            string xHeadingName = xDoc.Styles[Word.WdBuiltinStyle.wdStyleHeading1].NameLocal;
            foreach (Word.Paragraph xPara in xDoc.Paragraphs)
            {
                // Only the exact Heading 1 style counts, so a paragraph in a custom style based on
                // Heading 1 does not start a piece.
                if (((Word.Style)xPara.get_Style()).NameLocal == xHeadingName)
                {
                    xStarts.Add(xPara.Range.Start);
                }
            }
            // Example: text at 0 and headings at 120 and 500 give [0, 120, 500] and three pieces.
            // A document that opens with a heading already has Content.Start first and gets no
            // extra piece.
            if (xStarts.Count > 0 && xStarts[0] > xDoc.Content.Start)
            {
                xStarts.Insert(0, xDoc.Content.Start);
            }
            return xStarts;
        }
        //根据标题分割保存文档
        private void SplitDocByHeader(BackgroundWorker xWorker, DoWorkEventArgs e)
        {
            // Same copy-and-trim scheme as the other modes: each piece runs from its start to the
            // next piece's start, or to the end of the document for the last one.
            string xSavePath, xFileName, xPreFileTitle;
            GlobalAddin.GXLWordApplication.ScreenUpdating = false;
            try
            {
                xSavePath = tbSavePath.Text;
                if (!Directory.Exists(xSavePath))
                {
                    Directory.CreateDirectory(xSavePath);
                }
                System.Collections.Generic.List<int> xStarts = GetHeaderSectionStarts();
                // The loop stops at the shorter of the start list and the preview, so neither list
                // is read past its end when their counts differ.
                for (int i = 0; i < xStarts.Count && i < listBoxShow.Items.Count; i++)
                {
                    // Rows can be edited through btnChange, so each is checked before use; a bad
                    // character stops the whole run with a message, and files already written stay
                    // on disk.
                    if (IsInvalidName(listBoxShow.Items[i].ToString()))
                    {
                        WordUtils.MsgBoxShow("Txt_SplitDocumentSplitErrorName", "Rib_btnSplitDocument", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    int j = 1;
                    xPreFileTitle = WordUtils.StrFileName(listBoxShow.Items[i].ToString());
                    // Free-name search: if Header_1.docx exists the next try is Header_1(1).docx,
                    // then Header_1(2).docx, until a name is unused; j restarts at 1 for each
                    // piece.
                    xFileName = xSavePath + "\\" + xPreFileTitle + X_Ext;
                    while (File.Exists(xFileName))
                    {
                        xFileName = xSavePath + "\\" + xPreFileTitle + "(" + j.ToString() + ")" + X_Ext;
                        j++;
                    }
                    // The copy is taken from the file on disk while the offsets come from the open
                    // document, so they fall on the same text in the copy only as far as the saved
                    // file matches what is open.
                    File.Copy(GlobalAddin.GXLWordApplication.ActiveDocument.FullName, xFileName, true);
                    Word.Document xDocT;
                    // The copy is opened hidden and kept out of the recent files list, so the
                    // user's window and that list are left as they were.
                    xDocT = GlobalAddin.GXLWordApplication.Documents.Open(xFileName, AddToRecentFiles: false, Visible: false);
                    Word.Range xDelRange;
                    try
                    {
                        // The tail after the next start is deleted first: cutting the head first
                        // would shift every later offset and xStarts[i + 1] would point at the
                        // wrong text. For piece 1 of [0, 120, 500], text from 500 on goes, then 0
                        // to 120.
                        if (i + 1 < xStarts.Count)
                        {
                            xDelRange = xDocT.Content;
                            xDelRange.Start = xStarts[i + 1];
                            xDelRange.Delete();
                        }
                        // A piece starting at offset 0 has no head to cut.
                        if (xStarts[i] > 0)
                        {
                            xDelRange = xDocT.Content;
                            xDelRange.End = xStarts[i];
                            xDelRange.Delete();
                        }
                        xDocT.Save();
                    }
                    catch
                    {
                    }
                    // A failure while trimming or saving is swallowed by the empty catch; the copy
                    // is still closed and the loop goes on to the next piece.
                    xDocT.Close();
                    xDocT = null;
                    // A 100 ms pause between copies; progress goes out as the count of finished
                    // pieces, against pgBar.Maximum set to the row count in btnOK_Click.
                    System.Threading.Thread.Sleep(100);
                    xWorker.ReportProgress(i + 1);
                    // Cancellation is looked at only after a piece is closed, so the current piece
                    // is finished before the run stops.
                    if (xWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            finally
            {
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
        }
        //根据分页符列表段落
        private void ListDocByPageBreak()
        {
             // "^m" is Word's Find code for a manual page break; every match ends one piece.
             ListShow("^m");
        }
        //根据分页符分割保存文档
        private void SplitDocByPageBreak(BackgroundWorker xWorker, DoWorkEventArgs e)
        {
            // Walks the manual page breaks with Find, writing the piece before each break under
            // the next preview row; when Find fails, the final piece from the last break to the
            // document end is written once with nFlag raised, and the method returns after it.
            // With no break at all, nothing is written.
            Word.Range myRange;
            string xSavePath, xFileName, xTempFile;
            string xPreFileTitle = "";
            int i = 0;
            bool nFlag = false;
            int xPreEnd = 0;
            GlobalAddin.GXLWordApplication.ScreenUpdating = false;
            try
            {
                xSavePath = tbSavePath.Text;
                if (!Directory.Exists(xSavePath))
                {
                    Directory.CreateDirectory(xSavePath);
                }
                //每一页分割保存
                int docEnd, n;
                // After each piece myRange is narrowed to run from just past the break to docEnd,
                // so the next Execute only sees text further on.
                myRange = GlobalAddin.GXLWordApplication.ActiveDocument.Range();
                docEnd = myRange.End;
                myRange.Find.Text = "^m";
                myRange.Find.Format = true;
                // With Wrap set to stop, Execute returns false after the last break instead of
                // wrapping to the start, and that false is what triggers the final piece.
                myRange.Find.Wrap = Word.WdFindWrap.wdFindStop;
                myRange.Find.Forward = true;
                while (true)
                {
                    if (myRange.Find.Execute() == false)
                    {
                        // The final piece is written only after at least one piece (xPreFileTitle
                        // set) and only once (nFlag); n = docEnd means nothing is cut off its end.
                        if (xPreFileTitle != "" && nFlag == false)
                        {
                            nFlag = true;
                            myRange = GlobalAddin.GXLWordApplication.ActiveDocument.Range();
                            n = docEnd;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        n = myRange.Start;
                    }
                    // A break found at offset 1 before any piece is written gives no file: the
                    // window moves past the break, and i stays 0 so the first row names the next
                    // piece.
                    if (xPreFileTitle == "" && myRange.Start == 1)
                    {
                        xPreEnd = myRange.End + 2;
                        myRange.Start = xPreEnd;
                        myRange.End = docEnd;
                    }
                    else { 

                        // i indexes the preview row for this piece; those rows come from ListShow
                        // with the same "^m" pattern.
                        if (IsInvalidName(listBoxShow.Items[i].ToString()))
                        {
                            WordUtils.MsgBoxShow("Txt_SplitDocumentSplitErrorName", "Rib_btnSplitDocument", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        int j = 1;
                        xPreFileTitle = WordUtils.StrFileName(listBoxShow.Items[i].ToString());
                        xFileName = xPreFileTitle;
                        xFileName = xSavePath + "\\" + xFileName + X_Ext;
                        while (File.Exists(xFileName))
                        {
                            xFileName = xSavePath + "\\" + xPreFileTitle + "(" + j.ToString() + ")" + X_Ext;
                            j++;
                        }

                        File.Copy(GlobalAddin.GXLWordApplication.ActiveDocument.FullName, xFileName, true);
                        Word.Document xDocT;
                        xDocT = GlobalAddin.GXLWordApplication.Documents.Open(xFileName, AddToRecentFiles: false, Visible: false);
                        Word.Range xDelRange;
                        try
                        {
                            xDelRange = xDocT.Content;
                            // The tail from the break to the end goes first, then the head up to
                            // xPreEnd - 1, so n still falls on the same text in the copy when it
                            // is used.
                            xDelRange.Start = n;
                            xDelRange.Delete();
                            if (xPreEnd > 1)
                            {
                                xDelRange = xDocT.Content;
                                xDelRange.End = xPreEnd - 1;
                                xDelRange.Delete();
                            }

                            xDocT.Save();
                        }
                        catch
                        {

                        }
                        xDocT.Close();
                        xDocT = null;
                        if (nFlag) return;
                        i++;

                        // The next piece begins two past the end of the break just found: a break
                        // ending at 101 gives xPreEnd 103, and the next copy keeps text from 102
                        // on, since its head cut stops at xPreEnd - 1.
                        xPreEnd = myRange.End + 2;
                        myRange.Start = xPreEnd;
                        myRange.End = docEnd;
                        System.Threading.Thread.Sleep(100);
                        xWorker.ReportProgress(i);
                        if (xWorker.CancellationPending)
                        {
                            break;
                        }
                    }
                }
                // Reached only through the break on a cancellation request, since the loop
                // otherwise leaves by return, so e.Cancel marks the run as cancelled.
                e.Cancel = true;
                return;
            }
            finally
            {

                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
           }
        //根据标题列表段落
        private void ListDocBySection()
        {
            // "^b" is Word's Find code for a section break, so this mode lists one row per
            // section.
            ListShow("^b");
        }
        //根据选择的章节分割保存文档
        private void SplitDocbySelection(BackgroundWorker xWorker, DoWorkEventArgs e)
        {
            // Same walk as SplitDocByPageBreak but on section breaks and bounded by the preview:
            // xIndex is the row being written, j the last row, and the run ends once row j is
            // written; k counts loop turns and is what goes out as progress.
            int i, xEnd = -1, docStart, docEnd, j = 0;
            string xPreFileTitle = "", xSavePath, xFileName;
            int k = 0, xIndex = 0;
            Word.Range myRange;
            GlobalAddin.GXLWordApplication.ScreenUpdating = false;
            try
            {
                xSavePath = tbSavePath.Text;
                if (!Directory.Exists(xSavePath))
                {
                    Directory.CreateDirectory(xSavePath);
                }
                //每一节分割保存
                myRange = GlobalAddin.GXLWordApplication.ActiveDocument.Range();
                docStart = myRange.Start;
                docEnd = myRange.End;
                myRange.Find.Text = "^b";
                myRange.Find.Forward = true;
                // j is the index of the last preview row; the final piece to the document end is
                // written only when every earlier row has been used (xIndex == j), otherwise a
                // failed search ends the run.
                j = listBoxShow.Items.Count - 1;
                while (true)
                {
                    k++;
                    if (myRange.Find.Execute() == false)
                    {
                        if (xPreFileTitle != "" && xIndex == j)
                        {
                            myRange = GlobalAddin.GXLWordApplication.ActiveDocument.Range();
                            i = docEnd;
                        }
                        else { 
                            return;
                        }
                    }
                    else
                    {
                        i = myRange.Start;
                    }
                    // A section break at offset 0 before any file is written gives no piece; the
                    // window moves one past it and xIndex stays 0.
                    if (xPreFileTitle == "" && myRange.Start == 0)
                    {
                        xEnd = myRange.End + 1;
                        myRange.Start = xEnd;
                        myRange.End = docEnd;
                    }
                    else { 
                        if (IsInvalidName(listBoxShow.Items[xIndex].ToString()))
                        {
                        WordUtils.MsgBoxShow("Txt_SplitDocumentSplitErrorName", "Rib_btnSplitDocument", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // xPreFileTitle first becomes the full target path here; after the copy it
                        // is set back to the row text, and from then on it only shows that a piece
                        // has been written.
                        xPreFileTitle = WordUtils.StrFileName(listBoxShow.Items[xIndex].ToString());
                        string xPreTitle = xPreFileTitle;
                        int n = 1;
                        xPreFileTitle = xSavePath + "\\" + xPreFileTitle + X_Ext;
                        // Same "(n)" suffix search as the other modes, counting with n from the
                        // bare name in xPreTitle.
                        while (File.Exists(xPreFileTitle))
                        {
                            xPreFileTitle = xSavePath + "\\" + xPreTitle + "(" + n.ToString() + ")" + X_Ext;
                            n++;
                        }
                     File.Copy(GlobalAddin.GXLWordApplication.ActiveDocument.FullName, xPreFileTitle, true);
                        Word.Document xDocT;
                        xDocT = GlobalAddin.GXLWordApplication.Documents.Open(xPreFileTitle, AddToRecentFiles: false, Visible: false);
                        Word.Range xDelRange;
                        try
                        {
                            xDelRange = xDocT.Content;
                            // The tail from this break, or from docEnd for the last piece, goes
                            // first, then the head up to xEnd - 1, so i still falls on the same
                            // text in the copy.
                            xDelRange.Start = i;
                            xDelRange.Delete();
                            if (xEnd > 1)
                            {
                                xDelRange = xDocT.Content;
                                xDelRange.End = xEnd - 1;
                                xDelRange.Delete();
                            }

                            xDocT.Save();


                        }
                        catch
                        {
                           
                        }
                        xDocT.Close();
                       xDocT= null;
                        // After the last row nothing more is written, even if Find would still
                        // match further breaks.
                        if (xIndex == j) { return; }
                    xPreFileTitle = listBoxShow.Items[xIndex].ToString();
                        xIndex++;
                       // The next piece starts one past the end of the break: a break ending at
                       // 301 gives xEnd 302, and the next copy keeps text from 301 on, just past
                       // the break.
                       xEnd = myRange.End + 1;
                        myRange.Start = xEnd;
                        myRange.End = docEnd;
                       System.Threading.Thread.Sleep(100);
                        xWorker.ReportProgress(k);
                        if (xWorker.CancellationPending)
                        {
                            break;
                        }
                    }
                }
                e.Cancel = true;
                return;
            }
            catch
            {
                // Any exception is swallowed here, so unlike the page-break mode no error reaches
                // RunWorkerCompleted.
                return;
            }
            finally
            {
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }

        }
        //列出每一页
        private void ListDocByPages()
        {
            // One row per page; Pages.Count of the first pane of the document's active window is
            // the page count as laid out on screen, and every page mode reads the same value, so
            // rows and files agree. Only this mode trims the prefix.
            listBoxShow.Items.Clear();
            GlobalAddin.GXLWordApplication.ScreenUpdating = false;
            try
            {
                int xPages = GlobalAddin.GXLWordApplication.ActiveDocument.ActiveWindow.Panes[1].Pages.Count;
                string xNewDocName = tbNewName.Text.Trim();
                for (int i = 1; i <= xPages; i++)
                {
                    listBoxShow.Items.Add(xNewDocName + "_" + i.ToString());
                }
            }
            finally
            {
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
        }
        //选中页
        private Microsoft.Office.Interop.Word.Range SelectPage(int xPage,int xEndPage)
        {
            // Returns the text from the start of page xPage to one character before the start of
            // page xEndPage, found by moving the user's Selection with GoTo, which is left where
            // the second jump put it. Any failure returns null, and every caller then writes no
            // file for that page.
            int endPos = 0, startPos = 0;
            Word.Range cRange = null;
            try
            {
                Word.Selection cur = GlobalAddin.GXLWordApplication.Selection;
                object what = Word.WdGoToItem.wdGoToPage;
                object which = Word.WdGoToDirection.wdGoToFirst;
                object count = 1;
                // Name carries the page number; with wdGoToPage the Selection jumps to the start
                // of that page.
                object name = xPage;
                cur.GoTo(What: ref what, Which: ref which, Count: ref count, Name: ref name);
              

                startPos = GlobalAddin.GXLWordApplication.Selection.Start;
                 cur = GlobalAddin.GXLWordApplication.Selection;
                // Same GoTo with positional arguments in the order What, Which, Count, Name; the
                // locals are reused under other names, so name holds wdGoToPage, count
                // wdGoToFirst, which 1 and what the end page.
                name = Word.WdGoToItem.wdGoToPage;
                count = Word.WdGoToDirection.wdGoToFirst;
                which = 1;
                what = xEndPage;
                cur.GoTo(name,count,which, what);
                 endPos = GlobalAddin.GXLWordApplication.Selection.Start;
                // If both jumps land on the same start, or xEndPage is past the last page, no later
                // page was reached. The range then runs to the end of the document.
                if (startPos == endPos || xEndPage > GlobalAddin.GXLWordApplication.ActiveDocument.ActiveWindow.Panes[1].Pages.Count)
                {
                    endPos = GlobalAddin.GXLWordApplication.ActiveDocument.Range().End;
                }

                 // Example: page 3 starting at 1200 and page 4 at 1800 give the range 1200 to
                 // 1799, so the first character of the next page is left out.
                 cRange = GlobalAddin.GXLWordApplication.ActiveDocument.Range();
                cRange.Start = startPos;
                cRange.End = endPos - 1;
            }
            catch
            { }


            return cRange;
        }

        //每页分割文件
        private void SplitDocByPages(BackgroundWorker xWorker, DoWorkEventArgs e, int xStartPage,int xPages,int xItemIndex)
        {
            // Writes one file per page from xStartPage to xPages inclusive, naming it from preview
            // row xItemIndex - 1 and moving to the next row only when a range was found. Mode 3
            // calls it with 1, the page count and 1; SplitDocbyCustomize calls it with one page
            // and that token's 1-based row.
            int xNum = 1;
            GlobalAddin.GXLWordApplication.ScreenUpdating = false;
            string xSavePath = tbSavePath.Text;
            // Creating the folder sits outside the try, so a failure here reaches
            // RunWorkerCompleted as e.Error and is shown, while errors inside the loop end the run
            // without a message.
            if (!Directory.Exists(xSavePath))
            {
                Directory.CreateDirectory(xSavePath);
            }
            try
            {
                for (int xPage = xStartPage; xPage <= xPages; xPage ++)
                {
                    Word.Range wRange ;
                    // The range runs from the start of this page to just before the next; on the
                    // last page SelectPage runs it to the document end.
                    wRange = SelectPage(xPage,xPage+1);
                    if (wRange != null)
                    {
                        if (IsInvalidName(WordUtils.StrFileName(listBoxShow.Items[xItemIndex - 1].ToString())))
                        {
                            WordUtils.MsgBoxShow("Txt_SplitDocumentSplitErrorName", "Rib_btnSplitDocument", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                        string  xw;
                        string xhj = WordUtils.StrFileName(listBoxShow.Items[xItemIndex-1].ToString());
                        // xNum restarts at 1 for each page, so the suffix search begins at "(1)"
                        // every time.
                        xNum = 1;
                        xw = xhj;
                        xhj = xSavePath + "\\" + xhj + X_Ext;
                        while (File.Exists(xhj))
                        {
                            xhj = xSavePath + "\\" + xw + "(" + xNum.ToString() + ")" + X_Ext;
                            xNum++;
                        }
                        File.Copy(GlobalAddin.GXLWordApplication.ActiveDocument.FullName, xhj, true);
                        // DeletePageContent returns the copy still open, so it is closed here;
                        // xPage above 1 tells it to cut the text before the page as well.
                        Word.Document wd = DeletePageContent(xhj, wRange, xPage);

                        wd.Close();
                        System.Threading.Thread.Sleep(100);
                        // xItemIndex is 1-based, so in mode 3 it equals the number of rows written
                        // so far.
                        xWorker.ReportProgress(xItemIndex);
                        if (xWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }
                        xItemIndex++;
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {

                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }



        }
        //列出自定义每多页分割
        private void ListDocByMultiplePages()
        {  
            // Lists full chunks as prefix_first-last and one more row for leftover pages: 10 pages
            // with multiple 3 give Page_1-3, Page_4-6, Page_7-9 and Page_10-10. A multiple above
            // the page count gives no full chunk and one row, so 12 over 10 pages gives Page_1-10.
            int xNum;
            string xFileTitle;

            int multiple = decimal.ToInt32(upMultiple.Value);
            int pages = GlobalAddin.GXLWordApplication.ActiveDocument.ActiveWindow.Panes[1].Pages.Count;
            listBoxShow.Items.Clear();
            int n = 1, startno = multiple;
            xFileTitle = tbNewName.Text;
            int y = pages % multiple;
                // For positive numbers the floor of the quotient equals integer division, so flag
                // is the number of full chunks.
                int flag = (int)Math.Floor((double)pages / multiple);
            for (int i = 1; i<= flag; i++)
                {
                    listBoxShow.Items.Add(xFileTitle + "_" + n.ToString() + "-" + startno.ToString());
                    startno = startno + multiple;
                    n = n + multiple;
           
                 }
            // A remainder row always ends at the last page, whatever the chunk size.
            if (y != 0)
            {
                listBoxShow.Items.Add(xFileTitle + "_" + n.ToString() + "-" + pages.ToString());
            }
        }
        //根据页数拆分删除内容
        private Word.Document DeletePageContent(string xFileName, Word.Range xSelPage,int i)
        {
            // Opens the copy hidden and removes everything outside xSelPage, whose offsets come
            // from the active document and are applied to the copy as they are. i is the first
            // page or chunk number of the piece; at 1 nothing is cut from the front. The document
            // is returned still open for the caller to close.
            Word.Range xDoc;
            Word.Document wd;
            bool bs = false;
            wd = GlobalAddin.GXLWordApplication.Documents.Open(xFileName, AddToRecentFiles: false, Visible: false);
            try
            {
                bs = false;
                xDoc = wd.Content;
                //删除前面部分
                try
                {
                    // If assigning the start throws, the start is tried one position later.
                    xDoc.Start = xSelPage.End;
                    bs = true;
                }
                catch
                {
                    
                }
                if (bs == false)
                {
                    xDoc.Start = xSelPage.End + 1;
                }
                // The tail is cut first so xSelPage.Start still falls on the same text when the
                // head is cut: for a range 1200 to 1799, text from 1799 on goes, then 0 to 1200.
                xDoc.Delete();
                if (i > 1)
                {
              
                    bs = false;
                    xDoc = wd.Content;
                    try
                                 {
                                     xDoc.End = xSelPage.Start;
                                     bs = true;
                                 }
                                 catch
                                 {
                                    
                                 }
                                 // If assigning the end throws, one position earlier is tried.
                                 if (bs == false)
                                 {
                                     xDoc.End = xSelPage.Start - 1;
                                     bs = true;
                                 }
                                 xDoc.Delete();
                }
             
                // A failing cut or save is swallowed; the copy is returned either way.
                wd.Save();
            }
            catch
            {

            }
            return wd;
          }
        //根据页数拆分自定义多页
        private void SplitDocByMultiplePages(BackgroundWorker xWorker, DoWorkEventArgs e)
        {
            // Writes one file per row made by ListDocByMultiplePages, so the chunk count and
            // remainder are computed the same way here. Each full chunk is SelectPage(startno,
            // endno + 1). With 10 pages and multiple 3 the calls are (1,4), (4,7) and (7,10).
            string xPath, xFileTitle, xFileName;
            Word.Range wRange = null;
            xPath = tbSavePath.Text;
            try
            {
                GlobalAddin.GXLWordApplication.ScreenUpdating = false;
                if (!Directory.Exists(xPath))
                {
                    Directory.CreateDirectory(xPath);
                }
int pages, y, startno, endno;
               pages = GlobalAddin.GXLWordApplication.ActiveDocument.ActiveWindow.Panes[1].Pages.Count;

                int multiple = decimal.ToInt32(upMultiple.Value);
                // A chunk size at or above the page count becomes one chunk of all pages: flag 1,
                // remainder 0, and preview row 0 (Page_1-N) names it.
                if (multiple >= pages)
                {
                    multiple = pages;
                    endno = multiple;
                }
                else
                {

                    endno = multiple;
                }
                int flag = (int)Math.Floor((double)pages / multiple);
                startno = 1;
                y = pages % multiple;
                for (int i = 1;i<= flag;i++)
                {
                        wRange = SelectPage(startno, endno + 1);
                        if (wRange != null)
                        {
                            xFileTitle = WordUtils.StrFileName(listBoxShow.Items[i-1].ToString());
                        string pp = xFileTitle;
                        xFileTitle = xPath + "\\" + xFileTitle + X_Ext;
                        int j = 1;
                        while (File.Exists(xFileTitle))
                        {
                            xFileTitle = xPath + "\\" + pp + "(" + j.ToString() + ")" + X_Ext;
                            j++;
                        }
                        File.Copy(GlobalAddin.GXLWordApplication.ActiveDocument.FullName, xFileTitle, true);
                        // i, the chunk number, tells DeletePageContent whether to cut a head; only
                        // the first chunk keeps the document start.
                        Word.Document xDoc = DeletePageContent(xFileTitle, wRange,i);
                            xDoc.Close();
                        endno = endno + multiple;
                        startno = startno + multiple;
                        xWorker.ReportProgress(i);
                    if (xWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }


                } }
                // Leftover pages after the last full chunk: startno now names the first leftover
                // page. GoTo jumps there, and wRange, still the range of the last full chunk, is
                // moved to run from that point to the document end. Because of the clamp above,
                // flag is at least 1 and the loop ran before this.
                if (y > 0)
                {

                    Word.Selection cur = GlobalAddin.GXLWordApplication.Selection;
                    object what = Word.WdGoToItem.wdGoToPage;
                    object which = Word.WdGoToDirection.wdGoToNext;
                    object count = 1;
                    object name = startno;
                    cur.GoTo(What: ref what, Which: ref which, Count: ref count, Name: ref name);
                   
                    startno = GlobalAddin.GXLWordApplication.Selection.Start;
                    endno = GlobalAddin.GXLWordApplication.ActiveDocument.Range().End;
                    wRange.Start = startno;
                    wRange.End = endno;
                    // The remainder takes the last preview row, at index flag, and passes flag + 1
                    // so its head is cut.
                    xFileTitle = WordUtils.StrFileName(listBoxShow.Items[flag].ToString());

                    string pp = xFileTitle;
                    xFileTitle = xPath + "\\" + xFileTitle + X_Ext;
                    int j = 1;
                       while (File.Exists(xFileTitle))
                    {
                        xFileTitle = xPath + "\\" + pp + "(" + j.ToString() + ")" + X_Ext;
                        j++;
                    }
                    File.Copy(GlobalAddin.GXLWordApplication.ActiveDocument.FullName, xFileTitle, true);
                    Word.Document xDoc = DeletePageContent(xFileTitle, wRange, flag+1);
                    xDoc.Close();
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {

                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
        }
        //列出自定义页数段落
        private void ListDocbyCustomize() {
            // Turns the comma list in txtBoxPages into preview rows, one per nonempty token, named
            // prefix + "_" + the token as typed. With 10 pages, "1,3-5" gives Page_1 and Page_3-5.
            // fFlag is raised for a token with more than one dash, or for a single number that is
            // 0 or above the page count. It is worked out again on each listing, and btnOK refuses
            // to run while it is set. xArray keeps the nonempty tokens for SplitDocbyCustomize,
            // so token i is preview row i.
            int xPage = -1, xPages, i = 0;
            string xPageList, xNewDocName;
            fFlag = false;
            xPageList = txtBoxPages.Text;
            xNewDocName = tbNewName.Text;
            xPages = GlobalAddin.GXLWordApplication.ActiveDocument.ActiveWindow.Panes[1].Pages.Count;
            listBoxShow.Items.Clear();
            // An empty box leaves the preview empty, so btnOK_Click stops before xArray is read.
            if (xPageList.Trim() == "") return;
            xArray = null;
            // Tokens are kept untrimmed, so " 3" keeps its space, which also shows in the row
            // name; the later Trim calls and int.TryParse, which accepts surrounding white space,
            // still read it as 3.
            xArray = Array.FindAll(xPageList.Split(','), t => t.Trim() != "");
            foreach (string s in xArray)
            {
                if (s.Trim() != "")
                {
                    // Dashes are counted only when the token does not begin with one; "1-2-3" has
                    // two and raises fFlag.
                    if(s.IndexOf('-')>0)
                    {
                        int count = (s.Length - s.Replace("-", "").Length) / "-".Length;
                        if(count>1){
                            fFlag = true;
                        }
                    }
                    listBoxShow.Items.Add(xNewDocName + "_" + s);
                    // Only single numbers are checked against the page count here; range tokens
                    // are checked while splitting.
                    if (Int32.TryParse(s, out xPage))
                    {
                        if (xPage > xPages || xPage == 0)
                        {
                            fFlag = true;
                        }
                    }
                }
            }
        }
        //根据页数拆分自定义页数
        private void SplitDocbyCustomize(BackgroundWorker xWorker, DoWorkEventArgs e)
        {
            // Writes one file per token of xArray, token i named by preview row i. A single number
            // goes through SplitDocByPages for that page alone; a range is cut here into one file.
            int xPage, xEndPage, i;
            string[] xPageRange;
            string xSavePath, xFileName, xWellName;
            Word.Range wRange;
            xSavePath = tbSavePath.Text;
            int xPages = GlobalAddin.GXLWordApplication.ActiveDocument.ActiveWindow.Panes[1].Pages.Count;
            try
            {
                GlobalAddin.GXLWordApplication.ScreenUpdating = false;
                if (!Directory.Exists(xSavePath))
                {
                    Directory.CreateDirectory(xSavePath);
                }
                //每一页分割保存
              
                for (int iLen = 0; (iLen <= xArray.Length - 1); iLen ++)
                {
                    // A plain number, once trimmed, is handed on with iLen + 1 as its 1-based row.
                    if (!Int32.TryParse(xArray[iLen].Trim(), out xPage))
                    {
                        // A token that is not one number is split on dashes; a lone part is
                        // doubled so both ends are the same page.
                        xPageRange = xArray[iLen].Trim().Split('-');
                        if(xPageRange.Length==1)
                        {
                            xPageRange = new string[] { xPageRange[0], xPageRange[0] };
                        }
                        if (Int32.TryParse(xPageRange[0], out xPage) && Int32.TryParse(xPageRange[1], out xEndPage))
                        {
                            // A reversed range is put in order, so "5-3" becomes pages 3 to 5.
                            // When the range is already in order and ends past the last page, the
                            // token is skipped and its row gets no file.
                            if (xPage > xEndPage)
                            {
                                int xPageTemp = xPage;
                                xPage = xEndPage;
                                xEndPage = xPageTemp;
                            }
                            else if (xEndPage > xPages)
                            {
                                continue;
                            }
                            // From the start of the first page to just before the page after the
                            // last, so "3-5" asks SelectPage(3, 6); passing xPage keeps the
                            // document start only when the range begins at page 1.
                            wRange = SelectPage(xPage, xEndPage + 1);
                            if (wRange != null)
                            {
                                xFileName = WordUtils.StrFileName(listBoxShow.Items[iLen].ToString());
                                xWellName = xFileName;
                                xFileName = xSavePath + "\\" + xFileName + X_Ext;
                                i = 1;
                                while (File.Exists(xFileName))
                                {
                                    xFileName = xSavePath + "\\" + xWellName + "(" + i.ToString() + ")" + X_Ext;
                                    i++;
                                }
                                File.Copy(GlobalAddin.GXLWordApplication.ActiveDocument.FullName, xFileName, true);
                                Word.Document wd = DeletePageContent(xFileName, wRange, xPage);

                                wd.Close();
                            }
                        }
                    }
                    else
                    {
                        SplitDocByPages(xWorker, e, xPage, xPage, iLen + 1);
                        // SplitDocByPages sets e.Cancel on a stop request, which ends the token
                        // loop; progress and cancellation are handled only for single-page tokens.
                        if (e.Cancel) break;
                    }
                }
               
            }
            catch
            {
                return;
            }
            finally
            {
                 GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
        }
        #endregion
        private void cbbSplitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lays the form out for the picked mode and rebuilds the preview. Each case stacks
            // controls top-down from the combo: the save label 13 pixels under it, or 11 under the
            // extra row in modes 4 and 5, the path box 1 under its label, the prefix row 10 under
            // the path box, the group sized to enclose it, the preview heading 1 under the group,
            // and the list down to 15 above OK. With the combo at Top 38, 20 high, the save label
            // lands at 71.
            int xType = cbbSplitType.SelectedIndex;
            // fFlag is cleared so a page-list error from mode 5 cannot block another mode; mode 5
            // works it out again when it lists.
            fFlag = false;
            lblMultiple.Visible = false;
            upMultiple.Visible = false;
            txtBoxPages.Visible = false;
            picHintPage.Visible = false;
            switch (xType)
            {
                case 0:
                    // Each mode sets its own default prefix, which the preview builder at the end
                    // of the case reads from tbNewName.
                    tbNewName.Text = "Header";
                    lblSave.Location = new Point(lblSave.Location.X, cbbSplitType.Top + cbbSplitType.Height + 13);
                    tbSavePath.Location = new Point(tbSavePath.Location.X, lblSave.Top + lblSave.Height + 1);
                    btnPath.Location = new Point(btnPath.Location.X, lblSave.Top + lblSave.Height);
                    pictureHInt.Location = new Point(pictureHInt.Location.X, tbSavePath.Top + tbSavePath.Height + 13);
                    lblNewName.Location = new Point(lblNewName.Location.X, tbSavePath.Top + tbSavePath.Height + 10);
                    btnChange.Location = new Point(btnChange.Location.X, lblNewName.Top + lblNewName.Height);
                    tbNewName.Location = new Point(tbNewName.Location.X, lblNewName.Top + lblNewName.Height + 1);
                    // The group's height is the prefix box's bottom plus the group's Top plus 6
                    // pixels.
                    grpSetting.Height = tbNewName.Top + tbNewName.Height + grpSetting.Top + 6;
                    lblView.Location = new Point(lblView.Location.X, grpSetting.Top + grpSetting.Height + 1);
                    lblSep.Location = new Point(lblSep.Location.X, grpSetting.Top + grpSetting.Height + 1);
                    // The list fills the space from the separator down to 15 pixels above the OK
                    // button.
                    listBoxShow.Height = btnOK.Top - lblSep.Top - 15;
                    listBoxShow.Location = new Point(listBoxShow.Location.X, lblView.Top + 18); ;
     
                    ListSplitDocByHeader();
                    break;
                case 1:
                    tbNewName.Text = "Pagebreak";
                    lblSave.Location = new Point(lblSave.Location.X, cbbSplitType.Top + cbbSplitType.Height + 13);
                    tbSavePath.Location = new Point(tbSavePath.Location.X, lblSave.Top + lblSave.Height + 1);
                    btnPath.Location = new Point(btnPath.Location.X, lblSave.Top + lblSave.Height);
                    pictureHInt.Location = new Point(pictureHInt.Location.X, tbSavePath.Top + tbSavePath.Height + 13);
                    lblNewName.Location = new Point(lblNewName.Location.X, tbSavePath.Top + tbSavePath.Height + 10);
                    btnChange.Location = new Point(btnChange.Location.X, lblNewName.Top + lblNewName.Height);
                    tbNewName.Location = new Point(tbNewName.Location.X, lblNewName.Top + lblNewName.Height + 1);
                    grpSetting.Height = tbNewName.Top + tbNewName.Height + grpSetting.Top + 6;
                    lblView.Location = new Point(lblView.Location.X, grpSetting.Top + grpSetting.Height + 1);
                    lblSep.Location = new Point(lblSep.Location.X, grpSetting.Top + grpSetting.Height + 1);
                    listBoxShow.Height = btnOK.Top - lblSep.Top - 15;
                    listBoxShow.Location = new Point(listBoxShow.Location.X, lblView.Top + 18); ;
                    ListDocByPageBreak();
                    break;
                case 2:
                    tbNewName.Text = "Section";
                    lblSave.Location = new Point(lblSave.Location.X, cbbSplitType.Top + cbbSplitType.Height + 13);
                    tbSavePath.Location = new Point(tbSavePath.Location.X, lblSave.Top + lblSave.Height + 1);
                    btnPath.Location = new Point(btnPath.Location.X, lblSave.Top + lblSave.Height);
                    pictureHInt.Location = new Point(pictureHInt.Location.X, tbSavePath.Top + tbSavePath.Height + 13);
                    lblNewName.Location = new Point(lblNewName.Location.X, tbSavePath.Top + tbSavePath.Height + 10);
                    btnChange.Location = new Point(btnChange.Location.X, lblNewName.Top + lblNewName.Height);
                    tbNewName.Location = new Point(tbNewName.Location.X, lblNewName.Top + lblNewName.Height + 1);
                    grpSetting.Height = tbNewName.Top + tbNewName.Height + grpSetting.Top + 6;
                    lblView.Location = new Point(lblView.Location.X, grpSetting.Top + grpSetting.Height + 1);
                    lblSep.Location = new Point(lblSep.Location.X, grpSetting.Top + grpSetting.Height + 1);
                    listBoxShow.Height = btnOK.Top - lblSep.Top - 15;
                    listBoxShow.Location = new Point(listBoxShow.Location.X, lblView.Top + 18); ;
                    ListDocBySection();
                    break;
                case 3:
                    tbNewName.Text = "Page";
                    lblSave.Location = new Point(lblSave.Location.X, cbbSplitType.Top + cbbSplitType.Height + 13);
                    tbSavePath.Location = new Point(tbSavePath.Location.X, lblSave.Top + lblSave.Height + 1);
                    btnPath.Location = new Point(btnPath.Location.X, lblSave.Top + lblSave.Height);
                    pictureHInt.Location = new Point(pictureHInt.Location.X, tbSavePath.Top + tbSavePath.Height + 13);
                    lblNewName.Location = new Point(lblNewName.Location.X, tbSavePath.Top + tbSavePath.Height + 10);
                    btnChange.Location = new Point(btnChange.Location.X, lblNewName.Top + lblNewName.Height);
                    tbNewName.Location = new Point(tbNewName.Location.X, lblNewName.Top + lblNewName.Height + 1);
                    grpSetting.Height = tbNewName.Top + tbNewName.Height + grpSetting.Top + 6;
                    lblView.Location = new Point(lblView.Location.X, grpSetting.Top + grpSetting.Height + 1);
                    lblSep.Location = new Point(lblSep.Location.X, grpSetting.Top + grpSetting.Height + 1);
                    listBoxShow.Height = btnOK.Top - lblSep.Top - 15;
                    listBoxShow.Location = new Point(listBoxShow.Location.X, lblView.Top + 18); 
                    ListDocByPages();
                    break;
                case 4:
                    tbNewName.Text = "Page";
                    // Mode 4 reuses lblMultiple with the chunk-size caption, and upMultiple keeps
                    // its designer place beside it.
                    lblMultiple.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_SplitDocumentMulitplePages");
                    lblMultiple.Visible = false;
                    upMultiple.Visible = false;
                    txtBoxPages.Visible = false;
                    picHintPage.Visible = false;
                    lblMultiple.Visible = true;
                    lblMultiple.Location = new System.Drawing.Point(5, cbbSplitType.Top + cbbSplitType.Height + 13);
                    upMultiple.Visible = true;
                    lblSave.Location = new Point(lblSave.Location.X, lblMultiple.Top + lblMultiple.Height + 11);
                    tbSavePath.Location = new Point(tbSavePath.Location.X, lblSave.Top + lblSave.Height + 1);
                    btnPath.Location = new Point(btnPath.Location.X, lblSave.Top + lblSave.Height);
                    pictureHInt.Location = new Point(pictureHInt.Location.X, tbSavePath.Top + tbSavePath.Height + 13);
                    lblNewName.Location = new Point(lblNewName.Location.X, tbSavePath.Top + tbSavePath.Height + 10);
                    btnChange.Location = new Point(btnChange.Location.X, lblNewName.Top + lblNewName.Height);
                    tbNewName.Location = new Point(tbNewName.Location.X, lblNewName.Top + lblNewName.Height + 1);
                    grpSetting.Height = tbNewName.Top + tbNewName.Height + grpSetting.Top + 6;
                    lblView.Location = new Point(lblView.Location.X, grpSetting.Top + grpSetting.Height + 1);
                    lblSep.Location = new Point(lblSep.Location.X, grpSetting.Top + grpSetting.Height + 1);
                    listBoxShow.Height = btnOK.Top - lblSep.Top - 15;
                    listBoxShow.Location = new Point(listBoxShow.Location.X, lblView.Top + 18);
                    ListDocByMultiplePages();
                    break;
                case 5:
                    tbNewName.Text = "Page";
                    // Mode 5 reuses lblMultiple as the page-list caption; the page box begins 3
                    // pixels after it, and its width, cbbSplitType.Width - X + 6, puts its right
                    // edge at 362 with the designer combo width of 356.
                    lblMultiple.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_SplitDocumentCustomizePage");
                    txtBoxPages.Visible = true;
                    picHintPage.Visible = true;
                    lblMultiple.Visible = true;
                    lblMultiple.Location = new System.Drawing.Point(24, cbbSplitType.Top + cbbSplitType.Height + 13);
                    txtBoxPages.Location = new System.Drawing.Point(24 + lblMultiple.Width + 3, txtBoxPages.Location.Y);
                    txtBoxPages.Width = cbbSplitType.Width - txtBoxPages.Location.X + 6; 
                    lblSave.Location = new Point(lblSave.Location.X, lblMultiple.Top + lblMultiple.Height + 11);
                    tbSavePath.Location = new Point(tbSavePath.Location.X, lblSave.Top + lblSave.Height + 1);
                    btnPath.Location = new Point(btnPath.Location.X, lblSave.Top + lblSave.Height);
                    pictureHInt.Location = new Point(pictureHInt.Location.X, tbSavePath.Top + tbSavePath.Height + 13);
                    lblNewName.Location = new Point(lblNewName.Location.X, tbSavePath.Top + tbSavePath.Height + 10);
                    btnChange.Location = new Point(btnChange.Location.X, lblNewName.Top + lblNewName.Height);
                    tbNewName.Location = new Point(tbNewName.Location.X, lblNewName.Top + lblNewName.Height + 1);
                    grpSetting.Height = tbNewName.Top + tbNewName.Height + grpSetting.Top + 6;
                    lblView.Location = new Point(lblView.Location.X, grpSetting.Top + grpSetting.Height + 1);
                    lblSep.Location = new Point(lblSep.Location.X, grpSetting.Top + grpSetting.Height + 1);
                    listBoxShow.Height = btnOK.Top - lblSep.Top - 15;
                    listBoxShow.Location = new Point(listBoxShow.Location.X, lblView.Top + 18); 
                    ListDocbyCustomize();
                    break;
            }

            // The prefix the rows were just built with is stored; btnChange_Click needs it to know
            // how many leading characters of each row to replace.
            Properties.Settings.Default.SplitDocumentNewName = tbNewName.Text;
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            // Word's own folder picker, opened at the current path; Show returns 0 when the user
            // cancels, and SelectedItems is 1-based.
            Microsoft.Office.Core.FileDialog xdlgFileDialog = GlobalAddin.GXLWordApplication.get_FileDialog(Microsoft.Office.Core.MsoFileDialogType.msoFileDialogFolderPicker);
            xdlgFileDialog.InitialFileName = tbSavePath.Text;
            if (xdlgFileDialog.Show() == 0) return;
            string c = xdlgFileDialog.SelectedItems.Item(1);
            this.tbSavePath.Text = c;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
          // The form is hidden while the checks and the progress dialog run, and the finally block
          // shows it again. A return from any check also passes through the finally but skips
          // saving the path and closing, so the user can correct the input.
          this.Visible = false;
            try{
            if (listBoxShow.Items.Count == 0)
            {
                WordUtils.MsgBoxShow(string.Format(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_SplitDocumentNoListItems"), cbbSplitType.Text+cbbSplitType.Items[3].ToString()), "Rib_btnSplitDocument", 1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }

                if (tbSavePath.Text.Trim() == "")
                {
                WordUtils.MsgBoxShow("msgDocumentPathTempError", "Rib_btnSplitDocument", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
                }
                if (!Directory.Exists(tbSavePath.Text))
                {
                WordUtils.MsgBoxShow("msgDocumentPathError", "Rib_btnSplitDocument", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // fFlag comes from ListDocbyCustomize, so a page list with a bad token cannot start a
            // run.
            if (fFlag == true)
            {
                WordUtils.MsgBoxShow("Txt_SplitDocumentCustomPageError", "Rib_btnSplitDocument", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
               
            //弹出进度提示
            this.bkgWork.RunWorkerAsync();
            // The worker is already running when the progress form is made; the form receives the
            // worker, and its bar maximum is the number of preview rows.
            frmProgressBar = new FrmProgressWaitBar(this.bkgWork);
            frmProgressBar.pgBar.Maximum = listBoxShow.Items.Count;
            // ShowDialog blocks here until the progress form closes; only then is it closed, the
            // settings saved and this form closed.
            frmProgressBar.ShowDialog(this);
            frmProgressBar.Close();
          }
           
            catch
            {
          }
          finally
            {
                this.Visible = true;
            }
            // The folder is kept only after a run that passed every check, so the next opening of
            // the form starts there.
            Properties.Settings.Default.SplitDocumentFilePath = tbSavePath.Text;
            Properties.Settings.Default.Save();

               Close();
             

        }
        //刷新列表和相应段落
        private void btnChange_Click(object sender, EventArgs e)
        {
           
            // Swaps the prefix of every preview row for the one typed in tbNewName, using the
            // prefix stored in SplitDocumentNewName to know how long the old one was. Example:
            // rows Header_1 and Header_2 with Header stored and Part typed become Part_1 and
            // Part_2.
            if (listBoxShow.Items.Count < 1)
                return;
            int xType = cbbSplitType.SelectedIndex;
            string yType;
            string xNewDocName = tbNewName.Text.Trim();
            if (IsInvalidName(xNewDocName))
            {
                WordUtils.MsgBoxShow("Txt_SplitDocumentErrorName", "Rib_btnSplitDocument", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               return;
            }
            string q = Properties.Settings.Default.SplitDocumentNewName;
           
            // yType is the joiner used when a prefix is added fresh or the new prefix is blank:
            // "_" for modes 0 to 3, a space for modes 4 and 5.
            if (xType >= 0&& xType<4)
                {
                    yType = "_";
                }
                else
                {
                    yType = " ";
                }
            // With no stored prefix, the new prefix and the joiner are put in front of each row as
            // it stands: row Header_1 and prefix Part give Part_Header_1.
            if (q.Length == 0)
            {  //第一次修改名称
                q = xNewDocName + yType;
                for (int i = 0; i < listBoxShow.Items.Count; i++)
                {
                    string s, p;
                    s = listBoxShow.Items[i].ToString();
                    p = s;
                    s = q + s;


                    listBoxShow.Items[i] = s;
                }
            }
            else
            {
                string n;
                n = q;
                // With a blank new prefix the joiner is cut as well, so Header_1 with Header
                // stored becomes 1.
                if (xNewDocName.Trim() == "") n = n + yType;
               
                for (int i = 0; i < listBoxShow.Items.Count; i++)
                {
                    string s;
                    s = listBoxShow.Items[i].ToString();
                     s = xNewDocName + s.Substring(n.Length, s.Length - n.Length);
                   listBoxShow.Items[i] = "";
                    listBoxShow.Items[i] = s;
                }

            }

            // Stored so the next rename strips this prefix.
            Properties.Settings.Default.SplitDocumentNewName = xNewDocName;


        }
        private void FrmSplitDocument_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The title bar's help button opens this tool's help page through
            // GlobalAddin.ButtonHelp.
            GlobalAddin.ButtonHelp("https://help.example/zh-CN/documents/word/5420-word-save-each-page-as-separate-pdf.html");
        }

        private void upMultiple_ValueChanged(object sender, EventArgs e)
        {
            // The preview is rebuilt on every change of the chunk size, so rows and the later
            // split use the same value; rows renamed with btnChange are replaced.
            ListDocByMultiplePages();
        }

        /// <summary>
        /// KeyPress comes before the text changes. Rebuilding the preview in TextChanged works
        /// fFlag out again from the edited text.
        /// </summary>
        private void txtBoxPages_KeyPress(object sender, KeyPressEventArgs e)
        {
            char yhj = e.KeyChar;
          
            // Char.IsNumber also accepts numeric characters outside ASCII; besides those, only
            // Backspace, comma and dash get through.
            if (!Char.IsNumber(yhj)&&(yhj!=(char)8)&&(yhj!=',')&&(yhj!= '-'))
            {
                e.Handled = true;
            }
        }

        private void txtBoxPages_TextChanged(object sender, EventArgs e)
        {
           
            // Every edit rebuilds the preview and fFlag from the whole text.
            ListDocbyCustomize(); 
        }

        private void bkgWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown out of a Split method arrives here as e.Error and its message is
            // shown; a cancelled or normal run shows nothing.
            if (e.Error != null)
            {
                WordUtils.MsgBoxShow(e.Error.Message, "Rib_btnSplitDocument", 1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }
        private void bkgWork_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker's thread; the cases follow the combo's item order, the same order
            // cbbSplitType_SelectedIndexChanged lays out.
            BackgroundWorker worker = sender as BackgroundWorker;
            switch (cbbSplitType.SelectedIndex)
            {
                case 0:
                    SplitDocByHeader(worker, e);
                    break;
                case 1:
                    SplitDocByPageBreak(worker, e);
                    break;
                case 2:
                    SplitDocbySelection(worker, e);
                    break;
                // Mode 3 splits every page, from page 1 to the page count, starting at preview row
                // 1.
                case 3:
                    //根据页数分类
                    SplitDocByPages(worker,e,1,GlobalAddin.GXLWordApplication.ActiveDocument.ActiveWindow.Panes[1].Pages.Count,1);
                    break;
                case 4:
                    //根据自定义多页分类
                    SplitDocByMultiplePages(worker,e);
                    break;
                case 5:
                    //根据自定义页面分类分类
                    SplitDocbyCustomize(worker, e);
                    break;
                default:
                    break;
            }

        }
        #region
     
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton with DialogResult Cancel, so Esc closes
            // the form the same way.
            this.Close();
        }

        /// <summary>
        /// True when the text holds any character from Path.GetInvalidFileNameChars, such as \ / :
        /// * ? " &lt; &gt; | or a control character; an empty string gives false.
        /// </summary>
        private bool IsInvalidName(string xPrefixName)
        {
            char[] invalidchars = Path.GetInvalidFileNameChars();
            foreach (char c in invalidchars)
            {
                if (xPrefixName.Contains(c.ToString()))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        private void tbNewName_TextChanged(object sender, EventArgs e)
        {
            // Renames the preview on each edit by running the refresh button's routine.
            btnChange_Click(this.btnChange, e);
        }

        private void tbNewName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is itself a control character and so counts as invalid; it is let through
            // explicitly so the user can still delete.
            string yhj = e.KeyChar.ToString();
            if (IsInvalidName(yhj))
            {
                if (e.KeyChar != (char)8) e.Handled = true;
            }
        }
        #region

        /// <summary>
        /// Extension for every output file, set once from the active document in InitLanguage.
        /// </summary>
        public string X_Ext
        {
            get { return x_Ext; }
            set { x_Ext = value; }
        }
        /// <summary>
        /// GetDeviceCaps index for logical pixels per inch along the screen's height.
        /// </summary>
        private const int LOGPIXELSY = 90;
        private int x_Index = -1;
        /// <summary>
        /// Created anew for each run in btnOK_Click.
        /// </summary>
        private FrmProgressWaitBar frmProgressBar;
        string x_Ext;
        /// <summary>
        /// Raised by ListDocbyCustomize for a bad page token and cleared on every mode change;
        /// btnOK_Click refuses to run while it is set.
        /// </summary>
        bool fFlag = false;
        /// <summary>
        /// Nonempty tokens of the page list in preview order, written by ListDocbyCustomize and
        /// read by SplitDocbyCustomize.
        /// </summary>
        string[] xArray;
        #endregion

        
    }
}
