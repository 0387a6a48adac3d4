/*
 * Provides a static helper that returns the text between two markers in a string.
 */
namespace Utils
{
    class Utils
    {
        /// <summary>
        /// 取两个标记之间的文本：Start 为空则从开头取，End 为空或找不到则取到末尾；找不到 Start 返回空串
        /// </summary>
        public static string Between(string Str, string Start, string End)
        {
            int xBegin = 0;
            if (Start.Length != 0)
            {
                xBegin = Str.IndexOf(Start);
                if (xBegin < 0)
                {
                    return "";
                }
                xBegin += Start.Length;
            }
            // The End search starts at xBegin, after Start, so an End that appears before Start is
            // ignored. For example, Between("a[b]c", "[", "]") gives xBegin 2 and xEnd 3, so the
            // result is "b".
            int xEnd = End.Length == 0 ? -1 : Str.IndexOf(End, xBegin);
            if (xEnd < 0)
            {
                xEnd = Str.Length;
            }
            return Str.Substring(xBegin, xEnd - xBegin);
        }
    }
}
