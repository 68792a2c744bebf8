/*
 * Three death presentations in FSM: Normal, FadeOut and Disappear.
 */
namespace FSM
{
    //!< 角色死亡的表现方式
    public enum EdieWay
    {
        Normal,
        FadeOut,
        Disappear
    }
}
