namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Word's colours as 0x00BBGGRR values.
    /// </summary>
    public enum WdColor
    {
        wdColorAutomatic = -16777216,
        wdColorBlack = 0,
        wdColorBlue = 16711680,
        wdColorTurquoise = 16776960,
        wdColorBrightGreen = 65280,
        wdColorPink = 16711935,
        wdColorRed = 255,
        wdColorYellow = 65535,
        wdColorWhite = 16777215,
        wdColorDarkBlue = 8388608,
        wdColorTeal = 8421376,
        wdColorGreen = 32768,
        wdColorViolet = 8388736,
        wdColorDarkRed = 128,
        wdColorDarkYellow = 32896,
        wdColorBrown = 13209,
        wdColorOliveGreen = 13107,
        wdColorDarkGreen = 13056,
        wdColorDarkTeal = 6697728,
        wdColorIndigo = 10040115,
        wdColorOrange = 26367,
        wdColorBlueGray = 10053222,
        wdColorLightOrange = 39423,
        wdColorLime = 52377,
        wdColorSeaGreen = 6723891,
        wdColorAqua = 13421619,
        wdColorLightBlue = 16737843,
        wdColorGold = 52479,
        wdColorSkyBlue = 16763904,
        wdColorPlum = 6697881,
        wdColorRose = 13408767,
        wdColorTan = 10079487,
        wdColorLightYellow = 10092543,
        wdColorLightGreen = 13434828,
        wdColorLightTurquoise = 16777164,
        wdColorPaleBlue = 16764057,
        wdColorLavender = 16751052,
        wdColorGray05 = 15987699,
        wdColorGray10 = 15132390,
        wdColorGray25 = 12632256,
        wdColorGray50 = 8421504,
        wdColorGray80 = 3355443
    }
}
