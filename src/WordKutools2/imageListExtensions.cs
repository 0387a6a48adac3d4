/*
 * Refills an ImageList with icon resources drawn at one size derived from the given DPI, each
 * image keyed by its resource name.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WordKutools2
{
	public static class ImageListExtensions
	{
		/// <summary>
		/// Loads the icon the same way as DpiAwareness.GetImageByIcon, but with a size given by the
		/// caller instead of one computed from a control.
		/// </summary>
		private static Bitmap GetImageByIcon(string pIconName, int pSize, int pDefaultSize)
		{
			Bitmap bitmapIcon = null;
			try
			{
				object resourceIcon = Properties.Resources.ResourceManager.GetObject(pIconName);
				if (resourceIcon == null)
				{
					return bitmapIcon;
				}
				Icon icon = new Icon((Icon)resourceIcon, pSize, pSize);
				if (icon == null)
				{
					icon = new Icon((Icon)resourceIcon, pDefaultSize, pDefaultSize);
				}
				bitmapIcon = icon.ToBitmap();
				icon.Dispose();
			}
			catch
			{}
			
			return bitmapIcon;
		}

		public static void SetDpiAware(this ImageList pImageList, List<string> pList, int DPI, int pDefualtSize = 22)
		{
			    try
			    {
				    // A default of 22 at 192 DPI gives 44 by 44 images.
				    int lSize = DpiAwareness.GetIconSize(pDefualtSize, DPI);
				    pImageList.Images.Clear();
				    pImageList.ImageSize = new Size(lSize, lSize);
				    // An exception ends the loop, leaving the images added so far.
				    foreach (string lItem in pList)
				    {
					    pImageList.Images.Add(lItem, GetImageByIcon(lItem, lSize, pDefualtSize));
				    }
			    }
			    catch
			    {}
		}
	}


}
