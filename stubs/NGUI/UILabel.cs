// Stand-in for NGUI: UILabel, a widget holding text, laid out with the stand-in's glyph metrics.
using System.Text;
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline, Outline8 }
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

    [SerializeField] string mText = "";
    [SerializeField] Font mTrueTypeFont;
    [SerializeField] int mFontSize = 16;
    [SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
    /// <summary>
    /// The alignment, effect and gradient values are only held by this stub, which draws nothing;
    /// NGUI applies them when it builds the label's geometry.
    /// </summary>
    [SerializeField] NGUIText.Alignment mAlignment = NGUIText.Alignment.Automatic;
    [SerializeField] Effect mEffectStyle = Effect.None;
    [SerializeField] Color mEffectColor = Color.black;
    [SerializeField] Vector2 mEffectDistance = Vector2.one;
    [SerializeField] bool mApplyGradient;
    [SerializeField] Color mGradientTop = Color.white;
    [SerializeField] Color mGradientBottom = new Color(0.7f, 0.7f, 0.7f);
    [SerializeField] int mSpacingY;

    string mProcessedText = "";
    Vector2 mPrintedSize;

    public string text
    {
        get { return mText; }
        set { string v = value ?? ""; if (mText == v) return; mText = v; ProcessText(); }
    }

    public Font trueTypeFont { get { return mTrueTypeFont; } set { mTrueTypeFont = value; } }
    /// <summary>
    /// Any object that is not a Font clears the font in this stub; NGUI takes a bitmap UIFont as
    /// its bitmap font instead.
    /// </summary>
    public Object ambigiousFont { get { return mTrueTypeFont; } set { mTrueTypeFont = value as Font; } }
    public int fontSize { get { return mFontSize; } set { mFontSize = Mathf.Clamp(value, 0, 256); ProcessText(); } }
    public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; ProcessText(); } }
    public NGUIText.Alignment alignment { get { return mAlignment; } set { mAlignment = value; } }
    public Effect effectStyle { get { return mEffectStyle; } set { mEffectStyle = value; } }
    public Color effectColor { get { return mEffectColor; } set { mEffectColor = value; } }
    public Vector2 effectDistance { get { return mEffectDistance; } set { mEffectDistance = value; } }
    public bool applyGradient { get { return mApplyGradient; } set { mApplyGradient = value; } }
    public Color gradientTop { get { return mGradientTop; } set { mGradientTop = value; } }
    public Color gradientBottom { get { return mGradientBottom; } set { mGradientBottom = value; } }
    public int spacingY { get { return mSpacingY; } set { mSpacingY = value; ProcessText(); } }

    // The text as it is printed: wrapped to the width, cut to the height where the overflow says so.
    public string processedText { get { ProcessText(); return mProcessedText; } }
    public Vector2 printedSize { get { ProcessText(); return mPrintedSize; } }

    protected override void OnResize() { ProcessText(); }

    void ProcessText()
    {
        bool freeWidth = mOverflow == Overflow.ResizeFreely;
        bool freeHeight = freeWidth || mOverflow == Overflow.ResizeHeight;
        float maxW = freeWidth ? float.MaxValue : mWidth;
        StringBuilder sb = new StringBuilder();
        int size = Mathf.Max(mFontSize, 1), lines;
        float w;
        while (true)
        {
            sb.Length = 0;
            w = NGUIText.Wrap(mText, size, maxW, sb, out lines);
            if (mOverflow != Overflow.ShrinkContent || size <= 1 || LinesHeight(lines, size) <= mHeight) break;
            size--;
        }
        string result = sb.ToString();
        int keep = Mathf.Max(1, (mHeight + mSpacingY) / Mathf.Max(1, size + mSpacingY));
        if (mOverflow == Overflow.ClampContent && lines > keep)
        {
            string[] parts = result.Split('\n');
            result = string.Join("\n", parts, 0, keep);
            lines = keep;
            w = 0f;
            foreach (string part in parts[..keep]) w = Mathf.Max(w, NGUIText.Wrap(part, size, float.MaxValue, new StringBuilder(), out _));
        }
        mProcessedText = result;
        mPrintedSize = mText.Length == 0 ? Vector2.zero : new Vector2(w, LinesHeight(lines, size));
        if (freeWidth) mWidth = Mathf.Max(2, Mathf.CeilToInt(mPrintedSize.x));
        if (freeHeight) mHeight = Mathf.Max(2, Mathf.CeilToInt(mPrintedSize.y));
        if (freeHeight && autoResizeBoxCollider) ResizeCollider();
    }

    int LinesHeight(int lines, int size) { return lines * (size + mSpacingY) - mSpacingY; }
}
