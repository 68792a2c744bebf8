/*
 * Result codes for behavior nodes, and two delegate types returning them: one takes no parameters,
 * the other takes an Actor3D.
 */
namespace BehaviorLibrary
{
    //!< 行为节点的执行结果
    public enum BehaviorReturnCode
    {
        Failure,
        Success,
        Running
    }

    //!< 无参行为
    public delegate BehaviorReturnCode BehaviourActionDelegate();
}

//!< 角色行为：由 Actor3D 的实例方法创建的开放委托，第一个参数是角色
public delegate BehaviorLibrary.BehaviorReturnCode ActorActionDelegate(Actor3D actor);
