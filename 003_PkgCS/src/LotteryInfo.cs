/*
 * Holds the free-draw state for the gold and diamond lotteries in static fields.
 * RequestLotteryStatus sends a status request, and its response fills the remaining free chances
 * and the next free times. Each next-time setter also schedules LotteryMgr.OnFreeTimeReach for
 * that time and calls OnFreeTimeChange.
 */
using Assets.Scripts.Common;
using PkgCS;

public static class LotteryInfo
{
    /// <summary>
    /// Stays -1 until a status response sets it.
    /// </summary>
    public static int GoldLotteryFreeChance = -1;

    private static ulong _nextFreeGoldLotteryTime = 0;
    public static ulong NextFreeGoldLotteryTime
    {
        get { return _nextFreeGoldLotteryTime; }
        set
        {
            _nextFreeGoldLotteryTime = value;

            // Every assignment schedules another timed callback, even when the value is unchanged.
            TimeHandle.Instance.PushTimeHandle(_nextFreeGoldLotteryTime, SingleObj<LotteryMgr>.Inst.OnFreeTimeReach, null);

            SingleObj<LotteryMgr>.Inst.OnFreeTimeChange();
        }
    }

    public static int DiamondLotteryFreeChance = -1;

    private static ulong _nextFreeDiamondLotteryTime = 0;
    public static ulong NextFreeDiamondLotteryTime
    {
        get { return _nextFreeDiamondLotteryTime; }
        set
        {
            _nextFreeDiamondLotteryTime = value;
            TimeHandle.Instance.PushTimeHandle(_nextFreeDiamondLotteryTime, SingleObj<LotteryMgr>.Inst.OnFreeTimeReach, null);

            SingleObj<LotteryMgr>.Inst.OnFreeTimeChange();
        }
    }

    public static void RequestLotteryStatus()
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_ASK_LOTTERY_INFO_REQ);
        Assets.Scripts.Common.MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, RequestLotteryStatusResponse);
    }

    public static void RequestLotteryStatusResponse(CSMsgResult result, CSPKG msg)
    {
        // A failed or empty response leaves the old values in place.
        if (result != CSMsgResult.Success || msg == null)
        {
            return;
        }

        var data = msg.stBody.stCSAskLotteryInfoRes;
        if (data == null)
            return;

        // Entries that are null or have no lottery config are skipped. Only free-type entries are
        // used, and bMoneyType picks the gold or the diamond (credit) fields.
        for (int i = 0; i < data.bCnt; ++i)
        {
            CSLotteryInfo info = data.astLotteryInfo[i];
            if (info == null)
                continue;

            RESINFO.LotteryConfig cfg = SingleObj<LotteryMgr>.Inst.GetLotteryConfig(info.dwResID);
            if (cfg == null)
                continue;

            switch (info.bLotteryType)
            {
                case (byte)eLottery.eFree:
                    {
                        switch (info.bMoneyType)
                        {
                            case (byte)eMoneyType.MONEYTYPE__GOLD:
                                {
                                    GoldLotteryFreeChance = info.iRemainTimes;
                                    // iNextFreeTime is an offset in seconds, turned into an
                                    // absolute server second by adding the current one: 120
                                    // seconds at server second 1000 gives 1120.
                                    NextFreeGoldLotteryTime = HeartBeat.Instance.CurrentServerSec + (ulong)info.iNextFreeTime;
                                }
                                break;

                            case (byte)eMoneyType.MONEYTYPE__CREDIT:
                                {
                                    DiamondLotteryFreeChance = info.iRemainTimes;
                                    NextFreeDiamondLotteryTime = HeartBeat.Instance.CurrentServerSec + (ulong)info.iNextFreeTime;
                                }
                                break;
                        }
                    }
                    break;
            }
        }
    }//RequestLotteryStatusResponse  
}
