/*
 * Uses ActivityBase unchanged; CreateActivity builds it for ActivityType.DailyLogin.
 */
using PkgCS;

namespace Assets.Scripts.Info.Activity
{
    public class DailyLoginAwardActivity : ActivityBase
    {
    }
}
