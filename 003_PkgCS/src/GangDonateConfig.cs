/*
 * Holds one row of guild donation settings, filled by CopyFrom from a RESINFO.ResGangDonateConfig
 * record. The fields form three tiers: Normal, Medium and High. Each tier has a material cost and
 * Exp and Exploit gains. Medium and High also carry a chance odds value, a diamond-cost odds value
 * and a diamond cost, which Normal lacks. No value is derived; each field is a straight copy of
 * the matching dw field.
 */
using System.Collections.Generic;

public class GangDonateConfig
{
    public uint TechnologyClass;
    public uint NormalDonateCostMaterial;
    public uint NormalDonateGainExp;
    public uint NormalDonateGainExploit;
    public uint MediumDonateChanceOdds;
    public uint MediumDonateCostDiamondOdds;
    public uint MediumDonateCostMaterial;
    public uint MediumDonateCostDiamond;
    public uint MediumDonateGainExp;
    public uint MediumDonateGainExploit;
    public uint HighDonateChanceOdds;
    public uint HighDonateCostDiamondOdds;
    public uint HighDonateCostMaterial;
    public uint HighDonateCostDiamond;
    public uint HighDonateGainExp;
    public uint HighDonateGainExploit;

    /// <summary>
    /// Overwrites all sixteen fields with no checks or conversions, so every value keeps whatever
    /// the record holds, zero included.
    /// </summary>
    public void CopyFrom(RESINFO.ResGangDonateConfig config)
    {
        TechnologyClass = config.dwTechnologyClass;
        NormalDonateCostMaterial = config.dwNormalDonateCostMaterial;
        NormalDonateGainExp = config.dwNormalDonateGainExp;
        NormalDonateGainExploit = config.dwNormalDonateGainExploit;
        MediumDonateChanceOdds = config.dwMediumDonateChanceOdds;
        MediumDonateCostDiamondOdds = config.dwMediumDonateCostDiamondOdds;
        MediumDonateCostMaterial = config.dwMediumDonateCostMaterial;
        MediumDonateCostDiamond = config.dwMediumDonateCostDiamond;
        MediumDonateGainExp = config.dwMediumDonateGainExp;
        MediumDonateGainExploit = config.dwMediumDonateGainExploit;
        HighDonateChanceOdds = config.dwHighDonateChanceOdds;
        HighDonateCostDiamondOdds = config.dwHighDonateCostDiamondOdds;
        HighDonateCostMaterial = config.dwHighDonateCostMaterial;
        HighDonateCostDiamond = config.dwHighDonateCostDiamond;
        HighDonateGainExp = config.dwHighDonateGainExp;
        HighDonateGainExploit = config.dwHighDonateGainExploit;
    }
}
