/*
 * Monster grid slot and its data. OnReset sets the icon, frame and description from Monsterdata
 * and hooks a press on the icon, so holding the icon shows the tips object and releasing it hides
 * it again.
 */
#region

using Assets.Scripts.Common;
using PkgCS;
using RESINFO;
using UnityEngine;

#endregion

/// <summary>
/// Filled by MapDetailForm.RefreshMonsterInfos; szname and szfarme are sprite names, not display
/// text.
/// </summary>
public class Monsterdata : UIItemData
{
    public string szname;
    public string szfarme;

    public string decs;
}

public class MonsterSlot : UIItemSlot
{
    #region Member

    public UISprite icon;
    public UISprite farme;

    public UILabel Decs;

    public UnityEngine.GameObject tips;

    #endregion

    protected override void OnReset()
    {
        base.OnReset();

        Monsterdata data = GetItemData<Monsterdata>();
        if (data == null)
            return;
        icon.spriteName = data.szname;
        farme.spriteName = data.szfarme;
        Decs.text = data.decs;
        UIEventListener.Get(icon.gameObject).onPress = OnTouch;
    }

    /// <summary>
    /// press is true on touch down and false on release, so the tips object is visible only while
    /// the icon is held.
    /// </summary>
    public void OnTouch(GameObject button, bool press)
    {
        if (press)
            NGUITools.SetActive(tips.gameObject, true);
        else
            NGUITools.SetActive(tips.gameObject, false);
    }
}
