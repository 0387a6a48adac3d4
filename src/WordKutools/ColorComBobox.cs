/*
 * Provides a drop-down that lists a fixed set of Word colors, each drawn as a swatch, plus a last
 * entry at index 18 that opens a color dialog for a custom color. InitItem fills the list with 18
 * color names and then one WdColor value. OnDrawItem turns each name back into a screen color
 * through Enum.Parse and ColorTranslator.FromWin32. When index 18 is chosen, the
 * SelectedValueChanged handler shows colorDialog1 and replaces that entry with the picked color
 * converted by ParseRGB. SelectColor reads the chosen color back from the displayed text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Microsoft.Office.Interop.Word;
using Rectangle = System.Drawing.Rectangle;
using Font = System.Drawing.Font;

namespace WordKutools
{
    public partial class ColorComBobox : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Holds the last custom color picked; OnDrawItem paints entry 18 with its Color rather
        /// than parsing that entry's text.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.ComponentModel.IContainer components;
        private ComboBox comboBoxColor;

        /// <summary>
        /// Runs only the designer setup, which sets owner drawing and hooks the change handler; the
        /// color list itself comes from InitItem, which the container constructor calls.
        /// </summary>
        public ColorComBobox()
        {
            InitializeComponent();
        }
        public ColorComBobox(IContainer container)
        {
            // Registers the control with the container so the container disposes it.
            container.Add(this);
            InitializeComponent();
            InitItem();
        }


        private void InitItem()
        {
            // OwnerDrawFixed makes every row go through OnDrawItem, and DropDownList stops typed
            // text, so Text is always one of the item strings.
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;           
            this.MaxDropDownItems = 8;
            this.Items.Clear();
            WdColor[] allcolordefines = new WdColor[]
            {
                WdColor.wdColorBlack,
                WdColor.wdColorGray05,
                WdColor.wdColorRed,
                WdColor.wdColorOrange,
                WdColor.wdColorYellow,
                WdColor.wdColorBrightGreen,
                WdColor.wdColorGreen,
                WdColor.wdColorBlue,
                WdColor.wdColorBlueGray,
                WdColor.wdColorLavender,
                WdColor.wdColorBrown,
                WdColor.wdColorPink,
                WdColor.wdColorGold,
                WdColor.wdColorSeaGreen,
                WdColor.wdColorPlum,
                WdColor.wdColorSkyBlue,
                WdColor.wdColorLime,
                WdColor.wdColorWhite
            };

            foreach (WdColor colorvalue in allcolordefines)
            {
                // Names are stored as strings so OnDrawItem and SelectColor can map them back with
                // Enum.Parse.
                this.Items.Add(colorvalue.ToString());
            }
            // This 19th item lands at index 18, the custom-color slot; OnDrawItem and the change
            // handler hard-code 18, so changing the array length above moves the slot out from
            // under them.
            this.Items.Add(WdColor.wdColorBlack);
            this.SelectedIndex = 0;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            int iWidth; //写名称的区域宽度
            // Index is -1 when there is no item to draw, for example an empty list, and nothing is
            // painted then.
            int index = e.Index;
            if (index >= 0)
            {                
                string colorname = Items[index].ToString();
                SolidBrush curbrush;
                if(index==18)
                {
                    // The custom swatch is 16 pixels narrower than the others, which leaves room
                    // for the "..." drawn after it.
                    iWidth = 78;
                    curbrush=new SolidBrush(colorDialog1.Color);
                }
                else
                {
                    iWidth = 94;
                    curbrush =new SolidBrush(ColorTranslator.FromWin32((int)Enum.Parse(typeof(Microsoft.Office.Interop.Word.WdColor), colorname)));
                }
                Rectangle r = e.Bounds;
                Rectangle r2 = r;
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    e.Graphics.FillRectangle(Brushes.SteelBlue, r);
                    //下面这句如果不加，当鼠标移动过项目后，将留下小虚线方框
                    ControlPaint.DrawFocusRectangle(e.Graphics, r);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.White, r);
                }
                // Insets the swatch: for bounds (0,36,120,18), r2 becomes (3,38,119,13), and rShow
                // is (3,38,94,13) for a named color.
                r2.Size = new Size(r2.Width - 1, r2.Height - 5);
                r2.Location = new Point(r2.Location.X + 3, r2.Location.Y + 2);
 
                Rectangle rShow = new Rectangle(r2.Location, new Size(iWidth, r2.Height));
                

                e.Graphics.FillRectangle(curbrush,rShow);
                // The brush is created anew for every item, so it is disposed here once the swatch
                // is filled.
                curbrush.Dispose();
                e.Graphics.DrawRectangle(Pens.Gray, rShow);

                if(index==18)
                 {
                     using (Font font = new Font("Arial", 12, FontStyle.Bold))
                         e.Graphics.DrawString("...", font, Brushes.Black, rShow.Width + 5, rShow.Y - 5.5f);
                 }
            }
        }

        public string SelectColorName
        {
            get
            {
                return this.Text;
            }
        }
        /// <summary>
        /// 按名称返回颜色
        /// </summary>
        public Microsoft.Office.Interop.Word.WdColor SelectColor
        {
            get
            {
                // Enum.Parse also accepts numeric text, which is what a WdColor without a defined
                // name prints as.
                return (Microsoft.Office.Interop.Word.WdColor)Enum.Parse(typeof(Microsoft.Office.Interop.Word.WdColor), this.Text);
            }
        }

        /// <summary>
        /// 转换RGB颜色到WdColor
        /// </summary>
        public WdColor ParseRGB(Color xCol)
        {
            // Packs the color as 0x00BBGGRR, the layout FromWin32 reads; R=0x12, G=0x34, B=0x56
            // gives 0x563412.
            return (WdColor)(xCol.B << 0x10 | (ushort)(xCol.G << 8 | xCol.R));
        }

        private void ColorComBobox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.SelectedIndex == 18)
            {
                colorDialog1.FullOpen = true;
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    Color cur_color = colorDialog1.Color;
                    // Removing leaves 18 items, so Add puts the new color back at index 18.
                    Items.RemoveAt(18);
                    Items.Add(ParseRGB(cur_color));
                    // The handler is detached while index 18 is reselected; otherwise setting
                    // SelectedIndex would raise this event again and reopen the dialog.
                    this.SelectedValueChanged -= this.ColorComBobox_SelectedValueChanged;
                    this.SelectedIndex = 18;
                    this.SelectedValueChanged += this.ColorComBobox_SelectedValueChanged;
                }
                
            }
        }

        #region - 组件设计器生成的代码 -

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
