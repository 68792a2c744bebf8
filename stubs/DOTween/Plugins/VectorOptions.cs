// Stand-in for DOTween: the options of a vector tween.
namespace DG.Tweening.Plugins.Options
{
    public struct VectorOptions
    {
        // Rounds every written value to whole numbers.
        public bool snapping;
    }
}
