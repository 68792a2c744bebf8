/*
 * Runs children in array order and stops at the first that succeeds or is still running, storing
 * that code in ReturnCode and returning it. A null array gives Failure. So do children that all
 * fail, are null or throw.
 */
using System;

namespace BehaviorLibrary
{
    /*
     * 选择节点：依次执行子节点，遇到第一个成功或运行中的子节点即返回它的结果；全部失败则失败
     */
    public class Selector : Composite
    {
        public override BehaviorReturnCode Behave()
        {
            if (null == _behaviors)
                return ReturnCode = BehaviorReturnCode.Failure;

            for (int i = 0; i < _behaviors.Length; i++)
            {
                // 空槽（BTRes 按键数预留的位置）跳过
                if (null == _behaviors[i])
                    continue;
                // A throwing child is logged with Util.Log and treated as a failure, so later
                // children still run: children [throws, Success] give Success.
                try
                {
                    switch (_behaviors[i].Behave())
                    {
                        case BehaviorReturnCode.Success:
                            ReturnCode = BehaviorReturnCode.Success;
                            return ReturnCode;
                        case BehaviorReturnCode.Running:
                            ReturnCode = BehaviorReturnCode.Running;
                            return ReturnCode;
                        default:
                            continue;
                    }
                }
                catch (Exception e)
                {
                    Util.Log(e.ToString());
                    continue;
                }
            }

            ReturnCode = BehaviorReturnCode.Failure;
            return ReturnCode;
        }
    }
}
