/*
 * Adds a BoxCollider on start and latches bTrig to true on the first trigger entry; IsTrig reports
 * it, and nothing sets it back.
 */
using UnityEngine;

/// <summary>
/// 触发器
/// 监听触碰事件
/// </summary>
public class EventTrigger : UBehaviorEx
{
    public override void DoStart()
    {
        collider = this.cashGameobject.AddComponent<BoxCollider>();
    }

    //外部调用生成碰撞组件
    BoxCollider collider = null;

    bool bTrig = false;

    public void OnTriggerEnter(Collider colldier)
    {
        bTrig = true;
    }

    public bool IsTrig()
    {
        return bTrig;
    }
}
