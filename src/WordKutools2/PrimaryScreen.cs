using System;

namespace WordKutools2
{
    /// <summary>
    /// Screen arithmetic for DPI scaling.
    /// </summary>
    public static class PrimaryScreen
    {
        /// <summary>
        /// a * b / c rounded to the nearest integer, as Win32 MulDiv; -1 when c is 0.
        /// </summary>
        public static int MulDiv(int a, int b, int c)
        {
            if (c == 0)
            {
                return -1;
            }
            return (int)Math.Round((long)a * b / (double)c, MidpointRounding.AwayFromZero);
        }
    }
}
