/*
 * A grid cell for a tower that isn't owned. It shows a blacked-out icon, a localized name, a type
 * sprite, and the held count of the tower's material item against mCallCount. OnReset caches the
 * TowerInfo, and OnClick uses it to open the detail form positioned on this tower among the
 * not-owned cards.
 */
using Assets.Scripts.Common;
using PkgCS;
using System.Linq;
using UnityEngine;

public class TowerBagNotOwnedItemSlot : UIItemSlot
{
    public UISprite spr_icon;
    public UILabel lbl_name;
    public UISlider sl_percent;
    public UILabel lbl_percent;
    public UISprite spr_towertype;
    private TowerDataManager.TowerInfo info;

    protected override void OnReset()
    {
        base.OnReset();
        this.info = this.GetItemData<TowerDataManager.TowerInfo>();
        if (this.info != null)
        {
            this.lbl_name.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(this.info.BaseInfo.aszName));
            this.spr_icon.color = UnityEngine.Color.black;
            this.spr_icon.spriteName = StringUtility.UTF8BytesToString(this.info.BaseInfo.szIconBig);
            // The fill is held material divided by mCallCount; for example, 15 held of 30 gives
            // 0.5. The float cast makes this a floating-point division.
            this.sl_percent.value = ((float) SingleObj<ItemMgr>.Inst.GetItemCount(this.info.BaseInfo.mMatId)) / this.info.BaseInfo.mCallCount;
            this.lbl_percent.text = SingleObj<ItemMgr>.Inst.GetItemCount(this.info.BaseInfo.mMatId) + "/" + this.info.BaseInfo.mCallCount;
            this.spr_towertype.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerTypeSprite(this.info.BaseInfo.mPropertyType);
        }
    }

    private void OnClick()
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_selected");
        if (this.info != null)
        {
            MonoSingleton<FormManager>.Instance().SwitchForm("TowerDetailForm");
            System.Collections.Generic.List<CardBase> notOwnedTowerCards = CardPack.GetNotOwnedTowerCards();
            // The index is the number of not-owned cards before the first one with this ResID. The
            // last argument is false here, where the owned slot passes true.
            TowerDetailForm.Instance.ShowTowerDetail(notOwnedTowerCards, notOwnedTowerCards.TakeWhile<CardBase>(card => (card.ResID != this.info.BaseInfo.wId)).Count<CardBase>(), false);
        }
    }
}
