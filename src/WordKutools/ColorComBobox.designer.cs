using System.Windows.Forms;

namespace WordKutools
{
    public partial class ColorComBobox
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxColor = new System.Windows.Forms.ComboBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // comboBoxColor
            // 
            this.comboBoxColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxColor.DropDownHeight = 96;
            this.comboBoxColor.FormattingEnabled = true;
            this.comboBoxColor.IntegralHeight = false;
            this.comboBoxColor.Location = new System.Drawing.Point(0, 0);
            this.comboBoxColor.Name = "comboBoxColor";
            this.comboBoxColor.Size = new System.Drawing.Size(121, 22);
            this.comboBoxColor.TabIndex = 0;
            // 
            // ColorComBobox
            // 
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IntegralHeight = false;
            this.SelectedValueChanged += new System.EventHandler(this.ColorComBobox_SelectedValueChanged);
            this.ResumeLayout(false);

        }
#endregion
    }
}
