/*
 * Shows a tower card in a slot. Init caches the Icon, Frame, stars and Level children, and SetInit
 * then fills those cached references from a card, so Init must run first.
 */
using PkgCS;
using UnityEngine;

	public class CardSlot : MonoBehaviour
	{
			public virtual void Init()
			{
				this.Icon = base.transform.Find("Icon").GetComponent<UISprite>();
				this.Frame = base.transform.Find("Frame").GetComponent<UISprite>();
				this.star = base.transform.Find("stars").gameObject;
				this.HeroLevel = base.transform.Find("Level").GetComponent<UILabel>();
			}

			public virtual void SetInit(TowerCard card)
			{
				this.Icon.atlas = SingleObj<ItemMgr>.Inst.GetItemAtlas(ITEM_TYPE.ITEM_TYPE_CARD_TOWER);
				this.Icon.spriteName = card.IconBig;
				this.Frame.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eFight);
				this.Frame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(card.EnhanceLevel);
				NGUITools.SetActive(this.HeroLevel.gameObject, true);
				this.HeroLevel.text = card.Level.ToString();
				// Star i stays visible only while i < StarLevel, so a StarLevel of 3 shows the
				// first three stars of the stars child and hides the rest.
				for (int i = 0; i < base.transform.FindChild("stars").childCount; i++)
				{
					this.star.transform.GetChild(i).gameObject.SetActive(i < card.StarLevel);
				}
			}

			public int starsNum;

			public UISprite Icon;

			public UISprite Frame;

			public GameObject star;

			public UILabel HeroLevel;
	}
