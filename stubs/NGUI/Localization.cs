// Stand-in for NGUI: Localization, text by key from the "Localization" CSV resource (column of the chosen language).
using System.Collections.Generic;
using UnityEngine;

public static class Localization
{
    static Dictionary<string, List<string>> mRows;
    static List<string> mLanguages;

    // The value for the key in the language saved under "Language" (else the first one); the key itself when missing.
    public static string Get(string key)
    {
        if (string.IsNullOrEmpty(key)) return key;
        if (mRows == null) Load();
        List<string> row;
        if (!mRows.TryGetValue(key, out row)) return key;
        int col = mLanguages.IndexOf(PlayerPrefs.GetString("Language", ""));
        if (col < 0) col = 0;
        return col + 1 < row.Count && row[col + 1].Length > 0 ? row[col + 1] : key;
    }

    static void Load()
    {
        mRows = new Dictionary<string, List<string>>();
        mLanguages = new List<string>();
        ByteReader reader = new ByteReader(Resources.Load("Localization") as TextAsset);
        List<string> header = reader.ReadCSV();
        if (header == null) return;
        mLanguages.AddRange(header.GetRange(1, header.Count - 1));
        for (List<string> row = reader.ReadCSV(); row != null; row = reader.ReadCSV())
            if (row.Count > 1 && row[0].Length > 0) mRows[row[0]] = row;
    }
}
