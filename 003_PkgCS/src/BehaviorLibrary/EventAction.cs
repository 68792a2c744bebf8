/*
 * Adds a description string and an integer array to a behavior action.
 */
namespace BehaviorLibrary
{
    /*
     * 关卡事件行为：_Action 由 GameEventMgr.CreateAction 按函数名创建
     */
    public class EventAction : BehaviorAction
    {
        public string description;
        public int[] param;
    }
}
