/*
 * Holds one builder's state: its index, the timers for its current job, the building it works on,
 * and its position in the scene.
 */
using UnityEngine;

public class WorkerInfo
{
    // Worker Index
    public int Index                        = 0;
    
    //当前状态完成的时间戳(s)
    public long EndTime                     = 0;
    
    //(建筑工建造)时间
    public uint WorkTime                    = 0;
    
    //(建筑工建造)结束时间
    public uint WorkEnd                     = 0;

    //工作完成，处于空闲状态
    public bool bFree                       = false;

    //建筑工在做的building的icon
    public string BuildIcon                 = string.Empty;
    
    //建筑工在做的building的类型
    public byte BuildType                   = 0;

    //Position in 3D scene
    public int PosIndex                    = 0;

    /// <summary>
    /// Idle starts true while bFree starts false; they are separate fields, and nothing here keeps
    /// them in step.
    /// </summary>
    public bool Idle                        = true;
}
