/*
 * UI list item for one gang join applicant. It holds the applicant's account id, name, level and
 * fighting power, with fighting power starting at zero.
 */
using Assets.Scripts.Common;
using UnityEngine;
using PkgCS;

public class GangApplicant : UIItemData                                 //公会申请者信息
{
    public string PlayerId;                                             //申请者QQ/微信Id
    public string PlayerName;                                           //申请者名字
    public uint PlayerLevel;                                            //申请者等级
    public uint PlayerFighting = 0;                                     //申请者战斗力
}
