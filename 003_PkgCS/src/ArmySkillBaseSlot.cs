/*
 * Shows one skill icon from ArmySkillData and turns presses on the slot into calls to the virtual
 * OnSkillPress. That method does nothing here, and subclasses override it to react to the press.
 */
using UnityEngine;

public class ArmySkillBaseSlot:UIItemSlot
{
    private UISprite _sprSkillIcon;
    private UISprite _sprSelect;

    void Awake()
    {
        _sprSkillIcon = transform.FindChild("spr_icon").GetComponent<UISprite>();
        _sprSelect = transform.FindChild("sprSelected").GetComponent<UISprite>();
        _sprSelect.gameObject.SetActive(false);
        UIEventListener.Get(gameObject).onPress = OnSlotPress;

    }

    private void OnSlotPress(GameObject btn, bool pressd)
    {
        // Passes the data stored by the last reset, which is null if that reset found none.
        OnSkillPress(_skillData, pressd);
    }

    protected virtual void OnSkillPress(ArmySkillData skillData,bool press)
    {
          
    }

    private ArmySkillData _skillData;
    protected override void OnReset()
    {
        base.OnReset();

        _skillData = this.GetItemData<ArmySkillData>();

        if (_skillData == null)
            return;

        _sprSkillIcon.spriteName = _skillData.IconSpriteName;
    }
}
