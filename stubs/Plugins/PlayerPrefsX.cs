// Stand-in for the PlayerPrefsX script (long and array values kept through PlayerPrefs, here as text).
// A missing key gives 0 or an empty array.
using System;
using System.Globalization;
using UnityEngine;

public static class PlayerPrefsX
{
    public static void SetLong(string key, long value)
    {
        PlayerPrefs.SetString(key, value.ToString(CultureInfo.InvariantCulture));
    }

    public static long GetLong(string key)
    {
        long value;
        long.TryParse(PlayerPrefs.GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
        return value;
    }

    /// <summary>
    /// The array setters of the PlayerPrefsX script return a bool for success; this one returns
    /// nothing.
    /// </summary>
    public static void SetIntArray(string key, int[] values)
    {
        PlayerPrefs.SetString(key, string.Join(",", values));
    }

    public static int[] GetIntArray(string key)
    {
        return Array.ConvertAll(Cells(key), s => int.Parse(s, CultureInfo.InvariantCulture));
    }

    public static void SetFloatArray(string key, float[] values)
    {
        PlayerPrefs.SetString(key, string.Join(",", Array.ConvertAll(values, v => v.ToString("R", CultureInfo.InvariantCulture))));
    }

    public static float[] GetFloatArray(string key)
    {
        return Array.ConvertAll(Cells(key), s => float.Parse(s, CultureInfo.InvariantCulture));
    }

    static string[] Cells(string key)
    {
        string text = PlayerPrefs.GetString(key);
        return text == "" ? new string[0] : text.Split(',');
    }
}
