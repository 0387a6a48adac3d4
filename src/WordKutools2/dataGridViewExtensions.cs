/*
 * Applies one DPI-scaled height, 20 by default and so 30 at 144 DPI, to both the row template and
 * the column headers.
 */
using System.Windows.Forms;

namespace WordKutools2
{
	public static class DataGridViewExtensions
	{
		public static void SetDpiAwareHeight(this DataGridView pDataGridView, int pHeight = 20)
		{
			try
			{
				int lHeight = DpiAwareness.GetScaledValue(pDataGridView, pHeight);
				pDataGridView.RowTemplate.Height = lHeight;
				pDataGridView.ColumnHeadersHeight = lHeight;
			}
			catch
			{}
		}


	}


}
