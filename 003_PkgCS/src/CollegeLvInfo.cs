/*
 * Shows a building's next-level panel with a pageable list of upcoming skills that CollegeMgr
 * returns for the current and max level. SetBuildInfo must run first. It caches the child objects,
 * wires the click handlers, resets paging to index 0 and fills the unlock label. UpdateInfo then
 * shows the icon of the skill at infoIndex and toggles the previous and next buttons. Clicking the
 * icon fills and opens the message panel from the current skill, and clicking that panel closes
 * it.
 */
using System.Collections.Generic;

public class CollegeLvInfo : BuildInfoEx
{
    int infoIndex;
    /// <summary>
    /// Replaced on every SetBuildInfo call. The paging and icon handlers index into it and assume
    /// it is non-empty.
    /// </summary>
    List<RESINFO.CLGSkillConfig> skillList = new List<RESINFO.CLGSkillConfig>();
    ushort bLevel;
    UnityEngine.GameObject btnLast;
    UnityEngine.GameObject btnNext;
    UnityEngine.GameObject msgObj;
    RESINFO.CLGSkillConfig skillInfo;
    UISprite Icon;

    public override void SetBuildInfo(BuildInfo info)
    {
        bLevel = info.Level;

        transform.FindChild("info/Level").GetComponent<UILabel>().text = "下一级 " + (info.Level + 1);

        btnLast = transform.FindChild("info/Last").gameObject;
        UIEventListener.Get(btnLast).onClick = OnClickLast;
        btnNext = transform.FindChild("info/Next").gameObject;
        UIEventListener.Get(btnNext).onClick = OnClickNext;
        msgObj  = transform.FindChild("info/Msg").gameObject;
        UIEventListener.Get(msgObj).onClick = OnClickMsg;
        Icon = transform.FindChild("info/Icon").GetComponent<UISprite>();
        UIEventListener.Get(Icon.gameObject).onClick = OnClickIcon;
        infoIndex = 0;
        skillList = SingleObj<CollegeMgr>.Inst.GetNextSkills(info.Level, info.MaxLv);
        if (skillList.Count > 0)
        {
            skillInfo = skillList[infoIndex];
            string strUnlock = "下";
            // The fixed prefix is kept when the first skill unlocks at the very next level;
            // otherwise the number is shown. For example, at level 4 a wUnlcokLv of 5 keeps the
            // prefix, while a wUnlcokLv of 7 shows "7".
            if (skillInfo.wUnlcokLv > (bLevel + 1))
                strUnlock = skillInfo.wUnlcokLv.ToString();
            Icon.gameObject.SetActive(true);
            transform.FindChild("info/Unlock").GetComponent<UILabel>().text = strUnlock + "级可解锁";
            UpdateInfo();
        }
        else
        {
            // With no skills, the paging buttons and icon are hidden, so their handlers, which
            // index skillList, cannot be clicked.
            transform.FindChild("info/Unlock").GetComponent<UILabel>().text = "暂未开放";
            btnLast.SetActive(false);
            btnNext.SetActive(false);
            Icon.gameObject.SetActive(false);
        }

        // The message panel starts hidden on each refresh and only opens through OnClickIcon.
        msgObj.SetActive(false);
    }

    void OnClickMsg(UnityEngine.GameObject obj)
    {
        msgObj.SetActive(false);
    }
    void OnClickIcon(UnityEngine.GameObject obj)
    {
        msgObj.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(skillInfo.szIcon);
        msgObj.transform.FindChild("Name").GetComponent<UILabel>().text = StringUtility.UTF8BytesToString(skillInfo.szName);
        msgObj.transform.FindChild("Desc").GetComponent<UILabel>().text = StringUtility.UTF8BytesToString(skillInfo.szDesc);
        msgObj.SetActive(true);
    }

    void OnClickLast(UnityEngine.GameObject obj)
    {
        // Clamping at 0 keeps UpdateInfo's index in range. UpdateInfo still runs so the button
        // visibility is refreshed.
        if (infoIndex > 0)
            infoIndex--;
        UpdateInfo();
    }
    void OnClickNext(UnityEngine.GameObject obj)
    {
        if (infoIndex < (skillList.Count - 1))
            infoIndex++;
        UpdateInfo();
    }

    /// <summary>
    /// Needs a non-empty skillList and an infoIndex inside it. With 3 skills and index 2, Last is
    /// shown and Next is hidden.
    /// </summary>
    void UpdateInfo()
    {
        btnLast.SetActive(infoIndex > 0);
        btnNext.SetActive(infoIndex < (skillList.Count - 1));
        skillInfo = skillList[infoIndex];
        Icon.spriteName = StringUtility.UTF8BytesToString(skillInfo.szIcon);
    }
}
