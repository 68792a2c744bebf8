/*
 * Activity that overrides only ongoing-progress handling, which returns false for every step.
 */
using PkgCS;
using RESINFO;
using Assets.Scripts.Common;
using Assets.Scripts.Logical;
namespace Assets.Scripts.Info.Activity
{
    public class DiamondOnceChargeActivity : ActivityBase
    {
        protected override bool HandleProgress_Ongoing(int progressIdx)
        {
            return false;
        }
    }
}
