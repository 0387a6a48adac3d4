/*
 * Finds repeated or unique paragraphs in Word's active document and either colours or deletes
 * them. The OK handler reads one of four rule buttons and one of two action buttons, and builds
 * xDicp with a comparer chosen by chkCase. It then walks ActiveDocument.Paragraphs by index and
 * passes matches to SetColor or Range.Delete; most branches skip paragraphs inside tables through
 * RangeWithInTable. Screen updating is off for the whole run and is switched back on in a finally
 * block. The change handlers enable or disable the colour checkboxes and combo boxes as the action
 * and checkbox choices change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using System.Drawing;

namespace WordKutools
{
    public partial class FrmDupParagraphs : Form
    {
        /// <summary>
        /// Keys are the exact paragraph text, including the trailing paragraph mark. The comparer
        /// is ordinal, case-sensitive only when chkCase is ticked. The dictionary is made anew at
        /// the start of each OK click.
        /// </summary>
        private Dictionary<string, Paragraph> xDicp = new Dictionary<string, Paragraph>();

        /// <summary>
        /// InitializeComponent must run first, because LanguageInit writes to controls that it
        /// creates.
        /// </summary>
        public FrmDupParagraphs()
        {
            InitializeComponent();
            LanguageInit();
        }
        /// <summary>
        /// Replaces the designer captions with strings looked up by key in
        /// LanguageXML.g_LanguageXML.
        /// </summary>
        public void LanguageInit()
        {
            this.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_btnDupOrUniquePara");

            grpRule.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_DupOrUnqParRule");
            rbtnAllDupPar.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_DupParagraphsExpFirst");
            rbtnDupExpOne.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_DupParagraphsContainFirst");
            rbtnUniFirstPar.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_UniqueParaContainFirst");
            rbtnUnqPara.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_UniqueParagraphs");
            grpRst.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_DupOrUnqParResult");
            chkBkgCol.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_CheckBkgColor");
            chkFontCol.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_CheckFontColor");
            chkCase.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_CheckCase");//区分大小写
            rbtnDelPar.Text = LanguageXML.g_LanguageXML.GetLanguageByName("Txt_DupOrUnqParRuleDel");
            btnOK.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonOK");
            btnCancel.Text = LanguageXML.g_LanguageXML.GetLanguageByName("buttonCancel");
            // The designer ticks rbtnDelPar before its CheckedChanged handler is attached, so that
            // handler never ran. This call disables the colour controls to match the default
            // delete mode.
            SetEnable(!rbtnDelPar.Checked);
            //初始化
            cbbBkgCol.SelectedIndex = 2;
            // These defaults are positions in each combo box's item list, so they depend on the
            // order of its items.
            cbbFontCol.SelectedIndex = 4;
        }
        /// <summary>
        /// Runs the chosen rule and action over the active document and then closes the dialog. If
        /// the document has no paragraphs, the early return skips Close, so the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Paragraph xRng;
            Range xp, xp1;
            int xi = 0;
            int xMark = 0;
            string xstr = "";
            // Turned off outside the try block so that the finally block restores it on every
            // path, including the early return and exceptions.
            GlobalAddin.GXLWordApplication.ScreenUpdating = false;
            // Every lookup below uses xDicp.Comparer. This keeps the direct text comparisons
            // consistent with the dictionary's case rule.
            xDicp = new Dictionary<string, Paragraph>(chkCase.Checked ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);
            try
            {
                // A snapshot of the count. Branches that delete while walking forwards, or that
                // scan the whole document after deletions, read Paragraphs.Count again instead of
                // using it.
                xi = GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs.Count;
                if (xi == 0)
                {
                    WordUtils.MsgBoxShow("Txt_DupOrUnqParNoParError", "Txt_btnDupOrUniquePara", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (chkBkgCol.Checked)
                {
                    _ = cbbBkgCol.SelectColor;
                }
                if (chkFontCol.Checked)
                {
                    _ = cbbFontCol.SelectColor;
                }
                if (rbtnFillCol.Checked)
                {
                    #region 重复段落（保留全部）
                    // Walks from the last paragraph back to the first. The first copy met, which
                    // is the last in the document, is stored. Each earlier non-blank copy outside
                    // a table then colours the stored paragraph, every earlier paragraph with that
                    // text, and itself. Example with A, B, A, A: at j=4, A is stored; at j=3, P4,
                    // P1 and P3 are coloured. The end result colours P1, P3 and P4.
                    if (rbtnAllDupPar.Checked)
                    {
                        for (int j = xi; j > 0; j--)
                        {
                            xp = GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs[j].Range;
                            xstr = xp.Text;
                            // Text includes the trailing paragraph mark, which Trim removes, so an
                            // empty paragraph counts as blank and is skipped.
                            if (xstr.Trim() != "")
                            {
                                if (xDicp.ContainsKey(xstr))
                                {
                                    if (!RangeWithInTable(xp))
                                    {
                                        xDicp.TryGetValue(xstr, out xRng);
                                        SetColor(xRng.Range);
                                        for (int k = j - 1; k > 0; k--)
                                        {
                                            xp1 = GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs[k].Range;
                                            if (xDicp.Comparer.Equals(xp1.Text, xstr))
                                            {
                                                SetColor(xp1);
                                            }
                                        }
                                        SetColor(xp);
                                    }
                                }
                                else
                                {
                                    xDicp.Add(xstr, GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs[j]);
                                }
                            }
                        }
                    }
                    #endregion
                    #region 重复段落保留一个
                    else if (rbtnDupExpOne.Checked)
                    {
                        // Walking backwards means the last copy of a text is stored and stays
                        // uncoloured, and every earlier copy outside a table is coloured. Blank
                        // paragraphs are not skipped in this branch. Table paragraphs still go
                        // into the dictionary, so a copy outside a table that matches one in a
                        // table is coloured. Example with A, B, A, A: P3 and P1 are coloured.
                        for (int j = xi; j > 0; j--)
                        {
                            xRng = GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs[j];
                            xp = xRng.Range;
                            xstr = xp.Text;
                            if (!xDicp.ContainsKey(xstr))
                            {
                                xDicp.Add(xstr, xRng);
                            }
                            else
                            {
                                if (!RangeWithInTable(xp))
                                {
                                    SetColor(xp);
                                }
                            }
                        }
                    }
                    #endregion
                    #region 唯一段落
                    else if (rbtnUnqPara.Checked)
                    {
                        // Compares each non-blank paragraph outside a table with every other
                        // non-blank paragraph, including those in tables. It colours the paragraph
                        // only when no match is found. The dictionary supplies only its comparer
                        // here, and the cost grows with the square of the paragraph count.
                        string xstr1 = "";
                        for (int j = xi; j > 0; j--)
                        {
                            // Reset for each paragraph, because it counts matches for the current
                            // j only.
                            xMark = 0;
                            xp = GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs[j].Range;
                            xstr = xp.Text;
                            if (!RangeWithInTable(xp))
                            {
                                if (xstr.Trim() != "")
                                {
                                    for (int z = xi; z > 0; z--)
                                    {
                                        if (z != j)
                                        {
                                            xp1 = GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs[z].Range;
                                            xstr1 = xp1.Text;
                                            if (xstr1.Trim() != "")
                                            {
                                                if (xDicp.Comparer.Equals(xstr1, xstr))
                                                {
                                                    xMark++;
                                                }
                                            }
                                        }
                                    }
                                    if (xMark == 0)
                                    {
                                        SetColor(xp);
                                    }
                                }
                            }
                        }//for
                    }
                    #endregion
                    #region 唯一段落（包含第一次）
                    else if (rbtnUniFirstPar.Checked)
                    {
                        // This colours the first occurrence of each non-blank text outside tables.
                        // That covers unique paragraphs plus the first copy of each repeated one.
                        for (int j = 1; j <= xi; j++)
                        {
                            // The dictionary records texts already met, so only the first
                            // occurrence reaches SetColor.
                            xRng = GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs[j];
                            xp = xRng.Range;
                            xstr = xp.Text;
                            if (!RangeWithInTable(xp))
                            {
                                if (xstr.Trim() != "")
                                {
                                    if (!xDicp.ContainsKey(xstr))
                                    {
                                        xDicp.Add(xstr, xRng);
                                        SetColor(xp);
                                    }
                                }
                            }
                        }//for
                    }
                    #endregion
                }//end fill cell
                #region 删除段落
                else if (rbtnDelPar.Checked)
                {
                    // Range.Delete takes optional Unit and Count arguments by reference through
                    // COM. Type.Missing lets Word use its defaults.
                    object xmissing1 = Type.Missing;
                    object xmiss1 = Type.Missing;
                    #region 重复段落（全部）
                    // There is no table test in this branch. When a text repeats, the stored later
                    // copy, every earlier copy and the current one are deleted. Example with A, B,
                    // A, A: at y=3, P4, P1 and P3 go and the document is left with B. Then y
                    // becomes 3−1, and the loop decrement visits index 1, now B.
                    if (rbtnAllDupPar.Checked)
                    {
                        int y;
                        for (y = xi; y > 0; y--)
                        {
                            xp = GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs[y].Range;
                            xstr = xp.Text;
                            if (xstr.Trim() != "")
                            {
                                if (xDicp.ContainsKey(xstr))
                                {
                                    xDicp.TryGetValue(xstr, out xRng);
                                    try
                                    {
                                        // The stored Paragraph may already have been deleted by an
                                        // earlier match of the same text. Any error from deleting
                                        // it again is ignored so the walk continues.
                                        xRng.Range.Delete(ref xmissing1, ref xmiss1);
                                    }
                                    catch
                                    {
                                    }
                                    for (int k = y - 1; k > 0; k--)
                                    {
                                        xp1 = GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs[k].Range;
                                        if (xDicp.Comparer.Equals(xp1.Text, xstr))
                                        {
                                            xp1.Delete(ref xmiss1, ref xmissing1);
                                            xMark++;
                                        }
                                    }
                                    xp.Delete(ref xmiss1, ref xmissing1);
                                    if (xMark > 0)
                                    {
                                        // xMark paragraphs before y were removed. Lowering y by
                                        // that count, plus the loop's decrement, lands on the last
                                        // remaining paragraph before the one just deleted.
                                        y = y - xMark;
                                        xMark = 0;
                                    }
                                }
                                else
                                {
                                    xDicp.Add(xstr, GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs[y]);
                                }
                            }
                        }//for
                    }
                    #endregion
                    #region 重复段落（保留一个）
                    else if (rbtnDupExpOne.Checked)
                    {
                        // Same as the colouring version, but earlier copies are deleted. Walking
                        // backwards keeps lower indices stable after each deletion, and the last
                        // copy of each text survives.
                        for (int j = xi; j > 0; j--)
                        {
                            xRng = GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs[j];
                            xp = xRng.Range;
                            xstr = xp.Text;
                            if (!xDicp.ContainsKey(xstr))
                            {
                                xDicp.Add(xstr, xRng);
                            }
                            else
                            {
                                if (!RangeWithInTable(xp))
                                {
                                    xp.Delete(ref xmiss1, ref xmissing1);
                                }
                            }
                        }
                    }
                    #endregion
                    #region 唯一段落
                    else if (rbtnUnqPara.Checked)
                    {
                        // Deletes each non-blank paragraph outside a table that has no other
                        // non-blank copy anywhere. The backwards walk means a deletion at j never
                        // moves the indices still to be visited.
                        string xstr1 = "";
                        for (int j = xi; j > 0; j--)
                        {
                            xMark = 0;
                            xp = GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs[j].Range;
                            xstr = xp.Text;
                            if (!RangeWithInTable(xp))
                            {
                                if (xstr.Trim() != "")
                                {
                                    // Reads the count anew because earlier iterations may have
                                    // deleted paragraphs, which would leave xi pointing past the
                                    // end.
                                    for (int z = GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs.Count; z > 0; z--)
                                    {
                                        if (z != j)
                                        {
                                            xp1 = GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs[z].Range;
                                            xstr1 = xp1.Text;
                                            if (xstr1.Trim() != "")
                                            {
                                                if (xDicp.Comparer.Equals(xstr1, xstr))
                                                {
                                                    xMark++;
                                                    // One match is enough to keep the paragraph, so the
                                                    // scan stops early.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (xMark == 0)
                                    {
                                        xp.Delete(ref xmissing1, ref xmiss1);
                                    }
                                }
                            }
                        }// for
                    }
                    #endregion
                    #region 唯一段落（包括第一次）
                    else if (rbtnUniFirstPar.Checked)
                    {
                        // Walking forwards, the first time a text is met is its first occurrence.
                        // So this deletes each unique paragraph and the first copy of each
                        // repeated one; index j is then visited again, and the count read anew.
                        for (int j = 1; j <= GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs.Count; j++)
                        {
                            // After a deletion, index j holds the next paragraph, so it is read
                            // again here.
                            xRng = GlobalAddin.GXLWordApplication.ActiveDocument.Paragraphs[j];
                            xp = xRng.Range;
                            xstr = xp.Text;
                            if (!RangeWithInTable(xp))
                            {
                                if (xstr.Trim() != "")
                                {
                                    if (!xDicp.ContainsKey(xstr))
                                    {
                                        xDicp.Add(xstr, xRng);
                                        xp.Delete(ref xmiss1, ref xmissing1);
                                        j--;
                                    }
                                }
                            }
                        }//for
                    }
                    #endregion
                }//end  delete par
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure from Word is reported with its message. Changes made before the
                // failure stay in the document, and the dialog still closes afterwards.
                WordUtils.MsgBoxShow(ex.Message, "Txt_btnDupOrUniquePara", 1, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
            this.Close();
        }
        /// <summary>
        /// Packs a colour as R + G·256 + B·65536, putting red in the low byte. For example, pure
        /// red (255,0,0) gives 255 and pure blue (0,0,255) gives 16711680. The largest result,
        /// 16777215, fits in UInt32.
        /// </summary>
        public UInt32 GetColor(Color xColor)
        {
            int xred = 1;
            UInt32 xgreen = 256;
            UInt32 xblue = 256 * 256;
            return (UInt32)(xred * xColor.R + xgreen * xColor.G + xblue * xColor.B);
        }
        //设置颜色
        public void SetColor(Range xRng)
        {
            // Each colour is applied only if its checkbox is ticked. With neither ticked, fill
            // mode leaves the range unchanged.
            if (chkBkgCol.Checked)
            {
                // Font.Shading shades the character background of the range, not the paragraph.
                xRng.Font.Shading.BackgroundPatternColor = (WdColor)cbbBkgCol.SelectColor;
            }
            if (chkFontCol.Checked)
            {
                // Casts SelectColor to WdColor as it stands, so its value must already be in the
                // form Word expects.
                xRng.Font.Color = (WdColor)cbbFontCol.SelectColor;
            }
        }
        /// <summary>
        /// get_Information returns a boxed object, which for wdWithInTable is unboxed to bool here.
        /// </summary>
        public bool RangeWithInTable(Range xRange)
        {
            return (bool)xRange.get_Information(WdInformation.wdWithInTable);

        }

        /// <summary>
        /// Switches the two colour checkboxes and their combo boxes together. Callers pass false in
        /// delete mode, where colours have no effect.
        /// </summary>
        public void SetEnable(bool xBool)
        {
            chkBkgCol.Enabled = xBool;
            cbbBkgCol.Enabled = xBool;
            chkFontCol.Enabled = xBool;
            cbbFontCol.Enabled = xBool;
        }
        /// <summary>
        /// CheckedChanged fires both when this button is ticked and when it is unticked, so
        /// switching between delete and fill updates the controls both ways.
        /// </summary>
        private void rbtnDelPar_CheckedChanged(object sender, EventArgs e)
        {
            SetEnable(!rbtnDelPar.Checked);
        }
        /// <summary>
        /// Each combo box is enabled exactly when its own checkbox is ticked. The checkboxes
        /// themselves are left as they are.
        /// </summary>
        public void SetColorEnable()
        {
            if (chkBkgCol.Checked)
            {
                cbbBkgCol.Enabled = true;
            }
            else
            {
                cbbBkgCol.Enabled = false;
            }
            if (chkFontCol.Checked)
            {
                cbbFontCol.Enabled = true;
            }
            else
            {
                cbbFontCol.Enabled = false;
            }
        }
        private void chkBkgCol_CheckedChanged(object sender, EventArgs e)
        {
            SetColorEnable();
        }

        private void chkFontCol_CheckedChanged(object sender, EventArgs e)
        {
            SetColorEnable();
        }

        /// <summary>
        /// Re-syncs the combo boxes with their checkboxes whenever the fill action is ticked or
        /// unticked.
        /// </summary>
        private void rbtnFillCol_CheckedChanged(object sender, EventArgs e)
        {
            SetColorEnable();
        }
    }
}
