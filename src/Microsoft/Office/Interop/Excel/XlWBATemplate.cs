/*
 * Template argument for adding an Excel workbook; xlWBATWorksheet gives a workbook holding a
 * single worksheet.
 */
namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }
}
