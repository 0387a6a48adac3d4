/*
 * Colours set through Font.Color, Font.UnderlineColor and Shading.BackgroundPatternColor, along
 * with an automatic colour.
 */
namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Word's colours as 0x00BBGGRR values.
    /// </summary>
    public enum WdColor
    {
        /// <summary>
        /// Read as unsigned, this is 0xFF000000: its top byte is one the colour layout keeps at
        /// zero, so it means Word's automatic colour rather than an RGB value.
        /// </summary>
        wdColorAutomatic = -16777216,
        wdColorBlack = 0,
        /// <summary>
        /// 16711680 is 0xFF0000, which puts blue in the high byte, while red, 255, is 0x0000FF in
        /// the low byte.
        /// </summary>
        wdColorBlue = 16711680,
        wdColorBrightGreen = 65280,
        wdColorPink = 16711935,
        wdColorRed = 255,
        wdColorYellow = 65535,
        wdColorWhite = 16777215,
        wdColorGreen = 32768,
        wdColorBrown = 13209,
        wdColorOrange = 26367,
        wdColorBlueGray = 10053222,
        wdColorLime = 52377,
        wdColorSeaGreen = 6723891,
        wdColorGold = 52479,
        wdColorSkyBlue = 16763904,
        wdColorPlum = 6697881,
        wdColorLavender = 16751052,
        wdColorGray05 = 15987699
    }
}
