/*
 * Sets the button image to the icon resource named by its Tag at the form's DPI size; without a
 * Tag nothing changes, and a missing resource clears the image.
 */
using System.Windows.Forms;

namespace WordKutools2
{
	public static class ButtonExtensions
	{
		public static void SetDpiAware(this Button pButton)
		{
			try
			{
				var lTag = pButton.Tag;
				if (lTag == null)
				{
					return;
				}
				if (string.IsNullOrEmpty(lTag.ToString()))
				{
					return;
				}
				pButton.Image = DpiAwareness.GetImageByIcon(pButton, lTag.ToString());
			}
			catch
			{}
		}

	}


}
