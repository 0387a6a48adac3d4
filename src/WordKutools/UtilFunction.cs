/*
 * Helpers for naming files, waiting, writing text, and working with fields and caption labels
 * through GlobalAddin.GXLWordApplication. The SEQ helpers run in sequence around an insertion.
 * GetSelectionSEQFieldCodes records the code text of every field in the selection's first
 * paragraph. After the insertion, GetNewSEQField returns the first field whose code text is not in
 * that record, and ReplaceSEQFieldName can then rewrite it. RefreshCaption and AnyFieldSequence
 * scan the fields of a whole document or of a range.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace WordKutools
{
    class UtilFunction
    {
        /// <summary>
        /// Joins path and name with a backslash. When IsConvert is true and that file exists, it
        /// tries "name(1).ext", "name(2).ext" and so on until a name is free. For "rep.docx" with
        /// rep.docx and rep(1).docx present, the result ends in "rep(2).docx". With IsConvert
        /// false, existing files are not checked.
        /// </summary>
        public static string BuildFileFullName(string FilePath, string FileName, bool IsConvert)
        {
            string xNewFileName;
            int xIndex;
            if (IsConvert)
            {
                string fileNameIn = System.IO.Path.GetFileNameWithoutExtension(FileName);
                string extensionIn = System.IO.Path.GetExtension(FileName);
                xNewFileName = FilePath + "\\" + FileName;
                xIndex = 1;
                while (System.IO.File.Exists(xNewFileName))
                {
                    xNewFileName = FilePath + "\\" + fileNameIn + string.Format("({0})", xIndex++) + extensionIn;
                }
            }
            else
            {
                xNewFileName = FilePath + "\\" + FileName;
            }
            return xNewFileName;
        }

        /// <summary>
        /// 循环等待， MillisecondsTimeout 单位毫秒，可以是100，500，1000
        /// </summary>
        /// <param name="MillisecondsTimeout">毫秒数</param>
        public static void DoEventsAndWait(int MillisecondsTimeout)
        {
            // Integer division drops the remainder, so 250 gives two rounds and about 200 ms, and
            // any value under 100 returns at once. Pumping messages between the sleeps keeps the
            // UI responsive while waiting.
            for (int i = 0; i < MillisecondsTimeout / 100; i++)
            {
                System.Threading.Thread.Sleep(100);
                System.Windows.Forms.Application.DoEvents();
            }
        }

        public static bool SaveStrToFile(string xStr, string xFileName)
        {
            bool xR = false;
            try
            {
                // FileMode.Create truncates an existing file. Closing the writer flushes the text
                // and closes the stream. Any exception, such as a bad path, is swallowed and the
                // method returns false.
                using (System.IO.FileStream xFileStream = new System.IO.FileStream(xFileName, System.IO.FileMode.Create))
                {
                    System.IO.StreamWriter xStreamWriter = new System.IO.StreamWriter(xFileStream, System.Text.Encoding.GetEncoding("utf-8"));
                    xStreamWriter.Write(xStr);
                    xFileStream.Flush();
                    xStreamWriter.Close();
                    xR = true;
                }
            }
            catch
            { }
            return xR;
        }

        /// <summary>
        /// 打开目录 Explorer.exe
        /// </summary>
        /// <param name="folder"></param>
        public static void NavigateFolder(string Folder)
        {
            // The explorer path is built from the parent of the system directory, and Folder is
            // passed as its argument.
            System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(Environment.SystemDirectory) + "\\explorer.exe", Folder);
        }

        /// <summary>
        /// 取得指定的标签
        /// </summary>
        /// <param name="xID"></param>
        public static Microsoft.Office.Interop.Word.CaptionLabel GetCaptionLabel(Microsoft.Office.Interop.Word.WdCaptionLabelID xID)
        {
            // Same lookup as JalbetorAddIn.GetCaptionLabel: the first label with the ID, or null.
            Microsoft.Office.Interop.Word.CaptionLabel r = null;
            foreach (Microsoft.Office.Interop.Word.CaptionLabel ff in GlobalAddin.GXLWordApplication.CaptionLabels)
            {
                if (ff.ID == xID)
                {
                    r = ff;
                    break;
                }
            }
            return r;
        }

        public static Microsoft.Office.Interop.Word.CaptionLabel GetCaptionLabel(string xLabelName)
        {
            Microsoft.Office.Interop.Word.CaptionLabel r = null;
            foreach (Microsoft.Office.Interop.Word.CaptionLabel ff in GlobalAddin.GXLWordApplication.CaptionLabels)
            {
                if (ff.Name == xLabelName)
                {
                    r = ff;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// 取得选择区域瞬间的所有SEQ Field
        /// </summary>
        /// <returns></returns>
        public static System.Collections.ArrayList GetSelectionSEQFieldCodes()
        {
            System.Collections.ArrayList r = new System.Collections.ArrayList();
            // Collects the code text of every field in the first paragraph of the selection,
            // whatever its type. Fields further down a multi-paragraph selection are not read.
            foreach (Microsoft.Office.Interop.Word.Field xField in GlobalAddin.GXLWordApplication.Selection.Paragraphs[1].Range.Fields)
            {
                r.Add(xField.Code.Text);
            }
            return r;
        }

        /// <summary>
        /// 取得第一个新的Field
        /// </summary>
        /// <param name="xOldSEQFieldCodes"></param>
        public static Microsoft.Office.Interop.Word.Field GetNewSEQField(System.Collections.ArrayList xOldSEQFieldCodes)
        {
            /// 如果选择的内容已经存在多个SEQ, 那么Selection插入的SEQ 定为已存在的第一个
            Microsoft.Office.Interop.Word.Field r = null;
            bool xExists;
            // Matching is by code text, so a newly inserted field whose code equals a recorded one
            // counts as existing and is skipped. The method returns null when every field's text
            // was already recorded.
            foreach (Microsoft.Office.Interop.Word.Field ff in GlobalAddin.GXLWordApplication.Selection.Paragraphs[1].Range.Fields)
            {
                xExists = false;
                foreach (object s in xOldSEQFieldCodes)
                {
                    if ((string)s == ff.Code.Text)
                    {
                        xExists = true;
                        break;
                    }
                }
                if (!xExists)
                {
                    r = ff;
                    break;
                }
            }

            return r;
        }

        /// <summary>
        /// 替换指定的SEQ 名字
        /// </summary>
        /// <param name="xField"></param>
        /// <param name="xNewName"></param>
        public static void ReplaceSEQFieldName(Microsoft.Office.Interop.Word.Field xField, string xNewName)
        {
            // The new code is the new sequence name followed by a backslash and whatever
            // Utils.Between returns for the old code text.
            string xStr = Utils.Utils.Between(xField.Code.Text, "\\", "");
            string xText = string.Format("SEQ {0} \\{1}", xNewName, xStr);
            xField.Code.Text = xText;
        }

        public static void RefreshCaption(Microsoft.Office.Interop.Word.Document xDoc)
        {
            //更新REF域
            foreach (Microsoft.Office.Interop.Word.Field xField in xDoc.Fields)
            {
                // Only REF and SEQ fields are updated; every other field type in xDoc.Fields is
                // left as it is.
                switch (xField.Type)
                {
                    case Microsoft.Office.Interop.Word.WdFieldType.wdFieldRef:
                        xField.Update();
                        break;
                    case Microsoft.Office.Interop.Word.WdFieldType.wdFieldSequence:
                        xField.Update();
                        break;
                    default:
                        break;
                }
            }
        }

        public static bool AnyFieldSequence(Microsoft.Office.Interop.Word.Range xSelRange )
        {
            // Returns true at the first SEQ field found in the range, and false when the range has
            // none or has no fields.
            foreach (Microsoft.Office.Interop.Word.Field xField in xSelRange.Fields)
            {
                if (xField.Type == Microsoft.Office.Interop.Word.WdFieldType.wdFieldSequence)
                    return true;
            }
            return false;
        }
    }

}
