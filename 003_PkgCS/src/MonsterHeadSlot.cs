/*
 * Renders one monster head in a grid. Awake caches the level label, star grid and two sprites from
 * child objects named out_*. OnReset runs when the slot gets new item data: it reads a
 * MonsterHeadInfo and sets the level, stars, icon and frame from it.
 */
using UnityEngine;

public class MonsterHeadSlot : UIItemSlot
{
    private UILabel _lblLevel;
    private UIGrid _gridStar;
    private UISprite _sprFrame;
    private UISprite _sprIcon;
    private MonsterHeadInfo _monsterInfo;
   public UILabel lblLevel{ get { return _lblLevel; } }
   public UIGrid gridStar{ get { return _gridStar; } }
   public UISprite sprFrame{ get { return _sprFrame; } }
   public UISprite sprIcon{ get { return _sprIcon; } }
	private void DoRegisterItem()
	{
			_lblLevel = Util.Get<UILabel>(this.gameObject,"out_lblLevel");
			_gridStar = Util.Get<UIGrid>(this.gameObject,"out_gridStar");
			_sprFrame = Util.Get<UISprite>(this.gameObject,"out_sprFrame");
			_sprIcon = Util.Get<UISprite>(this.gameObject,"out_sprIcon");
	}
    private void Awake()
    {
        DoRegisterItem();
    }
    protected override void OnReset()
    {
        base.OnReset();
        // With no MonsterHeadInfo attached, the method returns before touching any widget, so the
        // slot keeps whatever it showed before.
        _monsterInfo = GetItemData<MonsterHeadInfo>();
        if (_monsterInfo == null)
            return;

        if (_monsterInfo.MonsterLevel>0)
        {
            lblLevel.gameObject.SetActive(true);
            lblLevel.text = _monsterInfo.MonsterLevel.ToString();

        }
        else
        {
            lblLevel.gameObject.SetActive(false);
        }

        if (_monsterInfo.MonsterStarLevel > 0)
        {
            gridStar.gameObject.SetActive(true);
            for (int i = 0; i < gridStar.transform.childCount; i++)
            {
                // Star child i is shown when i < MonsterStarLevel; a star level of 3 activates
                // children 0, 1 and 2 and hides the rest.
                NGUITools.SetActive(gridStar.transform.GetChild(i).gameObject, (_monsterInfo.MonsterStarLevel - 1 >= i));
            }
            gridStar.repositionNow = true;
                
        }
        else
        {
            gridStar.gameObject.SetActive(false);
        }
        
        sprIcon.spriteName = _monsterInfo.HeadSpriteName;
        // The frame sprite name comes from the tower data manager's enhance-level icon, looked up
        // by the monster's quality.
        sprFrame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(_monsterInfo.MonsterQuaility);
    }
}
