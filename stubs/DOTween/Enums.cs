// Stand-in for DOTween: the ease, loop and path enums and the callback delegate.
namespace DG.Tweening
{
    public enum Ease { Linear, InSine, OutQuad, InOutQuad }

    public enum LoopType { Restart }

    public enum PathType { CatmullRom }

    public delegate void TweenCallback();
}
