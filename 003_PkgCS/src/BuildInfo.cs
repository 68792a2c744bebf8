/*
 * Holds the client-side state of one building: its identity, level, position, current state with
 * its end time, and the model transform used to show it.
 */
using UnityEngine;
using RESINFO;
using PkgCS;

public class BuildInfo
{
    private BUILDING_STATE_DEF _State = BUILDING_STATE_DEF.BUILDING_STATE_NONE;
    
    public BUILDING_STATE_DEF preState = BUILDING_STATE_DEF.BUILDING_STATE_NONE;
    
    //建筑物ID
    public uint ID = 0;
    
    //名称
    public string Name = string.Empty;
    
    //建筑类型
    public BUILDING_TYPE_DEF Type = BUILDING_TYPE_DEF.BUILDING_TYPE_INVALID;
    
    //等级
    public ushort Level = 0;
    
    //最大等级
    public ushort MaxLv = 0;
    
    //位置
    public ushort Pos = 0;
    
    //建筑工人相应顺序
    public int NpcIndex = 0;

    //当前状态
    public BUILDING_STATE_DEF State
    {
        get
        {
            return _State;
        }
        set
        {
            // Every assignment copies the old state into preState first, even when the value is
            // unchanged; going from A to B leaves preState A, and setting B again makes both
            // fields B.
            preState = _State;
            _State = value;
        }
    }
    
    //当前状态完成的时间戳
    public uint EndTime = 0;

    //最大时间
    public uint MaxTime = 0;

    //模型
    public string Model = string.Empty;

    //操作类型
    public ushort OpType = 0;

    //所在区域
    public ushort Area = 0;

    //缩放比例
    public float meshScale = 1f;

    // Model mesh transform
    public Transform meshObj = null;
    // Invite Button Flag
    public bool IsInvite = true;
}
