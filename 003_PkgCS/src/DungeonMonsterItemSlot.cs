/*
 * Monster slot for a dungeon level list. OnReset takes the slot's LevelMonsterInfo and sets its
 * icon and frame, and pressing the slot fills and shows a detail panel that hides again on
 * release.
 */
using System.Xml.Serialization;
using Assets.Scripts.Common;
using UnityEngine;

public class DungeonMonsterItemSlot : UIItemSlot {

    public UISprite spr_icon;
    public UISprite spr_frame;

    private LevelMonsterInfo _info;

    public GameObject MonsterInfoPanel;
    public UILabel lbl_desc;
    public UILabel lbl_name;

    public UISprite spr_littleIcon;
    public UISprite spr_littleFrame;

    protected override void OnReset() {
        base.OnReset();
        _info = GetItemData<LevelMonsterInfo>();
        // With no data, the sprites keep whatever they showed before and the panel is not reset.
        if (_info == null) return;
        NGUITools.SetActive(MonsterInfoPanel, false);
        spr_icon.spriteName = StringUtility.UTF8BytesToString(_info.szIcon);
        spr_frame.spriteName = StringUtility.UTF8BytesToString(_info.szFrame);
    }

    //怪物长按显示详情
    void OnPress(bool bPress) {
        // OnPress receives NGUI's press message; slots with no data ignore it.
        if (_info == null) return;
        if (bPress) {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
            NGUITools.SetActive(MonsterInfoPanel, true);
            lbl_desc.text = StringUtility.UTF8BytesToString(_info.szDesc);
            lbl_name.text = StringUtility.UTF8BytesToString(_info.szName) + "\nLv." + _info.wLevel + "    [EE0000]" +
                StringUtility.UTF8BytesToString(_info.szType) + "[-]";
            spr_littleIcon.spriteName = StringUtility.UTF8BytesToString(_info.szIcon);
            spr_littleFrame.spriteName = StringUtility.UTF8BytesToString(_info.szFrame);
        }
        else
        {
            NGUITools.SetActive(MonsterInfoPanel,false);
        }
    }
}
