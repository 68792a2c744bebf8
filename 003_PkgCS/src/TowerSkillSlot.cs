/*
 * One skill cell in the tower popup's grid. On reset, it resolves its entry's skill group to the
 * group's main skill and shows that skill's icon. A locked entry gets a black icon with the lock
 * sprite shown. On click, it asks TowerSkillForm.Instance for the tooltip, then flips its
 * selection marker toward the side the tooltip took.
 */
using LuaInterface;
using UnityEngine;

public class TowerSkillSlot : UIItemSlot
{
    public UISprite spr_icon;
    public UISprite spr_lock;

	private TowerSkillInfo info;

    /// <summary>
    /// Stays null when the entry, its group or its skill can't be resolved, and a null here makes
    /// clicks do nothing.
    /// </summary>
    private ResSkillCryptoInfo skillData;

	protected override void OnReset()
	{
		base.OnReset ();

        skillData = null;

		info = this.GetItemData<TowerSkillInfo>();
		if (info != null)
		{
			RESINFO.ResSkillGroupConfig rsgc = ResDataSingleton<SkillDataManager>.Instance().GetResSkillGroupConfigById(info.groupId);
			if (rsgc != null)
			{
                skillData = ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById(rsgc.dwMainSkillId);
				if (skillData != null)
				{
					spr_icon.spriteName = StringUtility.UTF8BytesToString(skillData.szSkillIcon);
				}

				if (info.isLock)
				{
					this.spr_lock.gameObject.SetActive(true);
					this.spr_icon.color = Color.black;
				}
				else
				{
					this.spr_lock.gameObject.SetActive(false);
					this.spr_icon.color = Color.white;
				}
			}
		}
	}

    public override void DoAwake()
    {
        base.DoAwake();
        UIEventListener.Get(gameObject).onClick = OnSkillClick;
    }

    void OnSkillClick(GameObject btn)
    {
        if (skillData == null )
            return;

        if (TowerSkillForm.Instance != null)
        {
            // 根据最后现实的Y坐标是不是大于0来判断方向
            if (TowerSkillForm.Instance.SkillTipShow(skillData ))
            {
                // True means the tooltip went above, so the marker points up at y 50; otherwise
                // the marker is mirrored vertically at y -50.
                mSelectSprite.transform.localScale = new Vector3( 1, 1, 1);
                mSelectSprite.transform.localPosition = new Vector3(0, 50, 0);

            }
            else
            {
                mSelectSprite.transform.localScale = new Vector3(1, -1, 1);
                mSelectSprite.transform.localPosition = new Vector3(0, -50, 0);
                
            }
    
            OnClick();

        }
    }
}

public class TowerSkillInfo : UIItemData
{
	public uint groupId;
	public bool	isLock;
}
