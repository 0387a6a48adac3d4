// Stand-in for the third-party TextAndImageColumn / TextAndImageCell, which cannot be had here:
// a DataGridView text column whose cells draw an image (Label) before their text. Only the
// members the add-in uses.
using System.Drawing;
using System.Windows.Forms;

namespace WordKutools2
{
    public class TextAndImageColumn : DataGridViewTextBoxColumn
    {
        public TextAndImageColumn()
        {
            CellTemplate = new TextAndImageCell();
        }
    }

    public class TextAndImageCell : DataGridViewTextBoxCell
    {
        private Image m_Label;

        /// <summary>The image drawn at the left of the cell; the text moves right of it.</summary>
        public Image Label
        {
            get { return m_Label; }
            set
            {
                m_Label = value;
                Style.Padding = new Padding(value == null ? 0 : value.Width + 2, 0, 0, 0);
                if (DataGridView != null) DataGridView.InvalidateCell(this);
            }
        }

        public override object Clone()
        {
            TextAndImageCell cell = (TextAndImageCell)base.Clone();
            cell.m_Label = m_Label;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (m_Label != null)
            {
                graphics.DrawImage(m_Label, cellBounds.X + 1, cellBounds.Y + (cellBounds.Height - m_Label.Height) / 2, m_Label.Width, m_Label.Height);
            }
        }
    }
}
