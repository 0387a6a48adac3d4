using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace WordKutools2
{
    /// <summary>
    /// Prints document information (properties, comments, styles, AutoText entries, key
    /// assignments or the list of markup) of the current, all or the other open documents.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            LanguageXML.g_LanguageXML.SetFormLanguage(this);
            for (int i = 0; i < 3; i++)
            {
                cbbPrintDoc.Items.Add(LanguageXML.g_LanguageXML.GetLanguageByName("cbbPrintDoc_" + i));
            }
            cbbPrintDoc.SelectedIndex = 0;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // In the order of the radio buttons.
            RadioButton[] buttons = { rdbPrintDocInfo, rdbPrintComments, rdbPrintStyles, rdbPrintAutoTextEntries, rdbPrintKeyAssignments, rdbPrintListOfMarkup };
            WdPrintOutItem[] items = { WdPrintOutItem.wdPrintProperties, WdPrintOutItem.wdPrintComments, WdPrintOutItem.wdPrintStyles, WdPrintOutItem.wdPrintAutoTextEntries, WdPrintOutItem.wdPrintKeyAssignments, WdPrintOutItem.wdPrintMarkup };
            WdPrintOutItem item = items[Array.FindIndex(buttons, b => b.Checked)];

            // 0 the current document, 1 every open document, 2 the open documents but the current.
            Document active = WYGlobal.KutoolsApplication.ActiveDocument;
            List<Document> documents = new List<Document>();
            foreach (Document document in WYGlobal.KutoolsApplication.Documents)
            {
                if (cbbPrintDoc.SelectedIndex == 1 || (document == active) == (cbbPrintDoc.SelectedIndex == 0))
                {
                    documents.Add(document);
                }
            }
            int succeeded = 0;
            foreach (Document document in documents)
            {
                if (frmPrintSpecifiedPages.Print(document, WdPrintOutRange.wdPrintAllDocument, item, ""))
                {
                    succeeded++;
                }
            }
            frmPrintSpecifiedPages.ShowResult(succeeded, documents.Count - succeeded);
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
