/*
 * Copies every hyperlink in Word's active document to the clipboard, either as the link text or as
 * the address it points to. Load caches the active document and its Hyperlinks collection in
 * fields, and the two radio-button handlers and the OK handler all read that cached collection, so
 * Load has to run before any of them. The preview box is rebuilt from the shared StringBuilder
 * whenever the choice changes. OK builds the output in a throwaway Word document, copies its whole
 * content to the clipboard, closes that document unsaved and returns to the original document.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace WordKutools
{
    public partial class FrmHypToCpb : Form
    {
        Word.Application g_WordApplication;
        public Word.Application G_WordApplication
        {
            get { return g_WordApplication; }
            set { g_WordApplication = value; }
        }
        /// <summary>
        /// Filled once in Load from the active document; every later handler reads this collection
        /// and does not query Word again.
        /// </summary>
        private Word.Hyperlinks xDocHyperLinks;
        /// <summary>
        /// The document the hyperlinks came from, activated again after the temporary document is
        /// closed.
        /// </summary>
        private Word.Document xDocCurrent; 
        /// <summary>
        /// Preview buffer shared by Load and both CheckedChanged handlers; the handlers empty it
        /// before refilling.
        /// </summary>
        private StringBuilder xStrBuild = new StringBuilder();
        /// <summary>
        /// Set to null when the form closes so the static reference does not outlive the form.
        /// </summary>
        public static  FrmHypToCpb g_FrmhyperlinksToCpb;
        public FrmHypToCpb()
        {
            InitializeComponent();
            InitLanguage();
            // Taken from GlobalAddin after InitializeComponent; Load reads ActiveDocument through
            // it.
            G_WordApplication = GlobalAddin.GXLWordApplication;
        }
        /// <summary>
        /// 界面语言化，从语言包中加载当前语言
        /// </summary>
        public void InitLanguage()
        {
            Text = LanguageXML.g_LanguageXML.GetLanguageByName("Rib_btnHyperlinkToCpb");
            grpType.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_CopyAllHyperlinksToCpb");
            rbHyplink.Text= LanguageXML.g_LanguageXML.GetLanguageByName("Txt_AllHyperlinks");
            rbHypAddress.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_AllHyperlinksAddressiesth");
            btnOK.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonOK");
            btnCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCancel");
        }

        private void FrmHypToCpb_Load(object sender, EventArgs e)
        {
            xDocCurrent= G_WordApplication.ActiveDocument;
            xDocHyperLinks= xDocCurrent.Hyperlinks ;
            // The designer checks rbHyplink before its CheckedChanged handler is wired, so the
            // first preview has to be built here; the builder is still empty at this point.
            if (rbHyplink.Checked)
            {
                // With no hyperlinks the builder stays empty and the box ends up blank.
                if (xDocHyperLinks.Count > 0)
                {
                    rtbShowText.Text = "";
                    foreach (Word.Hyperlink hp in xDocHyperLinks)
                    {
                        // Each hyperlink's display text goes on its own line.
                        xStrBuild.Append(hp.Range.Text + "\r\n");
                    }
                }
                rtbShowText.Text = xStrBuild.ToString();
            }
        }

        private void FrmHypToCpb_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            GlobalAddin.ButtonHelp("https://www.addin-help.example/documents/word/1411-word-select-copy-all-hyperlinks.html");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Word.Document docTemp;
            Word.Selection Selection;
            string strTempAdd = "";
            // Screen updating is off during the temporary-document work and is switched back on
            // both on the early return and at the end.
            G_WordApplication.ScreenUpdating = false;
            if (xDocHyperLinks.Count <= 0)
            {
                WordUtils.MsgBoxShow("Txt_HasNOHyperlinks", "Txt_KutoolsCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                G_WordApplication.ScreenUpdating = true;
                return;
            }
            object what = Type.Missing;
                object template = Type.Missing;
                object preType = Type.Missing;
                object isVis = Type.Missing;
                // All four Add arguments are Type.Missing, so a new blank document is created and
                // the application Selection then sits in it.
                docTemp = G_WordApplication.Documents.Add(ref what, ref template, ref preType, ref isVis);
                Selection = docTemp.Application.Selection;
            if (rbHyplink.Checked)
            {
                foreach (Word.Hyperlink hp in xDocHyperLinks)
                {
                    // Copy and Paste carry the hyperlink's range, with its formatting, into the
                    // temporary document rather than only its text.
                    hp.Range.Copy();
                    Selection.Paste();
                    Selection.TypeParagraph();
                }
            }
            else if (rbHypAddress.Checked)
            {
                foreach (Word.Hyperlink hp in xDocHyperLinks)
                {
                    // The line is rebuilt from empty for each link: Address "doc.docx" with
                    // SubAddress "Intro" gives "doc.docx#Intro", an empty Address with SubAddress
                    // "Intro" gives "#Intro", and no SubAddress leaves just the Address.
                    if (hp.Address != "")
                    { strTempAdd = hp.Address; }
                    if (!string.IsNullOrEmpty(hp.SubAddress))
                    { strTempAdd = strTempAdd + "#" + hp.SubAddress; }
                    Selection.TypeText(strTempAdd);
                    Selection.TypeParagraph();
                    strTempAdd = "";
                }
            }
            // Selecting the whole story puts every line typed or pasted above on the clipboard in
            // a single copy.
            Selection.WholeStory();
            Selection.Copy();
                object saveChanges = false;
                object originalFormat = Type.Missing;
                object routeDocument = Type.Missing;
                // saveChanges false discards the temporary document once its content is on the
                // clipboard.
                docTemp.Close(ref saveChanges, ref originalFormat, ref routeDocument);
                xDocCurrent.Activate();
                G_WordApplication.ScreenUpdating = true;
                this.Close();
        }

        private void rbHyplink_CheckedChanged(object sender, EventArgs e)
        {
            // Switching options raises CheckedChanged on both buttons; each handler clears the
            // builder, but only the one whose button is now checked refills it and updates the
            // box.
            xStrBuild.Remove(0, xStrBuild.Length);
            if (rbHyplink.Checked)
            {
                if (xDocHyperLinks.Count > 0)
                {
                    rtbShowText.Text = "";
                    foreach (Word.Hyperlink hp in xDocHyperLinks)
                    {
                        xStrBuild.Append(hp.Range.Text + "\r\n");
                    }
                }
                rtbShowText.Text = xStrBuild.ToString();
            }
        }

        private void rbHypAddress_CheckedChanged(object sender, EventArgs e)
        {
            string strTemp = "";
            xStrBuild.Remove(0, xStrBuild.Length);
            if (rbHypAddress.Checked)
            {
                if (xDocHyperLinks.Count > 0)
                {
                    rtbShowText.Text = "";
                    foreach (Word.Hyperlink hp in xDocHyperLinks)
                    {
                        // Same address, "#", subaddress rule as the OK handler, so the preview
                        // matches what gets copied.
                        if (hp.Address != "")
                        { strTemp = hp.Address; }
                        if (!string.IsNullOrEmpty(hp.SubAddress))
                        { strTemp = strTemp + "#" + hp.SubAddress; }
                        xStrBuild.Append(strTemp + "\r\n");
                        strTemp = "";
                    }
                }
                rtbShowText.Text = xStrBuild.ToString();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmHypToCpb_FormClosed(object sender, FormClosedEventArgs e)
        {
            g_FrmhyperlinksToCpb = null;
        }
    }
}
