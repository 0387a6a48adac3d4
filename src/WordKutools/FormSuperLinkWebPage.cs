/*
 * Dialog that collects a hyperlink target: either a web address, or an email address with an
 * optional subject. The WebPageType passed to the constructor chooses the labels and icons, and
 * decides whether the subject row is shown. The OK handler validates the input and composes
 * ResultWebURL, which callers read after DialogResult.OK. Cancel closes through the button's
 * DialogResult and leaves ResultWebURL as an empty string.
 */
using System;
using System.Windows.Forms;

namespace WordKutools
{
    public enum WebPageType
    {
        Web,
        Email
    }

    /// <summary>
    /// 输入超链接地址：网页地址，或电子邮件地址加主题（结果为 地址?subject=主题）。
    /// </summary>
    public class FormSuperLinkWebPage : Form
    {
        private PictureBox picType;
        private Label lblAddress;
        private TextBox txtAddress;
        private Label lblSubject;
        private TextBox txtSubject;
        private Button btnOK;
        private Button btnCancel;
        private WebPageType m_PageType;

        public FormSuperLinkWebPage(WebPageType xPageType)
        {
            m_PageType = xPageType;
            InitializeComponent();
            btnOK.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonOK");
            btnCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCancel");
            // Web mode hides the subject controls, and btnOK_Click also checks the mode, so a web
            // address never gets a subject appended.
            if (xPageType == WebPageType.Web)
            {
                // One localized string serves as both the window title and the address label.
                Text = lblAddress.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateComboboxStyItem0");
                lblAddress.Image = Properties.ResourceImageOther.Web_16;
                picType.Image = Properties.ResourceImageOther.WebPage;
                lblSubject.Visible = false;
                txtSubject.Visible = false;
            }
            else
            {
                Text = lblAddress.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateComboboxStyItem3");
                lblSubject.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_LinkCreateLabelStyleTwo");
                picType.Image = Properties.ResourceImageOther.Email;
            }
        }

        /// <summary>
        /// 确定后的地址
        /// </summary>
        public string ResultWebURL { get; private set; } = "";

        private void InitializeComponent()
        {
            this.picType = new System.Windows.Forms.PictureBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // picType
            // 
            this.picType.Location = new System.Drawing.Point(12, 12);
            this.picType.Name = "picType";
            this.picType.Size = new System.Drawing.Size(48, 48);
            this.picType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lblAddress
            // 
            this.lblAddress.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddress.Location = new System.Drawing.Point(70, 12);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(250, 18);
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(70, 32);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(300, 21);
            this.txtAddress.TabIndex = 0;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(70, 60);
            this.lblSubject.Name = "lblSubject";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(70, 80);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(300, 21);
            this.txtSubject.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(214, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(295, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormSuperLinkWebPage
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(382, 147);
            this.Controls.Add(this.picType);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSuperLinkWebPage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string xAddress = txtAddress.Text.Trim();
            // An empty or whitespace-only address keeps the dialog open: focus goes back to the
            // box and DialogResult stays unset.
            if (xAddress.Length == 0)
            {
                txtAddress.Focus();
                return;
            }
            if (m_PageType == WebPageType.Email && txtSubject.Text.Trim().Length != 0)
            {
                xAddress = xAddress + "?subject=" + txtSubject.Text.Trim();
            }
            ResultWebURL = xAddress;
            // Setting DialogResult closes the modal dialog; it is set only after ResultWebURL
            // holds the final value.
            DialogResult = DialogResult.OK;
        }
    }
}
