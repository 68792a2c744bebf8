/*
 * Uses ActivityBase unchanged; created for ActivityType.InviteFriend.
 */
using PkgCS;
using RESINFO;

namespace Assets.Scripts.Info.Activity
{
    public class InviteFriendActivity : ActivityBase
    {
    }
}
