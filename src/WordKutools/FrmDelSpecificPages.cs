/*
 * Deletes pages from the active Word document, either as a continuous range set by two number
 * boxes or as pages ticked in a list. On load, the page count of the active window's first pane
 * sets the boxes' limit and fills the list with one entry per page. The radio buttons enable one
 * input and disable the other. Each deletion moves the selection to the first page, stretches it
 * to the start of the page after the last one (or to the document end), and deletes it. Errors are
 * shown in a message box, and screen updating is switched back on afterwards.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using static WordKutools.GlobalAddin;
using Range = Microsoft.Office.Interop.Word.Range;
using Utils;

namespace WordKutools
{
    public partial class FrmDelSpecificPages : Form
    {
        public FrmDelSpecificPages()
        {
            InitializeComponent();
        }

        private void FrmDelSpecificPages_Load(object sender, EventArgs e)
        {
            int xPages = GlobalAddin.GXLWordApplication.ActiveDocument.ActiveWindow.Panes[1].Pages.Count;
            // The shared Maximum is raised to the page count but never lowered below its current
            // value. It is set before Value because assigning a Value above Maximum throws.
            nUpDownMin.Maximum = nUpDownMax.Maximum = Math.Max(nUpDownMax.Maximum, xPages);
            nUpDownMin.Value = 1;
            nUpDownMax.Value = xPages;
            // List index i-1 stands for page i, and DelSpecificPages relies on this mapping.
            for (int i = 1; i <= xPages; i++)
                cListBoxPages.Items.Add("页 " + i);
        }

        private void rbtnRangePage_CheckedChanged(object sender, EventArgs e)
        {
            // Only the handler of the radio button that became checked acts; the other button's
            // handler sees itself unchecked and does nothing.
            if (rbtnRangePage.Checked)
            {
                cListBoxPages.Enabled = false;
                nUpDownMax.Enabled = true;
                nUpDownMin.Enabled = true;
            }

        }

        private void rbtnSpecificPages_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnSpecificPages.Checked)
            {
                nUpDownMax.Enabled = false;
                nUpDownMin.Enabled = false;
                cListBoxPages.Enabled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            //检查壳模块可用性
            if (!WordUtils.CanActionRun())
                return;

            try
            {
                // If neither radio button is checked, nothing is deleted.
                if (rbtnRangePage.Checked)
                    DelRangePages();
                else if (rbtnSpecificPages.Checked)
                    DelSpecificPages();


            }
            catch (Exception ex)
            {
                WordUtils.MsgBoxShow(ex.Message, "Txt_JalbetorCaption", 1, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Screen updating is restored in finally, so it comes back on whether or not the
                // deletion threw.
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
        }

        private void DelRangePages()
        {
            int xPages, numMin, numMax;
            Selection xSel;
            xPages = GlobalAddin.GXLWordApplication.ActiveDocument.ActiveWindow.Panes[1].Pages.Count;


            numMin = (int)nUpDownMin.Value;
            numMax = (int)nUpDownMax.Value;
            if (numMin > numMax)
            {
                MessageBox.Show("起始页码不能大于终止页码。");
                return;
            }
            if (numMax < numMin)
            {
                MessageBox.Show("终止页码不能小于起始页码。");
                return;
            }
            // For example, a range of 3 to 5 in a 4-page document is rejected here.
            if (numMax > xPages || numMin > xPages)
            {
                MessageBox.Show("起始页码（终止页码）不能大于文档总页码。");
                return;
            }
            xSel = GlobalAddin.GXLWordApplication.Selection;
            DelPages(numMin, numMax, xPages, xSel);
        }

        private void DelSpecificPages()
        {
            int xPages; //文档总页数        
            Selection xSel;
            xPages = GlobalAddin.GXLWordApplication.ActiveDocument.ActiveWindow.Panes[1].Pages.Count;
            xSel = GlobalAddin.GXLWordApplication.Selection;
            // The loop walks from the last item to the first, so deleting a later page does not
            // renumber earlier ticked ones. With pages 2 and 4 ticked, page 4 goes first and page
            // 2 is still page 2.
            for (int i = cListBoxPages.Items.Count - 1; i >= 0; i--)
            {
                if (this.cListBoxPages.GetItemChecked(i))
                {
                    // Each ticked page is deleted as a one-page range.
                    DelPages(i + 1, i + 1, xPages, xSel);
                    // Deleting a page can change the count, so it is read again for the next one.
                    xPages = GlobalAddin.GXLWordApplication.ActiveDocument.ActiveWindow.Panes[1].Pages.Count;
                }

            }
        }
        private void DelPages(int numMin, int numMax, int xPages, Selection xSel)
        {
            // The xSel argument is replaced by the current Selection.
            xSel = GlobalAddin.GXLWordApplication.Selection;
            int start, end;
            object Target;
            // GoTo with wdGoToPage and a page-number string moves the insertion point to the start
            // of page numMin.
            xSel.GoTo(WdGoToItem.wdGoToPage, WdGoToDirection.wdGoToNext, Type.Missing, Target = numMin.ToString());
            // When the range includes the last page there is no following page to go to, so the
            // range runs from the selection start to the end of the document.
            if (numMax == xPages)
            {
                start = xSel.Start;
                // Range with both arguments missing covers the whole document, so its End is the
                // document end.
                end = GlobalAddin.GXLWordApplication.ActiveDocument.Range(Target = Type.Missing, Type.Missing).End;
                Range xTempRange;
                xTempRange = GlobalAddin.GXLWordApplication.ActiveDocument.Range(Type.Missing, Type.Missing);
                xTempRange.Start = start;
                xTempRange.End = end;
                xTempRange.Select();

            }
            else
            {
                // Extend switches on extend mode, so the next GoTo stretches the selection instead
                // of moving it.
                xSel.Extend(Target = Type.Missing);
                // For pages 2 to 3 of 5, the selection runs from the start of page 2 to the start
                // of page 4, covering pages 2 and 3.
                xSel.GoTo(WdGoToItem.wdGoToPage, WdGoToDirection.wdGoToNext, Type.Missing, Target = (numMax + 1).ToString());
            }
            // With a non-empty selection, Delete removes the selected content.
            xSel.Delete(Target = WdUnits.wdCharacter, 1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
