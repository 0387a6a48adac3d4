/*
 * Converts sizes given for 96 DPI into pixels for the screen or for a control's form, and loads
 * icon resources as bitmaps at a DPI-stepped size. The screen overload asks GDI directly; the
 * control overloads get DPI from GetDPIFromHWND, which falls back to 96, and GetIconSize turns
 * that DPI into a fixed multiple of a base size. The scaling and icon methods swallow errors and
 * return the input unscaled or a null bitmap.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WordKutools2
{
	public static class DpiAwareness
	{
		[DllImport("User32.dll")]
		private static extern IntPtr GetDC(IntPtr Hwnd);

		[DllImport("gdi32.dll")]
		private static extern int GetDeviceCaps(IntPtr hdc, int Index);

		[DllImport("User32.dll")]
		private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		/// <summary>
		/// The screen DC from GetDC with a zero handle is released right after the query; the
		/// result over 96 is the factor, so at 120 DPI a value of 10 becomes 12.5, which
		/// Convert.ToInt32 rounds to the even 12.
		/// </summary>
		public static int GetScaledValue(int pValue)
		{
			int lValue = pValue;
			try
			{
				var lHDC = GetDC(IntPtr.Zero);
				var lDPI_X = (double)GetDeviceCaps(lHDC, 88);
				lDPI_X = lDPI_X / 96.0;
				ReleaseDC(IntPtr.Zero, lHDC);
				lValue = Convert.ToInt32(pValue * lDPI_X);
			}
			catch
			{}
		
			return lValue;
		}

		public static int GetScaledValue(Control pControl, int pValue)
		{
			int lValue = pValue;
			try
			{
				// GetDPIFromHWND returns 96 on failure, which leaves the value unchanged.
				double lDPI_X = (double)GetDPIFromHWND(pControl) / 96.0; ;
				lValue = Convert.ToInt32(pValue * lDPI_X);
			}
			catch
			{}
			
			return lValue;
		}

		/// <summary>
		/// At 144 DPI the 16-pixel base becomes 24, and the Icon constructor picks the image in the
		/// resource closest to 24 by 24; a missing resource, or one that is not an Icon, gives
		/// null.
		/// </summary>
		public static Bitmap GetImageByIcon(Control pControl, string pIconName)
		{
			Bitmap bitmapIcon = null;
			try
			{
				int lDPI_X = GetDPIFromHWND(pControl);
				const int lDefaultSize = 16;
				object resourceIcon = Properties.Resources.ResourceManager.GetObject(pIconName);
				if (resourceIcon == null)
				{
					return bitmapIcon;
				}
				int lSize = GetIconSize(lDefaultSize, lDPI_X);
				Icon icon = new Icon((Icon)resourceIcon, lSize, lSize);
				if (icon == null)
				{
					icon = new Icon((Icon)resourceIcon, lDefaultSize, lDefaultSize);
				}
				bitmapIcon = icon.ToBitmap();
				// ToBitmap makes a separate bitmap, so the icon can be disposed here.
				icon.Dispose();
			}
			catch
			{}
			
			return bitmapIcon;
		}

		public static  int MeasureTextWidth(string text, Font font)
		{
			// A 1 by 1 bitmap supplies a Graphics without needing a window; the width is rounded
			// up, so 52.3 becomes 53.
			using (var bmp = new Bitmap(1, 1))
			{
				using (var gfx = Graphics.FromImage(bmp))
				{
					var size = gfx.MeasureString(text, font);
					return (int) Math.Ceiling(size.Width);
				}
			}
		}

		private static Graphics GetGraphicsFromControl(Control pControl)
		{
			// A control without a form makes FindForm return null, and the exception is caught in
			// GetDPIFromHWND.
			return Graphics.FromHwnd(pControl.FindForm().Handle);
		}

		/// <summary>
		/// Returns the form's horizontal DPI cut to an int; any failure, such as a control not yet
		/// placed on a form, gives 96.
		/// </summary>
		public static int GetDPIFromHWND(Control pControl)
		{
			try
			{
				using (Graphics vGraphics = GetGraphicsFromControl(pControl))
				{
					return (int)vGraphics.DpiX;
				}
			}
			catch
			{}
			
			return 96;
		}

		/// <summary>
		/// DPI maps to the highest step it reaches, using integer arithmetic: base 22 at 120 DPI
		/// gives 110 / 4 = 27, at 130 still 27, and below 120 it stays 22.
		/// </summary>
		public static int GetIconSize(int pDefaultSize, int pDPI)
		{
			var lSize = pDefaultSize;
			try
			{
				if (pDPI >= 288)
				{
					// 300%
					lSize = pDefaultSize * 3;
				}
				else if (pDPI >= 240)
				{
					// 250%
					lSize = pDefaultSize * 5 / 2;
				}
				else if (pDPI >= 192)
				{
					// 200%
					lSize = pDefaultSize * 2;
				}
				else if (pDPI >= 144)
				{
					// 150%
					lSize = pDefaultSize * 3 / 2;
				}
				else if (pDPI >= 120)
				{
					// 125%
					lSize = pDefaultSize * 5 / 4;
				}
			}
			catch
			{}
			
			return lSize;
		}

	}
}
