/*
 * A level map form variant that exposes itself through a static Instance, set on awake and cleared
 * on destroy, and hides the top-right shortcut group each time it opens.
 */
using UnityEngine;
using Assets.Scripts.Framework.ResDataModule;
using PkgCS;

// 关卡选择界面类
public class LevelMapGuideForm : LevelMapBaseForm
{
    //当前唯一实例
    static public LevelMapGuideForm Instance { get; private set; }

    public override void DoAwake()
    {
        base.DoAwake();
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        Transform transform_shortcut = this.transform.FindChild("Shortcut/Topright");
        if (transform_shortcut != null)
            transform_shortcut.gameObject.SetActive(false);
    }
}
