using Microsoft.Office.Interop.Word;

using System;
using System.Windows.Forms;

namespace WordKutools2
{
  public partial class frmBatchDocFindAndReplace : Form
  {
    private int FindLocationOfMainDocument(Document Doc, int i)
    {
      Selection Sel = Doc.Application.Selection;
      Selection selection = Sel;
      object Unit = (object) WdGoToItem.wdGoToPage;
      object Direction = (object) WdGoToDirection.wdGoToFirst;
      object Missing = Type.Missing;
      object Name = Type.Missing;
      selection.GoTo(ref Unit, ref Direction, ref Missing, ref Name);
      // `GReplaceOrFind` selects the mode: true replaces and false only finds and highlights. The
      // result is stored in count slot 0 for the main body.
      int num = !this.GReplaceOrFind ? this.FindRange(Sel, i) : this.ReplaceRange(Sel, i);
      // Count slots are 0 body, 1 headers, 2 footers, 3 bookmarks and footnotes, 4 endnotes, 5
      // comments, 6 text boxes.
      this.GCountArr[0] = 0;
      this.GCountArr[0] = num;
      return num;
    }

    private int FindLocationOfHeader(Document Doc, int i)
    {
      int num = 0;
      foreach (Section section in Doc.Sections)
      {
        foreach (HeaderFooter header in section.Headers)
        {
          header.Range.Select();
          Selection selection = Doc.Application.Selection;
          // Headers that are empty or only whitespace are skipped, so they add nothing to the
          // count.
          if (!(selection.Text.Trim() == ""))
          {
            if (!this.GReplaceOrFind)
            {
              // The trailing space gives the search range a character beyond any hit at the very
              // end of the header. This inserts text into the document.
              selection.InsertAfter(" ");
              num += this.FindRangeInOthers(selection, i);
            }
            else
              num += this.ReplaceRangeOfHeaderFooter(selection, i);
          }
        }
      }
      // Selecting header, footer or comment ranges opens a separate pane. It is closed, and print
      // view is restored either on the pane or on the whole window, depending on whether a special
      // pane is split.
      WYGlobal.KutoolsApplication.ActiveWindow.ActivePane.Close();
      if (WYGlobal.KutoolsApplication.ActiveWindow.View.SplitSpecial == WdSpecialPane.wdPaneNone)
        WYGlobal.KutoolsApplication.ActiveWindow.ActivePane.View.Type = WdViewType.wdPrintView;
      else
        WYGlobal.KutoolsApplication.ActiveWindow.View.Type = WdViewType.wdPrintView;
      this.GCountArr[1] = 0;
      this.GCountArr[1] = num;
      return num;
    }

    private int FindLocationOfFooter(Document Doc, int i)
    {
      int num = 0;
      foreach (Section section in Doc.Sections)
      {
        foreach (HeaderFooter footer in section.Footers)
        {
          footer.Range.Select();
          Selection selection = Doc.Application.Selection;
          if (!(selection.Text.Trim() == ""))
          {
            // In footers the space is appended in both find and replace mode, unlike headers where
            // only find mode adds it.
            selection.InsertAfter(" ");
            if (!this.GReplaceOrFind)
              num += this.FindRangeInOthers(selection, i);
            else
              num += this.ReplaceRangeOfHeaderFooter(selection, i);
          }
        }
      }
      WYGlobal.KutoolsApplication.ActiveWindow.ActivePane.Close();
      if (WYGlobal.KutoolsApplication.ActiveWindow.View.SplitSpecial == WdSpecialPane.wdPaneNone)
        WYGlobal.KutoolsApplication.ActiveWindow.ActivePane.View.Type = WdViewType.wdPrintView;
      else
        WYGlobal.KutoolsApplication.ActiveWindow.View.Type = WdViewType.wdPrintView;
      this.GCountArr[2] = 0;
      this.GCountArr[2] = num;
      return num;
    }

    private int FindLocationOfBookmarks(Document Doc, int i)
    {
      int num = 0;
      foreach (Bookmark bookmark in Doc.Bookmarks)
      {
        bookmark.Range.Select();
        Selection selection = Doc.Application.Selection;
        // Bookmarks are only searched in find mode. In replace mode nothing is replaced and the
        // count is zero.
        if (!this.GReplaceOrFind)
          num += this.FindRangeInOthers(selection, i);
      }
      this.GCountArr[3] = 0;
      this.GCountArr[3] = num;
      return num;
    }

    private int FindReplaceLocationOfFootnotes(Document Doc, int i)
    {
      int num = 0;
      // An empty collection returns zero before any count slot is written.
      if (Doc.Footnotes.Count == 0)
        return 0;
      foreach (Footnote footnote in Doc.Footnotes)
      {
        footnote.Range.Select();
        Selection selection = Doc.Application.Selection;
        if (!this.GReplaceOrFind)
        {
          // Extending the selection by one character past the footnote lets a hit at its very end
          // be found before the loop's end check.
          selection.SetRange(selection.Start, selection.End + 1);
          num += this.FindRangeInOthers(selection, i);
        }
        else
          num += this.ReplaceRangeOfOthers(selection, i);
      }
      this.GCountArr[3] = 0;
      this.GCountArr[3] = num;
      return num;
    }

    private int FindReplaceLocationOfEndnotes(Document Doc, int i)
    {
      int num = 0;
      if (Doc.Endnotes.Count == 0)
        return 0;
      foreach (Endnote endnote in Doc.Endnotes)
      {
        endnote.Range.Select();
        Selection selection = Doc.Application.Selection;
        selection.SetRange(selection.Start, selection.End + 1);
        if (!this.GReplaceOrFind)
          num += this.FindRangeInOthers(selection, i);
        else
          num += this.ReplaceRangeOfOthers(selection, i);
      }
      this.GCountArr[4] = 0;
      this.GCountArr[4] = num;
      return num;
    }

    private int FindReplaceLocationOfComments(Document Doc, int i)
    {
      int num = 0;
      if (Doc.Comments.Count == 0)
        return 0;
      foreach (Comment comment in Doc.Comments)
      {
        comment.Range.Select();
        Selection selection = Doc.Application.Selection;
        if (!this.GReplaceOrFind)
        {
          selection.SetRange(selection.Start, selection.End + 1);
          num += this.FindRangeInOthers(selection, i);
        }
        else
          num += this.ReplaceRangeOfOthers(selection, i);
      }
      WYGlobal.KutoolsApplication.ActiveWindow.ActivePane.Close();
      if (WYGlobal.KutoolsApplication.ActiveWindow.View.SplitSpecial == WdSpecialPane.wdPaneNone)
        WYGlobal.KutoolsApplication.ActiveWindow.ActivePane.View.Type = WdViewType.wdPrintView;
      else
        WYGlobal.KutoolsApplication.ActiveWindow.View.Type = WdViewType.wdPrintView;
      this.GCountArr[5] = 0;
      this.GCountArr[5] = num;
      return num;
    }

    private int FindReplaceLocationOfTextBox(Document Doc, int i)
    {
      int num1 = 0;
      bool flag = false;
      try
      {
        // The Control Toolbox control with ID 222 being disabled is taken to mean forms design is
        // off. In that case XML markup is shown and forms design is toggled on, and `flag` records
        // this so the same two settings are reversed after the shapes are processed.
        if (!Doc.Application.CommandBars["Control Toolbox"].FindControl(Type.Missing, (object) 222, Type.Missing, Type.Missing, Type.Missing).Enabled)
        {
          Doc.ActiveWindow.View.ShowXMLMarkup = -1;
          Doc.ToggleFormsDesign();
          flag = true;
        }
        // Each shape's text is padded with a trailing space before it is searched. A shape without
        // a text frame throws, and the catch ends the whole loop.
        foreach (Shape shape in Doc.Shapes)
        {
          shape.TextFrame.TextRange.Select();
          Selection selection = Doc.Application.Selection;
          selection.InsertAfter(" ");
          if (!this.GReplaceOrFind)
            num1 += this.FindRangeOfTextBox(selection, i);
          else
            num1 += this.ReplaceRangeOfOthers(selection, i);
        }
        this.GCountArr[6] = 0;
        this.GCountArr[6] = num1;
        if (flag)
        {
          Doc.ActiveWindow.View.ShowXMLMarkup = 0;
          Doc.ToggleFormsDesign();
        }
      }
      catch
      {
      }
      return num1;
    }

    /// <summary>
    /// Returns true only when every character, after upper-casing, is in A to Z. Spaces, digits,
    /// accented letters and punctuation all give false, and an empty string gives true.
    /// </summary>
    private bool IsEnglish(string Str)
    {
      bool flag = true;
      string upper = Str.ToUpper();
      for (int index = 0; index < upper.Length; ++index)
      {
        int num = (int) upper[index];
        if (num < 65 || num > 90)
        {
          flag = false;
          break;
        }
      }
      return flag;
    }

    private int FindRangeOfTextBox(Selection Sel, int i)
    {
      System.Windows.Forms.DataGridViewCell cell = this.dataGridViewFindAndReplace.Rows[i].Cells[1];
      TextAndImageCell cellHightLight = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
      Range range = Sel.Range;
      int num1 = 0;
      bool[] gTypeArrList = (bool[]) this.GTypeArrList[i];
      // When no find formats were stored, an empty eight-slot array stands in. It is not read
      // further in this method.
      object[] gFindFormatArrList = this.GFindFormatArrList.Count <= 0 ? new object[8] : (object[]) this.GFindFormatArrList[i];
      range.Find.ClearFormatting();
      // Sounds-like (index 3) and all-word-forms (index 4) searches run only for search text made
      // purely of Latin letters. Any other search text returns zero hits here.
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[3])
        return num1;
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[4])
        return num1;
      try
      {
        // With wildcards on, one plain search runs first with every match option off. Its result
        // is discarded and the real search follows.
        if (gTypeArrList[2])
          range.Find.Execute((object) cell.Value.ToString(), (object) false, (object) false, (object) false, (object) false, (object) false, Type.Missing, (object) WdFindWrap.wdFindStop, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        range.Find.ClearFormatting();
        int end = range.End;
        // This moves the application Selection, not `range`, so the search bounds stay unchanged.
        range.Application.Selection.MoveLeft((object) WdUnits.wdCharacter, (object) 1, (object) Type.Missing);
        bool flag = false;
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[6].Tag != null)
        {
          this.FindFormatOfOthers(range, i);
          flag = true;
        }
        // The Find.Execute arguments are text, match case, whole word, wildcards, sounds like, all
        // word forms, forward, wrap, then format. `gTypeArrList` supplies the five match options
        // in that order, and `flag` turns format matching on only when a find format was set.
        while (range.Find.Execute((object) cell.Value.ToString(), gTypeArrList[0], gTypeArrList[1], gTypeArrList[2], gTypeArrList[3], gTypeArrList[4], Type.Missing, (object) WdFindWrap.wdFindStop, (object) flag, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
        {
          int num4 = range.End;
          // The highlight cell's Tag holds an integer index into `xHightColor`. A missing or
          // non-numeric tag throws, and the catch below then returns the hits counted so far.
          WdColorIndex wdColorIndex = this.xHightColor[int.Parse(cellHightLight.Tag.ToString())];
          range.HighlightColorIndex = wdColorIndex;
          // Find collapses `range` onto each hit, so the next pass searches from the hit's end up
          // to the original end. If the hit ends at or past the original end, SetRange gives an
          // empty or inverted range.
          range.SetRange(range.End, end);
          ++num1;
          // `num4` holds the hit's end before SetRange. The loop stops when the resized range ends
          // one character short of it.
          if (range.End == num4 - 1)
            break;
        }
        range.Application.ScreenRefresh();
      }
      catch
      {
      }
      return num1;
    }

    private int FindRangeInOthers(Selection Sel, int i)
    {
      System.Windows.Forms.DataGridViewCell cell = this.dataGridViewFindAndReplace.Rows[i].Cells[1];
      TextAndImageCell cellHightLight = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
      Range range = Sel.Range;
      int num1 = 0;
      bool[] gTypeArrList = (bool[]) this.GTypeArrList[i];
      object[] gFindFormatArrList = this.GFindFormatArrList.Count <= 0 ? new object[8] : (object[]) this.GFindFormatArrList[i];
      range.Find.ClearFormatting();
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[3])
        return num1;
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[4])
        return num1;
      try
      {
        if (gTypeArrList[2])
          range.Find.Execute((object) cell.Value.ToString(), (object) false, (object) false, (object) false, (object) false, (object) false, Type.Missing, (object) WdFindWrap.wdFindStop, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        range.Find.ClearFormatting();
        int start = range.Start;
        // `num2` is one past the area's end, so the loop stops when a hit ends on the area's last
        // character. That character is the trailing space or extra character the callers add.
        int num2 = range.End + 1;
        range.Application.Selection.MoveLeft((object) WdUnits.wdCharacter, (object) 1, (object) Type.Missing);
        bool flag = false;
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[6].Tag != null)
        {
          this.FindFormatOfOthers(range, i);
          flag = true;
        }
        // If the whole area is exactly the search text, it is collapsed to its start so Find
        // searches forward from there.
        if (range.Text == cell.Value.ToString())
          range.SetRange(start, start);
        while (range.Find.Execute((object) cell.Value.ToString(), gTypeArrList[0], gTypeArrList[1], gTypeArrList[2], gTypeArrList[3], gTypeArrList[4], Type.Missing, (object) WdFindWrap.wdFindStop, (object) flag, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
        {
          WdColorIndex wdColorIndex = this.xHightColor[int.Parse(cellHightLight.Tag.ToString())];
          range.HighlightColorIndex = wdColorIndex;
          ++num1;
          if (num2 - 1 == range.End)
            break;
          // While hits lie before the end bound, the search continues from the hit's end.
          // Otherwise an empty range at the hit's end is used.
          if (num2 > range.End)
            range.SetRange(range.End, num2);
          else
            range.SetRange(range.End, range.End);
        }
        range.Application.ScreenRefresh();
      }
      catch
      {
      }
      return num1;
    }

    private int FindRange(Selection Sel, int i)
    {
      System.Windows.Forms.DataGridViewCell cell = this.dataGridViewFindAndReplace.Rows[i].Cells[1];
      TextAndImageCell cellHightLight = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
      Selection selection1 = Sel;
      int num1 = 0;
      bool[] gTypeArrList = (bool[]) this.GTypeArrList[i];
      object[] gFindFormatArrList = this.GFindFormatArrList.Count <= 0 ? new object[8] : (object[]) this.GFindFormatArrList[i];
      // The search always starts at the top of the main story, whatever the Selection was before.
      selection1.HomeKey((object) WdUnits.wdStory, (object) Type.Missing);
      selection1.Find.ClearFormatting();
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[3])
        return num1;
      if (!this.IsEnglish(cell.Value.ToString()) && gTypeArrList[4])
        return num1;
      try
      {
        if (gTypeArrList[2])
          selection1.Find.Execute((object) cell.Value.ToString(), (object) false, (object) false, (object) false, (object) false, (object) false, Type.Missing, (object) WdFindWrap.wdFindStop, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        selection1.HomeKey((object) WdUnits.wdStory, (object) Type.Missing);
        selection1.Find.ClearFormatting();
        bool flag = false;
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[6].Tag != null)
        {
          this.FindFormat(selection1, i);
          flag = true;
        }
        while (selection1.Find.Execute((object) cell.Value.ToString(), gTypeArrList[0], gTypeArrList[1], gTypeArrList[2], gTypeArrList[3], gTypeArrList[4], Type.Missing, (object) WdFindWrap.wdFindStop, (object) flag, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
        {
          WdColorIndex wdColorIndex = this.xHightColor[int.Parse(cellHightLight.Tag.ToString())];
          selection1.Range.HighlightColorIndex = wdColorIndex;
          // Moving one character right places the Selection past the hit so the next Execute finds
          // the following occurrence. The loop stops once the Selection reaches the document's
          // final character, the closing paragraph mark.
          selection1.MoveRight((object) WdUnits.wdCharacter, (object) 1, (object) Type.Missing);
          selection1 = selection1.Application.Selection;
          ++num1;
          if (selection1.End == selection1.Application.ActiveDocument.Content.End - 1)
            break;
        }
        selection1.Application.ScreenRefresh();
      }
      catch
      {
      }
      return num1;
    }

    private int ReplaceRange(Selection Sel, int i)
    {
      System.Windows.Forms.DataGridViewCell cell1 = this.dataGridViewFindAndReplace.Rows[i].Cells[1];
      System.Windows.Forms.DataGridViewCell cell2 = this.dataGridViewFindAndReplace.Rows[i].Cells[2];
      TextAndImageCell cellHightLight = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
      Selection selection = Sel;
      // The current Selection is stored before replacing.
      this.xOriginalSelection = WYGlobal.KutoolsApplication.Selection;
      int num = 0;
      string str1 = cell2.Value != null ? cell2.Value.ToString() : "";
      bool[] gTypeArrList = (bool[]) this.GTypeArrList[i];
      selection.Find.ClearFormatting();
      if (!this.IsEnglish(cell1.Value.ToString()) && gTypeArrList[3])
        return num;
      if (!this.IsEnglish(cell1.Value.ToString()) && gTypeArrList[4])
        return num;
      try
      {
        selection.Find.ClearFormatting();
        selection.Find.Replacement.ClearFormatting();
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[6].Tag != null)
          this.FindFormat(selection, i);
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[7].Tag != null)
          this.ReplacementFormat(selection, i);
        // The search text, the replacement text and the five option flags come from row `i`. An
        // empty replacement cell replaces each hit with an empty string.
        while (selection.Find.Execute((object) cell1.Value.ToString(), gTypeArrList[0], gTypeArrList[1], gTypeArrList[2], gTypeArrList[3], gTypeArrList[4], (object) true, (object) false, (object) WdFindWrap.wdFindContinue, (object) str1, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
        {
          WdColorIndex wdColorIndex = this.xHightColor[int.Parse(cellHightLight.Tag.ToString())];
          selection.Range.HighlightColorIndex = wdColorIndex;
          selection.MoveRight(WdUnits.wdCharacter, 1);
          ++num;
          // The loop stops when the Selection ends just before the document's final paragraph
          // mark.
          if (WYGlobal.KutoolsApplication.ActiveDocument.Content.End - 1 == selection.End)
            break;
        }
        selection.Application.ScreenRefresh();
      }
      catch
      {
      }
      return num;
    }

    private int ReplaceRangeOfOthers(Selection Sel, int i)
    {
      System.Windows.Forms.DataGridViewCell cell1 = this.dataGridViewFindAndReplace.Rows[i].Cells[1];
      System.Windows.Forms.DataGridViewCell cell2 = this.dataGridViewFindAndReplace.Rows[i].Cells[2];
      TextAndImageCell cellHightLight = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
      Range range = Sel.Range;
      this.xOriginalSelection = WYGlobal.KutoolsApplication.Selection;
      int num = 0;
      string str1 = cell2.Value != null ? cell2.Value.ToString() : "";
      bool[] gTypeArrList = (bool[]) this.GTypeArrList[i];
      range.Find.ClearFormatting();
      if (!this.IsEnglish(cell1.Value.ToString()) && gTypeArrList[3])
        return num;
      if (!this.IsEnglish(cell1.Value.ToString()) && gTypeArrList[4])
        return num;
      try
      {
        // When the area's text equals the search text, ignoring case, a space is appended. Find
        // then has text beyond the hit, and the loop can advance instead of consuming the whole
        // range. This edits the document.
        if (range.Text.ToLower() == cell1.Value.ToString().ToLower())
          range.InsertAfter(" ");
        range.Find.ClearFormatting();
        int end = range.End;
        range.Application.Selection.MoveLeft((object) WdUnits.wdCharacter, 1, (object) Type.Missing);
        range.Find.Replacement.ClearFormatting();
        bool flag = false;
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[6].Tag != null)
          this.FindFormatOfOthers(range, i);
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[7].Tag != null)
        {
          this.ReplacementFormatOfOthers(range, i);
          flag = true;
        }
        while (range.Find.Execute((object) cell1.Value.ToString(), gTypeArrList[0], gTypeArrList[1], gTypeArrList[2], gTypeArrList[3], gTypeArrList[4], (object) true, (object) WdFindWrap.wdFindStop, (object) flag, (object) str1, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
        {
          WdColorIndex wdColorIndex = this.xHightColor[int.Parse(cellHightLight.Tag.ToString())];
          range.HighlightColorIndex = wdColorIndex;
          ++num;
          // After each replacement, the search resumes from the hit's end up to the end recorded
          // before the loop. The loop ends once that leaves an empty range.
          if (end > range.End)
            range.SetRange(range.End, end);
          else
            range.SetRange(range.End, range.End);
          if (range.Start == range.End)
            break;
        }
        range.Application.ScreenRefresh();
      }
      catch
      {
      }
      return num;
    }

    private int ReplaceRangeOfHeaderFooter(Selection Sel, int i)
    {
      System.Windows.Forms.DataGridViewCell cell1 = this.dataGridViewFindAndReplace.Rows[i].Cells[1];
      System.Windows.Forms.DataGridViewCell cell2 = this.dataGridViewFindAndReplace.Rows[i].Cells[2];
      TextAndImageCell cellHightLight = this.dataGridViewFindAndReplace.Rows[i].Cells[5] as TextAndImageCell;
      Range range = Sel.Range;
      this.xOriginalSelection = WYGlobal.KutoolsApplication.Selection;
      int num = 0;
      string str1 = cell2.Value != null ? cell2.Value.ToString() : "";
      bool[] gTypeArrList = (bool[]) this.GTypeArrList[i];
      range.Find.ClearFormatting();
      if (!this.IsEnglish(cell1.Value.ToString()) && gTypeArrList[3])
        return num;
      if (!this.IsEnglish(cell1.Value.ToString()) && gTypeArrList[4])
        return num;
      try
      {
        // Header and footer replacement follows the same pattern: pad a range equal to the search
        // text, then loop until the range collapses.
        if (range.Text.ToLower() == cell1.Value.ToString().ToLower())
          range.InsertAfter(" ");
        range.Find.ClearFormatting();
        int end = range.End;
        range.Application.Selection.MoveLeft((object) WdUnits.wdCharacter, 1, (object) Type.Missing);
        range.Find.Replacement.ClearFormatting();
        bool flag = false;
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[6].Tag != null)
          this.FindFormatOfOthers(range, i);
        if (this.dataGridViewFindAndReplace.Rows[i].Cells[7].Tag != null)
        {
          this.ReplacementFormatOfOthers(range, i);
          flag = true;
        }
        while (range.Find.Execute((object) cell1.Value.ToString(), gTypeArrList[0], gTypeArrList[1], gTypeArrList[2], gTypeArrList[3], gTypeArrList[4], (object) true, (object) WdFindWrap.wdFindStop, (object) flag, (object) str1, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
        {
          WdColorIndex wdColorIndex = this.xHightColor[int.Parse(cellHightLight.Tag.ToString())];
          range.HighlightColorIndex = wdColorIndex;
          if (end > range.End)
            range.SetRange(range.End, end);
          else
            range.SetRange(range.End, range.End);
          ++num;
          if (range.Start == range.End)
            break;
        }
        range.Application.ScreenRefresh();
      }
      catch
      {
      }
      return num;
    }
  }
}
