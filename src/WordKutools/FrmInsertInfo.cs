/*
 * Inserts a Word FILENAME field, showing either the document's file name or its full path, at the
 * end of the current page's header or footer, and aligns that paragraph as picked. The constructor
 * localizes the controls and fills the alignment list, whose item order the OK handler's switch
 * depends on. OK moves the active pane into header or footer editing, adds the field, then in a
 * finally block returns the view to the main document and restores screen updating. The static
 * g_FrmInsertInfo is cleared when the form closes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace WordKutools
{
    public partial class FrmInsertInfo : Form
    {
        /// <summary>
        /// Cleared in FormClosed so it does not point at a closed form.
        /// </summary>
        public static FrmInsertInfo g_FrmInsertInfo;

        Word.Application g_Application;
        public Word.Application G_Application
        {
            get { return g_Application; }
            set { g_Application = value; }
        }

        public FrmInsertInfo()
        {

            InitializeComponent();
            LanguageInit();
            G_Application = GlobalAddin.GXLWordApplication;
            // After localization the auto-sized path button may run past the group's right edge;
            // it then gets a fixed 116 by 35 size so its text wraps, and moves 7 pixels up to make
            // room for the taller box.
            if (rbFilePath.Left + rbFilePath.Width > grpType.Width)
            { rbFilePath.AutoSize = false; rbFilePath.Size = new System.Drawing.Size(116, 35); rbFilePath.Top -= 7;}
        }
        /// <summary>
        ///界面国际化
        /// </summary>
        public void LanguageInit()
        {
            Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_btnInsertInfo");
            grpType.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_btnInsertInfoType");
            rbFileName.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_btnInsertInfoFileName");
            rbFilePath.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_btnInsertInfoFilepath");
            grpLocation.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_btnInsertInfoLocation");
            rbFooter.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_btnInsertInfoFooter");
            rbHeader.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_btnInsertInfoHeader");
            btnCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCancel");
            btnOK.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonOK");
            // Items go in as Left, Right, Center, that is indexes 0, 1 and 2, which the switch in
            // btnOK_Click maps to left, right and centre alignment; reordering here means changing
            // the switch too. Calling LanguageInit again would add the three items a second time.
            cbbAlign.Items.Add(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_btnInsertInfoLeft"));
            cbbAlign.Items.Add(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_btnInsertInfoRight"));
            cbbAlign.Items.Add(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_btnInsertInfoCenter"));
            // Index 0 is selected so the switch always hits a case, and the DropDownList style
            // keeps the user from clearing it.
            cbbAlign.SelectedIndex = 0;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                G_Application.ScreenUpdating = false;
                // An unsaved document has no file on disk at FullName, so no path can be shown;
                // the user is told and the handler returns, the finally block still restores the
                // view, and the form stays open.
                if(rbFilePath.Checked&&!File.Exists(GlobalAddin.GXLWordApplication.ActiveDocument.FullName))
                {
                    WordUtils.MsgBoxShow("Txt_btnInsertInfoDocSaveHint", "Txt_KutoolsCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // if the window is split, close the extra pane
                if (G_Application.ActiveWindow.View.SplitSpecial != Word.WdSpecialPane.wdPaneNone)
                    G_Application.ActiveDocument.ActiveWindow.Panes[2].Close();
                // SeekView is set only after Normal and Outline views are switched to Print
                // Layout, where headers and footers are shown.
                if (G_Application.ActiveWindow.ActivePane.View.Type == Word.WdViewType.wdNormalView
                    || G_Application.ActiveWindow.ActivePane.View.Type == Word.WdViewType.wdOutlineView)
                { G_Application.ActiveWindow.ActivePane.View.Type = Word.WdViewType.wdPrintView; }

                if (rbHeader.Checked)
                { G_Application.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekCurrentPageHeader; }
                else if (rbFooter.Checked)
                { G_Application.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekCurrentPageFooter; }

                Word.Selection objSelection = G_Application.Selection;
                // Moves to the end of the header or footer. An end position of 0 is taken as
                // empty. Otherwise a new paragraph keeps the existing content apart from the
                // field.
                objSelection.WholeStory();
                objSelection.EndKey(Word.WdUnits.wdLine);
                if (objSelection.End != 0)
                { objSelection.TypeParagraph(); }
                object what;
                if (rbFileName.Checked)
                {
                    // With wdFieldEmpty the text is taken as the whole field code;
                    // preserveFormatting true adds the MERGEFORMAT switch.
                    what = Word.WdFieldType.wdFieldEmpty;
                    object text = "FILENAME  ";
                    object preserveFormatting = true;
                    objSelection.Fields.Add(objSelection.Range, ref what, ref text, ref preserveFormatting);
                }
                else if(rbFilePath.Checked)
                {
                    what = Word.WdFieldType.wdFieldEmpty;
                    // The \p switch makes FILENAME show the full path and not just the file name.
                    object text = "FILENAME  \\p ";
                    object preserveFormatting = true;
                    objSelection.Fields.Add(objSelection.Range, ref what, ref text, ref preserveFormatting);

                }
                // The alignment applies to the selection's paragraph, which holds the field just
                // inserted.
                int index = cbbAlign.SelectedIndex;
                switch (index)
                {
                    case 0:
                        objSelection.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft;
                        break;
                    case 1:
                        objSelection.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphRight;
                        break;
                    case 2:
                        objSelection.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        break;

                }
                foreach (Word.Section xTempSec in GlobalAddin.GXLWordApplication.ActiveDocument.Sections)
                {
                    xTempSec.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.ParagraphFormat.Borders[Word.WdBorderType.wdBorderBottom].LineStyle = Word.WdLineStyle.wdLineStyleSingle;
                }
            }
            finally
            {
                // Runs on success, on the early return for an unsaved document and on an
                // exception, so Word is not left in header or footer view with screen updating
                // off.
                G_Application.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekMainDocument;
                G_Application.ScreenUpdating = true;
            }
            // Reached only when no exception was thrown and the early return was not taken.
            Close();
        }

        private void FrmInsertInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            g_FrmInsertInfo = null;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmInsertInfo_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            GlobalAddin.ButtonHelp("https://www.addin-help.example/documents/word/1005-word-insert-file-name-and-path.html");
        }
    }
}
