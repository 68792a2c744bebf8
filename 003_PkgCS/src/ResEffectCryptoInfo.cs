/*
 * Holds one effect record from the effect config table, with its id and effect type kept in
 * wrapper objects and read back through properties. CopyFrom fills the instance from a
 * RESINFO.ResEffectData row: it turns UTF-8 byte names into strings, converts times in seconds
 * into frame counts and casts small integer codes to enums. The other constructors build an
 * instance from names and enum choices, or copy the display and timing fields from another
 * instance, without using a config row.
 */
using GameRes;
using Assets.Scripts.Framework.ResDataModule;

public class ResEffectCryptoInfo
{
    private UIntSimpleCryptoWrapper _dwEfId = new UIntSimpleCryptoWrapper();

    public uint dwEfId
    {
        get
        {
            return _dwEfId.Value;
        }
        set
        {
            _dwEfId.Value = value;
        }
    }

    public byte[] szEffectDescription;

    public string meshName;

    public string szAnimationName;

    public string boneName;

    public float fBTime;

    public ulong uBFrame;

    public ulong uLastFrame;

    public float fLastTime;

    public string effectName;

    public string bundleName;


    /// <summary>
    /// Starts as true, so instances built by the hand-made constructors count as big-skill effects;
    /// CopyFrom then sets it from the config flag.
    /// </summary>
    public bool IsBigSkill = true;

    private IntSimpleCryptoWrapper _iEffectType = new IntSimpleCryptoWrapper();

    public int iEffectType
    {
        get
        {
            return _iEffectType.Value;
        }
        set
        {
            _iEffectType.Value = value;
        }
    }

    public int skillId;

    public EEffectGraphicType graphicType;

    public EEffectWorkType workType;

    public EEffectTarget targetType;

    public string trajName;

    public void CopyFrom(RESINFO.ResEffectData config)
    {
        dwEfId = config.dwEfId;
        szEffectDescription = config.szEffectDescription;
        meshName = StringUtility.UTF8BytesToString(config.szMeshName);
        szAnimationName = StringUtility.UTF8BytesToString(config.szAnimationName);
        boneName = StringUtility.UTF8BytesToString(config.szBoneName);
        fBTime = config.fBTime;
        // The start frame is converted without a guard, unlike the end frame below.
        uBFrame = Const.secondToFrame(config.fBTime);
        fLastTime = config.fLastTime;
        // A last time of zero or below means no end frame, so uLastFrame is set to 0 instead of
        // converting; for example fLastTime = -1 gives uLastFrame 0 while fLastTime keeps -1.
        if (config.fLastTime > 0)
        {
            uLastFrame = Const.secondToFrame(config.fLastTime);
        }else
        {
            uLastFrame = 0;
        }
        effectName = StringUtility.UTF8BytesToString(config.szEffectName);
        bundleName = StringUtility.UTF8BytesToString(config.szBundleName);
        iEffectType = config.iEffectType;
        // Only the exact value 1 counts as a big skill; 0, 2 or any other value makes IsBigSkill
        // false.
        IsBigSkill = config.iIsBigSkill==1;
        skillId = config.iSkillId;
        // The char codes are cast straight to the enum types with no range check, so an unknown
        // code gives an enum value that has no named member.
        graphicType  = (EEffectGraphicType)config.chGraphicType;
        workType = (EEffectWorkType)config.chWorkType;
        targetType = (EEffectTarget)config.chETarget;
        trajName = StringUtility.UTF8BytesToString(config.szTrajectory);
    }


    public ResEffectCryptoInfo()
    {
    }

    /// <summary>
    /// A call with exactly four strings resolves to the next constructor, because this one needs
    /// the EEffectType argument; here work, graphic and target types stay at their zero values.
    /// </summary>
    public ResEffectCryptoInfo(string mname, string bname, string efname, string bunname,EEffectType type)
    {
        meshName = mname;
        boneName = bname;
        effectName = efname;
        bundleName = bunname;
        iEffectType = (int)type;
    }
    /// <summary>
    /// Leaves iEffectType and all timing fields at zero; a call that passes only the four names
    /// gets the show, normal and self defaults.
    /// </summary>
    public ResEffectCryptoInfo(string mname, string bname, string efname, string bunname, EEffectWorkType worktype= EEffectWorkType.eShowEffect, EEffectGraphicType graphictype=EEffectGraphicType.eNormal, EEffectTarget targettype= EEffectTarget.eSelf)
    {
        meshName = mname;
        boneName = bname;
        effectName = efname;
        bundleName = bunname;
        graphicType = graphictype;
        workType = worktype;
        targetType = targettype;
    }

    /// <summary>
    /// Copies names, enum types, trajectory and timing only, so dwEfId, iEffectType, skillId and
    /// szEffectDescription keep their defaults in the copy and IsBigSkill stays true.
    /// </summary>
    public ResEffectCryptoInfo(ResEffectCryptoInfo info)
    {
        meshName = info.meshName;
        szAnimationName = info.szAnimationName;
        boneName = info.boneName;
        effectName = info.effectName;
        bundleName = info.bundleName;
        graphicType = info.graphicType;
        workType = info.workType;
        targetType = info.targetType;
        trajName = info.trajName;
        uBFrame = info.uBFrame;
        uLastFrame = info.uLastFrame;
        fBTime = info.fBTime;
        fLastTime = info.fLastTime;
    }
};
