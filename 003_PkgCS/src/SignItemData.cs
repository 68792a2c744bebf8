/*
 * A plain record for one sign-in entry: its index, whether it is continuous or a summary, its sign
 * state, VIP level and awards. The constructor makes an unsigned continuous entry and leaves
 * Awards null.
 */
using System;
using UnityEngine;

public class SignItemData
{
    //序号，用于代替key值
    public int ID;

    //类型：每日签到、发礼包
    public Type SignType;

    //状态：未签到、当前、vip未签到、已签到
    public State SignState;

    //VIP等级
    public int VipLv;

    //奖励
    public RESINFO.AwardItem[] Awards;

    public SignItemData()
    {
        ID = 0;
        SignType = Type.Continious;
        SignState = State.Unsigned;
        VipLv = 0;
    }

    public enum Type
    {
        Continious = 0,
        Summary = 1
    }
    public enum State
    {
        Unsigned = 0,
        Current = 1,
        VipNotSigned = 2,
        Signed = 3,
        Count = 4
    }
}
