/// <summary>
/// On press, shows the detail form's skill tip beside this slot; on release, hides it.
/// </summary>
public class ArmySkillExSlot:ArmySkillBaseSlot
{
    protected override void OnSkillPress(ArmySkillData skillData, bool press)
    {
        base.OnSkillPress(skillData, press);

        if(press)
            ArmyDetailForm.Instance.ShowSkillTip(skillData, transform);
        else
        {
            ArmyDetailForm.Instance.EnabelSkillTip(false);
        }
    }
}
