// Stand-in for NGUI: UISpriteData, one sprite's place and size in an atlas.
using System;

[Serializable]
public class UISpriteData
{
    public string name = "Sprite";
    public int x, y, width, height;
}
