/*
 * One trophy applicant; the strings start empty, not null, and Level starts at 1.
 */
using Assets.Scripts.Common;

public class GangDungeonTrophyApplicant : UIItemData       //公会副本战利品申请者
{
    public string OpenId = "";                  //Id
    public string NickName = "";             //名字
    public string Potrait = "";         //头像
    public uint Level = 1;           //等级
}
