/*
 * Level-up popup that compares the previous and current player level rows, showing the stamina
 * cap, hero level cap, boom value gain, stamina reward and any unlocked feature. Awake resolves
 * the labels by child path, with each Now label placed under its Last label. OnOpen reads rows N
 * and N-1 from the level table. Closing reports the level boom value change, closes the form and
 * triggers a tutorial check with the new level.
 */
using UnityEngine;
using Assets.Scripts.Common;
using RESINFO;
using Assets.Scripts.Framework.ResDataModule;

public class PlayerLvUpForm : Form
{
    private UILabel _lvLast;
    private UILabel _lvNow;
    private UILabel _powerReward;
    private UILabel _powerMaxLast;
    private UILabel _powerMaxNow;
    private UILabel _towerLvLast;
    private UILabel _towerLvNow;
    private UILabel _boomValueAdd;
    private UILabel _unlockFunction;
    private GameObject _btnClose;

    void Awake()
    {
        // These paths must match the prefab hierarchy; if a child is missing, FindChild returns
        // null and the GetComponent call throws.
        var info = transform.FindChild("background/info");
        _lvLast = info.FindChild("lvLast").GetComponent<UILabel>();
        _lvNow = info.FindChild("lvLast/Now").GetComponent<UILabel>();
        _powerMaxLast = info.FindChild("powerMaxLast").GetComponent<UILabel>();
        _powerMaxNow = info.FindChild("powerMaxLast/Now").GetComponent<UILabel>();
        _towerLvLast = info.FindChild("towerLvLast").GetComponent<UILabel>();
        _towerLvNow = info.FindChild("towerLvLast/Now").GetComponent<UILabel>();
        _boomValueAdd = info.FindChild("BoomValue").GetComponent<UILabel>();
        _unlockFunction = info.FindChild("unlock").GetComponent<UILabel>();
        _powerReward = info.FindChild("powerReward").GetComponent<UILabel>();
        _btnClose = transform.FindChild("background/1/btnClose").gameObject;
        UIEventListener.Get(_btnClose).onClick = OnClickClose;
    }

    protected override void OnOpen()
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_queue_upgrade");
        var lv = Singleton<PlayerGameInfo>.Instance().Level.Value;
        LevelData dataNow = ResDataSingleton<PlayerLevelDataManager>.Instance()[lv];
        LevelData dataLast = ResDataSingleton<PlayerLevelDataManager>.Instance()[lv-1];
        // If either row is missing, an error is logged and every label keeps its prefab value.
        if (dataNow == null)
        {
            ssLogger.LogError("PlayerLevelData Config is null level = " + lv);
            return;
        }
        if (dataLast == null)
        {
            ssLogger.LogError("PlayerLevelData Config is null level = " + (lv-1));
            return;
        }

        _lvLast.text = dataLast.iLv.ToString();
        _lvNow.text = dataNow.iLv.ToString();
        _powerMaxLast.text = dataLast.dwHeartRecoveryLimit.ToString();
        _powerMaxNow.text = dataNow.dwHeartRecoveryLimit.ToString();
        _towerLvLast.text = dataLast.dwHeroLevelLimit.ToString();
        _towerLvNow.text = dataNow.dwHeroLevelLimit.ToString();
        // The boom value label shows the difference between the two rows: 150 now and 100 before
        // gives 50.
        _boomValueAdd.text = (dataNow.dwBoomValue - dataLast.dwBoomValue).ToString();
        var str = StringUtility.UTF8BytesToString(dataNow.szSystemUnlock);
        // The unlock label is hidden when the current row has no unlock text.
        if (!string.IsNullOrEmpty(str))
        {
            _unlockFunction.gameObject.SetActive(true);
            _unlockFunction.text = str;
        }
        else
        {
            _unlockFunction.gameObject.SetActive(false);
        }
        _powerReward.text = dataNow.dwAwardHeart.ToString();
    }

    private void OnClickClose(GameObject button)
    {
        // The level boom value change is reported with type BVT_Level and 0 before the form
        // closes.
        SingleObj<BoomValueMgr>.Inst.OnBoomValueChange(BoomValueType.BVT_Level, 0);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        Form.SafeClose(GetFormType());
        // The tutorial trigger receives the current player level as its second argument.
        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(9, (int)Singleton<PlayerGameInfo>.Instance().Level.Value, 0);
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_PLAYERLVUP;
    }
}
