/*
 * Holds one VIP skill-point row: the VIP level, the skill-point ceiling and the number of
 * purchases available, each in a wrapper behind a uint property. CopyFrom fills all three from a
 * RESINFO.ResVipSkillPointData row; otherwise they change only through their setters.
 */
using GameRes;

public class ResVipSkillPointCryptoInfo
{
    private UIntSimpleCryptoWrapper _iVipLevel = new UIntSimpleCryptoWrapper();

    public uint iVipLevel
    {
        get
        {
            return _iVipLevel.Value;
        }
        set
        {
            _iVipLevel.Value = value;
        }
    }
    private UIntSimpleCryptoWrapper _iSkillPointCeiling = new UIntSimpleCryptoWrapper();

    public uint iSkillPointCeiling
    {
        get
        {
            return _iSkillPointCeiling.Value;
        }
        set
        {
            _iSkillPointCeiling.Value = value;
        }
    }
    private UIntSimpleCryptoWrapper _iAvailableBuyCount = new UIntSimpleCryptoWrapper();

    public uint iAvailableBuyCount
    {
        get
        {
            return _iAvailableBuyCount.Value;
        }
        set
        {
            _iAvailableBuyCount.Value = value;
        }
    }

    /// <summary>
    /// Copies the three values with no checks, so a zero ceiling or buy count is stored as given.
    /// </summary>
    public void CopyFrom(RESINFO.ResVipSkillPointData config)
    {
        iVipLevel = config.dwVipLevel;
        iSkillPointCeiling = config.dwSkillPointCeiling;
        iAvailableBuyCount = config.dwAvailableBuyCount;
    }
};
