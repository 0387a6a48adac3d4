/*
 * Exports the comments of a Word range to a new Word document, an Excel worksheet or a text file,
 * with a progress dialog. LanguageInit sets the captions and records the active document.
 * btnCreate_Click picks the range (whole document, selection or current page) into fRange, stops
 * if it has no comments, then starts bkgWork and shows FrmProgressWaitBar modally. On the worker
 * thread, bkgWork_DoWork calls one exporter chosen by the radio buttons. Each exporter walks
 * fRange.Comments from 1 to Count and reports progress i after each comment, so the bar's Maximum
 * must equal that count. Failures are reported back in bkgWork_RunWorkerCompleted.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.IO;

using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;


namespace WordKutools
{
    public partial class FrmOutputComm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set on the UI thread before the worker starts and only read by the exporters afterward;
        /// null means no usable range was found.
        /// </summary>
        private Microsoft.Office.Interop.Word.Range fRange;
        /// <summary>
        /// The document that was active when the form was built; SelectRange works through its
        /// Application.
        /// </summary>
        private Microsoft.Office.Interop.Word.Document fCurDoc;
        private FrmProgressWaitBar frmProgressBar;

        public Microsoft.Office.Interop.Word.Document FCurDoc
        {
            get { return fCurDoc; }
            set { fCurDoc = value; }
            
        }

        public Microsoft.Office.Interop.Word.Range FRange
        {
            get { return fRange; }
            set { fRange = value;}
        }

        public FrmOutputComm()
        {
            InitializeComponent();
            LanguageInit();
        }

        public void LanguageInit()
        {
            // The combo's three empty designer items get the captions Txt_ExpCommRange_Item0 to
            // Item2; their order must match the cases in btnCreate_Click: 0 whole document, 1
            // selection, 2 current page.
            for (int i = 0; i < cbbType.Items.Count; i++)
            {
                cbbType.Items[i] = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpCommRange_Item" + i.ToString());   
            }
            this.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_btnExpCommRange");
            lblRng.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpCommRange");
            rbtnDoc.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpCommDocType");
            rbtnExcel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpCommSheetType");
            rbtnTxt.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_ExpCommTxtType");
            btnCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCancel");
            btnCreate.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCreate");
            this.cbbType.SelectedIndex = 0;

            FCurDoc = GlobalAddin.GXLWordApplication.ActiveDocument;
        }
        

        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                // The form is hidden while exporting; finally shows it again on every path,
                // including the early returns.
                this.Visible = false;
                FRange = null;

                switch (cbbType.SelectedIndex)
                {
                    case 0://全部文档
                        // WholeStory changes the user's visible selection to the entire main story
                        // before its range is taken.
                        GlobalAddin.GXLWordApplication.Application.Selection.WholeStory();
                        fRange = GlobalAddin.GXLWordApplication.Application.Selection.Range;
                        break;
                    case 1://所选部分
                        fRange = GlobalAddin.GXLWordApplication.Application.Selection.Range;
                        break;
                    case 2://页面
                        // SelectRange returns null on any failure, so ?. skips the Select and the
                        // null check below ends the click.
                        fRange = SelectRange();    
                        fRange?.Select();
                        break;
                }
               
                // Returning here skips the Close at the end, so the dialog stays open after
                // finally shows it again.
                if (fRange == null)
                    return;
                if (fRange.Comments.Count == 0)
                {
                    WordUtils.MsgBoxShow("Txt_ExpCommNoCommentMsg", "Txt_KutoolsCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The progress form is given the worker and the comment count as its maximum,
                // matching the ReportProgress(i) values 1..Count; ShowDialog blocks this handler
                // until that form closes.
                bkgWork.RunWorkerAsync();
                frmProgressBar = new FrmProgressWaitBar(bkgWork);
                frmProgressBar.pgBar.Maximum = fRange.Comments.Count;
                frmProgressBar.ShowDialog(this);
                frmProgressBar.Close();
            }
            catch (Exception ex)
            {
                WordUtils.MsgBoxShow(ex.Message, "Txt_KutoolsCaption", 1, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Visible = true;
            }

            this.Close();
        }


        private void bkgWork_DoWork(object sender, DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker theWorker = sender as System.ComponentModel.BackgroundWorker;
            // The radio buttons share a group box and rbtnDoc starts checked, so exactly one
            // branch normally runs.
            if (rbtnDoc.Checked)
                ExportCommToDoc(theWorker, e);
            else if (rbtnExcel.Checked)
                ExportToSheet(theWorker, e);
            else if (rbtnTxt.Checked)
                ExportToTxt(theWorker, e);
        }


        /// <summary>
        /// Appends, for each comment, a bold "date author:" line and then the comment body pasted
        /// through the clipboard, into a new visible document. If Copy fails, only the header is
        /// written. Any error on one comment is swallowed so the loop goes on to the next.
        /// </summary>
        private void ExportCommToDoc(BackgroundWorker xWorker, DoWorkEventArgs e)
        {    
            string Info;
            Boolean IfCopyText = true;

            Documents objDocuments = GlobalAddin.GXLWordApplication.Documents;
            Microsoft.Office.Interop.Word.Comment objComment;
            object oMissing = System.Reflection.Missing.Value;
            object oTrue = true;
            // The fourth Documents.Add argument is Visible, so the new document is shown as it
            // fills.
            Microsoft.Office.Interop.Word.Document objDocument = objDocuments.Add(ref oMissing, ref oMissing, ref oMissing, ref oTrue);

            for (int i = 1; i <= fRange.Comments.Count; i++ )
            {
                try
                {
                    objComment = fRange.Comments[i];

                    Info = string.Format("{0} {1}:\n", 
                        objComment.Date, objComment.Author);

                    try
                    {
                        objComment.Range.Copy();
                        IfCopyText = true;
                    }
                    catch
                    {
                        IfCopyText = false;
                    }

                    objDocument.ActiveWindow.Selection.EndKey(Microsoft.Office.Interop.Word.WdUnits.wdStory, ref oMissing);
                    // InsertAfter extends the selection over the inserted text, which is why the
                    // Bold on the next line applies to the header; EndKey then collapses the
                    // selection to the end again.
                    objDocument.ActiveWindow.Selection.InsertAfter(Info);
                    objDocument.ActiveWindow.Selection.Font.Bold = 1;
                    objDocument.ActiveWindow.Selection.EndKey(Microsoft.Office.Interop.Word.WdUnits.wdStory, ref oMissing);
                    objDocument.ActiveWindow.Selection.InsertParagraph();


                    if (IfCopyText)
                    {
                        try
                        {
                            objDocument.ActiveWindow.Selection.Paste();
                        }
                        catch
                        { 
                        }
                        objDocument.ActiveWindow.Selection.InsertParagraph();
                    }
                }
                catch
                { }

                // A fixed 100 ms pause per comment, so 50 comments take at least five seconds.
                Thread.Sleep(100);

                xWorker.ReportProgress(i);
                if (xWorker.CancellationPending == true)
                {
                    e.Cancel = true;
                    // Cancelling leaves the new document open with the comments written so far.
                    return;
                }
            }
        }

        private  Boolean ExcelIsInstalled()
        {
            // Only checks that the Excel ProgID is registered; Excel is started later in
            // ExportToSheet.
            Type officeType = Type.GetTypeFromProgID("Excel.Application");
            if (officeType == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Writes one row per comment: the header text in column A and the pasted comment body in
        /// column B. The third comment goes to A3 and B3 through Offset(2,0) and Offset(2,1) from
        /// A1.
        /// </summary>
        private void ExportToSheet(BackgroundWorker xWorker, DoWorkEventArgs e)
        {
            // This runs on the worker thread, so the message box is shown from there and the
            // export ends without creating a workbook.
            if (ExcelIsInstalled() == false)
            {
                WordUtils.MsgBoxShow("Txt_ExpCommExcelisNotInstall", "Txt_KutoolsCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
      
            string Info;
            Boolean IfCopyText = true;

            Microsoft.Office.Interop.Word.Comment objComment;

            Microsoft.Office.Interop.Excel.Application objExcel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook objWorkbook = objExcel.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
            Microsoft.Office.Interop.Excel.Worksheet objWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)objWorkbook.Worksheets.get_Item(1);

            Microsoft.Office.Interop.Excel.Range objRange = (Microsoft.Office.Interop.Excel.Range)objWorksheet.Cells[1,1];

            for (int i = 1; i <= fRange.Comments.Count; i++)
            {
                try
                {
                    objComment = fRange.Comments[i];

                    Info = string.Format("{0} {1}:\n",
                        objComment.Date, objComment.Author);

                    try
                    {
                        objComment.Range.Copy();
                        IfCopyText = true;
                    }
                    catch
                    {
                        IfCopyText = false;
                    }

                    objRange.get_Offset(i - 1, 0).Value2 = Info;
                    objRange.get_Offset(i - 1, 0).WrapText = false;

                    if (IfCopyText)
                    {
                        try
                        {
                            objRange.get_Offset(i - 1, 1).Select();
                            objWorksheet.Paste(Type.Missing, Type.Missing);
                        }
                        catch
                        { 
                        }
                    }
                }
                catch
                { }

                Thread.Sleep(100);

                xWorker.ReportProgress(i);
                if (xWorker.CancellationPending == true)
                {
                    e.Cancel = true;
                    // break, unlike the return in ExportCommToDoc, lets the AutoFit and Visible
                    // lines below run after a cancel.
                    break;
                }
            }

            // CurrentRegion around A1 covers the filled rows, so only those columns are resized
            // before the workbook is shown to the user and left open.
            objRange.CurrentRegion.EntireColumn.AutoFit();
            objExcel.Visible = true;
        }

        /// <summary>
        /// Builds the range of the page holding the selection end: from the start of page CurPage
        /// to the start of the next page, or to the end of the content on the last page. With the
        /// cursor on page 3 of 5, that is from the start of page 3 to the start of page 4. The GoTo
        /// calls move the user's selection.
        /// </summary>
        private Microsoft.Office.Interop.Word.Range SelectRange()
        {
            Microsoft.Office.Interop.Word.Range objRange = null;
            
            try
            {
                int CurPage = FCurDoc.Application.Selection.get_Information(Microsoft.Office.Interop.Word.WdInformation.wdActiveEndPageNumber);
                int NumPages = FCurDoc.Application.Selection.get_Information(Microsoft.Office.Interop.Word.WdInformation.wdNumberOfPagesInDocument);
 
                int intStart;
                int intEnd;

                object oPageNum = Microsoft.Office.Interop.Word.WdGoToItem.wdGoToPage; 
                object oWhat = Microsoft.Office.Interop.Word.WdGoToDirection.wdGoToNext; 

                intStart = FCurDoc.Application.Selection.GoTo(ref oPageNum, ref oWhat, 1, CurPage).Start; ;

                if (CurPage== NumPages)
                {
                   intEnd = FCurDoc.Application.ActiveDocument.Content.End;
                }
                else
                {
                    intEnd = FCurDoc.Application.Selection.GoTo(ref oPageNum, ref oWhat, 1, CurPage+1).Start;
                }
                
                objRange = FCurDoc.Application.ActiveDocument.Range(intStart, intEnd);
            }
            catch
            {
            }

            return objRange;
        }

        private void ExportToTxt(BackgroundWorker xWorker, DoWorkEventArgs e)
        {
            string Info;
            Microsoft.Office.Interop.Word.Comment objComment;
            
            string myMyDocument = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Kutools for word";
            if (!System.IO.Directory.Exists(myMyDocument))
            {
                System.IO.Directory.CreateDirectory(myMyDocument);
            }

            // CreateDirectory returns the existing folder when it is already there, so this also
            // serves as a lookup.
            DirectoryInfo dinfo = System.IO.Directory.CreateDirectory(myMyDocument + @"\" + LanguageXML.g_LanguageXML.GetLanguageByName("Rib_btnExpCommRange"));
            string sPath = dinfo.FullName + @"\" + LanguageXML.g_LanguageXML.GetLanguageByName("Rib_btnExpCommRange");
            // FileMode.Create overwrites any earlier export with the same localized name.
            FileStream objFileStream = new FileStream(sPath + ".txt", FileMode.Create, System.IO.FileAccess.Write);
            StreamWriter objStreamWriter = new StreamWriter(objFileStream);

            for (int i = 1; i <= fRange.Comments.Count; i++)
            {
                try
                {
                    objComment = fRange.Comments[i];

                    Info = string.Format("{0} {1}:\n",
                        objComment.Date, objComment.Author);
                    objStreamWriter.Write(Info + "  ");

                    // Range.Text gives the plain text only, so this path needs no clipboard and
                    // keeps no formatting.
                    objStreamWriter.Write(objComment.Range.Text);
                    objStreamWriter.WriteLine();
                }
                catch { }
                Thread.Sleep(100);

                xWorker.ReportProgress(i);
                if (xWorker.CancellationPending == true)
                {
                    e.Cancel = true;
                    break;
                }
            }

            // Closing the writer before the Process.Start calls flushes the text to disk before
            // the file is opened.
            objStreamWriter.Close();
            objFileStream.Close();

            // Opens the output folder in Explorer, then opens the file with its associated
            // program.
            System.Diagnostics.Process.Start("Explorer.exe", dinfo.FullName);
            System.Diagnostics.Process.Start(sPath + ".txt");
        }


        private void cbbType_SelectedIndexChanged(object sender, EventArgs e)
        {            

        }

        private void bkgWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Exceptions thrown in DoWork arrive here as e.Error, not in btnCreate_Click's catch.
            if (e.Error != null)
            {
                WordUtils.MsgBoxShow(e.Error.Message,
                "Txt_btnExpCommRange", 1,
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
                return;
            }

            Boolean IsCancelled = e.Cancelled;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also sets this button as CancelButton with DialogResult Cancel, so Esc
            // closes the dialog too.
            this.Close();
        }
    }
}
