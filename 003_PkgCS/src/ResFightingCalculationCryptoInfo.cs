/*
 * Holds one fighting-power calculation row as plain public fields for UI item use. CopyFrom takes
 * the scalar values from the resource config and then walks its six equipment slots.
 */
using UnityEngine;

public class ResFightingCalculationCryptoInfo : UIItemData
{
    public uint TowerId;
    public uint BaseFighting;
    public float LevelFactor;
    public float LevelAccumulate;
    public uint EnhanceLevel;
    public float EnhanceFactor;
    public uint[] EquipmentFighting = new uint[6];
    public RESINFO.EquipmentFightingData[] EquipmentEnchantFighting = new RESINFO.EquipmentFightingData[6];

    public void CopyFrom(RESINFO.ResFightingCalculationConfig config)
    {
        TowerId = config.dwTowerId;
        BaseFighting = config.dwBaseFighting;
        LevelFactor = config.fLevelFactor;
        LevelAccumulate = config.fLevelAccumulate;
        EnhanceLevel = config.dwEnhanceLevel;
        EnhanceFactor = config.fEnhanceFactor;
        // Exactly six slots are read, so config.astEquipment needs at least six entries. Each
        // slot's dwEquipmentId goes to EquipmentFighting, and the slot entry itself goes to
        // EquipmentEnchantFighting.
        for (int i = 0; i < 6; ++i )
        {
            EquipmentFighting[i] = config.astEquipment[i].dwEquipmentId;
            EquipmentEnchantFighting[i] = config.astEquipment[i];
        }
    }
}
