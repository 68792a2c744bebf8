/*
 * Holds the shared state of an FSM transition condition: the actor it checks, the state to switch
 * to when it holds, and a number and a name. InitActor resets NextState to the state saved by
 * InitCondition, so InitCondition has to run first. Binding an actor again also undoes any
 * NextState a subclass set while evaluating. The base IsComplete only logs when no actor is bound
 * and returns true in every case.
 */
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    /// <summary>
    /// 条件判断的基类
    /// </summary>
    public class FSMConditionBase
    {
        private int m_Number = 1;
        private string m_name = "";
        /// <summary>
        /// 满足了建设下一个注释那个状态
        /// </summary>
        private NewFSMState m_NextState;

        /// <summary>
        /// 当前控制的对象
        /// </summary>
        public Actor3D m_Actor3D;

        /// <summary>
        /// Keeps the state given to InitCondition, because NextState can be overwritten during
        /// evaluation and InitActor restores it from here.
        /// </summary>
        private NewFSMState m_InitNextState;
        /// <summary>
        /// 需要设置属性值
        /// </summary>
        /// <param name="Act"></param>
        public virtual void InitActor(Actor3D Act)
        {
            m_Actor3D = Act;
            //初始化的时候必须进行这个操作
            m_NextState = m_InitNextState;
        }


        public virtual void InitCondition(NewFSMState StateName)
        {
            m_NextState = StateName;
            m_InitNextState = StateName;
        }
        //判断是否满足完成
        public virtual bool IsComplete()
        {
            if (m_Actor3D == null)
            {
                Debug.LogError("AIBUG：条件对象丢失");
            }
            return true;
        }
        public NewFSMState NextState
        {
            get { return m_NextState; }
            set { m_NextState = value; }
        }
        public int Number
        {
            get { return m_Number; }
            set { m_Number = value; }
        }
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

    }
}
