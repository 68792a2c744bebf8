/*
 * Holds bold, size, colour, optional top and bottom gradient colours, and a UILabel effect style
 * with its colour.
 */
using UnityEngine;
/// <summary>
/// 描述字体信息的类
/// </summary>
public class FontStyleData
{
    public bool bold;
    public int size;
    public Color color;
    public bool gradient;
    public Color topColor;
    public Color bottomColor;
    public UILabel.Effect effectStyle;
    public Color effectColor;
}
