/*
 * Previews, one at a time, the items that become forgeable at the next forging level, with left
 * and right buttons. UpdateUI reloads the next level's config dictionary from the forging manager
 * and redraws. It runs on Awake and, while the component is enabled, on each UpdateForgingData
 * message. _index is a position in the dictionary's enumeration order, and CheckIndex clamps it to
 * the range 0 to _maxData-1.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIForgingLvInfo : MonoBehaviour
{
    public GameObject _goBtnLeft;
    public GameObject _goBtnRight;
    public UILabel _lblLeve;
    public UISprite _spIcon;
    public UISprite _spFrame;
    ForgingMgr _mgr;

    Dictionary<int, RESINFO.ForgingCfg> _dicFgCfg;

    int _maxData = 0;
    int _index = 0;

    void Awake()
    {
        UIEventListener.Get(_goBtnLeft).onClick = OnBtnLeft;
        UIEventListener.Get(_goBtnRight).onClick = OnBtnRight;

        _mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>();

        _index = 0;

        UpdateUI();
    }

    void OnEnable()
    {
        SingleObj<GameMsgMrg>.Inst.RegMsg("UpdateForgingData", UpdateUI);
    }

    void OnDisable()
    {
        SingleObj<GameMsgMrg>.Inst.UnRegMsg("UpdateForgingData", UpdateUI);
    }


    void UpdateUI(object obj = null)
    {
        UpdateData();
        UpdateItem();
    }

    void UpdateData()
    {
        // If the manager returns null for the level, _maxData keeps its old value.
        _dicFgCfg = _mgr.GetForgingCfgByLevel(_mgr.Level + 1);
        if (_dicFgCfg != null)
            _maxData = _dicFgCfg.Count;
    }

    void UpdateItem()
    {
        string spName = "";
        string frameSpName = "";

        // An id with no item config leaves both sprite names empty, which blanks the icon and the
        // frame.
        int itemID = GetCurItemID();
        if (itemID != -1)
        {
            RESINFO.ResItemConfig itemCfg = SingleObj<ItemMgr>.Inst.GetItemConfig((uint)itemID);
            if (itemCfg != null)
            {
                _spIcon.atlas = SingleObj<ItemMgr>.Inst.GetItemAtlas((PkgCS.ITEM_TYPE)itemCfg.dwItemtpye);
                spName = StringUtility.UTF8BytesToString(itemCfg.szIcon);
                frameSpName = SingleObj<ItemMgr>.Inst.GetFrame((PkgCS.ITEM_QUALITY)itemCfg.dwColor, (PkgCS.ITEM_TYPE)itemCfg.dwItemtpye);
            }
        }


        _spIcon.spriteName = spName;
        _spFrame.spriteName = frameSpName;
        _lblLeve.text = string.Format("[FFB600]下一级[-] {0}", _mgr.Level + 1);

        CheckIndex();

        _goBtnLeft.SetActive(_index > 0);
        // Example: with 3 items and _index 2, only the left button shows; with 1 item, neither
        // shows.
        _goBtnRight.SetActive(_index < _maxData - 1);
    }

    int GetCurItemID()
    {
        int itemID = 0;
        if (_dicFgCfg == null)
            return itemID;
        int i = 0;
        // Walks the dictionary to the _index-th entry; if _index is past the end, the last entry's
        // id is returned.
        foreach (KeyValuePair<int, RESINFO.ForgingCfg> item in _dicFgCfg)
        {
            itemID = item.Value.iItemID;
            if (i == _index)
            {
                break;
            }
            i++;
        }
        return itemID;
    }

    void OnBtnLeft(GameObject go)
    {
        _index--;
        CheckIndex();
        UpdateItem();
    }

    void OnBtnRight(GameObject go)
    {
        _index++;
        CheckIndex();
        UpdateItem();
    }

    void CheckIndex()
    {
        // With _maxData 0, the first test gives -1 and the second lifts it back to 0.
        if (_index >= _maxData)
            _index = _maxData - 1;
        if (_index < 0)
            _index = 0;
    }
}
