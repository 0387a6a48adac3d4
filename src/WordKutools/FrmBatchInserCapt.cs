/*
 * Batch-inserts Word captions for pictures, tables and equations in the active document, driven by
 * the ticked checkboxes. btnOK_Click first checks that Word's CaptionInsert command is enabled. It
 * then runs a picture pass, a table pass and an equation pass, in that order. Each pass walks its
 * collection from the last item to the first, selects the item, and calls a helper that captions
 * whatever the Selection holds. The helpers read prefix, suffix, position and alignment from
 * Settings.Default. Each one turns ScreenUpdating off, creates and later deletes a caption label
 * when none matches the prefix, and renames the new SEQ field.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections;
using System.Windows.Forms;
using WordKutools.Properties;

namespace WordKutools
{
    public class FrmBatchInserCapt : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkboxTable;
        private System.Windows.Forms.CheckBox chkboxFormula;
        /// <summary>
        /// Holds the SmartArt, chart and ordinary-picture checkboxes that PictureCaptionInsert
        /// consults.
        /// </summary>
        private GroupBox grpFootnote;
        private Button btnOK;
        private Button btnCancel;
        private System.Windows.Forms.CheckBox chkboxChart;
        private System.Windows.Forms.CheckBox chkboxSmArt;
        private System.Windows.Forms.CheckBox chkboxNmPic;
        private GroupBox groupBox1;

        public FrmBatchInserCapt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets Enabled and Checked of the three picture checkboxes to the same value, so disabling
        /// them also unticks them; with all three unticked, btnOK_Click skips the picture pass
        /// entirely.
        /// </summary>
        private void SetPictureChk(bool picBool)
        {
            chkboxSmArt.Enabled = picBool;
            chkboxChart.Enabled = picBool;
            chkboxNmPic.Enabled = picBool;
            chkboxSmArt.Checked = picBool;
            chkboxChart.Checked = picBool;
            chkboxNmPic.Checked = picBool;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If Word reports CaptionInsert as disabled, none of the passes run.
            if (!GlobalAddin.GXLWordApplication.CommandBars.GetEnabledMso("CaptionInsert"))
            {
                WordUtils.MsgBoxShow("Txt_BatchInsertCaptioEnableEdit", "Txt_KutoolsCaption",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The picture pass runs whenever any of the three picture kinds is ticked, and it
            // checks the figure prefix itself.
            if (chkboxSmArt.Checked || chkboxChart.Checked || chkboxNmPic.Checked)
                PictureCaptionInsert();

            if (chkboxTable.Checked)
            {
                if (Settings.Default.TableCaptionPrefix.Length != 0)
                {
                    // Word collections are 1-based, so the loop counts down from Count to 1; each
                    // caption is inserted next to its own table, so text added there never shifts
                    // tables earlier in the document that are still to be visited.
                    for (int i = GlobalAddin.GXLWordApplication.ActiveDocument.Tables.Count; i > 0; i--)
                    {
                        // tableCaptionInsert has no catch of its own, so a failure on one table
                        // surfaces here and is dropped, and the loop goes on with the next table.
                        try
                        {
                            GlobalAddin.GXLWordApplication.ActiveDocument.Tables[i].Select();
                            tableCaptionInsert();
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    WordUtils.MsgBoxShow("Txt_BatchInsertCaptionTableMsg", "Txt_KutoolsCaption", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
            }

            // An empty equation prefix only shows a message; the else branch is the only path that
            // reaches formulaCaptionInsert.
            if (chkboxFormula.Checked && Settings.Default.EquationCaptionPrefix.Length == 0)
            {
                WordUtils.MsgBoxShow("Txt_BatchInsertCaptionFormulaMsg", "Txt_KutoolsCaption",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (chkboxFormula.Checked)
            {
                // done becomes true only if the whole OMaths loop finishes without throwing; any
                // exception, even partway through, falls through to the embedded-OLE pass below.
                var done = false;
                try
                {
                    for (int i = GlobalAddin.GXLWordApplication.ActiveDocument.OMaths.Count; i > 0; i--)
                    {
                        GlobalAddin.GXLWordApplication.ActiveDocument.OMaths[i].Range.Select();
                        formulaCaptionInsert();
                    }
                    done = true;
                }
                catch
                {
                }
                if (!done)
                {
                    // Fallback pass: only embedded OLE inline shapes are captioned as equations,
                    // which matches the picture pass leaving that type out.
                    for (int i = GlobalAddin.GXLWordApplication.ActiveDocument.InlineShapes.Count; i > 0; i--)
                    {
                        InlineShape inlineShape = GlobalAddin.GXLWordApplication.ActiveDocument.InlineShapes[i];
                        if (inlineShape.Type == WdInlineShapeType.wdInlineShapeEmbeddedOLEObject)
                        {
                            inlineShape.Range.Select();
                            formulaCaptionInsert();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Captions the equation or OLE object at the Selection. EquationCaptionVertical works as 0
        /// (above), 1 (below) or 2, a mode that puts the caption below and then lays the paragraph
        /// out with a right tab stop. Because every early return sits inside try, the finally block
        /// still restores ScreenUpdating and removes any label created here.
        /// </summary>
        private void formulaCaptionInsert()
        {
            var length = 0;
            int paragraphLength = 0;
            bool newLabel = false;
            var isMath = false;
            CaptionLabel builtInLabel = null;
            CaptionLabel captionLabel = null;
            GlobalAddin.GXLWordApplication.ScreenUpdating = false;

            try
            {
                // btnOK_Click calls this only when the equation prefix is set.
                Paragraph paragraph = GlobalAddin.GXLWordApplication.Selection.Paragraphs[1];
                var style = (Style)paragraph.get_Style();
                ParagraphFormat format = paragraph.Format;
                builtInLabel =
                    UtilFunction.GetCaptionLabel(WdCaptionLabelID.wdCaptionEquation);
                // In mode 2, a paragraph that already has fields, and for which AnyFieldSequence
                // reports true on its range, is left untouched after a message is shown.
                if (Settings.Default.EquationCaptionVertical == 2 &&
                    GlobalAddin.GXLWordApplication.Selection.Paragraphs[1].Range.Fields.Count > 0 &&
                    UtilFunction.AnyFieldSequence(GlobalAddin.GXLWordApplication.Selection.Paragraphs[1].Range))
                {
                    WordUtils.MsgBoxShow("Txt_BatchInsertCaptionErrorMsg", "Txt_KutoolsCaption", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }

                // If reading Selection.OMaths throws, the selection is treated as a non-math
                // object, and its width is measured from the first inline shape instead.
                try
                {
                    if (GlobalAddin.GXLWordApplication.Selection.OMaths.Count > 0)
                        length = GetMathLength(GlobalAddin.GXLWordApplication.Selection.OMaths[1]) *
                               (int)GlobalAddin.GXLWordApplication.Selection.Font.Size;
                    if (GlobalAddin.GXLWordApplication.Selection.OMaths.Count > 0)
                        GlobalAddin.GXLWordApplication.Selection.OMaths[1].Range.Select();
                    isMath = true;
                }
                catch
                {
                    isMath = false;
                }

                if (!isMath)
                {
                    if (GlobalAddin.GXLWordApplication.Selection.InlineShapes.Count > 0)
                        length = (int)GlobalAddin.GXLWordApplication.Selection.InlineShapes[1].Width;
                    if (GlobalAddin.GXLWordApplication.Selection.InlineShapes.Count > 0)
                        GlobalAddin.GXLWordApplication.Selection.InlineShapes[1].Select();
                }

                // The paragraph's text length before insertion is kept so that mode 2 can later
                // compute how many characters the caption added.
                paragraphLength = GlobalAddin.GXLWordApplication.Selection.Paragraphs[1].Range.Text.Length;
                if (Settings.Default.EquationCaptionVertical == 2)
                    GlobalAddin.GXLWordApplication.Selection.EndKey(WdUnits.wdLine);
                captionLabel =
                    UtilFunction.GetCaptionLabel(Settings.Default.EquationCaptionPrefix);
                if (captionLabel == null)
                {
                    string name = Settings.Default.EquationCaptionPrefix;
                    if (name == "")
                        name = " ";
                    captionLabel = GlobalAddin.GXLWordApplication.CaptionLabels.Add(name);
                    if (captionLabel == null)
                    {
                        WordUtils.MsgBoxShow("Txt_BatchInsertCaptionTableErrorMsg", "Txt_KutoolsCaption",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    newLabel = true;
                }
                // Unlike the table and figure helpers, this copies the built-in equation label's
                // NumberStyle even onto a label that already exists.
                if (builtInLabel != null)
                    captionLabel.NumberStyle = builtInLabel.NumberStyle;
                if (Settings.Default.EquationCaptionVertical == 2)
                    captionLabel.Position = WdCaptionPosition.wdCaptionPositionBelow;
                else
                    captionLabel.Position = (WdCaptionPosition)Settings.Default.EquationCaptionVertical;
                // SEQ field codes are captured before InsertCaption so that GetNewSEQField can be
                // given the set that existed beforehand; taking them afterwards would include the
                // new field.
                ArrayList fieldCodes = UtilFunction.GetSelectionSEQFieldCodes();
                if (Settings.Default.EquationCaptionSuffix.Length > 0)
                    GlobalAddin.GXLWordApplication.Selection.InsertCaption(captionLabel, " " + Settings.Default.EquationCaptionSuffix);
                else
                    GlobalAddin.GXLWordApplication.Selection.InsertCaption(captionLabel);
                Field newSeqField = UtilFunction.GetNewSEQField(fieldCodes);
                if (newSeqField != null)
                    UtilFunction.ReplaceSEQFieldName(newSeqField, JalbetorAddIn.JalbetorEquationCaptionPrefix);
                UtilFunction.RefreshCaption(GlobalAddin.GXLWordApplication.ActiveDocument);
                if (Settings.Default.EquationCaptionVertical == 2)
                {
                    if (GlobalAddin.GXLWordApplication.Selection.Frames.Count == 0)
                    {
                        // Example: a paragraph grows from 10 to 22 characters, so length is 12.
                        // With a page width of 612 and margins of 90, textWidth is 432, and indent
                        // is (432 - 12/2)/2 = 213. Note that length/2 is integer division, so a
                        // length of 13 also gives 6.
                        length = GlobalAddin.GXLWordApplication.Selection.Paragraphs[1].Range.Text.Length - paragraphLength;
                        GlobalAddin.GXLWordApplication.Selection.ParagraphFormat.Alignment =
                            WdParagraphAlignment.wdAlignParagraphLeft;
                        float textWidth = GlobalAddin.GXLWordApplication.Selection.PageSetup.PageWidth -
                                     GlobalAddin.GXLWordApplication.Selection.PageSetup.LeftMargin -
                                     GlobalAddin.GXLWordApplication.Selection.PageSetup.RightMargin;
                        GlobalAddin.GXLWordApplication.Selection.Paragraphs.TabStops.Add(textWidth, WdTabAlignment.wdAlignTabRight, WdTabLeader.wdTabLeaderSpaces);
                        // Moving left by the added character count puts the cursor at the start of
                        // the caption text, and the tab typed there pushes the caption to the
                        // right tab stop at textWidth.
                        GlobalAddin.GXLWordApplication.Selection.MoveLeft(Count: length);
                        GlobalAddin.GXLWordApplication.Selection.TypeText("\t");
                        float indent = (textWidth - length / 2) / 2f;
                        // A negative indent is skipped, so FirstLineIndent keeps its previous
                        // value.
                        if (indent >= 0.0)
                            GlobalAddin.GXLWordApplication.Selection.ParagraphFormat.FirstLineIndent = indent;
                    }
                }
                else
                {
                    // Outside mode 2, EquationCaptionHorizontal is cast directly to a paragraph
                    // alignment value.
                    GlobalAddin.GXLWordApplication.Selection.ParagraphFormat.Alignment =
                        (WdParagraphAlignment)Settings.Default.EquationCaptionHorizontal;
                }
            }
            catch
            {
                // Any failure while captioning one item is swallowed, so the caller's loop
                // continues.
                return;
            }
            finally
            {
                // Only a label created in this call is deleted, after the caption has been
                // inserted and its SEQ field renamed; labels that already existed stay.
                if (newLabel && captionLabel != null)
                    captionLabel.Delete();
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
        }

        /// <summary>
        /// Counts the characters of the equation text from the end, ignoring carriage returns (code
        /// 13) except that every second one seen takes one off the count. Example: "ab\r\rc" gives
        /// c=1, first CR pending, second CR brings it to 0, then b=1 and a=2, returning 2; "ab\rc"
        /// returns 3.
        /// </summary>
        private int GetMathLength(OMath xMath)
        {
            var length = 0;
            bool pendingReturn = false;
            string text = xMath.Range.Text;
            for (int index = text.Length - 1; index >= 0; --index)
            {
                if (text[index] == 13)
                {
                    if (pendingReturn)
                    {
                        pendingReturn = false;
                        --length;
                    }
                    else
                        pendingReturn = true;
                }
                else
                    ++length;
            }
            return length;
        }

        /// <summary>
        /// Captions the selected table using the table settings. There is no catch, so errors reach
        /// the per-table catch in btnOK_Click after finally has restored ScreenUpdating and removed
        /// a created label.
        /// </summary>
        private void tableCaptionInsert()
        {
            var newLabel = false;
            CaptionLabel builtInLabel = null;
            CaptionLabel captionLabel = null;
            GlobalAddin.GXLWordApplication.ScreenUpdating = false;
            try
            {
                builtInLabel =
                    UtilFunction.GetCaptionLabel(WdCaptionLabelID.wdCaptionTable);
                captionLabel =
                    UtilFunction.GetCaptionLabel(Settings.Default.TableCaptionPrefix);
                if (captionLabel == null)
                {
                    string name = Settings.Default.TableCaptionPrefix;
                    if (name == "")
                        name = " ";
                    captionLabel = GlobalAddin.GXLWordApplication.CaptionLabels.Add(name);
                    if (captionLabel == null)
                    {
                        WordUtils.MsgBoxShow("Txt_BatchInsertCaptionTableErrorMsg", "Txt_KutoolsCaption",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The built-in table label's NumberStyle is copied only onto a label created
                    // here, so an existing label keeps its own numbering style.
                    if (builtInLabel != null)
                        captionLabel.NumberStyle = builtInLabel.NumberStyle;
                    newLabel = true;
                }
                // TableCaptionVertical is cast straight to WdCaptionPosition, so 0 places the
                // caption above and 1 places it below.
                captionLabel.Position = (WdCaptionPosition)Settings.Default.TableCaptionVertical;
                ArrayList fieldCodes = UtilFunction.GetSelectionSEQFieldCodes();
                if (Settings.Default.TableCaptionSuffix.Length > 0)
                {
                    GlobalAddin.GXLWordApplication.Selection.InsertCaption(captionLabel, " " + Settings.Default.TableCaptionSuffix);
                }
                else
                {
                    GlobalAddin.GXLWordApplication.Selection.InsertCaption(captionLabel);
                }

                // Compares against the codes captured before insertion to find the caption's SEQ
                // field, then renames it to the table prefix constant.
                Field newSeqField = UtilFunction.GetNewSEQField(fieldCodes);
                if (newSeqField != null)
                    UtilFunction.ReplaceSEQFieldName(newSeqField, JalbetorAddIn.JalbetorTableCaptionPrefix);
                UtilFunction.RefreshCaption(GlobalAddin.GXLWordApplication.ActiveDocument);
                // Alignment is applied after insertion, so it affects the paragraph the Selection
                // is in once InsertCaption returns.
                GlobalAddin.GXLWordApplication.Selection.ParagraphFormat.Alignment =
                    (WdParagraphAlignment)Settings.Default.TableCaptionHorizontal;
            }
            finally
            {
                if (newLabel && captionLabel != null)
                    captionLabel.Delete();
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
        }


        private void PictureCaptionInsert()
        {
            if (Settings.Default.FigureCaptionPrefix.Length == 0)
            {
                WordUtils.MsgBoxShow("Txt_BatchInsertCaptionPicMsg", "Txt_KutoolsCaption", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
            else
            {
                // Visits inline shapes from last to first and captions those of the ticked kinds.
                // Embedded OLE objects are left to the equation pass.
                for (int i = GlobalAddin.GXLWordApplication.ActiveDocument.InlineShapes.Count; i > 0; i--)
                {
                    // Per-shape try lets a failure on one shape, including one escaping
                    // InsertFigureCaption, skip only that shape.
                    try
                    {
                        InlineShape inlineShape = GlobalAddin.GXLWordApplication.ActiveDocument.InlineShapes[i];
                        // The type checks stop at the first match. For example, a chart with
                        // chkboxChart unticked is skipped even when chkboxNmPic is ticked, because
                        // only shapes that are neither SmartArt, chart nor OLE fall to the
                        // ordinary-picture box.
                        if (inlineShape.Type == WdInlineShapeType.wdInlineShapeSmartArt ? chkboxSmArt.Checked
                            : inlineShape.Type == WdInlineShapeType.wdInlineShapeChart ? chkboxChart.Checked
                            : inlineShape.Type != WdInlineShapeType.wdInlineShapeEmbeddedOLEObject && chkboxNmPic.Checked)
                        {
                            inlineShape.Select();
                            InsertFigureCaption();
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Captions the selected inline shape with the figure settings, following the same
        /// create-label, snapshot-fields, insert, rename and refresh steps as the table helper. No
        /// alignment is set, and errors are swallowed locally.
        /// </summary>
        private void InsertFigureCaption()
        {
            var newLabel = false;
            CaptionLabel captionLabel = null;
            CaptionLabel builtInLabel = null;
            GlobalAddin.GXLWordApplication.ScreenUpdating = false;
            try
            {
                Paragraph paragraph = GlobalAddin.GXLWordApplication.Selection.Paragraphs[1];
                var style = (Style)paragraph.get_Style();
                ParagraphFormat format = paragraph.Format;
                builtInLabel = UtilFunction.GetCaptionLabel(WdCaptionLabelID.wdCaptionFigure);
                captionLabel =
                    UtilFunction.GetCaptionLabel(Settings.Default.FigureCaptionPrefix);
                if (captionLabel == null)
                {
                    string name = Settings.Default.FigureCaptionPrefix;
                    if (name == "")
                        name = " ";
                    captionLabel = GlobalAddin.GXLWordApplication.CaptionLabels.Add(name);
                    if (captionLabel == null)
                    {
                        WordUtils.MsgBoxShow("Txt_BatchInsertCaptionTableErrorMsg", "Txt_KutoolsCaption",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (builtInLabel != null)
                        captionLabel.NumberStyle = builtInLabel.NumberStyle;
                    newLabel = true;
                }
                // FigureCaptionVertical maps 0 to above and 1 to below through the
                // WdCaptionPosition cast.
                captionLabel.Position = (WdCaptionPosition)Settings.Default.FigureCaptionVertical;
                ArrayList fieldCodes = UtilFunction.GetSelectionSEQFieldCodes();
                if (Settings.Default.FigureCaptionSuffix.Length > 0)
                {
                    GlobalAddin.GXLWordApplication.Selection.InsertCaption(captionLabel, " " + Settings.Default.FigureCaptionSuffix);
                }
                else
                {
                    GlobalAddin.GXLWordApplication.Selection.InsertCaption(captionLabel);
                }

                Field newSeqField = UtilFunction.GetNewSEQField(fieldCodes);
                if (newSeqField != null)
                    UtilFunction.ReplaceSEQFieldName(newSeqField, JalbetorAddIn.JalbetorFigureCaptionPrefix);
                UtilFunction.RefreshCaption(GlobalAddin.GXLWordApplication.ActiveDocument);
            }
            catch
            {
                return;
            }
            finally
            {
                // The finally block runs on the early return after a failed Add and on the catch's
                // return as well, so screen updating is always turned back on.
                if (newLabel && captionLabel != null)
                    captionLabel.Delete();
                GlobalAddin.GXLWordApplication.ScreenUpdating = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog with all five checkboxes ticked. btnCancel is both the CancelButton
        /// and sets DialogResult.Cancel; btnOK is the AcceptButton but sets no DialogResult, and
        /// btnOK_Click does not close the form, so pressing OK runs the passes and leaves the
        /// dialog open.
        /// </summary>
        private void InitializeComponent()
        {
            chkboxTable = new System.Windows.Forms.CheckBox();
            chkboxFormula = new System.Windows.Forms.CheckBox();
            grpFootnote = new GroupBox();
            chkboxNmPic = new System.Windows.Forms.CheckBox();
            chkboxChart = new System.Windows.Forms.CheckBox();
            chkboxSmArt = new System.Windows.Forms.CheckBox();
            btnOK = new Button();
            btnCancel = new Button();
            groupBox1 = new GroupBox();
            grpFootnote.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // chkboxTable
            // 
            chkboxTable.AutoSize = true;
            chkboxTable.Checked = true;
            chkboxTable.CheckState = CheckState.Checked;
            chkboxTable.Location = new System.Drawing.Point(25, 65);
            chkboxTable.Name = "chkboxTable";
            chkboxTable.Size = new System.Drawing.Size(48, 16);
            chkboxTable.TabIndex = 0;
            chkboxTable.Text = "表格";
            chkboxTable.UseVisualStyleBackColor = true;
            // 
            // chkboxFormula
            // 
            chkboxFormula.AutoSize = true;
            chkboxFormula.Checked = true;
            chkboxFormula.CheckState = CheckState.Checked;
            chkboxFormula.Location = new System.Drawing.Point(25, 28);
            chkboxFormula.Name = "chkboxFormula";
            chkboxFormula.Size = new System.Drawing.Size(48, 16);
            chkboxFormula.TabIndex = 1;
            chkboxFormula.Text = "公式";
            chkboxFormula.UseVisualStyleBackColor = true;
            // 
            // grpFootnote
            // 
            grpFootnote.Controls.Add(chkboxSmArt);
            grpFootnote.Controls.Add(chkboxChart);
            grpFootnote.Controls.Add(chkboxNmPic);
            grpFootnote.Location = new System.Drawing.Point(12, 12);
            grpFootnote.Name = "grpFootnote";
            grpFootnote.Size = new System.Drawing.Size(168, 130);
            grpFootnote.TabIndex = 3;
            grpFootnote.TabStop = false;
            grpFootnote.Text = "图片题注";
            // 
            // chkboxNmPic
            // 
            chkboxNmPic.AutoSize = true;
            chkboxNmPic.Checked = true;
            chkboxNmPic.CheckState = CheckState.Checked;
            chkboxNmPic.Location = new System.Drawing.Point(20, 102);
            chkboxNmPic.Name = "chkboxNmPic";
            chkboxNmPic.Size = new System.Drawing.Size(72, 16);
            chkboxNmPic.TabIndex = 5;
            chkboxNmPic.Text = "普通图片";
            chkboxNmPic.UseVisualStyleBackColor = true;
            // 
            // chkboxChart
            // 
            chkboxChart.AutoSize = true;
            chkboxChart.Checked = true;
            chkboxChart.CheckState = CheckState.Checked;
            chkboxChart.Location = new System.Drawing.Point(20, 65);
            chkboxChart.Name = "chkboxChart";
            chkboxChart.Size = new System.Drawing.Size(48, 16);
            chkboxChart.TabIndex = 4;
            chkboxChart.Text = "图表";
            chkboxChart.UseVisualStyleBackColor = true;
            // 
            // chkboxSmArt
            // 
            chkboxSmArt.AutoSize = true;
            chkboxSmArt.Checked = true;
            chkboxSmArt.CheckState = CheckState.Checked;
            chkboxSmArt.Location = new System.Drawing.Point(20, 28);
            chkboxSmArt.Name = "chkboxSmArt";
            chkboxSmArt.Size = new System.Drawing.Size(72, 16);
            chkboxSmArt.TabIndex = 3;
            chkboxSmArt.Text = "SmartArt";
            chkboxSmArt.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(209, 150);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 6;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(290, 149);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(chkboxFormula);
            groupBox1.Controls.Add(chkboxTable);
            groupBox1.Location = new System.Drawing.Point(195, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(170, 130);
            groupBox1.TabIndex = 8;
            groupBox1.TabStop = false;
            groupBox1.Text = "非图片题注";
            // 
            // FrmBatchInserCapt
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(373, 178);
            Controls.Add(groupBox1);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(grpFootnote);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmBatchInserCapt";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "批量插入题注";
            grpFootnote.ResumeLayout(false);
            grpFootnote.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
