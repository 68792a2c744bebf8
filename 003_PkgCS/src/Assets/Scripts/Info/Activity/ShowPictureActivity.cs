/*
 * Activity shown as a picture, through ShowType Pic.
 */
namespace Assets.Scripts.Info.Activity
{
    public class ShowPictureActivity : ActivityBase
    {
        public override ActivityShowType ShowType { get { return ActivityShowType.Pic; } }
        
    }
}
