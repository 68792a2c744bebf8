/*
 * Defines the node base class and the leaf nodes that run delegates. BehaviorAction invokes a
 * parameterless delegate. ActorAIAction invokes a delegate that takes an actor, read from a static
 * field shared by every ActorAIAction, and first hands the node's integer parameters to that
 * actor. Both return Failure for a missing delegate, an unknown result or an exception.
 */
using System;

namespace BehaviorLibrary
{
    /*
	 * 所有AI行为组件基类
	 */
    public abstract class BehaviorComponent
    {
        protected BehaviorReturnCode ReturnCode;

        public BehaviorComponent()
        {
        }

        public abstract BehaviorReturnCode Behave();
    }

    /*
     * 行为组件:行为
     * 调用方法
     */
    public class BehaviorAction : BehaviorComponent
    {
        //!< AI行为功能
        public BehaviourActionDelegate _Action;

        public BehaviorAction()
        {
        }

        public BehaviorAction(BehaviourActionDelegate action)
            : base()
        {
            _Action = action;
        }

        public override BehaviorReturnCode Behave()
        {
            // 在没有设置行为的时候返回失败
            if (null == _Action)
                return BehaviorReturnCode.Failure;

            try
            {
                switch (_Action.Invoke())
                {
                    case BehaviorReturnCode.Success:
                        ReturnCode = BehaviorReturnCode.Success;
                        break;
                    case BehaviorReturnCode.Failure:
                        ReturnCode = BehaviorReturnCode.Failure;
                        break;
                    case BehaviorReturnCode.Running:
                        ReturnCode = BehaviorReturnCode.Running;
                        break;
                    default:
                        ReturnCode = BehaviorReturnCode.Failure;
                        break;
                }
                return ReturnCode;
            }
            catch (Exception e)
            {
                Util.Log(e.ToString());
                ReturnCode = BehaviorReturnCode.Failure;
                return ReturnCode;
            }
        }
    }

    class ActorAIAction : BehaviorAction
    {
        public ActorAIAction()
        {
        }

        public ActorAIAction(ActorActionDelegate action)
        {
            _Action = action;
        }

        /// <summary>
        /// Sets the actor for every ActorAIAction at once, so it has to run before each tree tick
        /// when several actors share nodes; ActorAI.Behave does this.
        /// </summary>
        public static void SetActor(Actor3D puppet)
        {
            _puppet = puppet;
        }

        public override BehaviorReturnCode Behave()
        {
            // 在没有设置行为的时候返回失败
            if (null == _Action)
                return BehaviorReturnCode.Failure;
            try
            {
                // Parameters are pushed to the actor on each tick before the delegate runs, so the
                // delegate sees this node's values. With no actor set, the delegate receives null.
                if (null != _puppet)
                {
                    _puppet.SetAIParam(param);
                }
                switch (_Action(_puppet))
                {
                    case BehaviorReturnCode.Success:
                        ReturnCode = BehaviorReturnCode.Success;
                        break;
                    case BehaviorReturnCode.Failure:
                        ReturnCode = BehaviorReturnCode.Failure;
                        break;
                    case BehaviorReturnCode.Running:
                        ReturnCode = BehaviorReturnCode.Running;
                        break;
                    default:
                        ReturnCode = BehaviorReturnCode.Failure;
                        break;
                }
                return ReturnCode;
            }
            catch (Exception e)
            {
                Util.Log(e.ToString());
                ReturnCode = BehaviorReturnCode.Failure;
                return ReturnCode;
            }
        }

        /// <summary>
        /// Static, so there is one actor slot for all action nodes in all trees.
        /// </summary>
        public static Actor3D _puppet;

        //!< AI行为功能
        public ActorActionDelegate _Action;

        public string description;
        public int[] param;
    }

}
