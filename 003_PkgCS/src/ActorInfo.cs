/*
 * Base combat record for an actor: it stores HP, shield and the raw battle stats, and leaves every
 * other stat, skill and state lookup to subclasses through abstract getters. HP writes go through
 * the Hp property, which either applies them with SetHp or, when CanChangeHp is false, only
 * reports the would-be change through OnHpChange. SetHp clamps the value and pushes it to the
 * linked Actor3D's health bar, the boss form and the actor's own HP update, so SetPawn must have
 * linked an actor before HP changes.
 */
using UnityEngine; 
using System.Collections.Generic;

public abstract class ActorInfo
{
    /// <summary>
    /// Actor this record drives; set through SetPawn and read by SetHp for the health bar, camp and
    /// AI checks.
    /// </summary>
    public Actor3D actor; 

    bool lead = false; 
	public long hp; 
	public long maxHp; 
	public int shield; 
	public int attack; 
	public int armor;
	public int hit; 
	public int dodge; 
	public int crit; 
	public int immune;

	public int[] damageEx = new int[9];
	public int[] antiDamage = new int[9];
	public int[] ResistanceEx = new int[5];
    public int backCnt = 0;
    /// <summary>
    /// When false, the Hp setter leaves hp untouched and only raises OnHpChange.
    /// </summary>
    public bool CanChangeHp = true;

	public float attackRange = 0f;
	public float AlertRange = 0f;

	public HPChange OnHpChange;

	public long Hp
	{
		get
		{
			return hp;
		}
		set
		{
			// Blocked writes report old minus new, so a hit that would take Hp from 100 to 70
			// raises OnHpChange(30) while hp stays 100.
			if (CanChangeHp)
				SetHp(value);
			else if (null != OnHpChange)
				OnHpChange(Hp - value);
		}
	}

    public void SetHp(long value)
    {
        // Kept to report the signed change at the end: going from 50 to -20 clamps hp to 0 and
        // reports 0 - 50 = -50, not -70.
        long previousHp = hp;
        hp = value;

        if (hp <= 0) { hp = 0; }

        // Non-boss actors get a top health bar created when they have none or it is hidden; bosses
        // are shown on BossForm instead.
        if (null != actor && (null == actor.xuetiaoPrefab || !actor.xuetiaoPrefab.gameObject.activeSelf)
            && actor.actorInfo.GetFsmAI() != EFSMAI.Bose)
            actor.InitTopXueTiao();
        if (actor != null && actor.xuetiaoPrefab != null)
        {
            // Stamps the level frame of this HP change on the actor.
            actor.lastUpdateHpTime = SingletonObj<LevelMgr>.Get().nowLevelFrame;
            // Bar fill is the fraction hp/maxHp, e.g. 30 of 120 gives 0.25.
            actor.xuetiaoPrefab.SetXueTiao(hp / (float)(maxHp));
            if (null != FightForm.Instance)
                FightForm.Instance.ResetSkillXieTiao();
        }
        if (actor.actorInfo.GetFsmAI() == EFSMAI.Bose)
        {
            if (null != Assets.Scripts.Scripts3D.GUI.Boss.BossForm.Instance)
            {
                Assets.Scripts.Scripts3D.GUI.Boss.BossForm.Instance.SetProgress((float)hp / (float)maxHp);
            }
        }
        // Only camp 0 and player summons get UpdateHp with the signed delta.
        if (((int)actor.GetSelfCamp()) == 0
            || actor.GetSelfCamp() == EActorCamp.ePlayerSummonCamp)
            actor.UpdateHp(hp - previousHp);
    }
	public int Shield
	{
		get
		{
			return shield;
		}
		set
		{
			shield = value;
		}
	}
	public int Attack
	{
		get
		{
			return attack;
		}
		set
		{
			attack = value;
		}
	}
	public int Hit
	{
		get
		{
			return hit;
		}
		set
		{
			hit = value;
		}
	}

	public int Dodge
	{
		get
		{
			return dodge;
		}
		set
		{
			dodge = value;
		}
	}
	
	public int Crit
	{
		get
		{
			return crit;
		}
		set
		{
			crit = value;
		}
	}

	public int Immune
	{
		get
		{
			return immune;
		}
		set
		{
			immune = value;
		}
	}

    /// <summary>
    /// Everything abstract below is supplied by subclasses; only FGetCategorys, SetPawn, Serialize
    /// and Reset have bodies here.
    /// </summary>
    public abstract float GetSpeed();
	public abstract string GetMeshName();
	public abstract string GetAIName();
	public abstract uint[] GetSkills();
	public abstract float GetSightRange();
	public abstract float GetScale();
	public abstract int GetAttackPoint();
	public abstract int GetCoin();
	public abstract int GetAttackExt(EAttackExtType type);
	public abstract int GetDefenceExt(EAttackExtType type);
	public abstract int GetAttackExtPenetration(EAttackExtType type);
	public abstract int GetResistanceExt(ResistanceType type);
	public abstract int GetSpecialAttack(MonsterCategory type);
	public abstract float GetSkillAttribute(ResSkillCryptoInfo skillData, EAttributeType type);
	public abstract float GetSkillPhysicalCrit(ResSkillCryptoInfo skillData);
	public abstract float GetSkillMagicalCrit(ResSkillCryptoInfo skillData);
	public abstract float GetSkillHaste(ResSkillCryptoInfo skillData);
	public abstract float GetSkillCastRate(ResSkillCryptoInfo skillData);
	public abstract float GetSkillAttackExt(ResSkillCryptoInfo skillData, EAttackExtType type);
	public abstract float GetSkillDefenceExt(ResSkillCryptoInfo skillData, EAttackExtType type);
	public abstract float GetSkillAttackExtPenetration(ResSkillCryptoInfo skillData, EAttackExtType type);
	public abstract float GetSkillResistanceExt(ResSkillCryptoInfo skillData, ResistanceType type);
	public abstract float GetSkillSpecialAttack(ResSkillCryptoInfo skillData, MonsterCategory type);
	public abstract float GetSkillHit(ResSkillCryptoInfo skillData);
	public abstract float GetStateAttribute(uint stateId, EAttributeType type,int skillLevel);
	public abstract float GetStatePhysicalCrit(uint stateId, int skillLevel);
	public abstract float GetStateMagicalCrit(uint stateId, int skillLevel);
	public abstract float GetStateHaste(uint stateId, int skillLevel);
	public abstract float GetStateCastRate(uint stateId, int skillLevel);
	public abstract float GetStateAttackExt(uint stateId, EAttackExtType type, int skillLevel);
	public abstract float GetStateDefenceExt(uint stateId, EAttackExtType type, int skillLevel);
	public abstract float GetStateAttackExtPenetration(uint stateId, EAttackExtType type, int skillLevel);
	public abstract float GetStateResistanceExt(uint stateId, ResistanceType type, int skillLevel);
	public abstract float GetStateSpecialAttack(uint stateId, MonsterCategory type, int skillLevel);
	public abstract int GetSkillLevel(ResSkillCryptoInfo skillData);
	public abstract List<int> GetCategorys();
	public abstract int GetCategorysData();
	public abstract int GetHpIncParams(int index);
	public abstract int GetBatchIndex();
	public abstract int GetPhysicalCrit();
	public abstract int GetMagicalCrit();
	public abstract float GetAttackDistance();
	public abstract int GetAttackBlindDistance();
	/// <summary>
	/// Splits a bit mask into the indices of its set bits, lowest first: 5 (binary 101) gives [0,
	/// 2], and 0 or a negative value gives an empty list because the loop runs only while 1
	/// &lt;&lt; i does not exceed the mask.
	/// </summary>
	public static List<int> FGetCategorys(int category)
	{
		List<int> categorys = new List<int>();
		int i = 0;
		while(1 << i <= category)
		{
			if(((1 << i) & category) > 0) categorys.Add(i);
			i++;
		}
		return categorys;
	}
    public abstract int GetUpgradeCost();
    public abstract int GetSellCost();
    public abstract int GetCurrentLevel();
    public abstract string GetIconName();
    public abstract uint GetID();
	public abstract int GetAttribute(EAttributeType type);
	public abstract int GetBuffHit();
    /// <summary>
    /// Links the actor used by SetHp; always returns true.
    /// </summary>
    public bool SetPawn(Actor3D inActor)
    {
        actor = inActor;
        return true;
    }

    public string Serialize()
    {
        return "";
    }

    /// <summary>
    /// Clears only the two ranges; HP and stats keep their values.
    /// </summary>
    public void Reset()
    {
        attackRange = 0f;
        AlertRange = 0f;
    }

    public abstract int GetActivityTime();
    public abstract long GetMaxHp();
    public abstract uint GetStarLevel();
    public abstract uint GetEnhanceLevel();

    public abstract FsmTrigger[] GetTriggers();
    public abstract EFSMAI GetFsmAI();
    public abstract void SetFsmAI(EFSMAI ai);

    public abstract int GetSex();
	//分辨是否为精英怪
    public abstract bool GetisElite();
    public abstract string GetName();
	public abstract float GetCureAddition();
}
