namespace BehaviorLibrary
{
    /*
     * 装饰节点：包装唯一的子节点；param 由 BTRes 从 json 的 "param" 数组读入，读完后调用 Init
     */
    public abstract class Decorator : BehaviorComponent
    {
        public BehaviorComponent _Behavior;
        public int[] param;
        public int paramCount;

        public virtual void Init()
        {
        }
    }
}
