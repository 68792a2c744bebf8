// Stand-in for NGUI: UISpriteAnimation, steps a sprite through the atlas sprites named namePrefix + n.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
    public int framesPerSecond = 30;
    public string namePrefix = "";
    public bool loop = true;

    readonly List<string> mFrames = new List<string>();
    string mFramesOf;
    float mDelta;
    int mIndex;

    void Update()
    {
        UISprite sprite = GetComponent<UISprite>();
        if (sprite == null || framesPerSecond <= 0) return;
        if (mFramesOf != namePrefix || mFrames.Count == 0) RebuildFrames(sprite);
        if (mFrames.Count < 2) return;
        mDelta += Time.deltaTime;
        float rate = 1f / framesPerSecond;
        while (mDelta >= rate)
        {
            mDelta -= rate;
            if (++mIndex >= mFrames.Count)
            {
                if (!loop) { mIndex = mFrames.Count - 1; enabled = false; break; }
                mIndex = 0;
            }
        }
        sprite.spriteName = mFrames[mIndex];
    }

    void RebuildFrames(UISprite sprite)
    {
        mFramesOf = namePrefix;
        mFrames.Clear();
        mIndex = 0;
        if (sprite.atlas == null) return;
        foreach (UISpriteData sd in sprite.atlas.spriteList)
            if (string.IsNullOrEmpty(namePrefix) || sd.name.StartsWith(namePrefix, System.StringComparison.Ordinal)) mFrames.Add(sd.name);
        // Shorter names sort first here, so a prefix followed by 2 comes before the same prefix
        // followed by 10, unlike NGUI, which sorts the frame names as plain strings.
        mFrames.Sort((a, b) => a.Length != b.Length ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b));
    }
}
