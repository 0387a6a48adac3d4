/*
 * Sets up the add-in's per-user data folders under the roaming application data directory, loads
 * the document-group XML, and implements two ribbon actions: adding the saved active document to a
 * group through a form, and filling a new table with pictures from a chosen folder.
 * Addin_Files_Init has to run first, because it sets the path fields the other methods read. The
 * picture action turns screen updating off and turns it back on before each later return.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

using Utils;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;


namespace WordKutools
{
    public partial class Connect : Extensibility.IDTExtensibility2, IConnect, Microsoft.Office.Core.IRibbonExtensibility, Microsoft.Office.Core.ICustomTaskPaneConsumer
    {

        //WordKutools users files
        #region
        public string g_AppDataWordKutoolsPath;
        /// <summary>
        /// Full path of DocGroup.xml, set by Addin_Files_Init and read by LoadDocGroupXML and the
        /// add-to-group form.
        /// </summary>
        public string g_DocumentGroupFullPath;
        public string g_DocumentSnapshotPath;
        public void Addin_Files_Init()
        {
            //WordKutools\
            g_AppDataWordKutoolsPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\WordKutools";
            if (!Directory.Exists(g_AppDataWordKutoolsPath))
            {
                Directory.CreateDirectory(g_AppDataWordKutoolsPath);
            }

            //快照保存
            g_DocumentSnapshotPath = g_AppDataWordKutoolsPath + @"\Snapshot";
            if (!Directory.Exists(g_DocumentSnapshotPath))
            {
                Directory.CreateDirectory(g_DocumentSnapshotPath);
            }
            else
            {
                // The old snapshot folder is deleted, with its contents, only when at most one
                // winword process is running, so snapshots held by other open Word instances are
                // kept.
                Int32 wordProcessCount = 0;
                foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcesses())
                {
                    // ProcessName has no ".exe" suffix, and ToLower makes the comparison
                    // case-insensitive.
                    if (p.ProcessName.ToLower() == "winword")
                    {
                        wordProcessCount++;
                    }
                }
                if (wordProcessCount <= 1)
                {
                    Directory.Delete(g_DocumentSnapshotPath, true);
                }
            }

            //WordKutools\XML
            string strXMLPath = g_AppDataWordKutoolsPath + @"\XML";
            if (!Directory.Exists(strXMLPath))
            {
                Directory.CreateDirectory(strXMLPath);
            }
            // Only the path is set here; the file itself may not exist yet.
            g_DocumentGroupFullPath = strXMLPath + @"\DocGroup.xml";
        }
        #endregion

        //文档分类 XML 文件夹管理
        #region
        System.Xml.XmlDocument LoadDocGroupXML()
        {
            System.Xml.XmlDocument xDoc;
            xDoc = new System.Xml.XmlDocument();
            // An existing user file takes precedence; otherwise the default XML embedded in the
            // resources is loaded, and nothing is written to disk here.
            if (File.Exists(g_DocumentGroupFullPath))
            {
                xDoc.Load(g_DocumentGroupFullPath);
            }
            else
            {
                xDoc.LoadXml(WordKutools.Properties.Resources.DocGroup);          //加载资源类
            }
            return xDoc;
        }
        #endregion

        //文档安装XML信息至文档
        #region

        void On_btnAddDocToGroup_Action()
        {
            if (GlobalAddin.GXLWordApplication.Documents.Count == 0)
            {
                return;
            }
            // A document that was never saved has a FullName with no directory part (for example
            // "Document1"), so GetDirectoryName returns an empty string and the user is asked to
            // save first.
            if (System.IO.Path.GetDirectoryName(GlobalAddin.GXLWordApplication.ActiveDocument.FullName) == "")
            {
                WordUtils.MsgBoxShow("Txt_btnInsertInfoDocSaveHint", "Txt_KutoolsCaption", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            System.Xml.XmlDocument xDoc = LoadDocGroupXML();
            FrmAddDocToGroup FrmAddDocToGroupForm = new FrmAddDocToGroup(g_DocumentGroupFullPath, xDoc);
            FrmAddDocToGroupForm.ShowDialog();
            // ShowDialog does not dispose the form when it closes, so it is disposed explicitly.
            FrmAddDocToGroupForm.Dispose();
        }
        #endregion


        //批量插入图片到表格中
        #region
        void On_btnPictureInsertTable()
        {
            Int32 i, j;
            int iSumPictures = 0;
            bool hasPictures = false;
            int pictureWidth;

            Word.Selection selection;
            Word.Table tbl;
            string myExtension = "";

            selection = GlobalAddin.GXLWordApplication.Selection;
            // The new table is inserted at the selection, so the cursor must not already be inside
            // a table.
            if (selection.get_Information(Word.WdInformation.wdWithInTable))
            {
                System.Windows.Forms.MessageBox.Show("请把光标置于表格外。");
                return;
            }

            GlobalAddin.GXLWordApplication.ScreenUpdating = false;

            FolderBrowserDialog myfolder = new FolderBrowserDialog();
            myfolder.Description = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_BatchRenameChosePath");
            myfolder.ShowNewFolderButton = false;

            if (myfolder.ShowDialog() == DialogResult.OK)
            {
                DirectoryInfo strDir = new DirectoryInfo(myfolder.SelectedPath);
                FileInfo[] strFile = strDir.GetFiles("*.*", SearchOption.TopDirectoryOnly);
                if (strFile.Length == 0)
                {
                    GlobalAddin.GXLWordApplication.ScreenUpdating = true;
                    return;
                }
                try
                {
                    // InputBox returns an empty string on Cancel, which int.Parse rejects, so
                    // cancelling also lands in the catch below.
                    iSumPictures = int.Parse(Microsoft.VisualBasic.Interaction.InputBox("指定每行需要存放几列图片", "批量插入图片至表格", "1", -1, -1));
                    // A table needs at least one column.
                    if (iSumPictures < 1) throw new FormatException();
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("请输入正确的数字(整数)。");
                    GlobalAddin.GXLWordApplication.ScreenUpdating = true;
                    return;

                }

                // Rows come in pairs: the odd row j holds a picture and the row below it holds the
                // file name, while i is the current column.
                tbl = GlobalAddin.GXLWordApplication.ActiveDocument.Tables.Add(selection.Range, 2, iSumPictures, WdDefaultTableBehavior.wdWord9TableBehavior, WdAutoFitBehavior.wdAutoFitContent);
                i = 1;
                j = 1;

                // Each margin is cast to int before the subtraction. Example: a page width of 595
                // with margins of 90 each gives 415, and with 3 columns each picture is 138
                // points.
                pictureWidth = ((int)GlobalAddin.GXLWordApplication.ActiveDocument.PageSetup.PageWidth - (int)GlobalAddin.GXLWordApplication.ActiveDocument.PageSetup.LeftMargin - (int)GlobalAddin.GXLWordApplication.ActiveDocument.PageSetup.RightMargin) / iSumPictures;
                foreach (FileInfo _fileInfo in strFile)
                {
                    myExtension = _fileInfo.Extension.ToLower();
                    if (myExtension == ".bmp" || myExtension == ".jpg" || myExtension == ".ico" || myExtension == ".png" || myExtension == ".gif")
                    {
                        // When a row pair is full, two rows are added below the last row. Example:
                        // 2 columns and 5 pictures fill cells (1,1), (1,2), (3,1), (3,2) and (5,1)
                        // in a 6-row table.
                        if (i > iSumPictures)
                        {
                            i = 1;
                            j = j + 2;
                            tbl.Rows.Last.Select();
                            selection.InsertRowsBelow(2);
                            selection.Collapse(WdCollapseDirection.wdCollapseStart);
                        }
                        tbl.Cell(j, i).Select();
                        Word.InlineShape oShp = selection.InlineShapes.AddPicture(_fileInfo.FullName, false, true, tbl.Cell(j, i).Range);
                        // Height and width get the same value, so every picture becomes a square
                        // the width of one column.
                        oShp.Height = pictureWidth;
                        oShp.Width = pictureWidth;
                        tbl.Cell(j + 1, i).Range.Text = _fileInfo.Name;
                        i++;
                        hasPictures = true;
                    }
                    // DoEvents lets Word process messages between files during a long import.
                    System.Windows.Forms.Application.DoEvents();
                }

                // When no file had a picture extension, the empty table is removed.
                if (!hasPictures)
                {
                    System.Windows.Forms.MessageBox.Show("该文件夹中没有图片。");
                    tbl.Delete();
                }
            }

            GlobalAddin.GXLWordApplication.ScreenUpdating = true;

        }
        #endregion
    }

}
