/*
 * Runs a small state machine whose FSMState objects get Enter, Execute and Exit with this handle.
 * ChangeState exits the current state, records it as previous and enters the new one, and
 * HandleUpdate runs the global state before the current one. A separate before-state has its own
 * change and update calls, and Destroy only raises a flag read through NeedDestroy.
 */
using FSM;

namespace FSM
{
    public class FSMHandle
    {
        private FSMState CurrentState;					//当前状态
        private FSMState PreviousState;					//前一个状态
        private FSMState GlobalState;					//全局状态
        private FSMState _beforeState;
        private bool needDestroy = false;




        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="InitialState"></param>
        public void InitFSM(FSMState InitialState)
        {
	        // GlobalState is left as it was. With CurrentState cleared first, ChangeState enters
	        // the initial state without any Exit.
	        CurrentState	= null;
            PreviousState	= null;
            _beforeState = null;
	        ChangeState( InitialState );
        }

        /// <summary>
        /// 更新
        /// </summary>
        public virtual void HandleUpdate()
		{
			if(GlobalState != null) GlobalState.Execute(this);
            if (CurrentState != null) CurrentState.Execute(this);
        }


        public void ChangeBeforeState(FSMState state)
        {
            if (_beforeState != null)
                _beforeState.Exit(this);

            _beforeState = state;
            if (_beforeState != null)
                _beforeState.Enter(this);
        }

        public virtual void BeforeHandleUpdate()
        {
            if (_beforeState != null)
                _beforeState.Execute(this);
        }


        /// <summary>
        /// 跳转状态
        /// </summary>
        /// <param name="NewState"></param>
        public void ChangeState(FSMState NewState)
        {
	        PreviousState	= CurrentState;	//记录PreviousState
	        if( CurrentState != null ) CurrentState.Exit(this);
	        CurrentState	= NewState;		//更换到NewState
	        if( CurrentState != null ) CurrentState.Enter(this);
        }

        /// <summary>
        /// 返回PreviousState
        /// </summary>
        public void RevertToPreviousState()
        {
	        // Example: after A to B, reverting enters A and sets PreviousState to B, so a second
	        // call returns to B.
	        if(PreviousState != null) ChangeState( PreviousState );
        }

        public bool NeedDestroy()
        {
            return needDestroy;
        }

        public virtual void Destroy()
        {
            needDestroy = true;
        }

        public virtual void InitFSM()
        {
        }

        public virtual void OnGameStart()
        {
        }

    }
}
