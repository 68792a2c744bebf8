// Stand-in for NGUI: NGUIText, text alignment and the glyph metrics the stand-in lays labels out with.
using System.Text;
using System.Text.RegularExpressions;

public static class NGUIText
{
    public enum Alignment { Automatic, Left, Center, Right, Justified }

    static readonly Regex Markup = new Regex(@"\G\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|[0-9a-fA-F]{2}|-|/?[bisuc]|/?sub|/?sup|url=[^\]]*|/url)\]");

    // Stand-in metric (no font is rasterised): wide (CJK, fullwidth) glyphs are one em, others half.
    internal static float GlyphWidth(char c, int size)
    {
        bool wide = c >= 0x1100 && (c <= 0x115F || c >= 0x2E80 && c <= 0xA4CF || c >= 0xAC00 && c <= 0xD7A3 || c >= 0xF900 && c <= 0xFAFF || c >= 0xFE30 && c <= 0xFE4F || c >= 0xFF00 && c <= 0xFF60 || c >= 0xFFE0 && c <= 0xFFE6);
        return wide ? size : size * 0.5f;
    }

    // Wraps text into lines no wider than maxWidth (markup kept, counted as zero width); returns the widest line.
    internal static float Wrap(string text, int size, float maxWidth, StringBuilder outText, out int lines)
    {
        float widest = 0f, lineW = 0f;
        int lineStart = outText.Length, lastSpace = -1;
        float widthAtSpace = 0f;
        lines = 1;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (c == '\n')
            {
                widest = System.Math.Max(widest, lineW);
                outText.Append('\n');
                lines++; lineW = 0f; lineStart = outText.Length; lastSpace = -1;
                continue;
            }
            if (c == '[')
            {
                Match m = Markup.Match(text, i);
                if (m.Success) { outText.Append(m.Value); i += m.Length - 1; continue; }
            }
            float w = GlyphWidth(c, size);
            if (lineW + w > maxWidth && outText.Length > lineStart)
            {
                if (c == ' ') { widest = System.Math.Max(widest, lineW); outText.Append('\n'); lines++; lineW = 0f; lineStart = outText.Length; lastSpace = -1; continue; }
                if (lastSpace > lineStart)
                {
                    widest = System.Math.Max(widest, widthAtSpace);
                    outText[lastSpace] = '\n';
                    lineW -= widthAtSpace + GlyphWidth(' ', size);
                    lineStart = lastSpace + 1;
                }
                else
                {
                    widest = System.Math.Max(widest, lineW);
                    outText.Append('\n');
                    lineW = 0f;
                    lineStart = outText.Length;
                }
                lines++; lastSpace = -1;
            }
            if (c == ' ') { lastSpace = outText.Length; widthAtSpace = lineW; }
            outText.Append(c);
            lineW += w;
        }
        return System.Math.Max(widest, lineW);
    }
}
