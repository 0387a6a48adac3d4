using System;
using System.IO;

namespace WordKutools2
{
    /// <summary>
    /// The add-in's globals: the Word application that OnConnectionKutools sets, and the folders
    /// under the user's application data that the find-and-replace form keeps its files in.
    /// </summary>
    internal static class WYGlobal
    {
        public static Microsoft.Office.Interop.Word.Application KutoolsApplication;

        // FindReplaceScheme.xml
        public static string g_KutoolsWordAppDataPath;

        // 查找和替换的报告
        public static string g_KutoolsWordFindAndReplacePath;

        public static void WYGlobalsIni()
        {
            g_KutoolsWordAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\WordKutools";
            if (!Directory.Exists(g_KutoolsWordAppDataPath))
            {
                Directory.CreateDirectory(g_KutoolsWordAppDataPath);
            }

            g_KutoolsWordFindAndReplacePath = g_KutoolsWordAppDataPath + @"\FindAndReplace";
            if (!Directory.Exists(g_KutoolsWordFindAndReplacePath))
            {
                Directory.CreateDirectory(g_KutoolsWordFindAndReplacePath);
            }
        }
    }
}
