/*
 * Builds a row of activity entries from the MainActivityInfo table and sends the player to the
 * chosen mode. Awake caches a template entry and its list container. OnOpen loads the table once
 * into InfoList, then clones or reuses one entry per activity, greys out the ones above the
 * player's level and wires clicks. Clicks go to OnClickActively, which looks up the entry by its
 * GameObject name and dispatches on that key. The back shortcut and the Escape key both go to
 * OnClickBack, which either loads the "cjtest" scene or pops this form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Framework;
using Assets.Scripts.Common;
using UnityEngine;
using RESINFO;
using Assets.Scripts.UI;
using Assets.Scripts.Framework.ResDataModule;
using LuaFramework;
using Assets.Scripts.Info;
using PkgCS;

public class ActivelyForm : Form
{
    /// <summary>
    /// Template entry; it is hidden in OnOpen, so its clones start inactive until each is filled
    /// and shown.
    /// </summary>
    GameObject gActive;
    GameObject gList;
    /// <summary>
    /// Rows keyed by wIndex as a string; this must match the entry GameObject names, which
    /// OnClickActively uses for lookup.
    /// </summary>
    Dictionary<string, MainActivityInfo> InfoList = new Dictionary<string, MainActivityInfo>();

    private void Awake()
    {
        gActive = transform.FindChild("List/Actively").gameObject;
        gList = transform.FindChild("List").gameObject;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_MAINACTIVELY;
    }

    protected override void OnOpen()
    {
        gActive.SetActive(false);
        MonoSingleton<FormManager>.Instance().PushShortcut(gameObject, OnClickBack, false, true);

        // The table is read only on the first open. A duplicate wIndex keeps the first row seen.
        if (InfoList.Count < 1)
        {
            MainActivityInfo[] infos = Singleton<ResDataModule>.Instance().GetTdrData<MainActivityInfo>("MainActivityInfo.bin", null);
            foreach (MainActivityInfo info in infos)
            {
                if (!InfoList.ContainsKey(info.wIndex.ToString()))
                {
                    InfoList.Add(info.wIndex.ToString(), info);
                }
            }
        }

        uint nlv = Singleton<PlayerGameInfo>.Instance().Level.Value;
        GameObject go = null;
        int add = 0;
        ResTexture res = null;
        foreach (MainActivityInfo info in InfoList.Values)
        {
            // An entry already named after this index is reused, so reopening the form updates
            // existing entries instead of adding new ones.
            Transform ta = Util.Get<Transform>(gList.transform, info.wIndex.ToString());
            if (null != ta)
                go = ta.gameObject;
            else
                go = UnityEngine.Object.Instantiate(gActive) as GameObject;
            go.transform.parent = gList.transform;
            go.transform.localRotation = Quaternion.Euler(Vector3.zero);
            go.transform.localScale = Vector3.one;
            // Entries sit 260 units apart from x = -390, e.g. the fourth entry (add = 3) lands at
            // 390.
            go.transform.localPosition = new Vector3(-390 + 260 * add, 0, 0);
            go.name = info.wIndex.ToString();

            UILabel lab = go.transform.FindChild("Name").GetComponent<UILabel>();
            lab.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(info.szName));

            res = Util.LoadTextureImmediate(StringUtility.UTF8BytesToString(info.szImage));
            UITexture tex = go.GetComponent<UITexture>();
            // Locked activities (unlock level above the player's level) are tinted black, and the
            // name background copies this tint.
            tex.color = (info.wUnlockLv > nlv) ? Color.black : Color.white;
            tex.mainTexture = res.texture;

            UISprite bg = lab.transform.FindChild("BG").GetComponent<UISprite>();
            bg.color = tex.color;

            UILabel levelLab = go.transform.FindChild("Level").GetComponent<UILabel>();
            levelLab.text = info.wUnlockLv + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("级解锁");
            // The "unlocks at level" label is shown only while the activity is still locked.
            levelLab.gameObject.SetActive(info.wUnlockLv > nlv);

            go.SetActive(true);
            UIEventListener.Get(go).onClick = OnClickActively;

            add++;
        }
        UIScrollView view = gList.GetComponent<UIScrollView>();
        // Scrolling is enabled only when more than four entries were built.
        if (add > 4)
            view.enabled = true;
        else
            view.enabled = false;

        // 引导相关
        MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)TutorialPointsTypeEnum.GO_ACTIVE_LEAVE, (int)GetFormType(), 0);
        MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)TutorialPointsTypeEnum.NEWBE_TUTORIAL_PROGRESS, (int)GetFormType(), 0);
    }

    protected override void Update()
    {
        base.Update();

        // Escape is routed through the same back handler as the shortcut, with a null button.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(this.GetFormType()))
        {
            OnClickBack(null);
        }
    }

    void OnClickBack(GameObject btn)
    {
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)TutorialPointsTypeEnum.CLICK_ANY_COMPONENT, (int)GetFormType(), 0);

        // Outside the "cjtest" scene, going back sets the game mode, resets KingData.FlagCopy and
        // loads that scene with the loading form. Inside it, going back only pops this form.
        if (Application.loadedLevelName != "cjtest")
        {
            CurrentLevelInfo.GameMode = (int)GAME_MODE.GAME_MODE_TEST;

            KingData.Instance.FlagCopy = 0;

            SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", null, false, "LoadingForm");
        }
        else
            MonoSingleton<FormManager>.Instance().PopForm();
    }

    void OnClickActively(GameObject btn)
    {
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)TutorialPointsTypeEnum.CLICK_ANY_COMPONENT, (int)GetFormType(), 0);

        // The entry's name is its wIndex key, set in OnOpen; unknown names return without doing
        // anything.
        string name = btn.name;
        MainActivityInfo info = null;
        InfoList.TryGetValue(name, out info);
        if (info == null)
            return;

        uint nlv = Singleton<PlayerGameInfo>.Instance().Level.Value;
        // Locked entries still react to clicks but only show a tip with the required level, and
        // skip the click sound.
        if (info.wUnlockLv > nlv)
        {
            FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("战队等级{0}级解锁"),info.wUnlockLv), null);
            return;
        }
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Keys "2" and "3" send the same request with arguments 2 and 1. Key "4" pushes
        // AnabasisForm and shows it only if its instance exists. Any other key does nothing.
        switch (name)
        {
            case "1":	//PVP-DOTA
                PvpDotaForm.PopPvpDotaForm();
                break;
            case "2":
                VelneVia.Instance.SeedCsKingOpenReq(2);
                break;
            case "3":
                VelneVia.Instance.SeedCsKingOpenReq(1);
                break;
            case "4":	//冒险副本
                MonoSingleton<FormManager>.Instance().PushForm("AnabasisForm", true);
                if (AnabasisForm.Instance != null)
                    AnabasisForm.Instance.ShowAnabasis();
                break;
            default:
                break;
        }

    }
}
