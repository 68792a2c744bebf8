/*
 * Defaults: follows position, shows a background, lasts 0.8 and moves a distance of 50.
 */
using UnityEngine;
/// <summary>
/// 描述飘字显示信息的类
/// </summary>
public class ShowStyleData
{
    public bool followPosition = true;
    public bool showBg = true;
    public float duration = 0.8f;
    public int moveDestance = 50;
}
