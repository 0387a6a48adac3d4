/*
 * Dialog that replaces several pieces of text in the active Word document in one pass. On load it
 * fills the search box with the current selection, or with a nearby line when nothing is selected.
 * OK splits the search and replacement boxes on ';' and pairs the items by position. Both paths
 * work on the Word application held by GlobalAddin and on its Selection. The labels come from
 * LanguageXML.g_LanguageXML, which must be set before the form is built.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace WordKutools
{
	public partial class FrmMultiItemsSearch : System.Windows.Forms.Form
	{
		public FrmMultiItemsSearch()
		{
			InitializeComponent();
            // Overwrites the designer texts with strings in the current language, so it must run
            // after InitializeComponent.
            LanguageInit();
		}

        public void LanguageInit()
        {
            this.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_MultiItemsReplace");
            btnOK.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonOK");
            btnCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCancel");
            lblNewText.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_MultiItemsReplaceNewText");
            lblOldText.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_MultiItemsReplaceOldText");
        }

        private void picBoxOld_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.picBoxOld, LanguageXML.g_LanguageXML.GetLanguageByName("Txt_MultiItemsReplaceHintMsg"));
        }

        private void picBoxNew_MouseEnter(object sender, EventArgs e)
        {
            // The new-text hint reuses the old-text message, with the sample 'A;B;C;' swapped for
            // '1;2;3;'.
            toolTip1.SetToolTip(this.picBoxNew, LanguageXML.g_LanguageXML.GetLanguageByName("Txt_MultiItemsReplaceHintMsg").Replace("A;B;C;", "1;2;3;"));
        }

        private void FrmMultiItemsSearch_Load(object sender, EventArgs e)
        {
            #region 定位光标
            string selectText = "";
            try
            {
                // With only an insertion point, a whole line is selected instead. On the first
                // line of page one the selection goes to the document start; otherwise it moves up
                // one line to that line's start. In both cases it is then extended to the line
                // end.
                if (GlobalAddin.GXLWordApplication.Selection.Type == WdSelectionType.wdSelectionIP)       //若非文本选中状态，先选择一行
                {
                    if ((int)GlobalAddin.GXLWordApplication.Selection.get_Information(WdInformation.wdActiveEndPageNumber) == 1 &&
                         (int)GlobalAddin.GXLWordApplication.Selection.get_Information(WdInformation.wdFirstCharacterLineNumber) == 1)
                    {
                        GlobalAddin.GXLWordApplication.Selection.HomeKey(WdUnits.wdStory, Missing.Value);
                    }
                    else
                    {
                        GlobalAddin.GXLWordApplication.Selection.MoveUp(Missing.Value, Missing.Value, Missing.Value);
                        GlobalAddin.GXLWordApplication.Selection.MoveStart(WdUnits.wdLine, Missing.Value);
                    }
                    GlobalAddin.GXLWordApplication.Selection.MoveEnd(WdUnits.wdLine, Missing.Value);
                }
                selectText = GlobalAddin.GXLWordApplication.Selection.Text;
                rtbOld.Text = selectText;
                // All but the last character of the text is highlighted in the box; any COM
                // failure leaves the box empty.
                rtbOld.Select(0, selectText.Length - 1);
            }
            catch
            {
            }
            #endregion
        }

		private void btnOK_Click(object sender, System.EventArgs e)
        {
            #region 检索替换
            string oldText = rtbOld.Text;
			string newText = rtbNew.Text;
            try
            {
                GlobalAddin.GXLWordApplication.ScreenUpdating = false;
                // Blank input shows a message and returns. The finally block still restores screen
                // updating, but the form stays open because Close comes after the try.
                if (oldText.Trim() == "" || newText.Trim() == "")
                {
                    WordUtils.MsgBoxShow("Txt_MultiItemsReplaceTextTempError", "Txt_KutoolsCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else//保证令牌正常解析
                {
                    // A ';' is appended to both texts, after a trailing line break is removed from
                    // the search text. For example, 'A;B' and '1;2' become 'A;B;' and '1;2;',
                    // which split into three items each, the last one empty.
                    newText += ";";
                    if (oldText[oldText.Length - 1] == '\n')
                    {
                        oldText = oldText.Substring(0, oldText.Length - 1);
                    }
                    oldText += ";";
                }
                //分割检索和替换文本
                string[] oldTextArray = oldText.Split(';');
                string[] newTextArray = newText.Split(';');
                // Items are paired by position, so the counts must match; 'A;B' against '1' gives
                // 3 and 2 items and stops here with the form still open.
                if (oldTextArray.Length != newTextArray.Length)
                {
                    WordUtils.MsgBoxShow("Txt_MultiItemsReplaceItemsNumError", "Txt_KutoolsCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
    			Document d = GlobalAddin.GXLWordApplication.ActiveDocument;

                object start = 0, end = 0;
                object missing = Missing.Value;
				for(int i = 0; i < oldTextArray.Length; i++)
				{
                    // The closing ';' leaves an empty last item, which has nothing to find.
                    if (oldTextArray[i] == "")
                        continue;
                    // Each item starts from an empty range at the document start, so every search
                    // covers the whole document, and text inserted for earlier items can be
                    // matched by later ones.
                    d.Range(ref start, ref end).Select();
					//条件设置
                    GlobalAddin.GXLWordApplication.Selection.Find.ClearFormatting();
                    GlobalAddin.GXLWordApplication.Selection.Find.Text = oldTextArray[i];
                    GlobalAddin.GXLWordApplication.Selection.Find.Replacement.Text = "";
                    GlobalAddin.GXLWordApplication.Selection.Find.Forward = true;
                    // wdFindStop ends the forward search at the document end instead of wrapping,
                    // which lets the while loop below finish.
                    GlobalAddin.GXLWordApplication.Selection.Find.Wrap = WdFindWrap.wdFindStop;
                    GlobalAddin.GXLWordApplication.Selection.Find.Format = false;
					//Do While 循环替换到文档结尾
					while (GlobalAddin.GXLWordApplication.Selection.Find.Execute(ref missing,ref missing,ref missing,ref missing,ref missing,ref missing,	ref missing,ref missing,ref missing,ref missing,
                        ref missing,ref missing,ref missing,ref missing,ref missing) == true)
					{
                        // Each hit is overwritten and the selection collapsed to its end, so the
                        // next Execute resumes after the inserted text and does not match it
                        // again.
                        GlobalAddin.GXLWordApplication.Selection.Text = newTextArray[i];
                        GlobalAddin.GXLWordApplication.Selection.Collapse(WdCollapseDirection.wdCollapseEnd);
					}
				}
            }
            catch (Exception ex)
            {
                WordUtils.MsgBoxShow(ex.Message, "Txt_KutoolsCaption", 1, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
            #endregion
            // Reached after a full run or after a caught exception, but not after the early
            // returns above.
            this.Close();
		}
	}
}
