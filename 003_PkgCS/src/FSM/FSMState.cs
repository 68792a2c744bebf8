namespace FSM
{
    /// <summary>
    /// 状态
    /// </summary>
    public abstract class FSMState
    {
        /// <summary>
        /// 切换到本状态
        /// </summary>
        /// <param name="handle"></param>
        public abstract void Enter( FSMHandle handle);
        /// <summary>
        /// 状态执行
        /// </summary>
        /// <param name="handle"></param>
        public abstract void Execute(FSMHandle handle);
        /// <summary>
        /// 退出本状态
        /// </summary>
        /// <param name="handle"></param>
        public abstract void Exit(  FSMHandle handle);
    }
}
