// Stand-in for NGUI: the AnimationOrTween enums (play direction).
namespace AnimationOrTween
{
    public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }
}
