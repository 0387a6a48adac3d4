/*
 * Stand-in for Microsoft Word (see Model.cs): Find and Replacement, following Word's rules for
 * Text, Forward, Wrap, MatchCase, MatchWholeWord, MatchWildcards, the ^ special codes and
 * Execute(Replace:). A found match becomes the range or the selection; the next Execute on that
 * same match goes on after it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Word;

namespace WordStandIn
{
    public class ReplacementImpl : Replacement
    {
        public string Text { get; set; } = "";
        internal readonly FormatFontImpl FormatFont = new FormatFontImpl();
        public Font Font { get { return FormatFont; } }
        public void ClearFormatting() { FormatFont.Clear(); }
    }

    public class FindImpl : Find
    {
        private readonly RangeImpl m_Range;
        private readonly SelectionImpl m_Selection;
        private readonly ReplacementImpl m_Replacement = new ReplacementImpl();
        private Story m_LastStory;
        private int m_LastS = -1, m_LastE = -1;

        public FindImpl(RangeImpl range, SelectionImpl selection)
        {
            m_Range = range;
            m_Selection = selection;
            Wrap = WdFindWrap.wdFindStop;
            Forward = true;
        }

        public string Text { get; set; } = "";
        public Replacement Replacement { get { return m_Replacement; } }
        public bool Forward { get; set; }
        public WdFindWrap Wrap { get; set; }
        public bool Format { get; set; }
        private bool m_MatchCase, m_MatchWholeWord, m_MatchWildcards;
        internal readonly FormatFontImpl FormatFont = new FormatFontImpl();
        public Font Font { get { return FormatFont; } }

        public void ClearFormatting()
        {
            Format = false;
            FormatFont.Clear();
        }

        private Span Target { get { return m_Range != null ? (Span)m_Range : m_Selection.R; } }

        /// <summary>
        /// MatchKashida, MatchDiacritics, MatchAlefHamza and MatchControl are ignored here, whereas
        /// Word uses them when searching right-to-left text.
        /// </summary>
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards, ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics, ref object MatchAlefHamza, ref object MatchControl)
        {
            if (!RangeImpl.IsMissing(FindText)) Text = (string)FindText;
            if (!RangeImpl.IsMissing(MatchCase)) m_MatchCase = Convert.ToBoolean(MatchCase);
            if (!RangeImpl.IsMissing(MatchWholeWord)) m_MatchWholeWord = Convert.ToBoolean(MatchWholeWord);
            if (!RangeImpl.IsMissing(MatchWildcards)) m_MatchWildcards = Convert.ToBoolean(MatchWildcards);
            bool soundsLike = !RangeImpl.IsMissing(MatchSoundsLike) && Convert.ToBoolean(MatchSoundsLike);
            bool allWordForms = !RangeImpl.IsMissing(MatchAllWordForms) && Convert.ToBoolean(MatchAllWordForms);
            if (!RangeImpl.IsMissing(Forward)) this.Forward = Convert.ToBoolean(Forward);
            if (!RangeImpl.IsMissing(Wrap)) this.Wrap = (WdFindWrap)Convert.ToInt32(Wrap);
            if (!RangeImpl.IsMissing(Format)) this.Format = Convert.ToBoolean(Format);
            if (!RangeImpl.IsMissing(ReplaceWith)) m_Replacement.Text = (string)ReplaceWith;
            int replace = RangeImpl.IsMissing(Replace) ? 0 : Convert.ToInt32(Replace);
            // An empty find text always fails here, even with Format set, whereas Word then
            // searches for the formatting alone.
            if (string.IsNullOrEmpty(Text)) return false;

            Span target = Target;
            Story story = target.StoryRef;
            lock (story.Sync)
            {
                Regex regex = BuildRegex(Text, m_MatchCase, m_MatchWholeWord, m_MatchWildcards);
                // Sounds like: English words with the find text's Soundex code. All word forms: the
                // word with a regular English ending (-s, -es, -ed, -d, -ing).
                string sound = Soundex(Text);
                if (soundsLike) regex = new Regex(@"\b[A-Za-z]+\b");
                else if (allWordForms) regex = new Regex(@"\b" + Regex.Escape(Text) + @"(s|es|ed|d|ing)?\b", RegexOptions.IgnoreCase);
                bool format = this.Format;
                Func<Match, bool> accept = m => (!soundsLike || Soundex(m.Value) == sound) && (!format || FormatFont.Matches(story, m.Index, m.Index + m.Length));
                int section = Text.Contains("^b") ? 1 : (Text.Contains("^m") ? -1 : 0);
                bool continuing = story == m_LastStory && target.S == m_LastS && target.E == m_LastE;
                int len = story.Length;
                List<int[]> scopes = new List<int[]>();
                bool within = !continuing && target.S != target.E;
                if (within) scopes.Add(new[] { target.S, target.E });
                else if (this.Forward) scopes.Add(new[] { continuing ? target.E : target.S, len });
                else scopes.Add(new[] { 0, target.S });
                // Only wdFindContinue wraps here, and wdFindAsk acts like wdFindStop, whereas Word
                // asks the user whether to search the rest of the document.
                if (this.Wrap == WdFindWrap.wdFindContinue)
                {
                    if (within) { scopes.Add(new[] { target.E, len }); scopes.Add(new[] { 0, target.S }); }
                    else if (this.Forward) scopes.Add(new[] { 0, target.S });
                    else scopes.Add(new[] { target.E, len });
                }

                if (replace == 2)
                {
                    bool any = false;
                    foreach (int[] scope in scopes)
                    {
                        int pos = scope[0], end = scope[1];
                        while (true)
                        {
                            Match m = Next(story, regex, pos, end, true, section, accept);
                            if (m == null) break;
                            string with = Expand(m_Replacement.Text, m);
                            int before = story.Length;
                            new RangeImpl(story, m.Index, m.Index + m.Length).SetText(with);
                            if (format) m_Replacement.FormatFont.ApplyTo(story, m.Index, m.Index + with.Length);
                            int delta = story.Length - before;
                            end += delta;
                            pos = m.Index + with.Length + (m.Length == 0 ? 1 : 0);
                            any = true;
                        }
                    }
                    return any;
                }

                foreach (int[] scope in scopes)
                {
                    Match m = Next(story, regex, scope[0], scope[1], this.Forward, section, accept);
                    if (m == null) continue;
                    int s = m.Index, e = m.Index + m.Length;
                    if (replace == 1)
                    {
                        string with = Expand(m_Replacement.Text, m);
                        new RangeImpl(story, s, e).SetText(with);
                        e = s + with.Length;
                        if (format) m_Replacement.FormatFont.ApplyTo(story, s, e);
                    }
                    target.S = s;
                    target.E = e;
                    m_LastStory = story;
                    m_LastS = s;
                    m_LastE = e;
                    return true;
                }
                return false;
            }
        }

        private static Match Next(Story story, Regex regex, int a, int b, bool forward, int section, Func<Match, bool> accept)
        {
            if (b <= a) return null;
            string text = story.Text.ToString(0, b);
            Match found = null;
            Match m = regex.Match(text, a);
            while (m.Success)
            {
                if (m.Length > 0 && SectionOk(story, m, section) && accept(m))
                {
                    found = m;
                    if (forward) break;
                }
                m = regex.Match(text, m.Index + 1);
            }
            return found;
        }

        private static bool SectionOk(Story story, Match m, int section)
        {
            if (section == 0) return true;
            for (int i = m.Index; i < m.Index + m.Length; i++)
            {
                if (story.Text[i] == '\f' && story.Props[i].SectionBreak != (section > 0)) return false;
            }
            return true;
        }

        private static string Expand(string replacement, Match m)
        {
            StringBuilder sb = new StringBuilder();
            string r = replacement ?? "";
            for (int i = 0; i < r.Length; i++)
            {
                char c = r[i];
                if (c == '^' && i + 1 < r.Length)
                {
                    char n = r[++i];
                    switch (n)
                    {
                        case 'p': sb.Append('\r'); break;
                        case 't': sb.Append('\t'); break;
                        case 'l': sb.Append('\v'); break;
                        case 'm': sb.Append('\f'); break;
                        case '^': sb.Append('^'); break;
                        case '&': sb.Append(m.Value); break;
                        case 'c': sb.Append(Clip.Text); break;
                        case 's': sb.Append('\u00A0'); break;
                        default:
                            int code;
                            int k = i;
                            while (k < r.Length && char.IsDigit(r[k])) k++;
                            if (k > i && int.TryParse(r.Substring(i, k - i), out code)) { sb.Append((char)code); i = k - 1; }
                            else sb.Append('^').Append(n);
                            break;
                    }
                }
                else if (c == '\\' && i + 1 < r.Length && char.IsDigit(r[i + 1]))
                {
                    sb.Append(m.Groups[r[++i] - '0'].Value);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>Word's find text (plain or with wildcards) as a regular expression.</summary>
        /// <summary>American Soundex: the first letter and three digits for the consonants that follow.</summary>
        internal static string Soundex(string word)
        {
            const string codes = "01230120022455012623010202";
            string w = word.ToUpperInvariant();
            if (w.Length == 0 || w[0] < 'A' || w[0] > 'Z') return "";
            StringBuilder sb = new StringBuilder().Append(w[0]);
            char last = codes[w[0] - 'A'];
            for (int i = 1; i < w.Length && sb.Length < 4; i++)
            {
                if (w[i] < 'A' || w[i] > 'Z') return "";
                char code = codes[w[i] - 'A'];
                if (code != '0' && code != last) sb.Append(code);
                if (w[i] != 'H' && w[i] != 'W') last = code;
            }
            return sb.ToString().PadRight(4, '0');
        }

        public static Regex BuildRegex(string text, bool matchCase, bool wholeWord, bool wildcards)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '^' && i + 1 < text.Length)
                {
                    sb.Append(Special(text, ref i));
                    continue;
                }
                if (!wildcards)
                {
                    sb.Append(Regex.Escape(c.ToString()));
                    continue;
                }
                switch (c)
                {
                    case '?': sb.Append("[\\s\\S]"); break;
                    case '*': sb.Append("[\\s\\S]*?"); break;
                    case '@': sb.Append('+'); break;
                    case '<': sb.Append("(?<![\\p{L}\\p{N}_])(?=[\\p{L}\\p{N}_])"); break;
                    case '>': sb.Append("(?<=[\\p{L}\\p{N}_])(?![\\p{L}\\p{N}_])"); break;
                    case '(': case ')': sb.Append(c); break;
                    case '\\':
                        if (i + 1 < text.Length) sb.Append(Regex.Escape(text[++i].ToString()));
                        break;
                    case '{':
                        {
                            int close = text.IndexOf('}', i);
                            sb.Append('{').Append(text.Substring(i + 1, close - i - 1).Replace(';', ',')).Append('}');
                            i = close;
                            break;
                        }
                    case '[':
                        {
                            int close = text.IndexOf(']', i + 1);
                            string inner = text.Substring(i + 1, close - i - 1);
                            sb.Append('[');
                            if (inner.StartsWith("!")) { sb.Append('^'); inner = inner.Substring(1); }
                            foreach (char ic in inner)
                            {
                                if (ic == '-') sb.Append('-');
                                else sb.Append(Regex.Escape(ic.ToString()).Replace("]", "\\]"));
                            }
                            sb.Append(']');
                            i = close;
                            break;
                        }
                    default: sb.Append(Regex.Escape(c.ToString())); break;
                }
            }
            string pattern = sb.ToString();
            if (wholeWord && !wildcards) pattern = "(?<![\\p{L}\\p{N}_])" + pattern + "(?![\\p{L}\\p{N}_])";
            RegexOptions options = RegexOptions.CultureInvariant;
            if (!matchCase && !wildcards) options |= RegexOptions.IgnoreCase;
            return new Regex(pattern, options);
        }

        private static string Special(string text, ref int i)
        {
            char n = text[++i];
            switch (n)
            {
                case 'p': return "\\r";
                case 't': return "\\t";
                case 'l': return "\\v";
                case 'm': case 'b': return "\\f";
                case 'n': return "\\x0E";
                case '^': return "\\^";
                case '?': return "[\\s\\S]";
                case '#': return "[0-9]";
                case '$': return "\\p{L}";
                case 'w': return "[ \\t\\u00A0]+";
                case 's': return "\\u00A0";
                case '~': return "\\x1E";
                case '-': return "\\x1F";
                case 'g': return "\\x01";
                case 'f': case 'e': return "\\x02";
                default:
                    int k = i;
                    while (k < text.Length && char.IsDigit(text[k])) k++;
                    int code;
                    if (k > i && int.TryParse(text.Substring(i, k - i), out code))
                    {
                        i = k - 1;
                        return Regex.Escape(((char)code).ToString());
                    }
                    return Regex.Escape("^" + n);
            }
        }
    }
}
