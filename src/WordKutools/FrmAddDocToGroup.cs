/*
 * Dialog that files the active Word document's full path under a named group. The groups live in
 * an XmlDocument owned by the caller, and the dialog writes that document to the given path. The
 * constructor fills the combo box from the existing Group names. OK finds or creates the group,
 * adds a Document entry unless the path is already present, and saves. The caller's XmlDocument
 * object is the one modified, so the caller sees the changes after the dialog closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace WordKutools
{
    /// <summary>
    /// 添加当前文档到文档类别：选择已有类别或输入新类别名，文档的完整路径记入该类别，保存 XML。
    /// XML 形如 &lt;DocGroups&gt;&lt;Group name="..."&gt;&lt;Document path="..."/&gt;&lt;/Group&gt;&lt;/DocGroups&gt;。
    /// </summary>
    public class FrmAddDocToGroup : Form
    {
        private Label lblGroup;
        private ComboBox cbbGroup;
        private Button btnOK;
        private Button btnCancel;
        private string m_XmlPath;
        private XmlDocument m_XDoc;

        public FrmAddDocToGroup(string xmlPath, XmlDocument xDoc)
        {
            m_XmlPath = xmlPath;
            m_XDoc = xDoc;
            InitializeComponent();
            Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_AddDocToGroupCaption");
            lblGroup.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_AddDocToGroupLabel");
            btnOK.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonOK");
            btnCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCancel");
            // Every Group element needs a name attribute, or reading Value throws here.
            foreach (XmlNode xGroup in m_XDoc.DocumentElement.SelectNodes("Group"))
            {
                cbbGroup.Items.Add(xGroup.Attributes["name"].Value);
            }
            // Preselects the first group when any exist; with none, the box starts empty and the
            // user must type a name.
            if (cbbGroup.Items.Count > 0)
            {
                cbbGroup.SelectedIndex = 0;
            }
        }

        private void InitializeComponent()
        {
            this.lblGroup = new System.Windows.Forms.Label();
            this.cbbGroup = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(12, 15);
            this.lblGroup.Name = "lblGroup";
            // 
            // cbbGroup
            // 
            this.cbbGroup.Location = new System.Drawing.Point(12, 35);
            this.cbbGroup.Name = "cbbGroup";
            this.cbbGroup.Size = new System.Drawing.Size(300, 20);
            this.cbbGroup.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(156, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmAddDocToGroup
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 105);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.cbbGroup);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddDocToGroup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The combo box keeps its default editable style, so a typed name that is not in the
            // list creates a new group.
            string xGroupName = cbbGroup.Text.Trim();
            if (xGroupName.Length == 0)
            {
                WordUtils.MsgBoxShow("Txt_AddDocToGroupEmptyName", "Txt_AddDocToGroupCaption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cbbGroup.Focus();
                return;
            }
            string xFullName = GlobalAddin.GXLWordApplication.ActiveDocument.FullName;
            XmlElement xGroup = null;
            foreach (XmlElement xNode in m_XDoc.DocumentElement.SelectNodes("Group"))
            {
                // Group names match exactly and case-sensitively, unlike the document paths
                // compared below.
                if (xNode.GetAttribute("name") == xGroupName)
                {
                    xGroup = xNode;
                    break;
                }
            }
            if (xGroup == null)
            {
                xGroup = m_XDoc.CreateElement("Group");
                xGroup.SetAttribute("name", xGroupName);
                m_XDoc.DocumentElement.AppendChild(xGroup);
            }
            bool xExists = false;
            foreach (XmlElement xDocNode in xGroup.SelectNodes("Document"))
            {
                // Paths are compared ignoring case, so adding the same file under different casing
                // creates no second entry.
                if (string.Equals(xDocNode.GetAttribute("path"), xFullName, StringComparison.OrdinalIgnoreCase))
                {
                    xExists = true;
                    break;
                }
            }
            if (!xExists)
            {
                XmlElement xDocNode = m_XDoc.CreateElement("Document");
                xDocNode.SetAttribute("path", xFullName);
                xGroup.AppendChild(xDocNode);
            }
            // Creates the XML file's folder first, because XmlDocument.Save does not create
            // missing directories.
            Directory.CreateDirectory(Path.GetDirectoryName(m_XmlPath));
            // The file is rewritten even when the document was already in the group and nothing
            // changed.
            m_XDoc.Save(m_XmlPath);
            DialogResult = DialogResult.OK;
        }
    }
}
