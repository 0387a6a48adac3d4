/*
 * Lets the user set the author name and initials on Word comments. On load, both combo boxes are
 * filled with the application's current user name and initials. On OK, the entered values are
 * written to every comment in the current selection or, when the selection holds none, to every
 * comment in the active document once the user agrees. Empty or whitespace-only entries stop the
 * change with a message.
 */
using static WordKutools.GlobalAddin;
using static WordKutools.LanguageXML;
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Range = Microsoft.Office.Interop.Word.Range;

namespace WordKutools
{
    public partial class FrmChgCommName : Form
    {
        public FrmChgCommName()
        {
            InitializeComponent();
        }

        #region 对应语言化

        /// <summary>
        /// 语言化
        /// </summary>
        private void InitialLanguage()
        {
            // Each caption is looked up by key in the shared language table and replaces the
            // designer's default text.
            this.Text = g_LanguageXML.GetLanguageByName("Txt_ChgCommentName");
            this.lblUName.Text = g_LanguageXML.GetLanguageByName("Txt_ChgCommNameUserName");
            this.lblSName.Text = g_LanguageXML.GetLanguageByName("Txt_ChgCommNameShortName");

            this.btnOK.Text = g_LanguageXML.GetLanguageByName("buttonOK");
            this.btnCancel.Text = g_LanguageXML.GetLanguageByName("buttonCancel");
        }
        #endregion

        private void FrmChgCommName_Load(object sender, EventArgs e)
        {
            InitialLanguage();
            // The current Word user name and initials become the only items, so each box starts
            // with that value but still accepts typed text.
            cbbUName.Items.Add(GlobalAddin.GXLWordApplication.Application.UserName);
            cbbSName.Items.Add(GlobalAddin.GXLWordApplication.Application.UserInitials);

            // Items.Count - 1 is the last item; with one item added this is index 0, which puts
            // the current value into the box text.
            cbbUName.SelectedIndex = cbbUName.Items.Count - 1;
            cbbSName.SelectedIndex = cbbSName.Items.Count - 1;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string UserName = "";
            string ShortName = "";
            // Text is read rather than the selected item, so a value the user typed is what gets
            // applied.
            UserName = cbbUName.Text;
            ShortName = cbbSName.Text;
            // Trim is used only for this check; the untrimmed text is what gets written to the
            // comments.
            if ((UserName.Trim() == "") || (ShortName.Trim() == ""))
            {
                WordUtils.MsgBoxShow("Txt_ChgCommNameEmptyError", "Txt_ChgCommentName", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Range WordRange = null;
            WordRange = GlobalAddin.GXLWordApplication.Selection.Range;
            // Comments inside the selection take priority; the whole document is only considered
            // when the selection holds none.
            if (WordRange.Comments.Count > 0)
            {
                // Word collections are 1-based, so the loop runs from 1 to Count inclusive.
                for (int i = 1; i <= WordRange.Comments.Count; i++)
                {
                    WordRange.Comments[i].Author = UserName;
                    WordRange.Comments[i].Initial = ShortName;
                }
            }
            else if (GlobalAddin.GXLWordApplication.ActiveDocument.Comments.Count > 0)
            {
                // If the user answers No, a message is shown and the method returns without
                // closing, so the dialog stays open.
                if (WordUtils.MsgBoxShow("Txt_ChgCommNameChangeAllCommOrNot", "Txt_ChgCommentName", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    Comments comments = GlobalAddin.GXLWordApplication.ActiveDocument.Comments;
                    for (int i = 1; i <= comments.Count; i++)
                    {
                        comments[i].Author = UserName;
                        comments[i].Initial = ShortName;
                    }
                }
                else
                {
                    WordUtils.MsgBoxShow("Txt_ChgCommNameNotContainComm", "Txt_ChgCommentName", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
                WordUtils.MsgBoxShow("Txt_ChgCommNameNotContainComm", "Txt_ChgCommentName", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // The form closes after a selection change, after a whole-document change, or after
            // the message for a document without comments.
            Close();
        }
    }
}
