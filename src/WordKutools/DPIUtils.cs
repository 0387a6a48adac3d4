/*
 * Scales pixel sizes and icon images to the screen resolution in WinForms controls, using 96 as
 * the unscaled baseline. DpiAwareness does the work. GetDPIFromHWND reads the resolution of a
 * control's form window and falls back to 96 on any failure. GetIconSize maps a resolution to one
 * of six size steps, and GetImageByIcon combines the two to turn a named icon resource into a
 * bitmap. The extension classes apply this to DataGridView heights, to ToolStrip and Button images
 * whose Tag holds the resource name, and to ImageList contents. Every public method swallows
 * exceptions and keeps or returns the unscaled or empty value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace WordKutools
{
    #region
    /// 不做高DPI处理，认为放大比例是96
    /// 1)高DPI处理控件的尺寸
    /// 2)高DPI处理控件中图片(图片为ico文件)
    /// 3)高DPI处理DataGridView的行高和列头高度
    /// 4)高DPI处理ToolStrip的按键和Button图片
    /// 5)高DPI处理ImageList图片
    /// 6)高DPI处理计算文字的长度
    #endregion
    public static class DpiAwareness
    {
        /// <summary>
        /// 高DPI处理控件的尺寸
        /// </summary>
        [DllImport("User32.dll")]
        static extern IntPtr GetDC(IntPtr Hwnd);

        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int Index);

        [DllImport("User32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// 获取控件放大后的Size
        /// </summary>
        /// <param name="pValue">放大前的数字</param>
        /// <returns></returns>
        public static int GetScaledValue(int pValue)
        {
            int lResult = pValue;
            try
            {
                // GetDC with a null window handle gives a device context for the whole screen, so
                // this overload ignores which form the value is for; the context is released right
                // after the single read.
                IntPtr hDC = GetDC(IntPtr.Zero);

                // The device-caps value read with index 88 is divided by 96 to give the factor; a
                // reading of 144 gives 1.5, so 20 becomes 30.
                double scaleFactor = GetDeviceCaps(hDC, 88);
                scaleFactor = scaleFactor / 96;
                ReleaseDC(IntPtr.Zero, hDC);

                // Convert.ToInt32 rounds half to even, so 10 at factor 1.25 (12.5) gives 12, while
                // 25 at 1.25 (31.25) gives 31.
                lResult = System.Convert.ToInt32(pValue * scaleFactor);
            } catch { }
            return lResult;
        }

        /// <summary>
        /// 获取控件放大后的Size
        /// </summary>
        /// <param name="pControl">控件</param>
        /// <param name="pValue">放大前的数字</param>
        /// <returns></returns>
        public static int GetScaledValue(Control pControl, int pValue)
        {
            int lResult = pValue;
            try
            {
                // Uses the resolution of the control's form; if that lookup fails, GetDPIFromHWND
                // reports 96, the factor is 1 and pValue comes back unchanged.
                double scaleFactor = GetDPIFromHWND(pControl) / 96.0;
                lResult = System.Convert.ToInt32(pValue * scaleFactor);
            } catch { }
            return lResult;
        }

        /// <summary>
        /// 高DPI处理控件中图片(图片为ico文件)
        /// </summary>
        /// <param name="pControl">控件</param>
        /// <param name="pIconName">资源中图片的名字</param>
        public static Bitmap GetImageByIcon(Control pControl, string pIconName)
        {
            Bitmap lResult = null;
            try
            {
                // The icon is requested at 16 pixels scaled by GetIconSize, for example 24 at a
                // resolution of 144 or 32 at 192; a name with no resource returns null.
                int DPI = GetDPIFromHWND(pControl);
                int defaultSize = 16;
                object lObj = global::WordKutools.Properties.Resources.ResourceManager.GetObject(pIconName);
                if (lObj == null) return lResult;
                int size = GetIconSize(defaultSize, DPI);
                // The Icon copy constructor picks the image in the icon closest to the requested
                // size; a resource that is not an Icon fails the cast, and the catch returns null.
                Icon lIcon = new Icon((Icon)lObj, size, size);
                if (lIcon == null)
                    lIcon = new Icon((Icon)lObj, defaultSize, defaultSize);
                // ToBitmap yields a separate bitmap owned by the caller, so the temporary sized
                // icon can be disposed here.
                lResult = lIcon.ToBitmap();
                lIcon.Dispose();
            } catch { }
            return lResult;
        }

        /// <summary>
        /// 计算字符串的长度,SizeFg
        /// </summary>
        /// <param name="text"></param>
        /// <param name="font"></param>
        public static int MeasureTextWidth(string text, Font font)
        {
            // 使用纯GDI路径计算文本宽度，避免FromHwnd在某些Office版本下CLR崩溃
            using (Bitmap bmp = new Bitmap(1, 1))
            {
                using (Graphics graphics = Graphics.FromImage(bmp))
                {
                    // Measures on a 1x1 off-screen bitmap rather than a window, so the width
                    // follows that bitmap's resolution, not the control's; the fractional width is
                    // rounded up, so 40.2 becomes 41.
                    SizeF textSize = graphics.MeasureString(text, font);
                    return (int)Math.Ceiling(textSize.Width);
                }
            }
        }

        private static Graphics GetGraphicsFromControl(Control pControl)
        {
            // FindForm returns null for a control not yet on a form; the exception is caught by
            // GetDPIFromHWND, which then reports 96.
            return Graphics.FromHwnd(pControl.FindForm().Handle);
        }

        /// <summary>
        /// 获取dpi
        /// </summary>
        /// <param name="pControl"></param>
        /// <returns></returns>
        public static int GetDPIFromHWND(Control pControl)
        {
            try
            {
                using (Graphics graphics = GetGraphicsFromControl(pControl))
                {
                    // DpiX is truncated to int and the Graphics is disposed by the using block;
                    // any exception, including a control with no form, yields 96 below.
                    return (int)graphics.DpiX;
                }
            }
            catch { }
            return 96;
        }

        public static int GetIconSize(int pDefaultSize, int pDPI)
        {
            int lSize = pDefaultSize;
            // Steps are checked from the highest down, so the first threshold met wins. Integer
            // math truncates: 22 at 120 gives 110/4 = 27, and 16 at 240 gives 40. Anything below
            // 120 keeps the default size.
            if (pDPI >= 288)
                lSize = pDefaultSize * 3;
            else if (pDPI >= 240)
                lSize = pDefaultSize * 5 / 2;
            else if (pDPI >= 192)
                lSize = pDefaultSize * 2;
            else if (pDPI >= 144)
                lSize = pDefaultSize * 3 / 2;
            else if (pDPI >= 120)
                lSize = pDefaultSize * 5 / 4;
            return lSize;
        }
    }

    /// <summary>
    /// 高DPI处理DataGridView的行高和列头高度
    /// </summary>
    public static class DataGridViewExtensions
    {
        public static void SetDpiAwareHeight(this System.Windows.Forms.DataGridView pDataGridView, int pHeight = 20)
        {
            try
            {
                // Rows built from the template and the column header share one scaled height, so
                // the default 20 becomes 30 at a resolution of 144; on failure the grid is left as
                // is.
                int lValue = DpiAwareness.GetScaledValue(pDataGridView, pHeight);
                pDataGridView.RowTemplate.Height = lValue;
                pDataGridView.ColumnHeadersHeight = lValue;
            }
            catch { }
        }
    }

    /// <summary>
    /// 高DPI处理ToolStrip的按键图片
    /// </summary>
    public static class ToolStripExtensions
    {
        public static void SetDpiAware(this System.Windows.Forms.ToolStrip pToolStrip)
        {
            try
            {
                foreach (ToolStripItem tsi in pToolStrip.Items)
                {
                    // Only buttons and drop-down buttons are touched, and only when their Tag
                    // converts to a non-empty string, which is used as the icon resource name.
                    if (tsi is ToolStripButton || tsi is ToolStripDropDownButton)
                    {
                        object tag = tsi.Tag;
                        if (tag == null || string.IsNullOrEmpty(tag.ToString())) continue;
                        tsi.Image = DpiAwareness.GetImageByIcon(pToolStrip, tag.ToString());
                        // ImageScaling None keeps the ToolStrip from resizing an image already
                        // sized for the resolution. An exception on one item ends the loop and
                        // leaves the later items unchanged.
                        tsi.ImageScaling = ToolStripItemImageScaling.None;
                    }
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// 高DPI处理Button的按键图片
    /// </summary>
    public static class ButtonExtensions
    {
        public static void SetDpiAware(this System.Windows.Forms.Button pButton)
        {
            try
            {
                object tag = pButton.Tag;
                // Follows the same Tag convention as the ToolStrip extension: a null or empty Tag
                // leaves the button's image alone.
                if (tag == null || string.IsNullOrEmpty(tag.ToString())) return;
                pButton.Image = DpiAwareness.GetImageByIcon(pButton, tag.ToString());
            }
            catch { }
        }
    }

    /// <summary>
    /// 高DPI处理ImageList图片
    /// </summary>
    public static class ImageListExtensions
    {
        //获取指定尺寸图片
        private static Bitmap GetImageByIcon(string pIconName, int pSize, int pDefaultSize)
        {
            Bitmap lResult = null;
            try
            {
                object lObj = global::WordKutools.Properties.Resources.ResourceManager.GetObject(pIconName);
                if (lObj == null) return lResult;
                // Unlike DpiAwareness.GetImageByIcon, this takes the size as a parameter, so every
                // image in one list gets the size the caller computed once.
                Icon lIcon = new Icon((Icon)lObj, pSize, pSize);
                if (lIcon == null)
                    lIcon = new Icon((Icon)lObj, pDefaultSize, pDefaultSize);
                lResult = lIcon.ToBitmap();
                lIcon.Dispose();
            }
            catch { }
            return lResult;
        }

        /// <summary>
        /// 高DPI处理ImageList图片
        /// </summary>
        /// <param name="pImageList"></param>
        /// <param name="pList">放到imagelist中的图片名字</param>
        /// <param name="DPI">使用GetDPIFromHWND(Control pControl)方法获取dpi</param>
        /// <param name="pDefualtSize">默认大小一般为22</param>
        public static void SetDpiAware(this System.Windows.Forms.ImageList pImageList, List<string> pList, int DPI, int pDefualtSize = 22)
        {
            try
            {
                // For example, the default 22 at a resolution of 144 gives 33-pixel images.
                int lSize = DpiAwareness.GetIconSize(pDefualtSize, DPI);
                // The list is cleared first and ImageSize is set before any image is added, so the
                // list ends up holding only the names in pList, each keyed by its name and sized
                // lSize.
                pImageList.Images.Clear();
                pImageList.ImageSize = new Size(lSize, lSize);
                foreach (string lName in pList)
                {
                    pImageList.Images.Add(lName, GetImageByIcon(lName, lSize, pDefualtSize));
                }
            }
            catch { }
        }
    }
}
