/*
 * Stand-in for Microsoft Word (see Model.cs): the selection of a document window, a live range
 * that moves by character, line (a paragraph is a line), page and story.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Word;

namespace WordStandIn
{
    /// <summary>
    /// Imitates Word's Selection as one RangeImpl held in R, replaced when the selection goes to
    /// another story, plus an extend-mode flag that later moves honour until Collapse, Delete or
    /// TypeText clears it.
    /// </summary>
    public class SelectionImpl : Selection
    {
        private readonly WindowImpl m_Window;
        private FindImpl m_Find;
        private bool m_ExtendMode;
        internal RangeImpl R;

        public SelectionImpl(WindowImpl window, Story story)
        {
            m_Window = window;
            R = new RangeImpl(story, 0, 0);
        }

        internal Story Story { get { return R.Story; } }
        internal DocumentImpl Doc { get { return m_Window.Doc; } }

        internal void SetRange(Story story, int start, int end)
        {
            lock (story.Sync)
            {
                if (story != R.Story)
                {
                    R = new RangeImpl(story, start, end);
                }
                else
                {
                    R.S = Math.Max(0, Math.Min(start, story.Length));
                    R.E = Math.Max(R.S, Math.Min(end, story.Length));
                }
            }
        }

        private void MoveTo(int p, bool extend)
        {
            if (extend || m_ExtendMode)
            {
                if (p < R.S) { R.E = R.S; R.S = p; }
                else R.E = p;
            }
            else
            {
                R.S = R.E = p;
            }
        }

        private static int Int(object o, int dflt)
        {
            return RangeImpl.IsMissing(o) ? dflt : Convert.ToInt32(o);
        }

        private bool IsExtend(object o)
        {
            return Int(o, 0) == 1;
        }

        public Range Range { get { return new RangeImpl(Story, R.S, R.E); } }
        public int Start { get { return R.S; } set { R.Start = value; } }
        public int End { get { return R.E; } set { R.End = value; } }
        public string Text { get { return R.Text; } set { R.SetText(value); } }

        public WdSelectionType Type
        {
            get
            {
                lock (Story.Sync)
                {
                    // Only insertion point, single inline shape and normal are told apart; Word
                    // also reports kinds such as column, row and block selections.
                    if (R.S == R.E) return WdSelectionType.wdSelectionIP;
                    if (R.E - R.S == 1 && Story.Props[R.S].Shape != null) return WdSelectionType.wdSelectionInlineShape;
                    return WdSelectionType.wdSelectionNormal;
                }
            }
        }

        public Tables Tables { get { return R.Tables; } }
        public Application Application { get { return Doc.App; } }
        public Cells Cells { get { return new CellsImpl(R); } }
        public void SetRange(int Start, int End) { R.SetRange(Start, End); }
        public Fields Fields { get { return R.Fields; } }
        public Find Find { get { return m_Find ?? (m_Find = new FindImpl(null, this)); } }
        public Font Font { get { return new FontImpl(R); } }
        public Frames Frames { get { return new FramesImpl(); } }
        public Hyperlinks Hyperlinks { get { return R.Hyperlinks; } }
        public InlineShapes InlineShapes { get { return R.InlineShapes; } }
        public OMaths OMaths { get { return new OMathsImpl(Doc, R); } }
        public PageSetup PageSetup { get { return Doc.PageSetup; } }
        public ParagraphFormat ParagraphFormat { get { return R.ParagraphFormat; } }
        public Paragraphs Paragraphs { get { return R.Paragraphs; } }

        public object get_Information(WdInformation Type) { return R.get_Information(Type); }

        public void Collapse(ref object Direction)
        {
            m_ExtendMode = false;
            if (Int(Direction, (int)WdCollapseDirection.wdCollapseStart) == (int)WdCollapseDirection.wdCollapseEnd) R.S = R.E;
            else R.E = R.S;
        }

        public void Copy() { R.Copy(); }
        public void CopyAsPicture() { R.CopyAsPicture(); }

        public void Paste()
        {
            Clip.PasteInto(R);
            R.S = R.E;
        }

        public int Delete(ref object Unit, ref object Count)
        {
            m_ExtendMode = false;
            int n = R.Delete(ref Unit, ref Count);
            R.E = R.S;
            return n;
        }

        public int EndKey(ref object Unit, ref object Extend)
        {
            lock (Story.Sync)
            {
                int old = R.E;
                int unit = Int(Unit, (int)WdUnits.wdLine);
                int p;
                if (unit == (int)WdUnits.wdStory)
                {
                    p = Math.Max(0, Story.Length - 1);
                }
                else
                {
                    int from = R.E > R.S ? R.E - 1 : R.E;
                    p = Model.ParaEnd(Story, from) - 1;
                }
                MoveTo(p, IsExtend(Extend));
                return Math.Abs(p - old);
            }
        }

        public int HomeKey(ref object Unit, ref object Extend)
        {
            lock (Story.Sync)
            {
                int old = R.S;
                int unit = Int(Unit, (int)WdUnits.wdLine);
                int p = unit == (int)WdUnits.wdStory ? 0 : Model.ParaStart(Story, R.S);
                if (IsExtend(Extend)) { R.S = p; } else MoveTo(p, false);
                return Math.Abs(old - p);
            }
        }

        public void Extend(ref object Character)
        {
            // Character is ignored and the call only turns extend mode on, while Word extends to
            // the given character, or on repeated calls to the next larger unit.
            m_ExtendMode = true;
        }

        /// <summary>Goes to a page, the only item the add-in asks for: the page Name gives, else the
        /// Count-th page (or the Count-th after the current one for wdGoToNext).</summary>
        public Range GoTo(ref object What, ref object Which, ref object Count, ref object Name)
        {
            lock (Story.Sync)
            {
                int which = Int(Which, (int)WdGoToDirection.wdGoToFirst);
                int count = Int(Count, 1);
                Story main = Doc.Main;
                int name;
                bool hasName = int.TryParse(RangeImpl.IsMissing(Name) ? "" : Name.ToString(), out name);
                int current = Model.PageOf(main, Story == main ? R.E : 0);
                int page;
                if (hasName) page = name;
                else if (which == (int)WdGoToDirection.wdGoToNext) page = current + count;
                else page = count;
                int target = Model.PageStart(main, Math.Max(1, page));
                if (Story != main)
                {
                    SetRange(main, target, target);
                }
                else if (m_ExtendMode)
                {
                    MoveTo(target, true);
                }
                else
                {
                    R.S = R.E = target;
                }
                return new RangeImpl(main, target, target);
            }
        }

        public void InsertAfter(string Text) { R.InsertAfter(Text); }

        public void InsertCaption(ref object Label, ref object Title, ref object TitleAutoText, ref object Position, ref object ExcludeLabel)
        {
            // TitleAutoText is not passed on, so it has no effect here, unlike Word.
            Captions.Insert(this, Label, Title, Position, ExcludeLabel);
        }

        public void InsertParagraph()
        {
            lock (Story.Sync)
            {
                Story.DeleteLikeWord(R.S, R.E);
                Story.Insert(R.S, "\r");
                R.E = R.S + 1;
            }
        }

        public void InsertRowsBelow(ref object NumRows)
        {
            TableImpl.InsertRowsBelow(this, Int(NumRows, 1));
        }

        private int LineAfter(int p)
        {
            int e = Model.ParaEnd(Story, p);
            return e >= Story.Length ? -1 : e;
        }

        public int MoveDown(ref object Unit, ref object Count, ref object Extend)
        {
            lock (Story.Sync)
            {
                int count = Int(Count, 1), moved = 0;
                int p = R.E > R.S ? R.E - 1 : R.E;
                int target = R.E;
                for (int i = 0; i < count; i++)
                {
                    int next = LineAfter(p);
                    if (next < 0) break;
                    target = p = next;
                    moved++;
                }
                if (moved > 0 || !IsExtend(Extend)) MoveTo(target, IsExtend(Extend));
                return moved;
            }
        }

        public int MoveUp(ref object Unit, ref object Count, ref object Extend)
        {
            lock (Story.Sync)
            {
                int count = Int(Count, 1), moved = 0;
                int p = Model.ParaStart(Story, R.S);
                for (int i = 0; i < count && p > 0; i++)
                {
                    p = Model.ParaStart(Story, p - 1);
                    moved++;
                }
                if (IsExtend(Extend)) R.S = p; else MoveTo(p, false);
                return moved;
            }
        }

        public int MoveLeft(ref object Unit, ref object Count, ref object Extend)
        {
            lock (Story.Sync)
            {
                // Unit is ignored and moves are always in characters, and the requested Count is
                // returned even when the start of the story stops the move, while Word returns the
                // units actually moved.
                int count = Int(Count, 1);
                if (IsExtend(Extend))
                {
                    R.S = Math.Max(0, R.S - count);
                    return count;
                }
                if (R.S != R.E) { R.E = R.S; count--; }
                int p = Math.Max(0, R.S - count);
                R.S = R.E = p;
                return count;
            }
        }

        public int MoveRight(ref object Unit, ref object Count, ref object Extend)
        {
            lock (Story.Sync)
            {
                // As in MoveLeft, Unit is ignored and Count is returned even where the end of the
                // story cuts the move short.
                int count = Int(Count, 1);
                int max = Math.Max(0, Story.Length - 1);
                if (IsExtend(Extend))
                {
                    R.E = Math.Min(Story.Length, R.E + count);
                    return count;
                }
                if (R.S != R.E) { R.S = R.E; count--; }
                int p = Math.Min(max, R.E + count);
                R.S = R.E = p;
                return count;
            }
        }

        private int MoveBy(int p, int unit, int count)
        {
            if (unit == (int)WdUnits.wdStory) return count > 0 ? Story.Length : 0;
            if (unit == (int)WdUnits.wdLine || unit == (int)WdUnits.wdParagraph)
            {
                for (int i = 0; i < Math.Abs(count); i++)
                {
                    if (count > 0) p = Model.ParaEnd(Story, p);
                    else p = p > 0 && Model.ParaStart(Story, p) == p ? Model.ParaStart(Story, p - 1) : Model.ParaStart(Story, p);
                }
                return p;
            }
            return Math.Max(0, Math.Min(Story.Length, p + count));
        }

        public int MoveStart(ref object Unit, ref object Count)
        {
            lock (Story.Sync)
            {
                // Count is returned whatever distance MoveBy covers, unlike Word, which returns
                // the units actually moved or 0.
                int count = Int(Count, 1);
                int p = MoveBy(R.S, Int(Unit, (int)WdUnits.wdCharacter), count);
                R.S = p;
                if (R.E < p) R.E = p;
                return count;
            }
        }

        public int MoveEnd(ref object Unit, ref object Count)
        {
            lock (Story.Sync)
            {
                int count = Int(Count, 1);
                int p = MoveBy(R.E, Int(Unit, (int)WdUnits.wdCharacter), count);
                R.E = p;
                if (R.S > p) R.S = p;
                return count;
            }
        }

        public void Select() { }

        public void TypeParagraph()
        {
            TypeText("\r");
        }

        public void TypeText(string Text)
        {
            lock (Story.Sync)
            {
                m_ExtendMode = false;
                if (R.S != R.E) Story.DeleteLikeWord(R.S, R.E);
                R.E = R.S;
                string t = RangeImpl.Normalize(Text);
                int p = R.S;
                Story.Insert(p, t);
                R.S = R.E = p + t.Length;
            }
        }

        public void WholeStory()
        {
            R.S = 0;
            R.E = Story.Length;
        }
    }
}
