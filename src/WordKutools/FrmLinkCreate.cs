/*
 * Searches the active Word document for a keyword and turns every match into a hyperlink whose
 * target is one of five kinds chosen in cbbStyle: web page, folder, file, e-mail address, or a
 * place in the document. The combo index does two jobs: it decides which input controls are shown,
 * and in bkgWork_DoWork it decides how the address or sub-address is built. OK starts the
 * background worker and then blocks on a modal marquee progress form. The worker checks the input,
 * showing any message boxes on the form's thread through Invoke, and then calls HyperlinkAllScope.
 * HyperlinkAllScope runs HyperlinkAll over the main text and, if ticked, over each footnote and
 * endnote, and adds up the number of links made. The screen tip comes from the FrmSetSuperLinkTip
 * instance that the form keeps.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Utils;
using Application = Microsoft.Office.Interop.Word.Application;
using Section = Microsoft.Office.Interop.Word.Section;

namespace WordKutools
{
    public partial class FrmLinkCreate : Form
    {
        /// <summary>
        /// InitializeComponent has to run first because LanguageInitial writes into the controls it
        /// creates. Setting SelectedIndex from -1 to 0 raises SelectedIndexChanged, which lays the
        /// form out for the web-page kind.
        /// </summary>
        public FrmLinkCreate()
        {
            InitializeComponent();
            LanguageInitial();
            cbbStyle.SelectedIndex = 0;
        }

        #region Private Method

        /// <summary>
        /// Replaces the designer texts with localized strings looked up by key. The screen-tip
        /// dialog is created once and reused, so the tip typed there persists between openings
        /// until DoWork reads FSuperLinkTip.
        /// </summary>
        private void LanguageInitial()
        {
            Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateCaption");
            lblSearch.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateLabelSearch");
            lblTip.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateLabelTip");
            btnTip.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateButtonSearch");
            grpScope.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateGroupScope");
            chkFootnote.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateFootnote");
            chkEndnote.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateEndnote");
            lblSeq.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateLabelSeq");
            grpStyle.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateGroupURI");
            lblStyle.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateLabelStyleOne");
            lblSbj.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateLabelStyleTwo");
            btnOK.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonOK");
            btnCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCancel");
            // The bound of 5 matches the five designer items. The items are overwritten in place,
            // so their order (0 web page through 4 document position) must keep matching the case
            // numbers used in the switches of this class.
            for (int idx = 0; idx < 5; idx++)
            {
                cbbStyle.Items[idx] = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateComboboxStyItem" + idx);
            }

            //超级链接的屏幕提示界面
            if (frmSetSuperLinkTip == null)
            {
                frmSetSuperLinkTip = new FrmSetSuperLinkTip();
            }
        }

        /// <summary>
        /// Resets to the default layout first (address box and browse button shown, subject and
        /// tree hidden), so each case only changes what differs. The tree is placed almost exactly
        /// over txtboxWeb, and case 4 swaps one for the other.
        /// </summary>
        private void cbbStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblSbj.Visible = false;
            txtboxSbj.Visible = false;
            treeViewData.Visible = false;
            txtboxWeb.Visible = true;
            btnUri.Visible = true;

            int currIdx = cbbStyle.SelectedIndex;
            switch (currIdx)
            {
                case 0:
                    lblStyle.Text = lblStyle.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateComboboxStyItem0");
                    break;
                case 1:
                    lblStyle.Text = lblStyle.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateComboboxStyItem1");
                    break;
                case 2:
                    lblStyle.Text = lblStyle.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateComboboxStyItem2");
                    break;
                case 3:
                    lblStyle.Text = lblStyle.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateComboboxStyItem3");
                    lblSbj.Visible = true;
                    txtboxSbj.Visible = true;
                    break;
                case 4:
                    lblStyle.Text = lblStyle.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateComboboxStyItem4");
                    txtboxWeb.Visible = false;
                    btnUri.Visible = false;
                    treeViewData.Visible = true;
                    // The tree is rebuilt from the active document every time this kind is chosen,
                    // so it lists the headings and bookmarks as they are now.
                    SetTreeViewData();
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Modal and reused; only the value it keeps is read later, in bkgWork_DoWork.
        /// </summary>
        private void btnTip_Click(object sender, EventArgs e)
        {
            frmSetSuperLinkTip.ShowDialog(this);
        }

        /// <summary>
        /// Fills txtboxWeb according to the current kind. There is no case 4 because the browse
        /// button is hidden for that kind.
        /// </summary>
        private void btnUri_Click(object sender, EventArgs e)
        {
            switch (cbbStyle.SelectedIndex)
            {
                case 0:
                    FormSuperLinkWebPage webpage = new FormSuperLinkWebPage(WebPageType.Web);
                    if (webpage.ShowDialog() == DialogResult.OK)
                    {
                        txtboxWeb.Text = webpage.ResultWebURL;
                    }
                    break;
                case 1:
                    // Word's FileDialog.Show returns -1 when the user confirms, and SelectedItems
                    // is 1-based, so Item(1) is the first chosen path.
                    Microsoft.Office.Core.FileDialog pickerFolder = GlobalAddin.GXLWordApplication.get_FileDialog(MsoFileDialogType.msoFileDialogFolderPicker);
                    pickerFolder.InitialFileName = GlobalAddin.GXLWordApplication.ActiveDocument.FullName;
                    if (pickerFolder.Show() == -1)
                    {
                        string resultFolder = pickerFolder.SelectedItems.Item(1);
                        txtboxWeb.Text = resultFolder;
                    }
                    break;
                case 2:
                    Microsoft.Office.Core.FileDialog pickerFile = GlobalAddin.GXLWordApplication.get_FileDialog(MsoFileDialogType.msoFileDialogFilePicker);
                    // The file picker starts in the folder that holds the active document.
                    pickerFile.InitialFileName = Path.GetDirectoryName(GlobalAddin.GXLWordApplication.ActiveDocument.FullName);
                    if (pickerFile.Show() == -1)
                    {
                        string resultFile = pickerFile.SelectedItems.Item(1);
                        txtboxWeb.Text = resultFile;
                    }
                    break;
                case 3:
                    FormSuperLinkWebPage emailPage = new FormSuperLinkWebPage(WebPageType.Email);
                    if (emailPage.ShowDialog() == DialogResult.OK)
                    {
                        // The test is > 0 rather than >= 0, so a result that begins with "?" is
                        // treated as having no subject and goes whole into the address box.
                        if (emailPage.ResultWebURL.IndexOf("?") > 0)
                        {
                            // The part before "?" becomes the address and the text after
                            // "subject=" becomes the subject.
                            txtboxWeb.Text = Utils.Utils.Between(emailPage.ResultWebURL, "", "?");
                            txtboxSbj.Text = Utils.Utils.Between(emailPage.ResultWebURL, "subject=", "");
                        }
                        else
                        {
                            txtboxWeb.Text = emailPage.ResultWebURL;
                        }
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Only the keyword is checked here on the form's thread; the target is checked later
        /// inside the worker. ShowDialog blocks until the progress form closes, and then the
        /// finally block closes this form whether the work finished, was cancelled or threw.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Text made only of spaces counts as empty. The label text is put into the localized
            // message through string.Format.
            if (txtSearch.Text.Trim() == "")
            {
                WordUtils.MsgBoxShow(string.Format(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreatSearchFillIn"), lblSearch.Text), "Txt_LinkCreateCaption", 1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtSearch.Focus();
                return;
            }
            try
            {
                bkgWork.RunWorkerAsync();
                frmProgressBar = new FrmProgressWaitBar(bkgWork);
                frmProgressBar.pgBar.Style = ProgressBarStyle.Marquee;
                frmProgressBar.ShowDialog(this);
                frmProgressBar.Close();
            }
            catch
            {
            }
            finally
            {
                Close();
            }
        }

        /// <summary>
        /// The selection is first sent to the start of the story with wdStory, and then the body is
        /// searched. For each footnote and then each endnote, when the matching box is ticked, its
        /// range is selected so that the Selection moves into that note's story, and HyperlinkAll
        /// runs there. The counts are added up: for example, 3 links in the body plus 1 in each of
        /// two footnotes returns 5.
        /// </summary>
        private int HyperlinkAllScope(BackgroundWorker xWorker, DoWorkEventArgs e, string xKeyWord, string xAddress, string xSubAddress, string xScreentip)
        {
            int intAllCount = 0;
            Document objCurrDoc = GlobalAddin.GXLWordApplication.ActiveDocument;
            Selection objCurrSe = GlobalAddin.GXLWordApplication.Selection;
            //This function is work with multi hyperlink.
            object objUnits = WdUnits.wdStory;
            object objMissValue = Type.Missing;

            //超链接插入正文
            objCurrSe.HomeKey(ref objUnits, ref objMissValue);
            intAllCount = HyperlinkAll(xWorker, e, xKeyWord, xAddress, xSubAddress, xScreentip);
            //脚注插入超链接
            if (chkFootnote.Checked && objCurrDoc.Footnotes.Count > 0)
            {
                // Word collections are 1-based, so the loop runs from 1 to Count inclusive.
                for (int i = 1; i <= objCurrDoc.Footnotes.Count; i++)
                {
                    objCurrDoc.Footnotes[i].Range.Select();
                    intAllCount += HyperlinkAll(xWorker, e, xKeyWord, xAddress, xSubAddress, xScreentip);
                }
            }
            //尾注插入超链接
            if (chkEndnote.Checked && objCurrDoc.Endnotes.Count > 0)
            {
                for (int i = 1; i <= objCurrDoc.Endnotes.Count; i++)
                {
                    objCurrDoc.Endnotes[i].Range.Select();
                    intAllCount += HyperlinkAll(xWorker, e, xKeyWord, xAddress, xSubAddress, xScreentip);
                }
            }
            return intAllCount;
        }

        /// <summary>
        /// Searches from where the Selection is, repeating Find.Execute; each hit leaves the match
        /// selected, so the next search continues after it. It returns the number of links added,
        /// not the number of matches. Screen updating is off during the loop.
        /// </summary>
        private int HyperlinkAll(BackgroundWorker xWorker, DoWorkEventArgs e, string xKeyWord, string xAddress, string xSubAddress, string xScreentip)
        {
            int intCount = 0;
            GlobalAddin.GXLWordApplication.ScreenUpdating = false;

            try
            {
                Selection objCurrSe = GlobalAddin.GXLWordApplication.Selection;
                object objMissValue = Type.Missing;

                objCurrSe.HomeKey(ref objMissValue, ref objMissValue);
                GlobalAddin.GXLWordApplication.Selection.Find.ClearFormatting();
                GlobalAddin.GXLWordApplication.Selection.Find.Text = xKeyWord;
                // Every argument is Missing, so Find uses its current settings. Only the text is
                // set and formatting cleared here; other options such as match case keep whatever
                // values Find already had.
                while (GlobalAddin.GXLWordApplication.Selection.Find.Execute(
                    ref objMissValue, ref objMissValue, ref objMissValue, ref objMissValue, ref objMissValue,
                    ref objMissValue, ref objMissValue, ref objMissValue, ref objMissValue, ref objMissValue,
                    ref objMissValue, ref objMissValue, ref objMissValue, ref objMissValue, ref objMissValue))
                {
                    GlobalAddin.GXLWordApplication.Selection.Select();
                    // A match that already has links loses them and gets no link in this pass.
                    // MoveLeft collapses the selection to the match's start instead of moving past
                    // it, so the next Execute finds the same text again, now without a link, and
                    // links it.
                    if (RemoveExistsHyperlinkInSelection())
                    {
                        GlobalAddin.GXLWordApplication.Selection.MoveLeft(ref objMissValue, ref objMissValue, ref objMissValue);
                    }
                    else
                    {
                        object objAddress = xAddress;
                        object objSubAddress = xSubAddress;
                        object objScreentip = xScreentip;
                        GlobalAddin.GXLWordApplication.Selection.Hyperlinks.Add(GlobalAddin.GXLWordApplication.Selection.Range, ref objAddress, ref objSubAddress, ref objScreentip, ref objMissValue, ref objMissValue);
                        intCount++; //计数加1
                        // A 100 ms pause after each link, so 50 links take at least 5 seconds.
                        // Cancellation is checked only after a link is added, and it ends just
                        // this pass.
                        Thread.Sleep(100);

                        if (xWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Screen updating is turned back on even when the search throws; the exception
                // leaves the worker and is reported when it completes.
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
            return intCount;
        }

        /// <summary>
        /// 文档中的位置：三个根结点下分别列出文档顶部、按标题样式分组的标题段落、书签
        /// </summary>
        private void SetTreeViewData()
        {
            // The three root nodes keep their places and get localized texts, and their children
            // are cleared and rebuilt. Top gets a single child "top". ParHeadingStyle holds -2 to
            // -10, which are Word's built-in Heading 1 to Heading 9 style ids, and each of them is
            // turned into its local name.
            Document objCurrDoc = GlobalAddin.GXLWordApplication.ActiveDocument;
            TreeNode nodeTop = treeViewData.Nodes[0];
            TreeNode nodeHeader = treeViewData.Nodes[1];
            TreeNode nodeBookMark = treeViewData.Nodes[2];
            nodeTop.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreatocPositionItem0");
            nodeHeader.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreatocPositionItem1");
            nodeBookMark.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreatocPositionItem2");
            nodeTop.Nodes.Clear();
            nodeHeader.Nodes.Clear();
            nodeBookMark.Nodes.Clear();

            nodeTop.Nodes.Add("top");
            //标题：每个标题样式一个分组
            TreeNode[] headerGroups = new TreeNode[ParHeadingStyle.Length];
            string[] headerStyleNames = new string[ParHeadingStyle.Length];
            for (int i = 0; i < ParHeadingStyle.Length; i++)
            {
                headerStyleNames[i] = objCurrDoc.Styles[ParHeadingStyle[i]].NameLocal;
            }
            foreach (Paragraph objPara in objCurrDoc.Paragraphs)
            {
                // IndexOf returns -1 for any style that isn't a heading, so those paragraphs are
                // skipped. The trims remove the paragraph mark and the cell-end mark. Groups are
                // made the first time a level is seen, so they appear in document order, not level
                // order.
                int level = Array.IndexOf(headerStyleNames, ((Style)objPara.get_Style()).NameLocal);
                string paraText = objPara.Range.Text.TrimEnd('\r', '\a').Trim();
                if (level < 0 || paraText.Length == 0)
                {
                    continue;
                }
                if (headerGroups[level] == null)
                {
                    // For example, the first Heading 2 paragraph "Intro" makes a group at index 1
                    // named with Heading 2's local name, and "Intro" is added under it.
                    headerGroups[level] = nodeHeader.Nodes.Add(headerStyleNames[level]);
                }
                headerGroups[level].Nodes.Add(paraText);
            }
            //书签
            foreach (Bookmark objBookmark in objCurrDoc.Bookmarks)
            {
                nodeBookMark.Nodes.Add(objBookmark.Name);
            }
            treeViewData.ExpandAll();
        }

        /// <summary>
        /// 删除选中文本上已有的超链接（保留文字），返回是否删除过
        /// </summary>
        private bool RemoveExistsHyperlinkInSelection()
        {
            // Always deletes item 1 because Word's collection shrinks after each Delete. It
            // returns true if at least one link was removed.
            bool removed = false;
            Hyperlinks objLinks = GlobalAddin.GXLWordApplication.Selection.Hyperlinks;
            while (objLinks.Count > 0)
            {
                objLinks[1].Delete();
                removed = true;
            }
            return removed;
        }

        /// <summary>
        /// Shows the message and returns true when the text is blank. Focus always goes to
        /// txtboxWeb, whatever label text is passed in. The worker calls it through Invoke.
        /// </summary>
        private bool IsStyleEmpty(string xTxtboxText, string xControlText)
        {
            if (xTxtboxText.Trim() == "")
            {
                WordUtils.MsgBoxShow(string.Format(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreatWebFillIn"), xControlText), "Txt_LinkCreateCaption", 1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtboxWeb.Focus();
                return true;
            }
            return false;
        }


        #endregion

        #region 繁忙状态窗口下执行

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on the form's thread and reports only exceptions that escaped DoWork, such as those
        /// thrown by HyperlinkAll. A normal end or a cancellation shows nothing here.
        /// </summary>
        private void bkgWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                WordUtils.MsgBoxShow(e.Error.Message, "Txt_LinkCreateCaption", 1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The steps run in this order: read the keyword, check the address for kinds 0 to 3, read
        /// the screen tip, build the target for each kind, create the links, then report. An early
        /// return skips the result message and leaves DialogResult unset.
        /// </summary>
        private void bkgWork_DoWork(object sender, DoWorkEventArgs e)
        {
            int intCount = 0;
            string strKeyWord = "";
            string strTipText = "";
            string strWebAddress = "";
            strKeyWord = txtSearch.Text;
            string strMessage;
            GlobalAddin.GXLWordApplication.ScreenUpdating = true;

            BackgroundWorker worker = sender as BackgroundWorker; //这是传进来的表示后台工作的worker　

            string strweb = txtboxWeb.Text;
            // The document-position kind takes its target from the tree, so it skips the
            // blank-address check.
            if (cbbStyle.SelectedIndex != 4)
            {
                if ((bool)Invoke((Func<bool>)(() => IsStyleEmpty(strweb, lblStyle.Text))))
                {
                    return;
                }
                // The lowercase copy is only used for the prefix checks below. The address that is
                // passed on keeps the case the user typed.
                strWebAddress = strweb.ToLower();
            }
            strTipText = frmSetSuperLinkTip.FSuperLinkTip;

            switch (cbbStyle.SelectedIndex)
            {
                case 0:
                    if (strWebAddress.IndexOf("http://") != 0 &&
                        strWebAddress.IndexOf("https://") != 0 &&
                        strWebAddress.IndexOf("ftp://") != 0)
                    {
                        strweb = "http://" + strweb;
                    }
                    intCount = HyperlinkAllScope(worker, e, strKeyWord, strweb, "", strTipText);
                    break;
                case 1:
                    // The folder, or in case 2 the file, must exist on disk when the worker runs;
                    // if not, a message is shown and no links are made.
                    if (!Directory.Exists(strweb))
                    {
                        Invoke((MethodInvoker)delegate
                        {
                            WordUtils.MsgBoxShow("Txt_LinkCreatFolderNotExist", "Txt_LinkCreateCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtboxWeb.Focus();
                        });
                        return;
                    }
                    intCount = HyperlinkAllScope(worker, e, strKeyWord, strweb, "", strTipText);
                    break;
                case 2:
                    if (!File.Exists(strweb))
                    {
                        Invoke((MethodInvoker)delegate
                        {
                            WordUtils.MsgBoxShow("Txt_LinkCreatFileNotExist", "Txt_LinkCreateCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtboxWeb.Focus();
                        });
                        return;
                    }
                    intCount = HyperlinkAllScope(worker, e, strKeyWord, strweb, "", strTipText);
                    break;
                case 3:
                    // A plain address with subject Report becomes mailto:, then the address, then
                    // ?subject=Report. A blank subject adds nothing.
                    if (strWebAddress.IndexOf("mailto:") != 0)
                    {
                        strweb = "mailto:" + strweb;
                    }
                    if (txtboxSbj.Text.Trim().Length != 0)
                    {
                        strweb = strweb + "?subject=" + txtboxSbj.Text.Trim();
                    }
                    intCount = HyperlinkAllScope(worker, e, strKeyWord, strweb, "", strTipText);
                    break;
                case 4:
                    // A tree node must be selected. If no screen tip was set, the text of the
                    // selected node becomes the tip.
                    if (treeViewData.SelectedNode == null)
                    {
                        strMessage = string.Format(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreatSearchFillIn"), lblSearch.Text);
                        Invoke((MethodInvoker)delegate { WordUtils.MsgBoxShow(strMessage, "Txt_LinkCreateCaption", 1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); });
                        return;
                    }
                    else
                    {
                        if (strTipText.Trim().Length == 0)
                            strTipText = treeViewData.SelectedNode.Text;
                    }

                    var currPosType = string.Empty;

                    var taggedNode = treeViewData.SelectedNode.Parent;
                    currPosType = taggedNode?.Text;
                    #region 获取当前节点属性

                    // When the node is a root, or its direct parent has one of these texts, a message
                    // is shown and no links are made.
                    if (taggedNode == null || currPosType == LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreatocPositionItem1") || currPosType == LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreatDocPositionMsg"))
                    {
                        Invoke((MethodInvoker)delegate { WordUtils.MsgBoxShow("Txt_LinkCreatocPositionMsg", "Txt_LinkCreateCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); });
                        return;
                    }
                    // Walks up to the root so that currPosType ends up as the root's text. For
                    // example, "Intro" under a Heading 2 group under the Headings root gives the
                    // Headings text.
                    while (taggedNode != null)
                    {
                        currPosType = taggedNode.Text;
                        taggedNode = taggedNode.Parent;
                    }
                    var tmpPreviewString = "";
                    // Top and heading targets get "_" put in front of the node text, so "top"
                    // becomes "_top" and "Intro" becomes "_Intro". Bookmark names are used as they
                    // are. The address is empty, so the link points inside the document.
                    if (currPosType == LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreatocPositionItem0") || currPosType == LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreatocPositionItem1"))
                    {
                        tmpPreviewString = "_";
                    }
                    intCount = HyperlinkAllScope(worker, e, strKeyWord, "", tmpPreviewString + treeViewData.SelectedNode.Text, strTipText);
                    #endregion
                    break;
            }
            // This is also reached after a cancellation, so the count is the number of links made
            // so far.
            strMessage = string.Format(LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreatResultMsg"), intCount, strKeyWord);
            // Windows and message boxes belong to the form's thread: the worker asks it to show them.
            Invoke((MethodInvoker)delegate
            {
                try
                {
                    // The progress form is hidden while the result box is open and shown again
                    // afterwards. Errors from touching it are ignored.
                    frmProgressBar.Visible = false;
                }
                catch { }
                WordUtils.MsgBoxShow(strMessage, "Txt_LinkCreateCaption", 1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    frmProgressBar.Visible = true;
                }
                catch { }
                DialogResult = DialogResult.OK;
            });

        }
        #endregion

        /// <summary>
        /// Opens the help page for this feature through GlobalAddin.ButtonHelp.
        /// </summary>
        private void FrmLinkCreate_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            GlobalAddin.ButtonHelp("https://www.help.example/word/create-multiple-hyperlinks.html");
        }
    }
}
