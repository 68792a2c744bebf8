using UnityEngine;

/// <summary>
/// Where a level-up gain flies to: the counter icon and label of the shortcut bar, its value
/// before the gain, and the look of the flying icon.
/// </summary>
public class TargetData
{
    public string targetName;
    public string targetAtlasName;
    public string targetSpriteName;
    public UISprite targetSprite;
    public UILabel targetLabel;
    public uint targetLabelVlaue;
    public Vector3 targetPosition;
    public bool needSpecialProcess;
}
