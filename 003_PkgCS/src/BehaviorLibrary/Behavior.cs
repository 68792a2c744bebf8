/*
 * Defines a behavior tree that runs from a root Selector and records the outcome of each tick.
 * Behave maps the root's result onto ReturnCode, turning unknown values into Running and any
 * exception into a logged Failure. ActorAI binds an actor to the tree: its Behave stores the actor
 * in the static slot that ActorAIAction nodes read, then ticks the root.
 */
using System;
using System.Collections.Generic;

namespace BehaviorLibrary
{
    //!< AI树
    public class Behavior
    {
        public Selector _Root;

        /// <summary>
        /// Shared counter for instance ids. Only the constructor that takes a root draws from it,
        /// so trees made with the parameterless constructor keep id 0.
        /// </summary>
        private static UInt64 BaseId = 1;

        private UInt64 _instanceId;
        public UInt64 instanceId
        {
            get { return _instanceId; }
        }

        private BehaviorReturnCode _ReturnCode;
        public BehaviorReturnCode ReturnCode
        {
            get { return _ReturnCode; }
            set
            { _ReturnCode = value; }
        }

        public Behavior(Selector root)
        {
            _instanceId = BaseId++;
            _Root = root;
        }

        public Behavior()
        {
            _Root = new Selector();
        }

        public virtual BehaviorReturnCode Behave()
        {
            try
            {
                //Run from the root node
                switch (_Root.Behave())
                {
                    case BehaviorReturnCode.Failure:
                        ReturnCode = BehaviorReturnCode.Failure;
                        break;
                    case BehaviorReturnCode.Success:
                        ReturnCode = BehaviorReturnCode.Success;
                        break;
                    case BehaviorReturnCode.Running:
                        ReturnCode = BehaviorReturnCode.Running;
                        break;
                    default:
                        ReturnCode = BehaviorReturnCode.Running;
                        break;
                }
                return ReturnCode;
            }
            catch (Exception e)
            {
                Util.LogError(e.ToString());
                ReturnCode = BehaviorReturnCode.Failure;
                return ReturnCode;
            }
        }

    }

    public class ActorAI : Behavior
    {
        //!< ActorAI行为树

        Actor3D _puppet;

        public ActorAI()
        {
            _puppet = null;
        }

        public ActorAI(Actor3D puppet)
        {
            _puppet = puppet;
        }

        public void SetActor(Actor3D puppet)
        {
            _puppet = puppet;
        }

        /// <summary>
        /// Uses new rather than override, so the actor is bound only when Behave is called on an
        /// ActorAI-typed reference. Calling it through Behavior skips the binding, and the actions
        /// then see whichever actor was set last.
        /// </summary>
        public new BehaviorReturnCode Behave()
        {
            ActorAIAction.SetActor(_puppet);
            return base.Behave();
        }

        static Dictionary<String, ActorActionDelegate> _pawnActions = new Dictionary<String, ActorActionDelegate>();

        public static ActorActionDelegate CreateAction(string funName)
        {
            return Actor3D.CreateAction(funName);
        }

    }

}
