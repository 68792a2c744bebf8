/*
 * Shows a clickable tip icon over a main-city building and acts on it when tapped. Init finds the
 * building's transform by its position under the main-city root, picks the icon by building type
 * and registers the tip with LevelMgr at that point. A click or drag-over hides the tip, then
 * collects a finished forge item for the furnace or answers every help request for the embassy.
 * OnDestroy removes the LevelMgr entry.
 */
using PkgCS;
using UnityEngine;
using Assets.Scripts.Common;
using LuaFramework;

public class BuildingTips : MonoBehaviour
{
    Vector3 vPos = Vector3.zero;
    /// <summary>
    /// Icon frame size and icon offset applied on every Init.
    /// </summary>
    int _iconFrameWidth = 90;
    int _iconFrameHeigh = 90;
    Vector3 _iconPos = new Vector3(0, 17, 0);

    BuildInfo Info;
    private ushort ahp;
    public ushort tipsPos { get { return ahp; } set { this.ahp = value; } }
    public void Init(ushort pos)
    {
        
        // Without the main-city root the tip hides itself and is never registered.
        GameObject map = GameObject.Find(SAConst.MainCityBuildRoot);

        if (map == null)
        {
            gameObject.SetActive(false);
            return;
        }
        
        this.tipsPos = pos;
        // Building anchors are children named by their position, e.g. position 12 is the child
        // "12".
        Transform trans = map.transform.FindChild(pos.ToString());
        vPos = trans.position;
            
        ///////////icon
        bool isSizeNeedModify = true; //建筑tips icon是否需要调整size
        UISprite sprite = transform.FindChild("info/Icon").GetComponent<UISprite>();
        sprite.transform.localPosition = _iconPos;
        UISprite spriteFrame = sprite.transform.FindChild("IconFrame").GetComponent<UISprite>();
        spriteFrame.gameObject.SetActive(false);
        spriteFrame.width = _iconFrameWidth;
        spriteFrame.height = _iconFrameHeigh;
        
        UIEventListener.Get(sprite.gameObject).onClick = this.OnClickTips;
        // Dragging over the icon counts as a click.
        UIEventListener.Get(sprite.gameObject).onDragOver = this.OnClickTips;
        // With no BuildInfo at this position the icon keeps its prefab sprite, the tip is not
        // registered and Info stays null.
        if (SingleObj<CityMgr>.Inst.BuildInfoList.TryGetValue(pos, out Info))
        {
            switch (Info.Type)
            {
                case BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL:
                    {   //医院
                        sprite.spriteName = "interface_415";
                    }
                    break;
                case BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE:
                    {//锻造炉
                        ForgingMgr ForgingMgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>();
                        // Before forging completes the furnace icon keeps whatever sprite it
                        // already had.
                        if (ForgingMgr.CheckIsCompleteState())
                        {
                            RESINFO.ResItemConfig item = SingleObj<ItemMgr>.Inst.GetItemConfig(ForgingMgr.ForgingNetData.dwResID, true);
                            if (item != null)
                            {
                                sprite.atlas = SingleObj<ItemMgr>.Inst.GetItemAtlas((ITEM_TYPE)item.dwItemtpye);
                                sprite.spriteName = StringUtility.UTF8BytesToString(item.szIcon);
                                // The item icon sits 20 inside the 90 frame on each axis, 70 by
                                // 70.
                                sprite.width = spriteFrame.width - 20;
                                sprite.height = spriteFrame.height - 20;
                                isSizeNeedModify = false;
                                spriteFrame.gameObject.SetActive(true); 
                                MonoSingleton<LuaManager>.Instance().TriggerTutorial(23, 15, 0);
                            }
                        }
                    }
                    break;
                case BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY:
                    {   //大使馆
                        sprite.spriteName = "interface_627";
                        sprite.width = sprite.width- 20;
                        sprite.height = sprite.height-20;
                        spriteFrame.gameObject.SetActive(true);
                    }
                    break;
                default:
                    {
                        sprite.spriteName = "interface_001";
                    }
                    break;
            }

            // Every path except the forged-item icon resets the sprite to its native size.
            if (isSizeNeedModify)
                sprite.MakePixelPerfect();

            SingletonObj<LevelMgr>.Get().AddUIItem(this.transform, vPos, 20.0f);
        }    
    }
    void OnDestroy()
    {
        UIItemInScene item = SingletonObj<LevelMgr>.Get().FindUIItemByRoot(this.transform);
        if (null == item)
            return;
        SingletonObj<LevelMgr>.Get().RemoveUIItem(item);
    }

    public void OnClickTips(GameObject button)
    {
        // The tutorial ends and the tip hides even when Info is null.
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        gameObject.SetActive(false);
        if (Info == null)
            return;
        // Only the furnace and the embassy act on a click; other types just hide.
        switch (Info.Type)
        {
            case BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE:
                {
                    ForgingMgr ForgingMgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>();
                    ForgingMgr.CheckAndSendGetItem();
                }
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY:   //一键回应
                {
                    SingleObj<EmbassyHelpNet>.Inst.SeedHelpAll();
                }
                break;
        }
 
    }

}
