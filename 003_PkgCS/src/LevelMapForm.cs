/*
 * Keeps a static handle to the most recently awakened level map form, set in DoAwake and cleared
 * in DoDestroy.
 */
using UnityEngine;

/// 关卡选择界面类
public class LevelMapForm : LevelMapBaseForm
{
    private static LevelMapForm mInstance = null;
    public static LevelMapForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    public override void DoAwake()
    {
        base.DoAwake();        
        mInstance = this;
    }

    public override void DoDestroy()
    {
        mInstance = null;
    }
}
