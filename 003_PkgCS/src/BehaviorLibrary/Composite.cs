/*
 * Base for behavior nodes that hold an ordered array of children.
 */
namespace BehaviorLibrary
{
    /*
     * 组合节点：按顺序持有子节点，由 BTRes 填充
     */
    public abstract class Composite : BehaviorComponent
    {
        public BehaviorComponent[] _behaviors;
    }
}
