// Stand-in for DOTween: a tween that drives one value.
namespace DG.Tweening
{
    public abstract class Tweener : Tween
    {
    }
}
