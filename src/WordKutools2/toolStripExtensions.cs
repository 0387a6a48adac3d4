/*
 * Gives each ToolStripButton and ToolStripDropDownButton the icon resource named by its Tag, sized
 * for the strip's form DPI; other items and empty Tags are skipped.
 */
using System.Windows.Forms;

namespace WordKutools2
{
	public static class ToolStripExtensions
	{
		public static void SetDpiAware(this ToolStrip pToolStrip)
		{
			try
			{
				foreach (ToolStripItem vToolStripItem in pToolStrip.Items)
				{
					if (!(vToolStripItem is ToolStripButton || vToolStripItem is ToolStripDropDownButton))
					{
						continue;
					}
					var lTag = vToolStripItem.Tag;
					if (lTag == null)
					{
						continue;
					}
					if (string.IsNullOrEmpty(lTag.ToString()))
					{
						continue;
					}
					vToolStripItem.Image = DpiAwareness.GetImageByIcon(pToolStrip, lTag.ToString());
					// None keeps the strip from rescaling a bitmap that is already sized for the
					// DPI.
					vToolStripItem.ImageScaling = ToolStripItemImageScaling.None;
				}
			}
			catch
			{}
		}

	}
}
