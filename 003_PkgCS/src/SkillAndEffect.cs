/*
 * Pairs a skill with one effect record and orders pairs by the effect's uBFrame, so an ascending
 * sort puts earlier-firing effects first: 3 against 7 compares as -1, equal frames as 0.
 */
using System; 

public class SkillAndEffect : IComparable<SkillAndEffect>
{
    public SkillInfo skill;
    public ResEffectCryptoInfo effect;
    public SkillAndEffect(SkillInfo s, ResEffectCryptoInfo e)
    {
        skill = s;
        effect = e;
    }
    public int CompareTo(SkillAndEffect info)
    {
        int result;
        if (effect.uBFrame > info.effect.uBFrame)
            result = 1;
        else if (effect.uBFrame < info.effect.uBFrame)
            result = -1;
        else
            result = 0;
        return result;
    }
}
