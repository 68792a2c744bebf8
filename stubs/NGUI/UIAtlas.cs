// Stand-in for NGUI: UIAtlas, a material and the list of sprites cut from its texture (any other name is a blank sprite).
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    [SerializeField] Material material;
    [SerializeField] List<UISpriteData> mSprites = new List<UISpriteData>();

    public Material spriteMaterial { get { return material; } set { material = value; } }
    public List<UISpriteData> spriteList { get { return mSprites; } set { mSprites = value ?? new List<UISpriteData>(); } }

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        foreach (UISpriteData s in mSprites) if (s.name == name) return s;
        // The art is a blank placeholder: a name the code sets that the atlas doesn't list is a blank sprite, so sizing by it runs.
        return new UISpriteData { name = name, width = 2, height = 2 };
    }
}
