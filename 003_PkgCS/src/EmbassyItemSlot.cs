/*
 * Fills one row of the embassy level table from an EmbassyUpData: level, team count, help count
 * and per-help time. The state sprite is visible only on the row whose level equals the building's
 * current level.
 */
using UnityEngine;
using Assets.Scripts.UI;


public class EmbassyItemSlot :  UIItemSlot {

	public UILabel lbl_Level = null;
	public UILabel lbl_HeroNum = null;
	public UISprite spr_State = null;
    public UILabel   lbl_helpNum = null;
    public UILabel lbl_helpTime = null;
	protected override void OnReset()
	{
		base.OnReset();
		EmbassyUpData data = GetItemData<EmbassyUpData>();
		if(data != null)
		{
			spr_State.gameObject.SetActive(data.currentLevel == data.config.wLevel);
			lbl_Level.text = data.config.wLevel.ToString();
			lbl_HeroNum.text = data.config.dwTeamNum.ToString();
            lbl_helpNum.text = data.config.dwHelpNum.ToString();
            lbl_helpTime.text = string.Format("{0}s/次", data.config.dwLessTime);
		}
	}
}
