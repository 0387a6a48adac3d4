/*
 * Reads the chosen print option and the page text from the form, builds the ordered list of page
 * numbers for the active Word document, and sends that list to Word as a page-range print once for
 * each requested copy. btnPrint_Click asks Word for the page count and passes it to ChosenPages.
 * When ChosenPages returns null, it shows a hint and stops. Otherwise it calls Print
 * nudCopies.Value times with the list joined by commas, counts the calls that returned true,
 * reports successes and failures, and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace WordKutools2
{
    /// <summary>
    /// Prints all, the odd, the even, the first, the last or the given pages of the active
    /// document, the given number of copies, in reverse page order when ticked.
    /// </summary>
    public partial class frmPrintSpecifiedPages : Form
    {
        public frmPrintSpecifiedPages()
        {
            InitializeComponent();
            LanguageXML.g_LanguageXML.SetFormLanguage(this);
            toolTip1.SetToolTip(txtPages, LanguageXML.g_LanguageXML.GetLanguageByName("PagesToolTip"));
        }

        private void rdbPages_CheckedChanged(object sender, EventArgs e)
        {
            // ChosenPages reads the text box only while this option is ticked, so the box is
            // editable only then.
            txtPages.Enabled = rdbPrintSpecifiedPages.Checked;
        }

        /// <summary>
        /// Prints one copy of the item through Document.PrintOut; false when Word refuses.
        /// </summary>
        internal static bool Print(Document document, WdPrintOutRange range, WdPrintOutItem item, string pages)
        {
            // Print asks Word for one copy per call, so the caller's loop supplies the copy count.
            // It asks for all page types because the odd or even choice is already made in the
            // page list.
            object background = true;
            object append = Missing.Value;
            object printRange = range;
            object outputFileName = Missing.Value;
            object from = Missing.Value;
            object to = Missing.Value;
            object printItem = item;
            object copies = 1;
            object printPages = pages;
            object pageType = WdPrintOutPages.wdPrintAllPages;
            object printToFile = false;
            object collate = true;
            object missing = Missing.Value;
            object zoom = 0;
            try
            {
                document.PrintOut(ref background, ref append, ref printRange, ref outputFileName, ref from, ref to, ref printItem, ref copies,
                    ref printPages, ref pageType, ref printToFile, ref collate, ref missing, ref missing, ref zoom, ref zoom, ref zoom, ref zoom);
                return true;
            }
            catch (Exception)
            {
                // Any exception from Word, COM errors included, becomes false. The caller then
                // counts one failed copy and goes on with the next.
                return false;
            }
        }

        internal static void ShowResult(int succeeded, int failed)
        {
            // The success count and the failure count are the first and second format arguments.
            LanguageXML.MsgBoxShow(string.Format(LanguageXML.g_LanguageXML.GetLanguageByName("HintPrintSuccessAndFailed"), succeeded, failed), LanguageXML.g_LanguageXML.GetLanguageByName("FrmInfo"));
        }

        /// <summary>
        /// The pages the options choose, in print order, of a document of count pages; null when
        /// the given pages ("1,3,5-8") are not valid or no page is left.
        /// </summary>
        private List<int> ChosenPages(int count)
        {
            List<int> pages = new List<int>();
            if (rdbPrintSpecifiedPages.Checked)
            {
                // Both the ASCII comma and the full-width comma separate parts, and empty parts
                // are dropped, so "1,,3," is read as "1,3".
                foreach (string part in txtPages.Text.Split(new[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] ends = part.Split('-');
                    int first, last;
                    // For "5-8", ends is ["5","8"] and pages 5 to 8 are added; for "7", first and
                    // last are both 7. "3-" fails on the empty end, "8-5" fails on first > last,
                    // "1-2-3" fails on length, and any page above count fails. Duplicates are
                    // kept, so "1,1" lists page 1 twice.
                    if (ends.Length > 2 || !int.TryParse(ends[0], out first) || !int.TryParse(ends[ends.Length - 1], out last) || first < 1 || last > count || first > last)
                    {
                        return null;
                    }
                    for (int n = first; n <= last; n++) pages.Add(n);
                }
            }
            else
            {
                for (int n = 1; n <= count; n++)
                {
                    // For a 5-page document, odd gives 1,3,5, even gives 2,4, and first and last
                    // give 1 and 5. In a 1-page document, even gives no page and so leads to null.
                    if (rdbAllPages.Checked || (rdbPrintOddPages.Checked && n % 2 == 1) || (rdbPrintEvenPages.Checked && n % 2 == 0)
                        || (rdbPrintFirstPage.Checked && n == 1) || (rdbPrintLastPage.Checked && n == count))
                    {
                        pages.Add(n);
                    }
                }
            }
            if (chkReversePrint.Checked)
            {
                // Reversing applies to both branches, so 1,3,5 becomes 5,3,1, and that order is
                // kept in the joined string.
                pages.Reverse();
            }
            // An empty list is returned as null, so the caller shows the same hint as for invalid
            // text.
            return pages.Count > 0 ? pages : null;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Document document = WYGlobal.KutoolsApplication.ActiveDocument;
            List<int> pages = ChosenPages((int)document.Content.get_Information(WdInformation.wdNumberOfPagesInDocument));
            if (pages == null)
            {
                LanguageXML.MsgBoxIdShow("HintMissingOrInvalidValus", "FrmInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int succeeded = 0;
            // nudCopies.Value is a decimal. With zero copies no print is attempted and 0 and 0 are
            // reported.
            for (int i = 0; i < nudCopies.Value; i++)
            {
                if (Print(document, WdPrintOutRange.wdPrintRangeOfPages, WdPrintOutItem.wdPrintDocumentContent, string.Join(",", pages)))
                {
                    succeeded++;
                }
            }
            // Failures are the requested copies minus the successes.
            ShowResult(succeeded, (int)nudCopies.Value - succeeded);
            // The form closes after any print attempt, but not on invalid input, which returns
            // earlier so the text can be corrected.
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
