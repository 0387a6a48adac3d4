/*
 * Shared add-in state plus Windows and Office helpers. GlobalAddin holds the Word application, COM
 * add-in, ribbon and task-pane factory objects that other helpers read, so they must be assigned
 * before use; its GXLVersion gates SetWordAsParent. WordUtils parses version strings, checks
 * whether the active document blocks actions, shows messages translated through LanguageXML,
 * cleans file names, formats sizes and writes current-user registry values. IpictureDispHost
 * exposes AxHost's picture conversions. Win32Clipboard opens the clipboard and copies a picture
 * handle out of it into a Metafile.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Office = Microsoft.Office.Core;

namespace WordKutools
{
    public static class GlobalAddin
    {
        /// <summary>
        /// Starts null, and every helper that touches Word reads this field, so it must be assigned
        /// before any of them runs.
        /// </summary>
        public static Microsoft.Office.Interop.Word.Application GXLWordApplication = null;
        public static Office.COMAddIn GCOMAddin = null;
        public static Office.ICTPFactory GCTPFactoryInst = null;
        public static Office.IRibbonUI GRibbonUI;
        public static Office.ICTPFactory GCTPFactory;

        /// <summary>
        /// SetWordAsParent compares this with Office2003 and does nothing while it is 11 or lower.
        /// </summary>
        public static int GXLVersion;

        #region CS Windows API Wrapper

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr ptr);
        // 取得窗口DC

        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(IntPtr hdc, int xIndex);
        // 获得设置渲染能力信息

        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);
        // 释放设备上下文环境（DC）

        #endregion

        public delegate void On_Button_Action(Office.IRibbonControl xControl);

        /// <summary>
        /// Button 帮助
        /// </summary>
        /// <param name="xStr"></param>
        public static void ButtonHelp(string xStr)
        {
            // The string goes straight to Process.Start, so the shell opens it with whatever is
            // associated with it, such as a URL in the default browser.
            System.Diagnostics.Process.Start(xStr);
        }

        /// <summary>
        /// Button 动作
        /// </summary>
        /// <param name="ActionMethod"></param>
        public static void ButtonAction(On_Button_Action ActionMethod, Office.IRibbonControl xControl)
        {
            // Invokes the delegate with the control unchanged; a null ActionMethod throws
            // NullReferenceException.
            ActionMethod(xControl);
        }
    }

    class Utility
    {
        private const int TV_FIRST = 0x1100;
        /// <summary>
        /// Message numbers are offsets from TV_FIRST: 0x1100 + 44 gives 0x112C, and 0x1100 + 45
        /// gives 0x112D.
        /// </summary>
        private const int TVM_SETEXTENDEDSTYLE = TV_FIRST + 44;
        private const int TVM_GETEXTENDEDSTYLE = TV_FIRST + 45;
        /// <summary>
        /// The two flags use distinct bits, so OR-ing them gives 0x0044.
        /// </summary>
        private const int TVS_EX_FADEINOUTEXPANDOS = 0x0040;
        private const int TVS_EX_DOUBLEBUFFER = 0x0004;
    }

    static class WordUtils
    {
        /// <summary>
        /// Office版本首选项
        /// </summary>
        public const int Office2016 = 16;
        /// <summary>
        /// Major version numbers in the form GetOfficeVersion returns, for example 15 from "15.0".
        /// </summary>
        public const int Office2013 = 15;
        public const int Office2010 = 14;
        public const int Office2007 = 12;
        public const int Office2003 = 11;

        [DllImport("User32.dll")]
        static extern IntPtr SetWindowLong(IntPtr hwnd, int nIndex, IntPtr dwNewLong);

        [DllImport("User32.dll")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("User32.dll")]
        static extern int GetWindowRect(IntPtr hwnd, out Rectangle lpRect);
        //-------------------------------------------------------------------
        #region General Functions

        public static int GetOfficeVersion(string Version)
        {
            int VerNumber = 0;
            try
            {
                // Takes the first two characters. "16.0" gives 16, but "9.0" gives "9.", which
                // Convert rejects, and a null or one-character string throws. Every failure
                // returns 0.
                VerNumber = Convert.ToInt32(Version.Substring(0, 2));
            }
            catch
            { }
            return VerNumber;
        }

        public static IntPtr GetWordHwnd()
        {
            // Looks up a top-level window by class name OpusApp with no title filter; Win32
            // FindWindow returns zero when no such window exists.
            return WordUtils.FindWindow("OpusApp", null);
        }

        public static void SetWordAsParent(System.IntPtr FrmHandle)
        {
            // Any version of 11 or lower, including 0, skips the call.
            if (GlobalAddin.GXLVersion <= Office2003 )
                return;
            IntPtr hwnd;    //声明WORD窗口句柄
            hwnd = WordUtils.GetWordHwnd();   // 取得Word窗口句柄
            // Writes the handle found above into window index -8 of the form given by FrmHandle.
            WordUtils.SetWindowLong(FrmHandle, -8, hwnd);
        }

        public static bool IsDocSaved(Microsoft.Office.Interop.Word.Document xDoc)
        {
            // Document.Saved is true when Word records no unsaved changes.
            return xDoc.Saved;
        }

        public static System.Windows.Forms.DialogResult MsgBoxShow(string xStr, string xCaption, System.Windows.Forms.MessageBoxButtons xMsgBtn = MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon xIcon = System.Windows.Forms.MessageBoxIcon.Information )
        {
            // Both text and caption are treated as keys and translated through LanguageXML before
            // display.
            return MessageBox.Show(LanguageXML.g_LanguageXML.GetLanguageByName(xStr), LanguageXML.g_LanguageXML.GetLanguageByName(xCaption), xMsgBtn, xIcon);
        }

        public static System.Windows.Forms.DialogResult MsgBoxShow(string xStr, string xCaption, int xIndex , System.Windows.Forms.MessageBoxButtons xMsgBtn = MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon xIcon = System.Windows.Forms.MessageBoxIcon.Information)
        {
            // Unlike the overload above, the text is shown as given and only the caption is
            // translated.
            return MessageBox.Show(xStr, LanguageXML.g_LanguageXML.GetLanguageByName(xCaption), xMsgBtn, xIcon);
        }

        public static bool IsProtected( )
        {
            bool xB = false;

            try
            {
                // Any one of read-only, protection or tracked revisions counts as protected. If
                // reading these properties throws, for instance with no document open, the catch
                // also returns true.
                if (GlobalAddin.GXLWordApplication.ActiveDocument.ReadOnly)
                {
                    xB = true;
                }
                else if (GlobalAddin.GXLWordApplication.ActiveDocument.ProtectionType != Microsoft.Office.Interop.Word.WdProtectionType.wdNoProtection)
                {
                    xB = true;
                }
                else if (GlobalAddin.GXLWordApplication.ActiveDocument.TrackRevisions)
                {
                    xB = true;
                }
            }
            catch
            {
                xB = true;
            }
            return xB;
        }

        /// <summary>
        /// 由于限制，该Action不可运行 ，弹出消息框
        /// </summary>
        /// <returns></returns>
        public static bool CanActionRun()
        {
            bool xB = true;
            // When the document counts as protected, the user sees the translated action-limit
            // message and the caller gets false.
            if (IsProtected())
            {
                MsgBoxShow("msgActionLimit", "Txt_JalbetorCaption");
                xB = false;
            }
            return xB;
        }

        /// <summary>
        /// 去除文件名中的无效字符
        /// </summary>
        /// <param name="xFileStr"></param>
        /// <returns></returns>
        public static string StrFileName(string xFileStr)
        {
           // Characters from GetInvalidFileNameChars become underscores, so "a:b?.doc" becomes
           // "a_b_.doc".
           System.Text.StringBuilder xFileName = new System.Text.StringBuilder(xFileStr);

            char[] chrInvalidPathChars = System.IO.Path.GetInvalidFileNameChars();
            foreach (char ch in chrInvalidPathChars)
            {
                xFileName = xFileName.Replace(ch, '_');
            }
            return xFileName.ToString();
        }

        /// <summary>
        /// 文件大小的转换函数
        /// </summary>
        /// <param name="FileSize"></param>
        /// <returns></returns>
        public static string GetFileSize(double FileSize)
        {
            // Divides by 1024 while the size exceeds 1024, then rounds. 1536 gives 1.5, shown as
            // "2KB"; 2560 gives 2.5, which Math.Round's round-to-even also makes "2KB". Exactly
            // 1024 stays "1024B" because the test is strictly greater.
            string[] FileSizeStr = new string[6] { "B", "KB", "MB", "GB", "TB", "PB" };
            double xFile = 1024;
            int Order = 0;      //下标
            while (FileSize > xFile)
            {
                FileSize = FileSize / xFile;
                Order++;        //大小与字符数组第几个匹配
            }
            return Math.Round(FileSize) + FileSizeStr[Order];
        }

        /// <summary>
        /// 写注册表字符串值 (HKEY_CURRENT_USER)，子键不存在时创建
        /// </summary>
        public static void WriteRegString(string SubKeyPath, string Name, string Value)
        {
            // CreateSubKey opens or creates the key under HKEY_CURRENT_USER, with any missing
            // parents, and opens it writable; using closes the key once the value is stored.
            using (Microsoft.Win32.RegistryKey xKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(SubKeyPath))
            {
                xKey.SetValue(Name, Value);
            }
        }
        #endregion
    }
    /// <summary>
    /// Derives from AxHost to reach its protected static picture conversion methods.
    /// </summary>
    sealed class IpictureDispHost : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// This private constructor ensures that no instances are
        /// created, as all methods are static.
        /// </summary>
        private IpictureDispHost() : base(String.Empty)
        {
            // All methods are static. We don't need a constructor.
        }

        /// <summary>
        /// Convert Image to Ipicture
        /// </summary>
        /// <param name="image">Image</param>
        /// <returns>Ipicture</returns>
        public static object GetIPictureDispFormPicture(Image xImage)
        {
            return AxHost.GetIPictureDispFromPicture(xImage);
        }
        /// <summary>
        /// Convert Ipicture to Image
        /// </summary>
        /// <param name="pictureDisp">Ipicture</param>
        /// <returns>Image</returns>
        public static Image GetPictureFromIPicture(System.Object xPic)
        {
            return AxHost.GetPictureFromIPicture(xPic);
        }
    }

    class Win32Clipboard
    {
        /// <summary>
        /// 打开指定窗口的剪贴板
        /// </summary>
        /// <param name="IntPtr hWndNewOwner">指定窗口的句柄</param>
        /// <returns></returns>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool OpenClipboard(IntPtr hWndNewOwner);

        /// <summary>
        /// 检索剪贴板中可用指定格式
        /// </summary>
        /// <param name="uint format">格式</param>
        /// <returns></returns>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern bool IsClipboardFormatAvailable(uint format);

        /// <summary>
        /// 清空剪贴板并释放剪贴板句柄。
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool EmptyClipboard();

        /// <summary>
        /// 从剪贴板检索数据，并以指定的格式呈现。
        /// </summary>
        /// <param name="uint format">格式</param>
        /// <returns></returns>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GetClipboardData(uint format);

        /// <summary>
        /// 关闭剪贴板
        /// </summary>
        /// <returns>操作成功则返回true，否则返回false</returns>
        [DllImport("user32.dll")]
        public static extern bool CloseClipboard();

        /// <summary>
        /// 复制增强型图元文件（剪贴板里的句柄归剪贴板所有）
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CopyEnhMetaFile(IntPtr hemfSrc, string lpszFile);

        /// <summary>
        /// 清空剪贴板
        /// </summary>
        public static void ClipboardClear()
        {
            // Passing IntPtr.Zero opens the clipboard for the current task; it is emptied and
            // closed only when opening succeeded.
            if (OpenClipboard(IntPtr.Zero))
            {
                EmptyClipboard();
                CloseClipboard();
            }
        }

        /// <summary>
        /// 获取剪贴板里的内容
        /// </summary>
        /// <returns></returns>
        public static Image GetWordCopyAsPictureFromClipboard()
        {
            Image img = null;
            try
            {
                if (OpenClipboard(IntPtr.Zero))
                {
                    // Only format 14u is requested; when it is absent or the data handle is zero,
                    // the method returns null.
                    if (IsClipboardFormatAvailable(14u))  //许多操作中，Winforms的Image不是很实用
                    {
                        IntPtr ptr = GetClipboardData(14u);
                        if (!ptr.Equals(new System.IntPtr(0)))
                        {
                            // The handle from GetClipboardData stays owned by the clipboard, so
                            // CopyEnhMetaFile makes a copy. The true argument hands that copy to
                            // the Metafile, which deletes it when disposed.
                            img = new Metafile(CopyEnhMetaFile(ptr, null), true);
                        }
                    }
                    // Each successful OpenClipboard is paired with this call, since other programs
                    // cannot open the clipboard while it is held.
                    CloseClipboard();
                }
            }
            catch
            { }
            return img;
        }

        /// <summary>
        /// Same steps as GetWordCopyAsPictureFromClipboard, but the result is typed as Metafile, so
        /// callers need no cast.
        /// </summary>
        public static Metafile GetMetafileWordCopyAsPictureFromClipboard() 
        {
            Metafile img = null;
            try
            {
                if (OpenClipboard(IntPtr.Zero))
                {
                    if (IsClipboardFormatAvailable(14u))  //许多操作中，Winforms的Image不是很实用
                    {
                        IntPtr ptr = GetClipboardData(14u);
                        if (!ptr.Equals(new System.IntPtr(0)))
                        {
                            img = new Metafile(CopyEnhMetaFile(ptr, null), true);
                        }
                    }
                    CloseClipboard();
                }
            }
            catch
            { }
            return img;
        }
    }
}
