/*
 * One ranking row; NickName and Potrait start null, and Damage and Level start at 0.
 */
using Assets.Scripts.Common;

public class GangMemberDungeonDamageInfo : UIItemData      
{
    public string NickName;                    //名字
    public string Potrait;                     //头像
    public ulong Damage = 0;                   //伤害
    public uint Level = 0;                    //等级
}
