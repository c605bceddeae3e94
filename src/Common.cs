/*
 * Static helpers, which Lua reaches through CommonWrap: money text with dot separators, rich-text
 * color tags, "#RRGGBB" parsing, an in-place shuffle and the OS description.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class Common
{
    public const string HEX_BLUE_LIGHT = "#66CCFF";
    public const string HEX_WHITE = "#FFFFFF";

    /// <summary>
    /// Whole money with dot thousands separators, as the game's vi-VN pages show it: 1234567 gives
    /// "1.234.567".
    /// </summary>
    public static string ConvertStringMoney(double money)
    {
        // The "#,##0" pattern rounds away the decimals and keeps the sign, so 1234.6 gives "1.235"
        // and -1500 gives "-1.500".
        return money.ToString("#,##0", CultureInfo.InvariantCulture).Replace(",", ".");
    }

    public static string FillColorString(string text, string hexColor)
    {
        return "<color=" + hexColor + ">" + text + "</color>";
    }

    /// <summary>
    /// "#RRGGBB" to an opaque Color.
    /// </summary>
    public static Color ParseColor(string hex)
    {
        // A string that is not hex throws FormatException.
        int rgb = int.Parse(hex.TrimStart('#'), NumberStyles.HexNumber);
        return new Color((rgb >> 16 & 255) / 255f, (rgb >> 8 & 255) / 255f, (rgb & 255) / 255f, 1f);
    }

    public static void Shuffle<T>(List<T> list)
    {
        // This is a Fisher–Yates shuffle. The int form of Random.Range excludes its max, so j
        // falls in 0..i and every order is equally likely.
        for (int i = list.Count - 1; i > 0; i--)
        {
            int j = Random.Range(0, i + 1);
            T temp = list[i];
            list[i] = list[j];
            list[j] = temp;
        }
    }

    public static string GetSystemVersion()
    {
        return SystemInfo.operatingSystem;
    }
}
