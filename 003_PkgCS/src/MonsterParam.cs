/*
 * Plain data holder for one monster's stats, AI, skills and triggers; nothing here checks or fills
 * the values. The arrays are created at full size with the object, so each EAttackExtType,
 * ResistanceType and skill index exists from the start.
 */
using System.Collections.Generic;

/// <summary>
/// 创建一个怪物所用的参数，由怪物表、召唤表或服务器数据填写，MonsterInfo 读取。
/// 攻击、防御、穿透数组以 EAttackExtType 为下标，抗性数组以 ResistanceType 为下标。
/// </summary>
public class MonsterParam
{
    public ushort BatchIndex;//批次中的序号
    public uint MonsterLevel;
    public string stName;
    public string IconName;
    public string aiName;
    public string meshName;
    public string bundleName;
    public EFSMAI ai;
    public int Category;//种族掩码
    /// <summary>
    /// Scale starts at 1, so an unset scale leaves the model at its own size.
    /// </summary>
    public float scale = 1f;

    /// <summary>
    /// Hp and MaxHp are set separately; nothing here keeps Hp at or below MaxHp.
    /// </summary>
    public int Hp;
    public int MaxHp;
    public List<int> HpIncParam;//按批次递增的血量，空表示不递增
    public float Speed;
    public float sightRange;
    public float attackRage;
    public int AttackPoint;
    public int AttackInterval;
    public int AttackPercent;
    public int iBuffHit;
    public int physicalCrit;
    public int magicalCrit;
    public int GetCoin;
    public int GetTime;
    public int FleeHpPercent;
    public float FleeSpeed;
    public int IQ;
    public int ActivityTime;//存活时间（秒），0 为不限
    public bool AutoCampGroup;

    public int[] AttackExts = new int[(int)EAttackExtType.eHitTypeMax];
    public int[] DefenceExts = new int[(int)EAttackExtType.eHitTypeMax];
    public int[] AttackExtsPenetration = new int[(int)EAttackExtType.eHitTypeMax];
    public int[] ResistanceExts = new int[(int)ResistanceType.EMAX];
    public uint[] skillList = new uint[ResSkillCryptoInfo.MaxSkillNum];
    /// <summary>
    /// Three trigger slots, which start as zeroed structs because FsmTrigger is a value type.
    /// </summary>
    public FsmTrigger[] tri = new FsmTrigger[3];
}
