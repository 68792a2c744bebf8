/*
 * Shows in a panel the build-up configs that CityMgr lists for a building's type at the next
 * level, one at a time, with previous and next buttons. SetBuildInfo must run first: it wires the
 * buttons, fetches the list and hides the whole panel when the list is empty. OnClickLast and
 * OnClickNext move infoIndex, and UpdateInfo redraws the icon and the button visibility.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 剧情关卡操作界面上的关卡信息类
/// </summary>
public class MainCityLvInfo : BuildInfoEx
{
    /// <summary>
    /// Position in buildUPs; the click handlers keep it within [0, Count - 1].
    /// </summary>
    private int infoIndex = 0;
    private ushort bLevel;
    /// <summary>
    /// UI组件
    /// </summary>
    GameObject btnLast;
    GameObject btnNext;
    GameObject msgObj;
    UISprite Icon;

    List<RESINFO.BuildUpConfig> buildUPs;

    /// <summary>
    /// 初始化关卡信息
    /// </summary>
    /// <param name="info">关卡级别的基本信息</param>
    public override void SetBuildInfo(BuildInfo info)
    {
        bLevel = info.Level;
        base.transform.FindChild("info/Level").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("解锁建筑");

        btnLast = base.transform.FindChild("info/Last").gameObject;
        UIEventListener.Get(btnLast).onClick = this.OnClickLast;
        btnNext = base.transform.FindChild("info/Next").gameObject;
        UIEventListener.Get(btnNext).onClick = this.OnClickNext;
        msgObj = base.transform.FindChild("info/Msg").gameObject;

        Icon = base.transform.FindChild("info/Icon").GetComponent<UISprite>();

        infoIndex = 0;
        // The list is requested for the level after the current one.
        buildUPs = SingleObj<CityMgr>.Inst.GetTypesLimitWith(info.Type, (short)(info.Level + 1));
        if (buildUPs.Count > 0)
        {
            this.gameObject.SetActive(true);

            Icon.gameObject.SetActive(true);
            base.transform.FindChild("info/Unlock").GetComponent<UILabel>().text = "";
            // UpdateInfo runs only when the list is not empty, because it indexes buildUPs
            // directly.
            this.UpdateInfo();
        }
        else
        {
            base.transform.FindChild("info/Unlock").GetComponent<UILabel>().text = "";
            btnLast.SetActive(false);
            btnNext.SetActive(false);
            Icon.gameObject.SetActive(false);
            this.gameObject.SetActive(false);
        }

        msgObj.SetActive(false);
    }

    void OnClickLast(GameObject obj)
    {
        if (infoIndex > 0)
            infoIndex--;

        this.UpdateInfo();
    }

    void OnClickNext(GameObject obj)
    {
        if (infoIndex < buildUPs.Count - 1)
            infoIndex++;

        this.UpdateInfo();
    }

    /// <summary>
    /// Example with three entries: index 0 hides Last and shows Next, index 1 shows both, and index
    /// 2 hides Next. The icon name is decoded from the config's UTF-8 bytes.
    /// </summary>
    void UpdateInfo()
    {
        btnLast.SetActive(infoIndex > 0);
        btnNext.SetActive(infoIndex < buildUPs.Count - 1);

        RESINFO.BuildUpConfig buildUp = buildUPs[infoIndex];
        Icon.spriteName = StringUtility.UTF8BytesToString(buildUp.szIcon);
    }
}
