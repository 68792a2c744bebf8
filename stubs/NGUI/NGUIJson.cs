// Stand-in for NGUI: NGUIJson, decodes JSON text into Hashtable / ArrayList / double / string / bool / null.
using System.Collections;
using System.Globalization;
using System.Text;

public static class NGUIJson
{
    // The decoded value, or null when the text is not valid JSON.
    public static object jsonDecode(string json)
    {
        if (json == null) return null;
        int i = 0;
        bool ok = true;
        object value = ParseValue(json, ref i, ref ok);
        SkipSpace(json, ref i);
        return ok && i == json.Length ? value : null;
    }

    static void SkipSpace(string s, ref int i) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; }

    static object ParseValue(string s, ref int i, ref bool ok)
    {
        SkipSpace(s, ref i);
        if (i >= s.Length) { ok = false; return null; }
        char c = s[i];
        if (c == '{')
        {
            Hashtable table = new Hashtable();
            i++;
            SkipSpace(s, ref i);
            if (i < s.Length && s[i] == '}') { i++; return table; }
            while (ok)
            {
                SkipSpace(s, ref i);
                if (i >= s.Length || s[i] != '"') { ok = false; break; }
                string key = ParseString(s, ref i, ref ok);
                SkipSpace(s, ref i);
                if (i >= s.Length || s[i] != ':') { ok = false; break; }
                i++;
                table[key] = ParseValue(s, ref i, ref ok);
                SkipSpace(s, ref i);
                if (i < s.Length && s[i] == ',') { i++; continue; }
                if (i < s.Length && s[i] == '}') { i++; break; }
                ok = false;
            }
            return table;
        }
        if (c == '[')
        {
            ArrayList list = new ArrayList();
            i++;
            SkipSpace(s, ref i);
            if (i < s.Length && s[i] == ']') { i++; return list; }
            while (ok)
            {
                list.Add(ParseValue(s, ref i, ref ok));
                SkipSpace(s, ref i);
                if (i < s.Length && s[i] == ',') { i++; continue; }
                if (i < s.Length && s[i] == ']') { i++; break; }
                ok = false;
            }
            return list;
        }
        if (c == '"') return ParseString(s, ref i, ref ok);
        if (Word(s, ref i, "true")) return true;
        if (Word(s, ref i, "false")) return false;
        if (Word(s, ref i, "null")) return null;
        int start = i;
        while (i < s.Length && "+-0123456789.eE".IndexOf(s[i]) >= 0) i++;
        double d;
        if (i > start && double.TryParse(s.Substring(start, i - start), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
        ok = false;
        return null;
    }

    static bool Word(string s, ref int i, string word)
    {
        if (string.CompareOrdinal(s, i, word, 0, word.Length) != 0) return false;
        i += word.Length;
        return true;
    }

    static string ParseString(string s, ref int i, ref bool ok)
    {
        StringBuilder sb = new StringBuilder();
        i++;
        while (i < s.Length)
        {
            char c = s[i++];
            if (c == '"') return sb.ToString();
            if (c != '\\') { sb.Append(c); continue; }
            if (i >= s.Length) break;
            char e = s[i++];
            switch (e)
            {
                case 'b': sb.Append('\b'); break;
                case 'f': sb.Append('\f'); break;
                case 'n': sb.Append('\n'); break;
                case 'r': sb.Append('\r'); break;
                case 't': sb.Append('\t'); break;
                case 'u':
                    int code;
                    if (i + 4 > s.Length || !int.TryParse(s.Substring(i, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code)) { ok = false; return sb.ToString(); }
                    sb.Append((char)code);
                    i += 4;
                    break;
                default: sb.Append(e); break;
            }
        }
        ok = false;
        return sb.ToString();
    }
}
